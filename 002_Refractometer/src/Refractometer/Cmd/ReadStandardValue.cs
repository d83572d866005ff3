/*
 * Reads a StructStandardValue in 52-byte slices. Send builds one request per slice with its index
 * in byte 5, and Check matches the 0x11 0x2D header. Handle appends each reply's payload to a
 * shared list and converts it once the list holds the struct size, returning a default struct
 * until then. SendStandardValue writes the same struct using the same 52-byte slicing.
 */
using Refractometer.Structs;
using Refractometer.Utils;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace Refractometer.Cmd
{
    internal class ReadStandardValue : BaseCmd<StructStandardValue>
    {
        /// <summary>
        /// Accumulates across Handle calls on this instance and is not cleared here, so its
        /// contents grow with every reply handled.
        /// </summary>
        private List<byte> ReceivedData { get; set; } = new List<byte>();

        public ReadStandardValue()
        {
        }
        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;
        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;
        internal override int Timeout => 5000;


        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0x11 && buf[1] == 0x2d;
        }

        internal override StructStandardValue Handle(List<byte> buf)
        {
            StructStandardValue ReceiveValue = new StructStandardValue();
            int structSize = Marshal.SizeOf(typeof(StructStandardValue));
            // The payload is bytes 6 to 57, the same span the matching write command fills in each
            // of its data frames.
            this.ReceivedData.AddRange(buf.Skip(6).Take(52));
            Thread.Sleep(2);
            if (ReceivedData.Count >= structSize)
            {
                ReceiveValue = (StructStandardValue)StructHelper.BytesToStuct(this.ReceivedData.ToArray(), typeof(StructStandardValue));
            }
            return ReceiveValue;
        }

        internal override List<byte[]> Send()
        {
            int structSize = Marshal.SizeOf(typeof(StructStandardValue));
            // Rounds up: a 104-byte struct gives exactly 2 frames, and a 105-byte struct gives 3.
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
                buf[0] = 0x11;
                buf[1] = 0x2D;
                buf[2] = (byte)SendLength;//60位固定长度
                buf[3] = 0;//低位
                buf[4] = 0;//高位
                buf[5] = (byte)i;//口令
                buf[SendLength - 2] = 0xff;//倒数第二位指令结束
                buf[SendLength - 1] = CmdHelper.Sum(buf);//校验码
                structBytes.Add(buf);
            }

            return structBytes;
        }
    }
}
