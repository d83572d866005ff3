/*
 * Requests the instrument's settings record and unpacks the reply into a StructYiQiPara. Send
 * builds an otherwise empty 60-byte frame holding only the 0x11 0x15 header, the length byte, a
 * 0xff marker and the checksum. Check matches the same header in the reply, and Handle reads each
 * field from fixed offsets that mirror the layout SendYiQiPara writes.
 */
using MathNet.Numerics;
using Refractometer.Structs;
using Refractometer.Utils;
using System;
using System.Collections.Generic;
using static System.Net.Mime.MediaTypeNames;

namespace Refractometer.Cmd
{
    class ReadYiQiPara : BaseCmd<StructYiQiPara>
    {
        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override int Timeout => 1000;

        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0x11 && buf[1] == 0x15;
        }

        internal override StructYiQiPara Handle(List<byte> buf)
        {
            var buffer = buf.ToArray();
            // Offsets run contiguously from 4 to 31: a four-byte int at 4..7, three bytes at
            // 8..10, two floats at 11..18, four bytes at 19..22, two floats at 23..30 and one byte
            // at 31. A reply shorter than 32 bytes throws here.
            return new StructYiQiPara
            {
                TimeInterval = BitConverter.ToInt32(buffer, 4),
                TriggerMode = buffer[8],
                communicationType = buffer[9],
                WuZhiType = buffer[10],
                DigitalQuantity_4mA = BitConverter.ToSingle(buffer, 11),
                DigitalQuantity_20mA = BitConverter.ToSingle(buffer, 15),
                BaudRate_232 = buffer[19],
                BaudRate_485 = buffer[20],
                User_defined_flag_slots = buffer[21],
                Enable_correction_points = buffer[22],
                Concentration_measurements = BitConverter.ToSingle(buffer, 23),
                Concentration_user_wants = BitConverter.ToSingle(buffer, 27),
                OutPutType = buffer[31],
            };
        }

        internal override List<byte[]> Send()
        {
            var result = new List<byte[]>();
            var buf = new byte[SendLength];
            buf[0] = 0x11;
            buf[1] = 0x15;
            //长度
            buf[2] = (byte)SendLength;
            buf[SendLength - 2] = 0xff;
            buf[SendLength - 1] = CmdHelper.Sum(buf);
            result.Add(buf);
            return result;
        }
    }
}
