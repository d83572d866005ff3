/*
 * Checks that the fixed application info is read from the shipped settings file, and that the
 * editable application setting is only changed and written to disk when it is assigned back. It
 * also checks that loading the English language library switches string lookups and the login
 * form's texts, and that loading the Chinese library restores them. Each test puts the global
 * state it changes back in a finally block, so later tests start from the shipped settings and the
 * Chinese library.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Globalization;
using Refractometer;
using Refractometer.Xmls;
using Xunit;

namespace Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ApplyInfo_comes_from_the_shipped_file_and_ApplySetting_is_saved_on_assignment()
        {
            Assert.Equal("V1.0.0", GlobalSettings.ApplyInfo.VersionInfo);
            Assert.StartsWith("http://127.0.0.1:", GlobalSettings.ApplyInfo.ApiBaseUrl);
            // The value read here is assigned back in the finally block, which also writes it to
            // the settings file again.
            var original = GlobalSettings.ApplySetting;
            try
            {
                var setting = GlobalSettings.ApplySetting;
                setting.TimeInterval = 1500;
                setting.Language = EnumLanguage.en_US;
                // Editing the fetched object must not change what a later read returns. The test
                // expects 2000 until the object is assigned back.
                Assert.Equal(2000, GlobalSettings.ApplySetting.TimeInterval);
                GlobalSettings.ApplySetting = setting;
                Assert.Equal(1500, GlobalSettings.ApplySetting.TimeInterval);
                // The language is checked through its numeric enum value, not its name.
                Assert.Equal(1033, (int)GlobalSettings.ApplySetting.Language);
                // Assigning the setting rewrites Xmls/ApplySetting.xml beside the test binaries,
                // with the language stored by its enum name.
                Assert.Contains("<Language>en_US</Language>", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xmls", "ApplySetting.xml")));
            }
            finally
            {
                GlobalSettings.ApplySetting = original;
            }
        }

        [Fact]
        public void English_library_translates_strings_and_the_login_form_and_Chinese_restores_them()
        {
            try
            {
                GlobalLanguage.LanguageLibrary = MultiLanguage.ReadLanguageXml(EnumLanguage.en_US);
                // Setting the library also changes the reported current language.
                Assert.Equal(MultiLanguageType.en_us, GlobalLanguage.Language);
                Assert.Equal("Confirm", "确认".ToMultiLanguage());
                // A key missing from the library comes back unchanged, not empty or null.
                Assert.Equal("no entry", "no entry".ToMultiLanguage());
                Ui.Run(() =>
                {
                    using (var login = new FormLogin())
                    {
                        login.Show();
                        Assert.Equal("Login", login.Text);
                        Assert.Equal("Log in", Ui.Find<Button>(login, "btn_Login").Text);
                    }
                });
            }
            finally
            {
                // The Chinese library is reloaded even if an assertion fails, because later tests
                // expect the Chinese texts.
                GlobalLanguage.LanguageLibrary = MultiLanguage.ReadLanguageXml(EnumLanguage.zh_CN);
            }
            // Under the Chinese library, the Chinese key translates to itself.
            Assert.Equal("确认", "确认".ToMultiLanguage());
            Ui.Run(() =>
            {
                using (var login = new FormLogin())
                {
                    login.Show();
                    Assert.Equal("登录", Ui.Find<Button>(login, "btn_Login").Text);
                }
            });
        }
    }
}
