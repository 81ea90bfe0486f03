/*
 * Wraps a Java log message that carries an execution id, a Level and a text string. A message can
 * be created from managed code, which builds the Java object through its three-argument
 * constructor, or bound to an existing Java handle through the protected constructor. Each
 * property getter calls the matching Java getter over JNI on every read. Each property also has a
 * static handler and an n_ method, so Java can call the getter on a managed subclass. Those
 * methods return the Level as a new local handle and the text as a new Java string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Zalrevel.FFmpeg.Android {
	[global::Android.Runtime.Register ("com/arthenica/mobileffmpeg/LogMessage", DoNotGenerateAcw=true)]
	public class LogMessage : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arthenica/mobileffmpeg/LogMessage", typeof (LogMessage));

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

		/// <summary>
		/// Binds this wrapper to an existing Java reference under the given ownership rule, without
		/// creating a Java object.
		/// </summary>
		protected LogMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(JLcom/arthenica/mobileffmpeg/Level;Ljava/lang/String;)V", "")]
		public unsafe LogMessage (long executionId, global::Zalrevel.FFmpeg.Android.Level? level, string? text) : base (
			IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle here means this peer is already bound to an existing Java object,
			// so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// The text becomes a Java string for the constructor argument, and its local reference
			// is freed in the finally block.
			IntPtr native_text = JNIEnv.NewString (text);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (executionId);
				__args [1] = new JniArgumentValue (level == null ? IntPtr.Zero : level.Handle);
				__args [2] = new JniArgumentValue (native_text);
				// The Java object is allocated for the Java class of GetType(). SetHandle attaches
				// it to this peer before FinishCreateInstance runs the constructor with the same
				// three arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(JLcom/arthenica/mobileffmpeg/Level;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(JLcom/arthenica/mobileffmpeg/Level;Ljava/lang/String;)V", this, __args);
			} finally {
				// KeepAlive keeps the level wrapper, and therefore its handle, reachable until the
				// JNI constructor call has used it.
				global::System.GC.KeepAlive (level);
				JNIEnv.DeleteLocalRef (native_text);
			}
		}
		static Delegate? cb_getExecutionId;
#pragma warning disable 0169
		static Delegate GetGetExecutionIdHandler ()
		{
			if (cb_getExecutionId == null)
				cb_getExecutionId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetExecutionId);
			return cb_getExecutionId;
		}

		/// <summary>
		/// Entry point for Java: it borrows the incoming handle, resolves the managed peer, and
		/// returns its ExecutionId, which a subclass may override.
		/// </summary>
		static long n_GetExecutionId (IntPtr jnienv, IntPtr native__this)
		{
			global::Zalrevel.FFmpeg.Android.LogMessage __this = global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.LogMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ExecutionId;
		}
#pragma warning restore 0169

		public virtual unsafe long ExecutionId {
			[global::Android.Runtime.Register ("getExecutionId", "()J", "GetGetExecutionIdHandler")]
			get {
				const string __id = "getExecutionId.()J";
				// Every read calls the Java getExecutionId method and returns its long; nothing is
				// stored on the managed side.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		static Delegate? cb_getLevel;
#pragma warning disable 0169
		static Delegate GetGetLevelHandler ()
		{
			if (cb_getLevel == null)
				cb_getLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLevel);
			return cb_getLevel;
		}

		static IntPtr n_GetLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Zalrevel.FFmpeg.Android.LogMessage __this = global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.LogMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle returns a new local reference, or zero for a null Level, that the
			// JNI caller then owns.
			return JNIEnv.ToLocalJniHandle (__this.Level);
		}
#pragma warning restore 0169

		public virtual unsafe global::Zalrevel.FFmpeg.Android.Level? Level {
			[global::Android.Runtime.Register ("getLevel", "()Lcom/arthenica/mobileffmpeg/Level;", "GetGetLevelHandler")]
			get {
				const string __id = "getLevel.()Lcom/arthenica/mobileffmpeg/Level;";
				var __v = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The local reference returned by getLevel is handed to the wrapper via
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.Level> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getText;
#pragma warning disable 0169
		static Delegate GetGetTextHandler ()
		{
			if (cb_getText == null)
				cb_getText = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetText);
			return cb_getText;
		}

		static IntPtr n_GetText (IntPtr jnienv, IntPtr native__this)
		{
			global::Zalrevel.FFmpeg.Android.LogMessage __this = global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.LogMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a freshly created Java string for the managed text; the Java caller receives
			// that local reference.
			return JNIEnv.NewString (__this.Text);
		}
#pragma warning restore 0169

		public virtual unsafe string? Text {
			[global::Android.Runtime.Register ("getText", "()Ljava/lang/String;", "GetGetTextHandler")]
			get {
				const string __id = "getText.()Ljava/lang/String;";
				var __v = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a managed string and releases the local
				// reference it was given.
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
