/*
 * Requests a probe status report with an empty 60-byte frame headed 0x11 0x2a and turns the reply
 * into a readable string. Check matches the same header. Handle reads the status code from byte 18
 * and looks up its EnumProbeStatus description through EnumHelper.
 */
using MathNet.Numerics;
using Refractometer.Enums;
using Refractometer.Structs;
using Refractometer.Utils;
using System.Collections.Generic;

namespace Refractometer.Cmd
{
    /// <summary>
    /// 探头状态诊断
    /// </summary>
    class SendProbeStatusDiagnosis : BaseCmd<string>
    {

        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override int Timeout => 3000;

        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0x11 && buf[1] == 0x2a;
        }

        internal override string Handle(List<byte> buf)
        {
            string description = EnumHelper.GetDescriptionFromValue<EnumProbeStatus>(buf[18]);
            if (!string.IsNullOrEmpty(description))
            {
                // For byte 18 equal to 2, if the helper returns that member's Description, the
                // result is "状态码:2 温度异常". A null or empty description yields "数据异常" instead.
                return string.Format($"状态码:{(int)buf[18]} {description}");
            }
            else
            {
                return "数据异常";
            }
        }

        internal override List<byte[]> Send()
        {
            var result = new List<byte[]>();
            var buf = new byte[SendLength];
            buf[0] = 0x11;
            buf[1] = 0x2a;
            //长度
            buf[2] = (byte)SendLength;
            buf[SendLength - 2] = 0xff;
            buf[SendLength - 1] = CmdHelper.Sum(buf);
            result.Add(buf);
            return result;
        }
    }
}
