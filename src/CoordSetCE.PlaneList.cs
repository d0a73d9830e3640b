/*
 * Handles selection changes in the plane-parameter list by moving one in-place text editor,
 * WnBZ3v7tbZ, over the value column of the selected row, and by writing the edited text back when
 * the event fires with nothing selected. The branch depends on optionComboBox.SelectedIndex: the
 * ppsysDRF pane writes into datumPar.FPs, ppsysCGCS2000 into datumPar.TFPs, ppsysWGS84 into
 * datumPar.FFPs, and ppsysP90 only hides the editor. The editRow field carries the row being
 * edited from the event that opens the editor to the one that commits it. Every commit also clears
 * IsSaved.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using QUADATIA.CoordLib;

namespace QUADATIA.CoordSetCE
{
    public partial class CoordSetCE : UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPlaneParamSelectionChanged(object sender, EventArgs e)
        {
            // Any exception thrown while parsing or indexing the list is caught below and shown
            // through ShowMessage. Fields assigned before the throw keep their new values.
            try
            {
                // Each editable pane repeats two steps in the same order: commit the pending edit,
                // then open the editor on the newly selected row. The commit must run first,
                // because opening overwrites editRow and the editor text that the commit reads.
                if (optionComboBox.SelectedIndex == (int)Coord.PaneEnum.ppsysDRF)
                {
                    // The editor is hidden first so that it stays hidden when no row ends up
                    // selected. The open step below shows it again.
                    WnBZ3v7tbZ.Visible = false;
                    // A commit needs a recorded row that still exists in the list and an event
                    // with nothing selected. The range check stops a stale editRow from indexing
                    // past a list that now has fewer rows.
                    if (
                        editRow >= 0
                        && editRow < planeParamListView.Items.Count
                        && planeParamListView.SelectedIndices.Count == 0
                    )
                    {
                        // Only in this pane is an empty editor replaced by a fixed text from the
                        // string table before it is stored.
                        if (WnBZ3v7tbZ.Text == "")
                        {
                            WnBZ3v7tbZ.Text = Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2618);
                        }
                        // The row is identified by its first-column caption, compared with the
                        // label methods. A caption that matches none of them still gets its
                        // displayed value updated below, but no datumPar field changes.
                        string key = planeParamListView.Items[editRow].SubItems[0].Text;
                        if (key == LabelFpDX())
                        {
                            datumPar.FPs.DX = ParseValue(WnBZ3v7tbZ.Text);
                        }
                        else if (key == LabelFpDY())
                        {
                            datumPar.FPs.DY = ParseValue(WnBZ3v7tbZ.Text);
                        }
                        else if (key == LabelFpK())
                        {
                            datumPar.FPs.K = ParseValue(WnBZ3v7tbZ.Text);
                        }
                        else if (key == LabelFpT())
                        {
                            // szT stores the raw text and is not passed through ParseValue.
                            datumPar.FPs.szT = WnBZ3v7tbZ.Text;
                        }
                        // The value cell is refreshed before the editor is emptied, so the list
                        // shows what was just written into datumPar.
                        planeParamListView.Items[editRow].SubItems[1].Text = WnBZ3v7tbZ.Text;
                        WnBZ3v7tbZ.Text = "";
                        WnBZ3v7tbZ.Visible = false;
                        // IsSaved is cleared on every commit, even when the text did not change.
                        IsSaved = false;
                    }
                    if (planeParamListView.SelectedIndices.Count > 0)
                    {
                        WnBZ3v7tbZ.Visible = true;
                        // Only the first selected index is used. With several rows selected, the
                        // rest are ignored.
                        int index = planeParamListView.SelectedIndices[0];
                        // The editor is fitted to the value column. For example, column widths of
                        // 120 and 100, a list at (10, 20) and an item Bounds.Y of 34 give a width
                        // of 95 and a location of (137, 58).
                        WnBZ3v7tbZ.Width = planeParamListView.Columns[1].Width - 5;
                        WnBZ3v7tbZ.Location = new Point(
                            planeParamListView.Location.X + planeParamListView.Columns[0].Width + 7,
                            planeParamListView.Location.Y + planeParamListView.Items[index].Bounds.Y + 4
                        );
                        WnBZ3v7tbZ.Text = planeParamListView.Items[index].SubItems[1].Text;
                        // editRow is what the next commit reads. planeEditRow receives the same
                        // index.
                        editRow = index;
                        planeEditRow = index;
                    }
                }
                else if (optionComboBox.SelectedIndex == (int)Coord.PaneEnum.ppsysCGCS2000)
                {
                    WnBZ3v7tbZ.Visible = false;
                    if (
                        editRow >= 0
                        && editRow < planeParamListView.Items.Count
                        && planeParamListView.SelectedIndices.Count == 0
                    )
                    {
                        // This is the same commit as the DRF pane, but it targets TFPs, uses the
                        // plain label methods and adds X0 and Y0. No default replaces empty text,
                        // so ParseValue receives whatever the editor holds.
                        string key = planeParamListView.Items[editRow].SubItems[0].Text;
                        if (key == LabelDX())
                        {
                            datumPar.TFPs.DX = ParseValue(WnBZ3v7tbZ.Text);
                        }
                        else if (key == LabelDY())
                        {
                            datumPar.TFPs.DY = ParseValue(WnBZ3v7tbZ.Text);
                        }
                        else if (key == LabelK())
                        {
                            datumPar.TFPs.K = ParseValue(WnBZ3v7tbZ.Text);
                        }
                        else if (key == LabelT())
                        {
                            // ToRadian is called before szT is assigned, and its result is not
                            // used.
                            ToRadian(1, WnBZ3v7tbZ.Text, true);
                            datumPar.TFPs.szT = WnBZ3v7tbZ.Text;
                        }
                        else if (key == LabelX0())
                        {
                            datumPar.TFPs.X0 = ParseValue(WnBZ3v7tbZ.Text);
                        }
                        else if (key == LabelY0())
                        {
                            datumPar.TFPs.Y0 = ParseValue(WnBZ3v7tbZ.Text);
                        }
                        planeParamListView.Items[editRow].SubItems[1].Text = WnBZ3v7tbZ.Text;
                        WnBZ3v7tbZ.Text = "";
                        WnBZ3v7tbZ.Visible = false;
                        IsSaved = false;
                    }
                    if (planeParamListView.SelectedIndices.Count > 0)
                    {
                        WnBZ3v7tbZ.Visible = true;
                        int index = planeParamListView.SelectedIndices[0];
                        WnBZ3v7tbZ.Width = planeParamListView.Columns[1].Width - 5;
                        WnBZ3v7tbZ.Location = new Point(
                            planeParamListView.Location.X + planeParamListView.Columns[0].Width + 7,
                            planeParamListView.Location.Y + planeParamListView.Items[index].Bounds.Y + 4
                        );
                        WnBZ3v7tbZ.Text = planeParamListView.Items[index].SubItems[1].Text;
                        editRow = index;
                        planeEditRow = index;
                    }
                }
                else if (optionComboBox.SelectedIndex == (int)Coord.PaneEnum.ppsysP90)
                {
                    // The P90 pane only hides the editor. A pending editRow is neither committed
                    // nor cleared here.
                    WnBZ3v7tbZ.Visible = false;
                }
                else if (optionComboBox.SelectedIndex == (int)Coord.PaneEnum.ppsysWGS84)
                {
                    WnBZ3v7tbZ.Visible = false;
                    if (
                        editRow >= 0
                        && editRow < planeParamListView.Items.Count
                        && planeParamListView.SelectedIndices.Count == 0
                    )
                    {
                        // The WGS84 pane matches the same six captions as the CGCS2000 pane but
                        // writes into FFPs.
                        string key = planeParamListView.Items[editRow].SubItems[0].Text;
                        if (key == LabelDX())
                        {
                            datumPar.FFPs.DX = ParseValue(WnBZ3v7tbZ.Text);
                        }
                        else if (key == LabelDY())
                        {
                            datumPar.FFPs.DY = ParseValue(WnBZ3v7tbZ.Text);
                        }
                        else if (key == LabelK())
                        {
                            datumPar.FFPs.K = ParseValue(WnBZ3v7tbZ.Text);
                        }
                        else if (key == LabelT())
                        {
                            ToRadian(1, WnBZ3v7tbZ.Text, true);
                            datumPar.FFPs.szT = WnBZ3v7tbZ.Text;
                        }
                        else if (key == LabelX0())
                        {
                            datumPar.FFPs.X0 = ParseValue(WnBZ3v7tbZ.Text);
                        }
                        else if (key == LabelY0())
                        {
                            datumPar.FFPs.Y0 = ParseValue(WnBZ3v7tbZ.Text);
                        }
                        planeParamListView.Items[editRow].SubItems[1].Text = WnBZ3v7tbZ.Text;
                        WnBZ3v7tbZ.Text = "";
                        WnBZ3v7tbZ.Visible = false;
                        IsSaved = false;
                    }
                    if (planeParamListView.SelectedIndices.Count > 0)
                    {
                        // Opening the editor here works as in the other panes: it takes the first
                        // selected index, fits the editor to the value column, copies the cell
                        // text in and records the row in editRow.
                        WnBZ3v7tbZ.Visible = true;
                        int index = planeParamListView.SelectedIndices[0];
                        WnBZ3v7tbZ.Width = planeParamListView.Columns[1].Width - 5;
                        WnBZ3v7tbZ.Location = new Point(
                            planeParamListView.Location.X + planeParamListView.Columns[0].Width + 7,
                            planeParamListView.Location.Y + planeParamListView.Items[index].Bounds.Y + 4
                        );
                        WnBZ3v7tbZ.Text = planeParamListView.Items[index].SubItems[1].Text;
                        editRow = index;
                        planeEditRow = index;
                    }
                }
            }
            catch (Exception)
            {
                // The error text comes from ErrorText. The editor's visibility and text stay
                // wherever the failing step left them.
                ShowMessage(ErrorText());
            }
        }
    }
}
