/*
 * Checks the CoordLib parts the control relies on. A datum written to a file and read back must
 * keep every value, and the shipped ellipsoid list must be readable. Binary grid headers must give
 * their extents, angle text must parse, and a missing datum file must be reported. xUnit makes a
 * new instance for each test, so every test works in its own temporary folder, which Dispose
 * deletes with its contents.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using QUADATIA.CoordLib;
using Xunit;

namespace QUADATIA.CoordSetCE.Tests
{
    public class CoordLibTests : IDisposable
    {
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "coordlib" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>
        /// Renders a datum as text through DataTextOut, so two datums can be compared value for
        /// value. Disposing the writer flushes it, and MemoryStream.ToArray still works after the
        /// stream is closed.
        /// </summary>
        private static string Text(QUADATIADatumPar par)
        {
            var ms = new MemoryStream();
            using (var w = new StreamWriter(ms)) par.DataTextOut(w, null, true);
            return Encoding.UTF8.GetString(ms.ToArray());
        }

        // Gives every public field (in every group) a value other than its default.
        private static void Fill(object o, ref int n)
        {
            // The counter n grows by one for every field, nested groups included, so every value
            // differs. An enum gets item 1 + n % (count - 1) and never item 0; for example, n = 5
            // with 4 items gives item 3. An enum with a single item would divide by zero. Any
            // other field type is filled through its current value, which must not be null.
            foreach (FieldInfo f in o.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                Type t = f.FieldType;
                n++;
                if (t == typeof(string)) f.SetValue(o, "v " + n);
                else if (t == typeof(double)) f.SetValue(o, n / 7.0 + 0.1);
                else if (t == typeof(int)) f.SetValue(o, n);
                else if (t == typeof(bool)) f.SetValue(o, !(bool)f.GetValue(o));
                else if (t.IsEnum) { Array v = Enum.GetValues(t); f.SetValue(o, v.GetValue(1 + n % (v.Length - 1))); }
                else Fill(f.GetValue(o), ref n);
            }
        }

        private void WriteDatum(string file, QUADATIADatumPar par)
        {
            // Hands a writer for file to the ReadDatumPar overload that takes one; the round-trip
            // test then reads that file back.
            using (var w = new StreamWriter(file)) DatumReader.ReadDatumPar(par, w, null, true);
        }

        [Fact]
        public void DatumFileRoundTripsEveryValue()
        {
            var par = new QUADATIADatumPar();
            int n = 0;
            Fill(par, ref n);
            // 0.1 + 0.2 is 0.30000000000000004, not 0.3, so this passes only if the text form
            // keeps every digit of a double.
            par.SPs.K = 0.1 + 0.2;
            par.ProjType = Coord.PaneEnum.ppsysCRS80;
            string file = Path.Combine(dir, "datum.dat");
            WriteDatum(file, par);

            bool ok = false;
            QUADATIADatumPar back = DatumReader.ReadDatumPar(file, ref ok, dir);

            Assert.True(ok);
            Assert.Equal(0.1 + 0.2, back.SPs.K);
            Assert.Equal(Coord.PaneEnum.ppsysCRS80, back.ProjType);
            Assert.Equal(par.PPs.szLo, back.PPs.szLo);
            Assert.False(back.PPs.North);
            Assert.Equal(par.pHFixGrid.NLA, back.pHFixGrid.NLA);
            Assert.Equal(Text(par), Text(back));
        }

        [Fact]
        public void ShippedEllipsoidListIsRead()
        {
            // Ellipsers.txt is looked up beside the test assembly. Array.Find gives null when
            // there is no WGS84 entry, and the next line then throws.
            string exeDir = Path.GetDirectoryName(new Uri(typeof(CoordLibTests).Assembly.CodeBase).LocalPath);
            QUADATIAEllipser[] ells = QUADATIAEllipser.ReadEllipsersFromFile(Path.Combine(exeDir, "Ellipsers.txt"));

            QUADATIAEllipser wgs = Array.Find(ells, e => e.Name == "WGS84");
            Assert.Equal(6378137, wgs.a);
            Assert.Equal(0.0818191908426, wgs.e, 12);
            Assert.Contains(ells, e => e.Name == "Krassovsky 1940" && e.a == 6378245);
        }

        [Fact]
        public void GridHeaderIsRead()
        {
            using (var w = new BinaryWriter(File.Create(Path.Combine(dir, "zone.bin"))))
            {
                // Order: south latitude, west longitude, latitude step and longitude step in
                // degrees, then rows, columns and kind.
                w.Write(30.5); w.Write(110.25); w.Write(0.25); w.Write(0.5);
                w.Write(5); w.Write(9); w.Write(1);
            }
            var par = new QUADATIADatumPar { XYGridFile = "zone.bin" };
            DatumReader.GetXYGridHead(dir, ref par);
            ZHDBINHead h = par.pHFixGrid;
            // The maxima follow from the header: 30.5 + (5 - 1) × 0.25 = 31.5 and 110.25 + (9 - 1)
            // × 0.5 = 114.25. As text, a step of 0.25 degree is 0:15:00.
            Assert.Equal(new[] { 30.5, 110.25, 0.25, 0.5, 31.5, 114.25 }, new[] { h.GLAMN, h.GLOMN, h.DLA, h.DLO, h.GLAMX, h.GLOMX });
            Assert.Equal(new[] { 5, 9, 1 }, new[] { h.NLA, h.NLO, h.IKIND });
            Assert.Equal("30:30:00 110:15:00 31:30:00 114:15:00 0:15:00", string.Join(" ", h.MinLat, h.MinLon, h.MaxLat, h.MaxLon, h.LatInterval));

            var hpar = new QUADATIADatumPar { HGridFile = "zone.bin" };
            DatumReader.GetHGridHead(dir, ref hpar);
            Assert.Equal(9, hpar.pHFixGrid.NLO);

            // A datum whose zone grid lies in geoPath gets that grid's header on reading.
            string file = Path.Combine(dir, "datum.dat");
            WriteDatum(file, new QUADATIADatumPar { XYGridFile = "zone.bin" });
            bool ok = false;
            Assert.Equal(110.25, DatumReader.ReadDatumPar(file, ref ok, dir).pHFixGrid.GLOMN);
            Assert.True(ok);
        }

        [Fact]
        public void GetRadianReadsDegreesMinutesSeconds()
        {
            // 120:30:36 is 120 + 0.5 + 0.01 = 120.51 degrees, compared in radians to 12 decimals.
            Assert.Equal((120 + 30 / 60.0 + 36 / 3600.0) * Math.PI / 180, Coord.GetRadian(1, "120:30:36", true), 12);
        }

        [Theory]
        [InlineData("abc")]
        [InlineData("12:75:00")]
        public void GetRadianRejectsNonAngles(string text)
        {
            // Both texts, letters and a minutes field of 75, throw when the last argument is true
            // and give 0 when it is false.
            Assert.Throws<FormatException>(() => Coord.GetRadian(1, text, true));
            Assert.Equal(0, Coord.GetRadian(1, text, false));
        }

        [Fact]
        public void MissingDatumFileFails()
        {
            // ok starts true so the test can see ReadDatumPar set it to false. The returned datum
            // must print the same as a new default one.
            bool ok = true;
            QUADATIADatumPar par = DatumReader.ReadDatumPar(Path.Combine(dir, "none.dat"), ref ok, dir);
            Assert.False(ok);
            Assert.Equal(Text(new QUADATIADatumPar()), Text(par));
        }
    }
}
