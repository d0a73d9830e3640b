/*
 * Drives QUADATIATextBox and its angle helpers through xUnit facts and theories, checking how each
 * InputType turns text into data and data back into text. The nested Box subclass exposes the
 * protected key handlers, so a test can imitate typing: Raw writes text past the control's own
 * setter, and Up then runs the key-up parse as a real keystroke would. Rad supplies the expected
 * radians that the angle, latitude and longitude cases compare against to twelve decimal places.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace QUADATIA.CoordSetCE.Tests
{
    public class QUADATIATextBoxTests
    {
        /// <summary>
        /// Press and Up call OnKeyPress and OnKeyUp directly, so the tests need no window or
        /// message loop.
        /// </summary>
        private class Box : QUADATIATextBox
        {
            public Box(InputType type, string text)
            {
                InputType = type;
                Text = text;
            }

            // Writes the text as typing or pasting would, past the helper's strText.
            public string Raw { set { ((TextBox)this).Text = value; } }

            /// <summary>
            /// Returns e.Handled, which is true when the handler rejected the character; false
            /// means the key would reach the text.
            /// </summary>
            public bool Press(char c)
            {
                var e = new KeyPressEventArgs(c);
                OnKeyPress(e);
                return e.Handled;
            }

            public void Up() { OnKeyUp(new KeyEventArgs(Keys.None)); }
        }

        /// <summary>
        /// Converts degrees, minutes and seconds to radians; for 12, 30, 36 the sum is 12 + 0.5 +
        /// 0.01 = 12.51 degrees, about 0.21834 radians.
        /// </summary>
        private static double Rad(double d, double m, double s) { return (d + m / 60 + s / 3600) * Math.PI / 180; }

        [Fact]
        public void TextModeGivesTheNumberOnlyWhenTheTextIsOne()
        {
            Assert.Equal(3.5, new Box(InputType.Text, "3.5").data);
            // Text that is not a number leaves data at zero instead of throwing.
            Assert.Equal(0, new Box(InputType.Text, "N").data);
        }

        [Fact]
        public void NumericModeReadsASignedNumber()
        {
            Assert.Equal(-12.5, new Box(InputType.Numeric, "-12.5").data);
        }

        [Fact]
        public void NumericKeyPressTakesOneDecimalPointAndNoLetters()
        {
            var box = new Box(InputType.Numeric, "12");
            // With no point yet, the dot is accepted (Handled is false); once the text has one, a
            // second dot is rejected, and so is any letter.
            Assert.False(box.Press('.'));
            box.Text = "12.5";
            Assert.True(box.Press('.'));
            Assert.True(box.Press('a'));
        }

        [Fact]
        public void IntModeReadsAnInteger()
        {
            Assert.Equal(42, new Box(InputType.Int, "42").data);
        }

        [Fact]
        public void IntKeyUpReadsTheTypedNumber()
        {
            // Raw bypasses the control's setter, so data keeps the constructor's 0 until Up parses
            // 4207.
            var box = new Box(InputType.Int, "0") { Raw = "4207" };
            box.Up();
            Assert.Equal(4207, box.data);
        }

        [Fact]
        public void IntOutsideMinMaxFallsBack()
        {
            // With Min 10 and Max 100, setting data to 150 yields Min, while setting the text to
            // "150" shows "0".
            var box = new Box(InputType.Int, "") { Min = 10, Max = 100 };
            box.data = 150;
            Assert.Equal(10, box.data);
            box.Text = "150";
            Assert.Equal("0", box.Text);
        }

        [Fact]
        public void AngleModeReadsAndShowsDegreesMinutesSeconds()
        {
            var box = new Box(InputType.Angle, "12:30:36");
            // The layout written back is a sign, three-digit degrees, then minutes and seconds,
            // with six decimals on the seconds.
            Assert.Equal(Rad(12, 30, 36), box.data, 12);
            box.data = Rad(12, 30, 36);
            Assert.Equal("+012:30:36.000000", box.Text);
        }

        [Fact]
        public void AngleSetsTheRadianToo()
        {
            // Angle is in decimal degrees: -12.51 equals -(12 + 30/60 + 36/3600), so Radian must
            // match -Rad(12, 30, 36).
            Assert.Equal(-Rad(12, 30, 36), new AngleInput { Angle = -12.51 }.Radian, 12);
        }

        [Fact]
        public void LatitudeAndLongitudeTakeTextBeforeRegist()
        {
            // Setting strText pads the seconds to six decimals and keeps the hemisphere suffix:
            // longitude has three-digit degrees and + or -, latitude has two digits and N or S.
            Assert.Equal("120:30:36.000000+", new LongitudeInput { strText = "120:30:36+" }.strText);
            Assert.Equal("30:15:36.000000N", new LatitudeInput { strText = "30:15:36N" }.strText);
        }

        [Fact]
        public void LatitudeAndLongitudeSettersWriteTheFixedLayout()
        {
            Assert.Equal("05:30:00.000000N", new LatitudeInput { latAngle = 5.5 }.strText);
            // A negative radian maps to the S suffix, and the magnitude of 5.5 degrees is written
            // as 05:30:00.
            Assert.Equal("05:30:00.000000S", new LatitudeInput { latRadian = -Rad(5, 30, 0) }.strText);
            Assert.Equal("030:30:00.000000+", new LongitudeInput { longAngle = 30.5 }.strText);
        }

        [Fact]
        public void LatitudeModeReadsNorthAndSouth()
        {
            Assert.Equal(Rad(30, 15, 36), new Box(InputType.Latitude, "30:15:36N").data, 12);
            var box = new Box(InputType.Latitude, "30:15:36S");
            Assert.Equal(-Rad(30, 15, 36), box.data, 12);
            // A lowercase s is read as south, and the shown text is rewritten with an uppercase S.
            box.Text = "30:15:36s";
            Assert.Equal(-Rad(30, 15, 36), box.data, 12);
            Assert.Equal("30:15:36.000000S", box.Text);
            box.Raw = "30:15:36.000000s";
            box.Up();
            Assert.Equal(-Rad(30, 15, 36), box.data, 12);
            box.data = -Rad(30, 15, 36);
            Assert.Equal("30:15:36.000000S", box.Text);
        }

        [Fact]
        public void LongitudeModeReadsEastAndWest()
        {
            Assert.Equal(Rad(120, 30, 36), new Box(InputType.Longitude, "120:30:36+").data, 12);
            var box = new Box(InputType.Longitude, "120:30:36-");
            Assert.Equal(-Rad(120, 30, 36), box.data, 12);
            box.data = -Rad(120, 30, 36);
            Assert.Equal("120:30:36.000000-", box.Text);
        }

        [Theory]
        [InlineData(InputType.Angle, "12.51", "+012:30:36.000000")]
        [InlineData(InputType.Latitude, "12.51N", "12:30:36.000000N")]
        public void FractionalDegreesShowAsMinutesAndSeconds(InputType type, string typed, string shown)
        {
            // Fractional degrees are accepted: 12.51 becomes 12:30:36, because 0.51 × 60 = 30.6
            // minutes and 0.6 × 60 = 36 seconds.
            var box = new Box(type, typed);
            Assert.Equal(shown, box.Text);
            box.Up();
            Assert.Equal(Rad(12, 30, 36), box.data, 12);
        }

        [Theory]
        [InlineData(InputType.Numeric, "1a", "")]
        [InlineData(InputType.Angle, "1a", "+000:00:00.000000")]
        [InlineData(InputType.Latitude, "1a", "00:00:00.000000N")]
        [InlineData(InputType.Latitude, "N", "00:00:00.000000N")]
        [InlineData(InputType.Longitude, "-", "000:00:00.000000+")]
        public void AHarmlessMistakeFallsBackToTheZeroText(InputType type, string typed, string zero)
        {
            // Text that cannot be read is replaced by the mode's zero layout, which is empty for
            // Numeric, and data is zero.
            var box = new Box(type, typed);
            Assert.Equal(zero, box.Text);
            Assert.Equal(0, box.data);
        }

        [Theory]
        [InlineData(InputType.Angle, "", null, 0)]
        [InlineData(InputType.Latitude, "", null, 0)]
        [InlineData(InputType.Latitude, "5:30", null, 0)]
        [InlineData(InputType.Angle, "", "+12:30:36", 0)]
        [InlineData(InputType.Angle, "", "+1:23:45", 1)]
        [InlineData(InputType.Latitude, "", "30:15:36N", 0)]
        [InlineData(InputType.Longitude, "", "120:30:36+", 0)]
        public void TypingAtTheEndOfTheTextIsSafe(InputType type, string text, string pasted, int back)
        {
            // There is no assertion, so the theory passes only if Press does not throw. The caret
            // sits at the end, or one character before it when back is 1, after an empty, short or
            // pasted text.
            var box = new Box(type, text);
            if (pasted != null) { box.Raw = pasted; box.Up(); }
            box.SelectionStart = box.Text.Length - back;
            box.Press('5');
        }

        [Theory]
        [InlineData(InputType.Numeric, "-")]
        [InlineData(InputType.Angle, "")]
        [InlineData(InputType.Angle, "+1a:00:00")]
        public void KeyUpOnAHarmlessMistakeGivesZero(InputType type, string typed)
        {
            // Raw leaves data at the constructor's 5 until Up parses; "-", an empty text or a bad
            // digit must reset it to zero.
            var box = new Box(type, "5") { Raw = typed };
            box.Up();
            Assert.Equal(0, box.data);
        }

        [Theory]
        [InlineData(InputType.Angle, "abc", "+000:00:00.000000")]
        [InlineData(InputType.Latitude, "abc", "00:00:00.000000N")]
        [InlineData(InputType.Longitude, "abc", "000:00:00.000000+")]
        [InlineData(InputType.Longitude, "", "000:00:00.000000+")]
        public void KeyUpShowsTheZeroTextForAnUnparsablePaste(InputType type, string pasted, string zero)
        {
            // Besides zeroing data, Up must rewrite the visible text to the mode's zero layout.
            var box = new Box(type, "5") { Raw = pasted };
            box.Up();
            Assert.Equal(zero, box.Text);
            Assert.Equal(0, box.data);
        }
    }
}
