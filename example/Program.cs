using System;
using System.IO;
using Android.Runtime;

namespace Zalrevel.FFmpeg.Android.Example {
	/// <summary>
	/// A managed log callback: Java reaches Apply through the callback's connector.
	/// </summary>
	class PrintingLogCallback : global::Java.Lang.Object, ILogCallback {
		public void Apply (LogMessage p0)
		{
			Console.WriteLine ("{0} {1} {2}", p0.ExecutionId, p0.Level?.Value, p0.Text);
		}
	}

	static class Program {
		/// <summary>
		/// Parses a file of ffprobe's JSON output, then hands each VALUE:TEXT argument, as a log message,
		/// to a managed callback the way the Java library does.
		/// </summary>
		static unsafe int Main (string[] args)
		{
			if (args.Length == 0) {
				Console.Error.WriteLine ("usage: Example FFPROBE_JSON_FILE [VALUE:TEXT]...");
				return 2;
			}
			var information = MediaInformationParser.From (File.ReadAllText (args [0]));
			Console.WriteLine (information == null ? "not ffprobe JSON output" : "ffprobe JSON output parsed");

			var callback = new PrintingLogCallback ();
			IntPtr klass = JNIEnv.GetObjectClass (callback.Handle);
			IntPtr apply = JNIEnv.GetMethodID (klass, "apply", "(Lcom/arthenica/mobileffmpeg/LogMessage;)V");
			JNIEnv.DeleteLocalRef (klass);
			JValue* __args = stackalloc JValue [1];
			for (int i = 1; i < args.Length; i++) {
				int colon = args [i].IndexOf (':');
				if (colon < 0 || !int.TryParse (args [i].Substring (0, colon), out int value)) {
					Console.Error.WriteLine ("not VALUE:TEXT: " + args [i]);
					return 2;
				}
				using var message = new LogMessage (i, Level.From (value), args [i].Substring (colon + 1));
				__args [0] = new JValue (message.Handle);
				JNIEnv.CallVoidMethod (callback.Handle, apply, __args);
			}
			return 0;
		}
	}
}
