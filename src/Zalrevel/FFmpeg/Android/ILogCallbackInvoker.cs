/*
 * Wraps a Java object that implements the Java LogCallback interface, so managed code can call its
 * apply method through JNI. The constructor first checks that the handle is an instance of that
 * interface. It then keeps a global reference to the object's runtime class, which ThresholdClass
 * reports and Apply uses to look up the method ID; Dispose releases it. The static handler pair
 * serves the other direction: n_Apply turns the raw JNI handles into managed objects and calls
 * Apply on the managed ILogCallback.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Zalrevel.FFmpeg.Android {
	[Register ("com/arthenica/mobileffmpeg/LogCallback", DoNotGenerateAcw=true)]
	internal unsafe class ILogCallbackInvoker : global::Java.Lang.Object, ILogCallback {

		/// <summary>
		/// Describes the Java type by its JNI name; java_class_ref and JniPeerMembers both read
		/// from this one instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arthenica/mobileffmpeg/LogCallback", typeof (ILogCallbackInvoker));

		/// <summary>
		/// Global reference to the wrapped object's own runtime class, which may be an implementing
		/// class rather than the interface; it is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::Zalrevel.FFmpeg.Android.ILogCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.ILogCallback> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle, so a handle of another Java type
		/// fails with an InvalidCastException naming its actual class before any peer exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.arthenica.mobileffmpeg.LogCallback"));
			return handle;
		}

		/// <summary>
		/// Setting the field to zero after the delete makes a repeated Dispose skip the
		/// DeleteGlobalRef call.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILogCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that dies with the current JNI frame, so it
			// is promoted to a global one and the local is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_apply_Lcom_arthenica_mobileffmpeg_LogMessage_;
#pragma warning disable 0169
		static Delegate GetApply_Lcom_arthenica_mobileffmpeg_LogMessage_Handler ()
		{
			// The delegate is built on first request and then reused from the static field.
			if (cb_apply_Lcom_arthenica_mobileffmpeg_LogMessage_ == null)
				cb_apply_Lcom_arthenica_mobileffmpeg_LogMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Apply_Lcom_arthenica_mobileffmpeg_LogMessage_);
			return cb_apply_Lcom_arthenica_mobileffmpeg_LogMessage_;
		}

		static void n_Apply_Lcom_arthenica_mobileffmpeg_LogMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both handles are borrowed from the JNI call (DoNotTransfer), so the wrappers take no
			// ownership; the null-forgiving operator assumes neither resolves to null.
			var __this = global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.ILogCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.LogMessage> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Apply (p0);
		}
#pragma warning restore 0169

		IntPtr id_apply_Lcom_arthenica_mobileffmpeg_LogMessage_;
		public unsafe void Apply (global::Zalrevel.FFmpeg.Android.LogMessage p0)
		{
			// The method ID is looked up against class_ref on the first call and cached in this
			// instance for later calls.
			if (id_apply_Lcom_arthenica_mobileffmpeg_LogMessage_ == IntPtr.Zero)
				id_apply_Lcom_arthenica_mobileffmpeg_LogMessage_ = JNIEnv.GetMethodID (class_ref, "apply", "(Lcom/arthenica/mobileffmpeg/LogMessage;)V");
			JValue* __args = stackalloc JValue [1];
			// A null message reaches Java as a null reference.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod (Handle, id_apply_Lcom_arthenica_mobileffmpeg_LogMessage_, __args);
		}
	}
}
