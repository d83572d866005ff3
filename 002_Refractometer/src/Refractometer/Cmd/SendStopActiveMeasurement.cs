/*
 * Tells the instrument to stop active measurement with an empty 60-byte frame headed 0x11 0x18,
 * carrying only the length, a 0xff marker and the checksum. Check accepts a reply with the same
 * header, and Handle reports success only when byte 5 of that reply is 0x01.
 */
using Refractometer.Structs;
using Refractometer.Utils;
using System.Collections.Generic;

namespace Refractometer.Cmd
{
    /// <summary>
    /// 上位机向光分分析仪发送停止主动测量命令
    /// </summary>
    class SendStopActiveMeasurement : BaseCmd<bool>
    {
        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override int Timeout => 5000;

        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0x11 && buf[1] == 0x18;
        }

        internal override bool Handle(List<byte> buf)
        {
            //收到数据了
            if (buf[5] == 0x01)
            {
                return true;
            }
            // Any other byte 5 value returns false, and the call still completes normally.
            return false;
        }

        internal override List<byte[]> Send()
        {
            var result = new List<byte[]>();
            var buf = new byte[SendLength];
            buf[0] = 0x11;
            buf[1] = 0x18;
            //长度
            buf[2] = (byte)SendLength;
            buf[SendLength - 2] = 0xff;
            buf[SendLength - 1] = CmdHelper.Sum(buf);
            result.Add(buf);
            return result;
        }
    }
}
