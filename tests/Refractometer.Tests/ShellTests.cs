/*
 * Drives the main shell form through a real login against a WebApi instance, then exercises its
 * buttons and close path. Covered cases are update checks, the exit confirmation, closing while
 * active measurement is on, the About form, the English shell texts, and a translated grid column.
 * Message box texts are gathered into a list, with a fixed answer for each test, so the tests
 * assert on the exact prompts in order. Tests that change the language library or the active
 * measurement flag restore them in finally blocks.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Refractometer;
using Refractometer.GlobalClass;
using Refractometer.Views;
using Refractometer.Xmls;
using Xunit;

namespace Tests
{
    public class ShellTests
    {
        /// <summary>Signs in through the login screen as the admin whose trial the test has set, and returns the shell.</summary>
        internal static FormMother OpenShell(WebApi api)
        {
            // The trial runs 30 days from now, so the login check accepts the account.
            api.SetTrial("admin@example.com", DateTime.Now.AddDays(30));
            var login = new FormLogin();
            login.Show();
            Ui.Find<TextBox>(login, "tb_Account").Text = "admin@example.com";
            Ui.Find<TextBox>(login, "tb_Password").Text = "Admin123";
            Ui.Click(login, "btn_Login");
            return Application.OpenForms.OfType<FormMother>().Single();
        }

        [Fact]
        public void Check_for_updates_reports_latest_then_offers_the_announced_version()
        {
            using (var api = new WebApi())
                Ui.Run(() =>
                {
                    // Every box is answered No, so the offered update is declined and nothing is
                    // downloaded.
                    var messages = Ui.AnswerMessageBoxes(text => DialogResult.No);
                    var shell = OpenShell(api);
                    Ui.Click(shell, "btn_CheckUpdate");
                    // Before any version is announced, the server's answer yields the
                    // already-latest message.
                    Assert.Equal("当前已是最新版本", messages.Single());
                    // The announced version is newer than the shipped V1.0.0, so the second check
                    // offers it.
                    api.SetVersion("{\"version\":\"V1.1.0\",\"build_version\":\"101\",\"description\":\"fixes\",\"download_url\":\"http://127.0.0.1:9/Refractometer-1.1.0.zip\"}");
                    Ui.Click(shell, "btn_CheckUpdate");
                    // Only the start of the offer is compared, and messages.Last picks the prompt
                    // from the second click.
                    Assert.StartsWith("发现新版本 V1.1.0，是否下载并安装?", messages.Last());
                    shell.Dispose();
                });
        }

        [Fact]
        public void Exit_closes_the_shell_after_one_confirmation()
        {
            using (var api = new WebApi())
                Ui.Run(() =>
                {
                    // Yes confirms the close prompt.
                    var messages = Ui.AnswerMessageBoxes(text => DialogResult.Yes);
                    var shell = OpenShell(api);
                    Ui.Click(shell, "btn_Close");
                    // Closing finishes asynchronously, so the test waits until the shell is
                    // disposed before it checks the prompts.
                    Ui.WaitFor(() => shell.IsDisposed);
                    // Exactly one prompt is expected, so the close path must not ask twice.
                    Assert.Equal(new[] { "您确定要关闭窗体吗？" }, messages);
                });
        }

        [Fact]
        public void Closing_while_active_measurement_runs_keeps_the_shell_when_the_stop_fails()
        {
            using (var api = new WebApi())
                Ui.Run(() =>
                {
                    var messages = Ui.AnswerMessageBoxes(text => DialogResult.Yes);
                    var shell = OpenShell(api);
                    // the shell's own connection attempt ends, then the link is closed: the stop command fails
                    var port = typeof(Refractometer_Class).GetField("serialPort", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(RefractometerInstance.Refractometer);
                    var busy = (SemaphoreSlim)port.GetType().GetField("cmdLock", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(port);
                    // Loops until the command lock has stayed free for 500 ms in a row while
                    // pumping messages. If the lock is still taken at 300 ms, the quiet period
                    // restarts, and the loop ends no earlier than 800 ms.
                    for (var quiet = DateTime.Now; (DateTime.Now - quiet).TotalMilliseconds < 500; Thread.Sleep(10))
                    {
                        if (busy.CurrentCount == 0) quiet = DateTime.Now;
                        Application.DoEvents();
                    }
                    // Closing the link after the shell's own connection attempt has ended makes
                    // the later stop command fail, instead of racing with it.
                    RefractometerInstance.Refractometer.Close();
                    // With this flag set, closing the shell tries to stop active measurement
                    // first.
                    GlobalParaMeter.IsActiveMeasurementing = true;
                    try
                    {
                        shell.Close();
                        // The wait also ends on disposal, so a wrongly closed shell fails the next
                        // assertions instead of hanging.
                        Ui.WaitFor(() => messages.Count == 2 || shell.IsDisposed);
                        Assert.Equal(new[] { "您确定要关闭窗体吗？", "主动模式测量关闭失败，请重试" }, messages);
                        // A failed stop must keep the shell open after the confirmation was
                        // answered Yes.
                        Assert.False(shell.IsDisposed);
                    }
                    finally
                    {
                        // Clearing the flag before Dispose keeps the forced dispose from trying
                        // the stop again.
                        GlobalParaMeter.IsActiveMeasurementing = false;
                        shell.Dispose();
                    }
                });
        }

        [Fact]
        public void About_shows_name_and_version_from_the_settings_file()
        {
            Ui.Run(() =>
            {
                using (var about = new FormAbout())
                {
                    about.Show();
                    // Name and version come from the settings file, as in the ApplyInfo check.
                    Assert.Equal("Refractometer", Ui.Find<Control>(about, "lb_name").Text);
                    Assert.Equal("V1.0.0", Ui.Find<Control>(about, "lb_Version").Text);
                }
            });
        }

        [Fact]
        public void Shell_shows_English_after_the_English_library_is_loaded()
        {
            using (var api = new WebApi())
                try
                {
                    // The English library is loaded before the shell is built, so its texts are
                    // translated when it is created.
                    Globalization.GlobalLanguage.LanguageLibrary = Globalization.MultiLanguage.ReadLanguageXml(EnumLanguage.en_US);
                    Ui.Run(() =>
                    {
                        Ui.AnswerMessageBoxes();
                        var shell = OpenShell(api);
                        var items = Ui.Items(shell).ToList();
                        // The title joins the name and the version with no separator.
                        Assert.Equal("RefractometerV1.0.0", shell.Text);
                        Assert.Equal("Home", items.Single(i => i.Name == "btn_Main").Text);
                        // The welcome text shows admin, not the full account used to log in.
                        Assert.Equal("Welcome, admin", items.Single(i => i.Name == "lb_Welcome").Text);
                        Assert.Equal("English", items.Single(i => i.Name == "barButton_English").Text);
                        Assert.Equal("简体中文", items.Single(i => i.Name == "barButton_Chinese").Text);
                        shell.Dispose();
                    });
                }
                finally
                {
                    // The Chinese library is restored outside the UI run, so it is restored even
                    // when the run fails.
                    Globalization.GlobalLanguage.LanguageLibrary = Globalization.MultiLanguage.ReadLanguageXml(EnumLanguage.zh_CN);
                }
        }

        // a grid column edited by a plain text editor: its caption is translated and the editor, having no buttons, is passed over
        [Fact]
        public void A_grid_column_with_a_text_editor_is_translated()
        {
            // The current library is kept here, because this test replaces it with one built in
            // code.
            var library = Globalization.GlobalLanguage.LanguageLibrary;
            try
            {
                Ui.Run(() =>
                {
                    // The form's Name is the key that the library's form entry must match.
                    using (var form = new Form { Name = "FormWithGrid" })
                    {
                        var grid = new DevExpress.XtraGrid.GridControl { Name = "grid" };
                        var view = new DevExpress.XtraGrid.Views.Grid.GridView { GridControl = grid };
                        // The column and its editor are looked up in the library by their Name,
                        // not by their caption.
                        var column = new DevExpress.XtraGrid.Columns.GridColumn { Name = "COLZHESHELV", Visible = true, VisibleIndex = 0, ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit { Name = "repositoryItemTextEdit1" } };
                        view.Columns.AddRange(new[] { column });
                        form.Controls.Add(grid);
                        var controls = new System.Collections.Generic.List<Globalization.Item> { new Globalization.Item { Key = "COLZHESHELV", Value = "Refractive index" }, new Globalization.Item { Key = "repositoryItemTextEdit1", Value = "Index" } };
                        // The library holds only this form, so nothing else can supply the
                        // caption.
                        Globalization.GlobalLanguage.LanguageLibrary = new Globalization.LanguageLibrary { Forms = { new Globalization.FormItem { Key = "FormWithGrid", Controls = controls } } };
                        BaseForm.LoadLanguage(form, true);
                        Assert.Equal("Refractive index", column.Caption);
                    }
                });
            }
            finally
            {
                Globalization.GlobalLanguage.LanguageLibrary = library;
            }
        }
    }
}
