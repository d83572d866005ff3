/*
 * Holds the state of one instrument: its display name, port and type, connection and sync flags,
 * and the parameters read from the device. The constructor derives a COM port name from the
 * display name. fromStruct copies a Protocol.DeviceInfo record into the fields, decodes the device
 * number as ASCII and decodes each of the ten scale-name buffers with code page 936. After
 * fromStruct, 有效刻线 holds exactly ten entries in slot order. Setting isConnected to false resets
 * the identity, counters and scale list.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer {
    public class DeviceInfo {
        public string DevName;
        public string PortName;
        public em_DevType DevType;

        /// <summary>
        /// This backing field is public, and writing it directly skips the reset that the
        /// isConnected setter performs.
        /// </summary>
        public bool _isConnected;
        public bool isConnected {
            get {
                return _isConnected;
            }
            set {
                _isConnected = value;
                // The reset runs only on disconnect. Setting true changes nothing else, and the
                // range, current-output and address fields keep their old values.
                if (!value) {
                    isSynchroized = false;
                    仪表编号 = "";
                    自动测量次数 = 0;
                    有效刻线条数 = 0;
                    当前刻线位置 = 0;
                    当前保存数据条数 = 0;
                    有效刻线.Clear();
                    isMeasurement = false;
                }
            }
        }
        public bool isSynchroized;

        public String 仪表编号;
        public Int32 自动测量次数;
        public Int32 有效刻线条数;
        public Byte 当前刻线位置;
        public Byte 当前保存数据条数;
        public Byte 温度补偿温度范围模式;
        public Int16 仪表测量下限;
        public Int16 仪表测量上限;
        public Int16 对应数值4mA;
        public Int16 对应数值20mA;
        public Byte 中英文显示标志;
        public Byte 设备地址;
        public Int32 波特率;

        System.Text.Encoding enc = Encoding.GetEncoding(936);
        public List<ScaleInfo> 有效刻线;

        public bool isMeasurement = false;
        public Protocol.MesureInfo mi;

        /// <summary>
        /// Only the first "COM" is used, and the match is case-sensitive; the digits right after it
        /// form the port. "USB Serial (COM12)" gives "COM12", and "COMx" falls back to "COM1". For
        /// any type other than Com, PortName stays null.
        /// </summary>
        public DeviceInfo(String name, em_DevType t)
        {
            DevName = name;
            DevType = t;
            if (DevType == em_DevType.Com)
            {
                PortName = "COM1";
                int pos = name.IndexOf("COM");
                if (pos >= 0)
                {
                    pos += 3;
                    String n = "";
                    while ((pos < name.Length) && (name[pos] >= '0') && (name[pos] <= '9'))
                    {
                        n += name[pos++];
                    }
                    if (n.Length > 0)
                    {
                        PortName = "COM" + n;
                    }
                }
            }
            _isConnected = false;
            isSynchroized = false;
            有效刻线 = new List<ScaleInfo>();
            isMeasurement = false;
            波特率 = 10;
        }

        public void fromStruct(Protocol.DeviceInfo di)
        {
            int n = 0;
            // The loop counts bytes up to the first zero or the end of the buffer, then decodes
            // only those bytes: 'A','1',0,… gives "A1".
            for (n = 0; (n < di.仪表编号.Length) && (di.仪表编号[n] > 0); n++) ;
            仪表编号 = System.Text.Encoding.ASCII.GetString(di.仪表编号, 0, n);
            自动测量次数 = di.自动测量次数;
            有效刻线条数 = di.有效刻线条数;
            当前刻线位置 = di.当前刻线位置;
            当前保存数据条数 = di.当前保存数据条数;
            温度补偿温度范围模式 = di.温度补偿温度范围模式;
            仪表测量下限 = di.仪表测量下限;
            仪表测量上限 = di.仪表测量上限;
            对应数值4mA = di.对应数值4mA;
            对应数值20mA = di.对应数值20mA;
            中英文显示标志 = di.中英文显示标志;
            设备地址 = di.设备地址;

            // The list is cleared first so that repeated calls rebuild the ten entries instead of
            // appending to them.
            有效刻线.Clear();
            // A zero first byte marks an empty slot. Adding a placeholder with index -1 instead
            // keeps list position k tied to device slot k+1.
            if (di.刻线1[0] > 0)
            {
                int n1 = 0;
                // Decoding stops at the first zero, at the end of the buffer, or when n1 reaches
                // 16, where the break fires before the next increment. A buffer with 20 non-zero
                // bytes therefore decodes only its first 16.
                for (n1 = 0;
                    (n1 < di.刻线1.Length) && (di.刻线1[n1] > 0);
                    n1++)
                {
                    if (n1 > 15) break;
                }
                string scaleName = enc.GetString(di.刻线1, 0, n1);
                // The second argument is the zero-based slot number, 0 for this first slot through
                // 9 for the tenth.
                ScaleInfo si = new ScaleInfo((Int32)温度补偿温度范围模式, 0);
                si.刻线名称 = scaleName;
                有效刻线.Add(si);
            }
            else
            {
                有效刻线.Add(new ScaleInfo((Int32)温度补偿温度范围模式, -1));
            }

            // Slots 2 to 10 repeat the same steps with slot numbers 1 to 9, and each uses -1 for
            // an empty slot.
            if (di.刻线2[0] > 0)
            {
                int n1 = 0;
                for (n1 = 0; (n1 < di.刻线2.Length) && (di.刻线2[n1] > 0); n1++)
                {
                    if (n1 > 15) break;
                }
                string scaleName = enc.GetString(di.刻线2, 0, n1);
                ScaleInfo si = new ScaleInfo((Int32)温度补偿温度范围模式, 1);
                si.刻线名称 = scaleName;
                有效刻线.Add(si);
            }
            else
            {
                有效刻线.Add(new ScaleInfo((Int32)温度补偿温度范围模式, -1));
            }
            if (di.刻线3[0] > 0)
            {
                int n1 = 0;
                for (n1 = 0; (n1 < di.刻线3.Length) && (di.刻线3[n1] > 0); n1++)
                {
                    if (n1 > 15) break;
                }
                string scaleName = enc.GetString(di.刻线3, 0, n1);
                ScaleInfo si = new ScaleInfo((Int32)温度补偿温度范围模式, 2);
                si.刻线名称 = scaleName;
                有效刻线.Add(si);
            }
            else
            {
                有效刻线.Add(new ScaleInfo((Int32)温度补偿温度范围模式, -1));
            }
            // This is slot 4, numbered 3, which keeps its list position even if earlier slots were
            // empty.
            if (di.刻线4[0] > 0)
            {
                int n1 = 0;
                for (n1 = 0; (n1 < di.刻线4.Length) && (di.刻线4[n1] > 0); n1++)
                {
                    if (n1 > 15) break;
                }
                string scaleName = enc.GetString(di.刻线4, 0, n1);
                ScaleInfo si = new ScaleInfo((Int32)温度补偿温度范围模式, 3);
                si.刻线名称 = scaleName;
                有效刻线.Add(si);
            }
            else
            {
                有效刻线.Add(new ScaleInfo((Int32)温度补偿温度范围模式, -1));
            }
            if (di.刻线5[0] > 0)
            {
                int n1 = 0;
                for (n1 = 0; (n1 < di.刻线5.Length) && (di.刻线5[n1] > 0); n1++)
                {
                    if (n1 > 15) break;
                }
                string scaleName = enc.GetString(di.刻线5, 0, n1);
                ScaleInfo si = new ScaleInfo((Int32)温度补偿温度范围模式, 4);
                si.刻线名称 = scaleName;
                有效刻线.Add(si);
            }
            else
            {
                有效刻线.Add(new ScaleInfo((Int32)温度补偿温度范围模式, -1));
            }
            if (di.刻线6[0] > 0)
            {
                int n1 = 0;
                for (n1 = 0; (n1 < di.刻线6.Length) && (di.刻线6[n1] > 0); n1++)
                {
                    if (n1 > 15) break;
                }
                string scaleName = enc.GetString(di.刻线6, 0, n1);
                ScaleInfo si = new ScaleInfo((Int32)温度补偿温度范围模式, 5);
                si.刻线名称 = scaleName;
                有效刻线.Add(si);
            }
            else
            {
                有效刻线.Add(new ScaleInfo((Int32)温度补偿温度范围模式, -1));
            }
            // This is slot 7, numbered 6.
            if (di.刻线7[0] > 0)
            {
                int n1 = 0;
                for (n1 = 0; (n1 < di.刻线7.Length) && (di.刻线7[n1] > 0); n1++)
                {
                    if (n1 > 15) break;
                }
                string scaleName = enc.GetString(di.刻线7, 0, n1);
                ScaleInfo si = new ScaleInfo((Int32)温度补偿温度范围模式, 6);
                si.刻线名称 = scaleName;
                有效刻线.Add(si);
            }
            else
            {
                有效刻线.Add(new ScaleInfo((Int32)温度补偿温度范围模式, -1));
            }
            if (di.刻线8[0] > 0)
            {
                int n1 = 0;
                for (n1 = 0; (n1 < di.刻线8.Length) && (di.刻线8[n1] > 0); n1++)
                {
                    if (n1 > 15) break;
                }
                string scaleName = enc.GetString(di.刻线8, 0, n1);
                ScaleInfo si = new ScaleInfo((Int32)温度补偿温度范围模式, 7);
                si.刻线名称 = scaleName;
                有效刻线.Add(si);
            }
            else
            {
                有效刻线.Add(new ScaleInfo((Int32)温度补偿温度范围模式, -1));
            }
            if (di.刻线9[0] > 0)
            {
                int n1 = 0;
                for (n1 = 0; (n1 < di.刻线9.Length) && (di.刻线9[n1] > 0); n1++)
                {
                    if (n1 > 15) break;
                }
                string scaleName = enc.GetString(di.刻线9, 0, n1);
                ScaleInfo si = new ScaleInfo((Int32)温度补偿温度范围模式, 8);
                si.刻线名称 = scaleName;
                有效刻线.Add(si);
            }
            else
            {
                有效刻线.Add(new ScaleInfo((Int32)温度补偿温度范围模式, -1));
            }
            // This is the last slot, numbered 9. After it the list always holds ten entries,
            // whether each one is named or a -1 placeholder.
            if (di.刻线10[0] > 0)
            {
                int n1 = 0;
                for (n1 = 0; (n1 < di.刻线10.Length) && (di.刻线10[n1] > 0); n1++)
                {
                    if (n1 > 15) break;
                }
                string scaleName = enc.GetString(di.刻线10, 0, n1);
                ScaleInfo si = new ScaleInfo((Int32)温度补偿温度范围模式, 9);
                si.刻线名称 = scaleName;
                有效刻线.Add(si);
            }
            else
            {
                有效刻线.Add(new ScaleInfo((Int32)温度补偿温度范围模式, -1));
            }
        }
    }
}
