/*
 * Reads a Struct420Calibration from the device in 52-byte pieces. Send emits one 60-byte request
 * per piece, numbered in byte 5. Handle collects the payload of each 0x11 0x32 reply until there
 * are enough bytes to rebuild the struct.
 */
using Refractometer.Structs;
using Refractometer.Utils;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace Refractometer.Cmd
{
    internal class Read420Calibration : BaseCmd<Struct420Calibration>
    {
        /// <summary>
        /// Collected payload; nothing in this class resets it, so bytes keep piling up across every
        /// Handle call on one instance.
        /// </summary>
        private List<byte> ReceivedData { get; set; } = new List<byte>();

        internal override bool Async
        {
            get { return false; }
        }

        internal override int ReceivePackageCount
        {
            get { return 1; }
        }

        internal override int ReceiveLength
        {
            get { return 60; }
        }


        internal override int SendLength
        {
            get { return 60; }
        }

        internal override int Timeout
        {
            get { return 5000; }
        }

        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0x11 && buf[1] == 0x32;
        }

        internal override Struct420Calibration Handle(List<byte> buf)
        {
            Struct420Calibration result = new Struct420Calibration();
            var requiredSize = Marshal.SizeOf(result);

            // Bytes 6 to 57 of a 60-byte reply form the payload: six header bytes come before it
            // and two trailing bytes after it.
            ReceivedData.AddRange(buf.Skip(6).Take(52));

            Thread.Sleep(2);

            // Until the collected bytes reach the struct size, an empty default struct is
            // returned; only the call that completes it yields the decoded value.
            if (ReceivedData.Count >= requiredSize)
            {
                return (Struct420Calibration)StructHelper.BytesToStuct(ReceivedData.ToArray(), typeof(Struct420Calibration));
            }
            return result;
        }

        internal override List<byte[]> Send()
        {
            var requiredSize = Marshal.SizeOf(new Struct420Calibration());

            // The package count is the struct size divided by 52, rounded up. A 120-byte struct
            // gives 2 remainder 16, so three requests go out with indexes 0, 1 and 2.
            bool bDivisible = requiredSize % (52) == 0;

            var ipackageCount = requiredSize / 52;

            if (bDivisible == false)
            {
                ipackageCount++;
            }

            var result = new List<byte[]>();

            for (int iLoop = 0; iLoop < ipackageCount; iLoop++)
            {
                var buf = new byte[SendLength];//发送的内容数组
                buf[0] = 0x11;
                buf[1] = 0x32;
                buf[2] = (byte)SendLength;
                buf[3] = 0x00;
                buf[4] = 0x00;
                buf[5] = (byte)iLoop;
                buf[SendLength - 2] = 0xFF;
                buf[SendLength - 1] = CmdHelper.Sum(buf);

                result.Add(buf);
            }


            return result;
        }
    }

}
