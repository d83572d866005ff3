/*
 * Writes a StructYiQiPara settings record to the instrument in one 60-byte frame headed 0x11 0x00,
 * and treats any reply with that header as success. Fields are packed contiguously from offset 4
 * to 31, in the same order and positions that ReadYiQiPara reads back. Both classes must therefore
 * change together if the layout moves.
 */
using MathNet.Numerics;
using Refractometer.Structs;
using Refractometer.Utils;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Refractometer.Cmd
{
    class SendYiQiPara : BaseCmd<bool>
    {
        private StructYiQiPara structYiQiPara;
        public SendYiQiPara(StructYiQiPara structYiQiPara)
        {
            this.structYiQiPara = structYiQiPara;
        }
        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override int Timeout => 5000;

        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0x11 && buf[1] == 0x00;
        }

        internal override bool Handle(List<byte> buf)
        {
            return true;
        }

        internal override List<byte[]> Send()
        {
            var result = new List<byte[]>();
            var buf = new byte[SendLength];
            buf[0] = 0x11;
            buf[1] = 0x00;
            //长度
            buf[2] = (byte)SendLength;
            buf[3] = 0;
            // TimeInterval is an int and takes four bytes, 4..7. With BitConverter on a
            // little-endian machine, 1000 is written as E8 03 00 00.
            BitConverter.GetBytes(structYiQiPara.TimeInterval).CopyTo(buf, 4);
            buf[8] = structYiQiPara.TriggerMode;
            buf[9] = structYiQiPara.communicationType;
            buf[10] = structYiQiPara.WuZhiType;
            // The two floats occupy 11..14 and 15..18, so the single bytes at 19..22 follow
            // without gaps.
            BitConverter.GetBytes(structYiQiPara.DigitalQuantity_4mA).CopyTo(buf, 11);
            BitConverter.GetBytes(structYiQiPara.DigitalQuantity_20mA).CopyTo(buf, 15);
            buf[19] = structYiQiPara.BaudRate_232;
            buf[20] = structYiQiPara.BaudRate_485;
            buf[21] = structYiQiPara.User_defined_flag_slots;
            buf[22] = structYiQiPara.Enable_correction_points;
            BitConverter.GetBytes(structYiQiPara.Concentration_measurements).CopyTo(buf, 23);
            BitConverter.GetBytes(structYiQiPara.Concentration_user_wants).CopyTo(buf, 27);
            buf[31] = structYiQiPara.OutPutType;
            buf[SendLength - 2] = 0xff;
            buf[SendLength - 1] = CmdHelper.Sum(buf);
            result.Add(buf);
            return result;
        }
    }
}
