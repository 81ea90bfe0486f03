/*
 * Exposes a Java media-information parser to .NET through JNI. The static methods pass an ffprobe
 * JSON string to Java and wrap the returned Java object as a managed MediaInformation. Every
 * member resolves its Java class and methods through the one shared _members table. The public
 * constructor creates a new Java instance, while the protected one wraps a reference that already
 * exists.
 */
using System;
using Android.Runtime;

namespace Zalrevel.FFmpeg.Android {
	[global::Android.Runtime.RegisterAttribute ("com/arthenica/mobileffmpeg/MediaInformationParser", DoNotGenerateAcw=true)]
	public class MediaInformationParser : global::Java.Lang.Object {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		protected MediaInformationParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe MediaInformationParser ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already left a handle set, this skips creating a second Java
			// object.
			if (Handle != IntPtr.Zero)
				return;

			// The local reference returned here is passed to SetHandle, which takes ownership of
			// it, before FinishCreateInstance is called with this peer.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// The class name must match the Register attribute string, or the JNI lookups will not
		/// resolve.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/arthenica/mobileffmpeg/MediaInformationParser", typeof (MediaInformationParser));

		[global::Android.Runtime.RegisterAttribute ("from", "(Ljava/lang/String;)Lcom/arthenica/mobileffmpeg/MediaInformation;", "")]
		public static unsafe global::Zalrevel.FFmpeg.Android.MediaInformation? From (string? ffprobeJsonOutput)
		{
			// This creates a JNI local reference. The finally block deletes it whether or not the
			// Java call throws.
			IntPtr native_ffprobeJsonOutput = global::Android.Runtime.JNIEnv.NewString (ffprobeJsonOutput);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_ffprobeJsonOutput);
				// The lookup key is the Java method name and its JNI signature, joined by a dot.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("from.(Ljava/lang/String;)Lcom/arthenica/mobileffmpeg/MediaInformation;", __args);
				// TransferLocalRef hands the returned local reference to the wrapper. A zero
				// handle yields null.
				return global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.MediaInformation> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ffprobeJsonOutput);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("fromWithError", "(Ljava/lang/String;)Lcom/arthenica/mobileffmpeg/MediaInformation;", "")]
		public static unsafe global::Zalrevel.FFmpeg.Android.MediaInformation? FromWithError (string? ffprobeJsonOutput)
		{
			// This follows the same steps as From, and only the Java method it invokes differs.
			IntPtr native_ffprobeJsonOutput = global::Android.Runtime.JNIEnv.NewString (ffprobeJsonOutput);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_ffprobeJsonOutput);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("fromWithError.(Ljava/lang/String;)Lcom/arthenica/mobileffmpeg/MediaInformation;", __args);
				return global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.MediaInformation> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ffprobeJsonOutput);
			}
		}

	}
}
