/*
 * Groups the calibration points measured at one temperature value, together with the
 * TemperatureItem slot assigned to it. The list starts empty.
 */
using System.Collections.Generic;

namespace Refractometer.Entities
{
    public class Table_WenDu
    {
        /// <summary>
        /// TemperatureItem
        /// </summary>
        public TemperatureItem TemperatureItem { get; set; }
        public float WENDU { get; set; }
        /// <summary>
        /// 集合
        /// </summary>
        public List<Table_DingBiaoDian> DingBiaoDians { get; set; } = new List<Table_DingBiaoDian>();
    }
}
