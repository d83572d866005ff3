/*
 * Asks for the name of the material type given to the constructor, using one frame that carries
 * the type in byte 4. Handle checks a marker byte in the reply and returns the type byte together
 * with a name decoded from a 30-byte field.
 */
using log4net;
using Refractometer.Utils;
using System.Collections.Generic;
using System.Linq;

namespace Refractometer.Cmd
{
    internal class ReadMaterialName : BaseCmd<(int, string)>
    {
        public int wuzhitype;
        public ReadMaterialName(int wuzhitypes)
        {
            wuzhitype = wuzhitypes;
        }

        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;
        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override int Timeout => 5000;

        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0x11 && buf[1] == 0x14;
        }

        internal override (int, string) Handle(List<byte> buf)
        {
            // Without 0x55 in byte 37, the reply yields -1 and an empty name. Otherwise byte 36 is
            // the type and bytes 6 to 35 are the name, so a reply with 0x55 and byte 36 = 2 gives
            // (2, name).
            if (buf[37] != 0x55) return (-1, "");
            byte type = buf[36];
            string Name = CmdHelper.Bytes2String(buf.GetRange(6, 30).ToArray());
            return (type, Name);
        }

        internal override List<byte[]> Send()
        {
            List<byte[]> structBytes = new List<byte[]>();
            byte[] buf = new byte[SendLength];
            buf[0] = 0x11;
            buf[1] = 0x14;
            buf[2] = (byte)SendLength;
            buf[3] = 0;
            buf[4] = (byte)wuzhitype;
            buf[SendLength - 2] = 0xff;
            buf[SendLength - 1] = CmdHelper.Sum(buf);
            structBytes.Add(buf);
            return structBytes;
        }

    }
}
