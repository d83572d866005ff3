using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DataTransfer;
using DataTransfer.myControl;
using P = DataTransfer.Protocol.Protocol;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// The instrument jobs of DataTransfer against its device stand-in (stubs/DataTransferDevice/device.py) on a
    /// socat pty. Mono's SerialPort opens a pty only with the shim loaded: run the tests with
    /// LD_PRELOAD=&lt;built stubs/ptyshim/ptyshim.so&gt; (the README test command sets it).
    /// </summary>
    public class DeviceTests : IDisposable
    {
        /// <summary>
        /// A random suffix of eight hex digits keeps apart the pty links of tests that run side by
        /// side.
        /// </summary>
        readonly string link = "/tmp/ttyDT" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly string state;
        Process device;
        Formain form;

        public DeviceTests()
        {
            state = link + ".json";
        }

        void StartDevice(string ri, string temp, string exec = null)
        {
            exec = exec ?? "python3 -u " + Path.Combine(RepoDir(), "stubs/DataTransferDevice/device.py") + " " + ri + " " + temp + " --state " + state;
            // socat opens a raw pty that does not echo, links it at link, and connects its other
            // end to the command's input and output.
            device = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + link + " \"EXEC:" + exec + "\"") { UseShellExecute = false });
            // Polls up to 100 times at 50 ms, about five seconds, for socat to create the link.
            for (int i = 0; i < 100 && !File.Exists(link); i++) Thread.Sleep(50);
            Assert.True(File.Exists(link), "socat made no pty");
            // Without the shim in LD_PRELOAD the port cannot be opened (see the class summary), so
            // the test stops here with that reason.
            Assert.Contains("ptyshim", Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "");
            // The form is made only once the device is up; every test calls OpenDevice on it
            // afterwards.
            form = new Formain();
        }

        /// <summary>
        /// CallerFilePath is filled in at compile time with this source file's path. Two levels up
        /// from its folder is therefore the repository root, wherever the tests run from.
        /// </summary>
        static string RepoDir([System.Runtime.CompilerServices.CallerFilePath] string file = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "../.."));
        }

        public void Dispose()
        {
            // The port is closed before socat is killed, so the form no longer holds the pty when
            // it goes away.
            if (form != null) { form.CloseDevice(); form.Dispose(); }
            // HasExited covers a socat that has already ended. WaitForExit lets the kill finish
            // before the files are deleted.
            if (device != null && !device.HasExited) { device.Kill(); device.WaitForExit(); }
            Thread.Sleep(100);
            File.Delete(state);
            File.Delete(link);
        }

        /// <summary>
        /// Sends one request for type with param and decodes whatever GetData returns. The decoded
        /// type is returned and the payload is left in ret, so a missing reply shows up as
        /// ProtocolType.无.
        /// </summary>
        P.ProtocolType Ask(P.ProtocolType type, object param, ref object ret)
        {
            byte[] buf = P.GetSendCommand(type, param);
            form.SendData(buf, buf.Length);
            return P.CheckCommand(form.GetData(), ref ret);
        }

        [Fact]
        public void ConnectReadsTheParametersAndEachScale()
        {
            // OpenDevice does the whole connect; everything asserted below is what it read into
            // m_CurDevice.
            StartDevice("1.3478", "25.0");
            Assert.True(form.OpenDevice(link));
            DataTransfer.DeviceInfo dev = form.m_CurDevice;
            Assert.True(dev.isConnected && dev.isSynchroized);
            Assert.Equal("DT2026-0001", dev.仪表编号);
            Assert.Equal(10, dev.有效刻线.Count);
            DataTransfer.ScaleInfo brix = dev.有效刻线[0];
            // the table and limits come from 刻线读取, 参数查询 names the slot only
            Assert.Equal("Brix", brix.刻线名称);
            Assert.Equal("糖度", brix.刻线中文名称);
            Assert.Equal(950, brix.刻线值上限);
            // Index 63 is the last of the 64 table entries, equal here to the upper limit of 950.
            Assert.Equal(950, brix.刻线表格[63]);
            // A slot with no scale has position -1.
            Assert.Equal(-1, dev.有效刻线[1].position);
        }

        [Fact]
        public void MeasureGivesTheSampleIndexAndTemperature()
        {
            StartDevice("1.3478", "25.0");
            Assert.True(form.OpenDevice(link));
            object ret = null;
            Assert.Equal(P.ProtocolType.测量, Ask(P.ProtocolType.测量, null, ref ret));
            var mi = (DataTransfer.Protocol.MesureInfo)ret;
            // The reading is an integer scaled by its decimal places, e.g. 13478 / 10^4 = 1.3478.
            // The temperature is in tenths, e.g. 250 / 10 = 25.0.
            Assert.Equal(1.3478, mi.测量值 / Math.Pow(10, mi.小数点位数), 6);
            Assert.Equal(25.0, mi.温度测量值 / 10.0, 6);
            // A zero sum of the two alarm states is taken as no alarm for this reading.
            Assert.Equal(0, mi.光路测量报警状态 + mi.温度测量报警状态);
        }

        [Fact]
        public void WrittenScaleIsReadBackOnReconnect()
        {
            StartDevice("1.3478", "25.0");
            Assert.True(form.OpenDevice(link));
            // The changes below go to a clone, so m_CurDevice stays as read at connect until the
            // reconnect reads the device again.
            DataTransfer.ScaleInfo salt = form.m_CurDevice.有效刻线[0].Clone();
            salt.刻线名称 = "Salt";
            salt.刻线中文名称 = "盐度";
            salt.刻线值上限 = 280;
            // Entry i is 4·i, so the last entry, index 63, is 252; this is checked after the
            // reconnect.
            for (int i = 0; i < 64; i++) salt.刻线表格[i] = (short)(i * 4);
            var set = new DataTransfer.Protocol.ScaleInfo_set(1, 0, salt.刻线名称, salt.刻线中文名称);
            set.scale = salt.toStruct();
            object ret = null;
            Assert.Equal(P.ProtocolType.刻线数据修改, Ask(P.ProtocolType.刻线数据修改, set, ref ret));
            // After this second write, the reconnect finds slot 0 empty and the Salt scale in slot
            // 1.
            Assert.Equal(P.ProtocolType.刻线数据修改, Ask(P.ProtocolType.刻线数据修改, new DataTransfer.Protocol.ScaleInfo_set(0, 1, "", ""), ref ret));

            // Closing and reopening makes OpenDevice read every scale from the device instead of
            // keeping the local copy.
            form.CloseDevice();
            Assert.True(form.OpenDevice(link));
            var list = form.m_CurDevice.有效刻线;
            Assert.Equal(-1, list[0].position);
            Assert.Equal("Salt", list[1].刻线名称);
            Assert.Equal("盐度", list[1].刻线中文名称);
            Assert.Equal(280, list[1].刻线值上限);
            Assert.Equal(252, list[1].刻线表格[63]);
        }

        [Fact]
        public void RowDeletedAfterAWriteLeavesTheDevicesScalesAsWritten()
        {
            LogIn();
            StartDevice("1.3478", "25.0");
            Assert.True(form.OpenDevice(link));
            uc_Device_Scale uc = new uc_Device_Scale(form);
            Form host = Host(uc);
            ListView rows = Field<ListView>(uc, "listView1");
            ComboBox scales = Field<ComboBox>(uc, "cb_ScaleList");
            // Picks the first combo entry whose text contains Salinity; First throws if no entry
            // does.
            scales.SelectedIndex = scales.Items.IndexOf(scales.Items.Cast<object>().First(i => i.ToString().Contains("Salinity")));
            Answer(() => Call(uc, "bt_AddScale_Click"));
            // The single message box is answered, then the test pumps until form.bCanClick is true
            // again before checking the scales.
            Assert.Equal(new[] { "OK" }, Answer(() => { Field<Button>(uc, "bt_Save").PerformClick(); Pump(() => form.bCanClick); }));
            DataTransfer.ScaleInfo brix = form.m_CurDevice.有效刻线[0];
            Assert.Equal(0, brix.position);

            // the delete icon of the first row, with no write after it
            int x = rows.Columns.Cast<ColumnHeader>().Take(7).Sum(c => c.Width) + 5;
            Call(uc, "listView1_MouseClick", rows, new MouseEventArgs(MouseButtons.Left, 1, x, rows.Items[0].Bounds.Y + 2, 0));
            // The list loses the row, but with no write after it the device model keeps Brix at
            // position 0.
            Assert.Equal(9, rows.Items.Count);
            Assert.Equal(0, brix.position);
            host.Dispose();
        }

        [Fact]
        public void ParameterPanelWritesAndReadsBack()
        {
            StartDevice("1.3478", "25.0");
            Assert.True(form.OpenDevice(link));
            var uc = new uc_DevSetparameter(form, form.m_CurDevice);
            // Reads a private field of the panel by name through reflection; a wrong name gives a
            // null FieldInfo and the call throws.
            T F<T>(string name) => (T)typeof(uc_DevSetparameter).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(uc);
            F<NumericUpDown>("nu_AutoTimes").Value = 5;
            F<NumericUpDown>("nu_Address").Value = 7;
            F<NumericUpDown>("nu_20mA").Value = 800;
            F<ComboBox>("cb_Lang").SelectedIndex = 2;
            form.bCanClick = false;
            // The click handler is invoked directly through reflection with a null sender.
            typeof(uc_DevSetparameter).GetMethod("bt_Save_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(uc, new object[] { null, EventArgs.Empty });

            // what the device answers to 参数查询 afterwards
            object ret = null;
            Assert.Equal(P.ProtocolType.参数查询, Ask(P.ProtocolType.参数查询, null, ref ret));
            var di = (DataTransfer.Protocol.DeviceInfo)ret;
            Assert.Equal(5, di.自动测量次数);
            Assert.Equal(7, di.设备地址);
            Assert.Equal(800, di.对应数值20mA);
            Assert.Equal(2, di.中英文显示标志);
            // The form's own device model takes the new language flag too.
            Assert.Equal(2, form.m_CurDevice.中英文显示标志);
            // the scales read at connect are kept
            Assert.Equal(950, form.m_CurDevice.有效刻线[0].刻线表格[63]);
        }

        [Fact]
        public void NoReplyIsAnEmptyFrameAfterTheTimeout()
        {
            StartDevice("1.3478", "25.0");
            Assert.True(form.OpenDevice(link));
            // nothing was asked, so nothing comes: the callers get an empty array, never null
            Stopwatch sw = Stopwatch.StartNew();
            // Nothing was sent, so this waits out GetData's timeout; the elapsed-time check below
            // puts that at two seconds or more.
            byte[] buf = form.GetData();
            Assert.NotNull(buf);
            Assert.Empty(buf);
            Assert.True(sw.ElapsedMilliseconds >= 2000);
            object ret = null;
            Assert.Equal(P.ProtocolType.无, P.CheckCommand(buf, ref ret));
        }

        [Fact]
        public void SilentPortIsNotTakenForADevice()
        {
            // sleep holds the pty open but never answers; ri and temp go unused here.
            StartDevice(null, null, "sleep 60");
            // When no reply comes, OpenDevice returns false and leaves the device unconnected.
            Assert.False(form.OpenDevice(link));
            Assert.False(form.m_CurDevice.isConnected);
        }
    }

    /// <summary>
    /// Frame layout and decoding checks that need no device.
    /// </summary>
    public class FrameTests
    {
        [Fact]
        public void StructSizesAreTheWireSizes()
        {
            // The marshalled sizes are the payload sizes on the wire, so a change of field or
            // packing changes the frames.
            Assert.Equal(191, Marshal.SizeOf(typeof(DataTransfer.Protocol.DeviceInfo)));
            Assert.Equal(441, Marshal.SizeOf(typeof(DataTransfer.Protocol.ScaleInfo)));
            Assert.Equal(676, Marshal.SizeOf(typeof(DataTransfer.Protocol.ScaleInfo_80)));
            Assert.Equal(443, Marshal.SizeOf(typeof(DataTransfer.Protocol.ScaleInfo_set)));
            Assert.Equal(257, Marshal.SizeOf(typeof(DataTransfer.Protocol.ScaleInfo_zk)));
            Assert.Equal(11, Marshal.SizeOf(typeof(DataTransfer.Protocol.MesureInfo)));
            Assert.Equal(9, Marshal.SizeOf(typeof(DataTransfer.Protocol.ParamSet)));
            // the write command carries the struct after the two code bytes
            Assert.Equal(14 + 443, P.GetSendCommand(P.ProtocolType.刻线数据修改, new DataTransfer.Protocol.ScaleInfo_set(0, 1, "", "")).Length);
        }

        static byte[] Reply(string code, byte[] data)
        {
            // a device reply built as the program builds its requests: same header, length, CRC range and footer
            byte[] f = new byte[14 + code.Length - 2 + data.Length];
            System.Text.Encoding.ASCII.GetBytes(code, 0, code.Length, f, 6);
            Array.Copy(data, 0, f, 6 + code.Length, data.Length);
            // The length counts everything between header and footer, 17 − 8 = 9 in that case, low
            // byte first.
            int len = f.Length - 8;
            f[4] = (byte)len; f[5] = (byte)(len >> 8);
            f[0] = 0xAA; f[1] = 0x55; f[2] = 0x98; f[3] = 0xEA;
            f[f.Length - 4] = 0xEA; f[f.Length - 3] = 0x98; f[f.Length - 2] = 0x55; f[f.Length - 1] = 0xAA;
            // The last argument is the inclusive end index, f.Length − 7. The CRC therefore covers
            // length, code and data: bytes 4..10 in the example.
            ushort crc = DataTransfer.Protocol.Crc.CRC16(f, 4, f.Length - 7);
            f[f.Length - 6] = (byte)crc; f[f.Length - 5] = (byte)(crc >> 8);
            return f;
        }

        [Fact]
        public void CrcCoversLengthAndPayload()
        {
            // CRC-16/MODBUS check value
            Assert.Equal(0x4B37, DataTransfer.Protocol.Crc.CRC16(System.Text.Encoding.ASCII.GetBytes("123456789"), 0, 8));
            object ret = null;
            byte[] ok = Reply("RC", System.Text.Encoding.ASCII.GetBytes("000"));
            // RC decodes as 校准, with its data returned as a string.
            Assert.Equal(P.ProtocolType.校准, P.CheckCommand(ok, ref ret));
            Assert.Equal("000", ret);
            // Byte 4 is the low length byte and byte 8 the first data byte. Both lie inside the
            // CRC range, so one flipped bit in either makes CheckCommand give 无.
            foreach (int i in new[] { 4, 8 })
            {
                byte[] bad = (byte[])ok.Clone();
                bad[i] ^= 0x01;
                Assert.Equal(P.ProtocolType.无, P.CheckCommand(bad, ref ret));
            }
        }

        [Fact]
        public void ReplyOfAnotherSizeIsNotDecoded()
        {
            object ret = null;
            // An RM reply is decoded only when its data is exactly the size of MesureInfo, 11
            // bytes. One byte more, or no frame at all, gives 无.
            int size = Marshal.SizeOf(typeof(DataTransfer.Protocol.MesureInfo));
            Assert.Equal(P.ProtocolType.测量, P.CheckCommand(Reply("RM", new byte[size]), ref ret));
            Assert.Equal(P.ProtocolType.无, P.CheckCommand(Reply("RM", new byte[size + 1]), ref ret));
            Assert.Equal(P.ProtocolType.无, P.CheckCommand(new byte[0], ref ret));
        }
    }
}
