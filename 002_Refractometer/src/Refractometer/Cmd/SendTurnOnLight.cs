/*
 * Sends the 38-byte command frame 0x01 0x02 and treats any reply with the same two leading bytes
 * as success. It differs from SendTurnOffLight only in the second byte, and it has no length byte,
 * just the 0xff marker in byte 36 and the checksum in byte 37.
 */
using Refractometer.Structs;
using Refractometer.Utils;
using System.Collections.Generic;

namespace Refractometer.Cmd
{
    /// <summary>
    /// 打开补光灯
    /// </summary>
    public class SendTurnOnLight : BaseCmd<bool>
    {
        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;

        internal override int ReceiveLength => 38;

        internal override int SendLength => 38;

        internal override int Timeout => 5000;

        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0x01 && buf[1] == 0x02;
        }

        internal override bool Handle(List<byte> buf)
        {
            return true;
        }

        internal override List<byte[]> Send()
        {
            var result = new List<byte[]>();
            var buf = new byte[SendLength];
            buf[0] = 0x01;
            buf[1] = 0x02;
            buf[SendLength - 2] = 0xff;
            buf[SendLength - 1] = CmdHelper.Sum(buf);
            result.Add(buf);
            return result;
        }
    }
}
