/*
 * Downloads a float array in 32-byte slices whose count depends on Datatype. Send sets the slice
 * count for the type and builds one request per slice. Handle appends each reply's payload and
 * decodes four-byte floats once the list holds the slice count times 32 bytes. Send must run
 * before Handle, because Handle's threshold reads the size that Send sets.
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
    public class ReadNullCalibrationData : BaseCmd<float[]>
    {
        private List<byte> ReceivedData { get; set; } = new List<byte>();
        /// <summary>
        /// The default length of 3648 floats matches the default of 456 slices: 456 × 32 = 14592
        /// bytes = 3648 × 4.
        /// </summary>
        private float[] signal = new float[3648];
        public byte Datatype;
        private int size=456;


        public ReadNullCalibrationData(byte type)
        {
            Datatype = type;
        }

        internal override bool Async => false;

        internal override int ReceivePackageCount => 1;
        internal override int ReceiveLength => 38;

        internal override int SendLength => 38;
        internal override int Timeout => 20000;

        internal override bool Check(List<byte> buf)
        {
            return buf[0] == 0x02 && buf[1] == 0x01;
        }

        internal override float[] Handle(List<byte> buf)
        {
            // Type 0x0B allocates 2040 floats and type 12 allocates 1608, matching the slice
            // counts in Send (255 × 32 = 2040 × 4 and 201 × 32 = 1608 × 4). These two types get a
            // new array on every call, while any other type reuses and overwrites the same
            // 3648-element array.
            if (Datatype == 0x0B)
            {
                signal = new float[2040];
            }
            else if (Datatype == 12)
            {
                signal = new float[1608];
            }
            ReceivedData.AddRange(buf.Skip(4).Take(32));
            if ((ReceivedData.Count) >= size * 32)
            {
                byte[] data = ReceivedData.ToArray();
                for (int i = 0; i < signal.Count(); i++)
                {
                    byte[] bytes = new byte[4];
                    bytes[0]=data[i * 4];
                    bytes[1]=data[i * 4+1];
                    bytes[2]=data[i * 4+2];
                    bytes[3]=data[i * 4+3];
                    signal[i]=BitConverter.ToSingle(bytes, 0);
                }
            }
            return signal;
        }

        internal override List<byte[]> Send()
        {
            if (Datatype == 0x0B)
            {
                size = 255;
            }
            else if (Datatype == 12)
            {
                size = 201;
            }
            List<byte[]> structBytes = new List<byte[]>();
            for (int i = 0; i < size; i++)
            {
                byte[] buf = new byte[SendLength];
                buf[0] = 0x02;
                buf[1] = 0x01;
                buf[2] = Datatype;
                buf[3] = (byte)i;
                buf[SendLength - 2] = 0xff;
                buf[SendLength - 1] = CmdHelper.Sum(buf);
                structBytes.Add(buf);
            }
            return structBytes;
        }
    }
}
