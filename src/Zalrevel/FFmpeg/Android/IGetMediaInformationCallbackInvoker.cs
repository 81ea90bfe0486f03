using System;
using Android.Runtime;
using Java.Interop;

namespace Zalrevel.FFmpeg.Android {
	/// <summary>
	/// Lets managed code call apply on a Java object that implements GetMediaInformationCallback, and
	/// holds the connector through which Java reaches a managed implementation.
	/// </summary>
	[Register ("com/arthenica/mobileffmpeg/GetMediaInformationCallback", DoNotGenerateAcw=true)]
	internal unsafe class IGetMediaInformationCallbackInvoker : global::Java.Lang.Object, IGetMediaInformationCallback {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arthenica/mobileffmpeg/GetMediaInformationCallback", typeof (IGetMediaInformationCallbackInvoker));

		IntPtr class_ref;

		static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::Zalrevel.FFmpeg.Android.IGetMediaInformationCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.IGetMediaInformationCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Refuses a handle of any other Java class before the base constructor takes it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.arthenica.mobileffmpeg.GetMediaInformationCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Reset so that a later Dispose does not delete the reference again.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IGetMediaInformationCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// A global reference to the implementing class outlives this call; it is what Apply looks
			// the method up on, and Dispose frees it.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_apply_Lcom_arthenica_mobileffmpeg_MediaInformation_;
#pragma warning disable 0169
		static Delegate GetApply_Lcom_arthenica_mobileffmpeg_MediaInformation_Handler ()
		{
			if (cb_apply_Lcom_arthenica_mobileffmpeg_MediaInformation_ == null)
				cb_apply_Lcom_arthenica_mobileffmpeg_MediaInformation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Apply_Lcom_arthenica_mobileffmpeg_MediaInformation_);
			return cb_apply_Lcom_arthenica_mobileffmpeg_MediaInformation_;
		}

		static void n_Apply_Lcom_arthenica_mobileffmpeg_MediaInformation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Neither handle is owned here: Java's frame releases them, so the peers are found
			// without taking them over.
			var __this = global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.IGetMediaInformationCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.MediaInformation> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Apply (p0);
		}
#pragma warning restore 0169

		IntPtr id_apply_Lcom_arthenica_mobileffmpeg_MediaInformation_;
		public unsafe void Apply (global::Zalrevel.FFmpeg.Android.MediaInformation p0)
		{
			// Resolved on first use against this object's class, then reused.
			if (id_apply_Lcom_arthenica_mobileffmpeg_MediaInformation_ == IntPtr.Zero)
				id_apply_Lcom_arthenica_mobileffmpeg_MediaInformation_ = JNIEnv.GetMethodID (class_ref, "apply", "(Lcom/arthenica/mobileffmpeg/MediaInformation;)V");
			JValue* __args = stackalloc JValue [1];
			// Java receives a null reference for a null argument.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod (Handle, id_apply_Lcom_arthenica_mobileffmpeg_MediaInformation_, __args);
		}
	}
}
