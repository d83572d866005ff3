/*
 * Writes sensor acquisition settings to the instrument in one 60-byte frame headed 0xaa 0x55, with
 * bytes 4 and 5 set to 0x0b 0x01. A reply that echoes those four bytes counts as success.
 */
using Refractometer.Structs;
using Refractometer.Utils;
using System;
using System.Collections.Generic;

namespace Refractometer.Cmd
{
    class SendSensorInfo : BaseCmd<bool>
    {
        private StructSensorInfo structSensorInfo;

        public SendSensorInfo(StructSensorInfo sensorInfo)
        {
            structSensorInfo = sensorInfo;
        }

        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override int Timeout => 5000;

        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0xaa && buf[1] == 0x55 && buf[4] == 0x0b && buf[5] == 0x01;
        }

        internal override bool Handle(List<byte> buf)
        {
            // The reply body is not read; passing Check is the whole success test.
            return true;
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
            buf[4] = 0x0b;
            buf[5] = 0x01;
            // Field widths follow StructSensorInfo: IntegrationTime fills 6..9, CumulativeNum
            // 10..13, turningPoint 14..15 and NumberOfPixels 16..17. DynamicIntegration is not
            // written to the frame.
            BitConverter.GetBytes(structSensorInfo.IntegrationTime).CopyTo(buf, 6);
            BitConverter.GetBytes(structSensorInfo.CumulativeNum).CopyTo(buf, 10);
            BitConverter.GetBytes(structSensorInfo.turningPoint).CopyTo(buf, 14);
            BitConverter.GetBytes(structSensorInfo.NumberOfPixels).CopyTo(buf, 16);
            buf[SendLength - 2] = 0xff;
            buf[SendLength - 1] = CmdHelper.Sum(buf);
            result.Add(buf);
            return result;
        }
    }
}
