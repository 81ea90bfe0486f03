using System;
using Android.Runtime;

namespace Zalrevel.FFmpeg.Android {
	/// <summary>
	/// Managed peer of the Java MediaInformation that MediaInformationParser makes from ffprobe's JSON
	/// output. Peers are only ever wrapped around Java objects, never created from managed code.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/arthenica/mobileffmpeg/MediaInformation", DoNotGenerateAcw=true)]
	public class MediaInformation : global::Java.Lang.Object {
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

		protected MediaInformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/arthenica/mobileffmpeg/MediaInformation", typeof (MediaInformation));
	}
}
