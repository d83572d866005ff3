using System;
using System.Drawing;
using System.Windows.Forms;
using DataTransfer.myControl;

namespace DataTransfer
{
    /// <summary>
    /// The main window: a bar with the pages and the device port, and below it one page at a time inside
    /// a container panel, where the pages lay their overlays. Texts come from Properties.Resources, whose
    /// culture Program sets before this window is made.
    /// </summary>
    public partial class Formain : Form
    {
        /// <summary>
        /// False while a page is busy (writing scales) or shows an overlay; the bar does nothing until it
        /// is true again.
        /// </summary>
        public bool bCanClick = true;

        private Panel p_Page = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
        private ComboBox cb_Port = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        private Button bt_Connect = new Button { AutoSize = true };
        private Label lb_State = new Label { AutoSize = true, Padding = new Padding(0, 7, 0, 0) };
        private Func<Control> m_ShowPage;

        public Formain()
        {
            Text = "Refractometer - " + (Constant.LoginUser != null ? Constant.LoginUser.showname : "");
            Icon = Properties.Resources.bitbug_favicon;
            ClientSize = new Size(1100, 650);
            StartPosition = FormStartPosition.CenterScreen;
            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 46, Padding = new Padding(4), BackColor = Constant.lightBlue };
            bar.Controls.Add(navButton(Properties.Resources.btn_Measure, () => new uc_Measurement(this)));
            bar.Controls.Add(navButton(Properties.Resources.lb_ScaleManage, () => new uc_Device_Scale(this)));
            bar.Controls.Add(navButton(Properties.Resources.lb_Clouddata, () => new uc_Scale_Server()));
            bar.Controls.Add(navButton(Properties.Resources.lb_Dataview, () => new uc_Data(this)));
            bar.Controls.Add(new Label { Text = Properties.Resources.lb_Port, AutoSize = true, Padding = new Padding(30, 7, 0, 0) });
            bar.Controls.Add(cb_Port);
            bar.Controls.Add(bt_Connect);
            bar.Controls.Add(lb_State);
            Controls.Add(p_Page);
            Controls.Add(bar);

            cb_Port.DropDown += (s, e) => fillPorts();
            bt_Connect.Click += bt_Connect_Click;
            FormClosed += (s, e) => CloseDevice();
            fillPorts();
            showState("");
            showPage(() => new uc_Measurement(this));
        }

        private Button navButton(string text, Func<Control> page)
        {
            Button bt = new Button { Text = text, AutoSize = true, Height = 34 };
            bt.Click += (s, e) => showPage(page);
            return bt;
        }

        /// <summary>
        /// Replaces the page (and any overlay on it) with a new one, unless navigation is blocked.
        /// </summary>
        private void showPage(Func<Control> page)
        {
            if (!bCanClick) return;
            m_ShowPage = page;
            while (p_Page.Controls.Count > 0) p_Page.Controls[0].Dispose();
            p_Page.Controls.Add(page());
        }

        private void fillPorts()
        {
            object sel = cb_Port.SelectedItem;
            cb_Port.Items.Clear();
            cb_Port.Items.AddRange(GetPortList());
            if (sel != null && cb_Port.Items.Contains(sel)) cb_Port.SelectedItem = sel;
            else if (cb_Port.Items.Count > 0) cb_Port.SelectedIndex = 0;
        }

        private void showState(string text)
        {
            bool connected = m_CurDevice != null && m_CurDevice.isConnected;
            bt_Connect.Text = connected ? Properties.Resources.btn_DisConnect : Properties.Resources.btn_Connect;
            cb_Port.Enabled = !connected;
            lb_State.Text = text;
        }

        private void bt_Connect_Click(object sender, EventArgs e)
        {
            if (!bCanClick) return;
            if (m_CurDevice != null && m_CurDevice.isConnected)
            {
                CloseDevice();
                showState(Properties.Resources.txt_PortClosed);
            }
            else if (cb_Port.SelectedItem != null)
            {
                Cursor = Cursors.WaitCursor;
                bool ok = OpenDevice(cb_Port.SelectedItem.ToString());
                Cursor = Cursors.Default;
                showState(ok ? Properties.Resources.txt_PortOpened + " " + m_CurDevice.仪表编号 : Properties.Resources.Err_OpenPort);
            }
            // The pages read the device when they load.
            showPage(m_ShowPage);
        }
    }
}
