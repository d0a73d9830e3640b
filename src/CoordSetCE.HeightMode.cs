/*
 * Rebuilds the datum dialog's height section whenever the height mode selection changes. The
 * selected combo index is cast to Coord.HighEnum, and that mode decides which helper controls are
 * shown and which parameter rows from datumPar fill the list zFsZCuQN6R. The Model and HFixGrid
 * branches go on to call the model and grid handlers so that dependent display is refreshed too.
 * Last, the chosen mode is written back to datumPar and the control is marked unsaved.
 */
using System;
using System.Windows.Forms;
using QUADATIA.CoordLib;

namespace QUADATIA.CoordSetCE
{
    public partial class CoordSetCE : UserControl
    {
        private void OnHeightModeChanged(object sender, EventArgs e)
        {
            // Runs before the list is cleared or any visibility changes, so it still sees the rows
            // and state of the previous mode.
            SetValueToGridView();
            this.zFsZCuQN6R.Items.Clear();
            this.FgyZT5qtUL.Visible = false;
            this.FgyZT5qtUL.Text = "";

            // The index is cast straight to the enum, so each item position in heightModeComboBox
            // stands for the enum value with that number. An index matching no case skips the
            // switch: the list stays empty and the other controls keep their visibility.
            Coord.HighEnum highMode = (Coord.HighEnum)this.heightModeComboBox.SelectedIndex;
            switch (highMode)
            {
                case Coord.HighEnum.None:
                    this.heightGridLabel.Visible = false;
                    this.heightModelComboBox.Visible = false;
                    this.paramFileComboBox.Visible = false;
                    break;
                case Coord.HighEnum.Model:
                    this.heightGridLabel.Visible = true;
                    this.heightModelComboBox.Visible = true;
                    // Restores the model selection stored in datumPar before the model handler
                    // reads it.
                    this.heightModelComboBox.SelectedIndex = datumPar.ModelIndex;
                    // Called directly so the model-dependent display is rebuilt whether or not the
                    // index assignment raised a change event.
                    OnHeightModelChanged(this, e);
                    this.paramFileComboBox.Visible = false;
                    break;
                case Coord.HighEnum.THPs:
                    {
                        // Five label/value rows: the height constant H0, the two slopes Kb and Kl,
                        // and the origin northing and easting. Values use ToString, so they follow
                        // the current culture's number format.
                        ListViewItem heightItem = new ListViewItem(LabelThpH0());
                        heightItem.SubItems.Add(datumPar.THPs.H0.ToString());
                        ListViewItem slopeBItem = new ListViewItem(LabelThpKb());
                        slopeBItem.SubItems.Add(datumPar.THPs.Kb.ToString());
                        ListViewItem slopeLItem = new ListViewItem(LabelThpKl());
                        slopeLItem.SubItems.Add(datumPar.THPs.Kl.ToString());
                        ListViewItem northItem = new ListViewItem(LabelThpN0());
                        northItem.SubItems.Add(datumPar.THPs.N0.ToString());
                        ListViewItem eastItem = new ListViewItem(LabelThpE0());
                        eastItem.SubItems.Add(datumPar.THPs.E0.ToString());

                        this.heightGridLabel.Visible = false;
                        this.heightModelComboBox.Visible = false;
                        this.paramFileComboBox.Visible = false;

                        this.zFsZCuQN6R.Items.Add(heightItem);
                        this.zFsZCuQN6R.Items.Add(slopeBItem);
                        this.zFsZCuQN6R.Items.Add(slopeLItem);
                        this.zFsZCuQN6R.Items.Add(northItem);
                        this.zFsZCuQN6R.Items.Add(eastItem);
                    }
                    break;
                case Coord.HighEnum.HFixGrid:
                    {
                        // Every grid row has an empty label column; only the value subitem carries
                        // data.
                        ListViewItem fileItem = new ListViewItem("");
                        fileItem.SubItems.Add(datumPar.pHFixGrid.FileName);
                        ListViewItem minLatItem = new ListViewItem("");
                        minLatItem.SubItems.Add(datumPar.pHFixGrid.MinLat);
                        ListViewItem minLonItem = new ListViewItem("");
                        minLonItem.SubItems.Add(datumPar.pHFixGrid.MinLon);
                        ListViewItem maxLatItem = new ListViewItem("");
                        maxLatItem.SubItems.Add(datumPar.pHFixGrid.MaxLat);
                        ListViewItem maxLonItem = new ListViewItem("");
                        maxLonItem.SubItems.Add(datumPar.pHFixGrid.MaxLon);
                        ListViewItem rowItem = new ListViewItem("");
                        rowItem.SubItems.Add(datumPar.pHFixGrid.RowCount.ToString());
                        ListViewItem colItem = new ListViewItem("");
                        colItem.SubItems.Add(datumPar.pHFixGrid.ColCount.ToString());
                        ListViewItem latIntervalItem = new ListViewItem("");
                        latIntervalItem.SubItems.Add(datumPar.pHFixGrid.LatInterval);
                        ListViewItem lonIntervalItem = new ListViewItem("");
                        lonIntervalItem.SubItems.Add(datumPar.pHFixGrid.LonInterval);

                        this.heightGridLabel.Visible = true;
                        this.heightModelComboBox.Visible = false;
                        this.paramFileComboBox.Visible = true;

                        // The add order differs from the creation order: the two interval rows
                        // come before the row and column counts. The nine rows therefore display
                        // as file, extents, intervals, counts.
                        this.zFsZCuQN6R.Items.Add(fileItem);
                        this.zFsZCuQN6R.Items.Add(minLatItem);
                        this.zFsZCuQN6R.Items.Add(minLonItem);
                        this.zFsZCuQN6R.Items.Add(maxLatItem);
                        this.zFsZCuQN6R.Items.Add(maxLonItem);
                        this.zFsZCuQN6R.Items.Add(latIntervalItem);
                        this.zFsZCuQN6R.Items.Add(lonIntervalItem);
                        this.zFsZCuQN6R.Items.Add(rowItem);
                        this.zFsZCuQN6R.Items.Add(colItem);

                        // With no entries in paramFileComboBox, no file is selected and the grid
                        // handler is not called.
                        if (this.paramFileComboBox.Items.Count > 0)
                        {
                            if (datumPar.HFixGridFile != "")
                            {
                                // Shows the file stored in datumPar, then runs the grid handler
                                // explicitly so the grid display matches that file.
                                this.paramFileComboBox.Text = datumPar.HFixGridFile;
                                OnHeightGridChanged(sender, e);
                            }
                            else
                            {
                                // No stored file, so the first listed file is selected by default.
                                this.paramFileComboBox.SelectedIndex = 0;
                            }
                        }
                    }
                    break;
                case Coord.HighEnum.FHPs:
                    {
                        // Same layout as the THPs rows, except that the origin is given as B0/L0,
                        // which are already strings (szB0, szL0).
                        ListViewItem heightItem = new ListViewItem(LabelFhpH0());
                        heightItem.SubItems.Add(datumPar.FHPs.H0.ToString());
                        ListViewItem slopeBItem = new ListViewItem(LabelFhpKb());
                        slopeBItem.SubItems.Add(datumPar.FHPs.Kb.ToString());
                        ListViewItem slopeLItem = new ListViewItem(LabelFhpKl());
                        slopeLItem.SubItems.Add(datumPar.FHPs.Kl.ToString());
                        ListViewItem originBItem = new ListViewItem(LabelFhpB0());
                        originBItem.SubItems.Add(datumPar.FHPs.szB0);
                        ListViewItem originLItem = new ListViewItem(LabelFhpL0());
                        originLItem.SubItems.Add(datumPar.FHPs.szL0);

                        this.heightGridLabel.Visible = false;
                        this.heightModelComboBox.Visible = false;
                        this.paramFileComboBox.Visible = false;

                        this.zFsZCuQN6R.Items.Add(heightItem);
                        this.zFsZCuQN6R.Items.Add(slopeBItem);
                        this.zFsZCuQN6R.Items.Add(slopeLItem);
                        this.zFsZCuQN6R.Items.Add(originBItem);
                        this.zFsZCuQN6R.Items.Add(originLItem);
                    }
                    break;
            }
            // Redraws the list once after every row for the new mode has been added.
            this.zFsZCuQN6R.Refresh();
            // The mode is stored only after the UI is rebuilt, so the handlers called above still
            // see the previous HighMode in datumPar.
            datumPar.HighMode = highMode;
            // Set on every mode change, even when the same mode is chosen again.
            IsSaved = false;
        }
    }
}
