/*
 * Sends the 38-byte command frame 0x01 0x03 and treats any reply with the same two leading bytes
 * as success. The frame carries no length byte. Apart from the header, it holds only the 0xff
 * marker in byte 36 and the checksum in byte 37.
 */
using MathNet.Numerics;
using Refractometer.Structs;
using Refractometer.Utils;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Refractometer.Cmd
{
    /// <summary>
    /// 关闭补光灯命令
    /// </summary>
    public class SendTurnOffLight : BaseCmd<bool>
    {
        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;

        internal override int ReceiveLength => 38;

        internal override int SendLength => 38;

        internal override int Timeout => 5000;

        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0x01 && buf[1] == 0x03;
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
            buf[1] = 0x03;
            buf[SendLength - 2] = 0xff;
            buf[SendLength - 1] = CmdHelper.Sum(buf);
            result.Add(buf);
            return result;
        }
    }
}
