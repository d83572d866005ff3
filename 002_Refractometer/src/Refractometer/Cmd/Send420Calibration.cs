/*
 * Writes a Struct420Calibration to the device. Send serializes the struct, splits the bytes via
 * CmdHelper.SubPackage with a chunk size of 52, and wraps each chunk in an indexed frame. It ends
 * with a frame whose byte 5 is 0xFF. Handle reports true for any reply that passes the header
 * check, without inspecting the reply contents.
 */
using Refractometer.Structs;
using Refractometer.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Refractometer.Cmd
{
    internal class Send420Calibration : BaseCmd<bool>
    {
        private Struct420Calibration Struct420Calibration;

        public Send420Calibration(Struct420Calibration @struct)
        {
            Struct420Calibration = @struct;
        }

        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;
        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;
        internal override int Timeout => 5000;

        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0x11 && buf[1] == 0x31;
        }

        internal override bool Handle(List<byte> buf)
        {
            return true;
        }

        internal override List<byte[]> Send()
        {
            //定义发送数据结构体
            byte[] packData = StructHelper.StructToBytes(Struct420Calibration);//将数据结构体转化为字节
            CmdHelper.SubPackage(52, packData, out List<byte[]> bufs);//将大的数据结构体进行拆分
            List<byte[]> structBytes = new List<byte[]>();
            for (int i = 0; i < bufs.Count; i++)
            {
                byte[] buf = new byte[SendLength];
                buf[0] = 0x11;
                buf[1] = 0x31;
                buf[2] = (byte)SendLength;
                buf[3] = 0x00;
                buf[4] = 0x00;
                buf[5] = (byte)i;
                // Each chunk starts at byte 6, so a 52-byte chunk fills bytes 6 to 57 and stops
                // just before the end marker at 58.
                bufs[i].CopyTo(buf, 6);
                buf[SendLength - 2] = 0xff;
                buf[SendLength - 1] = CmdHelper.Sum(buf);
                structBytes.Add(buf);
            }
            byte[] buf0 = new byte[SendLength];
            buf0[0] = 0x11;
            buf0[1] = 0x31;
            buf0[2] = (byte)SendLength;
            buf0[3] = 0x00;
            buf0[4] = 0x00;
            // The 0xFF in the index byte sets this frame apart from the data frames, whose indexes
            // count up from 0.
            buf0[5] = 0xff;
            buf0[SendLength - 2] = 0xff;
            buf0[SendLength - 1] = CmdHelper.Sum(buf0);
            structBytes.Add(buf0);
            return structBytes;
        }
    }
}
