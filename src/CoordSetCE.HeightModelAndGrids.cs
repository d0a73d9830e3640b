/*
 * Three change handlers keep the height and plane settings in datumPar in step with the form's
 * combo boxes. Each one acts only when a controlling combo box holds one particular mode, and
 * otherwise does nothing. When that mode matches, it writes the new choice into datumPar through
 * its setters. For grid choices it then reads the grid header from the SysPath or GeoPath folder
 * and shows the result. Every change that reaches datumPar also sets IsSaved to false.
 */
using System;
using System.Windows.Forms;
using QUADATIA.CoordLib;

namespace QUADATIA.CoordSetCE
{
    public partial class CoordSetCE : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Rebuilds zFsZCuQN6R from datumPar.HPs, one row per parameter holding a label and the
        /// value's text. All eight rows are built every time, but only the subset that matches the
        /// selected height model is added.
        /// </summary>
        private void OnHeightModelChanged(object sender, EventArgs e)
        {
            ListViewItem hInfor;
            ListViewItem xyInfor;
            ListViewItem spheInfor;
            ListViewItem plaInfor;
            ListViewItem bronInfor;
            ListViewItem resouceInfor;
            ListViewItem mercatorInfor;
            ListViewItem kavInfor;

            // Any height mode other than Model returns at once, leaving the list, FgyZT5qtUL and
            // datumPar unchanged.
            if (heightModeComboBox.SelectedIndex == (int)Coord.HighEnum.Model)
            {
                zFsZCuQN6R.Items.Clear();

                hInfor = new ListViewItem(Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2566));
                hInfor.SubItems.Add(datumPar.HPs.A.ToString());

                xyInfor = new ListViewItem(Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2572));
                xyInfor.SubItems.Add(datumPar.HPs.B.ToString());

                spheInfor = new ListViewItem(Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2578));
                spheInfor.SubItems.Add(datumPar.HPs.C.ToString());

                plaInfor = new ListViewItem(Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2584));
                plaInfor.SubItems.Add(datumPar.HPs.D.ToString());

                bronInfor = new ListViewItem(Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2590));
                bronInfor.SubItems.Add(datumPar.HPs.E.ToString());

                resouceInfor = new ListViewItem(Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2596));
                resouceInfor.SubItems.Add(datumPar.HPs.F.ToString());

                mercatorInfor = new ListViewItem(Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2602));
                mercatorInfor.SubItems.Add(datumPar.HPs.X0.ToString());

                kavInfor = new ListViewItem(Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2610));
                kavInfor.SubItems.Add(datumPar.HPs.Y0.ToString());

                // FgyZT5qtUL is disabled and its text is cleared whatever model is chosen, even
                // None.
                FgyZT5qtUL.Enabled = false;
                FgyZT5qtUL.Text = "";

                // Casts the selected index straight to HFixEnum, so the item order in heightModelComboBox
                // must match the enum values. None, or an index with no matching case, leaves the
                // list empty.
                switch ((Coord.HFixEnum)(heightModelComboBox.SelectedIndex))
                {
                    case Coord.HFixEnum.None:
                        break;
                    case Coord.HFixEnum.E52:
                        zFsZCuQN6R.Items.Add(hInfor);
                        break;
                    // E84 and HenanKavrayskiy both show the same five rows: A, B, C, X0 and Y0.
                    // HenanE52 shows all eight.
                    case Coord.HFixEnum.E84:
                        zFsZCuQN6R.Items.Add(hInfor);
                        zFsZCuQN6R.Items.Add(xyInfor);
                        zFsZCuQN6R.Items.Add(spheInfor);
                        zFsZCuQN6R.Items.Add(mercatorInfor);
                        zFsZCuQN6R.Items.Add(kavInfor);
                        break;
                    case Coord.HFixEnum.HenanE52:
                        zFsZCuQN6R.Items.Add(hInfor);
                        zFsZCuQN6R.Items.Add(xyInfor);
                        zFsZCuQN6R.Items.Add(spheInfor);
                        zFsZCuQN6R.Items.Add(plaInfor);
                        zFsZCuQN6R.Items.Add(bronInfor);
                        zFsZCuQN6R.Items.Add(resouceInfor);
                        zFsZCuQN6R.Items.Add(mercatorInfor);
                        zFsZCuQN6R.Items.Add(kavInfor);
                        break;
                    case Coord.HFixEnum.HenanKavrayskiy:
                        zFsZCuQN6R.Items.Add(hInfor);
                        zFsZCuQN6R.Items.Add(xyInfor);
                        zFsZCuQN6R.Items.Add(spheInfor);
                        zFsZCuQN6R.Items.Add(mercatorInfor);
                        zFsZCuQN6R.Items.Add(kavInfor);
                        break;
                }

                zFsZCuQN6R.Refresh();
                // setGuojiaFlag gets the same raw index that the switch casts. It runs after the
                // list is rebuilt, so it also runs for None.
                datumPar.setGuojiaFlag(heightModelComboBox.SelectedIndex);
                IsSaved = false;
            }
        }

        private void OnZoneGridChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected. Returning early here stops
            // SelectedItem, which is then null, from reaching ToString.
            if (zoneGridComboBox.SelectedIndex == -1)
            {
                return;
            }
            // The zone grid is applied only while the plane option is ppsysP90. The id is stored
            // before datumPar is passed by ref to GetXYGridHead, and the grid is displayed only
            // after that call returns.
            if (optionComboBox.SelectedIndex == (int)Coord.PaneEnum.ppsysP90)
            {
                datumPar.setGeoId(zoneGridComboBox.SelectedItem.ToString());
                DatumReader.GetXYGridHead(GeoPath, ref datumPar);
                ShowFixGrid(planeParamListView);
                IsSaved = false;
            }
        }

        private void OnHeightGridChanged(object sender, EventArgs e)
        {
            // Height grid changes matter only in HFixGrid mode.
            if (heightModeComboBox.SelectedIndex == (int)Coord.HighEnum.HFixGrid)
            {
                // Index 0 counts as no grid chosen, just like -1, so both go to the clearing
                // branch.
                if (paramFileComboBox.SelectedIndex > 0)
                {
                    datumPar.setHGridId(paramFileComboBox.SelectedItem.ToString());
                    DatumReader.GetHGridHead(SysPath, ref datumPar);
                    ShowFixGrid();
                    IsSaved = false;
                }
                else
                {
                    // Blanks the value column of every row but keeps the rows themselves. Each row
                    // needs a second sub-item, which the rows built in OnHeightModelChanged have.
                    for (int i = 0; i < zFsZCuQN6R.Items.Count; i++)
                    {
                        zFsZCuQN6R.Items[i].SubItems[1].Text = "";
                    }
                    // The grid id is reset to an empty string, so the cleared state is stored in
                    // datumPar and is not only shown on screen.
                    datumPar.setHGridId("");
                    IsSaved = false;
                }
            }
        }
    }
}
