/*
 * Groups a byte flag for dark-current removal with JiFenTime and LeiJiaNum values.
 */
using System;
namespace Refractometer.Structs
{
    public class JiFenTimeAndLeiJiaNum
    {
        public byte IsTakeOutDarkCurrent { get; set; }
        public int JiFenTime { get; set; }
        public UInt16 LeiJiaNum { get; set; }
    }
}
