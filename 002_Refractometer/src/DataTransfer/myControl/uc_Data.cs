/*
 * Queries a web service for saved measurement records and lists them. The filters are record name,
 * temperature range and date range, and the control can also export the list to an Excel file,
 * delete single rows or every row of one record name, and switch the temperature unit. Load sets
 * the default filters and subscribes to the shared service and Constant events, and Disposed
 * removes those subscriptions. A search runs LoadData, which calls getUserDeviceDataAsync; the
 * completion handler then passes the records to showUserData. bUseSheshidu decides the unit of the
 * filter boxes tx_t1/tx_t2 and of the listed values, and it is copied to and from
 * sys_Parameter.bUseSheshidu.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataTransfer.WebReference;
using DataClass.Model;
using DataClass.SearchCondition;
using DataTransfer;
using DataClass;
using Aspose.Cells;

namespace DataTransfer.myControl
{
    public partial class uc_Data : UserControl
    {
        private Form m_MainForm;
        /// <summary>
        /// True shows temperatures in ℃, and false converts them to ℉ with t*1.8+32 for both the
        /// filter boxes and the list. The search always converts the bounds back to ℃ before they
        /// are sent.
        /// </summary>
        public bool bUseSheshidu = false;
        public uc_Data(Form frm)
        {
            m_MainForm = frm;
            InitializeComponent();
            bt_Search.Text = Properties.Resources.btn_Search;
            bt_Export.Text = Properties.Resources.btn_Export;
            lb_Recordname.Text = Properties.Resources.lb_Recordname;
            lb_TemperatureRange.Text = Properties.Resources.lb_TemperatureRange;
            lb_RecordTime.Text = Properties.Resources.lb_RecordTime;
            col1.Text = Properties.Resources.lb_SerialNO;
            // Cuts the last character off the localized label, e.g. "Device ID:" becomes "Device
            // ID". This lets the label text double as a column caption.
            col2.Text = Properties.Resources.lb_DeviceID.Substring(0,Properties.Resources.lb_DeviceID.Trim().Length-1);
            col3.Text = Properties.Resources.lb_Recordname.Substring(0, Properties.Resources.lb_Recordname.Trim().Length-1);
            col4.Text = Properties.Resources.lb_ScaleName;
            col5.Text = Properties.Resources.lb_Temperature;
            col6.Text = Properties.Resources.lb_Refractivity;
            col7.Text = Properties.Resources.lb_Measuredvalue;
            col8.Text = Properties.Resources.lb_Recordingtime;
            if (Constant.isDe)
            {
                col1.Text = "Pos.";
                col4.Text = "Skala";
            }

            // Removes a trailing ASCII ':' or full-width '：' from every column caption, so
            // captions taken from label resources show no colon. Captions already trimmed above
            // are left unchanged.
            for (int n = 0; n < listView1.Columns.Count; n++)
            {
                ColumnHeader ch = listView1.Columns[n];
                string txt = ch.Text;
                if(txt!=null && txt.Length>0)
                {
                    if(txt.Substring(txt.Length-1)==":" || txt.Substring(txt.Length-1)=="：")
                    {
                        txt = txt.Substring(0, txt.Length - 1);
                        ch.Text = txt;
                    }
                }
            }
        }

        private void uc_Data_Load(object sender, EventArgs e)
        {
            bUseSheshidu = sys_Parameter.bUseSheshidu;
            // The designer defaults "-10" and "100" are ℃ values, so in ℉ mode they are converted
            // for display: -10 becomes 14 and 100 becomes 212.
            if (!bUseSheshidu)
            {
                lb_Sheshidu.ForeColor = Color.Black;
                lb_Huashidu.ForeColor = Color.Red;
                double zhi;
                if (double.TryParse(tx_t1.Text, out zhi))
                {
                    zhi = zhi * 1.8 + 32;
                    tx_t1.Text = zhi.ToString();
                }

                if (double.TryParse(tx_t2.Text, out zhi))
                {
                    zhi = zhi * 1.8 + 32;
                    tx_t2.Text = zhi.ToString();
                }
            }

            listView1.Items.Clear();

            // The default search window is the last seven days. Setting these values runs the
            // ValueChanged handlers, which keep the end date after the start date.
            dateTimePicker1.Value = DateTime.Now.AddDays(-7);
            dateTimePicker2.Value = DateTime.Now;
            string[] recordnames = Constant.user_SaveDataNames;
            // Index 0 is the "--All--" entry, which LoadData turns into an empty record name.
            // SelectedIndex 0 below replaces the designer text "-All-" with it.
            tx_RecordName.Items.Add("--All--");
            foreach (string rn in recordnames)
            {
                tx_RecordName.Items.Add(rn);
            }

            tx_RecordName.SelectedIndex = 0;
            // These handlers are attached to shared service and Constant objects, so they must be
            // detached in uc_Data_Disposed. Otherwise a disposed control would still get
            // callbacks.
            Constant.interfaceService.getUserDeviceDataCompleted += new getUserDeviceDataCompletedEventHandler(interfaceService_getUserDeviceDataCompleted);
            Constant.interfaceService.deleteUserDeviceDataCompleted += new deleteUserDeviceDataCompletedEventHandler(interfaceService_deleteUserDeviceDataCompleted);
            Constant.OnGetServerDataCompleted += new d_getServerDataCompleted(Constant_OnGetServerDataCompleted);
            this.Disposed += new EventHandler(uc_Data_Disposed);
        }

        void uc_Data_Disposed(object sender, EventArgs e)
        {
            Constant.interfaceService.getUserDeviceDataCompleted-=new getUserDeviceDataCompletedEventHandler(interfaceService_getUserDeviceDataCompleted);
            Constant.interfaceService.deleteUserDeviceDataCompleted-=new deleteUserDeviceDataCompletedEventHandler(interfaceService_deleteUserDeviceDataCompleted);
            Constant.OnGetServerDataCompleted-=new d_getServerDataCompleted(Constant_OnGetServerDataCompleted);
        }
        /// <summary>
        /// Rebuilds the record-name list when Constant reports new user_SaveDataNames. Selection
        /// goes back to "--All--", so any name the user had chosen is dropped.
        /// </summary>
        void Constant_OnGetServerDataCompleted(ServerDataType type)
        {
            if (type == ServerDataType.user_SaveDataNames)
            {
                tx_RecordName.Items.Clear();
                string[] recordnames = Constant.user_SaveDataNames;
                tx_RecordName.Items.Add("--All--");
                foreach (string rn in recordnames)
                {
                    tx_RecordName.Items.Add(rn);
                }

                tx_RecordName.SelectedIndex = 0;
            }
        }
        void interfaceService_getUserDeviceDataCompleted(object sender, getUserDeviceDataCompletedEventArgs e)
        {
            // A completion with an error or a null Result counts as failure. In that case only the
            // buttons are restored, and the list keeps its earlier rows.
            if (e != null && e.Error == null && e.Result != null)
            {
                showUserData(e.Result);
            }
            else
            {
                bt_Search.Enabled = bt_Export.Enabled = true;
                bt_Search.Text = Properties.Resources.btn_Search;
            }
        }
        private void LoadData()
        {
            double t1, t2;
            string recordname = tx_RecordName.Text.Trim();
            if (recordname.CompareTo("--All--") == 0)
                recordname = "";
            // Both bounds must parse and t1 must not exceed t2. If either check fails, a message
            // is shown and no request is sent.
            if (!double.TryParse(tx_t1.Text, out t1) || !double.TryParse(tx_t2.Text.Trim(), out t2))
            {
                MessageBox.Show(Properties.Resources.Err_SearchTemperature);
                return;
            }
            if (t1 > t2)
            {
                MessageBox.Show(Properties.Resources.Err_SearchTemperature);
                return;
            }
            
            // The boxes hold ℉ in this mode, but the service is queried in ℃. For example, 14 and
            // 212 become -10 and 100.
            if (!bUseSheshidu)
            {
                t1 = (t1 - 32) * 5.0 / 9.0;
                t2 = (t2 - 32) * 5.0 / 9.0;
            }
            // Only the date part of each picker is used, stretched to 00:00:00 and 23:59:59. This
            // makes both end days fully included whatever time the pickers hold.
            string date1 = dateTimePicker1.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string date2 = dateTimePicker2.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            // The buttons stay disabled until the answer arrives; showUserData re-enables them
            // after results, the completion handler after a failed call.
            bt_Search.Enabled = bt_Export.Enabled = false;
            bt_Search.Text = Properties.Resources.btn_Searching;
            Constant.interfaceService.getUserDeviceDataAsync(recordname, t1, t2,date1,date2, this);
        }
        private void showUserData(user_saveddata[] listdata)
        {
            try
            {
                // If the "China Standard Time" zone is not found, timeZoneCN stays null.
                // ConvertTimeToUtc then throws, and the catch keeps the raw LogTime.
                TimeZoneInfo timeZoneCN=null;
                try
                {
                    timeZoneCN = TimeZoneInfo.FindSystemTimeZoneById("China Standard Time");
                }catch(Exception){}

                this.listView1.Items.Clear();
                
                int n = 0;
                foreach (user_saveddata dvdata in listdata)
                {
                    n++;
                    // The row is added before the scale lookup. A record whose scaleId matches no
                    // entry in Constant.ScaleInfos keeps only the empty, serial, device and record
                    // cells and has no Tag, so clicks on it are ignored.
                    ListViewItem item = listView1.Items.Add("");
                    item.SubItems.Add(n.ToString());
                    item.SubItems.Add(dvdata.DeviceID);
                    item.SubItems.Add(dvdata.RecordName);
                    string scalename="";
                    string scaleunitname="";
                    int scalepoint = 2;
                    WebReference.ScaleInfo selScale = null;
                    foreach (WebReference.ScaleInfo scale in Constant.ScaleInfos)
                    {
                        if (scale.ID == dvdata.scaleId)
                        {
                            if (Constant.isZhcn)
                                scalename = scale.ScaleName;
                            else
                                scalename = scale.ScaleName;
                            scaleunitname = scale.ScaleUnitName;
                            scalepoint = scale.ScalePoint;
                            selScale = scale;
                            break;
                        }
                    }
                    if (selScale != null)
                    {
                        // Scale limits are divided by 10^ScalePoint, e.g. ScaleR 950 with
                        // ScalePoint 1 gives a limit of 95.0.
                        double scaleL = selScale.ScaleL / Math.Pow(10, selScale.ScalePoint);
                        double scaleR = selScale.ScaleR / Math.Pow(10, selScale.ScalePoint);
                        DateTime LogTime = dvdata.LogTime;
                        try
                        {
                            LogTime = TimeZoneInfo.ConvertTimeToUtc(dvdata.LogTime, timeZoneCN).ToLocalTime();
                        }catch(Exception){}
                        item.SubItems.Add(scalename);
                        // An out-of-range result writes "LLL" or "HHH" into the temperature cell
                        // (col5) instead of the temperature. The measured-value cell later in the
                        // row is still filled.
                        if (dvdata.resultValue < scaleL)
                            item.SubItems.Add("LLL");
                        else if (dvdata.resultValue > scaleR)
                            item.SubItems.Add("HHH");
                        else
                        {
                            if (bUseSheshidu)
                                item.SubItems.Add(dvdata.Temperature.ToString("f1") + "℃");
                            else
                            {
                                double t = dvdata.Temperature;
                                t = t * 1.8 + 32;
                                item.SubItems.Add(t.ToString("f1") + "℉");
                            }
                        }
                        item.SubItems.Add(dvdata.RefractiveIndex.ToString("f4") + "nD");
                        // The measured value is converted when the scale's unit differs from the
                        // display unit. For example, 212 on a ℉ scale with two decimals shows as
                        // 100.00℃, and 25 on a ℃ scale with one decimal shows as 77.0℉.
                        if (bUseSheshidu && scaleunitname == "℉")
                        {
                            double x = dvdata.resultValue;
                            x = (x - 32) * 5 / 9.0;
                            item.SubItems.Add(x.ToString("f" + scalepoint.ToString()) + "℃");
                        }
                        else if (!bUseSheshidu && scaleunitname == "℃")
                        {
                            double x = dvdata.resultValue;
                            x = x * 1.8 + 32;
                            item.SubItems.Add(x.ToString("f" + scalepoint.ToString()) + "℉");
                        }
                        else
                            item.SubItems.Add(dvdata.resultValue.ToString("f" + scalepoint.ToString()) + scaleunitname);
                        // Each row gets ten cells matching the ten columns: hidden column 0,
                        // serial, device, record, scale, temperature, index, measured value, time,
                        // and an empty last cell for the delete icon.
                        item.SubItems.Add(LogTime.ToString("yyyy-MM-dd HH:mm"));
                        item.SubItems.Add("");
                        item.Tag = dvdata;
                    }
                }

                // LVS_EX_SUBITEMIMAGES is needed for images to show in sub-items. Each row then
                // gets image index 1 of imageList1 (key "删除24.png") in column 9, and mask 0x2
                // (LVIF_IMAGE) limits the update to iImage.
                WinApi.SendMessage(listView1.Handle, WinApi.LVM_SETEXTENDEDLISTVIEWSTYLE, WinApi.LVS_EX_SUBITEMIMAGES, WinApi.LVS_EX_SUBITEMIMAGES);
                foreach (ListViewItem itemConnect in listView1.Items)
                {
                    WinApi.LV_ITEM lvItem = new WinApi.LV_ITEM
                    {
                        mask = 0x2,
                        iItem = itemConnect.Index,
                        iImage = 0x1,
                        iSubItem = 9,
                        pszText = IntPtr.Zero
                    };

                    WinApi.SendMessage(listView1.Handle, WinApi.LVM_SETITEMA, 0, ref lvItem);
                }
            }
            catch (Exception) { }
            // The finally-like placement after the swallowed catch restores the buttons even when
            // filling the list throws.
            bt_Search.Enabled = bt_Export.Enabled = true;
            bt_Search.Text = Properties.Resources.btn_Search;
        }
        /// <summary>
        /// Fills the list from DeviceData, whose scale name, computed value and log time are
        /// already strings and are copied as they are. Only the temperature is formatted by unit,
        /// and there is no range check or scale lookup.
        /// </summary>
        private void showUserData(List<DeviceData> listdata)
        {
            try
            {
                this.listView1.Items.Clear();
                
                int n = 0;
                foreach (DeviceData dvdata in listdata)
                {
                    n++;
                    ListViewItem item = listView1.Items.Add("");
                    item.SubItems.Add(n.ToString());
                    item.SubItems.Add(dvdata.DeviceID);
                    item.SubItems.Add(dvdata.RecordName);
                    item.SubItems.Add(dvdata.ScaleName);
                    if(bUseSheshidu)
                        item.SubItems.Add(dvdata.Temperature.ToString("f1") + "℃");
                    else
                    {
                        double t = dvdata.Temperature;
                        t = t * 1.8 + 32;
                        item.SubItems.Add(t.ToString("f1") + "℉");
                    }
                    item.SubItems.Add(dvdata.RefractiveIndex.ToString("f4") + "nD");
                    item.SubItems.Add(dvdata.CalcValue);
                    item.SubItems.Add(dvdata.LogTime);
                    item.SubItems.Add("");
                    item.Tag = dvdata;
                }

                WinApi.SendMessage(listView1.Handle, WinApi.LVM_SETEXTENDEDLISTVIEWSTYLE, WinApi.LVS_EX_SUBITEMIMAGES, WinApi.LVS_EX_SUBITEMIMAGES);
                foreach (ListViewItem itemConnect in listView1.Items)
                {
                    WinApi.LV_ITEM lvItem = new WinApi.LV_ITEM
                    {
                        mask = 0x2,
                        iItem = itemConnect.Index,
                        iImage = 0x1,
                        iSubItem = 9,
                        pszText = IntPtr.Zero
                    };

                    WinApi.SendMessage(listView1.Handle, WinApi.LVM_SETITEMA, 0, ref lvItem);
                }
            }
            catch (Exception) { }
            bt_Search.Enabled = bt_Export.Enabled = true;
            bt_Search.Text = Properties.Resources.btn_Search;
        }

        private void listView1_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewItem selitem = listView1.GetItemAt(e.X, e.Y);
            if (selitem == null || selitem.Tag == null) return;
            // Deletion works only for rows filled from user_saveddata, because the Tag is cast to
            // that type.
            user_saveddata selitemdata = (user_saveddata)selitem.Tag;
            int x = 0;
            // x adds up the column widths to find where column 9 starts. With widths 0, 60 (the
            // default for col1), 160, 160, 160, 100, 110, 100 and 150, column 9 spans x=1000 to
            // 1028.
            for (int n = 0; n < listView1.Columns.Count; n++)
            {
                if (n == 9 && e.X >= x && e.X<= (x + listView1.Columns[n].Width))
                {
                    if (System.Windows.Forms.MessageBox.Show(Properties.Resources.Warnning_DeleteData, "Warnning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // The row itself is passed as user state. The delete-completed handler
                        // gets it back from e.UserState to know which row to remove.
                        Constant.interfaceService.deleteUserDeviceDataAsync(selitemdata.ID,selitem);
                    }
                }
                x += listView1.Columns[n].Width;

            }
        }
        /// <summary>
        /// The deleted row is removed, and the serials in sub-item 1 are renumbered from 1 so they
        /// stay consecutive. A failed call keeps the row.
        /// </summary>
        void interfaceService_deleteUserDeviceDataCompleted(object sender, deleteUserDeviceDataCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null) return;
                // If the service reports no error, the row is removed even though the user
                // confirmed only one record ID. Renumbering then starts again at 1.
                ListViewItem selitem = (ListViewItem)e.UserState;
                listView1.Items.Remove(selitem);
                int n = 1;
                foreach (ListViewItem item in listView1.Items)
                {
                    item.SubItems[1].Text = n.ToString();
                    n++;
                }
            }
            catch (Exception) { }
        }

        private void bt_Search_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the end strictly after the start. Choosing a start on or after the end moves
            // the end to one day after the start.
            if (dateTimePicker2.Value <= dateTimePicker1.Value)
                dateTimePicker2.Value = dateTimePicker1.Value.AddDays(1);
        }

        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {
            // Choosing an end on or before the start moves the start to one day before the end, so
            // the two handlers never keep pushing each other.
            if (dateTimePicker2.Value <= dateTimePicker1.Value)
                dateTimePicker1.Value = dateTimePicker2.Value.AddDays(-1);
        }

        private void bt_Export_Click(object sender, EventArgs e)
        {
            // An empty list exports nothing and shows no message.
            if (listView1.Items.Count <= 0)
                return;
            Aspose.Cells.Workbook wb = null;
            try
            {
                int i, j;
                SaveFileDialog svDl = new SaveFileDialog();
                svDl.Filter="Excel (*.xls)|*.xls";
                svDl.FileName = "exportdata";
                if (svDl.ShowDialog(this) == DialogResult.OK)
                {
                    // The export starts from a template workbook in the program folder, chosen by
                    // UI language. A missing template throws and ends in the "Error export data."
                    // message.
                    if (Constant.isZhcn)
                        wb = new Aspose.Cells.Workbook(Application.StartupPath + "\\DataList_cn.xls");
                    else
                        wb = new Aspose.Cells.Workbook(Application.StartupPath + "\\DataList.xls");
                    Cells cells = wb.Worksheets[0].Cells;
                    // For non-Chinese UI, row 0, columns 1 to 8 get the current column captions.
                    if (!Constant.isZhcn)
                    {
                        cells[0, 1].PutValue(col1.Text);
                        cells[0, 2].PutValue(col2.Text);
                        cells[0, 3].PutValue(col3.Text);
                        cells[0, 4].PutValue(col4.Text);
                        cells[0, 5].PutValue(col5.Text);
                        cells[0, 6].PutValue(col6.Text);
                        cells[0, 7].PutValue(col7.Text);
                        cells[0, 8].PutValue(col8.Text);
                    }
                    // List row i goes to sheet row i+1 and sub-item j to column j, including the
                    // empty hidden column 0. j is limited by both counts, so rows with missing
                    // cells export only the cells they have.
                    for (i = 0; i < listView1.Items.Count; i++)
                    {
                        ListViewItem li = listView1.Items[i];
                        for (j = 0; j < listView1.Columns.Count && j<li.SubItems.Count; j++)
                        {
                            ListViewItem.ListViewSubItem si = li.SubItems[j];
                            if (si != null)
                            {
                                cells[i + 1, j].PutValue(si.Text);
                            }
                        }
                    }
                    wb.Save(svDl.FileName);
                    MessageBox.Show("OK.");
                }
                // svDl is only disposed when no exception occurs before this line.
                svDl.Dispose();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                MessageBox.Show("Error export data.");
            }
        }

        /// <summary>
        /// Switches the bounds from ℉ to ℃, e.g. 212 becomes 100, and saves the choice to
        /// sys_Parameter. Rows already listed keep their old unit until the next search.
        /// </summary>
        private void lb_Sheshidu_Click(object sender, EventArgs e)
        {
            if (bUseSheshidu) return;
            bUseSheshidu = true;
            sys_Parameter.bUseSheshidu = bUseSheshidu;
            lb_Sheshidu.ForeColor = Color.Red;
            lb_Huashidu.ForeColor = Color.Black;
            double zhi;
            if (double.TryParse(tx_t1.Text, out zhi))
            {
                zhi = (zhi - 32) * 5.0 / 9.0;
                tx_t1.Text = zhi.ToString();
            }
            if (double.TryParse(tx_t2.Text, out zhi))
            {
                zhi = (zhi - 32) * 5.0 / 9.0;
                tx_t2.Text = zhi.ToString();
            }
        }

        /// <summary>
        /// Switches the bounds from ℃ to ℉, e.g. -10 becomes 14, and saves the choice. Clicking the
        /// unit already in use does nothing, so values are never converted twice.
        /// </summary>
        private void lb_Huashidu_Click(object sender, EventArgs e)
        {
            if (!bUseSheshidu) return;
            bUseSheshidu = false;
            sys_Parameter.bUseSheshidu = bUseSheshidu;
            lb_Sheshidu.ForeColor = Color.Black;
            lb_Huashidu.ForeColor = Color.Red;
            double zhi;
            if (double.TryParse(tx_t1.Text, out zhi))
            {
                zhi = zhi * 1.8 + 32;
                tx_t1.Text = zhi.ToString();
            }
            if (double.TryParse(tx_t2.Text, out zhi))
            {
                zhi = zhi * 1.8 + 32;
                tx_t2.Text = zhi.ToString();
            }
        }

        private void bt_deleteRecord_Click(object sender, EventArgs e)
        {
            string recordname = tx_RecordName.Text.Trim();
            // Requires a real record name. Index 0 ("--All--") and empty text are rejected, but a
            // name typed into the combo is accepted.
            if (tx_RecordName.SelectedIndex == 0 || recordname==null || recordname.Length==0)
            {
                MessageBox.Show(Properties.Resources.txt_DeleteRecordName);
                return;
            }
            else
            {
                // The "%s" in the confirmation text is replaced by the chosen record name.
                if (MessageBox.Show(Properties.Resources.txt_DeleteRecordName2.Replace("%s",recordname), Properties.Resources.Warnning_txt, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The delete call is synchronous, so all rows of that name are gone before the
                    // name list is asked for again asynchronously. The list is then cleared rather
                    // than searched again.
                    Constant.interfaceService.deleteUserDeviceDataByRecordName(recordname);
                    Constant.interfaceService.getUserDeviceDataRecordNameListAsync(Constant.user_SaveDataNames);
                    listView1.Items.Clear();
                }
            }
        }

    }
}
