/*
 * Keeps one angle in three linked forms: radians, degrees and a signed degree:minute:second text
 * such as +012:30:00.000000. Setting Radian, Angle or strText works out the other two forms and
 * writes the text into the attached TextBox, if there is one. Regist attaches a box: it caps its
 * length at 17, runs the box's current text through strText and hooks the key events. UnRegist
 * undoes this. While a box is attached, OnHostKeyPress overwrites digits in place so the layout is
 * kept, and OnHostKeyUp parses whatever the box then holds back into degrees and radians.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace QUADATIA.CoordSetCE
{
    public class AngleInput
    {
        /// <summary>
        /// Radians, signed; the Radian setter first moves the value into -2π..2π by whole turns.
        /// </summary>
        private double doubleRadian;
        /// <summary>
        /// Degrees. The Radian and Angle setters leave only the magnitude here, while the strText
        /// setter and OnHostKeyUp store it with its sign.
        /// </summary>
        private double doubleAngle;
        /// <summary>
        /// Text of the angle: sign, degrees as three digits, minutes as two, and seconds with six
        /// decimals. OnHostKeyUp copies the box's raw text into it.
        /// </summary>
        private string strAngle;

        /// <summary>
        /// Box attached by Regist, or null; each setter writes strAngle into it when set.
        /// </summary>
        private TextBox addHostTextbox;

        public AngleInput()
        {
            // Only the text is set here; both numbers start at their default of 0, so all three
            // forms agree.
            strAngle = "+000:00:00.000000";
        }

        /// <summary>
        /// 弧度。
        /// </summary>
        public double Radian
        {
            get { return doubleRadian; }
            set
            {
                string strSign;
                double angleAbs;
                int angleD;
                int angleM;
                double angleS;

                // Example: 7 is above 2π (about 6.283), so it becomes about 0.717. Values already
                // inside the range keep their sign, so -π shows as -180.
                while (value < -2 * System.Math.PI)
                    value += 2 * System.Math.PI;

                while (value > 2 * System.Math.PI)
                    value -= 2 * System.Math.PI;

                doubleRadian = value;

                if (doubleRadian < 0)
                {
                    strSign = "-";
                    angleAbs = System.Math.Abs(doubleRadian);
                }
                else
                {
                    strSign = "+";
                    angleAbs = doubleRadian;
                }

                // The 1e-10 nudge stops truncation from dropping a unit when the conversion lands
                // just below a whole value. For example, 30° as radians can come back as
                // 29.9999999999 and would show as 029:59:59.999999 instead of 030:00:00.000000.
                doubleAngle = angleAbs * 180 / System.Math.PI + 1e-10;
                // The nudge stays in doubleAngle, so Angle then reads about 1e-10 above the true
                // degrees. Example: -π/2 gives sign "-" and 90.0000000001, which shows as
                // -090:00:00.000000.
                angleD = (int)doubleAngle;
                angleM = (int)((doubleAngle - angleD) * 60);
                // Seconds are what remains after whole degrees and whole minutes are taken off,
                // scaled by 3600.
                angleS = (doubleAngle - angleD - angleM / 60d) * 3600;
                strAngle = strSign + angleD.ToString("000") + ":" + angleM.ToString("00") + ":" + angleS.ToString("00.000000");

                if (addHostTextbox != null)
                {
                    addHostTextbox.Text = strAngle;
                }
            }
        }

        /// <summary>
        /// 角度，度单位。
        /// </summary>
        public double Angle
        {
            get
            {
                return doubleAngle;
            }
            set
            {
                string strSign;
                int angleD;
                int angleM;
                double angleS;

                // Only values above 360 are wrapped: 370 becomes 10, but -370 stays and shows as
                // -370:00:00.000000.
                while (value > 360)
                    value -= 360;

                doubleAngle = value;
                doubleRadian = value / 180 * System.Math.PI;

                if (doubleAngle < 0)
                {
                    strSign = "-";
                    // From here on doubleAngle holds the magnitude. The sign lives only in
                    // strAngle and doubleRadian.
                    doubleAngle = System.Math.Abs(doubleAngle);
                }
                else
                {
                    strSign = "+";
                }

                // Example: 12.5 gives D=12, M=(0.5*60)=30, S=(12.5-12-0.5)*3600=0, so the text is
                // +012:30:00.000000.
                angleD = (int)doubleAngle;
                angleM = (int)((doubleAngle - angleD) * 60);
                angleS = (doubleAngle - angleD - angleM / 60d) * 3600;
                strAngle = strSign + angleD.ToString("000") + ":" + angleM.ToString("00") + ":" + angleS.ToString("00.000000");

                if (addHostTextbox != null)
                {
                    addHostTextbox.Text = strAngle;
                }
            }
        }

        /// <summary>
        /// 填充框中的文字。
        /// </summary>
        public string strText
        {
            get { return strAngle; }
            set
            {
                Regex regPat1;
                string strLeft;
                double angleD;
                double angleM;
                double angleS;
                string[] lamdaM;

                if (value != null)
                    value = value.Trim();

                // Null, empty or blank input resets all three forms to zero.
                if (value == null || value.Length == 0)
                {
                    strAngle = "+000:00:00.000000";
                    doubleAngle = 0;
                    doubleRadian = 0;
                }
                else
                {
                    // Input longer than the box allows (17 once registered) is cut before parsing.
                    if (addHostTextbox != null && value.Length > addHostTextbox.MaxLength)
                        value = value.Substring(0, addHostTextbox.MaxLength);

                    // Accepts one or more unsigned numbers, each with an optional decimal part,
                    // joined by colons. Any count of parts matches, but the switch below turns
                    // more than three into zero.
                    regPat1 = new Regex(@"^(\d+\.?\d*|\.\d+)(:(\d+\.?\d*|\.\d+))*$");

                    // A leading "-", "+" or full-width "＋" is removed. Only "-" is checked again
                    // below to make the value negative.
                    if (value.Substring(0, 1) == "-" || value.Substring(0, 1) == "+" || value.Substring(0, 1) == "＋")
                        strLeft = value.Substring(1);
                    else
                        strLeft = value;

                    // Leading and trailing colons are dropped, so "12:" reads as degrees only.
                    strLeft = strLeft.Trim(':');

                    if (!regPat1.IsMatch(strLeft))
                    {
                        strAngle = "+000:00:00.000000";
                        doubleAngle = 0;
                        doubleRadian = 0;
                    }
                    else
                    {
                        lamdaM = strLeft.Split(':');
                        switch (lamdaM.Length)
                        {
                            case 1:
                                angleD = double.Parse(lamdaM[0]);
                                angleM = 0;
                                angleS = 0;
                                break;
                            case 2:
                                angleD = double.Parse(lamdaM[0]);
                                angleM = double.Parse(lamdaM[1]);
                                angleS = 0;
                                break;
                            case 3:
                                angleD = double.Parse(lamdaM[0]);
                                angleM = double.Parse(lamdaM[1]);
                                angleS = double.Parse(lamdaM[2]);
                                break;
                            default:
                                angleD = 0;
                                angleM = 0;
                                angleS = 0;
                                break;
                        }
                        // Parts are not limited to 0..59: "0:90" gives 1.5 degrees, but the text
                        // keeps 000:90:00.000000.
                        doubleAngle = angleD + angleM / 60 + angleS / 3600;
                        doubleRadian = doubleAngle / 180 * System.Math.PI;
                        // Fractions of a degree or minute are carried down for the text, so
                        // "12.5" shows as 012:30:00 and not as a rounded 013:00:00.
                        angleM += (angleD % 1) * 60;
                        // Example "1:2.5": angleM becomes 2 and angleS becomes 30, so the text is
                        // +001:02:30.000000, with about 1.0417 degrees.
                        angleD -= angleD % 1;
                        angleS += (angleM % 1) * 60;
                        angleM -= angleM % 1;

                        // Unlike the Angle setter, this path keeps the sign in doubleAngle as well
                        // as in doubleRadian.
                        if (value.Substring(0, 1) == "-")
                        {
                            doubleAngle = -doubleAngle;
                            doubleRadian = -doubleRadian;
                            strAngle = "-" + angleD.ToString("000") + ":" + angleM.ToString("00") + ":" + angleS.ToString("00.000000");
                        }
                        else
                        {
                            strAngle = "+" + angleD.ToString("000") + ":" + angleM.ToString("00") + ":" + angleS.ToString("00.000000");
                        }
                    }
                }

                if (addHostTextbox != null)
                {
                    addHostTextbox.Text = strAngle;
                }
            }
        }

        /// <summary>
        /// 注册成为度分秒录入器。
        /// </summary>
        /// <param name="hostTextbox">要注册成为度分秒录入器的TextBox。</param>
        public void Regist(TextBox hostTextbox)
        {
                // The box must be stored before strText is set, so that the setter applies its
                // MaxLength and writes the normalised text back.
                this.addHostTextbox = hostTextbox;

                // 17 is the length of the full layout, sign through the sixth decimal of seconds.
                this.addHostTextbox.MaxLength = 17;

                this.strText = this.addHostTextbox.Text;

                // KeyDown blocks Delete, KeyPress edits the text, and KeyUp turns the result back
                // into numbers.
                this.addHostTextbox.KeyDown += new KeyEventHandler(OnHostKeyDown);
                this.addHostTextbox.KeyPress += new KeyPressEventHandler(OnHostKeyPress);
                this.addHostTextbox.KeyUp += new KeyEventHandler(OnHostKeyUp);
        }

        /// <summary>
        /// 注销度分秒录入器。
        /// </summary>
        public void UnRegist()
        {
            if (this.addHostTextbox != null)
            {
                // A new delegate for the same instance method counts as equal, so these lines
                // remove the handlers that Regist added.
                this.addHostTextbox.KeyDown -= new KeyEventHandler(OnHostKeyDown);
                this.addHostTextbox.KeyPress -= new KeyPressEventHandler(OnHostKeyPress);
                this.addHostTextbox.KeyUp -= new KeyEventHandler(OnHostKeyUp);
                // 32767 is the TextBox default limit.
                this.addHostTextbox.MaxLength = 32767;

                this.addHostTextbox = null;
            }
        }

        private void OnHostKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                // Delete is suppressed; erasing goes only through Backspace in OnHostKeyPress,
                // which writes a 0 in place of a digit.
                e.Handled = true;
            }
        }

        private void OnHostKeyPress(object sender, KeyPressEventArgs e)
        {
            int intC;
            string strL;
            string strR;
            Regex regPat;

            if (this.addHostTextbox.ReadOnly)
            {
                e.Handled = true;
                return;
            }

            // These two control characters go to the box's default handling; OnHostKeyUp reparses
            // whatever they leave behind.
            if (e.KeyChar == (char)22 || e.KeyChar == (char)3)
                return;

            // With no selection, a keystroke replaces the one character at the caret and not a
            // range.
            if (this.addHostTextbox.SelectionLength > 0)
                this.addHostTextbox.SelectionLength = 0;

            // strR is the text without its sign character.
            strR = this.addHostTextbox.Text.Substring(1);
            intC = this.addHostTextbox.SelectionStart;
            // After this step, for Backspace intC indexes the full text just before the caret; for
            // a digit it indexes strR at the caret.
            if (intC != 0 || e.KeyChar == '\b' || e.KeyChar == '-')
                intC--;

            if (e.KeyChar == '\b')
            {
                // The separators in the full text sit at 4, 7 and 10, so Backspace there zeroes
                // the digit in front of them.
                if (intC == 4)
                    intC = 3;
                else if (intC == 7)
                    intC = 6;
                else if (intC == 10)
                    intC = 9;

                if (intC > 0)
                {
                    this.addHostTextbox.Text = this.addHostTextbox.Text.Substring(0, intC) + "0" + this.addHostTextbox.Text.Substring(intC + 1);
                    this.addHostTextbox.SelectionStart = intC;
                }
                else if (intC == 0)
                {
                    // Backspace over the sign resets it to "+".
                    this.addHostTextbox.Text = "+" + strR;
                    this.addHostTextbox.SelectionStart = 0;
                }

                e.Handled = true;
                return;
            }

            if (!Char.IsNumber(e.KeyChar))
            {
                if (e.KeyChar == '-')
                {
                    // "-" is accepted only with the caret at the very start, where it replaces the
                    // sign.
                    if (this.addHostTextbox.SelectionStart <= 0)
                    {
                        this.addHostTextbox.Text = e.KeyChar.ToString() + strR;
                        this.addHostTextbox.SelectionStart = 1;
                    }

                    e.Handled = true;
                }
                return;
            }

            // Keeps digit entry inside the text, which a paste can leave shorter than the field.
            if (intC >= strR.Length)
                return;

            // Typing onto a separator skips past it to the next digit, if the text has one.
            if ((intC == 3 || intC == 6 || intC == 9) && intC + 1 < strR.Length)
                intC++;

            // Overwrite, not insert. Example: in "+012:34:56.000000" with the caret at 4, intC
            // goes from 3 to 4 past the colon, and the key replaces the minutes' tens digit.
            strL = strR.Substring(0, intC) + e.KeyChar.ToString() + strR.Substring(intC + 1);

            // Minutes and seconds must each stay at 59 or below. A digit that breaks this, such as
            // 6 in the minutes' tens, fails here.
            regPat = new Regex(@"^\d*:[0-5]?\d:[0-5]?\d(\.\d*)?$");
            if (regPat.IsMatch(strL))
            {
                this.addHostTextbox.Text = this.addHostTextbox.Text.Substring(0, 1) + strL;
                this.addHostTextbox.SelectionStart = intC + 2;
                e.Handled = true;
                return;
            }

            // This shorter pattern, with no fractional part, rebuilds the box from its first three
            // characters and a zero tail.
            regPat = new Regex(@"^[\-]{0,1}[\d]{0,3}:[\d]{0,2}:[\d]{0,2}$");
            if (regPat.IsMatch(strL))
            {
                this.addHostTextbox.Text = this.addHostTextbox.Text.Substring(0, 3) + "0:00:00.000000";
                this.addHostTextbox.SelectionStart = 3;
            }

            // Every digit key is marked handled, so the box never inserts a character of its own.
            e.Handled = true;
        }

        private void OnHostKeyUp(object sender, KeyEventArgs e)
        {
            double valueD;
            double valueM;
            double valueS;
            string[] lamdaM;

            // Runs after each key release, so the numbers follow edits made by KeyPress and by
            // pasting.
            strAngle = this.addHostTextbox.Text;

            if (strAngle.Trim().Length < 2)
                addHostTextbox.Text = strAngle = "+000:00:00.000000";

            // The first character is taken as the sign and the rest is split into degrees, minutes
            // and seconds.
            lamdaM = strAngle.Substring(1, strAngle.Length - 1).Split(':');
            // Text that does not split into exactly degrees, minutes and seconds is treated as
            // zero, and the box then shows the zero text.
            if (lamdaM.Length != 3 || !double.TryParse(lamdaM[0], out valueD) ||
                !double.TryParse(lamdaM[1], out valueM) || !double.TryParse(lamdaM[2], out valueS))
            {
                valueD = 0;
                valueM = 0;
                valueS = 0;
                addHostTextbox.Text = strAngle = "+000:00:00.000000";
            }

            // Example: +001:30:00.000000 gives 1 + 30/60 = 1.5 degrees. A leading "-" then negates
            // it, so here the sign is stored in doubleAngle.
            doubleAngle = valueD + valueM / 60 + valueS / 3600;

            if (strAngle.Substring(0, 1) == "-")
                doubleAngle = -doubleAngle;

            doubleRadian = doubleAngle / 180 * System.Math.PI;
        }
    }
}
