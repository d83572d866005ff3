using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DataClass;
using DataTransfer;

namespace Tests
{
    /// <summary>
    /// Driving the program's forms from a test: private members, pumping the UI until the web service
    /// stand-in's answers are in, answering the message boxes a job opens.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>Calls a private method; an event handler without arguments gets (null, EventArgs.Empty).</summary>
        public static void Call(object o, string method, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethod(method, Any);
            m.Invoke(o, m.GetParameters().Length == 2 && args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
        }

        /// <summary>Runs the UI (and the web service's answers) until done, at most 15 s.</summary>
        public static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!done())
            {
                if (DateTime.Now > end) throw new TimeoutException("timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static Form Host(Control page)
        {
            Form f = new Form { Width = 1100, Height = 650 };
            f.Controls.Add(page);
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// Runs a job while answering its message boxes (Mono's MessageBoxForm) with their first button (OK / Yes),
        /// or the second (No) when <paramref name="yes"/> is false; returns their texts.
        /// </summary>
        public static List<string> Answer(Action job, bool yes = true)
        {
            List<string> texts = new List<string>();
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.GetType().Name == "MessageBoxForm").ToArray())
                {
                    texts.Add(Field<string>(f, "msgbox_text"));
                    Button[] b = Field<Button[]>(f, "buttons").Where(x => x != null).ToArray();
                    (yes || b.Length < 2 ? b[0] : b[1]).PerformClick();
                }
            };
            t.Start();
            try { job(); }
            finally { t.Stop(); t.Dispose(); }
            return texts;
        }

        /// <summary>Logs the client in as the stand-in's starter account and waits for the three lists the login fetches.</summary>
        public static void LogIn()
        {
            StandInServer.Ensure();
            HashSet<ServerDataType> got = new HashSet<ServerDataType>();
            d_getServerDataCompleted arrived = type => got.Add(type);
            Constant.OnGetServerDataCompleted += arrived;
            try
            {
                Constant.LoginUser = Constant.interfaceService.CheckUserLogin(StandInServer.User, StandInServer.Password, 2);
                Pump(() => got.Count == 3);
            }
            finally { Constant.OnGetServerDataCompleted -= arrived; }
        }
    }

    /// <summary>
    /// Points DataClass.sys_Parameter at a config file of the test's own while it lives, so the user's settings
    /// are neither read nor changed; <see cref="Reread"/> drops the cached values so the next reads come from the file.
    /// </summary>
    sealed class TempSettings : IDisposable
    {
        static readonly FieldInfo path = typeof(sys_Parameter).GetField("configPath", BindingFlags.NonPublic | BindingFlags.Static);
        readonly object old = path.GetValue(null);
        readonly string file = Path.Combine(Path.GetTempPath(), "dt-settings-" + Guid.NewGuid().ToString("N") + ".config");

        public TempSettings()
        {
            path.SetValue(null, file);
            Reread();
        }

        public static void Reread()
        {
            foreach (FieldInfo f in typeof(sys_Parameter).GetFields(BindingFlags.NonPublic | BindingFlags.Static))
                if (f.Name.StartsWith("m_")) f.SetValue(null, null);
        }

        public string Text { get { return File.Exists(file) ? File.ReadAllText(file) : ""; } }

        public void Dispose()
        {
            path.SetValue(null, old);
            Reread();
            File.Delete(file);
        }
    }
}
