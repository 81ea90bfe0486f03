/*
 * Wraps the Java class com/arthenica/mobileffmpeg/util/Trio, which holds three Java objects. The
 * public constructor converts its three arguments to JNI handles and creates the Java instance.
 * First, Second and Third call the matching Java getters and wrap the results. For calls coming
 * from Java, each Get…Handler hands out a cached delegate over n_GetFirst, n_GetSecond or
 * n_GetThird, which find the managed peer and read its virtual property, so an override in a
 * subclass answers Java too. Every JNI call goes through the shared static _members.
 */
using System;
using System.Linq;
using Android.Runtime;
using Java.Interop;

namespace Zalrevel.FFmpeg.Android.Util
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.arthenica.mobileffmpeg.util']/class[@name='Trio']"
	[global::Android.Runtime.Register ("com/arthenica/mobileffmpeg/util/Trio", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"A", "B", "C"})]
	public class Trio : global::Java.Lang.Object {
		// One static instance serves every Trio, caching the class reference and the method ids
		// keyed by the __id strings.
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arthenica/mobileffmpeg/util/Trio", typeof (Trio));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// The runtime uses this constructor when wrapping a Java object it already holds, and
		// transfer sets who owns the reference.
		protected Trio (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.arthenica.mobileffmpeg.util']/class[@name='Trio']/constructor[@name='Trio' and count(parameter)=3 and parameter[1][@type='Object'] and parameter[2][@type='Object'] and parameter[3][@type='Object']]"
		[Register (".ctor", "(Ljava/lang/Object;Ljava/lang/Object;Ljava/lang/Object;)V", "")]
		public unsafe Trio (global::Java.Lang.Object first, global::Java.Lang.Object second, global::Java.Lang.Object third) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means base construction already attached a Java object, so
			// creating another would make a second, unbound one.
			if (Handle != IntPtr.Zero)
				return;

			global::System.IntPtr native_first = global::Android.Runtime.JNIEnv.ToLocalJniHandle(first);
			global::System.IntPtr native_second = global::Android.Runtime.JNIEnv.ToLocalJniHandle(second);
			global::System.IntPtr native_third = global::Android.Runtime.JNIEnv.ToLocalJniHandle(third);

			try {
				const string __id = "(Ljava/lang/Object;Ljava/lang/Object;Ljava/lang/Object;)V";
				// Three slots, filled in the order first, second, third, must match the three
				// Object parameters in the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_first);
				__args [1] = new JniArgumentValue (native_second);
				__args [2] = new JniArgumentValue (native_third);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// StartCreateInstance allocates the object. SetHandle takes ownership of its local
				// reference before FinishCreateInstance runs the Java constructor, so the instance
				// is bound to this wrapper first.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The finally block frees all three local references even when creation throws.
				// Long-running code that left them would use up the JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_first);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_second);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_third);
				// The three arguments stay reachable until after the JNI calls that use their
				// handles.
				GC.KeepAlive (first);
				GC.KeepAlive (second);
				GC.KeepAlive (third);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arthenica.mobileffmpeg.util']/class[@name='Trio']/method[@name='getFirst' and count(parameter)=0]"
		public unsafe virtual global::Java.Lang.Object First {
			[Register ("getFirst", "()Ljava/lang/Object;", "GetGetFirstHandler")]
			get {
				const string __id = "getFirst.()Ljava/lang/Object;";
				// There are no arguments, so null is passed. The returned local reference is then
				// handed to the wrapper with TransferLocalRef.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arthenica.mobileffmpeg.util']/class[@name='Trio']/method[@name='getSecond' and count(parameter)=0]"
		public unsafe virtual global::Java.Lang.Object Second {
			[Register ("getSecond", "()Ljava/lang/Object;", "GetGetSecondHandler")]
			get {
				const string __id = "getSecond.()Ljava/lang/Object;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arthenica.mobileffmpeg.util']/class[@name='Trio']/method[@name='getThird' and count(parameter)=0]"
		public unsafe virtual global::Java.Lang.Object Third {
			[Register ("getThird", "()Ljava/lang/Object;", "GetGetThirdHandler")]
			get {
				const string __id = "getThird.()Ljava/lang/Object;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Each getter has one lazily created delegate, and later requests return the same
		// instance.
		static Delegate cb_getFirst;
#pragma warning disable 0169
		static Delegate GetGetFirstHandler ()
		{
			if (cb_getFirst == null)
				cb_getFirst = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFirst);
			return cb_getFirst;
		}

		static IntPtr n_GetFirst (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the Java caller.
			// ToLocalJniHandle then makes a fresh local handle for the return value.
			global::Zalrevel.FFmpeg.Android.Util.Trio __this = global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.Util.Trio> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.First);
		}
#pragma warning restore 0169

		static Delegate cb_getSecond;
#pragma warning disable 0169
		static Delegate GetGetSecondHandler ()
		{
			if (cb_getSecond == null)
				cb_getSecond = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSecond);
			return cb_getSecond;
		}

		static IntPtr n_GetSecond (IntPtr jnienv, IntPtr native__this)
		{
			global::Zalrevel.FFmpeg.Android.Util.Trio __this = global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.Util.Trio> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Second);
		}
#pragma warning restore 0169

		static Delegate cb_getThird;
#pragma warning disable 0169
		// This works the same way as the First and Second handlers but is bound to n_GetThird.
		static Delegate GetGetThirdHandler ()
		{
			if (cb_getThird == null)
				cb_getThird = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetThird);
			return cb_getThird;
		}

		static IntPtr n_GetThird (IntPtr jnienv, IntPtr native__this)
		{
			global::Zalrevel.FFmpeg.Android.Util.Trio __this = global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.Util.Trio> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This reads the virtual Third property, so a subclass override is what Java receives.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Third);
		}
#pragma warning restore 0169

	}
}
