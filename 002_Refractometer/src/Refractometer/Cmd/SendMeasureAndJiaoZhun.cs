/*
 * Sends a 38-byte frame made of 0x02 0x00, the type byte chosen at construction, a 0xff marker and
 * the checksum. A reply counts as success once it echoes the same three leading bytes. Unlike the
 * 60-byte commands, byte 2 here holds the type rather than a length.
 */
using MathNet.Numerics;
using Refractometer.Enums;
using Refractometer.Structs;
using Refractometer.Utils;
using System.Collections.Generic;

namespace Refractometer.Cmd
{
    public class SendMeasureAndJiaoZhun : BaseCmd<bool>
    {
        /// <summary>
        /// 帧名称类型
        /// </summary>
        public byte Datatype;
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="type">校准类型</param>
        public SendMeasureAndJiaoZhun(byte type)
        {
            Datatype = type;
        }
        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;

        internal override int ReceiveLength => 38;

        internal override int SendLength => 38;

        internal override int Timeout => 10000;

        internal override bool Check(List<byte> buf)
        {
            // A reply that carries a different type in byte 2 is not accepted by this command.
            return buf[0] == 0x02 && buf[1] == 0x00 && buf[2] == Datatype;
        }

        internal override bool Handle(List<byte> buf)
        {
            return true;
        }

        internal override List<byte[]> Send()
        {
            var result = new List<byte[]>();
            var buf = new byte[SendLength];
            buf[0] = 0x02;
            buf[1] = 0x00;
            buf[2] = Datatype;
            buf[SendLength - 2] = 0xff;
            buf[SendLength - 1] = CmdHelper.Sum(buf);
            result.Add(buf);
            return result;
        }
    }
}
