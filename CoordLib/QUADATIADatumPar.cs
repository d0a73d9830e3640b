/*
 * Holds every setting of one coordinate system and saves or restores it as 'key=value' lines by
 * walking its public fields with reflection, recursing into nested parameter objects. DatumReader
 * reads a whole file into a fresh instance. When the plane grid named in it exists under the geo
 * path, it then replaces pHFixGrid with that grid's binary header. Many properties and setters are
 * second names for the same few fields, so writing through any name changes all of them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace QUADATIA.CoordLib
{
    /// <summary>
    /// 坐标系统（基准）参数。同一个值的几个名称共用一处存储。
    /// </summary>
    public class QUADATIADatumPar
    {
        /// <summary>
        /// Every nested object starts non-null. Walk calls GetType on each value, so a null here
        /// would throw during save or load.
        /// </summary>
        public PPsPar PPs = new PPsPar();
        public FPsPar FPs = new FPsPar();
        public TFPsPar TFPs = new TFPsPar();
        public TFPsPar FFPs = new TFPsPar();
        public HPsPar HPs = new HPsPar();
        public THPsPar THPs = new THPsPar();
        public FHPsPar FHPs = new FHPsPar();
        public SevenPar SPs = new SevenPar();
        public PolyRegression PolyRegression = new PolyRegression();
        public PolyFit PolyFit = new PolyFit();
        /// <summary>
        /// Walked like the other nested objects, so the saved text also carries the header's Name
        /// and numeric fields under the 'pHFixGrid.' prefix.
        /// </summary>
        public ZHDBINHead pHFixGrid = new ZHDBINHead();

        public string XYGridFile2 = "", XYZGridFile2 = "", BGridFile = "", LGridFile = "";
        public int IsEnable2ndXYGrid, IsEnable2ndXYZGrid, IsEnableBGrid, IsEnableLGrid;
        public ExpandMethod expandmethod;
        public int GridCorrectModel;

        /// <summary>源椭球</summary>
        public int nJzDotType;
        /// <summary>目标椭球</summary>
        public int nGGSysType;
        /// <summary>投影类型</summary>
        public int nEllipserType;
        /// <summary>坐标转换类型</summary>
        public int XYCoordOrder;
        /// <summary>平面转换方法</summary>
        public Coord.PaneEnum ProjType;
        /// <summary>高程拟合方式</summary>
        public int nPrjScale;
        /// <summary>高程模型类型</summary>
        public int nRefHour;
        /// <summary>高程格网文件</summary>
        public string HFixGridFile = "";
        /// <summary>平面格网（分带）文件</summary>
        public string mDZone = "";

        /// <summary>
        /// Properties are not fields, so Walk skips all these names and each value is saved once,
        /// under its field name.
        /// </summary>
        public int SouceEllips { get { return nJzDotType; } set { nJzDotType = value; } }
        public int LocalEllips { get { return nGGSysType; } set { nGGSysType = value; } }
        public int ProjModel { get { return nEllipserType; } set { nEllipserType = value; } }
        public int ConvertModel { get { return XYCoordOrder; } set { XYCoordOrder = value; } }
        /// <summary>
        /// Cast both ways between int and PaneEnum; an int outside the enum is kept as it is, not
        /// rejected.
        /// </summary>
        public int PaneModel { get { return (int)ProjType; } set { ProjType = (Coord.PaneEnum)value; } }
        /// <summary>
        /// FitMode, HeightModel and HighMode all read and write nPrjScale; HighMode casts it, so 2
        /// reads as THPs.
        /// </summary>
        public int FitMode { get { return nPrjScale; } set { nPrjScale = value; } }
        public int HeightModel { get { return nPrjScale; } set { nPrjScale = value; } }
        public Coord.HighEnum HighMode { get { return (Coord.HighEnum)nPrjScale; } set { nPrjScale = (int)value; } }
        /// <summary>
        /// TransMode, HFixModel and ModelIndex share nRefHour, and so does setGuojiaFlag below.
        /// </summary>
        public int TransMode { get { return nRefHour; } set { nRefHour = value; } }
        public int HFixModel { get { return nRefHour; } set { nRefHour = value; } }
        public int ModelIndex { get { return nRefHour; } set { nRefHour = value; } }
        /// <summary>
        /// FileName and HGridFile both name HFixGridFile, and XYGridFile names mDZone.
        /// </summary>
        public string FileName { get { return HFixGridFile; } set { HFixGridFile = value; } }
        public string HGridFile { get { return HFixGridFile; } set { HFixGridFile = value; } }
        public string XYGridFile { get { return mDZone; } set { mDZone = value; } }

        public void SetSrcEllipse(int index) { nJzDotType = index; }
        public void SetDstEllipse(int index) { nGGSysType = index; }
        public void ChangeDatumPar(int index) { nEllipserType = index; }
        public void SetConvertType(int index) { XYCoordOrder = index; }
        public void setGuojiaFlag(int index) { nRefHour = index; }
        public void setHGridId(string file) { HFixGridFile = file; }
        public void setGeoId(string file) { mDZone = file; }

        /// <summary>
        /// write 为真时把每个值写成一行“名称=值”，否则从 reader 读回；返回写出或读到的值的个数
        /// </summary>
        public int DataTextOut(StreamWriter writer, StreamReader reader, bool write)
        {
            // In read mode the dictionary is filled from the whole stream before any field is
            // touched. In write mode it stays empty and only writer is used, so writer may be null
            // when reading and reader may be null when writing.
            Dictionary<string, string> values = new Dictionary<string, string>();
            if (!write)
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Splits at the first '=', so a value may itself contain '='. Lines without
                    // '=' or starting with it are skipped, and a repeated key keeps its last
                    // value.
                    int eq = line.IndexOf('=');
                    if (eq > 0)
                        values[line.Substring(0, eq)] = line.Substring(eq + 1);
                }
            }
            return Walk(this, "", writer, values, write);
        }

        private static int Walk(object target, string prefix, StreamWriter writer, Dictionary<string, string> values, bool write)
        {
            int count = 0;
            // GetFields on the runtime type also returns inherited public fields. Reflection does
            // not fix their order, which does not matter on read because lookup is by key.
            foreach (FieldInfo field in target.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                string key = prefix + field.Name;
                Type type = field.FieldType;
                // Any class other than string is walked as a nested object with the field name and
                // a dot as prefix, giving keys such as 'PPs.szLo' or 'TFPs.DX'. Everything else is
                // one value.
                if (type.IsClass && type != typeof(string))
                {
                    count += Walk(field.GetValue(target), key + ".", writer, values, write);
                }
                else if (write)
                {
                    // Doubles use the round-trip 'R' format, so a value read back equals the one
                    // saved. Other values go through the invariant culture; enums are written by
                    // name and bools as True or False.
                    writer.WriteLine(key + "=" + Convert.ToString(field.GetValue(target) is double d ? d.ToString("R", CultureInfo.InvariantCulture) : field.GetValue(target), CultureInfo.InvariantCulture));
                    count++;
                }
                else if (values.ContainsKey(key))
                {
                    string text = values[key];
                    // Enums are parsed by name and everything else through ChangeType. Unparsable
                    // text throws out of the walk, and fields set before that point keep their new
                    // values. Keys absent from the text leave the field as it was.
                    field.SetValue(target, type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture));
                    count++;
                }
            }
            return count;
        }
    }

    /// <summary>
    /// 读取坐标系统文件、椭球列表和格网文件头
    /// </summary>
    public class DatumReader
    {
        /// <summary>
        /// 读取坐标系统文件；读不出时 ok 为 false，返回默认参数。
        /// 文件所记的平面格网在 geoPath 中存在时，重新读取它的文件头。
        /// </summary>
        public static QUADATIADatumPar ReadDatumPar(string file, ref bool ok, string geoPath)
        {
            QUADATIADatumPar par = new QUADATIADatumPar();
            try
            {
                using (StreamReader reader = new StreamReader(file))
                {
                    // Reads into a fresh instance, so keys missing from the file keep the
                    // constructor's defaults.
                    par.DataTextOut(null, reader, false);
                }
                // Existence is checked against mDZone, and GetXYGridHead reads the same field
                // under its XYGridFile name.
                if (par.mDZone != "" && File.Exists(geoPath + "\\" + par.mDZone))
                    GetXYGridHead(geoPath, ref par);
                // ok becomes true only when both the text read and any header read finish.
                ok = true;
            }
            catch (Exception)
            {
                // Any exception discards partly loaded values and returns all defaults. This
                // includes a grid file too short for its header.
                ok = false;
                par = new QUADATIADatumPar();
            }
            return par;
        }

        public static int ReadDatumPar(QUADATIADatumPar par, StreamWriter writer, StreamReader reader, bool write)
        {
            return par.DataTextOut(writer, reader, write);
        }

        public static QUADATIAEllipser[] ReadEllipses(string path)
        {
            return QUADATIAEllipser.ReadEllipsersFromFile(path);
        }

        /// <summary>
        /// 读取 geoPath 中所选平面格网文件的文件头
        /// </summary>
        public static void GetXYGridHead(string geoPath, ref QUADATIADatumPar par)
        {
            // This and GetHGridHead both store into pHFixGrid, so whichever ran last decides the
            // header held. Paths are joined with a backslash, so a trailing separator on geoPath
            // would be doubled.
            par.pHFixGrid = ZHDBINHead.Read(geoPath + "\\" + par.XYGridFile);
        }

        /// <summary>
        /// 读取 sysPath 中所选高程格网文件的文件头
        /// </summary>
        public static void GetHGridHead(string sysPath, ref QUADATIADatumPar par)
        {
            par.pHFixGrid = ZHDBINHead.Read(sysPath + "\\" + par.HGridFile);
        }
    }
}
