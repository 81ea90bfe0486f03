// Stand-in for the Java library that the binding wraps: its classes under their Java names, with only
// the members that the binding calls. No FFmpeg runs here. See the README.
using System;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace com.arthenica.mobileffmpeg {
	/// <summary>
	/// FFmpeg's log levels.
	/// </summary>
	public sealed class Level {
		public static readonly Level AV_LOG_STDERR = new Level (-16);
		public static readonly Level AV_LOG_QUIET = new Level (-8);
		public static readonly Level AV_LOG_PANIC = new Level (0);
		public static readonly Level AV_LOG_FATAL = new Level (8);
		public static readonly Level AV_LOG_ERROR = new Level (16);
		public static readonly Level AV_LOG_WARNING = new Level (24);
		public static readonly Level AV_LOG_INFO = new Level (32);
		public static readonly Level AV_LOG_VERBOSE = new Level (40);
		public static readonly Level AV_LOG_DEBUG = new Level (48);
		public static readonly Level AV_LOG_TRACE = new Level (56);

		readonly int value;

		Level (int value)
		{
			this.value = value;
		}

		public int getValue () => value;

		public static Level[] values () => new [] {
			AV_LOG_STDERR, AV_LOG_QUIET, AV_LOG_PANIC, AV_LOG_FATAL, AV_LOG_ERROR,
			AV_LOG_WARNING, AV_LOG_INFO, AV_LOG_VERBOSE, AV_LOG_DEBUG, AV_LOG_TRACE,
		};

		// A value that no level has is taken as the most verbose one.
		public static Level from (int value) => Array.Find (values (), level => level.value == value) ?? AV_LOG_TRACE;

		public static Level valueOf (string name)
		{
			var field = typeof (Level).GetField (name ?? throw new NullReferenceException ("Name is null"), BindingFlags.Public | BindingFlags.Static);
			return (Level?) field?.GetValue (null) ?? throw new ArgumentException ("No enum constant com.arthenica.mobileffmpeg.Level." + name);
		}
	}

	public class LogMessage {
		readonly long executionId;
		readonly Level level;
		readonly string text;

		public LogMessage (long executionId, Level level, string text)
		{
			this.executionId = executionId;
			this.level = level;
			this.text = text;
		}

		public long getExecutionId () => executionId;

		public Level getLevel () => level;

		public string getText () => text;
	}

	/// <summary>
	/// Holds the top-level object of ffprobe's JSON output.
	/// </summary>
	public class MediaInformation {
		/// <summary>
		/// The library's MediaInformation also has getters for the format and streams read from
		/// this object; this stub only keeps the object.
		/// </summary>
		internal readonly JsonObject jsonObject;

		internal MediaInformation (JsonObject jsonObject)
		{
			this.jsonObject = jsonObject;
		}
	}

	public class MediaInformationParser {
		public static MediaInformation? from (string ffprobeJsonOutput)
		{
			try {
				return fromWithError (ffprobeJsonOutput);
			} catch (JsonException) {
				return null;
			}
		}

		public static MediaInformation fromWithError (string ffprobeJsonOutput)
		{
			return new MediaInformation (JsonNode.Parse (ffprobeJsonOutput) as JsonObject
				?? throw new JsonException ("ffprobe output is not a JSON object"));
		}
	}

	/// <summary>
	/// Has no members here, unlike the library's Statistics, which carries an execution's progress
	/// figures such as frame number, size and time.
	/// </summary>
	public class Statistics {
	}

	public interface LogCallback {
		void apply (LogMessage logMessage);
	}

	public interface StatisticsCallback {
		void apply (Statistics statistics);
	}

	public interface ExecuteCallback {
		void apply (long executionId, int returnCode);
	}

	public interface GetMediaInformationCallback {
		void apply (MediaInformation mediaInformation);
	}
}

namespace com.arthenica.mobileffmpeg.util {
	public class Pair {
		readonly object? first;
		readonly object? second;

		public Pair (object? first, object? second)
		{
			this.first = first;
			this.second = second;
		}

		public object? getFirst () => first;

		public object? getSecond () => second;
	}

	public class Trio {
		readonly object? first;
		readonly object? second;
		readonly object? third;

		public Trio (object? first, object? second, object? third)
		{
			this.first = first;
			this.second = second;
			this.third = third;
		}

		public object? getFirst () => first;

		public object? getSecond () => second;

		public object? getThird () => third;
	}
}
