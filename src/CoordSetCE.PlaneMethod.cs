/*
 * Rebuilds the plane-parameter area of the control whenever the plane method combo box changes.
 * The handler first hides and empties every parameter view. It then fills the one view that
 * matches the selected pane kind: shift, scale and rotation rows from the datum record, grid
 * header rows plus a zone grid chooser, or the polynomial-fit editor. CreateRow and AddRows build
 * caption/value rows and append them to the list, which the handler has already cleared. Finally
 * the handler records the chosen kind on the datum record and marks the control unsaved.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace QUADATIA.CoordSetCE
{
    public partial class CoordSetCE : UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPlaneMethodChanged(object sender, EventArgs e)
        {
            ApplyEditValue();
            // Every view is reset before the switch, so each case only turns on what it uses. A
            // selection that matches none of the five cases leaves all views hidden and the list
            // empty.
            SetVisible(planeParamListView, false);
            SetVisible(polyFitEditor, false);
            SetVisible(zoneGridLabel, false);
            SetVisible(zoneGridComboBox, false);
            ClearListViewItems(GetListViewItems(planeParamListView));
            // WnBZ3v7tbZ is hidden and blanked here, and none of the cases below shows it again.
            SetVisible(WnBZ3v7tbZ, false);
            SetText(WnBZ3v7tbZ, "");

            // The combo box index is cast directly to PaneEnum, so the order of the combo items
            // must match the enum values.
            switch ((QUADATIA.CoordLib.Coord.PaneEnum)GetSelectedIndex(optionComboBox))
            {
                case QUADATIA.CoordLib.Coord.PaneEnum.ppsysDRF:
                {
                    ListViewItem deltaX = CreateRow(LabelFpDX(), datumPar.FPs.DX.ToString());
                    ListViewItem deltaY = CreateRow(LabelFpDY(), datumPar.FPs.DY.ToString());
                    ListViewItem scale = CreateRow(LabelFpK(), datumPar.FPs.K.ToString());
                    ListViewItem rotation = CreateRow(LabelFpT(), datumPar.FPs.szT);
                    // Rows are appended in argument order, so rotation is listed above scale,
                    // unlike the order in which they were created.
                    AddRows(deltaX, deltaY, rotation, scale);
                    SetVisible(planeParamListView, true);
                    break;
                }
                case QUADATIA.CoordLib.Coord.PaneEnum.ppsysCGCS2000:
                {
                    // Uses the same six labels as the WGS84 case but reads its values from TFPs
                    // instead of FFPs.
                    ListViewItem deltaX = CreateRow(A168cbTmuc89624AJV9(), datumPar.TFPs.DX.ToString());
                    ListViewItem deltaY = CreateRow(h65dlsTE3mgVBbVBML3(), datumPar.TFPs.DY.ToString());
                    ListViewItem scale = CreateRow(sSNrwnTpV4PUrgEmHXw(), datumPar.TFPs.K.ToString());
                    ListViewItem rotation = CreateRow(xWkE7lT6KOBag4HdNMV(), datumPar.TFPs.szT);
                    ListViewItem originX = CreateRow(L4MfjqT0mvpYoUdMsw4(), datumPar.TFPs.X0.ToString());
                    ListViewItem originY = CreateRow(cNoP1cTfH2UJq23XyXN(), datumPar.TFPs.Y0.ToString());
                    AddRows(deltaX, deltaY, rotation, scale, originX, originY);
                    SetVisible(planeParamListView, true);
                    break;
                }
                case QUADATIA.CoordLib.Coord.PaneEnum.ppsysP90:
                {
                    // All nine rows come from the header of datumPar.pHFixGrid; the grid name
                    // result is cast to string.
                    ListViewItem gridFile = CreateRow(LabelGridFile(), (string)GetHeadName(datumPar.pHFixGrid));
                    ListViewItem minLat = CreateRow(LabelMinLat(), GetHeadGLAMN(datumPar.pHFixGrid).ToString());
                    ListViewItem minLon = CreateRow(LabelMinLon(), GetHeadGLOMN(datumPar.pHFixGrid).ToString());
                    ListViewItem maxLat = CreateRow(LabelMaxLat(), GetHeadGLAMX(datumPar.pHFixGrid).ToString());
                    ListViewItem maxLon = CreateRow(LabelMaxLon(), GetHeadGLOMX(datumPar.pHFixGrid).ToString());
                    ListViewItem rowCount = CreateRow(LabelRowCount(), GetHeadNLA(datumPar.pHFixGrid).ToString());
                    ListViewItem colCount = CreateRow(LabelColCount(), GetHeadNLO(datumPar.pHFixGrid).ToString());
                    ListViewItem latStep = CreateRow(LabelLatStep(), GetHeadDLA(datumPar.pHFixGrid).ToString());
                    ListViewItem lonStep = CreateRow(LabelLonStep(), GetHeadDLO(datumPar.pHFixGrid).ToString());
                    // The step rows are placed before the row and column counts.
                    AddRows(gridFile, minLat, minLon, maxLat, maxLon, latStep, lonStep, rowCount, colCount);

                    // Selects the stored zone grid, or the first entry when it is not listed, only
                    // when the list has entries; setting index 0 on an empty list would fail.
                    if (GetComboItemCount(GetComboItems(zoneGridComboBox)) > 0)
                    {
                        SetSelectedIndex(zoneGridComboBox, Math.Max(0, zoneGridComboBox.Items.IndexOf(datumPar.mDZone)));
                    }

                    SetVisible(planeParamListView, true);
                    SetVisible(zoneGridLabel, true);
                    SetVisible(zoneGridComboBox, true);
                    break;
                }
                case QUADATIA.CoordLib.Coord.PaneEnum.ppsysWGS84:
                {
                    ListViewItem deltaX = CreateRow(A168cbTmuc89624AJV9(), datumPar.FFPs.DX.ToString());
                    ListViewItem deltaY = CreateRow(h65dlsTE3mgVBbVBML3(), datumPar.FFPs.DY.ToString());
                    ListViewItem scale = CreateRow(sSNrwnTpV4PUrgEmHXw(), datumPar.FFPs.K.ToString());
                    ListViewItem rotation = CreateRow(xWkE7lT6KOBag4HdNMV(), datumPar.FFPs.szT);
                    ListViewItem originX = CreateRow(L4MfjqT0mvpYoUdMsw4(), datumPar.FFPs.X0.ToString());
                    ListViewItem originY = CreateRow(cNoP1cTfH2UJq23XyXN(), datumPar.FFPs.Y0.ToString());
                    AddRows(deltaX, deltaY, rotation, scale, originX, originY);
                    SetVisible(planeParamListView, true);
                    break;
                }
                case QUADATIA.CoordLib.Coord.PaneEnum.ppsysCRS80:
                    // Assigning PolyFit before ShowEditorUI lets the editor display this datum's
                    // fit. This case adds no list rows.
                    polyFitEditor.PolyFit = datumPar.PolyFit;
                    ShowEditorUI(polyFitEditor);
                    SetVisible(polyFitEditor, true);
                    break;
            }

            // The list is refreshed even in the CRS80 case, where it is hidden and empty.
            RefreshControl(planeParamListView);
            // The selected index is stored on datumPar only after the views are rebuilt.
            SetPaneModel(datumPar, GetSelectedIndex(optionComboBox));
            // Any change of method marks the settings as unsaved.
            IsSaved = false;
        }

        /// <summary>
        /// The caption arrives as an object from the label methods and is cast to string for the
        /// first column. The value becomes the single sub-item, shown as the second column.
        /// </summary>
        private ListViewItem CreateRow(object caption, string value)
        {
            ListViewItem item = new ListViewItem((string)caption);
            AddSubItem(GetSubItems(item), value);
            return item;
        }

        /// <summary>
        /// Each row is appended to the end of planeParamListView in the order given. Duplicates are
        /// avoided only because the handler clears the list first.
        /// </summary>
        private void AddRows(params ListViewItem[] rows)
        {
            foreach (ListViewItem row in rows)
            {
                AddListViewItem(GetListViewItems(planeParamListView), row);
            }
        }
    }
}
