/*
 * Reads the device's self-calibration values with one header-only request and decodes seven floats
 * from the reply into a StructSelfCalibration. SendSelfCalibration places its struct at the same
 * byte-5 offset in its own frame.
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
    internal class ReadSelfCalibration : BaseCmd<StructSelfCalibration>
    {
        public ReadSelfCalibration()
        {
        }

        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;
        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override int Timeout => 1000;

        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0x11 && buf[1] == 0x26;
        }

        /// <summary>
        /// The floats sit four bytes apart starting at offset 5, covering bytes 5 to 32. This is
        /// one byte earlier than the payload in the multi-frame reads. BitConverter uses machine
        /// byte order.
        /// </summary>
        internal override StructSelfCalibration Handle(List<byte> buf)
        {
            byte[] bytes = buf.ToArray();
            return new StructSelfCalibration()
            {
                A = BitConverter.ToSingle(bytes, 5),
                B = BitConverter.ToSingle(bytes, 9),
                C = BitConverter.ToSingle(bytes, 13),
                D = BitConverter.ToSingle(bytes, 17),
                E = BitConverter.ToSingle(bytes, 21),
                F = BitConverter.ToSingle(bytes, 25),
                Temperature_compensation_value = BitConverter.ToSingle(bytes, 29),
            };
        }

        internal override List<byte[]> Send()
        {
            List<byte[]> structBytes = new List<byte[]>();
            byte[] buf = new byte[SendLength];
            buf[0] = 0x11;
            buf[1] = 0x26;
            buf[2] = (byte)SendLength;
            buf[SendLength - 2] = 0xff;
            buf[SendLength - 1] = CmdHelper.Sum(buf);
            structBytes.Add(buf);
            return structBytes;
        }
    }
}
