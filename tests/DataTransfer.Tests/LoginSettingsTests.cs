/*
 * Opens the login dialog several times over one settings file and checks what it leaves in
 * sys_Parameter and Constant. The fields capture the static culture and record-name state at
 * construction, and Dispose puts them back. A test that switches language therefore does not pass
 * that language on to the next test. Open prepares one dialog per round and LogInWith finishes it;
 * sys_Parameter is checked only after TempSettings.Reread.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DataClass;
using DataTransfer;
using DataTransfer.Login;
using DataTransfer.Properties;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// What the login dialog keeps in DataClass.sys_Parameter (here a settings file of the test's own): the remembered
    /// account it fills in next time, and the language of its combo.
    /// </summary>
    [Collection("DataTransfer web service")]
    public class LoginSettingsTests : IDisposable
    {
        readonly TempSettings settings = new TempSettings();
        /// <summary>
        /// Snapshots of static state, taken before the test changes it and restored in Dispose.
        /// </summary>
        readonly string culture = Constant.CultureName, saveName = Constant.currentSaveDataName;
        readonly CultureInfo resources = Resources.Culture, thread = Thread.CurrentThread.CurrentCulture;
        readonly bool defaultName = Constant.isDefaultDataName;

        public LoginSettingsTests() { StandInServer.Ensure(); }

        public void Dispose()
        {
            Constant.CultureName = culture;
            Resources.Culture = resources;
            Thread.CurrentThread.CurrentCulture = thread;
            Constant.currentSaveDataName = saveName;
            Constant.isDefaultDataName = defaultName;
            settings.Dispose();
        }

        static Login Open()
        {
            // each login window subscribes to the client's login answer; the program makes one, the tests several
            typeof(DataTransfer.WebReference.PcInterface_WebService).GetField("CheckUserLoginCompleted", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Constant.interfaceService, null);
            Login login = new Login(2);
            login.Show();
            // DoEvents lets Show finish before the focus is moved, and runs again afterwards
            // before any field is read.
            Application.DoEvents();
            // focus on a box clears its hint; keep it on the button
            login.ActiveControl = Field<Button>(login, "bt_Login");
            Application.DoEvents();
            return login;
        }

        static void LogInWith(Login login, bool remember)
        {
            Field<CheckBox>(login, "ck_RememberPass").Checked = remember;
            Call(login, "bt_Login_Click");
            Pump(() => login.DialogResult == DialogResult.OK);
            login.Dispose();
            // Reread runs after the dialog is gone, so the checks on sys_Parameter see what it
            // saved.
            TempSettings.Reread();
        }

        [Fact]
        public void RememberedAccountIsFilledInNextTimeAndForgottenWhenUnticked()
        {
            Login first = Open();
            Field<TextBox>(first, "tx_Username").Text = StandInServer.User;
            Field<TextBox>(first, "tx_Password").Text = StandInServer.Password;
            LogInWith(first, true);
            Assert.True(sys_Parameter.isRemember && sys_Parameter.bAutoLogin);
            // With the box ticked, both flags are set and the plain user name and password are
            // kept.
            Assert.Equal(new[] { StandInServer.User, StandInServer.Password }, new[] { sys_Parameter.UserName, sys_Parameter.UserPass });

            Login second = Open();
            Assert.True(Field<CheckBox>(second, "ck_RememberPass").Checked);
            Assert.Equal(StandInServer.User, Field<TextBox>(second, "tx_Username").Text);
            TextBox pass = Field<TextBox>(second, "tx_Password");
            Assert.Equal(StandInServer.Password, pass.Text);
            // The remembered password is filled in, masked with '*'.
            Assert.Equal('*', pass.PasswordChar);
            LogInWith(second, false);
            Assert.False(sys_Parameter.isRemember || sys_Parameter.bAutoLogin);
            // Unticking clears both flags and both strings; the concatenation is empty only when
            // each string is empty or null.
            Assert.Equal("", sys_Parameter.UserName + sys_Parameter.UserPass);

            Login third = Open();
            Assert.False(Field<CheckBox>(third, "ck_RememberPass").Checked);
            // With nothing remembered, the user box shows its hint text.
            Assert.Equal(Resources.txt_PleaseEnterUsername, Field<TextBox>(third, "tx_Username").Text);
            third.Dispose();
        }

        [Fact]
        public void LanguageComboSwitchesTheTextsAndIsSaved()
        {
            Constant.CultureName = "en-US";
            Resources.Culture = new CultureInfo("en-US");
            // With the default record name in use, a language change renames it; see the
            // txt_NewRecord check.
            Constant.isDefaultDataName = true;
            Login login = Open();
            ComboBox lang = Field<ComboBox>(login, "cb_Lang");
            // Index 0 is English, matching the en-US culture set above.
            Assert.Equal(0, lang.SelectedIndex);
            TextBox user = Field<TextBox>(login, "tx_Username"), pass = Field<TextBox>(login, "tx_Password");
            pass.Text = "typed";
            // Resources for the invariant culture, the neutral ones, used as the expected Chinese
            // texts.
            Func<string, string> neutral = key => Resources.ResourceManager.GetString(key, CultureInfo.InvariantCulture);
            Assert.NotEqual(neutral("btn_Login"), Field<Button>(login, "bt_Login").Text);

            lang.SelectedIndex = 1;
            Assert.Equal("zh-CN", Constant.CultureName);
            // the Chinese texts are the neutral resources; what was typed stays, the empty box gets the new hint
            Assert.Equal(neutral("btn_Login"), Field<Button>(login, "bt_Login").Text);
            Assert.Equal(neutral("txt_PleaseEnterUsername"), user.Text);
            Assert.Equal("typed", pass.Text);
            Assert.Equal(neutral("txt_NewRecord"), Constant.currentSaveDataName);
            TempSettings.Reread();
            // The choice is written to the settings file and read back here as zh-CN.
            Assert.Equal("zh-CN", sys_Parameter.Language);

            lang.SelectedIndex = 0;
            Assert.Equal("en-US", Constant.CultureName);
            // Back on index 0, the button text is the en-US resource again.
            Assert.Equal(Resources.ResourceManager.GetString("btn_Login", new CultureInfo("en-US")), Field<Button>(login, "bt_Login").Text);
            TempSettings.Reread();
            Assert.Equal("en-US", sys_Parameter.Language);
            login.Dispose();
        }
    }
}
