using System;
using Android.Runtime;
using Java.Interop;

namespace Zalrevel.FFmpeg.Android {
	/// <summary>
	/// Lets managed code call apply on a Java object that implements ExecuteCallback, and holds the
	/// connector through which Java reaches a managed implementation. Never generated as a Java class.
	/// </summary>
	[Register ("com/arthenica/mobileffmpeg/ExecuteCallback", DoNotGenerateAcw=true)]
	internal unsafe class IExecuteCallbackInvoker : global::Java.Lang.Object, IExecuteCallback {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arthenica/mobileffmpeg/ExecuteCallback", typeof (IExecuteCallbackInvoker));

		IntPtr class_ref;

		static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::Zalrevel.FFmpeg.Android.IExecuteCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.IExecuteCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Checked before the base constructor binds the handle, so an object of another Java
			// class never gets this invoker as its peer.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.arthenica.mobileffmpeg.ExecuteCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Left at zero so that disposing again frees nothing twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IExecuteCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The object's own class is kept as a global reference for the method lookup in Apply;
			// the local reference that GetObjectClass returns is released straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_apply_JI;
#pragma warning disable 0169
		static Delegate GetApply_JIHandler ()
		{
			if (cb_apply_JI == null)
				cb_apply_JI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJI_V) n_Apply_JI);
			return cb_apply_JI;
		}

		static void n_Apply_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
		{
			// The execution id and return code arrive as plain values; only the receiver is a
			// handle, borrowed from Java's frame.
			var __this = global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.IExecuteCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Apply (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_apply_JI;
		public unsafe void Apply (long p0, int p1)
		{
			// Looked up once on the implementing class and kept for later calls.
			if (id_apply_JI == IntPtr.Zero)
				id_apply_JI = JNIEnv.GetMethodID (class_ref, "apply", "(JI)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_apply_JI, __args);
		}
	}
}
