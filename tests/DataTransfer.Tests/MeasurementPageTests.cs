/*
 * Checks two jobs of uc_Measurement against rows that the test saves through the web service under
 * its own record name. The constructor logs in. Open builds a shown Formain with a made-up
 * instrument and returns its single measurement page. Save and Rows write and read rows for that
 * name, and Id maps a scale name to its service ID, throwing if the name is unknown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using DataTransfer;
using DataTransfer.myControl;
using DataTransfer.Properties;
using DataTransfer.WebReference;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// The record-name deletion and the recent-values chart of uc_Measurement in the main window, logged in to the
    /// web service stand-in, with an instrument that holds the Brix, Salinity and nD scales.
    /// </summary>
    [Collection("DataTransfer web service")]
    public class MeasurementPageTests : IDisposable
    {
        readonly TempSettings settings = new TempSettings();
        /// <summary>
        /// A fresh name for each test, so rows from other tests or earlier runs never mix in.
        /// </summary>
        readonly string name = "Page " + Guid.NewGuid().ToString("N").Substring(0, 6);
        Formain form;

        public MeasurementPageTests() { LogIn(); }

        public void Dispose()
        {
            if (form != null) form.Dispose();
            settings.Dispose();
        }

        uc_Measurement Open()
        {
            form = new Formain();
            // The device is made up and never opened; only its serial number and scale names are
            // used.
            form.m_CurDevice = new DataTransfer.DeviceInfo("USB Serial (COM3)", em_DevType.Com) { 仪表编号 = "DT-TEST-1" };
            foreach (string n in new[] { "Brix", "Salinity", "nD" })
                form.m_CurDevice.有效刻线.Add(new DataTransfer.ScaleInfo(0, form.m_CurDevice.有效刻线.Count) { 刻线名称 = n, 刻线中文名称 = "" });
            form.Show();
            Application.DoEvents();
            // Single throws unless exactly one measurement page sits in the form's panels.
            return form.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<uc_Measurement>()).Single();
        }

        static uint Id(string scale) { return Constant.ScaleInfos.First(s => s.ScaleName == scale).ID; }

        void Save(string scale, double value, DateTime time)
        {
            Assert.True(Constant.interfaceService.saveUserDeviceData(new[] { new user_saveddata {
                RecordName = name, DeviceID = "DT-TEST-1", scaleId = Id(scale), Temperature = 20, RefractiveIndex = 1.35, resultValue = value, LogTime = time } }));
        }

        static user_saveddata[] Rows(string recordName)
        {
            // The numeric and date arguments are wide, so every row saved under the name comes
            // back.
            return Constant.interfaceService.getUserDeviceData(recordName, -100, 200, "2000-01-01 00:00:00", "2100-01-01 00:00:00");
        }

        [Fact]
        public void CurrentRecordNameIsDeletedAfterAskingWithItsName()
        {
            Save("Brix", 11, DateTime.Now);
            Save("Salinity", 12, DateTime.Now);
            uc_Measurement uc = Open();
            uc.RecordName = name;
            Label shown = Field<Label>(uc, "lb_RecordName");

            // No keeps the rows
            Assert.Equal(new[] { Resources.txt_DeleteRecordName2.Replace("%s", name) }, Answer(() => Call(uc, "bt_deleteRecord_Click"), false));
            Assert.Equal(2, Rows(name).Length);

            string[] asked = Answer(() => Call(uc, "bt_deleteRecord_Click")).ToArray();
            Assert.Contains(name, Assert.Single(asked));
            // Answered with the first button, the rows are deleted and the label is cleared.
            Assert.Empty(Rows(name));
            Assert.Equal("", shown.Text);
            // with no name shown there is nothing to delete
            Assert.Equal(new[] { Resources.txt_DeleteRecordName }, Answer(() => Call(uc, "bt_deleteRecord_Click")));
            // The saved-names list changes later, so the test pumps for it instead of checking at
            // once.
            Pump(() => !Constant.user_SaveDataNames.Contains(name));
        }

        [Fact]
        public void ChartShowsTheSelectedScalesNewestValuesAndAlarmsOnTheFloor()
        {
            // the newest saved so far, and no later than what the next tests save
            DateTime now = DateTime.Now;
            Save("Brix", 15.5, now);
            Save("Brix", 12.5, now.AddMilliseconds(-1));
            Save("Brix", 185, now.AddMilliseconds(-2));     // an HHH reading, saved 100 above the scale
            Save("Salinity", 30, now);
            uc_Measurement uc = Open();
            // The page loads its rows on its own; this waits until all four rows of this record
            // are in.
            Pump(() => Field<user_saveddata[]>(uc, "m_savedDatas").Count(d => d.RecordName == name) == 4);
            Chart chart = Field<Chart>(uc, "chart1");
            // Finds the visible scale label whose range tag belongs to the scale; Single throws
            // when there is none or more than one.
            Func<string, Label> label = scale => uc.Controls.OfType<Label>().Single(l => l.Name.StartsWith("lb_Scalename") && l.Visible && ((web_user_setRange)l.Tag).scale_id == Id(scale));

            Call(uc, "lb_Scalename_Click", label("Brix"), null);
            DataPoint[] p = chart.Series[0].Points.ToArray();
            Assert.Equal(20, p.Length);
            // Newest first, with X counting down from 20: 15.5 at X = 20, then 12.5 at X = 19.
            Assert.Equal(new[] { 20.0, 15.5, 19, 12.5 }, new[] { p[0].XValue, p[0].YValues[0], p[1].XValue, p[1].YValues[0] });
            double floor = chart.ChartAreas[0].AxisY.Minimum;
            Assert.True(floor < 12.5);
            // The third point, the 185 reading, is drawn at the Y axis minimum, below the lowest
            // plotted value.
            Assert.Equal(floor, p[2].YValues[0]);

            Call(uc, "lb_Scalename_Click", label("Salinity"), null);
            // Switching the label replots the chart with Salinity's newest value first.
            Assert.Equal(30, chart.Series[0].Points[0].YValues[0]);
        }
    }
}
