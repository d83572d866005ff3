using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DataTransfer;
using DataTransfer.myControl;
using DataTransfer.Properties;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// Calibration from uc_Measurement (its button is hidden; the job is its handler) against the device stand-in
    /// (stubs/DataTransferDevice/device.py) on a socat pty; needs the ptyshim LD_PRELOAD as DeviceTests does.
    /// </summary>
    [Collection("DataTransfer web service")]
    public class DeviceJobTests : IDisposable
    {
        readonly string link = "/tmp/ttyTtests-dt" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly Process socat;
        readonly Formain form;

        public DeviceJobTests()
        {
            StandInServer.Ensure();
            string device = Path.GetFullPath(Path.Combine(Here(), "../../stubs/DataTransferDevice/device.py"));
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + link + " \"EXEC:python3 -u " + device + " 1.3478 25.0 --state " + link + ".json\"") { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists(link); i++) Thread.Sleep(50);
            form = new Formain();
            Assert.True(form.OpenDevice(link));
        }

        static string Here([System.Runtime.CompilerServices.CallerFilePath] string file = "") { return Path.GetDirectoryName(file); }

        public void Dispose()
        {
            // the device goes first: a port whose far end is stopped may wait on close for what it still holds
            if (!socat.HasExited) { socat.Kill(); socat.WaitForExit(); }
            form.CloseDevice();
            form.Dispose();
            Thread.Sleep(100);
            File.Delete(link + ".json");
            File.Delete(link);
        }

        [Fact]
        public void CalibrationIsAcceptedAndASilentDeviceIsReported()
        {
            uc_Measurement uc = form.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<uc_Measurement>()).Single();
            // the device answers "000": nothing to report
            Assert.Empty(Answer(() => Call(uc, "bt_Calibration_Click")));

            // a device that stops answering: the reply times out and the error is shown
            Process.Start(new ProcessStartInfo("kill", "-STOP " + socat.Id) { UseShellExecute = false }).WaitForExit();
            Assert.Equal(new[] { Resources.Err_GetDeviceData }, Answer(() => Call(uc, "bt_Calibration_Click")));
        }

        [Fact]
        public void MeasureIsOfferedAgainWhenTheDeviceIsGone()
        {
            uc_Measurement uc = form.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<uc_Measurement>()).Single();
            Button measure = Field<Button>(uc, "bt_Measure");
            form.Show();
            // the far end of the link goes away: sending to the device fails
            socat.Kill();
            socat.WaitForExit();
            Assert.Equal(new[] { Resources.Err_GetDeviceData }, Answer(() => { measure.PerformClick(); Pump(() => measure.Enabled); }));
            Assert.Equal(Resources.btn_Measure, measure.Text);
        }
    }
}
