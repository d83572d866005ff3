using MathNet.Numerics;

namespace Refractometer.Structs
{
    /// <summary>
    /// Field widths here set the frame offsets used by ReadYiQiPara and SendYiQiPara. Changing a
    /// type from byte to int, for example, moves every later field.
    /// </summary>
    public struct StructYiQiPara
    {
        /// <summary>
        /// 采样时间间隔
        /// </summary>
        public int TimeInterval;
        /// <summary>
        /// 入射方式
        /// </summary>
        public byte TriggerMode;
        /// <summary>
        /// 通信方式
        /// </summary>
        public byte communicationType;
        /// <summary>
        /// 物质类别
        /// </summary>
        public byte WuZhiType;
        /// <summary>
        /// 对应4毫安液折射率
        /// </summary>
        public float DigitalQuantity_4mA;
        /// <summary>
        /// 对应20毫安液折射率
        /// </summary>
        public float DigitalQuantity_20mA;
        /// <summary>
        /// 232口通信波特率
        /// </summary>
        public byte BaudRate_232;
        /// <summary>
        /// 485口通信波特率
        /// </summary>
        public byte BaudRate_485;
        /// <summary>
        /// 启用用户自定义位
        /// </summary>
        public byte User_defined_flag_slots;
        /// <summary>
        /// 启用修正点
        /// </summary>
        public byte Enable_correction_points;
        /// <summary>
        /// 测量浓度
        /// </summary>
        public float Concentration_measurements;
        /// <summary>
        /// 用户期待浓度
        /// </summary>
        public float Concentration_user_wants;
        /// <summary>
        /// Single byte written at offset 31 of the settings frame, after the float at 27..30.
        /// </summary>
        public byte OutPutType;
    }
}
