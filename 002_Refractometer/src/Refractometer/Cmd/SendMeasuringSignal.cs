/*
 * Asks the instrument to sample the signal with the given integration, accumulation and
 * dark-current settings, and reports whether it acknowledged. Send builds one 60-byte frame headed
 * 0xaa 0x55 with command type 0x04 in byte 4. Check only accepts replies of the same type, and
 * Handle returns true only when byte 5 is 0x01.
 */
using Refractometer.Structs;
using Refractometer.Utils;
using System;
using System.Collections.Generic;

namespace Refractometer.Cmd
{
    /// <summary>
    /// 上位机向光分分析仪发送采样信号命令
    /// </summary>
    class SendMeasuringSignal : BaseCmd<bool>
    {
        private JiFenTimeAndLeiJiaNum jiFenTimeAndLeiJiaNum;

        public SendMeasuringSignal(JiFenTimeAndLeiJiaNum jiFenTimeAndLeiJiaNums)
        {
            jiFenTimeAndLeiJiaNum = jiFenTimeAndLeiJiaNums;
        }

        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override int Timeout => 5000;

        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0xaa && buf[1] == 0x55 && buf[4] == 0x04;
        }

        internal override bool Handle(List<byte> buf)
        {
            //收到数据了
            if (buf[5] == 0x01)
            {
                return true;
            }
            // Any other value in byte 5, 0 included, yields false rather than an exception.
            return false;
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
            buf[4] = 0x04;
            // Byte 6 carries IsTakeOutDarkCurrent, and JiFenTime and LeiJiaNum follow from offsets
            // 7 and 11, the same positions SendMeasuringDarkCurrent uses.
            buf[6] = jiFenTimeAndLeiJiaNum.IsTakeOutDarkCurrent;
            BitConverter.GetBytes(jiFenTimeAndLeiJiaNum.JiFenTime).CopyTo(buf, 7);
            BitConverter.GetBytes(jiFenTimeAndLeiJiaNum.LeiJiaNum).CopyTo(buf, 11);

            buf[SendLength - 2] = 0xff;
            buf[SendLength - 1] = CmdHelper.Sum(buf);
            result.Add(buf);
            return result;
        }
    }
}
