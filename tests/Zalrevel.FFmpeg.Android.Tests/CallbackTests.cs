/*
 * Checks both directions of the callback bindings: a JNI call to apply on a managed callback
 * reaches its Apply with the same argument objects, and each invoker's Apply goes through Java
 * back to the managed object whose handle it wraps. Each recorder keeps the last argument it was
 * given. Assert.Same can hold because turning a Java reference back into a managed object gives
 * the first peer made for that Java object. The last test expects an invoker made over an object
 * of another Java class to be refused.
 */
using System;
using Android.Runtime;
using Xunit;

namespace Zalrevel.FFmpeg.Android.Tests {
	public class CallbackTests {
		class LogRecorder : global::Java.Lang.Object, ILogCallback {
			public LogMessage? Received;

			public void Apply (LogMessage p0) => Received = p0;
		}

		class StatisticsRecorder : global::Java.Lang.Object, IStatisticsCallback {
			public Statistics? Received;

			public void Apply (Statistics p0) => Received = p0;
		}

		class ExecuteRecorder : global::Java.Lang.Object, IExecuteCallback {
			public (long, int) Received;

			public void Apply (long p0, int p1) => Received = (p0, p1);
		}

		class MediaInformationRecorder : global::Java.Lang.Object, IGetMediaInformationCallback {
			public MediaInformation? Received;

			public void Apply (MediaInformation p0) => Received = p0;
		}

		// What the Java library does to call a callback.
		static unsafe void JavaApply (IJavaObject callback, string signature, params JValue[] arguments)
		{
			var klass = JNIEnv.GetObjectClass (callback.Handle);
			var method = JNIEnv.GetMethodID (klass, "apply", signature);
			// Freeing the class reference before the call leaves the method ID usable, since the
			// object keeps its class loaded.
			JNIEnv.DeleteLocalRef (klass);
			// Fixing the array pins it, so p points to the arguments in the order the signature
			// names them.
			fixed (JValue* p = arguments)
				JNIEnv.CallVoidMethod (callback.Handle, method, p);
		}

		/// <summary>
		/// TransferLocalRef hands the new local reference to the peer, which makes a global
		/// reference of its own and frees the local one.
		/// </summary>
		static Statistics JavaStatistics () =>
			global::Java.Lang.Object.GetObject<Statistics> (JNIEnv.CreateInstance ("com/arthenica/mobileffmpeg/Statistics", "()V"), JniHandleOwnership.TransferLocalRef)!;

		[Fact]
		public void JavaApplyReachesManagedCallbacks ()
		{
			var message = new LogMessage (3, Level.AvLogInfo, "m");
			var log = new LogRecorder ();
			JavaApply (log, "(Lcom/arthenica/mobileffmpeg/LogMessage;)V", new JValue (message.Handle));
			Assert.Same (message, log.Received);

			var javaStatistics = JavaStatistics ();
			var statistics = new StatisticsRecorder ();
			JavaApply (statistics, "(Lcom/arthenica/mobileffmpeg/Statistics;)V", new JValue (javaStatistics.Handle));
			Assert.Same (javaStatistics, statistics.Received);

			var execute = new ExecuteRecorder ();
			// 1L << 40 is 1099511627776, too big for an int, so a truncated long would show; -1
			// checks that the int keeps its sign.
			JavaApply (execute, "(JI)V", new JValue (1L << 40), new JValue (-1));
			Assert.Equal ((1L << 40, -1), execute.Received);

			var information = MediaInformationParser.From ("{\"format\":{}}")!;
			var media = new MediaInformationRecorder ();
			JavaApply (media, "(Lcom/arthenica/mobileffmpeg/MediaInformation;)V", new JValue (information.Handle));
			Assert.Same (information, media.Received);
		}

		[Fact]
		public void InvokersCallJavaApply ()
		{
			var message = new LogMessage (3, Level.AvLogInfo, "m");
			var log = new LogRecorder ();
			new ILogCallbackInvoker (log.Handle, JniHandleOwnership.DoNotTransfer).Apply (message);
			Assert.Same (message, log.Received);

			var javaStatistics = JavaStatistics ();
			var statistics = new StatisticsRecorder ();
			new IStatisticsCallbackInvoker (statistics.Handle, JniHandleOwnership.DoNotTransfer).Apply (javaStatistics);
			Assert.Same (javaStatistics, statistics.Received);

			var execute = new ExecuteRecorder ();
			new IExecuteCallbackInvoker (execute.Handle, JniHandleOwnership.DoNotTransfer).Apply (7, 255);
			Assert.Equal ((7L, 255), execute.Received);

			// An empty object still parses to a MediaInformation.
			var information = MediaInformationParser.From ("{}")!;
			var media = new MediaInformationRecorder ();
			new IGetMediaInformationCallbackInvoker (media.Handle, JniHandleOwnership.DoNotTransfer).Apply (information);
			Assert.Same (information, media.Received);
		}

		[Fact]
		public void InvokerRefusesAnotherJavaClass ()
		{
			var message = new LogMessage (1, Level.AvLogInfo, "m");
			Assert.Throws<InvalidCastException> (() => new ILogCallbackInvoker (message.Handle, JniHandleOwnership.DoNotTransfer));
		}
	}
}
