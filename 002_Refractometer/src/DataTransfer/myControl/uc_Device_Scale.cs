/*
 * Edits the list of scales stored on the connected device and writes it back over the main form's
 * send/receive link. Each row of listView1 carries a ScaleInfo in its Tag. Rows come from
 * m_CurDevice.有效刻线 on load, from the server scale list through cb_ScaleCatagory, cb_ScaleList and
 * bt_AddScale, or from a saved category picked in cb_Category, and clicks on the icon columns
 * reorder or remove them. bt_Save_Click checks that the same device is still attached, copies the
 * rows into m_ScaleListSet and starts ThreadSetScale, which writes every device slot, reads the
 * device back to verify, and reports through setProgressValue; that method commits the copy to
 * 有效刻线 on success. Categories are saved, deleted and reloaded through asynchronous web-service
 * calls whose completion handlers are attached in Load and detached on Disposed.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using DataTransfer.WebReference;
using DataTransfer.Protocol;

namespace DataTransfer.myControl
{
    /// <summary>
    /// The control is bound to one Formain and reads its m_CurDevice throughout, so a current
    /// device is expected before rows are added or saved. All list, combo and progress-bar updates
    /// happen on the UI thread; the worker thread reaches them only through setProgressValue.
    /// </summary>
    public class uc_Device_Scale : UserControl
    {
        /// <summary>
        /// Number of scale slots on the device. ThreadSetScale pads with empty slots up to this
        /// index, the progress maximum is derived from it, and bt_AddScale_Click and bt_Save_Click
        /// reject lists that exceed it.
        /// </summary>
        public const int MAXScaleCount = 10;

        private Formain m_MainForm;
        /// <summary>
        /// Holds the scales shown in cb_ScaleList, in the same order, so cb_ScaleList.SelectedIndex
        /// indexes straight into it in bt_AddScale_Click. It is rebuilt together with the combo in
        /// cb_ScaleCatagory_SelectedIndexChanged.
        /// </summary>
        private List<WebReference.ScaleInfo> m_CurrentList;
        /// <summary>
        /// Copy of the row Tags taken when Update is pressed. The worker thread writes from it, and
        /// on success it replaces m_CurDevice.有效刻线.
        /// </summary>
        private List<ScaleInfo> m_ScaleListSet;
        /// <summary>
        /// Scales received from the server (Constant.ScaleInfos). It starts empty so the loops over
        /// it work before data arrives, and it is replaced when a 刻线 server-data event fires.
        /// </summary>
        private WebReference.ScaleInfo[] m_ScaleList = new WebReference.ScaleInfo[0];
        /// <summary>
        /// Saved categories from GetScaleCategory, kept in the same order as cb_Category's items so
        /// that SelectedIndex maps to an entry.
        /// </summary>
        private ScaleCategory[] m_ScaleCategory = new ScaleCategory[0];
        /// <summary>
        /// Group names shown in cb_ScaleCatagory, index for index. Entry 0 means all scales and the
        /// last entry stands for scales with an empty group name.
        /// </summary>
        private List<String> catagorys = new List<String>();

        /// <summary>
        /// The designer's text is replaced with localized resource strings after
        /// InitializeComponent, so the designer text is only a layout placeholder.
        /// </summary>
        public uc_Device_Scale(Formain frm)
        {
            m_MainForm = frm;
            InitializeComponent();

            this.BackColor = Color.Transparent;

            this.c_Name.Text = Properties.Resources.lb_ScaleName;
            this.c_Attention.Text = Properties.Resources.lb_Attention;
            this.c_Tc.Text = Properties.Resources.lb_TC;
            this.c_Range.Text = Properties.Resources.lb_ScaleRange;
            this.lb_scalemanage.Text = Properties.Resources.lb_ScaleManage;
            this.lb_TyepSelect.Text = Properties.Resources.lb_TyepSelect;
            this.lb_ScaleUseable.Text = Properties.Resources.lb_ScaleUseable;
            this.lb_ScaleCatagory.Text = Properties.Resources.lb_CatagoryName;
            this.bt_SaveCategory.Text = Properties.Resources.btn_Save;
            this.bt_SDelCategory.Text = Properties.Resources.btn_Del;
            this.bt_Save.Text = Properties.Resources.btn_deviceUpdate;
        }

        /// <summary>
        /// Ordering matters here. The server-data handler is attached before the category list is
        /// built, so a later refresh rebuilds it. Rows are built from the device before
        /// showScaleInfo paints their icons. Web-service handlers are attached before
        /// GetScaleCategoryAsync is called, so its completion is seen.
        /// </summary>
        private void uc_Device_Scale_Load(object sender, EventArgs e)
        {
            ToolTip addScaleToolTip = new ToolTip();
            addScaleToolTip.ShowAlways = true;
            addScaleToolTip.SetToolTip(bt_AddScale, Properties.Resources.info_AddScale);

            // Cleared here and refilled when setScaleCatagoryInfo selects entry 0 in
            // cb_ScaleCatagory.
            cb_ScaleList.Items.Clear();

            Constant.OnGetServerDataCompleted += new d_getServerDataCompleted(Constant_OnGetServerDataCompleted);

            m_CurrentList = new List<WebReference.ScaleInfo>();
            m_ScaleList = Constant.ScaleInfos;
            setScaleCatagoryInfo();

            // Removes the two sample rows that InitializeComponent adds.
            listView1.Items.Clear();
            if (m_MainForm.m_CurDevice != null)
            {
                // Each device scale becomes one row, and the Tag holds a clone, so edits in this
                // control leave 有效刻线 unchanged until a save succeeds.
                foreach (ScaleInfo scale in m_MainForm.m_CurDevice.有效刻线)
                {
                    ListViewItem item;
                    // A scale with a negative position becomes a blank row rather than being
                    // dropped. ThreadSetScale still spends a slot index on it, so the row keeps
                    // its place in the device's slot order.
                    if (scale.position >= 0)
                    {
                        // When 厂家刻线标识 is 1, image 0 of imageList1 is shown in the first column.
                        if (scale.厂家刻线标识 == 1)
                        {
                            item = listView1.Items.Add("", 0);
                        }
                        else
                        {
                            item = listView1.Items.Add("");
                        }
                        item.UseItemStyleForSubItems = false;

                        // When 中英文显示标志 is 2, both names are shown as "name(中文名称)". Otherwise only
                        // 刻线名称 is shown.
                        if (m_MainForm.m_CurDevice.中英文显示标志 == 2)
                        {
                            item.SubItems.Add(scale.刻线名称 + "(" + scale.刻线中文名称 + ")");
                        }
                        else
                        {
                            item.SubItems.Add(scale.刻线名称);
                        }
                        item.SubItems.Add("");
                        item.SubItems.Add(scale.温补允许标志 > 0 ? "TC" : "");
                        // Limits are stored as scaled integers. For example, 刻线值下限 0, 刻线值上限 900
                        // and 刻线小数点 1 give 0/10 = 0.0 and 900/10 = 90.0. With format "f1" the cell
                        // reads "0.0~90.0".
                        double d1 = scale.刻线值下限 * 1.0 / Math.Pow(10, scale.刻线小数点);
                        double d2 = scale.刻线值上限 * 1.0 / Math.Pow(10, scale.刻线小数点);
                        item.SubItems.Add(d1.ToString("f"+scale.刻线小数点)+"~"+d2.ToString("f"+scale.刻线小数点));
                        // Columns 5–7 get empty text; showScaleInfo puts the move-up, move-down
                        // and delete images into them.
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                    }
                    else
                    {
                        item = listView1.Items.Add("");
                        item.UseItemStyleForSubItems = false;
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                    }
                    item.Tag = scale.Clone();
                }
            }

            showScaleInfo();

            // The asynchronous call results arrive through these events. uc_Device_Scale_Disposed
            // removes them so a disposed control is not called back.
            Constant.interfaceService.GetScaleCategoryCompleted += new GetScaleCategoryCompletedEventHandler(interfaceService_GetScaleCategoryCompleted);
            Constant.interfaceService.UpdateScaleCategoryCompleted += new UpdateScaleCategoryCompletedEventHandler(interfaceService_UpdateScaleCategoryCompleted);
            Constant.interfaceService.DeleteScaleCategoryCompleted += new DeleteScaleCategoryCompletedEventHandler(interfaceService_DeleteScaleCategoryCompleted);
            this.Disposed += new EventHandler(uc_Device_Scale_Disposed);

            Constant.interfaceService.GetScaleCategoryAsync(cb_Category);
        }

        /// <summary>
        /// Rebuilds the group list and its combo from m_ScaleList. When called off the UI thread it
        /// re-enters itself through Invoke. The resulting order is "all", then each distinct group
        /// name in first-seen order among scales whose vip_level does not exceed the user's, then
        /// "other".
        /// </summary>
        private void setScaleCatagoryInfo()
        {
            if (cb_ScaleCatagory.InvokeRequired)
            {
                d_setScaleCatagoryInfo func = new d_setScaleCatagoryInfo(setScaleCatagoryInfo);
                cb_ScaleCatagory.Invoke(func);
            }
            else
            {
                lock (catagorys)
                {
                    catagorys.Clear();
                    catagorys.Add(Properties.Resources.list_All);
                    // The Chinese or English group name is collected according to Constant.isZhcn,
                    // and Contains keeps each name once. For example, groups A, B, A give [all, A,
                    // B].
                    foreach (WebReference.ScaleInfo si in m_ScaleList)
                    {
                        if (si.vip_level <= Constant.LoginUser.vip_level)
                        {
                            if (Constant.isZhcn)
                            {
                                if (!catagorys.Contains(si.GroupName_zh))
                                {
                                    catagorys.Add(si.GroupName_zh);
                                }
                            }
                            else
                            {
                                if (!catagorys.Contains(si.GroupName))
                                {
                                    catagorys.Add(si.GroupName);
                                }
                            }
                        }
                    }
                    // An empty group name is dropped from the middle of the list; scales without a
                    // group are reached through the trailing "other" entry instead.
                    catagorys.Remove("");
                    catagorys.Add(Properties.Resources.list_Other);
                }
                cb_ScaleCatagory.Items.Clear();
                foreach (String s in catagorys)
                {
                    cb_ScaleCatagory.Items.Add(s);
                }
                // Items.Clear leaves SelectedIndex at -1, so setting it to 0 always raises
                // cb_ScaleCatagory_SelectedIndexChanged, which fills cb_ScaleList for "all".
                if (cb_ScaleCatagory.Items.Count > 0)
                {
                    System.Console.Write("开始修改。");
                    cb_ScaleCatagory.SelectedIndex = 0;
                    System.Console.Write("结束修改。");
                }
            }
        }

        private delegate void d_setScaleCatagoryInfo();

        /// <summary>
        /// Only a 刻线 refresh matters here. It replaces m_ScaleList and rebuilds the groups;
        /// setScaleCatagoryInfo marshals to the UI thread if needed.
        /// </summary>
        void Constant_OnGetServerDataCompleted(ServerDataType type)
        {
            if (type == ServerDataType.刻线)
            {
                m_ScaleList = Constant.ScaleInfos;
                setScaleCatagoryInfo();
            }
        }

        /// <summary>
        /// Each removal uses a new delegate instance. Delegates compare by target and method, so
        /// the handler attached in Load is the one removed.
        /// </summary>
        private void uc_Device_Scale_Disposed(object sender, EventArgs e)
        {
            Constant.OnGetServerDataCompleted -= new d_getServerDataCompleted(Constant_OnGetServerDataCompleted);
            Constant.interfaceService.UpdateScaleCategoryCompleted -= new UpdateScaleCategoryCompletedEventHandler(interfaceService_UpdateScaleCategoryCompleted);
            Constant.interfaceService.DeleteScaleCategoryCompleted -= new DeleteScaleCategoryCompletedEventHandler(interfaceService_DeleteScaleCategoryCompleted);
            Constant.interfaceService.GetScaleCategoryCompleted -= new GetScaleCategoryCompletedEventHandler(interfaceService_GetScaleCategoryCompleted);
        }

        /// <summary>
        /// The buttons are re-enabled and the label restored before e.Result is read, so they come
        /// back even if reading the result throws. The category list is then fetched again so
        /// cb_Category reflects the deletion.
        /// </summary>
        void interfaceService_DeleteScaleCategoryCompleted(object sender, DeleteScaleCategoryCompletedEventArgs e)
        {
            try
            {
                this.bt_SaveCategory.Enabled = this.bt_SDelCategory.Enabled = true;
                this.bt_SDelCategory.Text = Properties.Resources.btn_Del;
                if (e.Result)
                {
                    MessageBox.Show(Properties.Resources.info_DelOK);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.info_DelError);
                }
                Constant.interfaceService.GetScaleCategoryAsync(cb_Category);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Mirrors the delete handler: buttons back on, label restored, outcome shown, and
        /// categories reloaded so a newly saved name appears in cb_Category.
        /// </summary>
        void interfaceService_UpdateScaleCategoryCompleted(object sender, UpdateScaleCategoryCompletedEventArgs e)
        {
            try
            {
                this.bt_SaveCategory.Enabled = this.bt_SDelCategory.Enabled = true;
                this.bt_SaveCategory.Text = Properties.Resources.btn_Save;
                if (e.Result)
                {
                    MessageBox.Show(Properties.Resources.info_SaveOK);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.info_SaveError);
                }

                Constant.interfaceService.GetScaleCategoryAsync(cb_Category);


            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Replaces m_ScaleCategory and refills cb_Category in the same order, which
        /// cb_Category_SelectedIndexChanged relies on. A null result leaves both unchanged.
        /// Clearing Text empties the editable box, so no category name remains typed after a
        /// reload.
        /// </summary>
        void interfaceService_GetScaleCategoryCompleted(object sender, GetScaleCategoryCompletedEventArgs e)
        {
            try
            {
                if (e.Result != null)
                {
                    m_ScaleCategory = e.Result;
                    cb_Category.Items.Clear();
                    foreach (ScaleCategory sc in m_ScaleCategory)
                    {
                        cb_Category.Items.Add(sc.CategoryName);
                    }
                    cb_Category.Text = "";
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Paints image 1 into column 5, image 2 into column 6 and image 4 into column 7 of every
        /// row by sending LVM_SETITEM with mask 2 (LVIF_IMAGE), so only the image is set.
        /// listView1_MouseClick treats these columns as move up, move down and remove. Reinserting
        /// a row creates a new native item without these images, so callers run this again after
        /// each insert.
        /// </summary>
        public void showScaleInfo()
        {
            // Without LVS_EX_SUBITEMIMAGES the list view ignores images on subitems.
            WinApi.SendMessage(listView1.Handle, WinApi.LVM_SETEXTENDEDLISTVIEWSTYLE, WinApi.LVS_EX_SUBITEMIMAGES, WinApi.LVS_EX_SUBITEMIMAGES);
            foreach (ListViewItem item in listView1.Items)
            {
                WinApi.LV_ITEM lvi;
                lvi = new WinApi.LV_ITEM();
                lvi.mask = 2;
                lvi.iItem = item.Index;
                lvi.iImage = 1;
                lvi.iSubItem = 5;
                WinApi.SendMessage(listView1.Handle, WinApi.LVM_SETITEMA, 0, ref lvi);

                lvi = new WinApi.LV_ITEM();
                lvi.mask = 2;
                lvi.iItem = item.Index;
                lvi.iImage = 2;
                lvi.iSubItem = 6;
                lvi.pszText = IntPtr.Zero;
                WinApi.SendMessage(listView1.Handle, WinApi.LVM_SETITEMA, 0, ref lvi);


                lvi = new WinApi.LV_ITEM();
                lvi.mask = 2;
                lvi.iItem = item.Index;
                lvi.iImage = 4;
                lvi.iSubItem = 7;
                lvi.pszText = IntPtr.Zero;
                WinApi.SendMessage(listView1.Handle, WinApi.LVM_SETITEMA, 0, ref lvi);
            }
        }

        /// <summary>
        /// Finds the clicked column by adding up column widths from the left. With the designer
        /// widths 28, 200, 260, 80, 188, 28, 28, 28, column 5 spans x = 756–784, column 6 spans
        /// 784–812 and column 7 spans 812–840. The first matching column wins at a shared edge.
        /// </summary>
        private void listView1_MouseClick(object sender, MouseEventArgs e)
        {

            ListViewItem selItem = listView1.GetItemAt(e.X, e.Y);
            if (selItem == null)
            {
                return;
            }

            int iSelectIndex = selItem.Index;
            int x = 0;
            for (int i = 0; i < this.listView1.Columns.Count; i++)
            {
                switch (i)
                {
                    // Move up: the row is removed and reinserted one place higher, its name turns
                    // blue to mark it as changed, and icons are repainted. The first row (index 0)
                    // stays put.
                    case 5:
                        if (e.X >= x && e.X <= x + listView1.Columns[i].Width)
                        {
                            if (iSelectIndex > 0)
                            {
                                listView1.Items.Remove(selItem);
                                listView1.Items.Insert(iSelectIndex - 1, selItem);
                                selItem.SubItems[1].ForeColor = Color.Blue;
                                showScaleInfo();
                            }
                            return;
                        }
                        break;
                    // Move down: same as move up in the other direction. The last row stays put.
                    case 6:
                        if (e.X >= x && e.X <= x + listView1.Columns[i].Width)
                        {
                            if (iSelectIndex < listView1.Items.Count - 1)
                            {
                                listView1.Items.Remove(selItem);
                                listView1.Items.Insert(iSelectIndex + 1, selItem);
                                selItem.SubItems[1].ForeColor = Color.Blue;
                                showScaleInfo();
                            }
                            return;
                        }
                        break;
                    // Remove: the Tag's position is set to -1 before the row goes. The Tag is a
                    // clone or a new object, so the device's 有效刻线 list is not touched.
                    case 7:
                        if (e.X >= x && e.X <= x + listView1.Columns[i].Width)
                        {
                            selItem.SubItems[0].Text = "";
                            selItem.SubItems[1].Text = "";
                            selItem.SubItems[2].Text = "";
                            selItem.SubItems[3].Text = "";
                            ((ScaleInfo)selItem.Tag).position = -1;
                            selItem.Remove();
                            return;
                        }
                        break;
                }
                x += listView1.Columns[i].Width;
            }
        }

        /// <summary>
        /// Adds the scale selected in cb_ScaleList as a new row. It returns without change if
        /// nothing is selected, if a non-blank row already has the same 刻线名称 (compared against both
        /// the English and Chinese server names), or if MAXScaleCount non-blank rows exist. The
        /// user must also confirm a range outside the device's limits.
        /// </summary>
        private void bt_AddScale_Click(object sender, EventArgs e)
        {
            if (cb_ScaleList.Items.Count <= 0 || cb_ScaleList.SelectedIndex < 0)
            {
                return;
            }
            int iSelect = cb_ScaleList.SelectedIndex;
            if (iSelect > m_CurrentList.Count)
            {
                return;
            }

            WebReference.ScaleInfo scale = m_CurrentList[iSelect];

            foreach (ListViewItem row in listView1.Items)
            {
                ScaleInfo tempScale = (ScaleInfo)row.Tag;
                if (tempScale.position >= 0)
                {
                    if (tempScale.刻线名称.CompareTo(scale.ScaleName) == 0)
                        return;
                    if (tempScale.刻线名称.CompareTo(scale.ScaleName_zh) == 0)
                        return;
                }
            }

            // Only rows with position ≥ 0 are counted, so blank slot rows do not use up the limit.
            int iCheckCount = 0;
            foreach (ListViewItem row in listView1.Items)
            {
                ScaleInfo tempScale = (ScaleInfo)row.Tag;
                if (tempScale.position >= 0)
                {
                    iCheckCount++;
                }
            }
            if (iCheckCount >= MAXScaleCount)
            {
                MessageBox.Show(DataTransfer.Properties.Resources.Err_AddDeviceScale);
                return;
            }

            DataTransfer.ScaleInfo info = new DataTransfer.ScaleInfo(m_MainForm.m_CurDevice.温度补偿温度范围模式, 99);
            info.fromScaleInfoModel(scale);
            // When 中英文显示标志 is 1, the Chinese server name becomes 刻线名称. That name is what
            // ThreadSetScale sends, renders as glyph data, and matches on read-back.
            if (m_MainForm.m_CurDevice.中英文显示标志 == 1)
            {
                info.刻线名称 = scale.ScaleName_zh;
            }

            bool bWarning = false;
            // The range check runs only when the device reports a nonzero upper or lower limit;
            // both at 0 skip it. A refractive-index range reaching past either limit asks Yes/No,
            // and No cancels the add.
            if (m_MainForm.m_CurDevice.仪表测量上限 != 0 || m_MainForm.m_CurDevice.仪表测量下限 != 0)
            {
                if (info.折射率上限 > m_MainForm.m_CurDevice.仪表测量上限 || info.折射率下限 < m_MainForm.m_CurDevice.仪表测量下限)
                {
                    bWarning = true;
                    if (MessageBox.Show(Properties.Resources.Warnning_AddDeviceScale, "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        return;
                    }
                }
            }

            ListViewItem item;
            if (info.厂家刻线标识 == 1)
            {
                item = listView1.Items.Add("", 0);
            }
            else
            {
                item = listView1.Items.Add("");
            }
            item.UseItemStyleForSubItems = false;

            ListViewItem.ListViewSubItem subItem;
            if (m_MainForm.m_CurDevice.中英文显示标志 == 2)
            {
                subItem = item.SubItems.Add(info.刻线名称 + "(" + info.刻线中文名称 + ")");
            }
            else
            {
                subItem = item.SubItems.Add(info.刻线名称);
            }
            subItem.ForeColor = Color.Blue;

            // The attention text follows the UI language. When it is present it is shown in red;
            // otherwise the cell is left empty.
            if (Constant.isZhcn)
            {
                if (!String.IsNullOrEmpty(scale.Attention_zh))
                {
                    subItem = item.SubItems.Add(scale.Attention_zh);
                    subItem.ForeColor = Color.Red;
                }
                else
                {
                    subItem = item.SubItems.Add("");
                }
            }
            else
            {
                if (!String.IsNullOrEmpty(scale.Attention))
                {
                    subItem = item.SubItems.Add(scale.Attention);
                    subItem.ForeColor = Color.Red;
                }
                else
                {
                    subItem = item.SubItems.Add("");
                }
            }
            item.SubItems.Add(info.温补允许标志 > 0 ? "TC" : "");
            double d1 = info.刻线值下限 * 1.0 / Math.Pow(10, info.刻线小数点);
            double d2 = info.刻线值上限 * 1.0 / Math.Pow(10, info.刻线小数点);
            item.SubItems.Add(d1.ToString("f" + info.刻线小数点) + "~" + d2.ToString("f" + info.刻线小数点));
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.Tag = info;
            // When the list grows past MAXScaleCount, the blank row (position -1) nearest index 9
            // is dropped to make room. For example, 10 rows with row 4 blank plus one new row
            // leave 10 rows. If none of rows 0–9 is blank, 11 rows remain and bt_Save_Click
            // refuses to save.
            if (listView1.Items.Count > MAXScaleCount)
            {
                for (int i = 9; i >= 0; i--)
                {
                    if (((ScaleInfo)listView1.Items[i].Tag).position == -1)
                    {
                        listView1.Items.RemoveAt(i);
                        break;
                    }
                }
            }
            // The icons are repainted first, then the name is recoloured red when the range
            // warning was accepted.
            showScaleInfo();
            if (bWarning)
            {
                item.SubItems[1].ForeColor = Color.Red;
            }
            bt_Save.Enabled = true;
        }

        /// <summary>
        /// Before anything is written, a parameter query must return a device whose 仪表编号 equals
        /// m_CurDevice's. This catches a different or disconnected device, and any exception ends
        /// in the same error message. The UI is then locked and the write runs on a separate
        /// thread.
        /// </summary>
        private void bt_Save_Click(object sender, EventArgs e)
        {
            try
            {
                Byte[] buf = Protocol.Protocol.GetSendCommand(Protocol.Protocol.ProtocolType.参数查询, null);
                m_MainForm.SendData(buf, buf.Length);
                buf = m_MainForm.GetData();
                Object obj = new Object();
                if (Protocol.Protocol.CheckCommand(buf, ref obj) != Protocol.Protocol.ProtocolType.参数查询 || obj == null)
                {
                    MessageBox.Show(DataTransfer.Properties.Resources.Err_GetDeviceData);
                    return;
                }
                DeviceInfo info = new DeviceInfo("", em_DevType.Com);
                info.fromStruct((Protocol.DeviceInfo)obj);
                if (!info.仪表编号.Equals(m_MainForm.m_CurDevice.仪表编号))
                {
                    MessageBox.Show(DataTransfer.Properties.Resources.Err_GetDeviceData);
                    return;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                MessageBox.Show(DataTransfer.Properties.Resources.Err_GetDeviceData);
                return;
            }


            // At most MAXScaleCount rows are accepted, blank rows included, because ThreadSetScale
            // gives each row its own slot index.
            if (listView1.Items.Count > MAXScaleCount)
            {
                MessageBox.Show(DataTransfer.Properties.Resources.Err_AddDeviceScale);
                return;
            }

            // The list is copied here on the UI thread so the worker thread never reads listView1,
            // and edits made to the rows during the write do not change what is written.
            m_ScaleListSet = new List<ScaleInfo>();
            foreach (ListViewItem item in listView1.Items)
            {
                DataTransfer.ScaleInfo scale = (DataTransfer.ScaleInfo)item.Tag;
                // This also changes the row's own Tag, so the flag persists in the list as well as
                // in the copy.
                scale.厂家刻线标识 = 1; //设置成厂家范围
                m_ScaleListSet.Add(scale.Clone());
            }

            // Progress counts one step per slot, or two when 中英文显示标志 is 1 because a glyph command
            // follows each scale, plus one for the read-back. That gives MAXScaleCount + 1 = 11,
            // or 2 × MAXScaleCount + 1 = 21.
            pb_Saveall.Minimum = 0;
            if (m_MainForm.m_CurDevice.中英文显示标志 == 1)
            {
                pb_Saveall.Maximum = MAXScaleCount * 2 + 1;
            }
            else
            {
                pb_Saveall.Maximum = MAXScaleCount + 1;
            }

            pb_Saveall.Value = 0;
            pb_Saveall.Visible = true;
            this.bt_Save.Enabled = false;
            // bCanClick is cleared on Formain while the link is busy, and setProgressValue sets it
            // again on success or failure.
            m_MainForm.bCanClick = false;

            Thread func = new Thread(new ThreadStart(ThreadSetScale));
            func.Start();
        }

        private delegate void d_setProgressValue(int value);

        /// <summary>
        /// Progress sink for the worker thread; it re-enters itself on the UI thread with Invoke.
        /// The value -1 means failure: it hides the bar, unlocks the form and re-enables Update. A
        /// value reaching Maximum means success.
        /// </summary>
        private void setProgressValue(int value)
        {
            if (this.InvokeRequired)
            {
                d_setProgressValue func = new d_setProgressValue(setProgressValue);
                this.Invoke(func, value);
            }
            else
            {
                if (value == -1)
                {
                    this.pb_Saveall.Visible = false;
                    m_MainForm.bCanClick = true;
                    this.bt_Save.Enabled = true;
                    MessageBox.Show(DataTransfer.Properties.Resources.Err_SyncDeviceScale);
                    return;
                }

                // The worker's step count reaches Maximum only after the read-back check passes.
                // On success the bar stays visible and Update stays disabled until an add or a
                // category selection enables it again.
                this.pb_Saveall.Value = value;
                if (value >= this.pb_Saveall.Maximum)
                {
                    m_MainForm.bCanClick = true;

                    // The device's list is replaced by the written copy only after a successful
                    // write. The blue "changed" marks go back to black.
                    m_MainForm.m_CurDevice.有效刻线.Clear();

                    foreach (ListViewItem item in listView1.Items)
                    {
                        item.SubItems[1].ForeColor = Color.Black;
                    }
                    // 有效刻线 gets the copies that were written, not the row Tag objects, so later
                    // edits of the rows do not reach it.
                    m_MainForm.m_CurDevice.有效刻线.AddRange(m_ScaleListSet);
                    MessageBox.Show("OK");
                }
            }
        }

        /// <summary>
        /// Writes slots 0 to MAXScaleCount-1 in row order, then re-reads the device to verify. Any
        /// command whose reply type does not match makes the method return early, and the finally
        /// block then reports -1. Mode 0 uses the 刻线数据修改 command and mode 1 the 刻线数据修改温补80度 command
        /// with toStruct_80. For any other mode no slot is written and only the read-back runs.
        /// </summary>
        private void ThreadSetScale()
        {
            bool bSuccessful = false;

            try
            {
                Byte[] buf;
                int iProgressValue = 0;

                // index is the device slot number. It advances for filled and blank rows alike, so
                // slot n holds the nth row.
                int index = 0;
                if (m_MainForm.m_CurDevice.温度补偿温度范围模式 == 0)
                {
                    foreach (DataTransfer.ScaleInfo info in m_ScaleListSet)
                    {
                        if (info.position > -1)
                        {
                            ScaleInfo_set scaleStruct = new ScaleInfo_set(index, 0, info.刻线名称, info.刻线中文名称);
                            scaleStruct.scale = info.toStruct();
                            buf = Protocol.Protocol.GetSendCommand(Protocol.Protocol.ProtocolType.刻线数据修改, scaleStruct);
                            m_MainForm.SendData(buf, buf.Length);
                            buf = m_MainForm.GetData();
                            Object ret = new object();
                            if (Protocol.Protocol.CheckCommand(buf, ref ret) != Protocol.Protocol.ProtocolType.刻线数据修改)
                            {
                                return;
                            }
                            iProgressValue++;
                            setProgressValue(iProgressValue);

                            // In mode 1 of 中英文显示标志, the name is rendered to glyph bytes by
                            // ZikuClass and sent for the same slot. At most 256 bytes are copied
                            // into 刻线汉字字库.
                            if (m_MainForm.m_CurDevice.中英文显示标志 == 1)
                            {
                                Byte[] buf取模 = Protocol.ZikuClass.getStringBuf(info.刻线名称);
                                ScaleInfo_zk zkStruct = new ScaleInfo_zk(index);
                                Array.Copy(buf取模, zkStruct.刻线汉字字库, (buf取模.Length > 256 ? 256 : buf取模.Length));
                                buf = Protocol.Protocol.GetSendCommand(Protocol.Protocol.ProtocolType.汉字刻线名称设置, zkStruct);
                                m_MainForm.SendData(buf, buf.Length);
                                buf = m_MainForm.GetData();
                                ret = new object();
                                if (Protocol.Protocol.CheckCommand(buf, ref ret) != Protocol.Protocol.ProtocolType.汉字刻线名称设置)
                                {
                                    return;
                                }
                                iProgressValue++;
                                setProgressValue(iProgressValue);
                            }
                            index++;
                        }
                        else
                        {
                            // A blank row sends the slot command with the second argument 1 and
                            // empty names, the same as the padding loop below. It adds two steps
                            // when a glyph command would have followed, so the progress total does
                            // not depend on which rows are blank.
                            ScaleInfo_set scaleStruct = new ScaleInfo_set(index, 1, "", "");
                            buf = Protocol.Protocol.GetSendCommand(Protocol.Protocol.ProtocolType.刻线数据修改, scaleStruct);
                            m_MainForm.SendData(buf, buf.Length);
                            buf = m_MainForm.GetData();
                            Object ret = new object();
                            if (Protocol.Protocol.CheckCommand(buf, ref ret) != Protocol.Protocol.ProtocolType.刻线数据修改)
                            {
                                return;
                            }
                            index++;
                            if (m_MainForm.m_CurDevice.中英文显示标志 == 1)
                            {
                                iProgressValue += 2;
                            }
                            else
                            {
                                iProgressValue += 1;
                            }
                            setProgressValue(iProgressValue);
                        }
                        Thread.Sleep(100);
                    }

                    // Fills the remaining slots after the last row. For example, 3 rows leave
                    // slots 3–9, which is 7 blank writes. With 中英文显示标志 = 1 that adds 7 × 2 = 14 to
                    // the 6 steps of the rows, giving 20; the read-back then adds 1 to reach 21,
                    // the Maximum.
                    for (int i = index; i < MAXScaleCount; i++)
                    {
                        ScaleInfo_set scaleStruct = new ScaleInfo_set(i, 1, "", "");
                        buf = Protocol.Protocol.GetSendCommand(Protocol.Protocol.ProtocolType.刻线数据修改, scaleStruct);
                        m_MainForm.SendData(buf, buf.Length);
                        buf = m_MainForm.GetData();
                        Object ret = new object();
                        if (Protocol.Protocol.CheckCommand(buf, ref ret) != Protocol.Protocol.ProtocolType.刻线数据修改)
                        {
                            return;
                        }
                        if (m_MainForm.m_CurDevice.中英文显示标志 == 1)
                        {
                            iProgressValue += 2;
                        }
                        else
                        {
                            iProgressValue += 1;
                        }
                        setProgressValue(iProgressValue);
                        Thread.Sleep(100);
                    }
                }
                else if (m_MainForm.m_CurDevice.温度补偿温度范围模式 == 1)
                {
                    // Same sequence as the mode-0 branch, but using the ScaleInfo_80_set struct
                    // and the 刻线数据修改温补80度 command for every slot.
                    foreach (DataTransfer.ScaleInfo info in m_ScaleListSet)
                    {
                        if (info.position > -1)
                        {
                            ScaleInfo_80_set scaleStruct = new ScaleInfo_80_set(index, 0, info.刻线名称, info.刻线中文名称);
                            scaleStruct.scale = info.toStruct_80();
                            buf = Protocol.Protocol.GetSendCommand(Protocol.Protocol.ProtocolType.刻线数据修改温补80度, scaleStruct);
                            m_MainForm.SendData(buf, buf.Length);
                            buf = m_MainForm.GetData();
                            Object ret = new object();
                            if (Protocol.Protocol.CheckCommand(buf, ref ret) != Protocol.Protocol.ProtocolType.刻线数据修改温补80度)
                            {
                                return;
                            }
                            iProgressValue++;
                            setProgressValue(iProgressValue);

                            if (m_MainForm.m_CurDevice.中英文显示标志 == 1)
                            {
                                Byte[] bufTemp = Protocol.ZikuClass.getStringBuf(info.刻线名称);
                                ScaleInfo_zk zkStruct = new ScaleInfo_zk(index);
                                Array.Copy(bufTemp, zkStruct.刻线汉字字库, (bufTemp.Length > 256 ? 256 : bufTemp.Length));
                                buf = Protocol.Protocol.GetSendCommand(Protocol.Protocol.ProtocolType.汉字刻线名称设置, zkStruct);
                                m_MainForm.SendData(buf, buf.Length);
                                buf = m_MainForm.GetData();
                                ret = new object();
                                if (Protocol.Protocol.CheckCommand(buf, ref ret) != Protocol.Protocol.ProtocolType.汉字刻线名称设置)
                                {
                                    return;
                                }
                                iProgressValue++;
                                setProgressValue(iProgressValue);
                            }
                            index++;
                        }
                        else
                        {
                            ScaleInfo_80_set scaleStruct = new ScaleInfo_80_set(index, 1, "", "");
                            buf = Protocol.Protocol.GetSendCommand(Protocol.Protocol.ProtocolType.刻线数据修改温补80度, scaleStruct);
                            m_MainForm.SendData(buf, buf.Length);
                            buf = m_MainForm.GetData();
                            Object ret = new object();
                            if (Protocol.Protocol.CheckCommand(buf, ref ret) != Protocol.Protocol.ProtocolType.刻线数据修改温补80度)
                            {
                                return;
                            }
                            index++;
                            if (m_MainForm.m_CurDevice.中英文显示标志 == 1)
                            {
                                iProgressValue += 2;
                            }
                            else
                            {
                                iProgressValue += 1;
                            }
                            setProgressValue(iProgressValue);
                        }
                        Thread.Sleep(100);
                    }

                    for (int i = index; i < MAXScaleCount; i++)
                    {
                        ScaleInfo_80_set scaleStruct = new ScaleInfo_80_set(i, 1, "", "");
                        buf = Protocol.Protocol.GetSendCommand(Protocol.Protocol.ProtocolType.刻线数据修改温补80度, scaleStruct);
                        m_MainForm.SendData(buf, buf.Length);
                        buf = m_MainForm.GetData();
                        Object ret = new object();
                        if (Protocol.Protocol.CheckCommand(buf, ref ret) != Protocol.Protocol.ProtocolType.刻线数据修改温补80度)
                        {
                            return;
                        }
                        if (m_MainForm.m_CurDevice.中英文显示标志 == 1)
                        {
                            iProgressValue += 2;
                        }
                        else
                        {
                            iProgressValue += 1;
                        }
                        setProgressValue(iProgressValue);
                        Thread.Sleep(100);
                    }
                }

                // Read-back check: every written non-blank scale must appear by 刻线名称 in the
                // device's reported 有效刻线. A missing name returns before bSuccessful is set, so the
                // finally block reports failure. Only the final step brings progress to Maximum.
                try
                {
                    Byte[] 读取设备参数 = Protocol.Protocol.GetSendCommand(Protocol.Protocol.ProtocolType.参数查询, null);
                    m_MainForm.SendData(读取设备参数, 读取设备参数.Length);
                    读取设备参数 = m_MainForm.GetData();
                    Object objValue = new Object();
                    if (Protocol.Protocol.CheckCommand(读取设备参数, ref objValue) != Protocol.Protocol.ProtocolType.参数查询 || objValue == null)
                    {
                        MessageBox.Show(DataTransfer.Properties.Resources.Err_GetDeviceData);
                        return;
                    }
                    DeviceInfo info = new DeviceInfo("", em_DevType.Com);
                    info.fromStruct((Protocol.DeviceInfo)objValue);
                    foreach (DataTransfer.ScaleInfo item in m_ScaleListSet)
                    {
                        if (item.position > -1)
                        {
                            bool bFind = false;
                            foreach (DataTransfer.ScaleInfo tempItem in info.有效刻线)
                            {
                                if (item.刻线名称.Equals(tempItem.刻线名称))
                                {
                                    bFind = true;
                                    break;
                                }
                            }
                            if (!bFind)
                            {
                                return;
                            }
                        }
                    }
                    iProgressValue++;
                    setProgressValue(iProgressValue);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                    MessageBox.Show(DataTransfer.Properties.Resources.Err_GetDeviceData);
                    return;
                }
                bSuccessful = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                // Covers every early return and exception above, so the UI is always unlocked when
                // the write does not complete.
                if (!bSuccessful)
                {
                    setProgressValue(-1);
                }
            }
        }

        /// <summary>
        /// Saves the current rows as a named category: their scaleId values are joined in display
        /// order with commas, so ids 3, 7 and 12 become "3,7,12". Blank rows are included. Both
        /// category buttons stay disabled until interfaceService_UpdateScaleCategoryCompleted runs.
        /// </summary>
        private void bt_SaveCategory_Click(object sender, EventArgs e)
        {
            string name = cb_Category.Text.Trim();
            if (name.Length <= 0)
            {
                MessageBox.Show(DataTransfer.Properties.Resources.Err_NeedGroupName);
                return;
            }
            if (listView1.Items.Count <= 0)
            {
                MessageBox.Show(DataTransfer.Properties.Resources.Err_NeedCheckScale);
                return;
            }
            string ids = "";
            foreach (ListViewItem row in listView1.Items)
            {
                ScaleInfo tempScale = (ScaleInfo)row.Tag;
                if (ids.Length == 0)
                {
                    ids = tempScale.scaleId.ToString();
                }
                else
                {
                    ids += "," + tempScale.scaleId.ToString();
                }
            }
            Constant.interfaceService.UpdateScaleCategoryAsync(name, ids, bt_SaveCategory);
            this.bt_SaveCategory.Enabled = this.bt_SDelCategory.Enabled = false;
            this.bt_SaveCategory.Text = Properties.Resources.btn_Saving;
        }

        /// <summary>
        /// Deletes the category whose name is typed or selected in cb_Category. The buttons are
        /// locked until interfaceService_DeleteScaleCategoryCompleted reloads the list.
        /// </summary>
        private void bt_SDelCategory_Click(object sender, EventArgs e)
        {
            string name = cb_Category.Text.Trim();
            if (name.Length <= 0)
            {
                MessageBox.Show(DataTransfer.Properties.Resources.Err_NeedSelectGroup);
                return;
            }
            Constant.interfaceService.DeleteScaleCategoryAsync(name, bt_SDelCategory);
            this.bt_SaveCategory.Enabled = this.bt_SDelCategory.Enabled = false;
            this.bt_SDelCategory.Text = Properties.Resources.btn_Delling;
        }

        /// <summary>
        /// Replaces all rows with the scales of the chosen category, taken in ItemIds order. Ids
        /// not found in m_ScaleList are skipped, and scales whose out-of-range warning is answered
        /// No are left out. Each piece of ItemIds must parse as Int64. No row cap is applied here;
        /// bt_Save_Click rejects more than MAXScaleCount rows.
        /// </summary>
        private void cb_Category_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_Category.SelectedIndex >= 0 && cb_Category.SelectedIndex < m_ScaleCategory.Length)
            {
                this.bt_Save.Enabled = true;
                String[] ids = m_ScaleCategory[cb_Category.SelectedIndex].ItemIds.Split(',');
                listView1.Items.Clear();
                foreach (String s in ids)
                {
                    Int64 id = Int64.Parse(s);
                    WebReference.ScaleInfo curItem = null;
                    foreach (WebReference.ScaleInfo tempInfo in m_ScaleList)
                    {
                        if (tempInfo.ID == (UInt64)id)
                        {
                            curItem = tempInfo;
                            break;
                        }
                    }
                    if (curItem != null)
                    {
                        ScaleInfo info = new ScaleInfo(m_MainForm.m_CurDevice.温度补偿温度范围模式, 0);
                        info.fromScaleInfoModel(curItem);

                        bool bWarning = false;
                        if (m_MainForm.m_CurDevice.仪表测量上限 != 0 || m_MainForm.m_CurDevice.仪表测量下限 != 0)
                        {
                            if (info.折射率上限 > m_MainForm.m_CurDevice.仪表测量上限 || info.折射率下限 < m_MainForm.m_CurDevice.仪表测量下限)
                            {
                                bWarning = true;
                                if (MessageBox.Show(Properties.Resources.Warnning_AddDeviceScale + "\r\n" + info.刻线名称, "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                {
                                    continue;
                                }
                            }
                        }

                        ListViewItem item;
                        if (info.厂家刻线标识 == 1)
                        {
                            item = listView1.Items.Add("", 0);
                        }
                        else
                        {
                            item = listView1.Items.Add("");
                        }
                        item.UseItemStyleForSubItems = false;

                        // The attention text and name follow 中英文显示标志 here: value 1 uses the
                        // Chinese variants, and every other value uses the English ones.
                        String strAttention = curItem.Attention;
                        if (m_MainForm.m_CurDevice.中英文显示标志 == 1)
                        {
                            info.刻线名称 = curItem.ScaleName_zh;
                            strAttention = curItem.Attention_zh;
                        }

                        item.SubItems.Add(info.刻线名称).ForeColor = Color.Blue;
                        item.SubItems.Add(strAttention);
                        item.SubItems.Add(info.温补允许标志 > 0 ? "TC" : "");
                        double d1 = info.刻线值下限 * 1.0 / Math.Pow(10, info.刻线小数点);
                        double d2 = info.刻线值上限 * 1.0 / Math.Pow(10, info.刻线小数点);
                        item.SubItems.Add(d1.ToString("f" + info.刻线小数点) + "~" + d2.ToString("f" + info.刻线小数点));
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.Tag = info;
                        if (bWarning)
                        {
                            item.SubItems[1].ForeColor = Color.Red;
                        }
                    }
                }
                showScaleInfo();
            }
        }

        /// <summary>
        /// Refills cb_ScaleList and m_CurrentList together, so their indexes stay aligned. Index 0
        /// keeps every scale within the user's vip_level. The last index matches the empty group
        /// name. Any other index matches either the English or the Chinese group name.
        /// </summary>
        private void cb_ScaleCatagory_SelectedIndexChanged(object sender, EventArgs e)
        {
            System.Console.Write("catagorys count=" + catagorys.Count + ", m_ScaleList len=" + m_ScaleList.Length + ", select index=" + cb_ScaleCatagory.SelectedIndex);
            if (cb_ScaleCatagory.SelectedIndex >= 0 && cb_ScaleCatagory.SelectedIndex < catagorys.Count)
            {
                String strCatagory = catagorys[cb_ScaleCatagory.SelectedIndex];
                if (cb_ScaleCatagory.SelectedIndex == cb_ScaleCatagory.Items.Count - 1)
                {
                    strCatagory = "";
                }
                cb_ScaleList.Items.Clear();
                m_CurrentList.Clear();
                foreach (WebReference.ScaleInfo si in m_ScaleList)
                {
                    if (si.vip_level <= Constant.LoginUser.vip_level)
                    {
                        if (cb_ScaleCatagory.SelectedIndex == 0 || (si.GroupName == strCatagory || si.GroupName_zh == strCatagory))
                        {
                            m_CurrentList.Add(si);
                            if (Constant.isZhcn)
                            {
                                cb_ScaleList.Items.Add(si.ScaleName_zh + "(" + si.ScaleName + ")");
                            }
                            else
                            {
                                cb_ScaleList.Items.Add(si.ScaleName);
                            }
                        }
                    }
                }
                // Selecting the first entry means bt_AddScale can be pressed without choosing a
                // scale first.
                if (cb_ScaleList.Items.Count > 0)
                {
                    cb_ScaleList.SelectedIndex = 0;
                }
            }

        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order set here fixes the indexes used elsewhere: 0 icon, 1 name, 2 attention,
        /// 3 TC, 4 range, and 5–7 for the up, down and delete images. The two sample rows are
        /// removed in uc_Device_Scale_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ListViewItem listViewItem1 = new ListViewItem(new string[] { "", "Brix", "酸碱腐蚀", "TC", "0.0~90.0", "" }, 0, SystemColors.WindowText, SystemColors.Window, new Font("微软雅黑", 27F));
            ListViewItem listViewItem2 = new ListViewItem(new string[] { "", "Water", "酸碱腐蚀", "TC", "0.0~90.0", "" }, -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_Device_Scale));
            this.pictureBox1 = new PictureBox();
            this.lb_scalemanage = new Label();
            this.lb_ScaleUseable = new Label();
            this.listView1 = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.c_Name = new ColumnHeader();
            this.c_Attention = new ColumnHeader();
            this.c_Tc = new ColumnHeader();
            this.c_Range = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.imageList1 = new ImageList(this.components);
            this.cb_ScaleList = new ComboBox();
            this.pb_Saveall = new ProgressBar();
            this.lb_TyepSelect = new Label();
            this.cb_Category = new ComboBox();
            this.cb_ScaleCatagory = new ComboBox();
            this.lb_ScaleCatagory = new Label();
            this.bt_SDelCategory = new myButton();
            this.bt_SaveCategory = new myButton();
            this.bt_AddScale = new myButton();
            this.bt_Save = new myButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Properties.Resources.ico_刻线管理;
            this.pictureBox1.Location = new Point(20, 15);
            this.pictureBox1.Margin = new Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(32, 32);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lb_scalemanage
            // 
            this.lb_scalemanage.AutoSize = true;
            this.lb_scalemanage.Font = new Font("微软雅黑", 13.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lb_scalemanage.Location = new Point(58, 20);
            this.lb_scalemanage.Name = "lb_scalemanage";
            this.lb_scalemanage.Size = new Size(118, 24);
            this.lb_scalemanage.TabIndex = 1;
            this.lb_scalemanage.Text = "设备刻线管理";
            // 
            // lb_ScaleUseable
            // 
            this.lb_ScaleUseable.AutoSize = true;
            this.lb_ScaleUseable.Font = new Font("微软雅黑", 11F);
            this.lb_ScaleUseable.Location = new Point(448, 57);
            this.lb_ScaleUseable.Name = "lb_ScaleUseable";
            this.lb_ScaleUseable.Size = new Size(84, 20);
            this.lb_ScaleUseable.TabIndex = 16;
            this.lb_ScaleUseable.Text = "可用刻线：";
            // 
            // listView1
            // 
            this.listView1.BorderStyle = BorderStyle.FixedSingle;
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.c_Name,
            this.c_Attention,
            this.c_Tc,
            this.c_Range,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listView1.HideSelection = false;
            listViewItem1.UseItemStyleForSubItems = false;
            listViewItem2.UseItemStyleForSubItems = false;
            this.listView1.Items.AddRange(new ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.listView1.Location = new Point(20, 86);
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(871, 463);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 19;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.listView1.MouseClick += new MouseEventHandler(this.listView1_MouseClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.TextAlign = HorizontalAlignment.Center;
            this.columnHeader1.Width = 28;
            // 
            // c_Name
            // 
            this.c_Name.Text = "刻线名称";
            this.c_Name.Width = 200;
            // 
            // c_Attention
            // 
            this.c_Attention.Text = "注意事项";
            this.c_Attention.Width = 260;
            // 
            // c_Tc
            // 
            this.c_Tc.Text = "温度补偿";
            this.c_Tc.TextAlign = HorizontalAlignment.Center;
            this.c_Tc.Width = 80;
            // 
            // c_Range
            // 
            this.c_Range.Text = "测量范围";
            this.c_Range.TextAlign = HorizontalAlignment.Center;
            this.c_Range.Width = 188;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "";
            this.columnHeader5.TextAlign = HorizontalAlignment.Center;
            this.columnHeader5.Width = 28;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "";
            this.columnHeader6.TextAlign = HorizontalAlignment.Center;
            this.columnHeader6.Width = 28;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "";
            this.columnHeader7.TextAlign = HorizontalAlignment.Center;
            this.columnHeader7.Width = 28;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "星星24.png");
            this.imageList1.Images.SetKeyName(1, "上移24.png");
            this.imageList1.Images.SetKeyName(2, "下移24.png");
            this.imageList1.Images.SetKeyName(3, "编辑24.png");
            this.imageList1.Images.SetKeyName(4, "删除24.png");
            // 
            // cb_ScaleList
            // 
            this.cb_ScaleList.BackColor = Color.White;
            this.cb_ScaleList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_ScaleList.FlatStyle = FlatStyle.Popup;
            this.cb_ScaleList.FormattingEnabled = true;
            this.cb_ScaleList.Location = new Point(541, 54);
            this.cb_ScaleList.Name = "cb_ScaleList";
            this.cb_ScaleList.Size = new Size(315, 25);
            this.cb_ScaleList.TabIndex = 20;
            // 
            // pb_Saveall
            // 
            this.pb_Saveall.Location = new Point(20, 561);
            this.pb_Saveall.Name = "pb_Saveall";
            this.pb_Saveall.Size = new Size(705, 23);
            this.pb_Saveall.TabIndex = 22;
            this.pb_Saveall.Visible = false;
            // 
            // lb_TyepSelect
            // 
            this.lb_TyepSelect.AutoSize = true;
            this.lb_TyepSelect.Font = new Font("微软雅黑", 11F);
            this.lb_TyepSelect.Location = new Point(16, 58);
            this.lb_TyepSelect.Name = "lb_TyepSelect";
            this.lb_TyepSelect.Size = new Size(84, 20);
            this.lb_TyepSelect.TabIndex = 23;
            this.lb_TyepSelect.Text = "型号选择：";
            // 
            // cb_Category
            // 
            this.cb_Category.BackColor = Color.White;
            this.cb_Category.FlatStyle = FlatStyle.Popup;
            this.cb_Category.FormattingEnabled = true;
            this.cb_Category.Location = new Point(108, 55);
            this.cb_Category.Name = "cb_Category";
            this.cb_Category.Size = new Size(116, 25);
            this.cb_Category.TabIndex = 24;
            this.cb_Category.SelectedIndexChanged += new EventHandler(this.cb_Category_SelectedIndexChanged);
            // 
            // cb_ScaleCatagory
            // 
            this.cb_ScaleCatagory.BackColor = Color.White;
            this.cb_ScaleCatagory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_ScaleCatagory.FlatStyle = FlatStyle.Popup;
            this.cb_ScaleCatagory.FormattingEnabled = true;
            this.cb_ScaleCatagory.Location = new Point(541, 28);
            this.cb_ScaleCatagory.Name = "cb_ScaleCatagory";
            this.cb_ScaleCatagory.Size = new Size(315, 25);
            this.cb_ScaleCatagory.TabIndex = 28;
            this.cb_ScaleCatagory.SelectedIndexChanged += new EventHandler(this.cb_ScaleCatagory_SelectedIndexChanged);
            // 
            // lb_ScaleCatagory
            // 
            this.lb_ScaleCatagory.AutoSize = true;
            this.lb_ScaleCatagory.Font = new Font("微软雅黑", 11F);
            this.lb_ScaleCatagory.Location = new Point(448, 31);
            this.lb_ScaleCatagory.Name = "lb_ScaleCatagory";
            this.lb_ScaleCatagory.Size = new Size(84, 20);
            this.lb_ScaleCatagory.TabIndex = 27;
            this.lb_ScaleCatagory.Text = "刻线分类：";
            // 
            // bt_SDelCategory
            // 
            this.bt_SDelCategory.BackColor = Color.Transparent;
            this.bt_SDelCategory.BackgroundImageLayout = ImageLayout.Stretch;
            this.bt_SDelCategory.BorderCorner = 5;
            this.bt_SDelCategory.FlatStyle = FlatStyle.Flat;
            this.bt_SDelCategory.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.bt_SDelCategory.ForeColor = Color.White;
            this.bt_SDelCategory.ImageAlign = ContentAlignment.MiddleLeft;
            this.bt_SDelCategory.Location = new Point(323, 56);
            this.bt_SDelCategory.Name = "bt_SDelCategory";
            this.bt_SDelCategory.Size = new Size(80, 25);
            this.bt_SDelCategory.TabIndex = 26;
            this.bt_SDelCategory.Text = "删除";
            this.bt_SDelCategory.TextAlign = ContentAlignment.TopCenter;
            this.bt_SDelCategory.UseVisualStyleBackColor = false;
            this.bt_SDelCategory.Click += new EventHandler(this.bt_SDelCategory_Click);
            // 
            // bt_SaveCategory
            // 
            this.bt_SaveCategory.BackColor = Color.Transparent;
            this.bt_SaveCategory.BackgroundImageLayout = ImageLayout.Stretch;
            this.bt_SaveCategory.BorderCorner = 5;
            this.bt_SaveCategory.FlatStyle = FlatStyle.Flat;
            this.bt_SaveCategory.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.bt_SaveCategory.ForeColor = Color.White;
            this.bt_SaveCategory.ImageAlign = ContentAlignment.MiddleLeft;
            this.bt_SaveCategory.Location = new Point(237, 55);
            this.bt_SaveCategory.Name = "bt_SaveCategory";
            this.bt_SaveCategory.Size = new Size(80, 25);
            this.bt_SaveCategory.TabIndex = 25;
            this.bt_SaveCategory.Text = "保存";
            this.bt_SaveCategory.TextAlign = ContentAlignment.TopCenter;
            this.bt_SaveCategory.UseVisualStyleBackColor = false;
            this.bt_SaveCategory.Click += new EventHandler(this.bt_SaveCategory_Click);
            // 
            // bt_AddScale
            // 
            this.bt_AddScale.BackColor = Color.Transparent;
            this.bt_AddScale.BackgroundImageLayout = ImageLayout.Stretch;
            this.bt_AddScale.BorderCorner = 10;
            this.bt_AddScale.FlatStyle = FlatStyle.Flat;
            this.bt_AddScale.Font = new Font("微软雅黑", 12F);
            this.bt_AddScale.ForeColor = Color.White;
            this.bt_AddScale.Image = ((Image)(resources.GetObject("bt_AddScale.Image")));
            this.bt_AddScale.Location = new Point(862, 54);
            this.bt_AddScale.Name = "bt_AddScale";
            this.bt_AddScale.Size = new Size(29, 25);
            this.bt_AddScale.TabIndex = 21;
            this.bt_AddScale.UseVisualStyleBackColor = false;
            this.bt_AddScale.Click += new EventHandler(this.bt_AddScale_Click);
            // 
            // bt_Save
            // 
            this.bt_Save.BackColor = Color.Transparent;
            this.bt_Save.BackgroundImageLayout = ImageLayout.Stretch;
            this.bt_Save.BorderCorner = 10;
            this.bt_Save.Enabled = false;
            this.bt_Save.FlatStyle = FlatStyle.Flat;
            this.bt_Save.Font = new Font("微软雅黑", 12F);
            this.bt_Save.ForeColor = Color.White;
            this.bt_Save.Image = ((Image)(resources.GetObject("bt_Save.Image")));
            this.bt_Save.ImageAlign = ContentAlignment.MiddleLeft;
            this.bt_Save.Location = new Point(731, 555);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Padding = new Padding(12, 0, 0, 0);
            this.bt_Save.Size = new Size(160, 35);
            this.bt_Save.TabIndex = 18;
            this.bt_Save.Text = "Update";
            this.bt_Save.UseVisualStyleBackColor = false;
            this.bt_Save.Click += new EventHandler(this.bt_Save_Click);
            // 
            // uc_Device_Scale
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.cb_ScaleCatagory);
            this.Controls.Add(this.lb_ScaleCatagory);
            this.Controls.Add(this.bt_SDelCategory);
            this.Controls.Add(this.bt_SaveCategory);
            this.Controls.Add(this.cb_Category);
            this.Controls.Add(this.lb_TyepSelect);
            this.Controls.Add(this.pb_Saveall);
            this.Controls.Add(this.bt_AddScale);
            this.Controls.Add(this.cb_ScaleList);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.bt_Save);
            this.Controls.Add(this.lb_ScaleUseable);
            this.Controls.Add(this.lb_scalemanage);
            this.Controls.Add(this.pictureBox1);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "uc_Device_Scale";
            this.Size = new Size(906, 604);
            this.Load += new EventHandler(this.uc_Device_Scale_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private PictureBox pictureBox1;
        private Label lb_scalemanage;
        private Label lb_ScaleUseable;
        private myButton bt_Save;
        /// <summary>
        /// Each row's Tag is a ScaleInfo, and the column positions are those set in
        /// InitializeComponent.
        /// </summary>
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader c_Name;
        private ColumnHeader c_Tc;
        private ColumnHeader c_Range;
        private ImageList imageList1;
        /// <summary>
        /// Its items are parallel to m_CurrentList.
        /// </summary>
        private ComboBox cb_ScaleList;
        private myButton bt_AddScale;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ProgressBar pb_Saveall;
        private Label lb_TyepSelect;
        /// <summary>
        /// Its items are parallel to m_ScaleCategory. The box is also editable, so
        /// bt_SaveCategory_Click can take a new category name from its text.
        /// </summary>
        private ComboBox cb_Category;
        private myButton bt_SaveCategory;
        private myButton bt_SDelCategory;
        private ComboBox cb_ScaleCatagory;
        private Label lb_ScaleCatagory;
        private ColumnHeader c_Attention;
    }
}
