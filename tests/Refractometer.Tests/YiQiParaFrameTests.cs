/*
 * Builds the instrument parameter frame from a filled parameter value, copies its payload into a
 * fake reply and parses it back. The parsed value must equal the one sent.
 */
using System;
using System.Linq;
using Refractometer.Cmd;
using Refractometer.Structs;
using Xunit;

namespace Tests
{
    public class YiQiParaFrameTests
    {
        // The instrument keeps the payload of the 11 00 frame and returns it in its 11 15 reply.
        [Fact]
        public void InstrumentParametersReadBackAsSent()
        {
            var sent = new StructYiQiPara
            {
                TimeInterval = 2500, TriggerMode = 1, communicationType = 0x48, WuZhiType = 3,
                DigitalQuantity_4mA = 1.333f, DigitalQuantity_20mA = 1.5f, BaudRate_232 = 1, BaudRate_485 = 3,
                User_defined_flag_slots = 1, Enable_correction_points = 1,
                Concentration_measurements = 12.5f, Concentration_user_wants = 13.25f, OutPutType = 2
            };
            // Send yields frames, and Single requires the parameters to fit in exactly one.
            byte[] request = new SendYiQiPara(sent).Send().Single();
            var reply = new byte[60];
            reply[0] = 0x11;
            reply[1] = 0x15;
            // The 54 bytes from offset 4 are copied to the same offset. Bytes 2 and 3 and the last
            // two of the 60 stay zero, and Check must still accept the reply.
            Array.Copy(request, 4, reply, 4, 54);

            var read = new ReadYiQiPara();
            Assert.True(read.Check(reply.ToList()));
            Assert.Equal(sent, read.Handle(reply.ToList()));
        }
    }
}
