/*
 * A WinForms TextBox that works either as a plain text box or in one of five numeric input modes,
 * each backed by its own helper object. Setting InputType detaches every helper and then attaches
 * only the one for the new mode, so at most one helper is registered at a time. The data, Text,
 * Sign, Max and Min members then route their reads and writes to that helper. Text mode falls back
 * to the base TextBox behaviour. Focus and mouse handling push the current text back through the
 * Text setter.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUADATIA.CoordSetCE
{
    /// <summary>
    /// 适用于测绘工作的，各种数字输入，如数值，经、纬度输入
    /// 能对用户输入的文本进行检验，能访问方便的数据格式
    /// </summary>
    public class QUADATIATextBox:System.Windows.Forms.TextBox
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each helper is created once with the control and kept across mode switches; changing
        /// InputType only registers or unregisters it, so a helper keeps any values it already
        /// holds.
        /// </summary>
        private AngleInput data_angle = new AngleInput();
        private LatitudeInput data_latitude = new LatitudeInput();
        private LongitudeInput data_longitude = new LongitudeInput();
        private NumberInput data_number = new NumberInput();
        private IntNumberInput data_int = new IntNumberInput();

        /// <summary>
        /// 定义控件的功能
        /// </summary>
        private InputType m_inputtype;

        /// <summary>
        /// 定义控件的左侧文本（类似Label）
        /// </summary>
        private string m_captiontext = string.Empty;

        #region Designer
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, while base.Dispose runs
            // in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
        #endregion

        public QUADATIATextBox()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 文本框左边的文本描述
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string CaptionText
        {
            get
            {
                return this.m_captiontext;
            }
            set
            {
                this.m_captiontext = value;
            }
        }

        /// <summary>
        /// 文本框输入类型
        /// </summary>
        public InputType InputType
        {
            get
            {
                return this.m_inputtype;
            }
            set
            {
                // The early return skips unregistering and re-registering the helper that is
                // already attached.
                if (this.m_inputtype == value)
                    return;

                // 设置控件的功能
                this.m_inputtype = value;

                // 取消注册
                this.data_angle.UnRegist();
                // All five helpers are unregistered, not just the previous one, so the setter
                // needs no record of the old mode.
                this.data_latitude.UnRegist();
                this.data_longitude.UnRegist();
                this.data_number.UnRegist();
                this.data_int.UnRegist();

                // 设置
                switch (value)
                {
                    case InputType.Numeric:
                        this.data_number.Regist(this);
                        break;
                    case InputType.Latitude:
                        this.data_latitude.Regist(this);
                        break;
                    case InputType.Int:
                        this.data_int.Regist(this);
                        break;
                    case InputType.Angle:
                        this.data_angle.Regist(this);
                        break;
                    case InputType.Longitude:
                        this.data_longitude.Regist(this);
                        break;
                    // Text and any unlisted enum value leave no helper registered, so the box acts
                    // as a plain TextBox.
                    case InputType.Text:
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 解算后的数据，比如经纬度，容易对它进行操作
        /// </summary>
        public double data
        {
            get
            {
                // Helper modes return the helper's stored value without reading the text; only
                // Text mode falls through to parse the text itself.
                switch (this.m_inputtype)
                {
                    case InputType.Angle:
                        return this.data_angle.Radian;
                    case InputType.Latitude:
                        return this.data_latitude.latRadian;
                    case InputType.Longitude:
                        return this.data_longitude.longRadian;
                    case InputType.Numeric:
                        return this.data_number.Number;
                    case InputType.Int:
                        return this.data_int.Number;
                    case InputType.Text:
                        break;
                    default:
                        break;
                }
                // The pattern allows an optional leading minus and digits with at most one dot, so
                // "-12.5", "7." and ".5" parse, while "+3", "1e3", " 4" and "" return 0.
                if (System.Text.RegularExpressions.Regex.Match(this.Text, @"^-?(\d+\.?\d*|\.\d+)$").Success)
                    return double.Parse(this.Text);

                return 0;
            }
            set
            {
                switch (this.m_inputtype)
                {
                    case InputType.Int:
                        // The cast truncates toward zero, so 3.9 is stored as 3 and -3.9 as -3.
                        this.data_int.Number = (int)value;
                        break;
                    case InputType.Numeric:
                        this.data_number.Number = value;
                        break;
                    case InputType.Angle:
                        this.data_angle.Radian = value;
                        break;
                    case InputType.Latitude:
                        this.data_latitude.latRadian = value;
                        break;
                    case InputType.Longitude:
                        this.data_longitude.longRadian = value;
                        break;
                    // In Text mode the assigned number is discarded, and only the repaint below
                    // still runs.
                    case InputType.Text:
                    default:
                        break;
                }
                // 更新控件显示
                this.Invalidate();
            }
        }

        /// <summary>
        /// 允许用户进行任何文本编辑
        /// </summary>
        public new string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // The getter always returns base.Text, but in a helper mode this setter hands the
                // string to the helper's strText instead of to base.Text, so what is displayed
                // depends on that helper.
                switch (this.m_inputtype)
                {
                    case InputType.Int:
                        this.data_int.strText = value;
                        break;
                    case InputType.Numeric:
                        this.data_number.strText = value;
                        break;
                    case InputType.Angle:
                        this.data_angle.strText = value;
                        break;
                    case InputType.Latitude:
                        this.data_latitude.strText = value;
                        break;
                    case InputType.Longitude:
                        this.data_longitude.strText = value;
                        break;
                    case InputType.Text:
                    default:
                        base.Text = value;
                        break;
                }
            }
        }

        /// <summary>
        /// 判断输入的正负
        /// </summary>
        public bool Sign
        {
            get
            {
                // Only Int mode reports a stored sign; every other mode reports true.
                switch (this.m_inputtype)
                {
                    case InputType.Angle:
                    case InputType.Latitude:
                    case InputType.Longitude:
                    case InputType.Numeric:
                        return true;
                    case InputType.Int:
                        return this.data_int.sign;
                    case InputType.Text:
                    default:
                        return true;

                }
            }
            set
            {
                // Outside Int mode the assigned sign is ignored.
                switch (this.m_inputtype)
                {
                    case InputType.Int:
                        this.data_int.sign = value;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 设置输入文本的上受限
        /// 注意：只能设置Int型数据（为了用户自定义），其它类型（除text型）则是设置上下限！
        /// </summary>
        public double Max
        {
            get
            {
                // Only Int mode returns a stored limit; the other numeric modes report
                // double.MaxValue, and Text mode reports 0.
                switch (this.m_inputtype)
                {
                    case InputType.Int:
                        return this.data_int.maxvalue;
                    case InputType.Numeric:
                    case InputType.Angle:
                    case InputType.Latitude:
                    case InputType.Longitude:
                        return double.MaxValue;
                    case InputType.Text:
                    default:
                        return 0;
                }
            }
            set
            {
                // Every numeric mode writes the limit into the Int helper through a truncating
                // cast. For example, setting 90.7 in Angle mode stores 90 there, but Max still
                // reads double.MaxValue until the mode becomes Int.
                switch (this.m_inputtype)
                {
                    case InputType.Angle:
                    case InputType.Latitude:
                    case InputType.Longitude:
                    case InputType.Numeric:
                    case InputType.Int:
                        this.data_int.maxvalue = (int)value;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 控制文本输入的下限，，注意：只能设置Int型数据（为了用户自定义），其它类型（除text型）则是设置上下限！一很重要的功能！
        /// </summary>
        public double Min
        {
            get
            {
                // Unlike Max, every numeric mode reads the Int helper's lower limit here, so a
                // value set in any numeric mode reads back truncated, such as -5.5 returning -5.
                switch (this.m_inputtype)
                {
                    case InputType.Angle:
                    case InputType.Latitude:
                    case InputType.Longitude:
                    case InputType.Numeric:
                    case InputType.Int:
                        return this.data_int.minvalue;
                    case InputType.Text:
                    default:
                        return 0;
                }
            }
            set
            {
                // Like Max, every numeric mode stores the limit in the Int helper only, and Text
                // mode ignores it.
                switch (this.m_inputtype)
                {
                    case InputType.Angle:
                    case InputType.Latitude:
                    case InputType.Longitude:
                    case InputType.Numeric:
                    case InputType.Int:
                        this.data_int.minvalue = (int)value;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 文本框获得焦点
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Selecting all text on focus makes the next keystroke replace the whole content.
            this.SelectAll();
        }

        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            // Re-assigning Text runs the overriding setter, so in a helper mode the current text
            // is passed to the helper's strText on each mouse release. This happens before
            // base.OnMouseUp, so MouseUp handlers see the result.
            this.Text = this.Text;
            base.OnMouseUp(e);
        }
    }
}
