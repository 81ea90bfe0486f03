/*
 * Maps Java class names in two packages to managed types for the Android runtime. RegisterPackages
 * hands TypeManager each package prefix together with a lookup function. When a Java class from
 * one of those packages needs a managed type, that package's function fills its mapping table on
 * first use and passes it to Lookup, which resolves the matched managed type name with
 * Type.GetType. Each table entry joins a JNI class name and a managed type name with a colon.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		/// <summary>
		/// Mapping tables stay null until their package's lookup function first runs, and are then
		/// kept for later lookups.
		/// </summary>
		static string[] package_com_arthenica_mobileffmpeg_mappings;
		static string[] package_com_arthenica_mobileffmpeg_util_mappings;

		public static void RegisterPackages ()
		{
			// The two arrays are matched by index, so each package prefix must sit at the same
			// position as its lookup function.
			TypeManager.RegisterPackages (new [] {"com/arthenica/mobileffmpeg", "com/arthenica/mobileffmpeg/util"}, new Converter<string, Type> [] {lookup_com_arthenica_mobileffmpeg_package, lookup_com_arthenica_mobileffmpeg_util_package});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var t = TypeManager.LookupTypeMapping (mappings, javaType);
			// A Java name with no entry yields null rather than an exception.
			if (t == null)
				return null;
			// Type.GetType with a name that has no assembly part searches the calling assembly and
			// the core library, and returns null if the type is not found. For example,
			// "com/arthenica/mobileffmpeg/util/Pair" maps to Zalrevel.FFmpeg.Android.Util.Pair.
			return Type.GetType (t);
		}

		static Type lookup_com_arthenica_mobileffmpeg_package (string klass)
		{
			if (package_com_arthenica_mobileffmpeg_mappings == null) {
				package_com_arthenica_mobileffmpeg_mappings = new string [] {
					"com/arthenica/mobileffmpeg/Abi:Zalrevel.FFmpeg.Android.Abi",
					"com/arthenica/mobileffmpeg/AbiDetect:Zalrevel.FFmpeg.Android.AbiDetect",
					"com/arthenica/mobileffmpeg/AsyncFFmpegExecuteTask:Zalrevel.FFmpeg.Android.AsyncFFmpegExecuteTask",
					"com/arthenica/mobileffmpeg/AsyncFFprobeExecuteTask:Zalrevel.FFmpeg.Android.AsyncFFprobeExecuteTask",
					"com/arthenica/mobileffmpeg/AsyncGetMediaInformationTask:Zalrevel.FFmpeg.Android.AsyncGetMediaInformationTask",
					"com/arthenica/mobileffmpeg/BuildConfig:Zalrevel.FFmpeg.Android.BuildConfig",
					"com/arthenica/mobileffmpeg/Config:Zalrevel.FFmpeg.Android.Config",
					"com/arthenica/mobileffmpeg/FFmpeg:Zalrevel.FFmpeg.Android.FFmpeg",
					"com/arthenica/mobileffmpeg/FFmpegExecution:Zalrevel.FFmpeg.Android.FFmpegExecution",
					"com/arthenica/mobileffmpeg/FFprobe:Zalrevel.FFmpeg.Android.FFprobe",
					"com/arthenica/mobileffmpeg/Level:Zalrevel.FFmpeg.Android.Level",
					"com/arthenica/mobileffmpeg/LogMessage:Zalrevel.FFmpeg.Android.LogMessage",
					"com/arthenica/mobileffmpeg/MediaInformation:Zalrevel.FFmpeg.Android.MediaInformation",
					"com/arthenica/mobileffmpeg/MediaInformationParser:Zalrevel.FFmpeg.Android.MediaInformationParser",
					"com/arthenica/mobileffmpeg/Signal:Zalrevel.FFmpeg.Android.Signal",
					"com/arthenica/mobileffmpeg/Statistics:Zalrevel.FFmpeg.Android.Statistics",
					"com/arthenica/mobileffmpeg/StreamInformation:Zalrevel.FFmpeg.Android.StreamInformation",
				};
			}
			return Lookup (package_com_arthenica_mobileffmpeg_mappings, klass);
		}

		static Type lookup_com_arthenica_mobileffmpeg_util_package (string klass)
		{
			if (package_com_arthenica_mobileffmpeg_util_mappings == null) {
				package_com_arthenica_mobileffmpeg_util_mappings = new string [] {
					"com/arthenica/mobileffmpeg/util/Pair:Zalrevel.FFmpeg.Android.Util.Pair",
					"com/arthenica/mobileffmpeg/util/Trio:Zalrevel.FFmpeg.Android.Util.Trio",
				};
			}
			return Lookup (package_com_arthenica_mobileffmpeg_util_mappings, klass);
		}
	}
}
