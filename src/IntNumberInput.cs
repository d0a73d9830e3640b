/*
 * Keeps an integer bounded by minvalue and maxvalue in step with a WinForms TextBox, holding both
 * the number and its text form. Regist attaches the box, pulls its current text through strText
 * and hooks KeyPress and KeyUp. KeyPress blocks keystrokes that would make invalid text, and KeyUp
 * reads the remaining text back into the number or resets the box to "0". CheckValid is the rule
 * used by strText, KeyPress and KeyUp: a minus sign only when sign is set, then digits only,
 * parseable as int, and within the bounds. UnRegist detaches the handlers.
 */
using System;
using System.Text.RegularExpressions;

namespace QUADATIA.CoordSetCE
{
    public class IntNumberInput
    { 
        //内部使用的整形数据变量
        int intNumber;
        //宿主使用的字符串
        string buffer;
        //宿主使用的宿主输入框
        System.Windows.Forms.TextBox hostTextBox;
        //允许的最大数值
        public int maxvalue;
        //允许的最小数值
        public int minvalue;
        //是否允许输入符号
        public bool sign;

        //将数值直接输入宿主输入框
        public int Number
        {
            get { return intNumber; }
            set
            {
                // Out-of-range values fall back to minvalue rather than to the nearer bound; with
                // minvalue 0 and maxvalue 100, setting 150 stores 0 and writes "0" to the box.
                if (value < minvalue || value > maxvalue)
                    intNumber = minvalue;
                else
                    intNumber = value;
                buffer = intNumber.ToString();
                if (hostTextBox != null)
                    hostTextBox.Text = buffer;
            }
        }

        public string strText
        {
            get
            {
                return buffer;
            }
            set
            {
                if (value != null)
                {
                    value = value.Trim();
                }
                // Text is trimmed before it is checked, so " 42 " is stored as "42"; null, empty
                // or invalid text becomes "0".
                if (value == null || value.Length == 0 || !CheckValid(value))
                {
                    buffer = "0";
                }
                else
                {
                    buffer = value;
                }
                try
                {
                    intNumber = int.Parse(buffer);
                }
                catch
                {
                    intNumber = minvalue;
                }
                if (hostTextBox != null)
                    hostTextBox.Text = buffer;
            }
        }

        //初始化设置
        public IntNumberInput()
        {
            maxvalue = int.MaxValue;
            buffer = "0";
            sign = true;
            minvalue = int.MinValue;
        }
        //注册使用的宿主输入框
        public void Regist(System.Windows.Forms.TextBox hostTextbox)
        {
            hostTextBox = hostTextbox;
            // hostTextBox is assigned before strText so that the setter writes the trimmed or
            // reset text back into the box.
            strText = hostTextBox.Text;
            hostTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(hostTextBox_KeyPress);
            hostTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(host_keyup);
        }
        //不再使用宿主输入框
        public void UnRegist()
        {
            if (hostTextBox != null)
            {
                // Removing a new delegate detaches the handler added in Regist because delegates
                // for the same method on the same instance compare equal.
                hostTextBox.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(hostTextBox_KeyPress);
                hostTextBox.KeyUp -= new System.Windows.Forms.KeyEventHandler(host_keyup);
            }
            hostTextBox = null;
        }
        void hostTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string temp;
            try
            {
                if (hostTextBox.ReadOnly)
                {
                    e.Handled = true;
                    return;
                }
                // These four control characters are passed to the box unchanged, so the digit
                // filter below does not block them.
                if (e.KeyChar == Convert.ToChar(3))
                {
                    e.Handled = false;
                    return;
                }
                if (e.KeyChar == Convert.ToChar(24))
                {
                    e.Handled = false;
                    return;
                }
                if (e.KeyChar == Convert.ToChar(8))
                {
                    e.Handled = false;
                    return;
                }
                if (e.KeyChar == Convert.ToChar(22))
                {
                    e.Handled = false;
                    return;
                }
                if (!Char.IsNumber(e.KeyChar) && e.KeyChar != '-')
                {
                    e.Handled = true;
                    return;
                }
                //在光标处插入字符后检查数值
                temp = string.Empty;
                if (hostTextBox.Text.Length > 0)
                {
                    temp = hostTextBox.Text.Substring(0, hostTextBox.SelectionStart);
                }
                temp = temp + e.KeyChar.ToString();
                // The tail is appended only when the selection ends before the end of the text, so
                // Substring is never given a start past the end.
                if (hostTextBox.SelectionStart + hostTextBox.SelectionLength < hostTextBox.Text.Length)
                {
                    temp = temp + hostTextBox.Text.Substring(hostTextBox.SelectionStart + hostTextBox.SelectionLength);
                }
                if (!CheckValid(temp))
                {
                    e.Handled = true;
                }
            }
            catch
            {
                hostTextBox.Text = "0";
            }
        }
        void host_keyup(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyUp catches text that skipped KeyPress, such as pasted or deleted text, and reads
            // valid text into the number. The reset value "0" is not checked against minvalue or
            // maxvalue.
            if (!CheckValid((string)(hostTextBox.Text)))
            {
                hostTextBox.Text = "0";
            }
            else
            {
                buffer = hostTextBox.Text;
                intNumber = int.Parse(buffer);
            }
        }

        public bool CheckValid(string s)
        {
            int temp = 0;
            // The pattern alone accepts digit strings too long for int; int.Parse then throws on
            // "99999999999", and the method returns false.
            if (!Regex.IsMatch(s, sign ? @"^-?\d+$" : @"^\d+$"))
            {
                return false;
            }
            try
            {
                temp = int.Parse(s);
            }
            catch
            {
                return false;
            }
            if (temp < minvalue)
            {
                return false;
            }
            return temp <= maxvalue;
        }
    }
}
