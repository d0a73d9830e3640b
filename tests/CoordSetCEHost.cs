using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace QUADATIA.CoordSetCE.Tests
{
    /// <summary>
    /// Hosts a CoordSetCE on a shown form, with SysPath (holding the shipped ellipsoid list),
    /// GeoPath and ProjPath in a fresh temp folder, as a host program does.
    /// </summary>
    public sealed class CoordSetCEHost : IDisposable
    {
        public readonly string Root, Sys, Geo, Proj;
        public readonly Form Form = new Form();
        public CoordSetCE Control;
        /// <summary>Texts of the message boxes answered by Answer.</summary>
        public readonly List<string> Messages = new List<string>();

        public CoordSetCEHost(bool init = true)
        {
            Root = Path.Combine(Path.GetTempPath(), "coordsetce-" + Guid.NewGuid().ToString("N"));
            Sys = Directory.CreateDirectory(Path.Combine(Root, "sys")).FullName;
            Geo = Directory.CreateDirectory(Path.Combine(Root, "geo")).FullName;
            Proj = Directory.CreateDirectory(Path.Combine(Root, "proj")).FullName;
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ellipsers.txt"), Path.Combine(Sys, "Ellipsers.txt"));
            if (init)
                Start();
        }

        public void Start()
        {
            Control = new CoordSetCE { SysPath = Sys, GeoPath = Geo, ProjPath = Proj };
            Form.Controls.Add(Control);
            Form.Show();
            Control.InitControl();
            Application.DoEvents();
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)Control.Controls.Find(name, true)[0];
        }

        public QUADATIA.CoordLib.QUADATIADatumPar Datum
        {
            get { return (QUADATIA.CoordLib.QUADATIADatumPar)typeof(CoordSetCE).GetField("datumPar", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Control); }
        }

        /// <summary>
        /// Runs action and answers each message box it opens with the given result.
        /// </summary>
        public void Answer(DialogResult result, Action action)
        {
            WhileModal(open => AnswerMessage(open, result), action);
        }

        private void AnswerMessage(Form open, DialogResult result)
        {
            FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            Messages.Add(text != null ? (string)text.GetValue(open) : open.Text);
            open.DialogResult = result;
        }

        /// <summary>
        /// Runs action and answers the file dialog it opens with file, as a user types the name
        /// and presses Open; a message box that follows is answered with OK.
        /// </summary>
        public void OpenFile(string file, Action action)
        {
            WhileModal(open =>
            {
                if (open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance) != null)
                {
                    AnswerMessage(open, DialogResult.OK);
                    return;
                }
                foreach (Control c in open.Controls)
                {
                    if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
                        c.Text = file;
                }
                foreach (Control c in open.Controls)
                {
                    if (c is Button && c.Text == "Open")
                        ((Button)c).PerformClick();
                }
            }, action);
        }

        /// <summary>
        /// Runs action and hands each modal window that it opens to answer.
        /// </summary>
        private void WhileModal(Action<Form> answer, Action action)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open != Form && open.Modal)
                    {
                        answer(open);
                        break;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
        }

        /// <summary>
        /// Selects row index of a list view as a user's click does: the old row is deselected
        /// first, then the new one selected.
        /// </summary>
        public void SelectRow(ListView list, int index)
        {
            list.SelectedIndices.Clear();
            if (index >= 0)
                list.Items[index].Selected = true;
            Application.DoEvents();
        }

        public void Dispose()
        {
            Form.Dispose();
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }
}
