/*
 * Holds the path pieces and message texts that the datum-editing control uses. They are static
 * fields that are not read-only, so a change made at run time holds for every later use.
 */
namespace QUADATIA.CoordSetCE.SetCE
{
    /// <summary>
    /// 控件使用的路径片段与提示文本
    /// </summary>
    public static class TxtSetCECommon
    {
        /// <summary>坐标系统文件为 GeoPath + txtDatums + 名称 + txtDotDat</summary>
        public static string txtDatums = "\\";
        public static string txtDotDat = ".dat";
        /// <summary>
        /// Search pattern for the same extension as txtDotDat; change the two together.
        /// </summary>
        public static string txtDatumFilter = "*.dat";
        /// <summary>椭球列表文件为 SysPath + txtUserEllipsers</summary>
        public static string txtUserEllipsers = "\\Ellipsers.txt";
        public static string txtShow = "提示";
        public static string txtDatumExisted = " 坐标系统已存在，是否覆盖？";
        public static string txtSaveDatumFiltrateFormer = "请输入有效的坐标系统名称！";
        public static string txtSaveDatumFormer = "CoordSetCE 保存坐标系统出错：";
        public static string txtGet4CountryFormer = "CoordSetCE 读取坐标系统列表出错：";
        public static string txtInitControlFormer = "CoordSetCE 初始化出错";
        public static string txtShowDatumFormer = "CoordSetCE 显示坐标系统出错";
    }
}
