/*
 * Reads a StructDeviceInfo in 50-byte slices. Send builds one request per slice, with the slice
 * index in byte 6. Check requires the header plus the 0x01 in byte 5 that the requests also carry.
 * Handle accumulates each reply's payload until the whole struct can be converted, and calls
 * before that return a default struct.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Runtime.InteropServices;
using Refractometer.Structs;
using Refractometer.Utils;
using log4net;

namespace Refractometer.Cmd
{
    internal class ReadDeviceInfo : BaseCmd<StructDeviceInfo>
    {
        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;
        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;
        internal override int RepeatCount => 5;

        internal override int Timeout => 1000;

        /// <summary>
        /// Shared by every Handle call on this instance and not cleared here.
        /// </summary>
        private List<byte> ReceivedData { get; set; } = new List<byte>();

        public ReadDeviceInfo()
        {
        }

        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0xAA && buf[1] == 0x55 && buf[5] == 0x01;
        }

        internal override StructDeviceInfo Handle(List<byte> buf)
        {
            StructDeviceInfo dinfo = new StructDeviceInfo();
            int structSize = Marshal.SizeOf(typeof(StructDeviceInfo));
            // The payload is bytes 8 to 57, 50 bytes, starting two bytes later than in the
            // commands that use 52-byte slices.
            ReceivedData.AddRange(buf.Skip(8).Take(50));
            if (ReceivedData.Count >= structSize)
            {
                dinfo = (StructDeviceInfo)StructHelper.BytesToStuct(ReceivedData.ToArray(), typeof(StructDeviceInfo));
            }
            return dinfo;
        }

        internal override List<byte[]> Send()
        {
            List<byte[]> structBytes = new List<byte[]>();
            int structSize = Marshal.SizeOf(typeof(StructDeviceInfo));
            // Ceiling division: a 130-byte struct gives 2 full slices plus 30 bytes, so 3 frames.
            int cmdN = structSize % 50 == 0 ? structSize / 50 : structSize / 50 + 1;
            for (int i = 0; i < cmdN; i++)
            {
                byte[] buf = new byte[SendLength];
                buf[0] = 0xAA;
                buf[1] = 0x55;
                buf[2] = (byte)SendLength;
                buf[3] = 0;
                buf[4] = 0;
                buf[5] = 0x01;
                buf[6] = (byte)i;
                buf[SendLength - 2] = 0xff;
                buf[SendLength - 1] = CmdHelper.Sum(buf);
                structBytes.Add(buf);
            }
            return structBytes;
        }

    }
}
