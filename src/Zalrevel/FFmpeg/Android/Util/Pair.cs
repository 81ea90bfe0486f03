/*
 * Wraps the Java class com/arthenica/mobileffmpeg/util/Pair, which holds two Java objects. The
 * public constructor builds the Java instance through JNI, and First and Second call the Java
 * getters. In the other direction, the cached delegates from GetGetFirstHandler and
 * GetGetSecondHandler route Java calls into n_GetFirst and n_GetSecond. Those look up the managed
 * peer and read its virtual properties, so an override in a subclass is what Java sees. All JNI
 * work goes through the shared _members, which holds the class reference and method lookups for
 * this Java type.
 */
using System;
using System.Linq;
using Android.Runtime;
using Java.Interop;

namespace Zalrevel.FFmpeg.Android.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.arthenica.mobileffmpeg.util']/class[@name='Pair']"
	[global::Android.Runtime.Register ("com/arthenica/mobileffmpeg/util/Pair", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"A", "B"})]
	public class Pair : global::Java.Lang.Object {
		// One static instance serves every Pair, so the class reference and method ids are
		// resolved once and shared.
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arthenica/mobileffmpeg/util/Pair", typeof (Pair));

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

		// The runtime uses this constructor to wrap an existing Java object, with transfer saying
		// who owns the reference.
		protected Pair (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Ljava/lang/Object;Ljava/lang/Object;)V", "")]
		public unsafe Pair (global::Java.Lang.Object first, global::Java.Lang.Object second) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already attached during base construction means the Java object exists, so
			// no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			global::System.IntPtr native_first = global::Android.Runtime.JNIEnv.ToLocalJniHandle(first);
			global::System.IntPtr native_second = global::Android.Runtime.JNIEnv.ToLocalJniHandle(second);

			try {
				const string __id = "(Ljava/lang/Object;Ljava/lang/Object;)V";
				// The two slots follow the order of the two Object parameters in __id.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_first);
				__args [1] = new JniArgumentValue (native_second);
				// The handle must be set before FinishCreateInstance runs the Java constructor, so
				// that the managed and Java objects are already bound.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The local references are deleted whether or not construction throws, so none
				// leak.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_first);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_second);
				// This keeps the managed arguments alive until after the JNI call, so their Java
				// handles stay valid.
				GC.KeepAlive (first);
				GC.KeepAlive (second);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arthenica.mobileffmpeg.util']/class[@name='Pair']/method[@name='getFirst' and count(parameter)=0]"
		public unsafe virtual global::Java.Lang.Object First {
			[Register ("getFirst", "()Ljava/lang/Object;", "GetGetFirstHandler")]
			get {
				const string __id = "getFirst.()Ljava/lang/Object;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the wrapper take over the local reference returned by the
				// call.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arthenica.mobileffmpeg.util']/class[@name='Pair']/method[@name='getSecond' and count(parameter)=0]"
		public unsafe virtual global::Java.Lang.Object Second {
			[Register ("getSecond", "()Ljava/lang/Object;", "GetGetSecondHandler")]
			get {
				const string __id = "getSecond.()Ljava/lang/Object;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// The delegate is created on first request and reused afterwards.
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
			// DoNotTransfer leaves the caller's reference to the Java caller. The value returned
			// is a new local handle for Java.
			global::Zalrevel.FFmpeg.Android.Util.Pair __this = global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.Util.Pair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
			global::Zalrevel.FFmpeg.Android.Util.Pair __this = global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.Util.Pair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Second);
		}
#pragma warning restore 0169

	}
}
