/*
 * Starts a measurement of the type given to the constructor and decodes three floats from the
 * single reply. The type goes into byte 3 of one request frame, Check matches the reply header,
 * and Handle reads the floats. The 60000 ms timeout is the longest of the commands here.
 */
using Refractometer.Structs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Refractometer.Cmd
{
    internal class ReadMeasureMain : BaseCmd<MeasureParaMain>
    {
        private int MeasureType;

        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;
        internal override int ReceiveLength => 60;


        internal override int SendLength => 60;

        internal override int Timeout => 60000;

        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0x11 && buf[1] == 0x07;
        }

        public ReadMeasureMain(int measureType)
        {
            this.MeasureType = measureType;
        }

        /// <summary>
        /// Reads four-byte floats at offsets 6, 10 and 14 in machine byte order via BitConverter,
        /// so the reply must hold at least 18 bytes.
        /// </summary>
        internal override MeasureParaMain Handle(List<byte> buf)
        {
            byte[] bytes = buf.ToArray();
            return new MeasureParaMain()
            {
                RefractiveIndexOrConcentration = BitConverter.ToSingle(bytes, 6),
                Temperature = BitConverter.ToSingle(bytes, 10),
                Concentration = BitConverter.ToSingle(bytes, 14)
            };
        }

        internal override List<byte[]> Send()
        {
            List<byte[]> structBytes = new List<byte[]>();
            byte[] buf = new byte[SendLength];
            buf[0] = 0x11;
            buf[1] = 0x07;
            buf[2] = (byte)SendLength;//SOH开始标志，单位：3c（60）
            buf[3] = (byte)MeasureType;
            buf[SendLength - 2] = 0xff;
            buf[SendLength - 1] = Utils.CmdHelper.Sum(buf);
            structBytes.Add(buf);
            return structBytes;
        }
    }
}
