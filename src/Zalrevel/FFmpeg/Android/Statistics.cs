using System;
using Android.Runtime;

namespace Zalrevel.FFmpeg.Android {
	/// <summary>
	/// Managed peer of the Java Statistics that a StatisticsCallback receives. It is bound only as an
	/// argument type, so it wraps Java objects and exposes no Java members.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/arthenica/mobileffmpeg/Statistics", DoNotGenerateAcw=true)]
	public class Statistics : global::Java.Lang.Object {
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

		protected Statistics (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/arthenica/mobileffmpeg/Statistics", typeof (Statistics));
	}
}
