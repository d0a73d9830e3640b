/*
 * Reads the fixed-size header at the start of a binary grid file and presents its extent and
 * spacing as degree:minute:second text. Maximum latitude and longitude are derived from the
 * minimum, the step and the node count, not stored.
 */
using System;
using System.IO;

namespace QUADATIA.CoordLib
{
    /// <summary>
    /// NGS 二进制格网文件的文件头：南纬 GLAMN、西经 GLOMN、格网间距 DLA、DLO（度），
    /// 行数 NLA、列数 NLO 与类型 IKIND，均为小端序
    /// </summary>
    public class ZHDBINHead
    {
        public string Name = "";
        public double GLAMN, GLOMN, DLA, DLO;
        public int NLA, NLO, IKIND;

        public double GLAMX
        {
            // Nodes sit on both edges, so n rows span n−1 steps: GLAMN 30, DLA 0.5 and NLA 5 give
            // 32. NLA 0 would put the maximum below the minimum.
            get { return GLAMN + (NLA - 1) * DLA; }
        }

        public double GLOMX
        {
            get { return GLOMN + (NLO - 1) * DLO; }
        }

        public string szGLAMN { get { return DMS(GLAMN); } }
        public string szGLOMN { get { return DMS(GLOMN); } }
        public string szGLAMX { get { return DMS(GLAMX); } }
        public string szGLOMX { get { return DMS(GLOMX); } }
        public string szDLA { get { return DMS(DLA); } }
        public string szDLO { get { return DMS(DLO); } }

        public string FileName { get { return Name; } }
        public string MinLat { get { return szGLAMN; } }
        public string MinLon { get { return szGLOMN; } }
        public string MaxLat { get { return szGLAMX; } }
        public string MaxLon { get { return szGLOMX; } }
        public string LatInterval { get { return szDLA; } }
        public string LonInterval { get { return szDLO; } }
        public int RowCount { get { return NLA; } }
        public int ColCount { get { return NLO; } }

        /// <summary>
        /// 读取格网文件的文件头
        /// </summary>
        public static ZHDBINHead Read(string file)
        {
            // BinaryReader reads little-endian: four doubles, then three 32-bit ints, 44 bytes in
            // all. A shorter file throws EndOfStreamException, and the stream is closed either
            // way.
            using (BinaryReader reader = new BinaryReader(File.OpenRead(file)))
            {
                ZHDBINHead head = new ZHDBINHead();
                // Backslashes become '/' so the name is cut out the same way whichever separator
                // the caller used.
                head.Name = Path.GetFileName(file.Replace('\\', '/'));
                head.GLAMN = reader.ReadDouble();
                head.GLOMN = reader.ReadDouble();
                head.DLA = reader.ReadDouble();
                head.DLO = reader.ReadDouble();
                head.NLA = reader.ReadInt32();
                head.NLO = reader.ReadInt32();
                head.IKIND = reader.ReadInt32();
                return head;
            }
        }

        /// <summary>
        /// 度写成“度:分:秒”文本，如 30.5 为 "30:30:00"
        /// </summary>
        private static string DMS(double degree)
        {
            // The 1e-9 nudge keeps a value stored just under a whole minute, such as
            // 30.4999999999, from printing as 29 minutes and 59.99 seconds. The work is done on
            // the absolute value, and the sign is put back in front.
            double deg = Math.Abs(degree) + 1e-9;
            int d = (int)deg;
            int m = (int)((deg - d) * 60);
            double s = (deg - d - m / 60d) * 3600;
            // Seconds keep up to four decimals and at least two digits, so 0.0125 gives '0:00:45'.
            return (degree < 0 ? "-" : "") + d + ":" + m.ToString("00") + ":" + s.ToString("00.####", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
