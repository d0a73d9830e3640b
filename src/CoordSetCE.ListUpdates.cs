/*
 * Fills the height-mode, height-model and parameter-file combo boxes and shows projection
 * parameters from `datumPar` in the `uAcZvIG2RX` list view. The height lists get fixed text
 * entries plus the names of matching files found in `SysPath`, then select the entry that
 * `datumPar` records. `ParUpdate` writes `datumPar.PPs` values into the second column of the list
 * rows, choosing the rows by the projection selected in `typeComboBox`.
 */
using System.Windows.Forms;
using System.IO;

using QUADATIA.CoordLib;

namespace QUADATIA.CoordSetCE
{
    public partial class CoordSetCE : UserControl
    {
        private void FillHeightLists()
        {
            // Clearing first keeps repeated calls from piling up duplicate entries.
            heightModeComboBox.Items.Clear();
            heightModeComboBox.Items.Add(NoneText());
            heightModeComboBox.Items.Add(ModeText1());
            heightModeComboBox.Items.Add(ModeText2());
            heightModeComboBox.Items.Add(ModeText3());
            heightModeComboBox.Items.Add(ModeText4());
            // `FitMode` is used directly as an index into the five entries just added, so it must
            // be 0 to 4, or setting `SelectedIndex` throws `ArgumentOutOfRangeException`.
            heightModeComboBox.SelectedIndex = datumPar.FitMode;

            // `GetFiles` returns an empty array when nothing matches a pattern, but throws
            // `DirectoryNotFoundException` if `SysPath` does not exist.
            DirectoryInfo dirInfo = new DirectoryInfo(SysPath);
            FileInfo[] fArrary = dirInfo.GetFiles(QUADATIA.CoordLib.Coord.Common.InitCoord.ellFileName);
            FileInfo[] f2Array = dirInfo.GetFiles(QUADATIA.CoordLib.Coord.Common.InitCoord.G2BinFileName);

            FileInfo[] f31Array = dirInfo.GetFiles(QUADATIA.CoordLib.Coord.Common.InitCoord.S7BinFileName);
            FileInfo[] f32Array = dirInfo.GetFiles(QUADATIA.CoordLib.Coord.Common.InitCoord.S7BurshawFileName);

            // The list order is the none entry, then matches for `G2BinFileName`, `ellFileName`,
            // `S7BinFileName` and `S7BurshawFileName` in turn; a file matching two patterns is
            // listed twice.
            paramFileComboBox.Items.Clear();
            paramFileComboBox.Items.Add(NoneText());

            foreach(FileInfo fi in f2Array)
            {
                paramFileComboBox.Items.Add(fi.Name);
            }

            foreach(FileInfo fi in fArrary)
            {
                paramFileComboBox.Items.Add(fi.Name);
            }

            foreach(FileInfo fi in f31Array)
            {
                paramFileComboBox.Items.Add(fi.Name);
            }

            foreach (FileInfo fi in f32Array)
            {
                paramFileComboBox.Items.Add(fi.Name);
            }

            // The count is always at least 1 because of the none entry, so this branch always
            // runs.
            if (paramFileComboBox.Items.Count > 0)
            {
                // An empty `FileName` falls back to index 0, the none entry.
                if (datumPar.FileName != "")
                    paramFileComboBox.Text = datumPar.FileName;
                else
                    paramFileComboBox.SelectedIndex = 0;
            }
        }

        private void FillHeightModelList()
        {
            heightModelComboBox.Items.Clear();
            heightModelComboBox.Items.Add(NoneText());
            heightModelComboBox.Items.Add(TypeText1());
            heightModelComboBox.Items.Add(TypeText2());
            heightModelComboBox.Items.Add(TypeText3());
            // `TransMode` must be 0 to 3 to index the four entries.
            heightModelComboBox.SelectedIndex = datumPar.TransMode;
        }

        private void ParUpdate()
        {
            // This relies on the combo box items being in the same order as the enum values; an
            // index that matches none of the cases leaves every row unchanged.
            QUADATIA.CoordLib.Coord.ProjectionEnum projection = (QUADATIA.CoordLib.Coord.ProjectionEnum)typeComboBox.SelectedIndex;
            // Rows are written by position, so the list must already hold as many rows as the
            // chosen case uses, up to seven for `Lambert2`, or the indexer throws.
            ListView.ListViewItemCollection items = uAcZvIG2RX.Items;

            switch (projection)
            {
                // These two projections fill only the first row; the other rows keep their earlier
                // text.
                case QUADATIA.CoordLib.Coord.ProjectionEnum.Gauss3Deg:
                case QUADATIA.CoordLib.Coord.ProjectionEnum.Gauss6Deg:
                    items[0].SubItems[1].Text = datumPar.PPs.szLo;
                    break;
                case QUADATIA.CoordLib.Coord.ProjectionEnum.GaussKruger:
                case QUADATIA.CoordLib.Coord.ProjectionEnum.TransverseMercator:
                    items[0].SubItems[1].Text = datumPar.PPs.szLo;
                    // `ToString` formats numbers with the current culture.
                    items[1].SubItems[1].Text = datumPar.PPs.NF.ToString();
                    items[2].SubItems[1].Text = datumPar.PPs.EF.ToString();
                    items[3].SubItems[1].Text = datumPar.PPs.PH.ToString();
                    items[4].SubItems[1].Text = datumPar.PPs.szBc;
                    items[5].SubItems[1].Text = datumPar.PPs.Ko.ToString();
                    break;
                // This is the `GaussKruger` layout without the `PH` row, so `szBc` moves to row 3
                // and `Ko` to row 4.
                case QUADATIA.CoordLib.Coord.ProjectionEnum.Mercator:
                case QUADATIA.CoordLib.Coord.ProjectionEnum.UTM:
                    items[0].SubItems[1].Text = datumPar.PPs.szLo;
                    items[1].SubItems[1].Text = datumPar.PPs.NF.ToString();
                    items[2].SubItems[1].Text = datumPar.PPs.EF.ToString();
                    items[3].SubItems[1].Text = datumPar.PPs.szBc;
                    items[4].SubItems[1].Text = datumPar.PPs.Ko.ToString();
                    break;
                case QUADATIA.CoordLib.Coord.ProjectionEnum.ObliqueStereographic:
                case QUADATIA.CoordLib.Coord.ProjectionEnum.PolarStereographic:
                    items[0].SubItems[1].Text = datumPar.PPs.szLo;
                    items[1].SubItems[1].Text = datumPar.PPs.NF.ToString();
                    items[2].SubItems[1].Text = datumPar.PPs.EF.ToString();
                    // `szBo` takes the place that `szBc` holds in the `Mercator` layout.
                    items[3].SubItems[1].Text = datumPar.PPs.szBo;
                    items[4].SubItems[1].Text = datumPar.PPs.Ko.ToString();
                    break;
                // This layout adds `szB1` and `szB2` after `szBo`, which pushes `Ko` down to row
                // 6.
                case QUADATIA.CoordLib.Coord.ProjectionEnum.Lambert2:
                    items[0].SubItems[1].Text = datumPar.PPs.szLo;
                    items[1].SubItems[1].Text = datumPar.PPs.NF.ToString();
                    items[2].SubItems[1].Text = datumPar.PPs.EF.ToString();
                    items[3].SubItems[1].Text = datumPar.PPs.szBo;
                    items[4].SubItems[1].Text = datumPar.PPs.szB1;
                    items[5].SubItems[1].Text = datumPar.PPs.szB2;
                    items[6].SubItems[1].Text = datumPar.PPs.Ko.ToString();
                    break;
            }
        }
    }
}
