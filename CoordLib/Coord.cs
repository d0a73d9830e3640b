/*
 * Defines the choices a coordinate system can hold: projection, conversion, plane method, height
 * fitting, height model and expansion method. It also holds one parser that turns decimal or
 * colon-separated degree text into radians. The enums carry no behaviour; other code stores them
 * as ints or by name, so their order and names are the contract. The file patterns under
 * Common.InitCoord are process-wide statics that directory listings read.
 */
using System;

namespace QUADATIA.CoordLib
{
    /// <summary>
    /// 坐标系统的枚举与角度换算
    /// </summary>
    public class Coord
    {
        /// <summary>
        /// 投影类型，与投影组合框的条目同序；后面的名称是其中几种的别名
        /// </summary>
        public enum ProjectionEnum
        {
            /// <summary>
            /// Members without initialisers number from 0 in order, so GAUS is 0 and CASS is 14.
            /// The aliases below reuse those numbers, e.g. UTM equals NMER (4) and compares equal
            /// to it.
            /// </summary>
            GAUS, NTM, NTMD, NTMZ, NMER, MER, LOCAL, OM, OMS, STER, POLAR, LCC2, HOM1, HOM2, CASS,
            GaussKruger = GAUS, TransverseMercator = NTM, Gauss3Deg = NTMD, Gauss6Deg = NTMZ,
            UTM = NMER, Mercator = MER, ObliqueStereographic = STER, PolarStereographic = POLAR, Lambert2 = LCC2
        }

        /// <summary>
        /// 坐标转换类型
        /// </summary>
        public enum ConvertEnum { None, LOCAL2BLH, PRJ2XYZ, XYZ2PRJ, COORD2COORD, BLH2LOCAL }

        /// <summary>
        /// 平面转换方法
        /// </summary>
        public enum PaneEnum { None, ppsysDRF, ppsysCGCS2000, ppsysP90, ppsysWGS84, ppsysCRS80 }

        /// <summary>
        /// 高程拟合方式
        /// </summary>
        public enum HighEnum { None, Model, THPs, HFixGrid, FHPs }

        /// <summary>
        /// 高程模型类型
        /// </summary>
        public enum HFixEnum { None, E52, E84, HenanE52, HenanKavrayskiy }

        /// <summary>
        /// 把角度文本换算为弧度：format 为 0 时是十进制度，否则是“度:分:秒”；
        /// check 为真时，不是角度的文本抛出 FormatException，否则得 0
        /// </summary>
        public static double GetRadian(int format, string text, bool check)
        {
            try
            {
                string s = text.Trim();
                // Only a leading minus sets the sign. The next line strips every leading '+' and
                // '-', so the parts themselves are always parsed unsigned.
                double sign = s.StartsWith("-") ? -1 : 1;
                // With format 0 the whole text is one part. Otherwise up to three colon parts are
                // degrees, minutes and seconds, and fewer are accepted, so '30:15' is 30.25
                // degrees.
                string[] parts = format == 0 ? new string[] { s.TrimStart('+', '-') } : s.TrimStart('+', '-').Split(':');
                double deg = 0;
                for (int i = 0; i < parts.Length; i++)
                {
                    double v = double.Parse(parts[i], System.Globalization.CultureInfo.InvariantCulture);
                    // Rejects a negative part, a fourth part, and minutes or seconds of 60 or
                    // more; the degree part has no upper bound.
                    if (v < 0 || i > 2 || (i > 0 && v >= 60))
                        throw new FormatException(text);
                    // Part i is divided by 60^i: '-30:30:36' gives 30 + 0.5 + 0.01 = 30.51
                    // degrees, and the result is -30.51·π/180 ≈ -0.5325 rad.
                    deg += v / Math.Pow(60, i);
                }
                return sign * deg * Math.PI / 180;
            }
            catch (Exception)
            {
                // Every failure lands here, including null or empty text and the range checks
                // above. check then decides between one FormatException carrying the original text
                // and a plain 0, which cannot be told apart from a real zero angle.
                if (check)
                    throw new FormatException(text);
                return 0;
            }
        }

        public class Common
        {
            /// <summary>
            /// 系统目录中各类文件的匹配模式
            /// </summary>
            public class InitCoord
            {
                /// <summary>
                /// These glob patterns are public static fields, so assigning one changes what
                /// every later listing with it finds.
                /// </summary>
                public static string ellFileName = "*.ell";
                public static string G2BinFileName = "*.bin";
                public static string S7BinFileName = "*.s7b";
                public static string S7BurshawFileName = "*.s7";
            }
        }
    }

    /// <summary>
    /// 扩展方法
    /// </summary>
    public enum ExpandMethod { Threedepar, Fourdepar, Sevendepar, Erroedepar }
}
