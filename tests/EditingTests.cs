/*
 * Checks, tab by tab, that an edit made through the control's own lists, combo boxes and parameter
 * editors is stored in the datum. Most tests end with SaveAndReload, so a value passes only if it
 * survives the file format as well as the UI. A list cell is edited by selecting a row and typing
 * into the editor shown for it. The edit is then stored by moving to another row, clearing the
 * selection, switching tab or saving.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QUADATIA.CoordLib;
using Xunit;

namespace QUADATIA.CoordSetCE.Tests
{
    /// <summary>
    /// Each tab's edit goes through the control's own UI, is saved with the Save button and read
    /// back after LoadDatum.
    /// </summary>
    public class EditingTests
    {
        private static QUADATIADatumPar SaveAndReload(CoordSetCEHost host)
        {
            // OK is given because every save after the first overwrites Site.dat and so asks
            // first. The returned datum is the one the control holds after loading.
            host.Find<TextBox>("tbxParameters").Text = "Site";
            host.Answer(DialogResult.OK, host.Find<Button>("buttonSave").PerformClick);
            Assert.True(host.Control.LoadDatum("Site"));
            return host.Datum;
        }

        private static void Tab(CoordSetCEHost host, string page)
        {
            TabControl tabs = host.Find<TabControl>("tabCoordSet");
            tabs.SelectedTab = host.Find<TabPage>(page);
            // DoEvents handles the messages queued by the tab switch before the test goes on.
            // Several tests switch tabs only to have a pending cell edit stored.
            Application.DoEvents();
        }

        [Fact]
        public void EllipsoidChoiceShowsItsAxesAndIsStored()
        {
            using (CoordSetCEHost host = new CoordSetCEHost())
            {
                // Index 2 is expected to show 6378245 and index 4 to show 6378137, the Krassovsky
                // 1940 and WGS84 axes read in CoordLibTests.
                host.Find<ComboBox>("cbxVRSPolyOrder").SelectedIndex = 2;
                host.Find<ComboBox>("cbxPolynomialVRS").SelectedIndex = 4;
                Assert.Equal("6378245", host.Find<TextBox>("tbxTranslation").Text);
                Assert.Equal("6378137", host.Find<TextBox>("tbxScaleFactor").Text);
                QUADATIADatumPar par = SaveAndReload(host);
                Assert.Equal(2, par.SouceEllips);
                Assert.Equal(4, par.LocalEllips);
            }
        }

        [Fact]
        public void ProjectionRowsAreEditedInPlace()
        {
            using (CoordSetCEHost host = new CoordSetCEHost())
            {
                Tab(host, "tabPage6");
                host.Find<ComboBox>("cbxNobraK").SelectedIndex = (int)Coord.ProjectionEnum.LCC2;
                ListView list = host.Find<ListView>("listView1");
                TextBox editor = host.Find<TextBox>("tbxUnknown");
                ComboBox flag = host.Find<ComboBox>("cbxGaussEllipsoid");
                // LCC2 lists 10 rows. Most show the text box tbxUnknown, but row 7 shows the combo
                // box cbxGaussEllipsoid for the boolean PPs.bAdd, where item 0 stands for true.
                Assert.Equal(10, list.Items.Count);
                host.SelectRow(list, 0);
                Assert.True(editor.Visible);
                editor.Text = "117:00:00";
                host.SelectRow(list, 1);
                // Selecting row 1 stores the text typed for row 0 in that row, and later in the
                // datum.
                Assert.Equal("117:00:00", list.Items[0].SubItems[1].Text);
                editor.Text = "500000";
                host.SelectRow(list, 7);
                Assert.True(flag.Visible);
                flag.SelectedIndex = 0;
                // Switching to tabPage2 stores the flag chosen for row 7 in the shown datum at
                // once.
                Tab(host, "tabPage2");
                Assert.True(host.Datum.PPs.bAdd);
                Tab(host, "tabPage6");
                host.SelectRow(list, 4);
                // No other row is selected after this text, so the save itself must take in the
                // pending edit of row 4.
                editor.Text = "25:00:00";
                QUADATIA.CoordLib.QUADATIADatumPar par = SaveAndReload(host);
                Assert.Equal("117:00:00", par.PPs.szLo);
                Assert.Equal(500000, par.PPs.NF);
                Assert.True(par.PPs.bAdd);
                Assert.Equal("25:00:00", par.PPs.szB1);
                // The projection chosen in cbxNobraK is stored as ProjModel by its index.
                Assert.Equal((int)Coord.ProjectionEnum.LCC2, par.ProjModel);
            }
        }

        /// <summary>
        /// Writes an NGS binary grid header: south latitude, west longitude, steps (degrees), rows,
        /// columns, kind.
        /// </summary>
        private static void WriteGrid(string file, double lat, double lon)
        {
            // With 5 rows of 0.25 degree and 9 columns of 0.5 degree, each grid ends 1 degree
            // north and 4 degrees east of its corner.
            using (BinaryWriter writer = new BinaryWriter(File.Create(file)))
            {
                writer.Write(lat); writer.Write(lon); writer.Write(0.25); writer.Write(0.5);
                writer.Write(5); writer.Write(9); writer.Write(1);
            }
        }

        [Fact]
        public void PlaneMethodsListTheirRowsAndStoreEdits()
        {
            using (CoordSetCEHost host = new CoordSetCEHost(false))
            {
                // Plane grids are listed from the Geo folder, so both files must exist before
                // Start.
                WriteGrid(Path.Combine(host.Geo, "a.bin"), 30, 110);
                WriteGrid(Path.Combine(host.Geo, "b.bin"), 31.5, 112);
                host.Start();
                Tab(host, "tabPage1");
                ComboBox method = host.Find<ComboBox>("cbxMolodenskyK");
                ListView list = host.Find<ListView>("lvwManuallyScale");
                TextBox editor = host.Find<TextBox>("tbxPrediction");
                method.SelectedIndex = (int)Coord.PaneEnum.ppsysDRF;
                // DRF lists 4 rows: row 0 is FPs.DX and row 2 is the angle FPs.szT.
                Assert.Equal(4, list.Items.Count);
                host.SelectRow(list, 0);
                editor.Text = "10.5";
                host.SelectRow(list, 2);
                editor.Text = "1:30:00";
                // Going to another tab and back stores the pending angle edit of row 2.
                Tab(host, "tabPage5");
                Tab(host, "tabPage1");

                method.SelectedIndex = (int)Coord.PaneEnum.ppsysWGS84;
                // WGS84 lists 6 rows, with row 4 being FFPs.X0. SelectRow with -1 clears the
                // selection, which stores the edit.
                Assert.Equal(6, list.Items.Count);
                host.SelectRow(list, 4);
                editor.Text = "3000";
                host.SelectRow(list, -1);

                method.SelectedIndex = (int)Coord.PaneEnum.ppsysCRS80;
                // CRS80 shows the polynomial fit editor instead of a list. Its box names come from
                // the field names, so tbxA1 edits PolyFit.A1.
                ctlParaPolyFitEditor fit = host.Find<ctlParaPolyFitEditor>("ctlFitPolynomial");
                Assert.True(fit.Visible);
                fit.Controls["tbxA1"].Text = "0.75";

                method.SelectedIndex = (int)Coord.PaneEnum.ppsysP90;
                // P90 lists 9 grid rows. Choosing b.bin fills row 1 with its south edge, 31:30:00,
                // and row 3 with 31.5 + (5 - 1) × 0.25 = 32.5, shown as 32:30:00.
                Assert.Equal(9, list.Items.Count);
                host.Find<ComboBox>("cbxLambda0").SelectedItem = "b.bin";
                Assert.Equal("b.bin", list.Items[0].SubItems[1].Text);
                Assert.Equal("31:30:00", list.Items[1].SubItems[1].Text);
                Assert.Equal("32:30:00", list.Items[3].SubItems[1].Text);

                // Values typed under DRF, WGS84 and CRS80 must all survive although P90 is the
                // method saved; they sit in separate groups: FPs, FFPs and PolyFit.
                QUADATIADatumPar par = SaveAndReload(host);
                Assert.Equal(10.5, par.FPs.DX);
                Assert.Equal("1:30:00", par.FPs.szT);
                Assert.Equal(3000, par.FFPs.X0);
                Assert.Equal(0.75, par.PolyFit.A1);
                Assert.Equal(Coord.PaneEnum.ppsysP90, par.ProjType);
                Assert.Equal("b.bin", par.XYGridFile);
                Assert.Equal("b.bin", host.Find<ComboBox>("cbxLambda0").Text);
                // GLAMN comes from reading the b.bin header, not from any edit.
                Assert.Equal(31.5, par.pHFixGrid.GLAMN);
            }
        }

        [Fact]
        public void HeightModesListTheirRowsAndStoreEdits()
        {
            using (CoordSetCEHost host = new CoordSetCEHost(false))
            {
                // The height grid is put in the Sys folder, not Geo, and cbxTriEllipsoid is
                // expected to find it there.
                WriteGrid(Path.Combine(host.Sys, "geoid.bin"), 20, 100);
                host.Start();
                Tab(host, "tabPage5");
                ComboBox mode = host.Find<ComboBox>("cbxDeltaMethod");
                ListView list = host.Find<ListView>("listView2");
                TextBox editor = host.Find<TextBox>("tbxGaussUnit");

                // Model mode with E84 lists 5 rows, and row 1 is HPs.B.
                mode.SelectedIndex = (int)Coord.HighEnum.Model;
                host.Find<ComboBox>("cbxDeltaHeight").SelectedIndex = (int)Coord.HFixEnum.E84;
                Assert.Equal(5, list.Items.Count);
                host.SelectRow(list, 1);
                editor.Text = "2.5";
                host.SelectRow(list, -1);

                // THPs mode also lists 5 rows, with row 0 being THPs.H0.
                mode.SelectedIndex = (int)Coord.HighEnum.THPs;
                Assert.Equal(5, list.Items.Count);
                host.SelectRow(list, 0);
                editor.Text = "88";
                host.SelectRow(list, -1);

                // In FHPs mode, row 3 is the angle FHPs.szB0.
                mode.SelectedIndex = (int)Coord.HighEnum.FHPs;
                host.SelectRow(list, 3);
                editor.Text = "30:00:00";
                host.SelectRow(list, -1);

                mode.SelectedIndex = (int)Coord.HighEnum.HFixGrid;
                // HFixGrid lists 9 rows like the plane grid. Row 1 shows the grid's south edge,
                // 20:00:00, and choosing item 0 of cbxTriEllipsoid empties it.
                Assert.Equal(9, list.Items.Count);
                host.Find<ComboBox>("cbxTriEllipsoid").SelectedItem = "geoid.bin";
                Assert.Equal("geoid.bin", list.Items[0].SubItems[1].Text);
                Assert.Equal("20:00:00", list.Items[1].SubItems[1].Text);
                host.Find<ComboBox>("cbxTriEllipsoid").SelectedIndex = 0;
                Assert.Equal("", list.Items[1].SubItems[1].Text);
                host.Find<ComboBox>("cbxTriEllipsoid").SelectedItem = "geoid.bin";

                // Each mode's edits are kept after the mode changes again, and reloading puts the
                // grid name back into row 0.
                QUADATIADatumPar par = SaveAndReload(host);
                Assert.Equal(2.5, par.HPs.B);
                Assert.Equal(Coord.HFixEnum.E84, (Coord.HFixEnum)par.ModelIndex);
                Assert.Equal(88, par.THPs.H0);
                Assert.Equal("30:00:00", par.FHPs.szB0);
                Assert.Equal(Coord.HighEnum.HFixGrid, par.HighMode);
                Assert.Equal("geoid.bin", par.HGridFile);
                Assert.Equal("geoid.bin", list.Items[0].SubItems[1].Text);

                // Mode None lists no rows.
                mode.SelectedIndex = (int)Coord.HighEnum.None;
                Assert.Empty(list.Items);
            }
        }

        [Fact]
        public void ConversionEditorsAreShownAndStored()
        {
            using (CoordSetCEHost host = new CoordSetCEHost())
            {
                Tab(host, "tabPage2");
                ComboBox type = host.Find<ComboBox>("cbxLinearHeight");
                ctl7ParaEditor seven = host.Find<ctl7ParaEditor>("ctl7GaussParameters");
                ctlParaPolyRegressionEditor regression = host.Find<ctlParaPolyRegressionEditor>("ctlPolyRegressionEditor");
                // PRJ2XYZ shows the seven-parameter editor but disabled; BLH2LOCAL swaps it for
                // the regression editor.
                type.SelectedIndex = (int)Coord.ConvertEnum.PRJ2XYZ;
                Assert.True(seven.Visible);
                Assert.False(seven.Enabled);
                type.SelectedIndex = (int)Coord.ConvertEnum.BLH2LOCAL;
                Assert.True(regression.Visible);
                Assert.False(seven.Visible);
                regression.Controls["tbxB2"].Text = "-4.5";
                // After reloading, the editor shows the stored value again. The PolyRegression
                // setter does not refresh the boxes, so loading must refresh them itself.
                Assert.Equal(-4.5, SaveAndReload(host).PolyRegression.B2);
                Assert.Equal("-4.5", regression.Controls["tbxB2"].Text);

                type.SelectedIndex = (int)Coord.ConvertEnum.LOCAL2BLH;
                // LOCAL2BLH enables the seven-parameter editor. tbxRZ writes SPs.RZ, and the
                // conversion is stored as ConvertModel by its index.
                Assert.True(seven.Enabled);
                seven.Controls["tbxRZ"].Text = "1.25";
                QUADATIADatumPar par = SaveAndReload(host);
                Assert.Equal(1.25, par.SPs.RZ);
                Assert.Equal((int)Coord.ConvertEnum.LOCAL2BLH, par.ConvertModel);
                Assert.Equal("1.25", seven.Controls["tbxRZ"].Text);
            }
        }

        [Fact]
        public void GridFilesAndExpandMethodAreStored()
        {
            using (CoordSetCEHost host = new CoordSetCEHost())
            {
                Tab(host, "tabHelmert");
                // Item 0 is chosen in each of these grid lists. Its text, read from
                // cbxPolyRegression, must be stored as the file name of all four grids.
                foreach (string name in new[] { "cbxPolyRegression", "cbxMSCEllipsoid", "cbxMolodenskyEllipsoid", "cbxDeltaPhi" })
                    host.Find<ComboBox>(name).SelectedIndex = 0;
                Tab(host, "tabPage3");
                // Checking rdbAngularVRS is expected to store ExpandMethod.Sevendepar.
                host.Find<RadioButton>("rdbAngularVRS").Checked = true;
                string none = host.Find<ComboBox>("cbxPolyRegression").Text;

                QUADATIADatumPar par = SaveAndReload(host);
                Assert.Equal(ExpandMethod.Sevendepar, par.expandmethod);
                Assert.Equal(none, par.XYGridFile2);
                Assert.Equal(none, par.XYZGridFile2);
                Assert.Equal(none, par.BGridFile);
                Assert.Equal(none, par.LGridFile);

                // After a save IsSaved is true. Any later edit, here checking another radio
                // button, must clear it.
                host.Answer(DialogResult.OK, host.Find<Button>("buttonSave").PerformClick);
                Assert.True(host.Control.IsSaved);
                host.Find<RadioButton>("rdbAnglePrecision").Checked = true;
                Assert.False(host.Control.IsSaved);
            }
        }

        [Fact]
        public void ARowIndexLeftFromALongerListIsNotUsed()
        {
            using (CoordSetCEHost host = new CoordSetCEHost())
            {
                Tab(host, "tabPage6");
                ComboBox type = host.Find<ComboBox>("cbxNobraK");
                ListView list = host.Find<ListView>("listView1");
                // Row 9 is the last of LCC2's 10 rows and shows the flag combo; its choice is
                // expected to end up as PPs.Eath.
                type.SelectedIndex = (int)Coord.ProjectionEnum.LCC2;
                host.SelectRow(list, 9);
                host.Find<ComboBox>("cbxGaussEllipsoid").SelectedIndex = 0;
                host.Answer(DialogResult.OK, () =>
                {
                    // NMER has only 6 rows, so the old index 9 must not be used when row 0 is
                    // selected next. The test expects no message, the new list with the text
                    // editor shown, and the row 9 flag kept.
                    type.SelectedIndex = (int)Coord.ProjectionEnum.NMER;
                    host.SelectRow(list, 0);
                });
                Assert.Empty(host.Messages);
                Assert.Equal(6, list.Items.Count);
                Assert.True(host.Datum.PPs.Eath);
                Assert.True(host.Find<TextBox>("tbxUnknown").Visible);
            }
        }

        [Fact]
        public void AnEmptiedCellGetsTheDefaultTextAndABadNumberIsRefused()
        {
            using (CoordSetCEHost host = new CoordSetCEHost())
            {
                Tab(host, "tabPage6");
                ListView list = host.Find<ListView>("listView1");
                TextBox editor = host.Find<TextBox>("tbxUnknown");
                host.SelectRow(list, 0);
                // Emptying a cell and leaving it puts a default text back, the same text that is
                // stored as PPs.szLo.
                editor.Text = "";
                host.SelectRow(list, 1);
                Assert.NotEqual("", list.Items[0].SubItems[1].Text);
                Assert.Equal(list.Items[0].SubItems[1].Text, host.Datum.PPs.szLo);
                // Row 1 holds the number PPs.NF. Typing abc there brings a message, and 0 is shown
                // and stored.
                editor.Text = "abc";
                host.Answer(DialogResult.OK, () => host.SelectRow(list, 2));
                Assert.Equal("0", list.Items[1].SubItems[1].Text);
                Assert.Equal(0, host.Datum.PPs.NF);

                Tab(host, "tabPage5");
                host.Find<ComboBox>("cbxDeltaMethod").SelectedIndex = (int)Coord.HighEnum.THPs;
                ListView height = host.Find<ListView>("listView2");
                host.SelectRow(height, 0);
                host.Find<TextBox>("tbxGaussUnit").Text = "abc";
                // The height list does the same: abc in THPs row 0 becomes 0.
                host.Answer(DialogResult.OK, () => host.SelectRow(height, 1));
                Assert.Equal("0", height.Items[0].SubItems[1].Text);

                Tab(host, "tabPage1");
                host.Find<ComboBox>("cbxMolodenskyK").SelectedIndex = (int)Coord.PaneEnum.ppsysCGCS2000;
                ListView plane = host.Find<ListView>("lvwManuallyScale");
                TextBox planeEditor = host.Find<TextBox>("tbxPrediction");
                host.SelectRow(plane, 0);
                planeEditor.Text = "abc";
                // In the CGCS2000 plane list, abc in row 0 and the invalid angle 9:99:99 in row 2
                // each bring a message, four in all with the two above. The refused angle leaves
                // TFPs.szT empty.
                host.Answer(DialogResult.OK, () => host.SelectRow(plane, 1));
                host.SelectRow(plane, 2);
                planeEditor.Text = "9:99:99";
                host.Answer(DialogResult.OK, () => host.SelectRow(plane, 3));
                Assert.Equal(4, host.Messages.Count);
                Assert.Equal("0", plane.Items[0].SubItems[1].Text);
                Assert.Equal("", host.Datum.TFPs.szT);
            }
        }
    }
}
