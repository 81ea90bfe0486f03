/*
 * Checks that Pair and Trio give back the very peers they were built with, and null for null
 * items.
 */
using Xunit;
using Zalrevel.FFmpeg.Android.Util;

namespace Zalrevel.FFmpeg.Android.Tests {
	public class UtilTests {
		[Fact]
		public void PairGivesBackItsItems ()
		{
			var message = new LogMessage (1, Level.AvLogInfo, "a");
			var pair = new Pair (Level.AvLogInfo!, message);
			Assert.Same (Level.AvLogInfo, pair.First);
			Assert.Same (message, pair.Second);
			// null! only quiets the non-nullable parameter type; null still goes in and comes
			// back.
			Assert.Null (new Pair (null!, null!).First);
		}

		[Fact]
		public void TrioGivesBackItsItems ()
		{
			var trio = new Trio (Level.AvLogFatal!, null!, Level.AvLogPanic!);
			Assert.Same (Level.AvLogFatal, trio.First);
			Assert.Null (trio.Second);
			Assert.Same (Level.AvLogPanic, trio.Third);
		}
	}
}
