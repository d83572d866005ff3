/*
 * Builds a panel of labelled rows for the instrument's parameters and fills them from the
 * DeviceInfo it is given. On Save, it sends a 参数设置 command through the main window's SendData and
 * checks the reply from GetData. It then sends a 参数查询 command to read the values back. The
 * read-back values are copied into the same DeviceInfo and shown again, so the panel and the
 * shared device object show what the device holds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataTransfer.myControl
{
    /// <summary>
    /// Device parameter panel laid over uc_Measurement: writes the instrument's parameters with 参数设置 and
    /// reads them back with 参数查询. Closing it gives the main window its clicks back and disposes it.
    /// </summary>
    public class uc_DevSetparameter : UserControl
    {
        Formain m_MainForm;
        DeviceInfo m_Device;
        /// <summary>
        /// The 0 to 255 ranges fit the byte fields that Save writes, and the 4mA/20mA boxes span
        /// the short range, so the casts in Save keep the entered number.
        /// </summary>
        NumericUpDown nu_AutoTimes = Num(0, 255), nu_Address = Num(0, 255), nu_4mA = Num(short.MinValue, short.MaxValue), nu_20mA = Num(short.MinValue, short.MaxValue);
        ComboBox cb_Scale = List(), cb_Lang = List(), cb_Baud = List();
        /// <summary>
        /// Vertical position of the next row. Row adds 32 per row from 50, so eight rows end at 50
        /// + 8*32 = 306 and the two buttons sit at 316.
        /// </summary>
        int y = 50;

        public uc_DevSetparameter(Formain frm, DeviceInfo dev)
        {
            m_MainForm = frm;
            m_Device = dev;
            BackColor = Color.White;
            Controls.Add(new Label { Text = Properties.Resources.lb_DeviceSetting, Location = new Point(20, 15), AutoSize = true, Font = new Font(Font.FontFamily, 12f, FontStyle.Bold) });
            // With no device, the serial label is empty and showParameters is skipped, so the
            // controls keep their defaults.
            Row(Properties.Resources.lb_SerialNO, new Label { Text = dev == null ? "" : dev.仪表编号, AutoSize = true });
            Row(Constant.isZhcn ? "自动测量次数" : "Auto measurements", nu_AutoTimes);
            Row(Properties.Resources.lb_SelectScale, cb_Scale);
            Row(Constant.isZhcn ? "标尺名称显示" : "Scale names", cb_Lang);
            Row(Constant.isZhcn ? "设备地址" : "Device address", nu_Address);
            Row(Properties.Resources.lb_Port, cb_Baud);
            Row("4mA", nu_4mA);
            Row("20mA", nu_20mA);
            Button bt_Save = new Button { Text = Properties.Resources.btn_Save_setting, Location = new Point(140, y + 10), Size = new Size(100, 30) };
            Button bt_Back = new Button { Text = Properties.Resources.btn_Back, Location = new Point(260, y + 10), Size = new Size(100, 30) };
            bt_Save.Click += bt_Save_Click;
            bt_Back.Click += delegate { m_MainForm.bCanClick = true; Dispose(); };
            Controls.Add(bt_Save);
            Controls.Add(bt_Back);

            cb_Lang.Items.AddRange(new object[] { "English", "中文", "English(中文)" });
            cb_Baud.Items.AddRange(Constant.ComBaudListName);
            // There is one entry per scale slot, numbered from 1. A slot past the device's
            // valid-scale list, or a scale with a negative position, shows only its number, e.g.
            // "3: ". List index i is the scale position Save sends.
            for (int i = 0; i < uc_Device_Scale.MAXScaleCount; i++)
            {
                ScaleInfo s = dev != null && i < dev.有效刻线.Count ? dev.有效刻线[i] : null;
                cb_Scale.Items.Add((i + 1) + ": " + (s != null && s.position >= 0 ? s.刻线名称 : ""));
            }
            if (dev != null) showParameters();
        }

        static NumericUpDown Num(int min, int max) { return new NumericUpDown { Minimum = min, Maximum = max, Width = 120 }; }
        static ComboBox List() { return new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 }; }

        void Row(string text, Control c)
        {
            Controls.Add(new Label { Text = text, Location = new Point(20, y + 3), Size = new Size(115, 20) });
            c.Location = new Point(140, y);
            Controls.Add(c);
            y += 32;
        }

        void showParameters()
        {
            nu_AutoTimes.Value = m_Device.自动测量次数;
            // The scale position and the language flag are clamped to the last entry. With 16
            // entries, a position of 20 selects index 15, and a language flag of 5 selects index
            // 2.
            cb_Scale.SelectedIndex = Math.Min((int)m_Device.当前刻线位置, cb_Scale.Items.Count - 1);
            cb_Lang.SelectedIndex = Math.Min((int)m_Device.中英文显示标志, 2);
            nu_Address.Value = m_Device.设备地址;
            cb_Baud.SelectedIndex = m_Device.波特率;
            nu_4mA.Value = m_Device.对应数值4mA;
            nu_20mA.Value = m_Device.对应数值20mA;
        }

        private void bt_Save_Click(object sender, EventArgs e)
        {
            // Saving needs a connected device; otherwise only a message is shown and nothing is
            // sent.
            if (m_Device == null || !m_Device.isConnected)
            {
                MessageBox.Show(Properties.Resources.Err_SelectDevice);
                return;
            }
            try
            {
                // Each numeric box is narrowed to the byte or short of its field, and each combo
                // box's selected index is sent as its code.
                Protocol.ParamSet ps = new Protocol.ParamSet();
                ps.自动测量次数 = (byte)nu_AutoTimes.Value;
                ps.当前刻线位置 = (byte)cb_Scale.SelectedIndex;
                ps.中英文显示标志 = (byte)cb_Lang.SelectedIndex;
                ps.设备地址 = (byte)nu_Address.Value;
                ps.波特率 = (byte)cb_Baud.SelectedIndex;
                ps.对应数值4mA = (short)nu_4mA.Value;
                ps.对应数值20mA = (short)nu_20mA.Value;
                byte[] buf = Protocol.Protocol.GetSendCommand(Protocol.Protocol.ProtocolType.参数设置, ps);
                m_MainForm.SendData(buf, buf.Length);
                object obj = null;
                // The reply must parse as a 参数设置 answer; anything else stops here with the
                // set-error message and the device object untouched.
                if (Protocol.Protocol.CheckCommand(m_MainForm.GetData(), ref obj) != Protocol.Protocol.ProtocolType.参数设置)
                {
                    MessageBox.Show(Properties.Resources.Err_SetdeviceParam);
                    return;
                }
                // The device now talks at the rate it was given.
                m_Device.波特率 = ps.波特率;

                // Read back; only the parameters are taken over, the scales read at connect stay.
                buf = Protocol.Protocol.GetSendCommand(Protocol.Protocol.ProtocolType.参数查询, null);
                m_MainForm.SendData(buf, buf.Length);
                if (Protocol.Protocol.CheckCommand(m_MainForm.GetData(), ref obj) != Protocol.Protocol.ProtocolType.参数查询)
                {
                    MessageBox.Show(Properties.Resources.Err_GetDeviceData);
                    return;
                }
                // For a 参数查询 reply, CheckCommand hands back a Protocol.DeviceInfo through obj.
                Protocol.DeviceInfo di = (Protocol.DeviceInfo)obj;
                m_Device.自动测量次数 = di.自动测量次数;
                m_Device.当前刻线位置 = di.当前刻线位置;
                m_Device.中英文显示标志 = di.中英文显示标志;
                m_Device.设备地址 = di.设备地址;
                m_Device.对应数值4mA = di.对应数值4mA;
                m_Device.对应数值20mA = di.对应数值20mA;
                // The panel shows what the device holds now; a value it did not take is an error.
                showParameters();
                // Baud rate is not compared; it is the one value already taken from ps rather than
                // from the reply.
                if (di.自动测量次数 != ps.自动测量次数 || di.当前刻线位置 != ps.当前刻线位置 || di.中英文显示标志 != ps.中英文显示标志
                    || di.设备地址 != ps.设备地址 || di.对应数值4mA != ps.对应数值4mA || di.对应数值20mA != ps.对应数值20mA)
                {
                    MessageBox.Show(Properties.Resources.Err_SetdeviceParam);
                }
            }
            catch (Exception ex)
            {
                // An exception from sending, reading or the cast is written to the console and
                // reported as a set error. Device fields copied before it keep their new values.
                Console.WriteLine(ex.ToString());
                MessageBox.Show(Properties.Resources.Err_SetdeviceParam);
            }
        }
    }
}
