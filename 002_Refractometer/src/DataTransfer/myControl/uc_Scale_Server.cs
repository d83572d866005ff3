/*
 * Lists the system scales from Constant.ScaleInfos in a sortable list, shows the logged-in user's
 * name, VIP level and membership expiry, and exports the list into an Excel template. On Load it
 * fills the labels, installs a ListViewSort and builds the list, then subscribes to Constant's
 * user-change and server-data-completed events, which the Disposed handler removes again. A column
 * click toggles or switches the sort and marks the header with an arrow. The exchange button hides
 * the list behind a uc_Exchange control until that control is disposed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace DataTransfer.myControl
{
    public partial class uc_Scale_Server : UserControl
    {
        private enum emCheckType
        {
            没有 = 0,
            版本相等 = 1,
            版本低 = 2
        }
        /// <summary>
        /// InitializeComponent still creates, positions and adds this label to p_Left.
        /// </summary>
        protected System.Windows.Forms.Label lb_Vip;
        /// <summary>
        /// Created in Load and set as listView1's ItemSorter; ColumnClick changes its Col and Desc
        /// and then re-sorts.
        /// </summary>
        private DataTransfer.myClass.ListViewSort sorter;
		
        public uc_Scale_Server()
        {
            // The resource texts below must be assigned after InitializeComponent, which creates
            // the controls and sets the fixed designer texts; c_Available keeps its designer text.
            InitializeComponent();
            c_Catagory.Text = Properties.Resources.lb_CatagoryName;
            c_Name.Text = Properties.Resources.lb_ScaleName;
            c_Des.Text = Properties.Resources.lb_ScaleDescription;
            c_Point.Text = Properties.Resources.lb_ScaleUint;
            c_Refrective.Text = Properties.Resources.lb_RefractiveRange;
            c_Range.Text = Properties.Resources.lb_ScaleRange;
            c_Tc.Text = Properties.Resources.lb_TC;
            c_Demo.Text = Properties.Resources.lb_Demo;
            lb_UserName.Text = Properties.Resources.lb_UserName;
            lb_Vip.Text = Properties.Resources.lb_Vip;
            lb_UserTime.Text = Properties.Resources.lb_UserTime;
            bt_pay.Text = Properties.Resources.btn_Pay;
            bt_recharge.Text = Properties.Resources.btn_Recharge;
            bt_Export.Text = DataTransfer.Properties.Resources.btn_Export;
        }

        /// <summary>
        /// The labels already hold their resource prefixes from the constructor, so the user's
        /// values are appended to them.
        /// </summary>
        private void uc_Scale_Library_Load(object sender, EventArgs e)
        {
            try
            {
                lb_UserName.Text += Constant.LoginUser.showname;
                lb_Vip.Text += "VIP" + Constant.LoginUser.vip_level.ToString();
                // A level of 0 shows the lb_Vip_0 text instead of a date; an expired membership
                // shows the error text in red; otherwise the expiry date is shown as yyyy-MM-dd.
                if (Constant.LoginUser.vip_level == 0)
                {
                    lb_UserTime.Text = Properties.Resources.lb_UserTime + Properties.Resources.lb_Vip_0;
                }
                else if (Constant.LoginUser.member_isTimeout)
                {
                    lb_UserTime.Text = Properties.Resources.Err_MemberDate;
                    lb_UserTime.ForeColor = Color.Red;
                }
                else
                {
                    lb_UserTime.Text = Properties.Resources.lb_UserTime + Constant.LoginUser.member_date.ToString("yyyy-MM-dd");
                }
                // The sorter has to be in place before LoadScaleLibrary, because that method ends
                // with listView1.Sort().
                sorter = new DataTransfer.myClass.ListViewSort();
                listView1.ListViewItemSorter = sorter;

                LoadScaleLibrary();
            }
            catch (Exception err)
            {
                // Errors are only written to the console, and the event subscriptions below still
                // run even if loading failed.
                Console.WriteLine(err.ToString());
            }
            Constant.OnUserChange += new d_UserChange(Constant_OnUserChange);
            Constant.OnGetServerDataCompleted += new d_getServerDataCompleted(Constant_OnGetServerDataCompleted);
            // Constant's events are static, so the handlers are removed on Disposed to stop a
            // disposed control from being called or kept referenced.
            this.Disposed += new EventHandler(uc_Scale_Server_Disposed);
        }

        void Constant_OnGetServerDataCompleted(ServerDataType type)
        {
            try
            {
                // Only the ScaleInfo data type refreshes this list. Other completions are ignored.
                if (type == ServerDataType.ScaleInfo)
                {
                    LoadScaleLibrary();
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err.ToString());
            }
        }

        void uc_Scale_Server_Disposed(object sender, EventArgs e)
        {
            // Removing with a new delegate works because delegate equality compares the target
            // object and method.
            Constant.OnUserChange -= new d_UserChange(Constant_OnUserChange);
            Constant.OnGetServerDataCompleted -= new d_getServerDataCompleted(Constant_OnGetServerDataCompleted);
        }

        /// <summary>
        /// Only a non-null user refreshes the labels, and the values are read from
        /// Constant.LoginUser rather than from u; texts are replaced, not appended.
        /// </summary>
        private void Constant_OnUserChange(DataTransfer.WebReference.web_user u)
        {
            if (u != null)
            {
                lb_UserName.Text = Properties.Resources.lb_UserName + Constant.LoginUser.showname;
                if (Constant.LoginUser.member_isTimeout)
                {
                    lb_UserTime.Text = Properties.Resources.Err_MemberDate;
                    lb_UserTime.ForeColor = Color.Red;
                }
                else
                {
                    lb_UserTime.Text = Properties.Resources.lb_UserTime + Constant.LoginUser.member_date.ToString("yyyy-MM-dd");
                }
            }
        }

        /// <summary>
        /// Clears and rebuilds the list from Constant.ScaleInfos, keeping only entries with
        /// IsSystem == 1; each row gets nine cells, one per column, in column order.
        /// </summary>
        private void LoadScaleLibrary()
        {
            DataTransfer.WebReference.ScaleInfo[] infos = Constant.ScaleInfos;
            int iNo = 0;
            listView1.Items.Clear();

            foreach (DataTransfer.WebReference.ScaleInfo si in infos)
            {
                if (si.IsSystem == 1)
                {
                    iNo++;

                    ListViewItem item;
                    // Constant.isZhcn picks the Chinese group name and description; otherwise the
                    // default fields are used.
                    if (Constant.isZhcn)
                    {
                        item = listView1.Items.Add(si.GroupName_zh);
                    }
                    else
                    {

                        item = listView1.Items.Add(si.GroupName);
                    }
                    // Needed so the red ForeColor set on the VIP cell is shown instead of the row
                    // style.
                    item.UseItemStyleForSubItems = false;
                    
                    item.SubItems.Add(si.ScaleName);
                    if (Constant.isZhcn)
                    {
                        item.SubItems.Add(si.ScaleDes_zh);
                    }
                    else
                    {
                        item.SubItems.Add(si.ScaleDes);
                    }
                    item.SubItems.Add(si.ScaleUnitName);
                    double minVal = si.RefractiveIndexL;
                    double maxVal = si.RefractiveIndexR;
                    
                    // Stored values are offsets from 1.33 in units of 0.00001: RefractiveIndexL
                    // 300 gives 300 / 100000 + 1.33 = 1.33300, printed with five decimals.
                    minVal = minVal / 100000 + 1.33;
                    maxVal = maxVal / 100000 + 1.33;
                    string szTmp = minVal.ToString("f5") + " - " + maxVal.ToString("f5");
                    item.SubItems.Add(szTmp);
                    string szVal = si.ScaleL.ToString("f0") + " - " + si.ScaleR.ToString("f0");
                    // ScalePoint is the number of decimal places: ScaleL 1234 with ScalePoint 1
                    // gives 1234 / 10 = 123.4, printed as "123.4"; with 0 the whole-number text
                    // from the previous line stays.
                    if (si.ScalePoint > 0)
                    {
                        minVal = si.ScaleL / Math.Pow(10, si.ScalePoint);
                        maxVal = si.ScaleR / Math.Pow(10, si.ScalePoint);
                        szVal = minVal.ToString("f" + si.ScalePoint.ToString()) + " - " + maxVal.ToString("f" + si.ScalePoint.ToString());
                    }
                    
                    
                    item.SubItems.Add(szVal);
                    if (si.IsTC == 1)
                    {
                        item.SubItems.Add(Properties.Resources.info_Has);
                    }
                    else
                    {
                        item.SubItems.Add("");
                    }
                    // Inside this branch IsSystem is already 1, so the provider cell gets
                    // info_Yuanchang.
                    if (si.IsSystem == 1)
                    {
                        item.SubItems.Add(Properties.Resources.info_Yuanchang);
                    }
                    else
                    {
                        item.SubItems.Add(si.UserName);
                    }
                    
                    {
                        if (si.vip_level > 0)
                        {
                            ListViewItem.ListViewSubItem lvsi = item.SubItems.Add("VIP" + si.vip_level.ToString());
                            // A scale that needs a higher VIP level than the logged-in user has is
                            // marked in red.
                            if (si.vip_level > Constant.LoginUser.vip_level)
                            {
                                lvsi.ForeColor = Color.Red;
                            }
                        }
                        else
                        {
                            item.SubItems.Add("");
                        }
                    }
                    // The Tag keeps the full ScaleInfo for the row.
                    item.Tag = si;
                }
            }
            // Sorts using the sorter's current Col and Desc, so a reload keeps the user's chosen
            // order.
            listView1.Sort();
        }

        private void bt_recharge_Click(object sender, EventArgs e)
        {
            // The exchange control is placed just right of the left panel, where the hidden list
            // had been.
            int num = p_Left.Width;

            // add a control
            uc_Exchange uei = new uc_Exchange();
            this.Controls.Add(uei);

            // calculate its new location
            uei.Location = new System.Drawing.Point(num, 0);
            listView1.Visible = false;
            // When the exchange control is disposed, uc_Disposed shows the list again.
            uei.Disposed += new EventHandler(uc_Disposed);
        }

        private void uc_Disposed(object sender, EventArgs e)
        {
            listView1.Visible = true;
        }

        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            int col = sorter.Col;
            bool desc = sorter.Desc;
            int newCol = e.Column;
            // Clicking the current sort column flips direction; clicking another column sorts it
            // ascending.
            if (col == newCol)
            {
                desc = !desc;
                sorter.Desc = desc;
                listView1.Sort();
            }
            else
            {
                sorter.Col = newCol;
                sorter.Desc = false;
                desc = false;
                listView1.Sort();

            }
            foreach (ColumnHeader ch in listView1.Columns)
            {
                string hs = ch.Text;
                // Arrows are appended as a space plus the arrow, so removing the last two
                // characters restores the header text; the arrow is never at index 0, hence the >
                // 0 test.
                if (hs.IndexOf("▲") > 0 || hs.IndexOf("▼") > 0)
                {
                    hs = hs.Substring(0, hs.Length - 2);
                    ch.Text = hs;
                }
            }
            ColumnHeader colTmp = listView1.Columns[e.Column];
            string sTmp = colTmp.Text;
            if (desc == false)
            {
                sTmp += " ▲";
            }
            else
            {
                sTmp += " ▼";
            }
            colTmp.Text = sTmp;
        }

        private void bt_Export_Click(object sender, EventArgs e)
        {
            // An empty list exports nothing and shows no dialog.
            if (listView1.Items.Count <= 0)
            {
                return;
            }
            Aspose.Cells.Workbook ms = null;
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "Excel (*.xls)|*.xls";
                sfd.FileName = "scaledata";
                if (sfd.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    if (Constant.isZhcn)
                    {
                        // The workbook is loaded from a template next to the executable, chosen by
                        // language, and the filled copy is saved under the chosen name.
                        ms = new Aspose.Cells.Workbook(Application.StartupPath + @"\ScaleList_cn.xls");
                    }
                    else
                    {
                        ms = new Aspose.Cells.Workbook(Application.StartupPath + @"\ScaleList.xls");
                    }
                    Aspose.Cells.Cells cs = ms.Worksheets[0].Cells;

                    // List row i goes to sheet row i + 1, leaving the template's first row in
                    // place.
                    for (int i = 0; i < listView1.Items.Count; i++)
                    {
                        for (int j = 0; j < listView1.Columns.Count; j++)
                        {
                            // List columns 0 to 6 go to sheet columns 1 to 7, column 7 (data
                            // provider) is skipped, and column 8 (VIP) goes to sheet column 8,
                            // right after column 6's data.
                            if (j != 7)
                            {
                                if (j < 7)
                                {
                                    cs[i + 1, j + 1].PutValue(listView1.Items[i].SubItems[j].Text);
                                }
                                else
                                {
                                    cs[i + 1, j].PutValue(listView1.Items[i].SubItems[j].Text);
                                }
                            }
                        }
                    }
                    ms.Save(sfd.FileName);
                    MessageBox.Show("OK.");
                }
                sfd.Dispose();
            }
            catch (Exception err)
            {
                // Any failure while loading, filling or saving is logged and reported with a
                // generic message.
                Console.WriteLine(err.ToString());
                MessageBox.Show("Error export data.");
                return;
            }
        }
    }
}
