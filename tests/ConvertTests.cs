/*
 * Pins the text conversion rules. "True" and any nonzero integer give true, while zero and
 * unparsable text give false. A color survives a round trip through its string form, a string with
 * only two parts yields black, and unparsable integer text yields 0.
 */
using System.Drawing;
using Xunit;

namespace PdfFactory.Tests
{
    public class ConvertTests
    {
        [Fact]
        public void TextConvertsByTheStatedRules()
        {
            Assert.True(Convert.StringToBool("True"));
            Assert.True(Convert.StringToBool("2"));
            Assert.True(Convert.StringToBool("-1"));
            Assert.False(Convert.StringToBool("0"));
            Assert.False(Convert.StringToBool("abc"));
            Assert.True(Convert.StringToBool(Convert.BoolToString(true)));

            Color color = Convert.StringToColor(Convert.ColorToString(Color.FromArgb(12, 34, 56)));
            Assert.Equal(new[] { 12, 34, 56 }, new int[] { color.R, color.G, color.B });
            Assert.Equal(Color.FromArgb(0, 0, 0), Convert.StringToColor("12,34"));

            Assert.Equal(0, Convert.StringToInt("abc"));
        }
    }
}
