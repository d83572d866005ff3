/*
 * Sends one frame carrying only the header and length, and reports success from a single byte of
 * the reply.
 */
using System.Collections.Generic;
using System.Linq;

namespace Refractometer.Cmd
{
    internal class SendJiaoZhun : BaseCmd<bool>
    {
        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;
        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;
        internal override int Timeout => 5000;


        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0x11 && buf[1] == 0x05;
        }

        internal override bool Handle(List<byte> buf)
        {
            // Only 0x01 in byte 5 counts as success; any other value returns false.
            return buf[5] == 0x01;
        }

        internal override List<byte[]> Send()
        {
            List<byte[]> structBytes = new List<byte[]>();
            byte[] buf = new byte[SendLength];
            buf[0] = 0x11;
            buf[1] = 0x05;
            // Byte 2 carries the frame length of 60, as in the other 60-byte commands.
            buf[2] = (byte)SendLength;
            buf[3] = 0x00;
            buf[SendLength - 2] = 0xff;
            buf[SendLength - 1] = Utils.CmdHelper.Sum(buf);
            structBytes.Add(buf);
            return structBytes;
        }
    }
}
