/*
 * Reads an ERROR_COMPENSATION structure from the device in 52-byte slices. Send issues one indexed
 * request frame per slice, and Check accepts replies with the same two-byte header. Handle appends
 * each reply's payload to a shared list and converts it only once enough bytes for the whole
 * struct have arrived.
 */
using Refractometer.Structs;
using Refractometer.Utils;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace Refractometer.Cmd
{
    internal class ReadCorrected : BaseCmd<ERROR_COMPENSATION>
    {
        /// <summary>
        /// Collects payload across Handle calls on this instance and is not cleared here, so bytes
        /// from earlier replies stay at the front.
        /// </summary>
        private List<byte> ReceivedData { get; set; } = new List<byte>();

        public ReadCorrected()
        {
        }
        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;
        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;
        internal override int Timeout => 5000;


        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0x11 && buf[1] == 0x28;
        }

        internal override ERROR_COMPENSATION Handle(List<byte> buf)
        {
            ERROR_COMPENSATION ReceiveValue = new ERROR_COMPENSATION();
            int structSize = Marshal.SizeOf(typeof(ERROR_COMPENSATION));
            // Bytes 6 to 57 are the payload, which stops before the two positions that hold the
            // end marker and checksum in the request frames. Until the list reaches the struct
            // size, a default ERROR_COMPENSATION is returned.
            this.ReceivedData.AddRange(buf.Skip(6).Take(52));
            Thread.Sleep(2);
            if (ReceivedData.Count >= structSize)
            {
                ReceiveValue = (ERROR_COMPENSATION)StructHelper.BytesToStuct(this.ReceivedData.ToArray(), typeof(ERROR_COMPENSATION));
            }
            return ReceiveValue;
        }

        internal override List<byte[]> Send()
        {
            int structSize = Marshal.SizeOf(typeof(ERROR_COMPENSATION));
            // The frame count is the struct size divided by 52, rounded up: a 120-byte struct
            // gives 2 remainder 16, so 3 frames.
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
                buf[1] = 0x28;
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
