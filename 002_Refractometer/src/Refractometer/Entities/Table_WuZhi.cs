/*
 * A substance type and name owning its per-temperature groups. The WenDus list starts empty.
 */
using System;
using System.Collections.Generic;

namespace Refractometer.Entities
{
    public class Table_WuZhi
    {
        public byte Type { get; set; }
        public string NAME { get; set; }
        /// <summary>
        /// 集合
        /// </summary>
        public List<Table_WenDu> WenDus { get; set; } = new List<Table_WenDu>();
    }
}
