/*
 * Sends a 32-bit key in a single frame and reports true once a reply with the matching header
 * arrives; the reply body is ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Refractometer.Cmd
{
    internal class Send420Measure : BaseCmd<bool>
    {
        private uint Key;

        public Send420Measure(uint key)
        {
            Key = key;
        }

        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;
        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;
        internal override int Timeout => 5000;

        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0x11 && buf[1] == 0x30;
        }

        internal override bool Handle(List<byte> buf)
        {
            return true;
        }

        internal override List<byte[]> Send()
        {
            List<byte[]> structBytes = new List<byte[]>();
            byte[] buf = new byte[SendLength];
            buf[0] = 0x11;
            buf[1] = 0x30;
            buf[2] = (byte)SendLength;
            buf[3] = 0x00;
            buf[4] = 0x00;
            // The key occupies bytes 5 to 8 in machine byte order; on a little-endian host,
            // 0x01020304 is written as 04 03 02 01.
            BitConverter.GetBytes(this.Key).CopyTo(buf, 5);
            buf[SendLength - 2] = 0xff;
            buf[SendLength - 1] = Utils.CmdHelper.Sum(buf);
            structBytes.Add(buf);
            return structBytes;
        }
    }
}
