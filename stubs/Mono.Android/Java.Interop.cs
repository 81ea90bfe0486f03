// Stand-in for the Android runtime's Java.Interop namespace: a bound class's members, found by name and
// JNI signature on the stand-in Java library. See the README.
using System;
using Android.Runtime;

namespace Java.Interop {
	public class JniPeerMembers {
		readonly string jniPeerTypeName;
		JniType? jniPeerType;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			this.jniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			StaticFields = new JniStaticFields (this);
		}

		// The Java class is looked up on first use, so a missing one fails where it is used.
		public JniType JniPeerType => jniPeerType ??= new JniType (JNIEnv.FindClass (jniPeerTypeName));

		public Type ManagedPeerType { get; }

		public JniInstanceMethods InstanceMethods { get; }

		public JniStaticMethods StaticMethods { get; }

		public JniStaticFields StaticFields { get; }

		public sealed unsafe class JniInstanceMethods {
			readonly JniPeerMembers members;

			internal JniInstanceMethods (JniPeerMembers members)
			{
				this.members = members;
			}

			/// <summary>
			/// Allocates the Java object without running its constructor: FinishCreateInstance does.
			/// </summary>
			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			{
				var value = JNIEnv.Allocate (members.JniPeerType.Type, members.ManagedPeerType, declaringType);
				return new JniObjectReference (JNIEnv.NewRef (value));
			}

			public void FinishCreateInstance (string constructorSignature, global::Java.Lang.Object self, JniArgumentValue* parameters)
			{
				var constructor = JNIEnv.FindConstructor (members.JniPeerType.Type, constructorSignature);
				JNIEnv.Call (JNIEnv.Get (self.Handle), constructor, false, JNIEnv.ReadArguments (constructor, parameters));
			}

			/// <summary>
			/// A virtual call from a peer of a managed subclass runs the Java class's own method, so that
			/// an override calling its base reaches Java rather than itself.
			/// </summary>
			object? Invoke (string encodedMember, global::Java.Lang.Object self, bool virtualCall, JniArgumentValue* parameters)
			{
				var method = JNIEnv.FindMethod (members.JniPeerType.Type, encodedMember);
				return JNIEnv.Call (JNIEnv.Get (self.Handle), method, virtualCall, JNIEnv.ReadArguments (method, parameters));
			}

			public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, global::Java.Lang.Object self, JniArgumentValue* parameters)
			{
				return new JniObjectReference ((IntPtr) Invoke (encodedMember, self, self.GetType () == members.ManagedPeerType, parameters)!);
			}

			public long InvokeVirtualInt64Method (string encodedMember, global::Java.Lang.Object self, JniArgumentValue* parameters)
			{
				return (long) Invoke (encodedMember, self, self.GetType () == members.ManagedPeerType, parameters)!;
			}

			public int InvokeAbstractInt32Method (string encodedMember, global::Java.Lang.Object self, JniArgumentValue* parameters)
			{
				return (int) Invoke (encodedMember, self, true, parameters)!;
			}
		}

		public sealed unsafe class JniStaticMethods {
			readonly JniPeerMembers members;

			internal JniStaticMethods (JniPeerMembers members)
			{
				this.members = members;
			}

			public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters)
			{
				var method = JNIEnv.FindMethod (members.JniPeerType.Type, encodedMember);
				return new JniObjectReference ((IntPtr) JNIEnv.Call (null, method, false, JNIEnv.ReadArguments (method, parameters))!);
			}
		}

		public sealed class JniStaticFields {
			readonly JniPeerMembers members;

			internal JniStaticFields (JniPeerMembers members)
			{
				this.members = members;
			}

			public JniObjectReference GetObjectValue (string encodedMember)
			{
				return new JniObjectReference (JNIEnv.NewRef (JNIEnv.FindField (members.JniPeerType.Type, encodedMember).GetValue (null)));
			}
		}
	}

	public sealed class JniType {
		internal JniType (Type type)
		{
			Type = type;
			PeerReference = new JniObjectReference (JNIEnv.NewRef (type));
		}

		internal Type Type { get; }

		public JniObjectReference PeerReference { get; }
	}

	public readonly struct JniObjectReference {
		internal JniObjectReference (IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }
	}

	/// <summary>
	/// One argument of a JNI call, laid out as JValue is.
	/// </summary>
	public struct JniArgumentValue {
		readonly long value;

		public JniArgumentValue (IntPtr l) { value = (long) l; }
		public JniArgumentValue (int i) { value = i; }
		public JniArgumentValue (long j) { value = j; }
	}

	public sealed class JavaTypeParametersAttribute : Attribute {
		public JavaTypeParametersAttribute (string[] typeParameters)
		{
			TypeParameters = typeParameters;
		}

		public string[] TypeParameters { get; }
	}
}
