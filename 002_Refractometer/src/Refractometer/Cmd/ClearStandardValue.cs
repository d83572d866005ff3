/*
 * Sends a single 60-byte frame with leading bytes 0x11 0x2C and reports true as soon as a 60-byte
 * reply with those same two bytes is found. The reply carries no decoded data.
 */
using Refractometer.Utils;
using System.Collections.Generic;
using System.Linq;

namespace Refractometer.Cmd
{
    internal class ClearStandardValue : BaseCmd<bool>
    {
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
            // The window here is always ReceiveLength bytes, so reading the first two indexes
            // cannot run past it.
            return buf[0] == 0x11 && buf[1] == 0x2C;
        }

        internal override bool Handle(List<byte> buf)
        {
            return true;
        }

        internal override List<byte[]> Send()
        {
            var result = new List<byte[]>();
            var buf = new byte[SendLength];//发送的内容数组
            buf[0] = 0x11;
            buf[1] = 0x2C;
            buf[2] = (byte)SendLength;
            buf[3] = 0x00;
            buf[4] = 0x00;
            buf[SendLength - 2] = 0xFF;
            // The final byte comes from CmdHelper.Sum over the full frame, computed once the 0xFF
            // marker and header are in place.
            buf[SendLength - 1] = CmdHelper.Sum(buf);

            result.Add(buf);

            return result;
        }

    }
}
