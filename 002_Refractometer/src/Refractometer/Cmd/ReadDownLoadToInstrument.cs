/*
 * Reads a CAL_PARA block for the material type given to the constructor. Send builds one indexed
 * request per 52-byte slice, each with the type in byte 4. It then appends a closing frame whose
 * byte 5 is 0xFF instead of an index. Handle appends each accepted reply's payload to a shared
 * list and converts it to CAL_PARA once the list holds at least the struct size, returning a
 * default struct before that.
 */
using Refractometer.Structs;
using Refractometer.Utils;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace Refractometer.Cmd
{
    internal class ReadDownLoadToInstrument : BaseCmd<CAL_PARA>
    {
        /// <summary>
        /// Read each time Send runs, so changing it after construction alters the next frames; the
        /// cast to byte keeps only the low 8 bits.
        /// </summary>
        public int wuzhitype;
        private List<byte> ReceivedData { get; set; } = new List<byte>();

        public ReadDownLoadToInstrument(int wuzhitypes)
        {
            wuzhitype=wuzhitypes;
        }
        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;
        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;
        internal override int Timeout => 5000;


        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0xAA && buf[1] == 0x08;
        }

        internal override CAL_PARA Handle(List<byte> buf)
        {
            CAL_PARA ReceiveValue = new CAL_PARA();
            int structSize = Marshal.SizeOf(typeof(CAL_PARA));
            // The slice is bytes 6 to 57. The lock below covers only the size check and the
            // conversion, not this append.
            this.ReceivedData.AddRange(buf.Skip(6).Take(52));
            Thread.Sleep(2);
            lock (this.ReceivedData)
            {
                if (ReceivedData.Count >= structSize)
                {
                    ReceiveValue = (CAL_PARA)StructHelper.BytesToStuct(this.ReceivedData.ToArray(), typeof(CAL_PARA));
                }
            }
            return ReceiveValue;
        }

        internal override List<byte[]> Send()
        {
            int structSize = Marshal.SizeOf(typeof(CAL_PARA));
            // Ceiling division over 52: a 200-byte struct gives 3 remainder 44, so 4 indexed
            // frames plus the closing one.
            bool isWhole = structSize % 52 == 0;
            structSize /= 52;
            if (!isWhole)
            {
                structSize++;
            }
            List<byte[]> structBytes = new List<byte[]>();
            for (int i = 0; i < structSize; i++)
            {
                byte[] buf = new byte[SendLength];
                buf[0] = 0xAA;
                buf[1] = 0x08;
                buf[2] = (byte)SendLength;//60位固定长度
                buf[3] = 0;//低位
                buf[4] =(byte) wuzhitype;//高位1未质检2变压器3煤油
                buf[5] = (byte)i;//口令
                buf[SendLength - 2] = 0xff;//倒数第二位指令结束
                buf[SendLength - 1] = CmdHelper.Sum(buf);//校验码
                structBytes.Add(buf);

            }
            byte[] buf0 = new byte[SendLength];
            buf0[0] = 0xAA;
            buf0[1] = 0x08;
            buf0[2] = (byte)SendLength;//60位固定长度
            buf0[3] = 0;//低位
            buf0[4] = (byte)wuzhitype;//高位1未质检2变压器3煤油
            buf0[5] = 0xff;//口令
            buf0[SendLength - 2] = 0xff;//倒数第二位指令结束
            buf0[SendLength - 1] = CmdHelper.Sum(buf0);//校验码
            structBytes.Add(buf0);
            return structBytes;
        }
    }
}
