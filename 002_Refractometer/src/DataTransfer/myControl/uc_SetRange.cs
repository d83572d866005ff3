/*
 * Edits a working list of the user's ranges, one list-box line each, and writes the whole list
 * back with the web service's saveUserRangeListAsync. Update adds or changes the range for the
 * scale picked in the combo box, and Delete removes the selected line. Neither changes
 * Constant.user_Ranges itself; only a successful save replaces it with the working list and starts
 * a reload.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataTransfer.WebReference;

namespace DataTransfer.myControl
{
    /// <summary>
    /// Edits the user's ranges (scale, lower and upper limit) and saves them through the web service. Back, or a
    /// successful save, gives the main window its navigation back and disposes this panel, so uc_Measurement
    /// redraws its range labels.
    /// </summary>
    public class uc_SetRange : UserControl
    {
        Formain m_MainForm;
        /// <summary>
        /// The list is new, but its range objects are the ones Constant.user_Ranges holds. Changing
        /// an existing range's limits with Update is therefore seen there at once; adding and
        /// deleting are not.
        /// </summary>
        List<web_user_setRange> m_Ranges = new List<web_user_setRange>(Constant.user_Ranges);
        ListBox lst_Range = new ListBox() { Dock = DockStyle.Fill, IntegralHeight = false };
        ComboBox cb_Scale = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        TextBox tx_Min = new TextBox() { Width = 70 }, tx_Max = new TextBox() { Width = 70 };
        Button bt_Save;

        public uc_SetRange(Formain frm)
        {
            m_MainForm = frm;
            BackColor = Color.White;
            // Only the scales the member's VIP level allows can be chosen, as in the scale list of uc_Device_Scale.
            foreach (WebReference.ScaleInfo si in Constant.ScaleInfos)
            {
                // With no logged-in user, every scale is offered.
                if (Constant.LoginUser == null || si.vip_level <= Constant.LoginUser.vip_level)
                    cb_Scale.Items.Add(si);
            }
            // Names the WebReference.ScaleInfo property shown for each combo item.
            cb_Scale.DisplayMember = Constant.isZhcn ? "ScaleName_zh" : "ScaleName";
            bt_Save = NewButton(Properties.Resources.btn_Save, bt_Save_Click);
            FlowLayoutPanel p = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 70 };
            p.Controls.AddRange(new Control[] {
                new Label() { Text = Properties.Resources.lb_ScaleName, AutoSize = true }, cb_Scale,
                new Label() { Text = Properties.Resources.lb_RangeLower, AutoSize = true }, tx_Min,
                new Label() { Text = Properties.Resources.lb_RangeUpper, AutoSize = true }, tx_Max,
                NewButton(Properties.Resources.btn_Update, bt_Update_Click), NewButton(Properties.Resources.btn_Del, bt_Del_Click),
                bt_Save, NewButton(Properties.Resources.btn_Back, bt_Back_Click) });
            Controls.Add(lst_Range);
            Controls.Add(p);
            lst_Range.SelectedIndexChanged += new EventHandler(lst_Range_SelectedIndexChanged);
            ShowRanges();
            Constant.interfaceService.saveUserRangeListCompleted += new saveUserRangeListCompletedEventHandler(interfaceService_saveUserRangeListCompleted);
            this.Disposed += delegate { Constant.interfaceService.saveUserRangeListCompleted -= new saveUserRangeListCompletedEventHandler(interfaceService_saveUserRangeListCompleted); };
        }

        Button NewButton(string text, EventHandler click)
        {
            Button b = new Button() { Text = text, AutoSize = true };
            b.Click += click;
            return b;
        }

        void ShowRanges()
        {
            lst_Range.Items.Clear();
            foreach (web_user_setRange r in m_Ranges)
            {
                // The format comes from the range's ScalePoint. With ScalePoint 2 it is "f2", so
                // limits 1.5 and 30 show as "1.50 ~ 30.00" followed by the unit name.
                string f = "f" + r.ScalePoint.ToString();
                lst_Range.Items.Add((Constant.isZhcn ? r.ScaleName_zh : r.ScaleName) + "   " + r.uMin.ToString(f) + " ~ " + r.uMax.ToString(f) + r.ScaleUnitName);
            }
        }

        void lst_Range_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lst_Range.SelectedIndex < 0) return;
            // Lines are built in m_Ranges order, so the selected index addresses the same range.
            // The scale is selected only if it is among those the combo offers.
            web_user_setRange r = m_Ranges[lst_Range.SelectedIndex];
            foreach (WebReference.ScaleInfo si in cb_Scale.Items)
            {
                if (si.ID == r.scale_id) cb_Scale.SelectedItem = si;
            }
            tx_Min.Text = r.uMin.ToString();
            tx_Max.Text = r.uMax.ToString();
        }

        /// <summary>
        /// Sets the limits of the chosen scale's range, adding the range if the user has none for that scale.
        /// </summary>
        void bt_Update_Click(object sender, EventArgs e)
        {
            WebReference.ScaleInfo si = cb_Scale.SelectedItem as WebReference.ScaleInfo;
            double min, max;
            if (si == null) return;
            // Both limits must parse and the upper must not be below the lower. Otherwise the
            // failing box gets focus and nothing changes; equal limits are accepted.
            if (!double.TryParse(tx_Min.Text.Trim(), out min)) { tx_Min.Focus(); return; }
            if (!double.TryParse(tx_Max.Text.Trim(), out max) || max < min) { tx_Max.Focus(); return; }
            // Matching on scale id keeps at most one range per scale through this path.
            web_user_setRange r = m_Ranges.Find(x => x.scale_id == si.ID);
            if (r == null)
            {
                // The scale's span is ScaleL and ScaleR divided by 10 to the ScalePoint: ScaleR
                // 8500 with ScalePoint 2 gives an upper end of 85. The current value starts at
                // that minimum.
                double k = Math.Pow(10, si.ScalePoint);
                r = new web_user_setRange() { scale_id = si.ID, ScaleName = si.ScaleName, ScaleName_zh = si.ScaleName_zh, ScaleUnit = si.ScaleUnit,
                    ScaleUnitName = si.ScaleUnitName, ScalePoint = si.ScalePoint, scaleMin = si.ScaleL / k, scaleMax = si.ScaleR / k, curValueStr = "" };
                r.curValue = r.scaleMin;
                if (Constant.LoginUser != null) r.uId = Constant.LoginUser.id;
                m_Ranges.Add(r);
            }
            r.uMin = min;
            r.uMax = max;
            ShowRanges();
        }

        void bt_Del_Click(object sender, EventArgs e)
        {
            if (lst_Range.SelectedIndex < 0) return;
            // The list box mirrors m_Ranges, so the selected index removes the matching range.
            m_Ranges.RemoveAt(lst_Range.SelectedIndex);
            ShowRanges();
        }

        void bt_Save_Click(object sender, EventArgs e)
        {
            // The button stays disabled until the completion arrives; the array sent is a snapshot
            // of the list at this moment.
            bt_Save.Enabled = false;
            bt_Save.Text = Properties.Resources.btn_Saving;
            Constant.interfaceService.saveUserRangeListAsync(m_Ranges.ToArray(), this);
        }

        void interfaceService_saveUserRangeListCompleted(object sender, saveUserRangeListCompletedEventArgs e)
        {
            // Only this panel's save is handled. A failed call or a false result leaves the panel
            // open with its edits.
            if (e.UserState != this) return;
            bt_Save.Enabled = true;
            bt_Save.Text = Properties.Resources.btn_Save;
            if (e.Error != null || !e.Result)
            {
                MessageBox.Show(Properties.Resources.Err_Network);
                return;
            }
            // The saved list is shown at once; the reload brings the ids the service gave the new ranges.
            Constant.user_Ranges = m_Ranges.ToArray();
            Constant.interfaceService.getUserRangeListAsync(Constant.user_Ranges);
            // Closing goes through Back, which also unhooks this handler through the Disposed
            // event.
            bt_Back_Click(sender, e);
        }

        void bt_Back_Click(object sender, EventArgs e)
        {
            m_MainForm.bCanClick = true;
            this.Dispose();
        }
    }
}
