/*
 * Builds the one-frame request for a measurement reading and turns the 60-byte reply into a
 * MeasurePara. Send writes the 0xaa 0x55 header, the length byte, command bytes 0x09 0x01 and a
 * 0xff marker before the checksum. Check accepts any reply that starts with the same header, and
 * Handle reads fixed offsets from it.
 */
using MathNet.Numerics;
using Refractometer.Structs;
using Refractometer.Utils;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Refractometer.Cmd
{
    class ReadMeasure : BaseCmd<MeasurePara>
    {
        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override int Timeout => 10000;

        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0xaa && buf[1] == 0x55;
        }

        internal override MeasurePara Handle(List<byte> buf)
        {
            var buffer = buf.ToArray();
            byte SensorType = buffer[3];
            // Byte 3 picks the format: 0 reads a two-byte integer at 6..7, and any other value
            // reads a float at 12..15. Both branches yield a float, so an integer 300 becomes
            // 300.0f.
            var PixelPosition = SensorType == 0 ? BitConverter.ToInt16(buffer, 6) : BitConverter.ToSingle(buffer, 12);
            
            return new MeasurePara
            {
                PixelPosition = PixelPosition,
                Temperature = BitConverter.ToSingle(buffer, 8)
            };
        }

        internal override List<byte[]> Send()
        {
            var result = new List<byte[]>();
            var buf = new byte[SendLength];
            buf[0] = 0xaa;
            buf[1] = 0x55;
            //长度
            buf[2] = (byte)SendLength;

            //包类型测控主机->DSP
            buf[4] = 0x09;
            buf[5] = 0x01;
            buf[SendLength - 2] = 0xff;
            buf[SendLength - 1] = CmdHelper.Sum(buf);
            result.Add(buf);
            return result;
        }
    }
}
