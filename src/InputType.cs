namespace QUADATIA.CoordSetCE
{
    /// <summary>
    /// 文本框的输入类型。
    /// </summary>
    public enum InputType
    {
        /// <summary>
        /// 普通文本，不做检验。
        /// </summary>
        Text,

        /// <summary>
        /// 双精度浮点数。
        /// </summary>
        Numeric,

        /// <summary>
        /// 整数。
        /// </summary>
        Int,

        /// <summary>
        /// 角度，度:分:秒。
        /// </summary>
        Angle,

        /// <summary>
        /// 纬度，度:分:秒加N或S。
        /// </summary>
        Latitude,

        /// <summary>
        /// 经度，度:分:秒加+或-。
        /// </summary>
        Longitude
    }
}
