/*
 * A dialog that picks a serial port and baud rate and connects or disconnects the single shared
 * instrument in RefractometerInstance. On load it lists the system's port names and preselects the
 * current connection, or the first port and a 115200 default. A successful connect stores the
 * sensor's pixel count and then raises DeviceConnectEvent. Disconnect closes the port and raises
 * DeviceCloseEvent. After every attempt, ShowState refreshes the status label and enables only the
 * button that fits the current connection state.
 */
using System;
using System.IO.Ports;
using System.Linq;
using Globalization;
using Refractometer.GlobalClass;
using Refractometer.Views;

namespace Refractometer
{
    /// <summary>
    /// 连接信息: choose the port and baud, connect or disconnect the instrument
    /// </summary>
    public partial class FormConnect : BaseForm
    {
        /// <summary>
        /// 设备已连接
        /// </summary>
        public event Action DeviceConnectEvent;

        /// <summary>
        /// 设备已断开
        /// </summary>
        public event Action DeviceCloseEvent;

        public FormConnect()
        {
            InitializeComponent();
        }

        private void FormConnect_Load(object sender, EventArgs e)
        {
            string[] ports = SerialPort.GetPortNames();
            cb_Port.Properties.Items.AddRange(ports);
            // With no ports present, FirstOrDefault gives null, so the box stays empty and a
            // connect attempt stops at the incomplete-input message.
            cb_Port.EditValue = RefractometerInstance.IsConnected ? RefractometerInstance.ConnectName : ports.FirstOrDefault();
            // A Baud of 0 means no port has been opened yet. In that case 115200 is used, which is
            // also the first entry in the baud list.
            cb_Baud.EditValue = (RefractometerInstance.Baud > 0 ? RefractometerInstance.Baud : 115200).ToString();
            ShowState();
        }

        private void ShowState()
        {
            // Model and serial number are read from the connected instrument's info. The
            // not-connected text is shown otherwise.
            lb_State.Text = RefractometerInstance.IsConnected
                ? MultiLanguage.ToMultiLanguage("仪器型号:") + RefractometerInstance.DisplayModel + "  " + MultiLanguage.ToMultiLanguage("仪器序列号:") + RefractometerInstance.SerialNumber
                : MultiLanguage.ToMultiLanguage("仪器型号:(未连接)");
            btn_Connect.Enabled = !RefractometerInstance.IsConnected;
            btn_Close.Enabled = RefractometerInstance.IsConnected;
        }

        private async void btn_Connect_Click(object sender, EventArgs e)
        {
            string port = cb_Port.EditValue?.ToString();
            // The baud box has its text editor disabled, so the parse fails only when nothing is
            // selected.
            if (string.IsNullOrEmpty(port) || !int.TryParse(cb_Baud.EditValue?.ToString(), out int baud))
            {
                ShowMessage("参数填写不完整");
                return;
            }
            try
            {
                ShowLoading(this, "加载中", 0);
                if (await RefractometerInstance.Refractometer.Open(port, baud))
                {
                    // PixelNum is set before DeviceConnectEvent so that handlers of the event
                    // already see the new count. It is the second element of the returned tuple.
                    RefractometerInstance.PixelNum = (await RefractometerInstance.Refractometer.ReadSensorInfo()).Item2.NumberOfPixels;
                    DeviceConnectEvent?.Invoke();
                    Popups.LoadingHelper.CloseLoading();
                }
                else
                {
                    ShowMessage("连接失败");
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
            // Runs after success, failure or an exception, so the buttons always match the real
            // connection state.
            ShowState();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            RefractometerInstance.Refractometer.Close();
            DeviceCloseEvent?.Invoke();
            ShowState();
        }
    }
}
