using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WebApiStandIn;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The web API stand-in on a free port with a copy of its data file; the program's client is pointed at it.
    /// </summary>
    public sealed class WebApi : IDisposable
    {
        public readonly WebApiServer Server;
        readonly string url, data;

        public WebApi()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            data = Path.Combine(Path.GetTempPath(), "webapi-test-" + Guid.NewGuid().ToString("N") + ".json");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webapi-data.json"), data);
            Server = new WebApiServer(port, data);
            Server.Start();
            url = $"http://127.0.0.1:{port}/api/";
            global::WebAPI.GlobalApi.BaseUrl = url;
            global::WebAPI.GlobalApi.Token = null;
        }

        /// <summary>The test's own call that sets an account's trial end.</summary>
        public void SetTrial(string account, DateTime end) => Put("test/trial", $"{{\"account\":\"{account}\",\"trial_expire_in\":\"{end:yyyy-MM-ddTHH:mm:ss}\"}}");

        /// <summary>The test's own call that announces a version.</summary>
        public void SetVersion(string json) => Put("test/version", json);

        void Put(string path, string json)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                Xunit.Assert.Contains("\"status\":true", client.UploadString(url + path, "PUT", json));
            }
        }

        public void Dispose()
        {
            Server.Stop();
            File.Delete(data);
        }
    }

    /// <summary>
    /// Runs WinForms code on a thread of its own and answers the message boxes it shows.
    /// </summary>
    public static class Ui
    {
        public static void Run(Action action)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                // Mono's window synchronization context posts to one control: made here, the test's awaits resume on this thread
                var control = new Control();
                control.CreateControl();
                typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, control);
                try { action(); } catch (Exception ex) { error = ex; }
                // an instrument command still in flight (the shell's connection attempt on a port that does not answer)
                // ends on this thread and only there frees the link for the next test
                try { WaitFor(() => LinkLock().CurrentCount == 1); } catch (TimeoutException) { }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                throw new Exception("UI thread failed", error);
        }

        static SemaphoreSlim LinkLock()
        {
            object link = typeof(Refractometer.GlobalClass.Refractometer_Class).GetField("serialPort", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Refractometer.GlobalClass.RefractometerInstance.Refractometer);
            return (SemaphoreSlim)link.GetType().GetField("cmdLock", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(link);
        }

        /// <summary>Answers every message box shown on this thread (answer gets its text) and records the texts.</summary>
        public static List<string> AnswerMessageBoxes(Func<string, DialogResult> answer = null)
        {
            var texts = new List<string>();
            var field = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm").GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    string text = (string)field.GetValue(box);
                    texts.Add(text);
                    box.DialogResult = answer?.Invoke(text) ?? DialogResult.OK;
                }
            };
            timer.Start();
            return texts;
        }

        public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>Clicks the button or bar item (menu/toolbar entry) of that name.</summary>
        public static void Click(Form form, string name)
        {
            Control control = form.Controls.Find(name, true).FirstOrDefault(c => !(c is ToolStrip));
            if (control != null)
            {
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
                return;
            }
            Items(form).First(i => i.Name == name).PerformClick();
        }

        public static IEnumerable<ToolStripItem> Items(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is ToolStrip strip)
                    foreach (var item in Flatten(strip.Items.Cast<ToolStripItem>())) yield return item;
                foreach (var item in Items(c)) yield return item;
            }
        }

        static IEnumerable<ToolStripItem> Flatten(IEnumerable<ToolStripItem> items)
        {
            foreach (var item in items)
            {
                yield return item;
                if (item is ToolStripDropDownItem drop)
                    foreach (var sub in Flatten(drop.DropDownItems.Cast<ToolStripItem>())) yield return sub;
            }
        }

        public static void WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            var until = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > until)
                    throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
