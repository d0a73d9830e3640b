/*
 * Builds a WinForms editor that lays out one label and one text box for each public field of a
 * parameter object. The fields are found by reflection when the control is made. The base class
 * keeps the field list, the boxes and the edited object together. Show2UI copies field values into
 * the boxes and SaveFromUI writes parsed numbers back, so each box is tied to its field by index.
 * Each subclass hands the base a new object of its own parameter type and exposes it through a
 * typed property.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using QUADATIA.CoordLib;

namespace QUADATIA.CoordSetCE
{
    /// <summary>
    /// 参数编辑器：参数对象的每个数值一个文本框，可显示并读回
    /// </summary>
    public class ctlParaEditorBase : UserControl
    {
        /// <summary>
        /// Read once, from the type of the constructor's argument. Any object later put in par must
        /// be of that same type, or GetValue and SetValue throw.
        /// </summary>
        private readonly FieldInfo[] fields;
        protected readonly List<TextBox> boxes = new List<TextBox>();
        protected object par;

        protected ctlParaEditorBase(object parameters)
        {
            par = parameters;
            fields = parameters.GetType().GetFields();
            for (int i = 0; i < fields.Length; i++)
            {
                // Boxes go in two columns 200 px apart, with rows 28 px apart. For example, field
                // 3 goes to column 1, row 1, so its label sits at (208, 39) and its box at (252,
                // 36).
                Point at = new Point(8 + (i % 2) * 200, 8 + (i / 2) * 28);
                Controls.Add(new Label { Text = fields[i].Name, Location = new Point(at.X, at.Y + 3), Width = 40 });
                // The box is named tbx plus the field name, which is how single boxes such as
                // tbxA1 are reached through Controls.
                TextBox box = new TextBox { Name = "tbx" + fields[i].Name, Location = new Point(at.X + 44, at.Y), Width = 140 };
                boxes.Add(box);
                Controls.Add(box);
            }
        }

        /// <summary>
        /// 把参数值显示到文本框
        /// </summary>
        public void Show2UI()
        {
            for (int i = 0; i < fields.Length; i++)
                boxes[i].Text = fields[i].GetValue(par).ToString();
        }

        /// <summary>
        /// 把文本框的值读回参数；不是数字的文本读作 0
        /// </summary>
        public void SaveFromUI()
        {
            for (int i = 0; i < fields.Length; i++)
            {
                double value;
                // SetValue is given a boxed double, so every public field must be a double.
                // TryParse reads the text in the current culture.
                fields[i].SetValue(par, double.TryParse(boxes[i].Text, out value) ? value : 0.0);
            }
        }

        /// <summary>
        /// 清空文本框
        /// </summary>
        public void Clear()
        {
            foreach (TextBox box in boxes)
                box.Text = "";
        }
    }

    /// <summary>
    /// 七参数编辑器
    /// </summary>
    public class ctl7ParaEditor : ctlParaEditorBase
    {
        public ctl7ParaEditor() : base(new SevenPar()) { }

        public SevenPar SPs
        {
            get { return (SevenPar)par; }
            set { par = value; Show2UI(); }
        }

        public void ToSPs() { SaveFromUI(); }

        /// <summary>
        /// 显示参数；isten 为假时文本框只读
        /// </summary>
        public void Show2UI(bool isten)
        {
            Show2UI();
            foreach (TextBox box in boxes)
                box.ReadOnly = !isten;
        }
    }

    /// <summary>
    /// 多项式回归参数编辑器
    /// </summary>
    public class ctlParaPolyRegressionEditor : ctlParaEditorBase
    {
        public ctlParaPolyRegressionEditor() : base(new PolyRegression()) { }

        public PolyRegression PolyRegression
        {
            get { return (PolyRegression)par; }
            // Unlike the SPs setter, this one does not refresh the boxes; call UpdateView after
            // setting it.
            set { par = value; }
        }

        public void UpdateView() { Show2UI(); }

        public void ToPolyRegression() { SaveFromUI(); }
    }

    /// <summary>
    /// 平面多项式拟合参数编辑器
    /// </summary>
    public class ctlParaPolyFitEditor : ctlParaEditorBase
    {
        public ctlParaPolyFitEditor() : base(new PolyFit()) { }

        public PolyFit PolyFit
        {
            get { return (PolyFit)par; }
            // This setter does not refresh the boxes either; call the base Show2UI and SaveFromUI
            // directly.
            set { par = value; }
        }
    }
}
