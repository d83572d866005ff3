namespace Refractometer.Enums
{
    /// <summary>
    /// Line colours used for chart series.
    /// </summary>
    public enum EnumColors
    {
        /// <summary>
        /// 红色
        /// </summary>
        Red,
        /// <summary>
        /// 蓝色
        /// </summary>
        Blue,
        /// <summary>
        /// 橘色
        /// </summary>
        Orange,
        /// <summary>
        /// 绿色
        /// </summary>
        Green,
        /// <summary>
        /// 紫色
        /// </summary>
        Purple,
        /// <summary>
        /// 黄色
        /// </summary>
        Yellow,
        /// <summary>
        /// 粉红
        /// </summary>
        Pink,
        /// <summary>
        /// 深红
        /// </summary>
        DarkRed,
        /// <summary>
        /// 深绿
        /// </summary>
        DarkGreen,
        /// <summary>
        /// 深蓝
        /// </summary>
        DarkBlue,
    }

    /// <summary>
    /// Colour keys for each kind of signal curve, with a raw, calibrated and ratio curve each
    /// having a dark-current variant.
    /// </summary>
    public enum EnumSignalColor
    {
        /// <summary>
        /// 原始光强-黑
        /// </summary>
        RawSignal,
        /// <summary>
        /// 校准光强-黑
        /// </summary>
        CaliSignal,
        /// <summary>
        /// 比值光强-黑
        /// </summary>
        RatioSignal,
        /// <summary>
        /// 原始光强-黑
        /// </summary>
        RawDarkSignal,
        /// <summary>
        /// 校准光强-黑
        /// </summary>
        CaliDarkSignal,
        /// <summary>
        /// 比值光强-黑
        /// </summary>
        RatioDarkSignal,
    }
}
