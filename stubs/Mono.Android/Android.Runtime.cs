// Stand-in for the Android runtime's Android.Runtime namespace and the Java VM under it: Java objects are
// plain objects of this process, reached through handles in one reference table. See the README.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Android.Runtime {
	public class RegisterAttribute : Attribute {
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string? Signature { get; }
		/// <summary>
		/// On a member, the static method (with an optional ", "-qualified type after a colon) that
		/// gives its native; on an interface, the full name of its invoker.
		/// </summary>
		public string? Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public interface IJavaObject {
		IntPtr Handle { get; }
	}

	/// <summary>
	/// One argument of a JNI call; the method's signature tells how the eight bytes are read.
	/// </summary>
	public struct JValue {
		readonly long value;

		public JValue (IntPtr l) { value = (long) l; }
		public JValue (int i) { value = i; }
		public JValue (long j) { value = j; }
	}

	public class XAPeerMembers : global::Java.Interop.JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) {}
	}

	public static class JNINativeWrapper {
		// No native frame lies between Java and the managed method here, so there is nothing to wrap.
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static class TypeManager {
		static readonly Dictionary<string, Converter<string, Type>> packages = new ();
		static readonly HashSet<Assembly> started = new ();

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			lock (TypeManager.packages)
				for (int i = 0; i < packages.Length; i++)
					TypeManager.packages [packages [i]] = lookups [i];
		}

		public static string? LookupTypeMapping (string[] mappings, string javaType)
		{
			var prefix = javaType + ":";
			return mappings.FirstOrDefault (m => m.StartsWith (prefix, StringComparison.Ordinal))?.Substring (prefix.Length);
		}

		/// <summary>
		/// The managed type that the registered packages map a Java class to, or null. Every loaded
		/// assembly's registrations are started before its first lookup, as the runtime does at start.
		/// </summary>
		internal static Type? GetJavaToManagedType (string jniClassName)
		{
			lock (started)
				foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ())
					if (started.Add (assembly))
						assembly.GetType ("Java.Interop.__TypeRegistrations")?.GetMethod ("RegisterPackages")?.Invoke (null, null);
			int slash = jniClassName.LastIndexOf ('/');
			Converter<string, Type>? lookup;
			lock (packages)
				packages.TryGetValue (slash < 0 ? "" : jniClassName.Substring (0, slash), out lookup);
			return lookup?.Invoke (jniClassName);
		}
	}

	public static unsafe class JNIEnv {
		const BindingFlags Unwrapped = BindingFlags.DoNotWrapExceptions;

		static readonly Dictionary<IntPtr, object?> references = new ();
		static long last;
		// The natives that a managed class registers, each for the one Java object made for it.
		static readonly ConditionalWeakTable<object, Dictionary<MethodInfo, Delegate>> natives = new ();

		internal static IntPtr NewRef (object? value)
		{
			if (value == null)
				return IntPtr.Zero;
			lock (references) {
				var handle = (IntPtr) (++last);
				references.Add (handle, value);
				return handle;
			}
		}

		/// <summary>
		/// The Java object behind a handle; a handle that is not in the table is a stale reference.
		/// </summary>
		internal static object? Get (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (references)
				return references.TryGetValue (handle, out var value) ? value
					: throw new InvalidOperationException ($"JNI ERROR: use of invalid reference 0x{handle:x}");
		}

		static void Delete (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return;
			lock (references)
				if (!references.Remove (handle))
					throw new InvalidOperationException ($"JNI ERROR: delete of invalid reference 0x{handle:x}");
		}

		internal static Type FindClass (string jniClassName) => jniClassName switch {
			"java/lang/Object" => typeof (object),
			"java/lang/String" => typeof (string),
			_ => typeof (JNIEnv).Assembly.GetType (jniClassName.Replace ('/', '.')) ?? throw new TypeLoadException ("java.lang.NoClassDefFoundError: " + jniClassName),
		};

		internal static string JavaName (Type type) =>
			type == typeof (object) ? "java/lang/Object" : type == typeof (string) ? "java/lang/String" : type.FullName!.Replace ('.', '/');

		static Type ParseType (string signature, ref int i)
		{
			switch (signature [i++]) {
			case 'Z': return typeof (bool);
			case 'I': return typeof (int);
			case 'J': return typeof (long);
			case 'F': return typeof (float);
			case 'D': return typeof (double);
			case 'V': return typeof (void);
			case '[': return ParseType (signature, ref i).MakeArrayType ();
			case 'L':
				int end = signature.IndexOf (';', i);
				var type = FindClass (signature.Substring (i, end - i));
				i = end + 1;
				return type;
			default:
				throw new ArgumentException ("Bad JNI signature: " + signature);
			}
		}

		static (Type[] parameters, Type result) ParseSignature (string signature)
		{
			int i = 1;
			var parameters = new List<Type> ();
			while (signature [i] != ')')
				parameters.Add (ParseType (signature, ref i));
			i++;
			return (parameters.ToArray (), ParseType (signature, ref i));
		}

		static Type[] ParameterTypes (MethodBase method) => method.GetParameters ().Select (p => p.ParameterType).ToArray ();

		/// <summary>
		/// The method of that name whose parameter and return types are exactly the signature's; an
		/// interface's methods are found on the classes that implement it.
		/// </summary>
		internal static MethodInfo FindMethod (Type type, string name, string signature)
		{
			var (parameters, result) = ParseSignature (signature);
			return type.GetInterfaces ().Prepend (type).SelectMany (t => t.GetMethods ())
				.FirstOrDefault (m => m.Name == name && m.ReturnType == result && ParameterTypes (m).SequenceEqual (parameters))
				?? throw new MissingMethodException ("java.lang.NoSuchMethodError: " + name + signature);
		}

		/// <summary>
		/// Finds a method by its "name.signature" key, as the peer members name them.
		/// </summary>
		internal static MethodInfo FindMethod (Type type, string encodedMember)
		{
			int dot = encodedMember.IndexOf ('.');
			return FindMethod (type, encodedMember.Substring (0, dot), encodedMember.Substring (dot + 1));
		}

		internal static ConstructorInfo FindConstructor (Type type, string signature)
		{
			var (parameters, result) = ParseSignature (signature);
			return (result == typeof (void) ? type.GetConstructor (parameters) : null)
				?? throw new MissingMethodException ("java.lang.NoSuchMethodError: <init>" + signature);
		}

		internal static FieldInfo FindField (Type type, string encodedMember)
		{
			int dot = encodedMember.IndexOf ('.'), i = dot + 1;
			var field = type.GetField (encodedMember.Substring (0, dot), BindingFlags.Public | BindingFlags.Static);
			return field != null && field.FieldType == ParseType (encodedMember, ref i) ? field
				: throw new MissingFieldException ("java.lang.NoSuchFieldError: " + encodedMember);
		}

		/// <summary>
		/// Reads a call's arguments as the method's parameter types say: values as themselves, objects
		/// as their handles.
		/// </summary>
		internal static object?[] ReadArguments (MethodBase method, void* arguments)
		{
			var slots = (long*) arguments;
			return ParameterTypes (method).Select ((type, i) => Type.GetTypeCode (type) switch {
				TypeCode.Boolean => (byte) slots [i] != 0,
				TypeCode.Int32 => (int) slots [i],
				TypeCode.Int64 => slots [i],
				TypeCode.Single => *(float*) (slots + i),
				TypeCode.Double => *(double*) (slots + i),
				_ => (object) (IntPtr) slots [i],
			}).ToArray ();
		}

		/// <summary>
		/// Allocates a Java object of the class without constructing it. For a managed subclass, or a
		/// managed class implementing bound interfaces, every [Register] connector of its bound classes
		/// and interfaces gives a native of that object; the latter's object is a proxy of the Java
		/// interface.
		/// </summary>
		internal static object Allocate (Type javaClass, Type managedPeerType, Type declaringType)
		{
			if (declaringType == managedPeerType)
				return RuntimeHelpers.GetUninitializedObject (javaClass);
			var interfaces = declaringType.GetInterfaces ().Where (i => i.IsDefined (typeof (RegisterAttribute), false)).ToArray ();
			var value = javaClass == typeof (object) && interfaces.Length > 0
				? DispatchProxy.Create (FindClass (interfaces [0].GetCustomAttribute<RegisterAttribute> ()!.Name), typeof (JavaProxy))
				: RuntimeHelpers.GetUninitializedObject (javaClass);
			var table = new Dictionary<MethodInfo, Delegate> ();
			var bound = new List<Type> (interfaces);
			for (var type = declaringType; type != null; type = type.BaseType)
				if (type.IsDefined (typeof (RegisterAttribute), false))
					bound.Add (type);
			foreach (var type in bound) {
				var javaType = FindClass (type.GetCustomAttribute<RegisterAttribute> (false)!.Name);
				foreach (var method in type.GetMethods (BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
					var register = method.GetCustomAttribute<RegisterAttribute> (false);
					if (string.IsNullOrEmpty (register?.Connector))
						continue;
					// "GetXHandler", or "GetXHandler:Type, Assembly" when another type holds it.
					var connector = register.Connector.Split (':', 2);
					var holder = connector.Length > 1 ? Type.GetType (connector [1], true)! : type;
					var handler = holder.GetMethod (connector [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)!;
					table [FindMethod (javaType, register.Name, register.Signature!)] = (Delegate) handler.Invoke (null, null)!;
				}
			}
			natives.Add (value, table);
			return value;
		}

		/// <summary>
		/// Runs a Java method or constructor on a Java object (null for a static method) with arguments
		/// as ReadArguments gives them; an object result comes back as a new local reference. A virtual
		/// call runs the object's native for the method when it has one.
		/// </summary>
		internal static object? Call (object? self, MethodBase method, bool virtualCall, object?[] arguments)
		{
			if (virtualCall && self != null && method is MethodInfo key && natives.TryGetValue (self, out var table) && table.TryGetValue (key, out var native)) {
				var handle = NewRef (self);
				try {
					return native.Method.Invoke (native.Target, Unwrapped, null, new object? [] { IntPtr.Zero, handle }.Concat (arguments).ToArray (), null);
				} finally {
					Delete (handle);
				}
			}
			var types = ParameterTypes (method);
			var values = arguments.Select ((value, i) => types [i].IsValueType ? value : Get ((IntPtr) value!)).ToArray ();
			var result = method.Invoke (self, Unwrapped, null, values, null);
			return method is MethodInfo m && !m.ReturnType.IsValueType ? NewRef (result) : result;
		}

		/// <summary>
		/// The Java object of a managed class implementing a bound interface: Java's calls of the
		/// interface's methods run the object's natives.
		/// </summary>
		internal class JavaProxy : DispatchProxy {
			protected override object? Invoke (MethodInfo? targetMethod, object?[]? args)
			{
				var types = ParameterTypes (targetMethod!);
				var arguments = args!.Select ((value, i) => types [i].IsValueType ? value : NewRef (value)).ToArray ();
				try {
					var result = Call (this, targetMethod!, true, arguments);
					if (targetMethod!.ReturnType.IsValueType)
						return result;
					var value = Get ((IntPtr) result!);
					Delete ((IntPtr) result!);
					return value;
				} finally {
					for (int i = 0; i < types.Length; i++)
						if (!types [i].IsValueType)
							Delete ((IntPtr) arguments [i]!);
				}
			}
		}

		public static IntPtr NewString (string? text) => NewRef (text);

		public static string? GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var text = (string?) Get (value);
			if (transfer != JniHandleOwnership.DoNotTransfer)
				Delete (value);
			return text;
		}

		public static IntPtr NewGlobalRef (IntPtr jobject) => NewRef (Get (jobject));

		public static void DeleteGlobalRef (IntPtr jobject) => Delete (jobject);

		public static void DeleteLocalRef (IntPtr jobject) => Delete (jobject);

		public static IntPtr GetObjectClass (IntPtr jobject) => NewRef (Get (jobject)!.GetType ());

		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => ((Type) Get (clazz)!).IsInstanceOfType (Get (obj));

		public static string GetClassNameFromInstance (IntPtr jobject) => JavaName (Get (jobject)!.GetType ()).Replace ('/', '.');

		// A method ID stands in the table like a reference and is never deleted, as method IDs live on.
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => NewRef (FindMethod ((Type) Get (kls)!, name, signature));

		static object? CallMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			var method = (MethodInfo) Get (jmethod)!;
			return Call (Get (jobject), method, true, ReadArguments (method, parms));
		}

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => CallMethod (jobject, jmethod, parms);

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			fixed (JValue* p = parms)
				return (IntPtr) CallMethod (jobject, jmethod, p)!;
		}

		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			fixed (JValue* p = parms)
				return (long) CallMethod (jobject, jmethod, p)!;
		}

		public static IntPtr CreateInstance (string jniClassName, string signature, params JValue[] constructorParameters)
		{
			var type = FindClass (jniClassName);
			var constructor = FindConstructor (type, signature);
			var value = RuntimeHelpers.GetUninitializedObject (type);
			fixed (JValue* p = constructorParameters)
				Call (value, constructor, false, ReadArguments (constructor, p));
			return NewRef (value);
		}

		public static IntPtr ToLocalJniHandle (IJavaObject? value) => value == null ? IntPtr.Zero : NewGlobalRef (value.Handle);

		/// <summary>
		/// Copies a Java array into a managed one; elements of a bound type come back as their peers.
		/// </summary>
		public static Array? GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			var source = (Array?) Get (array_ptr);
			if (transfer != JniHandleOwnership.DoNotTransfer)
				Delete (array_ptr);
			if (source == null)
				return null;
			var result = Array.CreateInstance (element_type, source.Length);
			for (int i = 0; i < source.Length; i++)
				result.SetValue (typeof (IJavaObject).IsAssignableFrom (element_type)
						? global::Java.Lang.Object.GetObject (NewRef (source.GetValue (i)), JniHandleOwnership.TransferLocalRef, element_type)
						: source.GetValue (i), i);
			return result;
		}
	}
}
