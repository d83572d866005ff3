using System.ComponentModel;

namespace Refractometer.Enums
{
    /// <summary>
    /// Probe status codes returned in byte 18 of the diagnosis reply. The Description text is what
    /// the user sees, so these values must match the instrument's codes.
    /// </summary>
    public enum EnumProbeStatus
    {
        /// <summary>
        /// 合理
        /// </summary>
        [Description("合理")]
        Normal = 0,
        /// <summary>
        /// 动态积分失败
        /// </summary>
        [Description("动态积分失败")]
        DynamicIntegrationFailed = 1,
        /// <summary>
        /// 温度异常
        /// </summary>
        [Description("温度异常")]
        TemperatureAbnormal = 2,
        /// <summary>
        /// 信号异常
        /// </summary>
        [Description("信号异常")]
        SignalAbnormal = 3,
    }
}
