/*
 * Uploads a CAL_PARA record as a run of 60-byte frames headed 0xaa 0x07 and reports success when a
 * reply with that header arrives within the 1000 timeout. Send serialises the record and has
 * CmdHelper.SubPackage split it with 52 as the chunk size. It copies each chunk to offset 6,
 * numbers the frames in byte 5 and finishes with a closing frame.
 */
using MathNet.Numerics;
using Refractometer.Structs;
using Refractometer.Utils;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Refractometer.Cmd
{
    /// <summary>
    /// 控制上位机将参数下载到仪器
    /// </summary>
    class SendDownLoadToInstrument : BaseCmd<bool>
    {
        /// <summary>
        /// Record given to the constructor; Send reads it both for the payload and for the type
        /// byte.
        /// </summary>
        private CAL_PARA cal_para;
        public SendDownLoadToInstrument(CAL_PARA cal_para)
        {
            this.cal_para = cal_para;
        }
        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override int Timeout => 1000;

        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0xaa && buf[1] == 0x07;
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
            var buffer = StructHelper.StructToBytes(cal_para);

            CmdHelper.SubPackage(52, buffer, out List<byte[]> subPackage);
            var result = new List<byte[]>();

            for (int i = 0; i < subPackage.Count; i++)
            {
                var buf = new byte[SendLength];
                buf[0] = 0xaa;
                buf[1] = 0x07;
                //长度
                buf[2] = (byte)SendLength;
                // Every frame repeats cal_para.type in byte 4, the closing frame included.
                buf[4] = cal_para.type;
                buf[5] = (byte)i;
                subPackage[i].CopyTo(buf, 6);
                buf[SendLength - 2] = 0xff;
                buf[SendLength - 1] = CmdHelper.Sum(buf);
                result.Add(buf);
            }

            var lastbuf = new byte[SendLength];
            lastbuf[0] = 0xaa;
            lastbuf[1] = 0x07;
            //长度
            lastbuf[2] = (byte)SendLength;
            lastbuf[4] = cal_para.type;
            // The closing frame has no payload and is marked by 255 in byte 5.
            lastbuf[5] = 255;
            lastbuf[SendLength - 2] = 0xff;
            lastbuf[SendLength - 1] = CmdHelper.Sum(lastbuf);
            result.Add(lastbuf);
            return result;
        }
    }
}
