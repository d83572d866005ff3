/*
 * Tests of the DataClass settings and local database. Settings written through sys_Parameter's
 * static properties are read back after two of its private cached fields are nulled by reflection,
 * and the saved password must not appear as text in the settings file. The database tests first
 * copy a fresh data.db into the application data folder. They then round-trip user range lists and
 * device records, the latter under a German culture whose decimal separator is a comma.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DataClass;
using DataClass.Model;
using Xunit;

namespace Tests
{
    public class DataClassTests
    {
        [Fact]
        public void SettingsReadBackWhatTheLoginSaved()
        {
            // The test relies on these setters reaching storage, because the user name and
            // password caches are cleared below before anything is read back.
            sys_Parameter.UserName = "tester";
            sys_Parameter.isRemember = false;
            sys_Parameter.bUseSheshidu = false;
            sys_Parameter.Language = "en-US";
            sys_Parameter.UserPass = "pass-1234";
            // a fresh read from the file, not the cached value
            var field = typeof(sys_Parameter).GetField("m_UserName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            // GetField returns null if the field is renamed or its binding flags no longer match,
            // so these lines would throw a NullReferenceException rather than fail an assertion.
            field.SetValue(null, null);
            typeof(sys_Parameter).GetField("m_UserPass", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            Assert.Equal("tester", sys_Parameter.UserName);
            Assert.False(sys_Parameter.isRemember);
            Assert.False(sys_Parameter.bUseSheshidu);
            Assert.Equal("en-US", sys_Parameter.Language);
            // the remembered password reads back, and the settings file does not hold it as text
            Assert.Equal("pass-1234", sys_Parameter.UserPass);
            // The same AppDirName folder under ApplicationData that FreshDatabase copies data.db
            // into.
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), sys_Parameter.AppDirName, "Refractometer.exe.config");
            // Only the exact literal is checked for absence; any stored form of the password that
            // differs from "pass-1234" passes.
            Assert.DoesNotContain("pass-1234", File.ReadAllText(file));
        }

        /// <summary>
        /// Copying with overwrite set to true gives each test the shipped schema without rows left
        /// by earlier tests, and CreateDirectory does nothing when the folder exists.
        /// </summary>
        static void FreshDatabase()
        {
            // the schema the program ships beside its exe, in place of the copy that DataConn makes at the program's start
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), sys_Parameter.AppDirName);
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.db"), Path.Combine(dir, "data.db"), true);
        }

        [Fact]
        public void UserRangesAreStoredAndReadBack()
        {
            FreshDatabase();
            // Both ranges share uId 1 and differ by ScaleName, which is the key getUserRange is
            // queried with below.
            var list = new List<web_user_setRange>
            {
                new web_user_setRange { uId = 1, ScaleName = "Brix", ScaleName_zh = "糖度", ScaleUnit = 1, ScalePoint = 2, scaleMin = 0, scaleMax = 95, uMin = 10, uMax = 20 },
                new web_user_setRange { uId = 1, ScaleName = "Salt", ScaleName_zh = "盐", ScaleUnit = 1, ScalePoint = 1, scaleMin = 0, scaleMax = 28, uMin = 1, uMax = 5 },
            };
            Assert.True(DataSave.setUserRangeList(list));
            var back = DataSave.getUserRangeList();
            Assert.Equal(2, back.Count);
            Assert.Equal(20, DataSave.getUserRange("Brix").uMax);
            // The read-back list is expected in insertion order, so index 1 is the second range
            // saved.
            Assert.Equal("Salt", back[1].ScaleName);
        }

        [Fact]
        public void RecordsAndRangesKeepFractionsUnderACommaCultureAndReadsStopAtTheLimit()
        {
            FreshDatabase();
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Under de-DE, 1.3478 formats as "1,3478", so any culture-sensitive formatting or
            // parsing of the stored doubles would show up in the asserts below.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                // The loop index becomes the last digit of LogTime, giving three rows timed
                // 10:00:00, 10:00:01 and 10:00:02.
                for (int i = 0; i < 3; i++)
                    Assert.True(DataSave.UpdateDeviceData(new DeviceData { DeviceID = "D1", RecordName = "run", ScaleName = "Brix", Temperature = 20.5, RefractiveIndex = 1.3478, CalcValue = "10.5", resultValue = 10.5, LogTime = "2026-12-13 10:00:0" + i }));
                // Three matching rows were written, so the count of two asserted next is the read
                // stopping at the limit the test name refers to.
                var rows = DataSave.GetDeviceData("run", "", 20, 21, "", "", 2);
                Assert.Equal(2, rows.Count);
                Assert.Equal(1.3478, rows[0].RefractiveIndex);
                // The fractional scaleMax 95.5 and uMin 10.25 repeat the comma-culture check for
                // the range table.
                Assert.True(DataSave.setUserRangeList(new List<web_user_setRange> { new web_user_setRange { uId = 1, ScaleName = "Brix", ScaleName_zh = "糖度", ScaleUnit = 1, ScalePoint = 2, scaleMin = 0, scaleMax = 95.5, uMin = 10.25, uMax = 20 } }));
                Assert.Equal(10.25, DataSave.getUserRange("Brix").uMin);
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }
    }
}
