/*
 * Keeps one longitude in three linked forms: radians, degrees, and a fixed 17-character text of
 * three degree digits, two minute digits, seconds with six decimals and a trailing sign character,
 * as in 121:30:00.000000+. Setting any of the three properties recomputes the other two and, once
 * a TextBox is attached, writes the text into it. Regist attaches the box, caps it at 17
 * characters, normalizes its text through strText and hooks key handlers that turn it into an
 * overwrite editor for that layout. KeyUp re-reads the box after each key so the numeric values
 * follow edits; UnRegist unhooks the handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
namespace QUADATIA.CoordSetCE
{
    //更改界面中经度（弧度-字符串）的变量对象
    public class LongitudeInput
    {
        /// <summary>
        /// The longRadian setter wraps this into [-π, π]; the other setters derive it from the
        /// degree value.
        /// </summary>
        private double longRadianValue;//经度（弧度）(θ)
        /// <summary>
        /// After a longRadian assignment this carries the small outward bias added there, so it is
        /// not an exact conversion of the stored radians.
        /// </summary>
        private double longAngleValue;//经度（角度）（L）
        /// <summary>
        /// Every setter writes the three-field layout with the sign as last character, but KeyUp
        /// copies whatever the box holds when it parses, so shorter forms such as 1:2:3+ can end up
        /// here.
        /// </summary>
        private string strTextValue = "000:00:00.000000+";//文本字符串值
        /// <summary>
        /// Null until Regist and again after UnRegist; the setters check it before writing text,
        /// while the key handlers dereference it directly and are only subscribed while it is set.
        /// </summary>
        private TextBox hostTextbox = null;

        public double longRadian//经度（弧度）(θ)
        {
            get { return longRadianValue; }
            set
            {
                // Wraps by whole turns, so 3π/2 becomes -π/2; exactly π and -π stay as they are,
                // since both loops test strictly.
                while (value > Math.PI)
                    value -= 2 * Math.PI;
                while (value < -Math.PI)
                    value += 2 * Math.PI;

                longRadianValue = value;
                // An outward 1e-10 degree bias lifts values just below a whole minute or second
                // after conversion, so 30.0 does not appear as 29:59:59.999999.
                longAngleValue = longRadianValue * 180 / Math.PI + (longRadianValue < 0 ? -1e-10 : 1e-10);
                double temp;
                int dd;
                int mm;
                double ss;

                if (longAngleValue < 0)
                    temp = -longAngleValue;
                else
                    temp = longAngleValue;
                // Truncates rather than rounds; -π/2 gives temp just above 90, so dd = 90, mm = 0
                // and ss about 0.00000036 seconds, which formats as 090:00:00.000000-.
                dd = (int)temp;
                mm = (int)((temp - dd) * 60);
                ss = (temp - dd - (double)mm / 60) * 3600;

                // The sign comes from the wrapped radian value, so a zero angle shows '+'.
                if (value < 0)
                {
                    strTextValue = dd.ToString("000") + ":" + mm.ToString("00") +
                        ":" + ss.ToString("00.000000") + "-";
                }
                else
                {
                    strTextValue = dd.ToString("000") + ":" + mm.ToString("00") + ":" +
                         ss.ToString("00.000000") + "+";
                }
                if (hostTextbox != null)
                    hostTextbox.Text = strTextValue;
            }
        }
        public double longAngle//经度（角度）（L）
        {
            get { return longAngleValue; }
            set
            {
                // Only the magnitude is checked; values from -180 to 180 inclusive are stored
                // exactly as given, without the wrap or bias that longRadian applies.
                if (value > 180)
                    throw new Exception("Angle out of range(0-180)");
                if (value < -180)
                    throw new Exception("Angle out of range(0-180)");

                longAngleValue = value;
                longRadianValue = value * Math.PI / 180;

                double temp;
                int dd;
                int mm;
                double ss;
                if (value < 0)
                    temp = -value;
                else
                    temp = value;
                // For -0.25 degrees temp is 0.25, so dd = 0, mm = 15 and ss = 0, giving
                // 000:15:00.000000-.
                dd = (int)temp;
                mm = (int)((temp - dd) * 60);
                ss = (temp - dd - (double)mm / 60) * 3600;

                if (value < 0)
                {
                    // Three degree digits keep the fixed 17-character layout that the key
                    // handlers rely on, as longRadian and strText do.
                    strTextValue = dd.ToString("000") + ":" + mm.ToString("00") +
                         ":" + ss.ToString("00.000000") + "-";
                }
                else
                {
                    strTextValue = dd.ToString("000") + ":" + mm.ToString("00") + ":" +
                         ss.ToString("00.000000") + "+";
                }
                if (hostTextbox != null)
                    hostTextbox.Text = strTextValue;
            }
        }
        public string strText//文本字符串值
        {
            get { return strTextValue; }
            set
            {
                double dd;
                double mm;
                double ss;
                //去掉前后空格
                if (value != null)
                    value = value.Trim();

                // Length 为零
                if (value == null || value.Length == 0)
                {
                    // Null or blank text resets all three values to zero instead of keeping the
                    // previous ones.
                    strTextValue = "000:00:00.000000+";
                    longAngleValue = 0;
                    longRadianValue = 0;
                    if (hostTextbox != null)
                        hostTextbox.Text = strTextValue;
                    return;
                }

                // hasSign accepts only uppercase E and W, so a lowercase letter at the end counts
                // as body, gets '+' appended and then fails the pattern below.
                string first = value.Substring(0, 1);
                string last = value.Substring(value.Length - 1);
                bool hasSign = last.Equals("+") || last.Equals("-") || last.Equals("E") || last.Equals("W");

                // Input shorter than MaxLength (17 once registered), or any input before Regist,
                // has its sign moved to the end. Longer input is cut to MaxLength - 1 body
                // characters plus the sign.
                if (hostTextbox == null || value.Length < hostTextbox.MaxLength)
                {
                    // With a trailing sign a leading '+', '-' or '.' is just dropped, so
                    // '-12:30:15+' keeps '+'; without one a leading '-' becomes the trailing sign,
                    // so '-12:30:15' turns into '12:30:15-'.
                    if (hasSign)
                    {
                        if ((first.Equals("+") || first.Equals("-") || first.Equals(".")) && value.Length > 1)
                            value = value.Substring(1);
                    }
                    else
                    {
                        //处理"-"
                        if (first.Equals("+") || first.Equals("."))
                            value = value.Substring(1) + "+";
                        else if (first.Equals("-"))
                            value = value.Substring(1) + "-";
                        else
                            value = value + "+";
                    }
                }
                else
                {
                    // Input here is at least MaxLength characters, so both Substring lengths fit;
                    // the body keeps MaxLength - 1 characters after any leading sign or dot.
                    if (hasSign)
                    {
                        if (first.Equals("+") || first.Equals("-") || first.Equals("."))
                            value = value.Substring(1, hostTextbox.MaxLength - 1) + last;
                        else
                            value = value.Substring(0, hostTextbox.MaxLength - 1) + last;
                    }
                    else
                    {
                        if (first.Equals("+") || first.Equals("."))
                            value = value.Substring(1, hostTextbox.MaxLength - 1) + "+";
                        else if (first.Equals("-"))
                            value = value.Substring(1, hostTextbox.MaxLength - 1) + "-";
                        else
                            value = value.Substring(0, hostTextbox.MaxLength - 1) + "+";
                    }
                }

                String[] strArray;

                // Needs exactly three colon-separated fields, whole degrees and minutes, seconds
                // with an optional fraction, and one sign character; minutes and seconds may have
                // up to four digits, so the range check below judges them by value.
                Regex reABC = new Regex((@"^(\d{1,3}\:[0-5]?\d{1,3}\:([0-5]?\d{1,3}[.]\d*|[0-5]?\d{1,3}))[+\-EW]$"));

                string body = value.Substring(0, value.Length - 1).Trim(new char[] { ':' });

                // Text that does not match resets everything to zero, as blank text does.
                if (!reABC.IsMatch(value))
                {
                    strTextValue = "000:00:00.000000+";
                    longAngleValue = 0;
                    longRadianValue = 0;
                    if (hostTextbox != null)
                        hostTextbox.Text = strTextValue;
                    return;
                }

                strArray = body.Split(new char[] { ':' });

                switch (strArray.Length)
                {
                    case 1:
                        dd = double.Parse(strArray[0]);
                        mm = 0;
                        ss = 0.0;
                        break;
                    case 2:
                        dd = double.Parse(strArray[0]);
                        mm = double.Parse(strArray[1]);
                        ss = 0.0;
                        break;
                    case 3:
                        dd = double.Parse(strArray[0]);
                        mm = double.Parse(strArray[1]);
                        ss = double.Parse(strArray[2]);
                        break;
                    default:
                        dd = 0;
                        mm = 0;
                        ss = 0.0;
                        break;
                }
                // Fields out of range, as key-up judges them, count as zero.
                if (dd > 180 || mm >= 60 || ss >= 60)
                    dd = mm = ss = 0;
                // The sign character is copied as given, so E and W survive in the text; dd and mm
                // are whole numbers because the pattern admits only digits for them.
                strTextValue = dd.ToString("000") + ":" + mm.ToString("00") + ":" +
                    ss.ToString("00.000000") + value.Substring(value.Length - 1);

                // mm and ss are doubles, so fractions are kept: '-12:30:15' gives 12 + 0.5 +
                // 0.0041667 = 12.5041667 degrees, about 0.21824 radians, both negated below.
                longAngleValue = dd + mm / 60 + ss / 3600;

                longRadianValue = longAngleValue / 180 * Math.PI;

                // Only '-' negates; '+', 'E' and 'W' all leave both values positive.
                if (value.Substring(value.Length - 1).Equals("-"))
                {
                    longAngleValue = -longAngleValue;
                    longRadianValue = -longRadianValue;
                }

                if (hostTextbox != null)
                    hostTextbox.Text = strTextValue;
            }
        }

        public void Regist(TextBox hostTextbox)
        {
            // The box is stored before strText is assigned, so the setter applies the 17-character
            // limit and writes the normalized text back into the box.
            this.hostTextbox = hostTextbox;
            this.hostTextbox.MaxLength = 17;
            strText = this.hostTextbox.Text;
            this.hostTextbox.KeyDown +=
                new KeyEventHandler(this.ctl_KeyDown);
            this.hostTextbox.KeyPress +=
                new KeyPressEventHandler(this.ctl_KeyPress);
            this.hostTextbox.KeyUp +=
                new KeyEventHandler(this.ctl_KeyUp);
        }
        public void UnRegist()
        {
            if (hostTextbox == null)
                return;
            // New delegate instances still remove the earlier subscriptions, because delegates
            // with the same target and method compare equal.
            this.hostTextbox.KeyDown -=
                new KeyEventHandler(this.ctl_KeyDown);
            this.hostTextbox.KeyPress -=
                new KeyPressEventHandler(this.ctl_KeyPress);
            this.hostTextbox.KeyUp -=
                new KeyEventHandler(this.ctl_KeyUp);
            // 32767 is the TextBox default limit, restored so the box takes free-length text
            // again.
            this.hostTextbox.MaxLength = 32767;
            this.hostTextbox = null;
        }
        private void ctl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Delete is marked handled here, leaving Backspace, handled in KeyPress, as the key
            // that clears digits.
            if (e.KeyData == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void ctl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A read-only box swallows every character, including the Ctrl+C and Ctrl+V codes
            // tested next.
            if (hostTextbox.ReadOnly)
            {
                e.Handled = true;
                return;
            }
            // Pasted text is not checked here; KeyUp resets the box to the zero text when it does
            // not split into three parsable fields.
            if (Convert.ToInt32(e.KeyChar) == 22)
            {//Ctrl+V
                return;
            }
            if (Convert.ToInt32(e.KeyChar) == 3)
            {//Ctrl+C
                return;
            }

            // Collapsing the selection keeps a typed or erased character from replacing a whole
            // range, which would change the fixed length.
            if (hostTextbox.SelectionLength > 0)
                hostTextbox.SelectionLength = 0;

            string value = hostTextbox.Text;
            int Position;
            string TempString;

            Position = hostTextbox.SelectionStart;

            // Backspace writes a '0' at the caret and leaves the key unhandled, so the default
            // Backspace then removes the character before it: the digit left of the caret becomes
            // zero and the length stays 17.
            if (Keys.Back == (Keys)Convert.ToInt32(e.KeyChar))
            {
                // With the caret after the sign, Backspace only moves it before the sign, so the
                // sign is never erased.
                if (Position == hostTextbox.MaxLength)
                {
                    hostTextbox.SelectionStart = hostTextbox.MaxLength - 1;
                    e.Handled = true;
                    return;
                }
                if (Position <= 0)
                    return;

                // At 4, 7 and 10 the character before the caret is ':', ':' or '.', so the zero
                // goes one place left and the separator is kept: in 123:45 with caret 4 the text
                // becomes 1230:45, then the default Backspace removes the 3, leaving 120:45 with
                // the caret at 2.
                if (Position == 4)
                    Position = 3;
                else if (Position == 7)
                    Position = 6;
                else if (Position == 10)
                    Position = 9;

                value = value.Insert(Position, "0");
                hostTextbox.Text = value;
                hostTextbox.SelectionStart = Position;
                return;
            }

            if (Char.IsNumber(e.KeyChar))
            {//数字字符
                // The last index, MaxLength - 1 in the fixed layout, holds the sign character, so
                // digits are not accepted there or beyond, even in a shorter pasted text.
                if (Position >= value.Length - 1)
                    return;

                // Indices 3, 6 and 9 hold ':', ':' and '.', so a digit typed there lands on the
                // next digit instead.
                if (Position == 3 || Position == 6 || Position == 9)
                    Position++;

                // The trial text has the typed digit replacing the character at the caret; it is
                // only used for the test below.
                TempString = value.Substring(0, Position) + e.KeyChar.ToString() + value.Substring(Position + 1);

                // This pattern caps minutes and seconds at 59 but not degrees at 180. On a match
                // the old character is removed and the key left unhandled, so the default typing
                // inserts the digit in its place: overwrite with the length kept.
                Regex r = new Regex((@"^(\d{1,3}\:[0-5]?\d\:([0-5]?\d[.]\d*|[0-5]?\d))[+\-EW]$"));
                if (r.IsMatch(TempString))
                {
                    value = value.Remove(Position, 1);
                    hostTextbox.Text = value;
                    hostTextbox.SelectionStart = Position;
                    return;
                }

                // If the trial text held only digits and dots, the box is first set to the
                // 180-degree text with the caret at 2.
                Regex reDigits = new Regex((@"^[0-9\.]*$"));
                if (reDigits.IsMatch(TempString))
                {
                    hostTextbox.Text = "180:00:00.000000+";
                    hostTextbox.SelectionStart = 2;
                }
                // Any rejected digit is swallowed; typing 7 over the first minute digit gives 75
                // minutes, which fails the pattern and is dropped here.
                e.Handled = true;
                return;
            }

            // At the sign position only +, -, E and W are taken, replacing the sign; the key is
            // handled so it is not inserted as well. Other non-digit keys fall through unhandled,
            // and the 17-character limit stops their insertion into a full box.
            if (Position == hostTextbox.MaxLength - 1)
            {
                string key = e.KeyChar.ToString();
                if (key.Equals("+") || key.Equals("-") || key.Equals("E") || key.Equals("W"))
                {
                    hostTextbox.Text = string.Concat(value.Substring(0, Position), key.ToUpper());
                    hostTextbox.SelectionStart = Position + 1;
                    e.Handled = true;
                    return;
                }
            }
        }

        private void ctl_KeyUp(object sender, KeyEventArgs e)
        {
            double dd = 0.0;
            double mm = 0.0;
            double ss = 0.0;
            int i;
            string[] MyArray;

            // Every key release re-reads the box and recomputes both numeric values; text that
            // does not parse, or whose fields are out of range, gives zero. Text that does not
            // parse is replaced in the box by the zero text; out-of-range text stays, so
            // overwriting digits may pass through it (090, 190, 180).
            strTextValue = hostTextbox.Text;

            // Text shorter than two characters cannot hold a body and a sign, so it is replaced
            // before the Substring below, which would fail on an empty string.
            if (strTextValue.Trim().Length < 2)
                hostTextbox.Text = strTextValue = "000:00:00.000000+";

            // The last character is taken as the sign without checking it, and the rest must split
            // into exactly three fields.
            MyArray = strTextValue.Substring(0, strTextValue.Length - 1).Split(new char[] { ':' });

            if (MyArray.Length != 3)
            {
                hostTextbox.Text = strTextValue = "000:00:00.000000+";
            }
            else if (!int.TryParse(MyArray[0], out i) || !int.TryParse(MyArray[1], out i) ||
                !double.TryParse(MyArray[2], out ss))
            {
                // Degrees and minutes must parse as whole numbers; a failed parse writes the zero
                // text into the box and leaves all values at zero.
                ss = 0.0;
                hostTextbox.Text = strTextValue = "000:00:00.000000+";
            }
            else
            {
                dd = double.Parse(MyArray[0]);
                mm = double.Parse(MyArray[1]);
                ss = double.Parse(MyArray[2]);
                // Out-of-range fields zero the values and the stored text, so the strText getter
                // then returns the zero text while the box still shows the typed one.
                if (dd > 180 || mm >= 60 || ss >= 60)
                {
                    dd = 0.0;
                    mm = 0.0;
                    ss = 0.0;
                    strTextValue = "000:00:00.000000+";
                }
            }

            // For 045:30:00.000000W this gives 45 + 0.5 + 0 = 45.5 degrees, about 0.79412 radians,
            // left positive because W is not '-'.
            longAngleValue = dd + mm / 60 + ss / 3600;

            longRadianValue = longAngleValue / 180 * Math.PI;

            //判断正负
            if (strTextValue.Substring(strTextValue.Length - 1).Equals("-"))
            {
                // The sign is read from strTextValue after any reset, so a reset entry always
                // gives positive zero.
                longAngleValue = -longAngleValue;
                longRadianValue = -longRadianValue;
            }
        }

    }
}
