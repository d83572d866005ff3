/*
 * Exercises the instrument link, RefractometerInstance.Refractometer, against a device process on
 * a pty. The tests cover connecting, reading and writing tables, retries on a silent line, pushed
 * measurements, and the shell's automatic connect, reconnect and disconnect. Every test shares
 * that one link object, so the constructor closes it, and Dispose closes it again and kills every
 * process the test started. Start launches a helper process and waits for the pty path it creates.
 * The shell tests sign in through a WebApi instance, run on the UI thread via Ui.Run and wait on
 * status bar texts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Refractometer.GlobalClass;
using Refractometer.Structs;
using Refractometer.Utils;
using System.Windows.Forms;
using Globalization;
using Refractometer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The instrument link of Refractometer (Refractometer_Class over SerialPortHelper) against its device stand-in
    /// (stubs/RefractometerDevice) on a socat pty of its own. Mono's SerialPort opens a pty only with the shim loaded:
    /// run the tests with LD_PRELOAD=&lt;built stubs/ptyshim/ptyshim.so&gt; (the README test command sets it).
    /// </summary>
    public class InstrumentLinkTests : IDisposable
    {
        readonly string link = "/tmp/ttyRF" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly List<Process> processes = new List<Process>();
        /// <summary>
        /// One link object shared by every test; all calls here go through it.
        /// </summary>
        Refractometer_Class Device => RefractometerInstance.Refractometer;

        public InstrumentLinkTests()
        {
            Device.Close();
        }

        static string Repo()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs/RefractometerDevice/start.sh"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        Process Start(string file, string args, string waitFor)
        {
            // Fails at once with a clear assert when the shim is not preloaded, rather than later
            // on a timeout.
            Assert.Contains("ptyshim", Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "");
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardInput = true });
            processes.Add(p);
            // Waits up to 5 s for waitFor to appear and fails with its path if it never does.
            for (int i = 0; i < 100 && !File.Exists(waitFor); i++) Thread.Sleep(50);
            Assert.True(File.Exists(waitFor), "no pty at " + waitFor);
            return p;
        }

        Process StartDevice(string port, string ri = "1.36384", string temp = "20")
        {
            // The script gets the port, then the refractive index and temperature the device
            // reports.
            return Start("sh", Path.Combine(Repo(), "stubs/RefractometerDevice/start.sh") + " " + port + " " + ri + " " + temp, port);
        }

        static void Stop(Process p)
        {
            // Kills only a process that is still running; WaitForExit then bounds the wait at 5 s.
            if (!p.HasExited) Process.Start("kill", p.Id.ToString()).WaitForExit();
            p.WaitForExit(5000);
        }

        public void Dispose()
        {
            Device.Close();
            processes.ForEach(Stop);
        }

        [Fact]
        public void ConnectReadsTheDeviceInfoAndTheChipSerial()
        {
            StartDevice(link);
            // Open reads the device identity; the expected model, serial and code are the ones the
            // device process reports.
            Assert.True(Device.Open(link, 115200).Result);
            Assert.True(RefractometerInstance.IsConnected);
            Assert.Equal(link, RefractometerInstance.ConnectName);
            Assert.Equal("RM-200", RefractometerInstance.DisplayModel);
            Assert.Equal("RS20261213001", RefractometerInstance.SerialNumber);
            Assert.Equal("IC-0001", Device.Info.InternalCode);
            // read after the identity query, once the link counts as connected
            Assert.Equal("A13F5C2E11428D90B7C401", Device.Info.InternalChipSerialNumber);
            Device.Close();
            Assert.False(RefractometerInstance.IsConnected);
        }

        [Fact]
        public void ACalibrationTableWrittenInChunksReadsBackTheSame()
        {
            StartDevice(link);
            Assert.True(Device.Open(link, 115200).Result);
            var cal = Device.ReadDownLoadToInstrument(1).Result;
            Assert.Equal(0x55, cal.flag1);
            Assert.Equal("Brix", CmdHelper.Bytes2String(cal.name));
            cal.type = 3;
            // Type 3 and a UTF-8 name in the 30-byte field; the read of table 3 below expects the
            // written struct byte for byte.
            cal.name = CmdHelper.String2Bytes("蔗糖", 30, "utf-8");
            Assert.True(Device.SendDownLoadToInstrument(cal).Result);
            Assert.Equal((3, "蔗糖"), Device.ReadMaterialName(3).Result);
            Assert.Equal(StructHelper.StructToBytes(cal), StructHelper.StructToBytes(Device.ReadDownLoadToInstrument(3).Result));
            // the sample's index comes back in the measure reply, not the table's concentration
            var m = Device.SendMeasureMain(0).Result;
            Assert.True(m.Item1);
            // The reported value falls around 1.36384, the index StartDevice passes, and the
            // temperature falls around 20.
            Assert.InRange(m.Item2.RefractiveIndexOrConcentration, 1.3628f, 1.3649f);
            Assert.InRange(m.Item2.Temperature, 19.9f, 20.1f);
        }

        [Fact]
        public void ASilentLineIsAskedAgainPerTimeoutThenRefused()
        {
            string far = link + ".far";
            // socat joins two ptys. The program opens link, and far, which nothing answers on, is
            // read to capture each byte the program sends.
            Start("socat", "pty,raw,echo=0,link=" + link + " pty,raw,echo=0,link=" + far, far);
            var heard = new List<byte>();
            var fs = new FileStream(far, FileMode.Open, FileAccess.Read);
            Task.Run(() => { var b = new byte[600]; int n; while ((n = fs.Read(b, 0, b.Length)) > 0) lock (heard) heard.AddRange(b.Take(n)); });
            var watch = Stopwatch.StartNew();
            Assert.False(Device.Open(link, 115200).Result);
            // ReadDeviceInfo: 1000 ms per try, 5 tries of its first frame
            Assert.InRange(watch.ElapsedMilliseconds, 4900, 8000);
            Assert.False(RefractometerInstance.IsConnected);
            // Gives the reader task time to copy the last frame before the bytes are counted.
            Thread.Sleep(200);
            byte[] frames;
            lock (heard) frames = heard.ToArray();
            // Five frames of 60 bytes, one per try.
            Assert.Equal(5 * 60, frames.Length);
            for (int i = 0; i < 5; i++)
            {
                var f = frames.Skip(i * 60).Take(60).ToArray();
                Assert.Equal(new byte[] { 0xAA, 0x55, 0x3C, 0, 0, 1, 0 }, f.Take(7));
                Assert.Equal(0xFF, f[58]);
                // Each frame has a fixed 7-byte start and 0xFF at byte 58; byte 59 is the sum of
                // bytes 0–58, cut to its low 8 bits by the cast.
                Assert.Equal((byte)f.Take(59).Sum(b => b), f[59]);
            }
        }

        [Fact]
        public void PushedMeasurementsReachMeasureParaUntilStopped()
        {
            StartDevice(link, "1.34783");
            Assert.True(Device.Open(link, 115200).Result);
            var pushed = new List<MeasureParaMain>();
            // Pushes are raised off the test thread, so additions are locked.
            MeasureParaEvent handler = v => { lock (pushed) pushed.Add(v); };
            Device.MeasurePara += handler;
            try
            {
                Assert.True(Device.SendStartActiveMeasurement().Result);
                // Waits up to 100 × 50 ms = 5 s for the first push.
                for (int i = 0; i < 100 && pushed.Count == 0; i++) Thread.Sleep(50);
                Assert.NotEmpty(pushed);
                Assert.InRange(pushed[0].RefractiveIndexOrConcentration, 1.3468f, 1.3489f);
                // The device reports 1.34783, so the pushed index falls near it and the
                // concentration near 10.
                Assert.InRange(pushed[0].Concentration, 9.9f, 10.1f);
                // the stop's reply is told apart from the pushed frames
                Assert.True(Device.SendStopActiveMeasurement().Result);
                int count = pushed.Count;
                // Any push still arriving after the stop would raise the count within these 2.5 s.
                Thread.Sleep(2500);
                Assert.Equal(count, pushed.Count);
            }
            finally
            {
                // The link outlives the test, so the handler is removed even when an assert fails.
                Device.MeasurePara -= handler;
            }
        }

        /// <summary>A port name Mono's SerialPort.GetPortNames lists, for the shell's auto-connect.</summary>
        static string UsbPort()
        {
            string port;
            var random = new Random();
            // Next(100, 200) picks 100 to 199; the loop repeats until the name is free so the
            // device script can create it.
            do port = "/dev/ttyUSB" + random.Next(100, 200); while (File.Exists(port));
            return port;
        }

        /// <summary>
        /// Text of the status bar item of that name, searched through all tool strips of the shell.
        /// </summary>
        static string Status(Form shell, string name) => Ui.Items(shell).First(i => i.Name == name).Text;

        /// <summary>Signs in; the shell connects by itself to the first port whose device answers.</summary>
        static FormMother ConnectedShell(WebApi api)
        {
            var shell = ShellTests.OpenShell(api);
            // Waits up to 30 s for the serial label to show the device's serial, which marks the
            // end of the automatic connect.
            Ui.WaitFor(() => Status(shell, "lb_DeviceSN").EndsWith("RS20261213001"), 30000);
            return shell;
        }

        [Fact]
        public void TheShellConnectsAtStartAndShowsModelAndSerial()
        {
            string port = UsbPort();
            StartDevice(port);
            using (var api = new WebApi())
                Ui.Run(() =>
                {
                    // Answers every message box with OK, so none blocks the UI thread.
                    Ui.AnswerMessageBoxes();
                    var shell = ConnectedShell(api);
                    Assert.Equal(port, RefractometerInstance.ConnectName);
                    Assert.Equal(MultiLanguage.ToMultiLanguage("仪器型号:") + "RM-200", Status(shell, "lb_DisplayModel"));
                    // The pixel count read on connect is expected to be 3648.
                    Assert.Equal(3648, RefractometerInstance.PixelNum);
                    shell.Dispose();
                });
        }

        [Fact]
        public void ConnectionInfoDisconnectsAndConnectsAgain()
        {
            string port = UsbPort();
            StartDevice(port);
            using (var api = new WebApi())
                Ui.Run(() =>
                {
                    Ui.AnswerMessageBoxes();
                    var shell = ConnectedShell(api);
                    var seen = new List<string>();
                    int step = 0;
                    var timer = new System.Windows.Forms.Timer { Interval = 100 };
                    // Polls the connection dialog. Step 0 closes the link and records the model
                    // label and the connected state. Step 1 reconnects. Later ticks wait until the
                    // model label shows RM-200 again, then record the port and close the dialog.
                    timer.Tick += (s, e) =>
                    {
                        var dialog = Application.OpenForms.OfType<FormConnect>().FirstOrDefault(f => f.Visible);
                        if (dialog == null) return;
                        if (step == 0) { Ui.Click(dialog, "btn_Close"); seen.Add(Status(shell, "lb_DisplayModel")); seen.Add(RefractometerInstance.IsConnected.ToString()); step = 1; }
                        else if (step == 1) { Ui.Click(dialog, "btn_Connect"); step = 2; }
                        else if (Status(shell, "lb_DisplayModel").EndsWith("RM-200")) { seen.Add(RefractometerInstance.ConnectName); dialog.Close(); timer.Stop(); }
                    };
                    timer.Start();
                    Ui.Click(shell, "btn_ConnectInfo");
                    // Expected: the not-connected label, False, then the same port again after
                    // reconnecting.
                    Assert.Equal(new[] { MultiLanguage.ToMultiLanguage("仪器型号:(未连接)"), "False", port }, seen);
                    Assert.True(RefractometerInstance.IsConnected);
                    shell.Dispose();
                });
        }

        [Fact]
        public void StoppingTheDeviceShowsItIsDisconnected()
        {
            string port = UsbPort();
            var device = StartDevice(port);
            using (var api = new WebApi())
                Ui.Run(() =>
                {
                    var messages = Ui.AnswerMessageBoxes();
                    var shell = ConnectedShell(api);
                    // Killing the device process ends the pty, and the shell must report this with
                    // the disconnect message within WaitFor's 10 s.
                    Stop(device);
                    Ui.WaitFor(() => messages.Contains(MultiLanguage.ToMultiLanguage("设备已断开连接")));
                    Assert.False(RefractometerInstance.IsConnected);
                    shell.Dispose();
                });
        }

        [Fact]
        public void ClosingTheShellStopsActiveMeasurementFirst()
        {
            StartDevice(UsbPort());
            int pushes = 0;
            // Interlocked, because pushes are counted off the UI thread.
            MeasureParaEvent count = v => Interlocked.Increment(ref pushes);
            Device.MeasurePara += count;
            try
            {
                using (var api = new WebApi())
                    Ui.Run(() =>
                    {
                        // Yes answers any confirmation the close asks for.
                        var messages = Ui.AnswerMessageBoxes(text => DialogResult.Yes);
                        var shell = ConnectedShell(api);
                        Ui.Click(shell, "btn_Main");
                        var main = Application.OpenForms.OfType<FormMain>().Single();
                        Ui.Click(main, "btn_ActiveMeasurement");
                        Ui.WaitFor(() => pushes > 0);
                        Ui.Click(shell, "btn_Close");
                        Ui.WaitFor(() => shell.IsDisposed);
                        int seen = pushes;
                        var until = DateTime.Now.AddMilliseconds(2500);
                        // Pumps messages for 2.5 s; a push in that time would mean measurement was
                        // still running.
                        while (DateTime.Now < until) { Application.DoEvents(); Thread.Sleep(20); }
                        Assert.Equal(seen, pushes);
                    });
            }
            finally
            {
                Device.MeasurePara -= count;
                // A static flag shared with later tests, reset even if the test fails.
                GlobalParaMeter.IsActiveMeasurementing = false;
            }
        }

        /// <summary>
        /// Each size fixes how many chunks the frames carry: 3284 = 63 × 52 + 8 needs 64 chunks of
        /// 52, and 168 = 3 × 50 + 18 needs 4 chunks of 50.
        /// </summary>
        [Fact]
        public void StructsHaveTheSizesTheFramesCarry()
        {
            // chunk counts on the wire: 64 x 52 (CAL_PARA), 4 x 52 (ERROR_COMPENSATION), 2 x 52, 1 x 52, 4 x 50 (device info)
            Assert.Equal(3284, Marshal.SizeOf(typeof(CAL_PARA)));
            Assert.Equal(164, Marshal.SizeOf(typeof(ERROR_COMPENSATION)));
            Assert.Equal(88, Marshal.SizeOf(typeof(StructStandardValue)));
            Assert.Equal(44, Marshal.SizeOf(typeof(Struct420Calibration)));
            Assert.Equal(168, Marshal.SizeOf(typeof(StructDeviceInfo)));
            Assert.Equal(28, Marshal.SizeOf(typeof(StructSelfCalibration)));
        }
    }
}
