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
            sys_Parameter.UserName = "tester";
            sys_Parameter.isRemember = false;
            sys_Parameter.bUseSheshidu = false;
            sys_Parameter.Language = "en-US";
            // a fresh read from the file, not the cached value
            var field = typeof(sys_Parameter).GetField("m_UserName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            field.SetValue(null, null);
            Assert.Equal("tester", sys_Parameter.UserName);
            Assert.False(sys_Parameter.isRemember);
            Assert.False(sys_Parameter.bUseSheshidu);
            Assert.Equal("en-US", sys_Parameter.Language);
        }

        [Fact]
        public void UserRangesAreStoredAndReadBack()
        {
            // the schema the program ships beside its exe, in place of the copy that DataConn makes at the program's start
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), sys_Parameter.AppDirName);
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.db"), Path.Combine(dir, "data.db"), true);
            var list = new List<web_user_setRange>
            {
                new web_user_setRange { uId = 1, ScaleName = "Brix", ScaleName_zh = "糖度", ScaleUnit = 1, ScalePoint = 2, scaleMin = 0, scaleMax = 95, uMin = 10, uMax = 20 },
                new web_user_setRange { uId = 1, ScaleName = "Salt", ScaleName_zh = "盐", ScaleUnit = 1, ScalePoint = 1, scaleMin = 0, scaleMax = 28, uMin = 1, uMax = 5 },
            };
            Assert.True(DataSave.setUserRangeList(list));
            var back = DataSave.getUserRangeList();
            Assert.Equal(2, back.Count);
            Assert.Equal(20, DataSave.getUserRange("Brix").uMax);
            Assert.Equal("Salt", back[1].ScaleName);
        }
    }
}
