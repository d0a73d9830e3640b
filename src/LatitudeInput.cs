/*
 * Holds one latitude in three matching forms: signed degrees, signed radians and a 16-character
 * "DD:MM:SS.ssssssH" text, where H is N or S. Each of the three property setters recomputes all
 * three forms and, when a TextBox is attached, writes the text into it. Regist attaches a box,
 * limits it to 16 characters and parses its current text, then hooks key events. KeyDown and
 * KeyPress make typing overwrite digits in fixed positions, and KeyUp re-parses the whole box into
 * the numbers. UnRegist unhooks and detaches the box, after which the setters update only the
 * fields.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace QUADATIA.CoordSetCE
{
    public class LatitudeInput
    {
        /// <summary>
        /// Signed degrees, negative for south; after a latRadian set it also carries the 1E-10
        /// offset.
        /// </summary>
        double _Latitude;
        double _LatRadian;
        string _LatText = "00:00:00.000000N";
        /// <summary>
        /// Host box: null until Regist and after UnRegist. Every setter checks it before writing,
        /// and strText reads its MaxLength to cut long input.
        /// </summary>
        TextBox _LatitudeText;       

        public double latRadian
        {
            // Folds the value by whole multiples of pi into -pi/2..pi/2, so 2pi/3 (120 degrees)
            // becomes -pi/3 and is shown as 60:00:00.000000S.
            set
            {
                while (value > Math.PI / 2) value -= Math.PI;
                while (value < -Math.PI / 2) value += Math.PI;
                _LatRadian = value;

                // An outward 1E-10 degree offset is added before splitting into degrees, minutes
                // and seconds, and it stays in _Latitude.
                _Latitude = _LatRadian * 180 / Math.PI + (_LatRadian < 0 ? -1E-10 : 1E-10);
                // Splits the magnitude; for -60 minus the offset: degree 60, minute (int)(6E-9) =
                // 0, second 3.6E-7, formatted as 00.000000. The offset lets a value a hair under a
                // whole number, such as 29.99999999999996, still split as 30:00:00.
                double latitude = _Latitude;
                if (_Latitude < 0) latitude = 0 - _Latitude;
                int degree = (int)latitude;
                int minute = (int)((latitude - degree) * 60);
                double second = (latitude - degree - (double)minute / 60) * 3600;

                // The hemisphere comes from the folded value, so zero is shown as N.
                if (value < 0)
                    _LatText = degree.ToString("00") + ":" + minute.ToString("00") + ":" + second.ToString("00.000000") + "S";
                else
                    _LatText = degree.ToString("00") + ":" + minute.ToString("00") + ":" + second.ToString("00.000000") + "N";
                if (_LatitudeText != null)
                    _LatitudeText.Text = _LatText;
            }
            get
            {
                return _LatRadian;
            }
        }

        /// <summary>
        /// Accepts -90..90 inclusive without folding or offset, so _Latitude holds exactly the
        /// value given; -12.25 gives 12:15:00.000000S.
        /// </summary>
        public double latAngle
        {
            set
            {
                // Values outside that range throw a plain Exception and leave all three fields
                // unchanged.
                if (value > 90) throw new Exception("度值超过90");
                if (value < -90) throw new Exception("度值超过90");
                _Latitude = value;
                _LatRadian = value * Math.PI / 180;

                double latitude = value;
                if (value < 0) latitude = -value;
                int degree = (int)latitude;
                int minute = (int)((latitude - degree) * 60);
                double second = (latitude - degree - (double)minute / 60) * 3600;

                if (value < 0)
                    _LatText = degree.ToString("00") + ":" + minute.ToString("00") + ":" + second.ToString("00.000000") + "S";
                else
                    _LatText = degree.ToString("00") + ":" + minute.ToString("00") + ":" + second.ToString("00.000000") + "N";
                if (_LatitudeText != null)
                    _LatitudeText.Text = _LatText;
            }
            get
            {
                return _Latitude;
            }
        }

        public string strText
        {
            get
            {
                return _LatText;
            }
            // Accepts free-form text such as "-30:15:10", "12.5N" or "::45n" and stores it in the
            // fixed 16-character form, or stores zero if it can't be read.
            set
            {
                Regex re;
                string strTemp;
                string[] strArray;
                double degree, minute, second;

                if (value != null)
                    value = value.Trim();
                if (value == null || value.Length == 0)
                {
                    _LatText = "00:00:00.000000N";
                    _Latitude = 0;
                    _LatRadian = 0;
                }
                else
                {
                    string first = value.Substring(0, 1);
                    string last = value.Substring(value.Length - 1);
                    // A lower-case n counts as a trailing letter but not as a leading one.
                    bool hasHemisphere = last.Equals("N") || last.Equals("S") || last.Equals("s") || last.Equals("n");
                    bool hasPrefix = first.Equals("N") || first.Equals("-") || first.Equals("+");

                    // Before Regist there is no host box to read MaxLength from, so nothing is
                    // cut. A leading N or + is turned into a trailing N, a leading - into
                    // S, and no letter at all defaults to N. For example, "-30:15:10" becomes
                    // "30:15:10S".
                    if (_LatitudeText == null || value.Length < _LatitudeText.MaxLength)
                    {
                        if (hasHemisphere)
                        {
                            // When both a sign and a letter are given, the sign is dropped and the
                            // letter decides, so "+30S" becomes "30S". A lone "N" is kept as it
                            // is, then fails the pattern and gives zero.
                            if (hasPrefix && value.Length > 1)
                                value = value.Substring(1);
                        }
                        else if (first.Equals("N") || first.Equals("+"))
                            value = value.Substring(1) + "N";
                        else if (first.Equals("-"))
                            value = value.Substring(1) + "S";
                        else
                            value = value + "N";
                    }
                    else
                    {
                        // Input at or over the box limit is cut to 15 characters plus the letter:
                        // "30:15:10.1234567N" (17 characters) becomes "30:15:10.123456N".
                        if (hasHemisphere)
                        {
                            if (hasPrefix)
                                value = value.Substring(1, _LatitudeText.MaxLength - 1) + last;
                            else
                                value = value.Substring(0, _LatitudeText.MaxLength - 1) + last;
                        }
                        else if (first.Equals("N") || first.Equals("+"))
                            value = value.Substring(1, _LatitudeText.MaxLength - 1) + "N";
                        else if (first.Equals("-"))
                            value = value.Substring(1, _LatitudeText.MaxLength - 1) + "S";
                        else
                            value = value.Substring(0, _LatitudeText.MaxLength - 1) + "N";
                    }

                    // Allows leading and trailing colons but no empty inner field, and requires a
                    // final N, S, n or s.
                    re = new Regex(@"^:*(\d+\.?\d*|\.\d+)(:(\d+\.?\d*|\.\d+))*:*[NSns]$");
                    // Drops the letter and the outer colons, so every part left after the split is
                    // a number.
                    strTemp = value.Substring(0, value.Length - 1);
                    strTemp = strTemp.Trim(':');
                    if (!re.IsMatch(value))
                    {
                        _LatText = "00:00:00.000000N";
                        _Latitude = 0;
                        _LatRadian = 0;
                    }
                    else
                    {
                        strArray = strTemp.Split(':');
                        // The pattern allows any count of fields, so "1:2:3:4N" matches but falls
                        // to default and gives zero.
                        switch (strArray.Length)
                        {
                            case 3:
                                degree = double.Parse(strArray[0]);
                                minute = double.Parse(strArray[1]);
                                second = double.Parse(strArray[2]);
                                break;
                            case 2:
                                degree = double.Parse(strArray[0]);
                                minute = double.Parse(strArray[1]);
                                second = 0;
                                break;
                            case 1:
                                degree = double.Parse(strArray[0]);
                                minute = 0;
                                second = 0;
                                break;
                            default:
                                degree = minute = second = 0;
                                break;
                        }
                        // Fields out of range, as key-up judges them, count as zero.
                        if (degree > 90 || minute >= 60 || second >= 60)
                            degree = minute = second = 0;

                        // Fractions of a degree or minute are carried down, so "12.5N" shows whole
                        // degrees and minutes (12:30) that key-up can read.
                        minute += (degree % 1) * 60;
                        // Example "10.25:30.5N": minute 30 + 15 = 45.5, degree 10, second 0 + 30 =
                        // 30, minute 45, giving 10:45:30.000000N.
                        degree -= degree % 1;
                        second += (minute % 1) * 60;
                        minute -= minute % 1;
                        _LatText = degree.ToString("00") + ":" + minute.ToString("00") + ":" + second.ToString("00.000000") + value.Substring(value.Length - 1).ToUpper();
                        _Latitude = degree + minute / 60 + second / 3600;
                        _LatRadian = _Latitude / 180 * Math.PI;
                        // A lower-case n or s is shown and taken as N or S, as a typed one is.
                        if (value.Substring(value.Length - 1).ToUpper().Equals("S"))
                        {
                            _Latitude = -_Latitude;
                            _LatRadian = -_LatRadian;
                        }
                    }
                }
                if (_LatitudeText != null)
                    _LatitudeText.Text = _LatText;
            }
        }       

        /// <summary>
        /// MaxLength is set before strText runs because the setter reads it; 16 is exactly the
        /// length of "00:00:00.000000N".
        /// </summary>
        public void Regist(TextBox hostTextbox)
        {
            _LatitudeText = hostTextbox;
            _LatitudeText.MaxLength = 16;
            // Normalizes whatever the box already holds and writes the result back, so the key
            // handlers start from the fixed layout.
            strText = _LatitudeText.Text;
            _LatitudeText.KeyDown += new KeyEventHandler(_LatitudeText_KeyDown);
            _LatitudeText.KeyPress += new KeyPressEventHandler(_LatitudeText_KeyPress);
            _LatitudeText.KeyUp += new KeyEventHandler(_LatitudeText_KeyUp);
        }

        /// <summary>
        /// Removing a newly made delegate works because delegates to the same method and instance
        /// compare equal. 32767 is the standard TextBox default limit.
        /// </summary>
        public void UnRegist()
        {
            if (_LatitudeText != null)
            {
                _LatitudeText.KeyDown -= new KeyEventHandler(_LatitudeText_KeyDown);
                _LatitudeText.KeyPress -= new KeyPressEventHandler(_LatitudeText_KeyPress);
                _LatitudeText.KeyUp -= new KeyEventHandler(_LatitudeText_KeyUp);
                _LatitudeText.MaxLength = 32767;
                _LatitudeText = null;
            }
        }

        /// <summary>
        /// KeyData includes modifiers, so only a plain Delete is swallowed. Forward deletion would
        /// shift every later character out of its fixed slot.
        /// </summary>
        private void _LatitudeText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
                e.Handled = true;
        }

        /// <summary>
        /// Works on the fixed layout: degrees at 0-1, colons at 2 and 5, minutes at 3-4, seconds at
        /// 6-7, the dot at 8, the fraction at 9-14 and the letter at 15.
        /// </summary>
        private void _LatitudeText_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str;
            int selectedBegin;
            string strTemp;
            Regex re;
            char charTemp;

            if (_LatitudeText.ReadOnly)
            {
                e.Handled = true;
                return;
            }
            // Characters 22 and 3 are what Ctrl+V and Ctrl+C produce; they go to default handling,
            // so pasted text is checked only by key-up.
            if ((int)e.KeyChar == 22)
                return;
            if ((int)e.KeyChar == 3)
                return;
            // Collapses any selection so a key acts on a single character at the caret.
            if (_LatitudeText.SelectionLength > 0)
                _LatitudeText.SelectionLength = 0;

            str = _LatitudeText.Text;
            selectedBegin = _LatitudeText.SelectionStart;

            if (e.KeyChar == (char)Keys.Back)
            {
                // With the caret after the letter, it only steps back in front of it.
                if (selectedBegin == _LatitudeText.MaxLength)
                {
                    _LatitudeText.SelectionStart = _LatitudeText.MaxLength - 1;
                    e.Handled = true;
                    return;
                }
                if (selectedBegin > 0)
                {
                    // A caret just after a separator is moved before it, so the digit in front of
                    // the separator is the one replaced.
                    if (selectedBegin == 3)
                        selectedBegin = 2;
                    else if (selectedBegin == 6)
                        selectedBegin = 5;
                    else if (selectedBegin == 9)
                        selectedBegin = 8;
                    // The key is left unhandled, so the box's own backspace then deletes the
                    // character before the caret. In "12:34:56.789012N" with the caret at 5,
                    // inserting 0 gives "12:340:..." and backspace removes the 4, giving
                    // "12:30:..." with the caret at 4 and the length unchanged.
                    str = str.Insert(selectedBegin, "0");
                    _LatitudeText.Text = str;
                    _LatitudeText.SelectionStart = selectedBegin;
                }
                return;
            }

            if (char.IsNumber(e.KeyChar))
            {
                if (selectedBegin >= str.Length - 1)
                    return;
                // A caret in front of a colon or the dot skips over it.
                if (selectedBegin == 2 || selectedBegin == 5 || selectedBegin == 8)
                    selectedBegin++;
                strTemp = str.Substring(0, selectedBegin) + e.KeyChar.ToString() + str.Substring(selectedBegin + 1);
                // Builds the text as it would be with the digit overwritten and checks that
                // minutes and seconds can't start above 5. Typing 7 at position 3 gives
                // "12:74:...", which fails both patterns, so the key is dropped.
                re = new Regex(@"^\d*:[0-5]?\d:[0-5]?\d(\.\d*)?[NSns]?$");
                if (re.IsMatch(strTemp))
                {
                    // Removes the character at the caret and leaves the key unhandled, so the
                    // typed digit takes its place: 5 at position 3 turns "12:34" into "12:54".
                    str = str.Remove(selectedBegin, 1);
                    _LatitudeText.Text = str;
                    _LatitudeText.SelectionStart = selectedBegin;
                    return;
                }
                // Text with no separators at all is replaced by "."; the following key-up then
                // finds fewer than two characters and writes the zero text.
                re = new Regex(@"^\d*$");
                if (re.IsMatch(strTemp))
                {
                    _LatitudeText.Text = ".";
                    _LatitudeText.SelectionStart = 1;
                }
                e.Handled = true;
                return;
            }

            // Other keys act only in the letter slot at 15, where N, S, n or s replaces the letter
            // in upper case.
            if (selectedBegin != _LatitudeText.MaxLength - 1)
                return;
            charTemp = e.KeyChar;
            if (charTemp.ToString().Equals("N") || charTemp.ToString().Equals("S") || charTemp.ToString().Equals("s") || charTemp.ToString().Equals("n"))
            {
                _LatitudeText.Text = str.Substring(0, selectedBegin) + charTemp.ToString().ToUpper();
                _LatitudeText.SelectionStart = selectedBegin + 1;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Re-parses the whole box after every key. It needs exactly three colon fields with whole
        /// degrees and minutes; anything else, or degrees over 90, or minutes or seconds of 60 or
        /// more, gives zero. Text that does not parse is replaced in the box by the zero text;
        /// out-of-range text stays, so overwriting digits may pass through it (45, 95, 90).
        /// </summary>
        private void _LatitudeText_KeyUp(object sender, KeyEventArgs e)
        {
            double degree, minute, second;
            string[] strTemp;
            int intTemp;

            _LatText = _LatitudeText.Text;
            // Also protects the Substring below, which needs at least one character.
            if (_LatText.Trim().Length < 2)
                _LatitudeText.Text = _LatText = "00:00:00.000000N";

            strTemp = _LatText.Substring(0, _LatText.Length - 1).Split(':');
            if (strTemp.Length != 3)
            {
                degree = minute = second = 0;
                _LatitudeText.Text = _LatText = "00:00:00.000000N";
            }
            else if (!int.TryParse(strTemp[0], out intTemp))
            {
                degree = minute = second = 0;
                _LatitudeText.Text = _LatText = "00:00:00.000000N";
            }
            else if (!int.TryParse(strTemp[1], out intTemp))
            {
                degree = minute = second = 0;
                _LatitudeText.Text = _LatText = "00:00:00.000000N";
            }
            else if (!double.TryParse(strTemp[2], out second))
            {
                degree = minute = second = 0;
                _LatitudeText.Text = _LatText = "00:00:00.000000N";
            }
            else
            {
                degree = double.Parse(strTemp[0]);
                minute = double.Parse(strTemp[1]);
                second = double.Parse(strTemp[2]);
                if (degree > 90 || minute >= 60 || second >= 60)
                {
                    degree = minute = second = 0;
                    // Only the stored text is reset here, so strText returns the zero text while
                    // the box still shows what was typed.
                    _LatText = "00:00:00.000000N";
                }
            }

            _Latitude = degree + minute / 60 + second / 3600;
            _LatRadian = _Latitude / 180 * Math.PI;
            // Any final character other than S or s counts as north.
            if (_LatText.Substring(_LatText.Length - 1).ToUpper().Equals("S"))
            {
                _Latitude = -_Latitude;
                _LatRadian = -_LatRadian;
            }
        }
    }
}
