/*
 * Checks that a LogMessage gives back its constructor's execution ID, level and text, the level as
 * the very same peer.
 */
using Xunit;

namespace Zalrevel.FFmpeg.Android.Tests {
	public class LogMessageTests {
		[Fact]
		public void GivesBackWhatItWasMadeWith ()
		{
			var message = new LogMessage (7, Level.AvLogError, "x");
			Assert.Equal (7, message.ExecutionId);
			Assert.Same (Level.AvLogError, message.Level);
			Assert.Equal ("x", message.Text);
		}
	}
}
