/*
 * Commits the text typed into the inline editor WnBZ3v7tbZ to both the plane-parameter list and
 * datumPar. The combo box's selected plane option picks the parameter set that receives the value:
 * FPs, TFPs or FFPs. planeEditRow picks the list row. That row's first column holds the parameter
 * name, which is matched against label methods to choose the field. The second column then shows
 * the typed text, the editor is hidden, and IsSaved is cleared to mark unsaved changes.
 */
using System;
using System.Windows.Forms;
using QUADATIA.CoordLib;

namespace QUADATIA.CoordSetCE
{
    /// <summary>
    /// 坐标系参数控件类
    /// </summary>
    public partial class CoordSetCE : UserControl
    {
        #region 编辑结果提交
        /// <summary>
        /// Writes a numeric field through ParseDouble. szT is the one field stored as the raw text.
        /// </summary>
        private void ApplyEditValue()
        {
            //编辑框未显示则无需处理
            if (!WnBZ3v7tbZ.Visible) return;

            // An empty entry leaves the row and datumPar untouched and keeps the editor visible.
            if (WnBZ3v7tbZ.Text == "") return;

            // SelectedIndex is compared with Coord.PaneEnum values cast to int, so the combo box
            // items must keep the enum's order.
            if (this.optionComboBox.SelectedIndex == (int)Coord.PaneEnum.ppsysDRF)//平面重心基准////////////////
            {
                // The editor is hidden before the row is checked, so an out-of-range planeEditRow
                // still closes it.
                WnBZ3v7tbZ.Visible = false;
                if (planeEditRow >= 0 && planeEditRow < planeParamListView.Items.Count)
                {
                    ListViewItem item = planeParamListView.Items[planeEditRow];
                    string parName = item.SubItems[0].Text;
                    // The first matching name wins. A name matching no label leaves datumPar
                    // unchanged, but the cell text below is still replaced.
                    if (parName == LabelFpDX())
                        datumPar.FPs.DX = ParseDouble(this.WnBZ3v7tbZ.Text);
                    else if (parName == LabelFpDY())
                        datumPar.FPs.DY = ParseDouble(this.WnBZ3v7tbZ.Text);
                    else if (parName == LabelFpK())
                        datumPar.FPs.K = ParseDouble(this.WnBZ3v7tbZ.Text);
                    else if (parName == LabelFpT())
                        datumPar.FPs.szT = this.WnBZ3v7tbZ.Text;

                    // The cell shows the text exactly as typed, not the parsed number.
                    item.SubItems[1].Text = this.WnBZ3v7tbZ.Text;
                    WnBZ3v7tbZ.Visible = false;
                }
                // In this branch IsSaved is cleared even when planeEditRow was out of range.
                IsSaved = false;
            }
            else if (this.optionComboBox.SelectedIndex == (int)Coord.PaneEnum.ppsysCGCS2000)//椭球重心基准////////////////
            {
                WnBZ3v7tbZ.Visible = false;
                // Unlike the first branch, an out-of-range row returns here before IsSaved is
                // changed.
                if (planeEditRow < 0 || planeEditRow >= planeParamListView.Items.Count) return;

                ListViewItem item = planeParamListView.Items[planeEditRow];
                string parName = item.SubItems[0].Text;
                // This branch and the last one compare against the same six label methods. They
                // differ only in writing TFPs versus FFPs.
                if (parName == A168cbTmuc89624AJV9())
                    datumPar.TFPs.DX = ParseDouble(this.WnBZ3v7tbZ.Text);
                else if (parName == h65dlsTE3mgVBbVBML3())
                    datumPar.TFPs.DY = ParseDouble(this.WnBZ3v7tbZ.Text);
                else if (parName == sSNrwnTpV4PUrgEmHXw())
                    datumPar.TFPs.K = ParseDouble(this.WnBZ3v7tbZ.Text);
                else if (parName == xWkE7lT6KOBag4HdNMV())
                {
                    ToRadian(1, this.WnBZ3v7tbZ.Text, true);
                    // szT keeps the typed text rather than a converted value.
                    datumPar.TFPs.szT = this.WnBZ3v7tbZ.Text;
                }
                else if (parName == L4MfjqT0mvpYoUdMsw4())
                    datumPar.TFPs.X0 = ParseDouble(this.WnBZ3v7tbZ.Text);
                else if (parName == cNoP1cTfH2UJq23XyXN())
                    datumPar.TFPs.Y0 = ParseDouble(this.WnBZ3v7tbZ.Text);

                // The displayed value is the raw editor text, matching what the first branch does.
                item.SubItems[1].Text = this.WnBZ3v7tbZ.Text;
                WnBZ3v7tbZ.Visible = false;
                IsSaved = false;
            }
            else if (this.optionComboBox.SelectedIndex == (int)Coord.PaneEnum.ppsysWGS84)//固定基准/////////////////
            {
                WnBZ3v7tbZ.Visible = false;
                if (planeEditRow < 0 || planeEditRow >= planeParamListView.Items.Count) return;

                ListViewItem item = planeParamListView.Items[planeEditRow];
                string parName = item.SubItems[0].Text;
                // Same name matching as the previous branch, but the values go to datumPar.FFPs.
                if (parName == A168cbTmuc89624AJV9())
                    datumPar.FFPs.DX = ParseDouble(this.WnBZ3v7tbZ.Text);
                else if (parName == h65dlsTE3mgVBbVBML3())
                    datumPar.FFPs.DY = ParseDouble(this.WnBZ3v7tbZ.Text);
                else if (parName == sSNrwnTpV4PUrgEmHXw())
                    datumPar.FFPs.K = ParseDouble(this.WnBZ3v7tbZ.Text);
                else if (parName == xWkE7lT6KOBag4HdNMV())
                {
                    ToRadian(1, this.WnBZ3v7tbZ.Text, true);
                    datumPar.FFPs.szT = this.WnBZ3v7tbZ.Text;
                }
                else if (parName == L4MfjqT0mvpYoUdMsw4())
                    datumPar.FFPs.X0 = ParseDouble(this.WnBZ3v7tbZ.Text);
                else if (parName == cNoP1cTfH2UJq23XyXN())
                    datumPar.FFPs.Y0 = ParseDouble(this.WnBZ3v7tbZ.Text);

                item.SubItems[1].Text = this.WnBZ3v7tbZ.Text;
                WnBZ3v7tbZ.Visible = false;
                // Any accepted edit marks the parameters as unsaved, whichever field was changed.
                IsSaved = false;
            }
        }
        #endregion
    }
}
