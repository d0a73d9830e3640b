/*
 * Commits the value typed into the in-place editor FgyZT5qtUL back into the height parameters held
 * in datumPar and into the list row being edited. The selected height mode picks which parameter
 * set receives the value, and the first-column label of row heightEditRow in zFsZCuQN6R picks the
 * field. Each committed edit hides the editor, copies the text into the row's value column and
 * sets IsSaved to false. heightEditRow must be set before this runs, and it is range-checked
 * against the list's item count.
 */
using System;
using System.Windows.Forms;
using QUADATIA.CoordLib;

namespace QUADATIA.CoordSetCE
{
    public partial class CoordSetCE : UserControl
    {
        private void SetValueToGridView()
        {
            // A hidden editor means no edit is pending, so there is nothing to commit.
            if (!FgyZT5qtUL.Visible)
            {
                return;
            }
            // Empty text returns with the editor still open and every parameter unchanged, so a
            // cleared box never overwrites a stored value.
            if (FgyZT5qtUL.Text == "")
            {
                return;
            }

            // Which parameter set is written depends on the selected index in heightModeComboBox. Indexes
            // 1, 2 and 4 map to HPs, THPs and FHPs. Index 1 is also skipped when heightModelComboBox is at
            // index 0, and any other index leaves the editor visible and nothing stored.
            if (heightModeComboBox.SelectedIndex == (int)Coord.HighEnum.Model && heightModelComboBox.SelectedIndex != (int)Coord.HFixEnum.None)
            {
                // The editor is hidden before the row check, so an out-of-range heightEditRow such
                // as -1 still closes it, but stores nothing and leaves IsSaved as it was.
                FgyZT5qtUL.Visible = false;
                if (heightEditRow < 0 || heightEditRow >= zFsZCuQN6R.Items.Count)
                {
                    return;
                }
                // The row label is compared against strings from O8BYxpLyjI with keys 2566 to
                // 2610, and each match selects one HPs field, A through Y0. A label matching none
                // of them reaches the default branch: no field changes, yet the cell text is still
                // replaced and IsSaved still becomes false.
                switch (zFsZCuQN6R.Items[heightEditRow].Text)
                {
                    case var name when name == Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2566):
                        datumPar.HPs.A = ParseDouble(FgyZT5qtUL.Text);
                        break;
                    case var name when name == Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2572):
                        datumPar.HPs.B = ParseDouble(FgyZT5qtUL.Text);
                        break;
                    case var name when name == Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2578):
                        datumPar.HPs.C = ParseDouble(FgyZT5qtUL.Text);
                        break;
                    case var name when name == Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2584):
                        datumPar.HPs.D = ParseDouble(FgyZT5qtUL.Text);
                        break;
                    case var name when name == Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2590):
                        datumPar.HPs.E = ParseDouble(FgyZT5qtUL.Text);
                        break;
                    case var name when name == Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2596):
                        datumPar.HPs.F = ParseDouble(FgyZT5qtUL.Text);
                        break;
                    case var name when name == Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2602):
                        datumPar.HPs.X0 = ParseDouble(FgyZT5qtUL.Text);
                        break;
                    case var name when name == Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2610):
                        datumPar.HPs.Y0 = ParseDouble(FgyZT5qtUL.Text);
                        break;
                    default:
                        break;
                }
                // SubItems[1] is the second column, so the row must already have one; the raw
                // typed text is shown there, not the parsed number.
                zFsZCuQN6R.Items[heightEditRow].SubItems[1].Text = FgyZT5qtUL.Text;
                FgyZT5qtUL.Visible = false;
                IsSaved = false;
            }
            else if (heightModeComboBox.SelectedIndex == (int)Coord.HighEnum.THPs)
            {
                FgyZT5qtUL.Visible = false;
                if (heightEditRow < 0 || heightEditRow >= zFsZCuQN6R.Items.Count)
                {
                    return;
                }
                // The labels produced by the LabelThp methods must equal the text the rows were
                // filled with, or the edit changes only the displayed cell.
                if (zFsZCuQN6R.Items[heightEditRow].Text == LabelThpH0())
                {
                    datumPar.THPs.H0 = ParseDouble(FgyZT5qtUL.Text);
                }
                else if (zFsZCuQN6R.Items[heightEditRow].Text == LabelThpKb())
                {
                    datumPar.THPs.Kb = ParseDouble(FgyZT5qtUL.Text);
                }
                else if (zFsZCuQN6R.Items[heightEditRow].Text == LabelThpKl())
                {
                    datumPar.THPs.Kl = ParseDouble(FgyZT5qtUL.Text);
                }
                else if (zFsZCuQN6R.Items[heightEditRow].Text == LabelThpN0())
                {
                    datumPar.THPs.N0 = ParseDouble(FgyZT5qtUL.Text);
                }
                else if (zFsZCuQN6R.Items[heightEditRow].Text == LabelThpE0())
                {
                    datumPar.THPs.E0 = ParseDouble(FgyZT5qtUL.Text);
                }
                // As in the other modes, the cell is updated even when no THPs field matched the
                // label.
                zFsZCuQN6R.Items[heightEditRow].SubItems[1].Text = FgyZT5qtUL.Text;
                FgyZT5qtUL.Visible = false;
                IsSaved = false;
            }
            else if (heightModeComboBox.SelectedIndex == (int)Coord.HighEnum.FHPs)
            {
                FgyZT5qtUL.Visible = false;
                if (heightEditRow < 0 || heightEditRow >= zFsZCuQN6R.Items.Count)
                {
                    return;
                }
                // FHPs rows are matched against labels from the LabelFhp methods in the same way
                // as the THPs rows.
                if (zFsZCuQN6R.Items[heightEditRow].Text == LabelFhpH0())
                {
                    datumPar.FHPs.H0 = ParseDouble(FgyZT5qtUL.Text);
                }
                else if (zFsZCuQN6R.Items[heightEditRow].Text == LabelFhpKb())
                {
                    datumPar.FHPs.Kb = ParseDouble(FgyZT5qtUL.Text);
                }
                else if (zFsZCuQN6R.Items[heightEditRow].Text == LabelFhpKl())
                {
                    datumPar.FHPs.Kl = ParseDouble(FgyZT5qtUL.Text);
                }
                else if (zFsZCuQN6R.Items[heightEditRow].Text == LabelFhpB0())
                {
                    // B0 and L0 are stored as the typed string in szB0 and szL0 without passing
                    // through ParseDouble, so any text is kept exactly as entered.
                    datumPar.FHPs.szB0 = FgyZT5qtUL.Text;
                }
                else if (zFsZCuQN6R.Items[heightEditRow].Text == LabelFhpL0())
                {
                    datumPar.FHPs.szL0 = FgyZT5qtUL.Text;
                }
                zFsZCuQN6R.Items[heightEditRow].SubItems[1].Text = FgyZT5qtUL.Text;
                FgyZT5qtUL.Visible = false;
                // Marking the control unsaved after each committed edit lets later code detect
                // that datumPar has changed.
                IsSaved = false;
            }
        }

    }
}
