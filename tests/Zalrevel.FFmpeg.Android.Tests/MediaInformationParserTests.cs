/*
 * Checks that From and FromWithError accept a JSON object, and that other text gives null from
 * From but a JsonException from FromWithError.
 */
using System.Text.Json;
using Xunit;

namespace Zalrevel.FFmpeg.Android.Tests {
	public class MediaInformationParserTests {
		[Fact]
		public void ParsesFFprobeOutput ()
		{
			Assert.NotNull (new MediaInformationParser ());
			Assert.NotNull (MediaInformationParser.From ("{\"format\":{\"duration\":\"1.0\"},\"streams\":[]}"));
			Assert.NotNull (MediaInformationParser.FromWithError ("{\"format\":{}}"));
		}

		/// <summary>
		/// The second case parses as JSON but is an array, so only the object check rejects it.
		/// </summary>
		[Theory]
		[InlineData ("nope")]
		[InlineData ("[{\"format\":{}}]")]
		public void TextThatIsNoJsonObject (string text)
		{
			Assert.Null (MediaInformationParser.From (text));
			Assert.ThrowsAny<JsonException> (() => MediaInformationParser.FromWithError (text));
		}
	}
}
