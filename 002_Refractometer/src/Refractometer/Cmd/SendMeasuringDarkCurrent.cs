/*
 * Asks the instrument to sample dark current with the given integration and accumulation settings,
 * and reports whether it acknowledged. Send builds one 60-byte frame headed 0xaa 0x55 with command
 * type 6 in byte 4. Check only accepts replies carrying the same type, and Handle returns true
 * only when byte 5 is 0x01.
 */
using Refractometer.Structs;
using Refractometer.Utils;
using System;
using System.Collections.Generic;

namespace Refractometer.Cmd
{
    /// <summary>
    /// 上位机向光分分析仪发送采用暗电流命令
    /// </summary>
    class SendMeasuringDarkCurrent : BaseCmd<bool>
    {
        private JiFenTimeAndLeiJiaNum jiFenTimeAndLeiJiaNum;

        private List<byte> ReceivedData { set; get; } = new List<byte>();

        public SendMeasuringDarkCurrent(JiFenTimeAndLeiJiaNum jiFenTimeAndLeiJiaNums)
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
            return buf[0] == 0xaa && buf[1] == 0x55 && buf[4] == 0x06;
        }

        internal override bool Handle(List<byte> buf)
        {
            //收到数据了
            if (buf[5] == 0x01)
            {
                return true;
            }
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
            buf[4] = 6;
            // JiFenTime is copied from offset 7 and LeiJiaNum from offset 11, which leaves four
            // bytes for the first value. Byte 6 stays 0 in this frame, whereas SendMeasuringSignal
            // puts its dark-current flag there.
            BitConverter.GetBytes(jiFenTimeAndLeiJiaNum.JiFenTime).CopyTo(buf, 7);
            BitConverter.GetBytes(jiFenTimeAndLeiJiaNum.LeiJiaNum).CopyTo(buf, 11);

            buf[SendLength - 2] = 0xff;
            buf[SendLength - 1] = CmdHelper.Sum(buf);
            result.Add(buf);
            return result;
        }
    }
}
