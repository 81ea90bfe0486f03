/*
 * Checks that Java calls to getters on objects of managed subclasses run the C# overrides:
 * BracketedMessage wraps its text in brackets and SwappedPair returns its second item as the
 * first.
 */
using System;
using Android.Runtime;
using Xunit;
using Zalrevel.FFmpeg.Android.Util;

namespace Zalrevel.FFmpeg.Android.Tests {
	public class OverrideTests {
		class BracketedMessage : LogMessage {
			public BracketedMessage (long executionId, Level? level, string? text) : base (executionId, level, text) {}

			public override string? Text => "[" + base.Text + "]";
		}

		class SwappedPair : Pair {
			public SwappedPair (global::Java.Lang.Object first, global::Java.Lang.Object second) : base (first, second) {}

			public override global::Java.Lang.Object First => base.Second;
		}

		/// <summary>
		/// Looks the method up on the object's runtime class; the finally block frees the class
		/// reference even when GetMethodID throws.
		/// </summary>
		static IntPtr MethodId (IJavaObject value, string name, string signature)
		{
			var klass = JNIEnv.GetObjectClass (value.Handle);
			try {
				return JNIEnv.GetMethodID (klass, name, signature);
			} finally {
				JNIEnv.DeleteLocalRef (klass);
			}
		}

		[Fact]
		public void JavaGettersRunTheOverrides ()
		{
			var message = new BracketedMessage (9, Level.AvLogInfo, "t");
			var text = JNIEnv.CallObjectMethod (message.Handle, MethodId (message, "getText", "()Ljava/lang/String;"));
			// TransferLocalRef lets GetString free the local reference that CallObjectMethod
			// returned.
			Assert.Equal ("[t]", JNIEnv.GetString (text, JniHandleOwnership.TransferLocalRef));
			// Not overridden: the native reaches the managed getter, which calls Java's own.
			Assert.Equal (9, JNIEnv.CallLongMethod (message.Handle, MethodId (message, "getExecutionId", "()J")));

			var pair = new SwappedPair (Level.AvLogInfo!, Level.AvLogError!);
			var first = JNIEnv.CallObjectMethod (pair.Handle, MethodId (pair, "getFirst", "()Ljava/lang/Object;"));
			// GetObject finds the existing peer of the Java Level, so the result is the AvLogError
			// constant itself.
			Assert.Same (Level.AvLogError, global::Java.Lang.Object.GetObject<Level> (first, JniHandleOwnership.TransferLocalRef));
		}
	}
}
