/*
 * Tests for the login form, run on a UI thread from Ui.Run while a WebApi object lives for the
 * whole test. Each test fills the form's boxes and clicks its buttons, and a list records every
 * message box as it is answered. The tests then check the recorded texts, whether the login form
 * stays visible, and whether a FormMother shell opened. The register and reset tests read the
 * six-digit code from captured console output and submit it. They then check the next login or the
 * user records in api.Server.Data. A successful login sets GlobalParaMeter's user name and admin
 * flag, which the shell tests read.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Refractometer;
using Refractometer.GlobalClass;
using Xunit;

namespace Tests
{
    public class LoginTests
    {
        /// <summary>
        /// Both text boxes are set before btn_Login is clicked, because the click handler reads
        /// them. Any message box the click raises is answered and lands in the list the caller got
        /// from AnswerMessageBoxes.
        /// </summary>
        static void LogIn(Form login, string account, string password)
        {
            Ui.Find<TextBox>(login, "tb_Account").Text = account;
            Ui.Find<TextBox>(login, "tb_Password").Text = password;
            Ui.Click(login, "btn_Login");
        }

        [Fact]
        public void Wrong_password_is_refused()
        {
            // The WebApi is disposed only after Ui.Run returns, so the whole UI run happens while
            // it exists.
            using (new WebApi())
                Ui.Run(() =>
                {
                    // This is called before the form can show a box. The returned list fills as
                    // boxes are answered and is compared whole below.
                    var messages = Ui.AnswerMessageBoxes();
                    using (var login = new FormLogin())
                    {
                        login.Show();
                        LogIn(login, "admin@example.com", "wrong");
                        Assert.Equal(new[] { "账号或密码错误" }, messages);
                        // No FormMother among the open forms shows that the refusal stopped before
                        // the shell was created.
                        Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is FormMother);
                    }
                });
        }

        [Fact]
        public void Expired_trial_is_refused()
        {
            using (new WebApi())
                Ui.Run(() =>
                {
                    var messages = Ui.AnswerMessageBoxes();
                    using (var login = new FormLogin())
                    {
                        login.Show();
                        LogIn(login, "admin@example.com", "Admin123");
                        // No SetTrial call is made here, so this account's trial has already
                        // ended. The only message is the trial-ended text, and the login form
                        // stays up.
                        Assert.Equal("试用期已于2026-01-01 00:00结束，无法登录", messages.Single());
                        Assert.True(login.Visible);
                        Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is FormMother);
                    }
                });
        }

        [Fact]
        public void Login_within_trial_opens_the_shell_for_the_user()
        {
            using (var api = new WebApi())
            {
                // A trial end 30 days after now lets the same credentials pass the trial check
                // that refuses them in the test above.
                api.SetTrial("admin@example.com", DateTime.Now.AddDays(30));
                Ui.Run(() =>
                {
                    var messages = Ui.AnswerMessageBoxes();
                    using (var login = new FormLogin())
                    {
                        login.Show();
                        LogIn(login, "admin@example.com", "Admin123");
                        // Single() fails if the login opened no shell or more than one.
                        var shell = Application.OpenForms.OfType<FormMother>().Single();
                        Assert.Empty(messages);
                        Assert.False(login.Visible);
                        // The login copies the account's name and admin flag into the globals that
                        // the shell reads.
                        Assert.Equal("admin", GlobalParaMeter.UserName);
                        Assert.True(GlobalParaMeter.IsAdmin);
                        Assert.Contains(Ui.Items(shell), i => i.Name == "lb_Welcome" && i.Text == "欢迎你,admin");
                        // btn_Debug is available for the admin account. The test below checks the
                        // opposite for a non-admin account.
                        Assert.True(Ui.Items(shell).Single(i => i.Name == "btn_Debug").Available);
                        // The shell sits outside the using block, so it is disposed here.
                        // Otherwise it would stay in Application.OpenForms and break the Single()
                        // calls of later tests.
                        shell.Dispose();
                    }
                });
            }
        }

        [Fact]
        public void Shell_hides_debugging_from_a_user_who_is_not_admin()
        {
            using (var api = new WebApi())
            {
                // One day of trial is enough here, because this test checks only the admin flag.
                api.SetTrial("13800000000", DateTime.Now.AddDays(1));
                Ui.Run(() =>
                {
                    // The returned list is not kept, since no message is checked. The call is
                    // still needed so that any box raised during login is answered and the run is
                    // not blocked.
                    Ui.AnswerMessageBoxes();
                    using (var login = new FormLogin())
                    {
                        login.Show();
                        LogIn(login, "13800000000", "User1234");
                        var shell = Application.OpenForms.OfType<FormMother>().Single();
                        Assert.False(GlobalParaMeter.IsAdmin);
                        Assert.False(Ui.Items(shell).Single(i => i.Name == "btn_Debug").Available);
                        shell.Dispose();
                    }
                });
            }
        }

        /// <summary>Fills the register/reset panel, takes the code the stand-in writes to its console, and submits.</summary>
        static void AccountPanel(Form login, string link, string target, string password)
        {
            // The real Console.Out is saved so that the finally block can restore it even when a
            // step throws. Without that, later output would keep going into this StringWriter.
            var console = Console.Out;
            var captured = new StringWriter();
            Console.SetOut(captured);
            try
            {
                // OnLinkClicked is invoked with the label's first link, which raises LinkClicked
                // as a user's click would and opens the register or reset panel.
                var linkLabel = Ui.Find<LinkLabel>(login, link);
                typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(linkLabel, new object[] { new LinkLabelLinkClickedEventArgs(linkLabel.Links[0]) });
                Ui.Find<TextBox>(login, "tb_Target").Text = target;
                Ui.Click(login, "btn_GetCode");
                // The pattern looks for the target, then ": ", then six digits, in everything
                // written to the console since the capture began. For example, "…: 123456" gives
                // the code 123456. If no match is found, Groups[1].Value is empty and the code box
                // is left empty.
                Ui.Find<TextBox>(login, "tb_Code").Text = Regex.Match(captured.ToString(), target + @": (\d{6})").Groups[1].Value;
                Ui.Find<TextBox>(login, "tb_NewPassword").Text = password;
                Ui.Click(login, "btn_Submit");
            }
            finally
            {
                // The console is restored in every case, so the capture never outlives this
                // helper.
                Console.SetOut(console);
            }
        }

        [Fact]
        public void Registered_account_can_sign_in_but_its_trial_has_run_out()
        {
            using (new WebApi())
                Ui.Run(() =>
                {
                    var messages = Ui.AnswerMessageBoxes();
                    using (var login = new FormLogin())
                    {
                        login.Show();
                        AccountPanel(login, "lnk_Register", "new.user@example.com", "Secret12");
                        // Two messages come in order: code sent, then registered. The panel also
                        // copies the registered target into the account box, as the next assert
                        // checks.
                        Assert.Equal(new[] { "验证码已发送", "注册成功" }, messages);
                        Assert.Equal("new.user@example.com", Ui.Find<TextBox>(login, "tb_Account").Text);
                        LogIn(login, "new.user@example.com", "Secret12");
                        // A freshly registered account has no running trial, so logging in ends
                        // with the trial-ended message.
                        Assert.StartsWith("试用期已于", messages.Last());
                    }
                });
        }

        [Fact]
        public void Password_reset_by_phone_replaces_the_password()
        {
            using (var api = new WebApi())
                Ui.Run(() =>
                {
                    var messages = Ui.AnswerMessageBoxes();
                    using (var login = new FormLogin())
                    {
                        login.Show();
                        AccountPanel(login, "lnk_Forget", "13800000000", "Changed99");
                        Assert.Equal(new[] { "验证码已发送", "密码已重置" }, messages);
                        // The server's data is read directly to prove the new password was stored,
                        // not just that a success message appeared.
                        Assert.Equal("Changed99", api.Server.Data.users.Single(u => u.account == "13800000000").password);
                    }
                });
        }

        [Fact]
        public void Weak_password_is_refused_before_anything_is_sent()
        {
            using (var api = new WebApi())
                Ui.Run(() =>
                {
                    var messages = Ui.AnswerMessageBoxes();
                    using (var login = new FormLogin())
                    {
                        login.Show();
                        // The password "lowercaseonly" uses one of the four character classes, and
                        // the rule needs at least two. The last message is the refusal, and the
                        // user records gain no such account.
                        AccountPanel(login, "lnk_Register", "other@example.com", "lowercaseonly");
                        Assert.Equal("密码须包含大写字母、小写字母、数字、符号中的至少两种", messages.Last());
                        Assert.DoesNotContain(api.Server.Data.users, u => u.account == "other@example.com");
                    }
                });
        }
    }
}
