/*
 * Starts a Windows Forms window that hosts the coordinate-system control beside one input box per
 * InputType value. Each box has a label that shows its data value as it changes. The geo and
 * project folders come from the command line or default to folders beside the program, and they
 * are created before the control is initialised.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace QUADATIA.CoordSetCE.Example
{
    /// <summary>
    /// 示例窗体：承载一个CoordSetCE和每种InputType的QUADATIATextBox
    /// </summary>
    public class MainForm : Form
    {
        public MainForm(string[] args)
        {
            // 系统路径为程序所在目录，Ellipsers.txt随程序一起复制到此
            string sysPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
            // 文件路径和工程路径取自命令行，否则用程序旁的Geo和Proj目录
            string geoPath = args.Length > 0 ? args[0] : Path.Combine(sysPath, "Geo");
            // The trailing separator was trimmed from sysPath, and the library joins folder and
            // file with a backslash, so paths built from it do not double the separator.
            string projPath = args.Length > 1 ? args[1] : Path.Combine(sysPath, "Proj");
            // CreateDirectory does nothing if the folder already exists, so both folders exist
            // before the control receives their paths.
            Directory.CreateDirectory(geoPath);
            Directory.CreateDirectory(projPath);

            Text = "QUADATIA.CoordSetCE Example";
            ClientSize = new System.Drawing.Size(980, 620);

            // 右侧面板：每种输入类型一个文本框，旁边的标签显示其data值
            Panel boxes = new Panel { Dock = DockStyle.Right, Width = 330 };
            int y = 10;
            foreach (InputType type in Enum.GetValues(typeof(InputType)))
            {
                Label caption = new Label { Text = type.ToString(), Left = 8, Top = y + 3, Width = 70 };
                QUADATIATextBox box = new QUADATIATextBox { InputType = type, Left = 80, Top = y, Width = 130 };
                Label value = new Label { Left = 215, Top = y + 3, Width = 110, Text = "0" };
                // One handler serves three events, so the label follows typing, key release and
                // leaving the box. 'G10' shows up to ten significant digits.
                EventHandler update = (s, e) => value.Text = box.data.ToString("G10");
                box.TextChanged += update;
                box.KeyUp += (s, e) => update(s, e);
                box.Leave += update;
                boxes.Controls.AddRange(new Control[] { caption, box, value });
                y += 30;
            }

            // 坐标系统参数设置组件
            CoordSetCE coordSet = new CoordSetCE
            {
                Dock = DockStyle.Fill,
                SysPath = sysPath,
                GeoPath = geoPath,
                ProjPath = projPath
            };
            // The fill-docked control is added before the right-docked panel. Docking lays out the
            // later-added control first, so the panel keeps its 330 pixels and the coordinate
            // control takes the rest.
            Controls.Add(coordSet);
            Controls.Add(boxes);
            // Called only after the three paths are set in the initialiser and the control is on
            // the form.
            coordSet.InitControl();
        }

        /// <summary>
        /// Windows Forms needs a single-threaded apartment for dialogs and the clipboard.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // Both calls must come before the first window is created; this one throws once any
            // window exists.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(args));
        }
    }
}
