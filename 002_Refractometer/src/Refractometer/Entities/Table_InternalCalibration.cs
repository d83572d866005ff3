using System;

namespace Refractometer.Entities
{
    /// <summary>
    /// 表_内部校准数据
    /// </summary>
    public class Table_InternalCalibration : TDataInterface
    {
        /// <summary>
        /// 标定数据 
        /// </summary>
        public byte Flag { get; set; } = 0x55;

        /// <summary>
        /// 位置标定
        /// </summary>
        public float POSITION_XIUZHENG { get; set; }

        /// <summary>
        /// 折射率标定
        /// </summary>
        public float ZHESHELV_XIUZHENG { get; set; }

        /// <summary>
        /// 取X值
        /// </summary>
        public double GetXValue()
        {
            // Position is the X value, rounded to 4 places.
            return Math.Round((double)POSITION_XIUZHENG, 4);
        }
        /// <summary>
        /// 取Y值
        /// </summary>
        public double GetYValue()
        {
            // Refractive index correction is the Y value, rounded the same way.
            return Math.Round((double)ZHESHELV_XIUZHENG, 4);
        }
        /// <summary>
        /// 状态
        /// </summary>
        public string ZHUANGTAI { get; set; }
    }
}
