/*
 * Writes a StructSelfCalibration in one frame and reports true for any reply with the matching
 * header. The struct bytes go at byte 5, the offset from which ReadSelfCalibration decodes its
 * floats.
 */
using Refractometer.Structs;
using Refractometer.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Refractometer.Cmd
{
    internal class SendSelfCalibration : BaseCmd<bool>
    {
        private StructSelfCalibration structSelfCalibration;
        public SendSelfCalibration(StructSelfCalibration structSelfCalibration)
        {
            this.structSelfCalibration = structSelfCalibration;
        }

        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;
        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;
        internal override int Timeout => 1000;

        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0x11 && buf[1] == 0x25;
        }

        internal override bool Handle(List<byte> buf)
        {
            return true;
        }

        internal override List<byte[]> Send()
        {
            byte[] buffer = StructHelper.StructToBytes(structSelfCalibration);
            List<byte[]> structBytes = new List<byte[]>();
            byte[] buf = new byte[SendLength];
            buf[0] = 0x11;
            buf[1] = 0x25;
            buf[2] = (byte)SendLength;//60位固定长度
            buf[3] = 0;//低位
            buf[4] = 0;//高位
            // The struct bytes copied from offset 5 must fit before the end marker at 58, so at
            // most 53 bytes, or CopyTo throws. The copy happens before the checksum line, so the
            // struct bytes are in the buffer when CmdHelper.Sum reads it.
            buffer.CopyTo(buf, 5);
            buf[SendLength - 2] = 0xff;//倒数第二位指令结束
            buf[SendLength - 1] = CmdHelper.Sum(buf);//校验码
            structBytes.Add(buf);
            return structBytes;
        }
    }
}
