/*
 * Drives the datum-editing control through CoordSetCEHost and checks what it lists, saves and
 * loads. Tests that must place files before the control starts pass false to the host and call
 * Start afterwards; the others use the host as it is built. Actions that may prompt run inside
 * host.Answer with a DialogResult. Counting host.Messages tells a refused action from a silent
 * one.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QUADATIA.CoordLib;
using Xunit;

namespace QUADATIA.CoordSetCE.Tests
{
    public class CoordSetCETests
    {
        [Fact]
        public void InitControlFillsEveryList()
        {
            using (CoordSetCEHost host = new CoordSetCEHost(false))
            {
                // An empty file is enough: the datum list is expected to hold exactly this file's
                // name without .dat.
                File.WriteAllText(Path.Combine(host.Geo, "Local.dat"), "");
                host.Start();
                // The editing tests set several of these lists by casting Coord enum values to
                // indexes, so these counts must stay in step with those enums.
                Assert.Equal(8, host.Find<ComboBox>("cbxVRSPolyOrder").Items.Count);
                Assert.Equal(8, host.Find<ComboBox>("cbxPolynomialVRS").Items.Count);
                Assert.Equal(15, host.Find<ComboBox>("cbxNobraK").Items.Count);
                Assert.Equal(6, host.Find<ComboBox>("cbxLinearHeight").Items.Count);
                Assert.Equal(6, host.Find<ComboBox>("cbxMolodenskyK").Items.Count);
                Assert.Equal(5, host.Find<ComboBox>("cbxDeltaMethod").Items.Count);
                Assert.Equal(4, host.Find<ComboBox>("cbxDeltaHeight").Items.Count);
                Assert.Equal(new object[] { "Local" }, host.Find<ComboBox>("cbxPredefinedParameters").Items.Cast<object>());
            }
        }
        [Fact]
        public void SaveButtonWritesTheDatumAndItsProjectCopy()
        {
            using (CoordSetCEHost host = new CoordSetCEHost())
            {
                host.Find<TextBox>("tbxParameters").Text = "Site";
                // Index 2 of cbxVRSPolyOrder is expected back as nJzDotType 2. The copy in the
                // project folder must hold exactly the same text.
                host.Find<ComboBox>("cbxVRSPolyOrder").SelectedIndex = 2;
                host.Find<Button>("buttonSave").PerformClick();
                bool ok = false;
                Assert.Equal(2, DatumReader.ReadDatumPar(Path.Combine(host.Geo, "Site.dat"), ref ok, host.Geo).nJzDotType);
                Assert.True(ok);
                Assert.Equal(File.ReadAllText(Path.Combine(host.Geo, "Site.dat")), File.ReadAllText(Path.Combine(host.Proj, "Site.dat")));
                Assert.Contains("Site", host.Find<ComboBox>("cbxPredefinedParameters").Items.Cast<object>());
            }
        }

        [Fact]
        public void ASaveThatCannotWriteTheFileFails()
        {
            using (CoordSetCEHost host = new CoordSetCEHost())
            {
                // A folder named Site.dat makes the file write fail. The save must then return
                // false, show one message, stay unsaved and write no project copy, so the copy is
                // made only after a successful write.
                Directory.CreateDirectory(Path.Combine(host.Geo, "Site.dat"));
                host.Find<TextBox>("tbxParameters").Text = "Site";
                bool saved = true;
                host.Answer(DialogResult.OK, () => saved = host.Control.SaveDatumFromUI());
                Assert.False(saved);
                Assert.Single(host.Messages);
                Assert.False(host.Control.IsSaved);
                Assert.False(File.Exists(Path.Combine(host.Proj, "Site.dat")));
            }
        }

        [Fact]
        public void SaveAsksBeforeOverwritingAndRefusesAnEmptyName()
        {
            using (CoordSetCEHost host = new CoordSetCEHost())
            {
                Button save = host.Find<Button>("buttonSave");
                // With an empty name the save is refused with one message, and nothing is written.
                host.Answer(DialogResult.OK, save.PerformClick);
                Assert.Single(host.Messages);
                Assert.Empty(Directory.GetFiles(host.Geo));

                string file = Path.Combine(host.Geo, "Site.dat");
                File.WriteAllText(file, "old");
                host.Find<TextBox>("tbxParameters").Text = "Site";
                // An existing file brings a second message. Cancel keeps its old text, and OK on
                // the next click overwrites it.
                host.Answer(DialogResult.Cancel, save.PerformClick);
                Assert.Equal(2, host.Messages.Count);
                Assert.Equal("old", File.ReadAllText(file));
                host.Answer(DialogResult.OK, save.PerformClick);
                Assert.NotEqual("old", File.ReadAllText(file));
            }
        }

        /// <summary>
        /// Writes Site.dat in GeoPath with a value in every tab's part of the datum.
        /// </summary>
        private static void WriteSite(CoordSetCEHost host)
        {
            // Each value is paired with the mode that shows it. FPs.DX goes with ProjType
            // ppsysDRF, THPs.H0 with HighMode THPs, SPs.DX with the LOCAL2BLH conversion, and
            // PPs.szLo with the LCC2 projection rows.
            QUADATIADatumPar par = new QUADATIADatumPar();
            par.nJzDotType = 3;
            par.nGGSysType = 1;
            par.nEllipserType = (int)Coord.ProjectionEnum.LCC2;
            par.PPs.szLo = "114:30:00";
            par.XYCoordOrder = (int)Coord.ConvertEnum.LOCAL2BLH;
            par.SPs.DX = 12.5;
            par.ProjType = Coord.PaneEnum.ppsysDRF;
            par.FPs.DX = 100.25;
            par.HighMode = Coord.HighEnum.THPs;
            par.THPs.H0 = 55.5;
            using (StreamWriter writer = new StreamWriter(Path.Combine(host.Geo, "Site.dat")))
                par.DataTextOut(writer, null, true);
        }

        private static bool HasRow(ListView list, string value)
        {
            // Column 1 of each row holds the value, so a row is found by the value it shows.
            return list.Items.Cast<ListViewItem>().Any(item => item.SubItems[1].Text == value);
        }

        [Theory]
        [InlineData("LoadDatum")]
        [InlineData("LoadDatumFile")]
        [InlineData("DatumList")]
        [InlineData("OpenButton")]
        public void LoadingADatumShowsItOnEveryTab(string job)
        {
            using (CoordSetCEHost host = new CoordSetCEHost(false))
            {
                WriteSite(host);
                host.Start();
                int loaded = 0;
                host.Control.OnLoadNewFile += delegate { loaded++; };
                // The four routes are the LoadDatum and LoadDatumFile methods, picking from the
                // datum list, and the open button run through host.OpenFile with the file's path.
                if (job == "LoadDatum")
                    Assert.True(host.Control.LoadDatum("Site"));
                else if (job == "LoadDatumFile")
                    Assert.True(host.Control.LoadDatumFile("Site"));
                else if (job == "DatumList")
                {
                    host.Find<ComboBox>("cbxPredefinedParameters").SelectedItem = "Site";
                    Assert.Equal(1, loaded);
                }
                else
                    host.OpenFile(Path.Combine(host.Geo, "Site.dat"), host.Find<Button>("btnAddPredefinedParameters").PerformClick);

                Assert.Equal("Site", host.Find<TextBox>("tbxParameters").Text);
                // nJzDotType 3 selects item 3, whose axis is expected as 6378140 in
                // tbxTranslation. nGGSysType 1 selects item 1 of cbxPolynomialVRS.
                Assert.Equal(3, host.Find<ComboBox>("cbxVRSPolyOrder").SelectedIndex);
                Assert.Equal("6378140", host.Find<TextBox>("tbxTranslation").Text);
                Assert.Equal(1, host.Find<ComboBox>("cbxPolynomialVRS").SelectedIndex);
                Assert.True(HasRow(host.Find<ListView>("listView1"), "114:30:00"));
                Assert.Equal("12.5", host.Find<TextBox>("tbxDX").Text);
                Assert.True(HasRow(host.Find<ListView>("lvwManuallyScale"), "100.25"));
                Assert.True(HasRow(host.Find<ListView>("listView2"), "55.5"));
            }
        }

        [Theory]
        [InlineData("LoadDatum", "nJzDotType=99")]
        [InlineData("LoadDatumFile", "nJzDotType=99")]
        [InlineData("DatumList", "nJzDotType=99")]
        [InlineData("OpenButton", "nJzDotType=99")]
        [InlineData("OpenButton", "PPs.NF=abc")]
        public void ADatumThatCannotBeReadOrShownFailsToLoad(string job, string line)
        {
            using (CoordSetCEHost host = new CoordSetCEHost(false))
            {
                // nJzDotType 99 is past the end of its list, and PPs.NF=abc is not a number. The
                // valid nGGSysType line after either one must not be kept.
                File.WriteAllText(Path.Combine(host.Geo, "Bad.dat"), line + "\nnGGSysType=3\n");
                host.Start();
                int loaded = 0;
                host.Control.OnLoadNewFile += delegate { loaded++; };
                if (job == "LoadDatum")
                    Assert.False(host.Control.LoadDatum("Bad"));
                else if (job == "LoadDatumFile")
                    Assert.False(host.Control.LoadDatumFile("Bad"));
                else if (job == "DatumList")
                    host.Answer(DialogResult.OK, () => host.Find<ComboBox>("cbxPredefinedParameters").SelectedItem = "Bad");
                else
                    host.OpenFile(Path.Combine(host.Geo, "Bad.dat"), host.Find<Button>("btnAddPredefinedParameters").PerformClick);

                // The direct method calls report failure only by their result, while the list and
                // open-button routes show one message each. The event is never raised, and the
                // shown datum keeps nGGSysType 0.
                Assert.Equal(job == "LoadDatum" || job == "LoadDatumFile" ? 0 : 1, host.Messages.Count);
                Assert.Equal(0, loaded);
                Assert.Equal(0, host.Datum.nGGSysType);
            }
        }

        [Theory]
        [InlineData("SaveDatumWithoutCheck")]
        [InlineData("SaveDatum")]
        [InlineData("SaveDatumAs")]
        public void SaveMethodsWriteTheDdfFile(string job)
        {
            using (CoordSetCEHost host = new CoordSetCEHost())
            {
                host.Find<TextBox>("tbxParameters").Text = "Site";
                host.Control.DatumName = "Site";
                Assert.True(job == "SaveDatumWithoutCheck" ? host.Control.SaveDatumWithoutCheck()
                    : job == "SaveDatum" ? host.Control.SaveDatum() : host.Control.SaveDatumAs("Site"));
                // Each of the three methods must write Site.ddf into both the Geo and the Proj
                // folder.
                Assert.True(File.Exists(Path.Combine(host.Geo, "Site.ddf")));
                Assert.True(File.Exists(Path.Combine(host.Proj, "Site.ddf")));
            }
        }

        [Fact]
        public void AReadOnlyDatumLocksTheEditingControls()
        {
            using (CoordSetCEHost host = new CoordSetCEHost(false))
            {
                WriteSite(host);
                File.Copy(Path.Combine(host.Geo, "Site.dat"), Path.Combine(host.Geo, "Fixed.dat"));
                // A read-only file attribute on the datum must disable Save and the projection
                // list. Loading a writable datum afterwards must enable them again.
                File.SetAttributes(Path.Combine(host.Geo, "Fixed.dat"), FileAttributes.ReadOnly);
                host.Start();
                host.Control.LoadDatum("Fixed");
                Assert.False(host.Find<Button>("buttonSave").Enabled);
                Assert.False(host.Find<ListView>("listView1").Enabled);
                host.Control.LoadDatum("Site");
                Assert.True(host.Find<Button>("buttonSave").Enabled);
                Assert.True(host.Find<ListView>("listView1").Enabled);
            }
        }
    }
}
