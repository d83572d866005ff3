/*
 * Writes a StructStandardValue in 52-byte chunks, the counterpart of ReadStandardValue. Send
 * serializes the struct, splits it with CmdHelper.SubPackage, and places each chunk at byte 6 of a
 * frame indexed in byte 5. It finishes with a frame whose index byte is 0xFF. Handle returns true
 * for any reply passing the 0x11 0x2B header check.
 */
using Refractometer.Structs;
using Refractometer.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Refractometer.Cmd
{
    internal class SendStandardValue : BaseCmd<bool>
    {
        private StructStandardValue StandardValueStruct;
        public SendStandardValue(StructStandardValue @struct)
        {
            StandardValueStruct = @struct;
        }

        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;
        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;
        internal override int Timeout => 5000;

        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0x11 && buf[1] == 0x2b;
        }

        internal override bool Handle(List<byte> buf)
        {
            return true;
        }

        internal override List<byte[]> Send()
        {
            byte[] packData = StructHelper.StructToBytes(StandardValueStruct);
            // The chunk size of 52 matches the slice size ReadStandardValue uses, so reading the
            // values back splits the struct at the same boundaries.
            CmdHelper.SubPackage(52, packData, out List<byte[]> bufs);
            List<byte[]> structBytes = new List<byte[]>();
            for(int i=0;i<bufs.Count;i++)
            {
                byte[] buf = new byte[SendLength];
                buf[0] = 0x11;
                buf[1] = 0x2b;
                buf[2] = (byte)SendLength;
                buf[3] = 0x00;
                buf[4] = 0x00;
                buf[5] = (byte)i;
                bufs[i].CopyTo(buf, 6);
                buf[SendLength - 2] = 0xff;
                buf[SendLength - 1] = CmdHelper.Sum(buf);
                structBytes.Add(buf);
            }
            byte[] buf0 = new byte[SendLength];
            buf0[0] = 0x11;
            buf0[1] = 0x2b;
            buf0[2] = (byte)SendLength;
            buf0[3] = 0x00;
            buf0[4] = 0x00;
            // The closing frame carries no data, only 0xFF where data frames carry their index.
            buf0[5] = 0xff;
            buf0[SendLength - 2] = 0xff;
            buf0[SendLength - 1] = CmdHelper.Sum(buf0);
            structBytes.Add(buf0);
            return structBytes;
        }
    }
}
