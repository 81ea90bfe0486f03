/*
 * Exposes a Java enum of log levels to managed code. Each static property reads one named static
 * field of the Java enum class, wrapping the returned reference and taking ownership of it. Value
 * calls the Java getValue method on a constant, while From, ValueOf and Values call the enum's
 * static methods. Every result is turned into managed Level objects through GetObject or GetArray.
 * Nothing is cached on the managed side, so each access makes a fresh JNI call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Zalrevel.FFmpeg.Android {
	[global::Android.Runtime.Register ("com/arthenica/mobileffmpeg/Level", DoNotGenerateAcw=true)]
	public sealed class Level : global::Java.Lang.Enum {

		/// <summary>
		/// Member table for the Java enum class; every property and method below resolves its field
		/// or method through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arthenica/mobileffmpeg/Level", typeof (Level));

		[global::Android.Runtime.Register ("AV_LOG_DEBUG")]
		static public global::Zalrevel.FFmpeg.Android.Level? AvLogDebug {
			get {
				// The lookup key joins the field name and its JNI type signature with a dot, which
				// is how StaticFields identifies the field.
				const string __id = "AV_LOG_DEBUG.Lcom/arthenica/mobileffmpeg/Level;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef gives the local reference from the field read to the wrapper,
				// which becomes responsible for freeing it; a zero handle yields null, which is
				// why the property is nullable.
				return global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.Level> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		[global::Android.Runtime.Register ("AV_LOG_ERROR")]
		static public global::Zalrevel.FFmpeg.Android.Level? AvLogError {
			get {
				const string __id = "AV_LOG_ERROR.Lcom/arthenica/mobileffmpeg/Level;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.Level> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		[global::Android.Runtime.Register ("AV_LOG_FATAL")]
		static public global::Zalrevel.FFmpeg.Android.Level? AvLogFatal {
			get {
				const string __id = "AV_LOG_FATAL.Lcom/arthenica/mobileffmpeg/Level;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.Level> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		[global::Android.Runtime.Register ("AV_LOG_INFO")]
		static public global::Zalrevel.FFmpeg.Android.Level? AvLogInfo {
			get {
				const string __id = "AV_LOG_INFO.Lcom/arthenica/mobileffmpeg/Level;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.Level> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		[global::Android.Runtime.Register ("AV_LOG_PANIC")]
		static public global::Zalrevel.FFmpeg.Android.Level? AvLogPanic {
			get {
				const string __id = "AV_LOG_PANIC.Lcom/arthenica/mobileffmpeg/Level;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.Level> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		[global::Android.Runtime.Register ("AV_LOG_QUIET")]
		static public global::Zalrevel.FFmpeg.Android.Level? AvLogQuiet {
			get {
				const string __id = "AV_LOG_QUIET.Lcom/arthenica/mobileffmpeg/Level;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.Level> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		[global::Android.Runtime.Register ("AV_LOG_STDERR")]
		static public global::Zalrevel.FFmpeg.Android.Level? AvLogStderr {
			get {
				const string __id = "AV_LOG_STDERR.Lcom/arthenica/mobileffmpeg/Level;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.Level> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		[global::Android.Runtime.Register ("AV_LOG_TRACE")]
		static public global::Zalrevel.FFmpeg.Android.Level? AvLogTrace {
			get {
				const string __id = "AV_LOG_TRACE.Lcom/arthenica/mobileffmpeg/Level;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.Level> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		[global::Android.Runtime.Register ("AV_LOG_VERBOSE")]
		static public global::Zalrevel.FFmpeg.Android.Level? AvLogVerbose {
			get {
				const string __id = "AV_LOG_VERBOSE.Lcom/arthenica/mobileffmpeg/Level;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.Level> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		[global::Android.Runtime.Register ("AV_LOG_WARNING")]
		static public global::Zalrevel.FFmpeg.Android.Level? AvLogWarning {
			get {
				const string __id = "AV_LOG_WARNING.Lcom/arthenica/mobileffmpeg/Level;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.Level> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Handle of the Java enum class as resolved by _members; ThresholdClass returns the same
		/// handle.
		/// </summary>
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
		/// Only code in this assembly can wrap a handle directly; outside callers obtain constants
		/// through the static properties and methods.
		/// </summary>
		internal Level (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe int Value {
			[global::Android.Runtime.Register ("getValue", "()I", "")]
			get {
				const string __id = "getValue.()I";
				// Each read calls the Java getValue method on this constant and returns its int,
				// with no managed caching.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}


		[global::Android.Runtime.Register ("from", "(I)Lcom/arthenica/mobileffmpeg/Level;", "")]
		public static unsafe global::Zalrevel.FFmpeg.Android.Level From (int value)
		{
			// The signature (I)L...Level; selects the static from overload taking one int; which
			// constant an int maps to is decided entirely in Java.
			const string __id = "from.(I)Lcom/arthenica/mobileffmpeg/Level;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The single int argument is placed in a stack buffer that is valid only for this
			// call.
			__args [0] = new JniArgumentValue (value);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Ownership of the returned local reference passes to the wrapper through
			// TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.Level> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/arthenica/mobileffmpeg/Level;", "")]
		public static unsafe global::Zalrevel.FFmpeg.Android.Level? ValueOf (string? name)
		{
			// The managed name is copied into a new Java string, whose local reference is deleted
			// in the finally block even when the call throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/arthenica/mobileffmpeg/Level;";
				// Java's enum valueOf throws for a name that matches no constant, and that
				// exception propagates out of this call.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Zalrevel.FFmpeg.Android.Level> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[global::Android.Runtime.Register ("values", "()[Lcom/arthenica/mobileffmpeg/Level;", "")]
		public static unsafe global::Zalrevel.FFmpeg.Android.Level?[]? Values ()
		{
			const string __id = "values.()[Lcom/arthenica/mobileffmpeg/Level;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray takes ownership of the Java array reference and builds a managed array
			// whose elements are wrapped as Level, the element type passed in.
			return (global::Zalrevel.FFmpeg.Android.Level?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Zalrevel.FFmpeg.Android.Level));
		}
	}
}
