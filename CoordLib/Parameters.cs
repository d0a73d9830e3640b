/*
 * Plain parameter holders that QUADATIADatumPar keeps as nested objects. Their public field names
 * become keys in its saved text, so renaming a field changes the key and old files no longer fill
 * it. Fields without initialisers start at 0, false or empty.
 */
namespace QUADATIA.CoordLib
{
    /// <summary>
    /// 投影参数
    /// </summary>
    public class PPsPar
    {
        public string szLo = "", szBo = "", szBc = "", szB1 = "", szB2 = "";
        /// <summary>
        /// Ko starts at 1 and North at true, unlike the other fields here.
        /// </summary>
        public double NF, EF, Ko = 1, PH;
        public bool bAdd, North = true, Eath;
    }

    /// <summary>
    /// 平面四参数
    /// </summary>
    public class FPsPar
    {
        public double DX, DY, K = 1;
        public string szT = "";
    }

    /// <summary>
    /// 带原点的平面四参数
    /// </summary>
    public class TFPsPar : FPsPar
    {
        /// <summary>
        /// Reflection also returns inherited public fields, so a TFPsPar is saved with DX, DY, K
        /// and szT as well as these two.
        /// </summary>
        public double X0, Y0;
    }

    /// <summary>
    /// 高程拟合参数
    /// </summary>
    public class HPsPar
    {
        public double A, B, C, D, E, F, X0, Y0;
    }

    public class THPsPar
    {
        public double H0, Kb, Kl, N0, E0;
    }

    public class FHPsPar
    {
        public double H0, Kb, Kl;
        public string szB0 = "", szL0 = "";
    }

    /// <summary>
    /// 七参数
    /// </summary>
    public class SevenPar
    {
        /// <summary>
        /// K has no initialiser and starts at 0, unlike FPsPar.K.
        /// </summary>
        public double DX, DY, DZ, RX, RY, RZ, K;

        public SevenPar Clone()
        {
            // MemberwiseClone copies every field, and all are doubles, so the copy shares no state
            // with the original.
            return (SevenPar)MemberwiseClone();
        }
    }

    /// <summary>
    /// 多项式回归参数：X = A0 + A1·x + A2·y，Y = B0 + B1·x + B2·y
    /// </summary>
    public class PolyRegression
    {
        public double A0, A1, A2, B0, B1, B2;

        public PolyRegression Clone()
        {
            return (PolyRegression)MemberwiseClone();
        }
    }

    /// <summary>
    /// 平面多项式拟合参数
    /// </summary>
    public class PolyFit
    {
        public double X0, Y0, A0, A1, A2, B0, B1, B2;
    }
}
