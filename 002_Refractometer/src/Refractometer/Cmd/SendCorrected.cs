/*
 * Uploads an ERROR_COMPENSATION record as a run of 60-byte frames and reports success once a reply
 * with the 0x11 0x27 header arrives. Send serialises the record with StructHelper.StructToBytes
 * and has CmdHelper.SubPackage split the bytes with 52 as the chunk size. It then places each
 * chunk at offset 6 of its own frame and appends a closing frame.
 */
using MathNet.Numerics;
using Refractometer.Structs;
using Refractometer.Utils;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Refractometer.Cmd
{
    class SendCorrected : BaseCmd<bool>
    {
        private ERROR_COMPENSATION eRROR_COMPENSATION;
        public SendCorrected(ERROR_COMPENSATION eRROR_COMPENSATION)
        {
            this.eRROR_COMPENSATION = eRROR_COMPENSATION;
        }
        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override int Timeout => 5000;

        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0x11 && buf[1] == 0x27;
        }

        internal override bool Handle(List<byte> buf)
        {
            return true;
        }

        /// <summary>
        /// 向仪器发送校准参数数据
        /// </summary>
        /// <returns></returns>
        internal override List<byte[]> Send()
        {
            var buffer = StructHelper.StructToBytes(eRROR_COMPENSATION);
            // 52 is the room between the six header bytes and the two trailing bytes of a 60-byte
            // frame (60 − 6 − 2).
            CmdHelper.SubPackage(52, buffer, out List<byte[]> subPackage);
            var result = new List<byte[]>();

            for (int i = 0; i < subPackage.Count; i++)
            {
                var buf = new byte[SendLength];
                buf[0] = 0x11;
                buf[1] = 0x27;
                //长度
                buf[2] = (byte)SendLength;
                buf[4] = 0;
                // Byte 5 carries the chunk's index starting from 0, while byte 4 stays 0 for this
                // command.
                buf[5] = (byte)i;
                subPackage[i].CopyTo(buf, 6);
                buf[SendLength - 2] = 0xff;
                buf[SendLength - 1] = CmdHelper.Sum(buf);
                result.Add(buf);
            }

            var lastbuf = new byte[SendLength];
            lastbuf[0] = 0x11;
            lastbuf[1] = 0x27;
            //长度
            lastbuf[2] = (byte)SendLength;
            lastbuf[4] = 0x00;
            // 255 in byte 5 marks the closing frame, which carries no payload.
            lastbuf[5] = 255;
            lastbuf[SendLength - 2] = 0xff;
            lastbuf[SendLength - 1] = CmdHelper.Sum(lastbuf);
            result.Add(lastbuf);
            return result;
        }
    }
}
