/*
 * Keeps a double value and its text form in step with an optional WinForms TextBox. Regist binds a
 * box, passes its current text through strText and hooks KeyPress and KeyUp. KeyPress lets through
 * only digits, one decimal point, a minus sign at the start and a few control characters, while
 * KeyUp reads the box text back into strText and num. Setting Number or strText writes the new
 * text back to the bound box, and UnRegist detaches the handlers and forgets the box.
 */
namespace QUADATIA.CoordSetCE
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    /// <summary>
    /// 双精度浮点数输入类。
    /// </summary>
    public class NumberInput
    {
        /// <summary>
        /// Parsed value; it is 0.0 whenever the text is empty, rejected or does not parse.
        /// </summary>
        private double num;
        private string strtext;
        private TextBox tBox;
        /// <summary>
        /// Set in KeyPress to whether the box text already holds a '.'; it is read only there.
        /// </summary>
        private bool flag;

        /// <summary>
        /// 构造函数。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NumberInput()
        {
            this.num = 0.0;
            // This prompt text is not checked against the number pattern, and num stays 0.0 until
            // Number or strText is set.
            this.strtext = "请输入数字";
        }

        /// <summary>
        /// 设置与获取双精度浮点数的输入值。
        /// </summary>
        public double Number
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.num;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.num = value;
                this.strtext = this.num.ToString("");
                if (this.tBox != null)
                {
                    this.tBox.Text = this.strtext;
                }
            }
        }

        /// <summary>
        /// 设置与获取文本框的输入值，并自动更新双精度浮点数类的成员值。
        /// </summary>
        public string strText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.strtext;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != null)
                {
                    value = value.Trim();
                }
                if (value == null || value.Length == 0)
                {
                    this.strtext = "";
                    this.num = 0.0;
                }
                else
                {
                    // Allows an optional leading minus, digits, at most one point and more digits
                    // after trimming, so "-12.5", ".5", "-" and "." all match.
                    Regex regex3 = new Regex(@"^-?\d*\.?\d*$");
                    if (regex3.IsMatch(value))
                    {
                        this.strtext = value;
                        if (this.strtext == "")
                        {
                            this.num = 0.0;
                        }
                        else
                        {
                            // For "-" or "." the pattern matches but parsing fails, so the text is
                            // kept as typed while num becomes 0.0.
                            double.TryParse(this.strtext, out this.num);
                        }
                    }
                    else
                    {
                        // Text such as "1e5" or "1,5" fails the pattern, so both text and value
                        // are cleared, and so is the bound box below.
                        this.strtext = "";
                        this.num = 0.0;
                    }
                }
                if (this.tBox != null)
                {
                    this.tBox.Text = this.strtext;
                }
            }
        }

        /// <summary>
        /// 把指定的文本框与当前的浮点数输入类关联。
        /// </summary>
        /// <param name="hostTextbox">指定的文本框。</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Regist(TextBox hostTextbox)
        {
            this.tBox = hostTextbox;
            // Goes through the strText setter, so existing box text that fails the pattern is
            // cleared before the handlers are attached.
            this.strText = this.tBox.Text;
            this.flag = false;
            this.tBox.KeyPress += new KeyPressEventHandler(this.TextBox_KeyPress);
            this.tBox.KeyUp += new KeyEventHandler(this.TextBox_KeyUp);
        }

        /// <summary>
        /// 解除当前浮点数输入类与指定文本框的关联。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UnRegist()
        {
            if (this.tBox != null)
            {
                // A new delegate still removes the handler, because delegates compare equal when
                // their target and method match.
                this.tBox.KeyPress -= new KeyPressEventHandler(this.TextBox_KeyPress);
                this.tBox.KeyUp -= new KeyEventHandler(this.TextBox_KeyUp);
                this.tBox = null;
            }
        }

        /// <summary>
        /// 文本框按键按下时发生。
        /// </summary>
        /// <param name="sender">当前文本框。</param>
        /// <param name="e">文本框按键。</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A read-only box swallows every character.
            if (this.tBox.ReadOnly)
            {
                e.Handled = true;
                return;
            }
            // Backspace, Ctrl+V (22), Ctrl+X (24) and Ctrl+C (3) pass through, so pasted text is
            // only checked on KeyUp.
            if (e.KeyChar == '\b' || e.KeyChar == (char)22 || e.KeyChar == (char)24 || e.KeyChar == (char)3)
            {
                return;
            }
            string input = this.tBox.Text;
            Regex regex = new Regex(@"\.");
            // Checks the whole text, including any selection, so typing '.' over a selected "1.5"
            // is still blocked.
            this.flag = regex.IsMatch(input);
            char c = '.';
            if (char.IsNumber(e.KeyChar))
            {
                return;
            }
            if (e.KeyChar == c)
            {
                if (this.flag)
                {
                    e.Handled = true;
                }
                else
                {
                    this.flag = true;
                }
                return;
            }
            if (e.KeyChar == '-')
            {
                // A minus is accepted only with the caret at position 0, so typing '-' after "12"
                // is blocked.
                if (this.tBox.SelectionStart > 0)
                {
                    e.Handled = true;
                }
                return;
            }
            if (e.KeyChar != '\b')
            {
                // Any other character, such as a letter or a space, is swallowed.
                e.Handled = true;
            }
        }

        /// <summary>
        /// 文本框按键抬起时发生。
        /// </summary>
        /// <param name="sender">当前文本框。</param>
        /// <param name="e">文本框按键。</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Runs after every key release, including pastes, so text that fails the pattern is
            // cleared from the box.
            this.strText = this.tBox.Text;
            if (this.strText.Length <= 0)
            {
                this.num = 0.0;
                return;
            }
            // The setter has already parsed the text; if this second parse fails, as it does for
            // "-", num is left at 0.0.
            if (!double.TryParse(this.strText, out this.num))
            {
                this.num = 0.0;
            }
        }
    }
}
