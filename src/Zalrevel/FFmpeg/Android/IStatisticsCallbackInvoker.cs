/*
 * Wraps a Java object that implements the Java StatisticsCallback interface, so managed code can
 * call its apply method through JNI with a Statistics argument. Construction rejects handles of
 * any other Java type, then pins the object's class with a global reference. ThresholdClass
 * returns that reference, Apply resolves the method ID from it, and Dispose deletes it. For calls
 * coming from Java, GetApply...Handler lazily builds a delegate over n_Apply, which wraps the
 * incoming handles and forwards to the managed IStatisticsCallback.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Zalrevel.FFmpeg.Android {
	[Register ("com/arthenica/mobileffmpeg/StatisticsCallback", DoNotGenerateAcw=true)]
	internal unsafe class IStatisticsCallbackInvoker : global::Java.Lang.Object, IStatisticsCallback {

		/// <summary>
		/// Single per-type JNI member table, keyed by the Java interface name and shared by every
		/// instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arthenica/mobileffmpeg/StatisticsCallback", typeof (IStatisticsCallbackInvoker));

		/// <summary>
		/// Holds the global class reference taken in the constructor; every Apply call depends on
		/// it until Dispose clears it.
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

		public static global::Zalrevel.FFmpeg.Android.IStatisticsCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.IStatisticsCallback> (handle, transfer);
		}

		/// <summary>
		/// Called inside the base constructor argument, so a mismatched handle throws before the
		/// base class ever takes ownership of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.arthenica.mobileffmpeg.StatisticsCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the global class reference only once, because the field is zeroed right after.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IStatisticsCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class is fetched as a local reference, copied to a global reference that
			// survives across JNI frames, and the local is deleted so it does not occupy a local
			// slot.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_apply_Lcom_arthenica_mobileffmpeg_Statistics_;
#pragma warning disable 0169
		static Delegate GetApply_Lcom_arthenica_mobileffmpeg_Statistics_Handler ()
		{
			// The native wrapper delegate is created lazily and cached, so repeated registrations
			// reuse one delegate.
			if (cb_apply_Lcom_arthenica_mobileffmpeg_Statistics_ == null)
				cb_apply_Lcom_arthenica_mobileffmpeg_Statistics_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Apply_Lcom_arthenica_mobileffmpeg_Statistics_);
			return cb_apply_Lcom_arthenica_mobileffmpeg_Statistics_;
		}

		static void n_Apply_Lcom_arthenica_mobileffmpeg_Statistics_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer leaves ownership of both handles with the JNI caller; each is resolved
			// to its managed wrapper before the call is forwarded.
			var __this = global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.IStatisticsCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.Statistics> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Apply (p0);
		}
#pragma warning restore 0169

		IntPtr id_apply_Lcom_arthenica_mobileffmpeg_Statistics_;
		public unsafe void Apply (global::Zalrevel.FFmpeg.Android.Statistics p0)
		{
			// Looks up apply with its JNI signature on first use only and keeps the ID for the
			// life of this instance.
			if (id_apply_Lcom_arthenica_mobileffmpeg_Statistics_ == IntPtr.Zero)
				id_apply_Lcom_arthenica_mobileffmpeg_Statistics_ = JNIEnv.GetMethodID (class_ref, "apply", "(Lcom/arthenica/mobileffmpeg/Statistics;)V");
			JValue* __args = stackalloc JValue [1];
			// Passing null sends a null Java reference rather than failing in managed code.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod (Handle, id_apply_Lcom_arthenica_mobileffmpeg_Statistics_, __args);
		}
	}
}
