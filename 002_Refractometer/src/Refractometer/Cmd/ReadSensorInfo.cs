/*
 * Reads sensor settings with one request and decodes five fields from the reply. Check requires
 * bytes 4 and 5 to match the 0x0b and 0x00 set in the request, so replies that share the AA 55
 * header but differ there are rejected; ReadDeviceInfo's replies, for example, carry 0x01 in byte
 * 5.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Refractometer.Structs;
using Refractometer.Utils;
using log4net;

namespace Refractometer.Cmd
{
    internal class ReadSensorInfo : BaseCmd<StructSensorInfo>
    {
        public ReadSensorInfo()
        {
        }

        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;
        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override int Timeout => 5000;

        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0xaa && buf[1] == 0x55 && buf[4] == 0x0b && buf[5] == 0x00;
        }

        /// <summary>
        /// Offsets: 32-bit values at 6 and 10, a signed 16-bit value at 14, an unsigned 16-bit
        /// value at 16, then a 32-bit value at 20, so bytes 18 and 19 are not read.
        /// </summary>
        internal override StructSensorInfo Handle(List<byte> buf)
        {
            byte[] bytes = buf.ToArray();
            return new StructSensorInfo()
            {
                IntegrationTime = BitConverter.ToUInt32(bytes, 6),
                CumulativeNum = BitConverter.ToUInt32(bytes, 10),
                turningPoint = BitConverter.ToInt16(bytes, 14),
                NumberOfPixels = BitConverter.ToUInt16(bytes, 16),
                DynamicIntegration = BitConverter.ToUInt32(bytes, 20)
            };
        }

        internal override List<byte[]> Send()
        {
            List<byte[]> structBytes = new List<byte[]>();
            byte[] buf = new byte[SendLength];
            buf[0] = 0xAA;
            buf[1] = 0x55;
            buf[2] = (byte)SendLength;
            buf[3] = 0;
            buf[4] = 0x0b;
            buf[5] = 0x00;
            buf[SendLength - 2] = 0xff;
            buf[SendLength - 1] = CmdHelper.Sum(buf);
            structBytes.Add(buf);
            return structBytes;
        }

    }
}
