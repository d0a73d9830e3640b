/*
 * Holds one ellipsoid and builds the list of them from a comma-separated text file, deriving
 * flattening and eccentricity from the stored inverse flattening. QUADATIATempPar has a field for
 * such an array.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace QUADATIA.CoordLib
{
    /// <summary>
    /// 椭球：名称、长半轴 a、扁率 F、偏心率 e
    /// </summary>
    public class QUADATIAEllipser
    {
        public string Name = "";
        /// <summary>
        /// a is the second file field, F is the reciprocal of the third, and e is derived from F.
        /// All three stay 0 for an instance not built by the reader.
        /// </summary>
        public double a, F, e;

        public double A
        {
            get { return a; }
        }

        /// <summary>
        /// 读取椭球列表文件：每行一个椭球，“名称,长半轴,扁率倒数”，空行和 # 开头的行跳过
        /// </summary>
        public static QUADATIAEllipser[] ReadEllipsersFromFile(string path)
        {
            List<QUADATIAEllipser> list = new List<QUADATIAEllipser>();
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.Trim() == "" || line.TrimStart().StartsWith("#"))
                    continue;
                // A line with fewer than three fields, or with an unparsable number, throws and
                // ends the whole read. Fields after the third are ignored.
                string[] parts = line.Split(',');
                QUADATIAEllipser ell = new QUADATIAEllipser();
                ell.Name = parts[0].Trim();
                ell.a = double.Parse(parts[1], CultureInfo.InvariantCulture);
                // An inverse flattening of 0 makes F infinite and e NaN rather than throwing.
                ell.F = 1 / double.Parse(parts[2], CultureInfo.InvariantCulture);
                // First eccentricity from e² = 2F − F²: an inverse flattening of 298.257223563
                // gives F ≈ 0.00335281 and e ≈ 0.0818192.
                ell.e = Math.Sqrt(2 * ell.F - ell.F * ell.F);
                list.Add(ell);
            }
            return list.ToArray();
        }
    }

    /// <summary>
    /// 控件运行时的临时参数
    /// </summary>
    public class QUADATIATempPar
    {
        /// <summary>
        /// Null until assigned.
        /// </summary>
        public QUADATIAEllipser[] pEllipser;
    }
}
