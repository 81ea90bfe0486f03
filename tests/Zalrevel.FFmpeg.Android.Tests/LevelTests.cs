/*
 * Checks that the Level constants carry FFmpeg's values in their declared order and that ValueOf
 * and From give back the same peers as the static properties. It also checks that unknown names
 * throw while unknown values fall back to AvLogTrace.
 */
using System;
using System.Linq;
using Xunit;
using Zalrevel.FFmpeg.Android;

namespace Zalrevel.FFmpeg.Android.Tests {
	public class LevelTests {
		[Fact]
		public void ConstantsAreFFmpegLogLevelsInOrder ()
		{
			var levels = Level.Values ()!;
			Assert.Equal (new [] { -16, -8, 0, 8, 16, 24, 32, 40, 48, 56 }, levels.Select (level => level!.Value));
			Assert.Equal (new [] { Level.AvLogStderr, Level.AvLogQuiet, Level.AvLogPanic, Level.AvLogFatal, Level.AvLogError,
					Level.AvLogWarning, Level.AvLogInfo, Level.AvLogVerbose, Level.AvLogDebug, Level.AvLogTrace }, levels);
			Assert.Same (Level.AvLogDebug, Level.ValueOf ("AV_LOG_DEBUG"));
			Assert.Equal (32, Level.From (32).Value);
		}

		[Fact]
		public void FromGivesTheSamePeerAsTheConstant ()
		{
			// Same holds only if From returns the peer already made for that Java constant rather
			// than a new one.
			Assert.Same (Level.AvLogWarning, Level.From (24));
		}

		[Fact]
		public void UnknownNamesAndValues ()
		{
			Assert.Throws<ArgumentException> (() => Level.ValueOf ("AV_LOG_LOUD"));
			Assert.Same (Level.AvLogTrace, Level.From (99));
		}
	}
}
