/*
 * Exercises the uc_Data view against the shared web service. Each test saves rows through
 * Constant.interfaceService under a GUID-suffixed record name, so tests in the collection never
 * share rows. Each test then opens the control in a fresh host form and drives its private fields
 * and handlers through the Ui helpers Field, Call, Pump and Answer. Tests that point the service
 * Url at an unreachable port restore it in a finally block, so the shared client is left as it was
 * found.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataClass;
using DataTransfer;
using DataTransfer.myControl;
using DataTransfer.Properties;
using DataTransfer.WebReference;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// The data view (uc_Data) on measurements saved to the web service stand-in under record names of each test's own.
    /// </summary>
    [Collection("DataTransfer web service")]
    public class DataViewTests : IDisposable
    {
        /// <summary>
        /// Created before the constructor body logs in and sets bUseSheshidu, and disposed last in
        /// Dispose, after the host form.
        /// </summary>
        readonly TempSettings settings = new TempSettings();
        /// <summary>
        /// Holds at most one live form; Open disposes the previous one before building the next.
        /// </summary>
        Form host;

        public DataViewTests()
        {
            LogIn();
            sys_Parameter.bUseSheshidu = true;
        }

        public void Dispose()
        {
            if (host != null) host.Dispose();
            settings.Dispose();
        }

        /// <summary>
        /// Appends six hex digits of a new GUID, e.g. "Search 3f9a1c", so names differ between
        /// runs.
        /// </summary>
        static string Unique(string s) { return s + " " + Guid.NewGuid().ToString("N").Substring(0, 6); }

        /// <summary>
        /// First throws if the scale catalogue has no Brix entry. The returned ID is the largest
        /// among the name's rows, which the tests take as the row just saved.
        /// </summary>
        static uint Save(string name, double temperature, double value, DateTime time)
        {
            uint brix = Constant.ScaleInfos.First(s => s.ScaleName == "Brix").ID;
            Assert.True(Constant.interfaceService.saveUserDeviceData(new[] { new user_saveddata {
                RecordName = name, DeviceID = "DT-TEST-1", scaleId = brix, Temperature = temperature, RefractiveIndex = 1.3478, resultValue = value, LogTime = time } }));
            return Rows(name).Max(r => r.ID);
        }

        static user_saveddata[] Rows(string name)
        {
            // The temperature and date bounds are wide enough to take in every row of the name.
            return Constant.interfaceService.getUserDeviceData(name, -100, 200, "2000-01-01 00:00:00", "2100-01-01 00:00:00");
        }

        uc_Data Open()
        {
            if (host != null) host.Dispose();
            host = new Form { Width = 1100, Height = 650 };
            uc_Data uc = new uc_Data(host);
            host.Controls.Add(uc);
            // Showing the form and pumping messages lets the control create its handles and lay
            // out before the tests read item bounds.
            host.Show();
            Application.DoEvents();
            return uc;
        }

        static ListView List(uc_Data uc) { return Field<ListView>(uc, "listView1"); }

        static void Search(uc_Data uc, string name, string t1, string t2)
        {
            Field<ComboBox>(uc, "tx_RecordName").Text = name;
            Field<TextBox>(uc, "tx_t1").Text = t1;
            Field<TextBox>(uc, "tx_t2").Text = t2;
            // Pump waits until bt_Search is enabled again, which the tests treat as the search
            // having finished.
            Call(uc, "bt_Search_Click");
            Pump(() => Field<Button>(uc, "bt_Search").Enabled);
        }

        [Fact]
        public void SearchKeepsTheRowsOfTheNameTemperaturesAndDaysAsked()
        {
            string name = Unique("Search"), other = Unique("Other");
            Save(name, 25.0, 12.5, DateTime.Now);
            // 35 °C lies outside the 20..30 search range.
            Save(name, 35.0, 12.5, DateTime.Now);
            // Three days back lies before dateTimePicker1, which is set to one day back.
            Save(name, 25.0, 12.5, DateTime.Now.AddDays(-3));
            // Same values under another name, so only the name filter excludes it.
            Save(other, 25.0, 12.5, DateTime.Now);
            uc_Data uc = Open();
            Field<DateTimePicker>(uc, "dateTimePicker1").Value = DateTime.Now.AddDays(-1);
            Field<DateTimePicker>(uc, "dateTimePicker2").Value = DateTime.Now;

            Search(uc, name, "20", "30");
            ListViewItem row = Assert.Single(List(uc).Items.Cast<ListViewItem>());
            // Skip(1) drops column 0 and Take(7) compares number, device, name, scale,
            // temperature, refractive index and value.
            Assert.Equal(new[] { "1", "DT-TEST-1", name, "Brix", "25.0℃", "1.3478nD", "12.5%" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Take(7).Select(s => s.Text));

            // a reversed temperature range is refused before anything is asked; the rows stay
            Assert.Equal(new[] { Resources.Err_SearchTemperature }, Answer(() => Search(uc, name, "30", "20")));
            // The list still holds the single row from the previous search.
            Assert.Single(List(uc).Items);
        }

        [Fact]
        public void RowIsDeletedFromItsDeleteColumnOnly()
        {
            string name = Unique("Row");
            uint first = Save(name, 21.0, 11, DateTime.Now.AddMinutes(-1)), second = Save(name, 22.0, 12, DateTime.Now);
            uc_Data uc = Open();
            Search(uc, name, "-10", "100");
            ListView list = List(uc);
            Assert.Equal(2, list.Items.Count);
            ListViewItem top = list.Items[0];
            Assert.Equal(second, ((user_saveddata)top.Tag).ID);
            // y is the top row's vertical middle. x9 is the width of the first nine columns plus
            // 5, which lands 5 px inside the tenth column.
            int y = top.Bounds.Top + top.Bounds.Height / 2, x9 = Enumerable.Range(0, 9).Sum(i => list.Columns[i].Width) + 5;
            Action click = () => Call(uc, "listView1_MouseClick", list, new MouseEventArgs(MouseButtons.Left, 1, x9, y, 0));

            // a click on another column deletes nothing, and answering No neither
            Assert.Empty(Answer(() => Call(uc, "listView1_MouseClick", list, new MouseEventArgs(MouseButtons.Left, 1, list.Columns[0].Width + list.Columns[1].Width + 5, y, 0))));
            // The prompt is shown and answered No, so both rows stay on the service.
            Assert.Equal(new[] { Resources.Warnning_DeleteData }, Answer(click, false));
            Assert.Equal(2, Rows(name).Length);

            Assert.Equal(new[] { Resources.Warnning_DeleteData }, Answer(click));
            // Deletion completes later, so the list is polled; the remaining row is then numbered
            // "1".
            Pump(() => list.Items.Count == 1);
            Assert.Equal("1", list.Items[0].SubItems[1].Text);
            Assert.Equal(new[] { first }, Rows(name).Select(r => r.ID));
        }

        [Fact]
        public void RowIsKeptWhenItCannotBeDeleted()
        {
            string name = Unique("Kept");
            uint id = Save(name, 21.0, 11, DateTime.Now.AddMinutes(-1));
            // a measurement on a scale the catalogue does not hold is listed without its data
            Assert.True(Constant.interfaceService.saveUserDeviceData(new[] { new user_saveddata {
                // scaleId 9999 is absent from the catalogue and, being newest, is listed first.
                RecordName = name, DeviceID = "DT-TEST-1", scaleId = 9999, Temperature = 22.0, RefractiveIndex = 1.3478, resultValue = 12, LogTime = DateTime.Now } }));
            uc_Data uc = Open();
            Search(uc, name, "-10", "100");
            ListView list = List(uc);
            Assert.Null(list.Items[0].Tag);
            int x9 = Enumerable.Range(0, 9).Sum(i => list.Columns[i].Width) + 5;
            Func<int, Action> click = row => () => Call(uc, "listView1_MouseClick", list, new MouseEventArgs(MouseButtons.Left, 1, x9, list.Items[row].Bounds.Top + list.Items[row].Bounds.Height / 2, 0));

            // A delete-column click on a row with a null Tag shows no prompt.
            Assert.Empty(Answer(click(0)));

            // a delete the service cannot be reached for leaves the row listed
            bool answered = false;
            // Records the completion so that Pump can wait for the failed delete before the Url is
            // restored.
            deleteUserDeviceDataCompletedEventHandler done = (s, e) => answered = true;
            string url = Constant.interfaceService.Url;
            Constant.interfaceService.deleteUserDeviceDataCompleted += done;
            // Port 1 on loopback is expected to have no listener, so the call fails.
            Constant.interfaceService.Url = "http://127.0.0.1:1/PcInterface_WebService.asmx";
            try
            {
                Assert.Equal(new[] { Resources.Warnning_DeleteData }, Answer(click(1)));
                Pump(() => answered);
            }
            finally
            {
                Constant.interfaceService.Url = url;
                Constant.interfaceService.deleteUserDeviceDataCompleted -= done;
            }
            Assert.Equal(2, list.Items.Count);
            Assert.Equal(2, Rows(name).Length);
            // The row at index 1 still carries the saved row's ID.
            Assert.Equal(id, ((user_saveddata)list.Items[1].Tag).ID);
        }

        [Fact]
        public void SearchTheServiceCannotAnswerGivesTheButtonsBack()
        {
            uc_Data uc = Open();
            string url = Constant.interfaceService.Url;
            Constant.interfaceService.Url = "http://127.0.0.1:1/PcInterface_WebService.asmx";
            try { Search(uc, Unique("Down"), "-10", "100"); }
            finally { Constant.interfaceService.Url = url; }
            // After the failed search, Export is enabled again and the search button shows its
            // normal caption.
            Assert.True(Field<Button>(uc, "bt_Export").Enabled);
            Assert.Equal(Resources.btn_Search, Field<Button>(uc, "bt_Search").Text);
        }

        [Fact]
        public void AllRowsOfTheChosenRecordNameAreDeleted()
        {
            string name = Unique("Gone"), kept = Unique("Kept");
            Save(name, 21.0, 11, DateTime.Now);
            Save(name, 22.0, 12, DateTime.Now);
            Save(kept, 22.0, 12, DateTime.Now);
            // Refreshes Constant.user_SaveDataNames asynchronously; Open runs only after the new
            // name is present, so the combo lists it.
            Constant.interfaceService.getUserDeviceDataRecordNameListAsync(null);
            Pump(() => Constant.user_SaveDataNames.Contains(name));
            uc_Data uc = Open();
            ComboBox names = Field<ComboBox>(uc, "tx_RecordName");

            // "--All--" is no record name
            Assert.Equal(0, names.SelectedIndex);
            Assert.Equal(new[] { Resources.txt_DeleteRecordName }, Answer(() => Call(uc, "bt_deleteRecord_Click")));

            names.SelectedIndex = names.Items.IndexOf(name);
            string[] asked = Answer(() => Call(uc, "bt_deleteRecord_Click")).ToArray();
            // The %s placeholder in the resource text is replaced by the chosen name.
            Assert.Equal(new[] { Resources.txt_DeleteRecordName2.Replace("%s", name) }, asked);
            Assert.Contains(name, asked[0]);
            Assert.Empty(Rows(name));
            Assert.Single(Rows(kept));
            // the name list is fetched again and the combo follows
            Pump(() => !names.Items.Contains(name) && names.Items.Contains(kept));
            Assert.Empty(List(uc).Items);
        }

        [Fact]
        public void FahrenheitSwitchConvertsTheRangeTheQueryAndTheRowsAndIsKept()
        {
            string name = Unique("Unit");
            Save(name, 25.0, 12.5, DateTime.Now);
            uc_Data uc = Open();
            TextBox t1 = Field<TextBox>(uc, "tx_t1"), t2 = Field<TextBox>(uc, "tx_t2");
            // The view opens with -10 and 100 while bUseSheshidu is true.
            Assert.Equal(new[] { "-10", "100" }, new[] { t1.Text, t2.Text });

            Call(uc, "lb_Huashidu_Click");
            // Each bound becomes F = C × 9/5 + 32: -10 gives 14 and 100 gives 212.
            Assert.Equal(new[] { "14", "212" }, new[] { t1.Text, t2.Text });
            // Rereading settings shows the switch was stored, not only applied to the control.
            TempSettings.Reread();
            Assert.False(sys_Parameter.bUseSheshidu);

            // 68..86 °F is 20..30 °C: the row at 25 °C is found and shown in °F; from 78 °F (25.6 °C) on it is not
            Search(uc, name, "68", "86");
            // The row's 25 °C is shown as 25 × 1.8 + 32 = 77.0 in subitem 5.
            Assert.Equal("77.0℉", Assert.Single(List(uc).Items.Cast<ListViewItem>()).SubItems[5].Text);
            Search(uc, name, "78", "86");
            Assert.Empty(List(uc).Items);

            // the next data view opens in °F
            uc = Open();
            // The new view reads the stored flag and starts from the converted 14.
            Assert.Equal("14", Field<TextBox>(uc, "tx_t1").Text);
            Call(uc, "lb_Sheshidu_Click");
            // Switching back converts 14 to (14 − 32) × 5/9 = -10.
            Assert.Equal("-10", Field<TextBox>(uc, "tx_t1").Text);
            TempSettings.Reread();
            Assert.True(sys_Parameter.bUseSheshidu);
        }
    }
}
