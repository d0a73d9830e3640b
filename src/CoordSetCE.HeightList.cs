/*
 * Handles selection changes in the height parameter list and commits its edits. A single edit box
 * floats over the value column. When no row is selected, the text typed for the row stored in
 * editRow is written into the datumPar field whose label matches that row's first column, then
 * copied into the row, and IsSaved is cleared. When a row is selected, the box moves over that
 * row's value cell and loads its text. heightModeComboBox picks which field group is written, and
 * CommitEdits sets editRow to -1 before running its fixed sequence of refresh steps.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using QUADATIA.CoordLib;

namespace QUADATIA.CoordSetCE
{
    /// <summary>
    /// 坐标系模块
    /// </summary>
    public partial class CoordSetCE : UserControl
    {
        /// <summary>
        /// 参数列表选择改变，保存上一行的编辑值并把编辑框移到新选中的行
        /// </summary>
        /// <param name="e"></param>
        /// <param name="o"></param>
        private void OnHeightParamSelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // The model branch needs both the model mode and a height model other than None.
                // With the model mode and None selected, the next two mode checks fail, so control
                // reaches the final else, which only hides the box.
                if (heightModeComboBox.SelectedIndex == (int)Coord.HighEnum.Model && heightModelComboBox.SelectedIndex != (int)Coord.HFixEnum.None)
                {
                    // The box is hidden on every pass and is shown again further down only when a
                    // row is selected.
                    FgyZT5qtUL.Visible = false;
                    // Saving happens only on a pass with no selected row. The range check skips it
                    // when editRow is -1 after CommitEdits or points past the list's current
                    // items.
                    if (editRow >= 0 && editRow < zFsZCuQN6R.Items.Count && zFsZCuQN6R.SelectedIndices.Count == 0)
                    {
                        // An empty edit box is filled with a fixed text before saving, so an empty
                        // entry never reaches ParseValue or the row's value column.
                        if (FgyZT5qtUL.Text == "")
                        {
                            FgyZT5qtUL.Text = Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2618);
                        }

                        // The target field is found by the row's label text. A label that matches
                        // none of the branches leaves datumPar unchanged, but its text is still
                        // copied into the row below.
                        string name = zFsZCuQN6R.Items[editRow].SubItems[0].Text;
                        if (name == Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2566))
                            datumPar.HPs.A = ParseValue(FgyZT5qtUL.Text);
                        else if (name == Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2572))
                            datumPar.HPs.B = ParseValue(FgyZT5qtUL.Text);
                        else if (name == Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2578))
                            datumPar.HPs.C = ParseValue(FgyZT5qtUL.Text);
                        else if (name == Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2584))
                            datumPar.HPs.D = ParseValue(FgyZT5qtUL.Text);
                        else if (name == Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2590))
                            datumPar.HPs.E = ParseValue(FgyZT5qtUL.Text);
                        else if (name == Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2596))
                            datumPar.HPs.F = ParseValue(FgyZT5qtUL.Text);
                        else if (name == Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2602))
                            datumPar.HPs.X0 = ParseValue(FgyZT5qtUL.Text);
                        else if (name == Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2610))
                            datumPar.HPs.Y0 = ParseValue(FgyZT5qtUL.Text);

                        // The row's shown value takes the raw box text; text that ParseValue cannot
                        // read has already sent the pass to the catch, leaving the row as it was.
                        zFsZCuQN6R.Items[editRow].SubItems[1].Text = FgyZT5qtUL.Text;
                        FgyZT5qtUL.Text = "";
                        FgyZT5qtUL.Visible = false;
                        // IsSaved goes false after any saved edit, even if the text equals the old
                        // value.
                        IsSaved = false;
                    }

                    if (zFsZCuQN6R.SelectedIndices.Count > 0)
                    {
                        FgyZT5qtUL.Visible = true;
                        int index = zFsZCuQN6R.SelectedIndices[0];
                        // The box width is the value column width less 5. Its X is the list's left
                        // edge plus the first column's width plus 7, and its Y is the list's top
                        // plus the row's top plus 4. With the list at (10,20), a first column 100
                        // wide and a row top of 36, the box lands at (117,60).
                        FgyZT5qtUL.Width = zFsZCuQN6R.Columns[1].Width - 5;
                        FgyZT5qtUL.Location = new Point(zFsZCuQN6R.Location.X + zFsZCuQN6R.Columns[0].Width + 7, zFsZCuQN6R.Location.Y + zFsZCuQN6R.Items[index].Bounds.Location.Y + 4);
                        FgyZT5qtUL.Text = zFsZCuQN6R.Items[index].SubItems[1].Text;
                        // editRow names the row that the next deselecting pass will save into.
                        // heightEditRow takes the same index.
                        editRow = index;
                        heightEditRow = index;
                    }
                }
                else if (heightModeComboBox.SelectedIndex == (int)Coord.HighEnum.THPs)
                {
                    FgyZT5qtUL.Visible = false;
                    if (editRow >= 0 && editRow < zFsZCuQN6R.Items.Count && zFsZCuQN6R.SelectedIndices.Count == 0)
                    {
                        string name = zFsZCuQN6R.Items[editRow].SubItems[0].Text;
                        // Labels in this mode come from the LabelThp methods, so a row's
                        // first-column text must equal their return values for its edit to reach
                        // datumPar.THPs.
                        if (name == LabelThpH0())
                            datumPar.THPs.H0 = ParseValue(FgyZT5qtUL.Text);
                        else if (name == LabelThpKb())
                            datumPar.THPs.Kb = ParseValue(FgyZT5qtUL.Text);
                        else if (name == LabelThpKl())
                            datumPar.THPs.Kl = ParseValue(FgyZT5qtUL.Text);
                        else if (name == LabelThpN0())
                            datumPar.THPs.N0 = ParseValue(FgyZT5qtUL.Text);
                        else if (name == LabelThpE0())
                            datumPar.THPs.E0 = ParseValue(FgyZT5qtUL.Text);

                        zFsZCuQN6R.Items[editRow].SubItems[1].Text = FgyZT5qtUL.Text;
                        FgyZT5qtUL.Text = "";
                        FgyZT5qtUL.Visible = false;
                        IsSaved = false;
                    }

                    if (zFsZCuQN6R.SelectedIndices.Count > 0)
                    {
                        FgyZT5qtUL.Visible = true;
                        int index = zFsZCuQN6R.SelectedIndices[0];
                        FgyZT5qtUL.Width = zFsZCuQN6R.Columns[1].Width - 5;
                        FgyZT5qtUL.Location = new Point(zFsZCuQN6R.Location.X + zFsZCuQN6R.Columns[0].Width + 7, zFsZCuQN6R.Location.Y + zFsZCuQN6R.Items[index].Bounds.Location.Y + 4);
                        FgyZT5qtUL.Text = zFsZCuQN6R.Items[index].SubItems[1].Text;
                        editRow = index;
                        heightEditRow = index;
                    }
                }
                else if (heightModeComboBox.SelectedIndex == (int)Coord.HighEnum.FHPs)
                {
                    FgyZT5qtUL.Visible = false;
                    if (editRow >= 0 && editRow < zFsZCuQN6R.Items.Count && zFsZCuQN6R.SelectedIndices.Count == 0)
                    {
                        string name = zFsZCuQN6R.Items[editRow].SubItems[0].Text;
                        if (name == LabelFhpH0())
                            datumPar.FHPs.H0 = ParseValue(FgyZT5qtUL.Text);
                        else if (name == LabelFhpKb())
                            datumPar.FHPs.Kb = ParseValue(FgyZT5qtUL.Text);
                        else if (name == LabelFhpKl())
                            datumPar.FHPs.Kl = ParseValue(FgyZT5qtUL.Text);
                        else if (name == LabelFhpB0())
                            datumPar.FHPs.szB0 = FgyZT5qtUL.Text;
                        else if (name == LabelFhpL0())
                            datumPar.FHPs.szL0 = FgyZT5qtUL.Text;

                        zFsZCuQN6R.Items[editRow].SubItems[1].Text = FgyZT5qtUL.Text;
                        FgyZT5qtUL.Text = "";
                        FgyZT5qtUL.Visible = false;
                        IsSaved = false;
                    }

                    if (zFsZCuQN6R.SelectedIndices.Count > 0)
                    {
                        FgyZT5qtUL.Visible = true;
                        int index = zFsZCuQN6R.SelectedIndices[0];
                        FgyZT5qtUL.Width = zFsZCuQN6R.Columns[1].Width - 5;
                        FgyZT5qtUL.Location = new Point(zFsZCuQN6R.Location.X + zFsZCuQN6R.Columns[0].Width + 7, zFsZCuQN6R.Location.Y + zFsZCuQN6R.Items[index].Bounds.Location.Y + 4);
                        FgyZT5qtUL.Text = zFsZCuQN6R.Items[index].SubItems[1].Text;
                        editRow = index;
                        heightEditRow = index;
                    }
                }
                else
                {
                    // Any other mode hides the box and saves nothing, so text typed under it is
                    // left in the box.
                    FgyZT5qtUL.Visible = false;
                }
            }
            catch (System.Exception)
            {
                // Any exception in the handler, such as a failed ParseValue, ends the pass here
                // with the ErrorText message. Fields assigned before the throw keep their new
                // values.
                ShowMessage(ErrorText());
            }
        }

        private void CommitEdits(object sender, EventArgs e)
        {
            // With editRow at -1, the selection handler's save step stays off until a row is
            // selected again. It therefore cannot write the box text into a row during the steps
            // below.
            editRow = -1;

            CommitEditValue();
            SetValueToGridView();
            CollectParameters();
            ApplyEditValue();
            // SetValueToGridView is called a second time after the last two steps, and the order of these
            // calls is kept as it is.
            SetValueToGridView();
        }

        double ParseDouble(string e)
        {
            // double.Parse reads the text with the current culture's number format.
            try
            {
                return double.Parse(e);
            }
            catch
            {
                // Any failed parse falls back to 0.0, including null, empty or non-numeric text.
                // For example, "abc" and "" both give 0.0, so callers cannot tell a failed parse
                // from a real zero.
                return 0.0;
            }
        }
    }
}
