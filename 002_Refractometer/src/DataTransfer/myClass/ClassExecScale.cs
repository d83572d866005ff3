/*
 * Turns a refractive index and a temperature into a scale reading. The raw index becomes an
 * integer code, and the code is placed within the 64-entry RefractiveTable span between
 * RefractiveIndexL and RefractiveIndexR. Quadratic Lagrange interpolation runs in fixed point.
 * IsTC selects temperature compensation: value 2 corrects the raw code before the scale lookup,
 * and value 1 corrects the scale value afterwards. Both use the same three-row interpolation over
 * ScaleTemperatureTable. The result is returned through the ref parameter, scaled by ScalePoint.
 */
using DataClass.Model;

namespace DataTransfer.myClass
{
    public class ClassExecScale
    {
        //执行刻度计算 
        //参数 1:温度信息 2:折射率原始码值 3:刻度表(或线性刻度系数) 4:刻度计算结果
        //返回值 0系统错误 1正常 2超出下限 3超出上限
        public enum retType
        {
            系统错误 = 0, 正常 = 1, 超出下限 = 2, 超出上限 = 3
        }
        /// <summary>
        /// Returns 正常 even when the temperature lies outside -3..81 and compensation is skipped. On
        /// 超出下限 or 超出上限 the method returns before value is assigned, so the caller's value stays
        /// unchanged.
        /// </summary>
        public static retType execScaleInfo(double Temperature, double RefractiveIndex, DataClass.Model.ScaleInfo sc, ref double value)
        {
            retType ret = retType.正常;

            // Example: an index of 1.33500 gives round(133500 - 133000) = 500.
            long rfsm = (long)System.Math.Round(RefractiveIndex * 100000 - 133000); //未经修正的折射率码值

            // Each interpolation multiplies by n to keep one extra digit, then rounds with (x +
            // n/2) / n. For example, 1234 becomes (1234 + 5) / 10 = 123.
            int n = 10;                 // 扩大倍数 

            // From here on, Temperature is an offset from TcStartWd, and the range checks below
            // test this offset.
            if (sc.IsTC == 1 || sc.IsTC == 2)
                Temperature -= sc.TcStartWd; //温度从动态温度调整到标准温度
            if (sc.IsTC == 2) //动态温度补偿
            {
                if (-3<=Temperature && Temperature<=81)
                {
                    // Uses the three whole-degree rows starting at the rounded temperature. c is
                    // the row count, since each row holds 3 entries. With c = 80 and TC40 = 79,
                    // the rows become 77, 78 and 79. Offsets from -3 to -1 use rows 0, 1 and 2.
                    int TC40 = (int)System.Math.Round(Temperature);     //四舍五入
                    int TC41 = TC40 + 1;
                    int TC42 = TC40 + 2;
                    int c = sc.ScaleTemperatureTable.Count / 3;
                    if (TC40 > c - 3) //越界选取
                    {
                        TC40 = c - 3;
                        TC41 = c - 2;
                        TC42 = c - 1;
                    }
                    else if (TC40 < 0) //越界选取
                    {
                        TC40 = 0;
                        TC41 = 1;
                        TC42 = 2;
                    }
                    // wd is in tenths and truncated toward zero. For example, 25.37 gives wd 253
                    // against nodes 250, 260 and 270.
                    int wd = (int)(Temperature * 10); // 温度值为one位小数，采用查表法
                    TC40 *= 10;
                    TC41 *= 10;
                    TC42 *= 10;
                    long[] temp = new long[3];      // 温度码值
                    //用拉格朗日法查表
                    long refLookup0 = sc.ScaleTemperatureLookUpTable[0].TemperatureLookUp, refLookup1 = sc.ScaleTemperatureLookUpTable[1].TemperatureLookUp, refLookup2 = sc.ScaleTemperatureLookUpTable[2].TemperatureLookUp;
                    for (int i = 0; i < 3; i++)
                    {
                        // TC * 3 / 10 turns a node in tenths back into the first index of its row,
                        // and i picks the column.
                        long[] temp1 = new long[3] { sc.ScaleTemperatureTable[TC40 * 3 / 10 + i].Temperature, sc.ScaleTemperatureTable[TC41 * 3 / 10 + i].Temperature, sc.ScaleTemperatureTable[TC42 * 3 / 10 + i].Temperature };
                        // The nodes are 10 apart, so the denominators are 200, -100 and 200. Each
                        // term is truncated by integer division.
                        temp[i] = ((wd - TC41) * (wd - TC42) * temp1[0] * n / ((TC40 - TC41) * (TC40 - TC42))) +
                                              ((wd - TC40) * (wd - TC42) * temp1[1] * n / ((TC41 - TC40) * (TC41 - TC42))) +
                                              ((wd - TC40) * (wd - TC41) * temp1[2] * n / ((TC42 - TC40) * (TC42 - TC41)));
                        temp[i] = (temp[i] + (n >> 1)) / n;
                        temp[i] = sc.ScaleTemperatureLookUpTable[i].TemperatureLookUp - temp[i]; //实际温度码值 = 标准温度码  - 当前温度码值
                    }
                    // Maps the raw code through the nodes temp[0..2] onto the three lookup values.
                    // The three temp values must differ, or the integer division throws.
                    rfsm = ((rfsm - temp[1]) * (rfsm - temp[2]) * refLookup0 * n / ((temp[0] - temp[1]) * (temp[0] - temp[2])) +
                                                    (rfsm - temp[0]) * (rfsm - temp[2]) * refLookup1 * n / ((temp[1] - temp[0]) * (temp[1] - temp[2])) +
                                                    (rfsm - temp[0]) * (rfsm - temp[1]) * refLookup2 * n / ((temp[2] - temp[0]) * (temp[2] - temp[1])));
                    rfsm = (rfsm + (n >> 1)) / n;
                }
            }

            // Spreads RefractiveIndexL..R over 63 * 256 steps, so each table interval is 256
            // steps. With L = 0 and R = 16128, a code of 500 gives chazhi 500 and zzs 1.
            int chazhi = (int)System.Math.Round((rfsm - sc.RefractiveIndexL) * 63.0 * 256.0 / (sc.RefractiveIndexR - sc.RefractiveIndexL)); //查刻度表
            int zzs = chazhi / 256;
            // Checks chazhi rather than zzs because the division truncates toward zero. A chazhi
            // of -100 would give zzs 0.
            if (chazhi < 0)
            {
                ret = retType.超出下限;
                return ret;
            }
            // Fails only from chazhi 16384 upward. Values of zzs of 62 or 63 still pass and use
            // entries 61 to 63.
            if (zzs > 63)
            {
                ret = retType.超出上限;
                return ret;
            }

            int zzs0 = zzs;
            int zzs1 = zzs + 1;
            int zzs2 = zzs + 2; //保证不越界
            if (zzs > 61)
            {
                zzs0 = 61;
                zzs1 = 62;
                zzs2 = 63;
            }
            //用拉格朗日插值法二次插值计算刻度
            long d1 = chazhi - zzs0 * 256;
            long d0 = 0;
            long d2 = 256;
            long d3 = 512;
            long scale0 = sc.RefractiveTable[zzs0].Scale, scale1 = sc.RefractiveTable[zzs1].Scale, scale2 = sc.RefractiveTable[zzs2].Scale;
            // The denominators are fixed at 131072, -65536 and 131072.
            long x = (d1 - d2) * (d1 - d3) * scale0 * n / ((d0 - d2) * (d0 - d3)) + (d1 - d0) * (d1 - d3) * scale1 * n / ((d2 - d0) * (d2 - d3)) + (d1 - d0) * (d1 - d2) * scale2 * n / ((d3 - d0) * (d3 - d2));
            x = (x + (n >> 1)) / n;

            // Same compensation as above, applied to the interpolated scale value x instead of the
            // raw code.
            if (sc.IsTC == 1)                // 静态温度补偿
            {
                if (-3 <= Temperature && Temperature <= 81)
                {
                    int TC40 = (int)System.Math.Round(Temperature);     //四舍五入
                    int TC41 = TC40 + 1;
                    int TC42 = TC40 + 2;
                    int c = sc.ScaleTemperatureTable.Count / 3;
                    if (TC40 > c - 3)                 //越界选取
                    {
                        TC40 = c - 3;
                        TC41 = c - 2;
                        TC42 = c - 1;
                    }
                    else if (TC40 < 0) //越界选取
                    {
                        TC40 = 0;
                        TC41 = 1;
                        TC42 = 2;
                    }
                    int wd = (int)(Temperature * 10);       // 温度值为one位小数，采用查表法
                    TC40 *= 10;
                    TC41 *= 10;
                    TC42 *= 10;
                    long[] temp = new long[3];             // 温度码值
                    //拉格朗日法
                    long RefLookup0 = sc.ScaleTemperatureLookUpTable[0].TemperatureLookUp, RefLookup1 = sc.ScaleTemperatureLookUpTable[1].TemperatureLookUp, RefLookup2 = sc.ScaleTemperatureLookUpTable[2].TemperatureLookUp;
                    for (int i = 0; i < 3; i++)
                    {
                        long[] temp1 = new long[3] { sc.ScaleTemperatureTable[TC40 * 3 / 10 + i].Temperature, sc.ScaleTemperatureTable[TC41 * 3 / 10 + i].Temperature, sc.ScaleTemperatureTable[TC42 * 3 / 10 + i].Temperature };
                        temp[i] = ((wd - TC41) * (wd - TC42) * temp1[0] * n / ((TC40 - TC41) * (TC40 - TC42))) +
                                             ((wd - TC40) * (wd - TC42) * temp1[1] * n / ((TC41 - TC40) * (TC41 - TC42))) +
                                             ((wd - TC40) * (wd - TC41) * temp1[2] * n / ((TC42 - TC40) * (TC42 - TC41)));
                        temp[i] = (temp[i] + (n >> 1)) / n;
                        temp[i] = sc.ScaleTemperatureLookUpTable[i].TemperatureLookUp - temp[i]; //实际温度码值 = 标准温度码  - 当前温度码值
                    }
                    x = ((x - temp[1]) * (x - temp[2]) * RefLookup0 * n / ((temp[0] - temp[1]) * (temp[0] - temp[2])) + (x - temp[0]) * (x - temp[2]) * RefLookup1 * n / ((temp[1] - temp[0]) * (temp[1] - temp[2])) + (x - temp[0]) * (x - temp[1]) * RefLookup2 * n / ((temp[2] - temp[0]) * (temp[2] - temp[1])));
                    x = (x + (n >> 1)) / n;
                }
            }
            // Example: x = 12345 with ScalePoint 2 gives 12345 / 1000 = 12.345.
            value = x / System.Math.Pow(10, sc.ScalePoint + 1); //计算最终结果
            if (sc.ScaleUnit == 3) //修改为密度单位
                value += 1.33;
            return ret;
        }
    }
}
