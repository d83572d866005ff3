/*
 * Fetches an array of 16-bit samples, one per pixel, in 32-byte slices carried by 38-byte frames.
 * Send builds one request per slice, with the data type in byte 2 and the slice index in byte 3.
 * Handle appends each reply's 32 payload bytes to a shared list and decodes every sample once the
 * list holds two bytes per pixel. Before that, it returns a zero-filled array of the pixel count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Refractometer.Structs;
using Refractometer.Utils;
using log4net;

namespace Refractometer.Cmd
{
    public class ReadMeasuringData : BaseCmd<short[]>
    {
        private List<byte> ReceivedData { get; set; } = new List<byte>();
        private byte _type;
        private int _PixelNum;
        public ReadMeasuringData(int PixelNum, byte type)
        {
            this._PixelNum = PixelNum;
            this._type = type;
        }

        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;
        internal override int ReceiveLength => 38;

        internal override int SendLength => 38;
        internal override int Timeout => 10000;

        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0x02 && buf[1] == 0x01;
        }

        internal override short[] Handle(List<byte> buf)
        {
            short[] samples = new short[_PixelNum];
            // The payload is bytes 4 to 35; bytes 36 and 37 are left out.
            ReceivedData.AddRange(buf.Skip(4).Take(32));
            if (ReceivedData.Count >= _PixelNum * 2)
            {
                byte[] data = ReceivedData.ToArray();
                for (int i = 0; i < samples.Count(); i++)
                {
                    samples[i] = BitConverter.ToInt16(data, i * 2);
                }
            }
            return samples;
        }

        internal override List<byte[]> Send()
        {
            // Ceiling of the byte count over 32: 3648 pixels give 7296 bytes and 228 frames, while
            // 100 pixels give 200 bytes, 6 full slices plus 8, so 7 frames.
            var frameCount = _PixelNum * 2 / 32 + (_PixelNum * 2 % 32 != 0 ? 1 : 0);
            List<byte[]> structBytes = new List<byte[]>();
            for (int i = 0; i < frameCount; i++)
            {
                byte[] buf = new byte[SendLength];
                buf[0] = 0x02;
                buf[1] = 0x01;
                buf[2] = _type;
                buf[3] = (byte)i;
                buf[SendLength - 2] = 0xff;
                buf[SendLength - 1] = CmdHelper.Sum(buf);
                structBytes.Add(buf);
            }
            return structBytes;
        }
    }
}
