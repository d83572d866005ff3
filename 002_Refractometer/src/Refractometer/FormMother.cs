/*
 * Main MDI window of the refractometer program, built on DevExpress bars. On load it shows the
 * version and the user, ticks the current language and hides the debug button for non-admins. It
 * then tries to open each serial port until the instrument answers, reads the sensor's pixel count
 * into the shared RefractometerInstance and fills the status bar. Toolbar buttons bring up one
 * maximized child form per screen, reusing it if it is already open. A WMI helper reports
 * unplugged ports so the connection can be closed. Exit paths confirm first and stop any running
 * active measurement, and a language change restarts the application.
 */
namespace Refractometer
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using Globalization;
    using Popups;
    using Refractometer.GlobalClass;
    using Refractometer.Utils;
    using Refractometer.Views;
    using Refractometer.Xmls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO.Ports;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Tools;
    using WebAPI;
    using WebAPI.Tables;

    /// <summary>
    /// 主窗体
    /// </summary>
    public class FormMother : BaseForm
    {
        #region 定义私有变量
        /// <summary>
        /// Raises SerialPortRemoved with the removed port's name; the handler is attached in
        /// FormMother_Load, so removals are only reported after the form has loaded.
        /// </summary>
        private readonly SerialPortWmiHelper wmiHelper = new SerialPortWmiHelper();
        //语言选择事件是否取消
        private bool eventCancel = false;
        #endregion
        #region 初始化
        public FormMother()
        {
            InitializeComponent();

            // UserPaint, AllPaintingInWmPaint and DoubleBuffer are set together so the window
            // paints through a buffer. UpdateStyles applies the new flags to the already created
            // control.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();

            // Application.ThreadException is a static event, so this catches unhandled exceptions
            // on the UI thread for the whole application. With a handler attached, WinForms shows
            // this message box and keeps running instead of showing its default error dialog.
            Application.ThreadException += Application_ThreadException;
        }

        private void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            XtraMessageBox.Show(e.Exception.Message, MultiLanguage.ToMultiLanguage("程序异常"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Compares against each MDI child's Name, which must match the child form's designer Name,
        /// for example "FormMain". On a match it maximizes and focuses that form and returns true,
        /// so the caller skips creating a second copy. Returns false when no child has that name.
        /// </summary>
        private bool checkChildFrmExist(string childFrmName)
        {
            foreach (var frm in this.MdiChildren)
            {
                if (frm.Name == childFrmName)
                {
                    if (frm.WindowState != FormWindowState.Maximized)
                    {
                        frm.WindowState = FormWindowState.Maximized;
                    }
                    frm.Activate();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// async void, so exceptions after the first await only reach the catch below and never the
        /// caller. The language switch leaves both items unticked for any value other than en_US or
        /// zh_CN.
        /// </summary>
        private async void FormMother_Load(object sender, EventArgs e)
        {
            //版本号
            this.Text += GlobalSettings.ApplyInfo.VersionInfo;
            lb_Welcome.Caption = string.Format(MultiLanguage.ToMultiLanguage("欢迎你,{0}"), GlobalParaMeter.UserName);
            var lang = GlobalSettings.ApplySetting.Language;
            switch (lang)
            {
                case EnumLanguage.en_US:
                    barButton_English.Checked = true;
                    break;
                case EnumLanguage.zh_CN:
                    barButton_Chinese.Checked = true;
                    break;
            }
            try
            {
                if (!GlobalParaMeter.IsAdmin)
                {
                    btn_Debug.Visibility = BarItemVisibility.Never;
                }
                //注册串口拔出事件
                wmiHelper.SerialPortRemoved += SerialPort_SerialPortRemoved;

                //关闭加载提示
                Invoke(new Action(() =>
                {
                    // The loading prompt is closed before the serial scan, so the window is usable
                    // while the ports are tried. The finally block closes it again on every path.
                    LoadingHelper.CloseLoading();
                }));
                // When no port opens, nothing is written and the status labels keep the designer's
                // "(未连接)" captions.
                if (await AutoConnection())
                {
                    // Item2 of the sensor info result carries NumberOfPixels. It is stored on the
                    // shared RefractometerInstance for the other forms to use, and it is only read
                    // after a port has opened.
                    RefractometerInstance.PixelNum = (await RefractometerInstance.Refractometer.ReadSensorInfo()).Item2.NumberOfPixels;
                    ShowDeviceInfo(true);
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
            finally
            {
                LoadingHelper.CloseLoading();
            }
        }

        /// <summary>
        /// Both branches rewrite both status labels. When connected, the model and serial number
        /// are read from RefractometerInstance, so it must already hold an open device.
        /// </summary>
        void ShowDeviceInfo(bool isConnected)
        {
            if (isConnected)
            {
                lb_DisplayModel.Caption = MultiLanguage.ToMultiLanguage("仪器型号:") + RefractometerInstance.DisplayModel;
                lb_DeviceSN.Caption = MultiLanguage.ToMultiLanguage("仪器序列号:") + RefractometerInstance.SerialNumber;
            }
            else
            {
                lb_DisplayModel.Caption = MultiLanguage.ToMultiLanguage("仪器型号:(未连接)");
                lb_DeviceSN.Caption = MultiLanguage.ToMultiLanguage("仪器序列号:(未连接)");
            }
        }

        /// <summary>
        /// Tries ports in the order GetPortNames returns them, always at 115200 baud, and stops at
        /// the first Open that reports true; that port stays open. Example: with COM1 and COM3, if
        /// COM1 fails and COM3 opens, the result is true and COM3 is the connection. With no ports
        /// the result is false.
        /// </summary>
        async Task<bool> AutoConnection()
        {
            string[] portNames = SerialPort.GetPortNames();
            foreach (string portName in portNames)
            {
                if (await RefractometerInstance.Refractometer.Open(portName, 115200))
                {
                    return true;
                }
            }
            return false;
        }

        private void SerialPort_SerialPortRemoved(object sender, string e)
        {
            // Only the port currently in use counts; removing any other port, or any removal while
            // disconnected, is ignored.
            if (RefractometerInstance.IsConnected && RefractometerInstance.ConnectName == e)
            {
                try
                {
                    //串口拔出，提示设备已断开并关闭连接
                    XtraMessageBox.Show(MultiLanguage.ToMultiLanguage("设备已断开连接"));
                    // The link is closed before the labels change, so the status bar only shows
                    // "(未连接)" once Close has returned without throwing.
                    RefractometerInstance.Refractometer.Close();
                    ShowDeviceInfo(false);
                }
                catch (Exception ex)
                {

                    ShowErrorMessage(ex);
                }
            }
        }

        private async void FormMother_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering No cancels the close and leaves everything as it was.
            if (XtraMessageBox.Show(MultiLanguage.ToMultiLanguage("您确定要关闭窗体吗？"), MultiLanguage.ToMultiLanguage("确认"), MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }
            // A running active measurement is sent a stop command before exit. The close is
            // cancelled before the await, since the handler returns there; it is made again once
            // the stop succeeds, and if the stop fails the user is told and the window stays.
            if (GlobalParaMeter.IsActiveMeasurementing)
            {
                e.Cancel = true;
                ShowLoading(this, MultiLanguage.ToMultiLanguage("检测到正在进行主动测量，正在关闭中..."), 0);
                if (await RefractometerInstance.Refractometer.SendStopActiveMeasurement())
                {
                    LoadingHelper.CloseLoading();
                    // The handler is detached before Close so the second close neither asks again
                    // nor re-runs the measurement check.
                    this.FormClosing -= this.FormMother_FormClosing;
                    this.Close();
                }
                else
                {
                    ShowMessage(MultiLanguage.ToMultiLanguage("主动模式测量关闭失败，请重试"));
                    return;
                }
            }
        }

        /// <summary>
        /// Application.Exit ends the message loop, which also ends any other open windows such as
        /// modal dialogs.
        /// </summary>
        private void FormMother_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        #endregion

        #region 菜单、按钮区
        /// <summary>
        /// The four toolbar handlers share one pattern: highlight the clicked button, reuse an
        /// existing child of that name, or else create it as a maximized MDI child. The loading
        /// prompt stays up from before the child is built until after Show.
        /// </summary>
        private void btn_Main_Click(object sender, ItemClickEventArgs e)
        {
            BarLargeButtonItem_ItemClick(sender, e);
            if (!checkChildFrmExist("FormMain"))
            {
                ShowLoading(this, MultiLanguage.ToMultiLanguage("加载中"), 0);
                FormMain formMain = new FormMain()
                {
                    WindowState = FormWindowState.Maximized,
                    MdiParent = this
                };
                formMain.Show();
                LoadingHelper.CloseLoading();
            }
        }

        private void btn_DingBiao_Click(object sender, ItemClickEventArgs e)
        {
            BarLargeButtonItem_ItemClick(sender, e);
            if (!checkChildFrmExist("FormScaling"))
            {
                ShowLoading(this, MultiLanguage.ToMultiLanguage("加载中"), 0);
                FormScaling formScaling = new FormScaling()
                {
                    WindowState = FormWindowState.Maximized,
                    MdiParent = this
                };
                formScaling.Show();
                LoadingHelper.CloseLoading();
            }
        }

        private void btn_Setting_Click(object sender, ItemClickEventArgs e)
        {
            BarLargeButtonItem_ItemClick(sender, e);
            if (!checkChildFrmExist("FormSetting"))
            {
                ShowLoading(this, MultiLanguage.ToMultiLanguage("加载中"), 0);
                FormSetting formSetting = new FormSetting()
                {
                    WindowState = FormWindowState.Maximized,
                    MdiParent = this
                };
                formSetting.Show();
                LoadingHelper.CloseLoading();
            }
        }

        private void btn_Debug_Click(object sender, ItemClickEventArgs e)
        {
            BarLargeButtonItem_ItemClick(sender, e);
            if (!checkChildFrmExist("FormDebug"))
            {
                ShowLoading(this, MultiLanguage.ToMultiLanguage("加载中"), 0);
                FormDebug formDebug = new FormDebug()
                {
                    WindowState = FormWindowState.Maximized,
                    MdiParent = this
                };
                formDebug.Show();
                LoadingHelper.CloseLoading();
            }
        }

        /// <summary>
        /// A new modal FormConnect is created on each click. Its connect and close events rewrite
        /// the status labels, so the bar follows connections made or closed in that dialog.
        /// </summary>
        private void btn_Connect_Click(object sender, ItemClickEventArgs e)
        {
            FormConnect formConnect = new FormConnect();
            formConnect.DeviceConnectEvent += () => { ShowDeviceInfo(true); };
            formConnect.DeviceCloseEvent += () => { ShowDeviceInfo(false); };
            formConnect.ShowDialog();
        }
        #endregion

        /// <summary>
        /// 检查更新
        /// </summary>
        private void btn_CheckUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The call returns a message string and hands back the version through out. Only
                // an empty message together with a non-null version opens the upgrade form.
                string returnValue = SystemApi.GetCheckUpdate(GlobalSettings.ApplyInfo.PlatformCode, GlobalSettings.ApplyInfo.BuildVersion, out Versions vResult);
                if (string.IsNullOrEmpty(returnValue) && vResult != null)
                {
                    VersionUpdate vUpdate = new VersionUpdate();
                    vUpdate.ShowUpgradeProgramForm(vResult);
                }
                else
                {
                    // Any non-empty message or null version result ends here as well.
                    ShowMessage(MultiLanguage.ToMultiLanguage("当前已是最新版本"));
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only written to the console, so the user sees no message when the
                // check throws.
                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Same steps as FormMother_FormClosing, but the confirmation and stop happen before Close
        /// is called. If the stop fails the method returns and the window stays open.
        /// </summary>
        private async void btn_Close_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (XtraMessageBox.Show(MultiLanguage.ToMultiLanguage("您确定要关闭窗体吗？"), MultiLanguage.ToMultiLanguage("确认"), MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            if (GlobalParaMeter.IsActiveMeasurementing)
            {
                ShowLoading(this, MultiLanguage.ToMultiLanguage("检测到正在进行主动测量，正在关闭中..."), 0);
                if (await RefractometerInstance.Refractometer.SendStopActiveMeasurement())
                {
                    LoadingHelper.CloseLoading();
                }
                else
                {
                    ShowMessage(MultiLanguage.ToMultiLanguage("主动模式测量关闭失败，请重试"));
                    return;
                }
            }
            // Confirmed and stopped above, so the window closes without asking again.
            this.FormClosing -= this.FormMother_FormClosing;
            this.Close();
        }

        private void btn_about_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormAbout formAbout = new FormAbout();
            formAbout.ShowDialog();
        }

        /// <summary>
        /// 菜单栏按钮事件
        /// </summary>
        private void BarLargeButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only BarLargeButtonItem entries are touched. The clicked one turns LightGray and
            // every other large button becomes Transparent, so at most one toolbar button is
            // highlighted. Menu and check items keep their look.
            foreach (var item in barManager1.Items)
            {
                if (item is BarLargeButtonItem btn)
                {
                    if (btn == e.Item)
                    {
                        btn.Appearance.BackColor = Color.LightGray;
                    }
                    else
                    {
                        btn.Appearance.BackColor = Color.Transparent;  // 其他按钮恢复默认颜色
                    }
                }
            }
        }

        /// <summary>
        /// Bound to CheckedChanged of both language items, so it also fires when code below sets
        /// Checked; eventCancel makes those nested calls return at once. The items are matched by
        /// their exact captions "简体中文" and "English", and the stored language by its enum name.
        /// </summary>
        private void barCheckItem_LangChanged(object sender, ItemClickEventArgs e)
        {
            if (eventCancel)
                return;

            var lang = GlobalSettings.ApplySetting.Language;
            var langStr = lang.ToString();
            var isNewLanguage = false;
            switch (e.Item.Caption)
            {
                case "简体中文":
                    if (langStr != "zh_CN")
                    {
                        isNewLanguage = true;
                    }
                    else
                    {
                        // Picking the language already in use would untick its item; setting
                        // Checked back keeps one item ticked, and the nested event returns early
                        // because isNewLanguage stays false.
                        barButton_Chinese.Checked = true;
                    }
                    break;
                case "English":
                    if (langStr != "en_US")
                    {
                        isNewLanguage = true;
                    }
                    else
                    {
                        barButton_English.Checked = true;
                    }
                    break;
            }
            if (isNewLanguage)
            {
                //切换语言将重启软件，是否确认切换？
                if (XtraMessageBox.Show(MultiLanguage.ToMultiLanguage("切换语言将重启软件，是否确认切换?"), MultiLanguage.ToMultiLanguage("确认"), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // eventCancel stays true while the ticks are reset, so the Checked changes
                    // below do not re-enter this handler.
                    eventCancel = true;
                    barButton_Chinese.Checked = false;
                    barButton_English.Checked = false;
                    var setting = GlobalSettings.ApplySetting;
                    switch (e.Item.Caption)
                    {
                        case "简体中文":
                            setting.Language = EnumLanguage.zh_CN;
                            barButton_Chinese.Checked = true;
                            break;
                        case "English":
                            setting.Language = EnumLanguage.en_US;
                            barButton_English.Checked = true;
                            break;

                    }
                    // The changed setting is written back through the ApplySetting setter before
                    // RestartApplication. eventCancel is cleared before the restart call.
                    GlobalSettings.ApplySetting = setting;
                    eventCancel = false;
                    ApplicationHelper.RestartApplication();
                }
                else
                {
                    // On Cancel the ticks are rebuilt from the stored language, undoing the click,
                    // again with eventCancel set so these assignments raise no nested handling.
                    eventCancel = true;
                    lang = GlobalSettings.ApplySetting.Language;
                    switch (lang)
                    {
                        case EnumLanguage.en_US:
                            barButton_English.Checked = true;
                            barButton_Chinese.Checked = false;
                            break;
                        case EnumLanguage.zh_CN:
                            barButton_Chinese.Checked = true;
                            barButton_English.Checked = false;
                            break;
                    }
                    eventCancel = false;
                }
            }
        }

        public delegate void WuzhiList();

        #region 窗体设计器生成的代码
        /// <summary>
        /// Container for designer components; barManager1 is created in it and released by Dispose.
        /// </summary>
        private IContainer components;
        private ToolStripMenuItem 串口设置ToolStripMenuItem;
        private BarManager barManager1;
        private Bar bar3;
        private BarStaticItem lb_Welcome;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private Bar bar1;
        private BarLargeButtonItem btn_Main;
        private BarLargeButtonItem btn_Scaling;
        private BarLargeButtonItem btn_Setting;
        private BarLargeButtonItem btn_Debug;
        private BarLargeButtonItem btn_ConnectInfo;
        private Bar bar4;
        private BarStaticItem lb_DisplayModel;
        private Bar bar2;
        private BarSubItem barSubItem1;
        private BarButtonItem btn_CheckUpdate;
        private BarSubItem barSubItem2;
        private BarButtonItem btn_Close;
        private BarButtonItem btn_about;
        private BarSubItem barSubItem_Lang;
        private BarButtonItem btn_Lang;
        private BarToggleSwitchItem barToggleSwitchItem1;
        private BarCheckItem barButton_Chinese;
        private BarCheckItem barButton_English;
        private BarStaticItem lb_DeviceSN;

        /// <summary>
        /// Disposes the components container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the bar manager with bar1 as the main toolbar, bar3 as the status bar holding the
        /// welcome, model and serial labels, and bar2 as the top menu, then wires every click,
        /// CheckedChanged and form event. The form is set as an MDI container, which the child
        /// screens need. The language captions set here are the strings barCheckItem_LangChanged
        /// switches on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMother));
            this.串口设置ToolStripMenuItem = new ToolStripMenuItem();
            this.barManager1 = new BarManager(this.components);
            this.bar3 = new Bar();
            this.lb_Welcome = new BarStaticItem();
            this.lb_DisplayModel = new BarStaticItem();
            this.bar1 = new Bar();
            this.btn_Main = new BarLargeButtonItem();
            this.btn_Scaling = new BarLargeButtonItem();
            this.btn_Setting = new BarLargeButtonItem();
            this.btn_Debug = new BarLargeButtonItem();
            this.btn_ConnectInfo = new BarLargeButtonItem();
            this.bar2 = new Bar();
            this.barSubItem2 = new BarSubItem();
            this.btn_Close = new BarButtonItem();
            this.barSubItem1 = new BarSubItem();
            this.btn_CheckUpdate = new BarButtonItem();
            this.barSubItem_Lang = new BarSubItem();
            this.barButton_Chinese = new BarCheckItem();
            this.barButton_English = new BarCheckItem();
            this.btn_about = new BarButtonItem();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.btn_Lang = new BarButtonItem();
            this.barToggleSwitchItem1 = new BarToggleSwitchItem();
            this.bar4 = new Bar();
            this.lb_DeviceSN = new BarStaticItem();
            ((ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // 串口设置ToolStripMenuItem
            // 
            this.串口设置ToolStripMenuItem.Name = "串口设置ToolStripMenuItem";
            this.串口设置ToolStripMenuItem.Size = new Size(83, 21);
            this.串口设置ToolStripMenuItem.Text = "串口设置(&S)";
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowHtmlText = true;
            this.barManager1.AllowItemAnimatedHighlighting = false;
            this.barManager1.AllowMdiChildButtons = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new Bar[] {
            this.bar3,
            this.bar1,
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new BarItem[] {
            this.lb_Welcome,
            this.btn_Main,
            this.btn_Scaling,
            this.btn_Setting,
            this.btn_Debug,
            this.btn_ConnectInfo,
            this.lb_DisplayModel,
            this.barSubItem1,
            this.btn_CheckUpdate,
            this.btn_about,
            this.barSubItem2,
            this.btn_Close,
            this.btn_Lang,
            this.barSubItem_Lang,
            this.barToggleSwitchItem1,
            this.barButton_Chinese,
            this.barButton_English,
            this.lb_DeviceSN});
            this.barManager1.MainMenu = this.bar1;
            this.barManager1.MaxItemId = 22;
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.lb_Welcome),
            new LinkPersistInfo(this.lb_DisplayModel),
            new LinkPersistInfo(this.lb_DeviceSN)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // lb_Welcome
            // 
            this.lb_Welcome.Caption = "欢迎你";
            this.lb_Welcome.Id = 0;
            this.lb_Welcome.Name = "lb_Welcome";
            // 
            // lb_DisplayModel
            // 
            this.lb_DisplayModel.Caption = "仪器型号: (未连接)";
            this.lb_DisplayModel.Id = 8;
            this.lb_DisplayModel.Name = "lb_DisplayModel";
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.btn_Main),
            new LinkPersistInfo(this.btn_Scaling),
            new LinkPersistInfo(this.btn_Setting),
            new LinkPersistInfo(this.btn_Debug),
            new LinkPersistInfo(this.btn_ConnectInfo)});
            this.bar1.OptionsBar.MultiLine = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // btn_Main
            // 
            this.btn_Main.Caption = "首页";
            this.btn_Main.Id = 2;
            this.btn_Main.ImageOptions.SvgImage = Properties.Resources.bo_address;
            this.btn_Main.Name = "btn_Main";
            this.btn_Main.ItemClick += new ItemClickEventHandler(this.btn_Main_Click);
            // 
            // btn_Scaling
            // 
            this.btn_Scaling.Caption = "定标";
            this.btn_Scaling.Id = 3;
            this.btn_Scaling.ImageOptions.Image = Properties.Resources.pagesetup_32x32;
            this.btn_Scaling.ImageOptions.LargeImage = Properties.Resources.pagesetup_32x32;
            this.btn_Scaling.Name = "btn_Scaling";
            this.btn_Scaling.ItemClick += new ItemClickEventHandler(this.btn_DingBiao_Click);
            // 
            // btn_Setting
            // 
            this.btn_Setting.Caption = "仪器设置";
            this.btn_Setting.Id = 4;
            this.btn_Setting.ImageOptions.Image = Properties.Resources.properties_32x32;
            this.btn_Setting.ImageOptions.LargeImage = Properties.Resources.properties_32x32;
            this.btn_Setting.Name = "btn_Setting";
            this.btn_Setting.ItemClick += new ItemClickEventHandler(this.btn_Setting_Click);
            // 
            // btn_Debug
            // 
            this.btn_Debug.Caption = "仪器调试";
            this.btn_Debug.Id = 5;
            this.btn_Debug.ImageOptions.Image = Properties.Resources.groupfieldcollection_32x32;
            this.btn_Debug.ImageOptions.LargeImage = Properties.Resources.groupfieldcollection_32x32;
            this.btn_Debug.Name = "btn_Debug";
            this.btn_Debug.ItemClick += new ItemClickEventHandler(this.btn_Debug_Click);
            // 
            // btn_ConnectInfo
            // 
            this.btn_ConnectInfo.Caption = "连接信息";
            this.btn_ConnectInfo.Id = 6;
            this.btn_ConnectInfo.ImageOptions.Image = Properties.Resources.pageinfo_32x32;
            this.btn_ConnectInfo.ImageOptions.LargeImage = Properties.Resources.pageinfo_32x32;
            this.btn_ConnectInfo.Name = "btn_ConnectInfo";
            this.btn_ConnectInfo.ItemClick += new ItemClickEventHandler(this.btn_Connect_Click);
            // 
            // bar2
            // 
            this.bar2.BarName = "Custom 4";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.barSubItem2),
            new LinkPersistInfo(this.barSubItem1),
            new LinkPersistInfo(this.btn_about)});
            this.bar2.Text = "Custom 4";
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "设置";
            this.barSubItem2.Id = 13;
            this.barSubItem2.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.btn_Close)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // btn_Close
            // 
            this.btn_Close.Caption = "退出";
            this.btn_Close.Id = 14;
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.ItemClick += new ItemClickEventHandler(this.btn_Close_ItemClick);
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "帮助";
            this.barSubItem1.Id = 9;
            this.barSubItem1.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.btn_CheckUpdate),
            new LinkPersistInfo(this.barSubItem_Lang)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // btn_CheckUpdate
            // 
            this.btn_CheckUpdate.Caption = "检查更新";
            this.btn_CheckUpdate.Id = 10;
            this.btn_CheckUpdate.Name = "btn_CheckUpdate";
            this.btn_CheckUpdate.ItemClick += new ItemClickEventHandler(this.btn_CheckUpdate_ItemClick);
            // 
            // barSubItem_Lang
            // 
            this.barSubItem_Lang.Caption = "语言";
            this.barSubItem_Lang.Id = 16;
            this.barSubItem_Lang.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.barButton_Chinese),
            new LinkPersistInfo(this.barButton_English)});
            this.barSubItem_Lang.Name = "barSubItem_Lang";
            // 
            // barButton_Chinese
            // 
            this.barButton_Chinese.Caption = "简体中文";
            this.barButton_Chinese.Id = 18;
            this.barButton_Chinese.Name = "barButton_Chinese";
            this.barButton_Chinese.CheckedChanged += new ItemClickEventHandler(this.barCheckItem_LangChanged);
            // 
            // barButton_English
            // 
            this.barButton_English.Caption = "English";
            this.barButton_English.Id = 20;
            this.barButton_English.Name = "barButton_English";
            this.barButton_English.CheckedChanged += new ItemClickEventHandler(this.barCheckItem_LangChanged);
            // 
            // btn_about
            // 
            this.btn_about.Caption = "关于";
            this.btn_about.Id = 11;
            this.btn_about.Name = "btn_about";
            this.btn_about.ItemClick += new ItemClickEventHandler(this.btn_about_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new Size(1229, 103);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 670);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new Size(1229, 38);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 103);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new Size(0, 567);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(1229, 103);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new Size(0, 567);
            // 
            // btn_Lang
            // 
            this.btn_Lang.Caption = "语言";
            this.btn_Lang.Id = 15;
            this.btn_Lang.Name = "btn_Lang";
            // 
            // barToggleSwitchItem1
            // 
            this.barToggleSwitchItem1.Caption = "简体中文";
            this.barToggleSwitchItem1.Id = 17;
            this.barToggleSwitchItem1.Name = "barToggleSwitchItem1";
            // 
            // bar4
            // 
            this.bar4.BarName = "Custom 5";
            this.bar4.DockCol = 0;
            this.bar4.DockRow = 2;
            this.bar4.DockStyle = BarDockStyle.Top;
            this.bar4.Text = "Custom 5";
            // 
            // lb_DeviceSN
            // 
            this.lb_DeviceSN.Caption = "仪器序列号: (未连接)";
            this.lb_DeviceSN.Id = 21;
            this.lb_DeviceSN.Name = "lb_DeviceSN";
            // 
            // FormMother
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1229, 708);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.Icon = ((Icon)(resources.GetObject("FormMother.IconOptions.Icon")));
            this.IconOptions.Image = ((Image)(resources.GetObject("FormMother.IconOptions.Image")));
            this.IsMdiContainer = true;
            this.Name = "FormMother";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "折光仪";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.FormMother_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.FormMother_FormClosed);
            this.Load += new EventHandler(this.FormMother_Load);
            ((ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
