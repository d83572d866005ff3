/*
 * Drives DataTransfer's start-up version check, login window, register and forgotten-password
 * panels, main window navigation and scale-set storage against the in-process web service that the
 * constructor makes sure is running. Each test sets the static Constant fields it later reads, for
 * example by emptying ScaleInfos before a login, so results left by earlier tests cannot satisfy
 * its waits. Pump runs the message loop until a condition holds. Closing uses a form timer to
 * close matching windows, message boxes included, while a job runs. Field, Call and CheckVersion
 * reach private members by reflection, and OpenLogin opens and submits a login window.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DataTransfer;
using DataTransfer.Login;
using DataTransfer.myControl;
using DataTransfer.Properties;
using Xunit;

// The tests share the program's static state (Constant, its web service client), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Start, login, main window and scale sets of DataTransfer against the web service stand-in.
    /// </summary>
    // Mono posts every answer of the web service client to the one thread that first made a window synchronization
    // context; UiThreadFramework runs every test on that one thread.
    [Collection("DataTransfer web service")]
    public class WebJobTests
    {
        /// <summary>
        /// Runs before every test: it puts a window synchronization context on the thread, but
        /// starts the server only once.
        /// </summary>
        public WebJobTests()
        {
            StandInServer.Ensure();
        }

        /// <summary>
        /// Unlike Ui.Pump this waits up to 20 s and fails through an assertion; done is checked
        /// once more after the loop, so a condition met on the last pass still passes.
        /// </summary>
        static void Pump(Func<bool> done)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < 20000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done(), "timed out");
        }

        /// <summary>Runs a job, closing each window that matches as soon as it shows; returns those closed.</summary>
        static List<Form> Closing(Func<Form, bool> match, Action job)
        {
            List<Form> closed = new List<Form>();
            // A Windows Forms timer ticks on this thread's message loop, including the modal loop
            // of a dialog or message box opened inside job, so those windows get closed too, after
            // about 200 ms.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the matches first, because closing a form removes it from
                // OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(match).ToList())
                {
                    closed.Add(f);
                    f.Close();
                }
            };
            timer.Start();
            // The timer is stopped in finally even when job throws, so it cannot close windows of
            // later tests.
            try { job(); }
            finally { timer.Stop(); timer.Dispose(); }
            return closed;
        }

        /// <summary>
        /// Matched by type name, which also covers Mono's MessageBoxForm.
        /// </summary>
        static bool IsMessageBox(Form f) { return f.GetType().Name.Contains("MessageBox"); }

        /// <summary>
        /// Looks only on the object's own type, not its base types as Ui.Field does; a missing name
        /// ends in a NullReferenceException.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Returns the method's result; only non-public instance methods are found.
        /// </summary>
        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// Calls the program's private static checkVersion, whose bool tells whether the start goes
        /// on.
        /// </summary>
        static bool CheckVersion()
        {
            return (bool)typeof(Constant).Assembly.GetType("DataTransfer.Program").GetMethod("checkVersion", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        static Login OpenLogin(string user, string pass)
        {
            // A login window stays subscribed to the client's login answer; the program makes one, the tests several.
            typeof(DataTransfer.WebReference.PcInterface_WebService).GetField("CheckUserLoginCompleted", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Constant.interfaceService, null);
            Login login = new Login(2);
            login.Show();
            Field<TextBox>(login, "tx_Username").Text = user;
            Field<TextBox>(login, "tx_Password").Text = pass;
            // The click only sends the login; callers pump until DialogResult or the re-enabled
            // button shows that the answer was handled.
            Call(login, "bt_Login_Click", null, EventArgs.Empty);
            return login;
        }

        [Fact]
        public void ForcedUpdateAnnouncedByTheServiceEndsTheStart()
        {
            // Changes the server's announced version for this test only; finally sets it back so
            // later version checks see no update.
            StandInServer.Server.SetVersion(99999, 1, "Version 9.99.99 is required.");
            try
            {
                bool goOn = true;
                // goOn starts true, so Assert.False shows checkVersion returned false; exactly one
                // update dialog had to be closed.
                Assert.Single(Closing(f => f is upd.FormUpdateDialog, () => goOn = CheckVersion()));
                Assert.False(goOn);
            }
            finally
            {
                StandInServer.Server.SetVersion(0, 0, "");
            }
        }

        [Fact]
        public void StartGoesOnWhenNoNewerVersionIsAnnounced()
        {
            // goOn starts false, so Assert.True shows the call returned true, with no update
            // dialog shown.
            bool goOn = false;
            Assert.Empty(Closing(f => f is upd.FormUpdateDialog, () => goOn = CheckVersion()));
            Assert.True(goOn);
        }

        [Fact]
        public void LoginWithTheStarterAccountLoadsTheUsersServerData()
        {
            // Emptied so the later Pump waits for this login's fetches, not lists left by earlier
            // tests.
            Constant.ScaleInfos = new DataTransfer.WebReference.ScaleInfo[0];
            Constant.user_Ranges = new DataTransfer.WebReference.web_user_setRange[0];
            Login login = OpenLogin(StandInServer.User, StandInServer.Password);
            Pump(() => login.DialogResult == DialogResult.OK);
            Assert.Equal(StandInServer.User, Constant.LoginUser.loginname);
            // an unpaid account
            Assert.Equal(0, Constant.LoginUser.vip_level);
            Assert.True(Constant.LoginUser.member_isTimeout);
            // the fetches the login starts: the catalogue and the user's ranges, each on a scale of it
            Pump(() => Constant.ScaleInfos.Length == 4 && Constant.user_Ranges.Length > 0);
            // Each user range must name a catalogue scale by both ID and name.
            Assert.All(Constant.user_Ranges, r => Assert.Contains(Constant.ScaleInfos, s => s.ID == r.scale_id && s.ScaleName == r.ScaleName));
            login.Dispose();
        }

        [Fact]
        public void WrongPasswordIsRefusedAndTheLoginStaysOpen()
        {
            // Cleared first, so Assert.Null shows that the refused login stored no user.
            Constant.LoginUser = null;
            Login login = null;
            List<Form> boxes = Closing(IsMessageBox, () =>
            {
                login = OpenLogin(StandInServer.User, "wrong");
                // Waits for bt_Login to be enabled again, taken here as the sign that the refusal
                // was handled.
                Pump(() => Field<Button>(login, "bt_Login").Enabled);
            });
            Assert.Single(boxes);
            Assert.NotEqual(DialogResult.OK, login.DialogResult);
            Assert.Null(Constant.LoginUser);
            login.Dispose();

            // a service that cannot be reached is a refused login too
            string url = Constant.interfaceService.Url;
            // No server listens on this loopback port, so the request fails and must be refused
            // with one message box as well.
            Constant.interfaceService.Url = "http://127.0.0.1:1/PcInterface_WebService.asmx";
            try
            {
                boxes = Closing(IsMessageBox, () =>
                {
                    login = OpenLogin(StandInServer.User, StandInServer.Password);
                    Pump(() => Field<Button>(login, "bt_Login").Enabled);
                });
            }
            finally { Constant.interfaceService.Url = url; }
            Assert.Single(boxes);
            Assert.NotEqual(DialogResult.OK, login.DialogResult);
            Assert.Null(Constant.LoginUser);
            login.Dispose();
        }

        [Fact]
        public void EnterPressedAgainWhileTheLoginIsPendingSendsNoSecondLogin()
        {
            Login login = null;
            int answers = 0;
            List<Form> boxes = Closing(IsMessageBox, () =>
            {
                login = OpenLogin(StandInServer.User, StandInServer.Password);
                // OpenLogin has just cleared the event, so this handler counts only answers to
                // this window's requests, including the one already sent.
                Constant.interfaceService.CheckUserLoginCompleted += (s, e) => answers++;
                // Return pressed while the first request is pending would send a second login, and
                // so a second answer.
                Call(login, "tx_Password_KeyUp", null, new KeyEventArgs(Keys.Return));
                Pump(() => login.DialogResult == DialogResult.OK);
                // One more second of pumping after OK gives a late second answer time to arrive
                // and be counted.
                DateTime end = DateTime.Now.AddSeconds(1);
                Pump(() => DateTime.Now > end);
            });
            Assert.Empty(boxes);
            Assert.Equal(1, answers);
            login.Dispose();
        }

        [Fact]
        public void RegisteredAccountCanLogIn()
        {
            // A fresh address each run, so registering never meets an account already in the
            // server's data file.
            string email = "new" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.com";
            Form host = new Form();
            uc_Register panel = new uc_Register(1100, 700);
            host.Controls.Add(panel);
            host.Show();
            panel.setControlIn(true);
            Field<TextBox>(panel, "tx_Email").Text = email;
            Field<TextBox>(panel, "tx_Name").Text = "New user";
            Field<TextBox>(panel, "tx_Pass").Text = "pw1";
            Field<TextBox>(panel, "tx_RePass").Text = "pw1";
            // A successful register shows one message box and disposes its panel.
            Assert.Single(Closing(IsMessageBox, () => Call(panel, "register")));
            Assert.True(panel.IsDisposed);
            host.Dispose();
            // A direct, synchronous login with the new credentials must return the entered name at
            // level 0.
            DataTransfer.WebReference.web_user u = Constant.interfaceService.CheckUserLogin(email, "pw1", 2);
            Assert.Equal("New user", u.showname);
            Assert.Equal(0, u.vip_level);
        }

        [Fact]
        public void ForgottenPasswordIsMailedToTheAccountsAddress()
        {
            // The assertion reads the mailed message from Console.Out, which is swapped for a
            // StringWriter only around the call and restored in finally.
            StringWriter console = new StringWriter();
            TextWriter old = Console.Out;
            Form host = new Form();
            uc_Forgotpass panel = new uc_Forgotpass(1100, 700);
            host.Controls.Add(panel);
            host.Show();
            Field<TextBox>(panel, "tx_Email").Text = StandInServer.User;
            Console.SetOut(console);
            try { Closing(IsMessageBox, () => Call(panel, "getPassword")); }
            finally { Console.SetOut(old); }
            Assert.True(panel.IsDisposed);
            host.Dispose();
            Assert.Contains("To: " + StandInServer.User, console.ToString());
        }

        [Fact]
        public void MainWindowShowsEachPageAndHoldsItWhileBusy()
        {
            Constant.ScaleInfos = new DataTransfer.WebReference.ScaleInfo[0];
            Constant.LoginUser = Constant.interfaceService.CheckUserLogin(StandInServer.User, StandInServer.Password, 2);
            Pump(() => Constant.ScaleInfos.Length == 4);
            Formain main = new Formain();
            main.Show();
            // The page area is the first Panel that is not the FlowLayoutPanel; navigation buttons
            // are found in that FlowLayoutPanel by their text.
            Panel page = main.Controls.OfType<Panel>().First(p => !(p is FlowLayoutPanel));
            Func<string, Button> nav = text => main.Controls.OfType<FlowLayoutPanel>().First().Controls.OfType<Button>().First(b => b.Text == text);
            Assert.IsType<uc_Measurement>(page.Controls[0]);

            nav(Resources.lb_Clouddata).PerformClick();
            Assert.IsType<uc_Scale_Server>(page.Controls[0]);
            // the library lists the service's system scales
            Assert.Equal(4, Field<ListView>(page.Controls[0], "listView1").Items.Count);

            // With bCanClick false a navigation click is ignored and the library page stays.
            main.bCanClick = false;
            nav(Resources.lb_Dataview).PerformClick();
            Assert.IsType<uc_Scale_Server>(page.Controls[0]);
            main.bCanClick = true;
            nav(Resources.lb_Dataview).PerformClick();
            Assert.IsType<uc_Data>(page.Controls[0]);
            nav(Resources.lb_ScaleManage).PerformClick();
            Assert.IsType<uc_Device_Scale>(page.Controls[0]);
            main.Dispose();
        }
        [Fact]
        public void ScaleSetIsSavedLoadedAndDeleted()
        {
            Constant.ScaleInfos = new DataTransfer.WebReference.ScaleInfo[0];
            Constant.LoginUser = Constant.interfaceService.CheckUserLogin(StandInServer.User, StandInServer.Password, 2);
            Pump(() => Constant.ScaleInfos.Length == 4);
            Formain main = new Formain();
            // A COM device is set as the current device before the window is shown.
            main.m_CurDevice = new DataTransfer.DeviceInfo("USB Serial (COM3)", em_DevType.Com);
            main.Show();
            Button nav = main.Controls.OfType<FlowLayoutPanel>().First().Controls.OfType<Button>().First(b => b.Text == Resources.lb_ScaleManage);
            nav.PerformClick();
            // FindForm on the navigation button returns main, whose page panel now holds the scale
            // page.
            uc_Device_Scale page = (uc_Device_Scale)nav.FindForm().Controls.OfType<Panel>().First(p => !(p is FlowLayoutPanel)).Controls[0];
            ComboBox scales = Field<ComboBox>(page, "cb_ScaleList"), sets = Field<ComboBox>(page, "cb_Category");
            ListView rows = Field<ListView>(page, "listView1");
            string name = "Set " + Guid.NewGuid().ToString("N").Substring(0, 6);

            // Picks the Salinity entry by its display text, since catalogue entries may carry more
            // than the name.
            scales.SelectedIndex = scales.Items.IndexOf(scales.Items.Cast<object>().First(i => i.ToString().Contains("Salinity")));
            Call(page, "bt_AddScale_Click", null, EventArgs.Empty);
            Assert.Equal(1, rows.Items.Count);
            // The set name is typed into cb_Category; saving is done once the name shows up in its
            // items.
            sets.Text = name;
            Closing(IsMessageBox, () =>
            {
                Call(page, "bt_SaveCategory_Click", null, EventArgs.Empty);
                Pump(() => sets.Items.Contains(name));
            });

            // Rows are cleared so the row checked next can only come from loading the selected
            // set, whose row Tag's 刻线名称 must be Salinity.
            rows.Items.Clear();
            sets.SelectedIndex = sets.Items.IndexOf(name);
            Assert.Equal("Salinity", ((DataTransfer.ScaleInfo)rows.Items[0].Tag).刻线名称);

            // Deleting is done once the name has left the list and bt_SaveCategory is enabled
            // again.
            sets.Text = name;
            Closing(IsMessageBox, () =>
            {
                Call(page, "bt_SDelCategory_Click", null, EventArgs.Empty);
                Pump(() => !sets.Items.Contains(name) && Field<Button>(page, "bt_SaveCategory").Enabled);
            });
            main.Dispose();
        }
    }
}
