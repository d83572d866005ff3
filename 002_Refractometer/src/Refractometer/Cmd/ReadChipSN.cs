/*
 * Requests a chip serial number with one fixed frame and turns the reply into a hex string. Send
 * builds the frame, Check accepts only replies whose first two bytes match the request header, and
 * Handle formats twelve of the reply bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Runtime.InteropServices;
using Refractometer.Structs;
using Refractometer.Utils;
using log4net;
using log4net.Repository.Hierarchy;

namespace Refractometer.Cmd
{
    public class ReadChipSN: BaseCmd<string>
    {
        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;
        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;
        internal override int RepeatCount => 5;

        internal override int Timeout => 1000;

        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0xbb && buf[1] == 0xf1;
        }

        internal override string Handle(List<byte> buf)
        {
            // Takes bytes 4 to 15 as hex pairs, removes the dashes and then strips leading zero
            // characters; for example, bytes 00 0A 3F ... become "000A3F..." and then "A3F...".
            // The reply must hold at least 16 bytes, or BitConverter throws.
            return BitConverter.ToString(buf.ToArray(), 4, 12).Replace("-", "").TrimStart('0');
        }

        internal override List<byte[]> Send()
        {
            List<byte[]> structBytes = new List<byte[]>();
            // One request frame, answered by the one reply that carries the 12-byte ID.
            int cmdN = 1;
            for (int i = 0; i < cmdN; i++)
            {
                byte[] buf0 = new byte[SendLength];
                buf0[0] = 0XBB;
                buf0[1] = 0XF1;
                buf0[2] = 0x00;
                buf0[SendLength - 2] = 0xFF;
                // The checksum byte is written last, so every other field is already set when
                // CmdHelper.Sum reads the buffer.
                buf0[SendLength - 1] = CmdHelper.Sum(buf0);
                structBytes.Add(buf0);
            }
            return structBytes;
        }

    }
}
