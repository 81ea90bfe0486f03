/*
 * Checks that once a LogMessage's peer is disposed, reading it from a Pair builds a new LogMessage
 * peer for the same Java object, which still holds its text.
 */
using Xunit;
using Zalrevel.FFmpeg.Android.Util;

namespace Zalrevel.FFmpeg.Android.Tests {
	public class TypeRegistrationTests {
		[Fact]
		public void JavaObjectWithoutAPeerGetsItsMappedType ()
		{
			var message = new LogMessage (4, Level.AvLogDebug, "kept");
			var pair = new Pair (message, null!);
			message.Dispose ();
			var back = Assert.IsType<LogMessage> (pair.First);
			Assert.NotSame (message, back);
			Assert.Equal ("kept", back.Text);
		}
	}
}
