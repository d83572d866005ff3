/*
 * Runs one device's measurement page. A measure click sends a command on a worker thread through
 * the main form, and SetDeviceInfo brings the decoded reply back to the UI thread. There it scales
 * the raw values, shows them with setMesureData and asks the web service for per-scale results.
 * The completion handler stores those in Constant.user_Ranges, lays out the scale labels with
 * setRangeLabel and enables Save. Saving posts one row per range, and its completion fetches the
 * history again; lb_Scalename_Click draws that history from m_savedDatas for the selected scale.
 * The service events subscribed in the Load handler are removed again in the Disposed handler.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using DataClass;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;

using DataTransfer.WebReference;
using DataClass.Model;
using DataTransfer.Protocol;

namespace DataTransfer.myControl
{
    public partial class uc_Measurement : UserControl
    {
        /// <summary>
        /// The setter writes through to lb_RecordName, but code that sets m_RecordName or the label
        /// directly (loadUserRange_Basic, bt_deleteRecord_Click) changes only one of the two.
        /// </summary>
        public string RecordName
        {
            get { return m_RecordName; }
            set 
            { 
                m_RecordName = value;
                lb_RecordName.Text = value;
            }
        }
        string m_RecordName = Properties.Resources.txt_NewRecord;
        /// <summary>
        /// Starts as an empty array, so lb_Scalename_Click can loop over it before the first
        /// history reply arrives.
        /// </summary>
        WebReference.user_saveddata[] m_savedDatas = new DataTransfer.WebReference.user_saveddata[0];

        Formain m_MainForm;
        /// <summary>
        /// Always held in degrees Celsius: a Fahrenheit device reading is converted before it is
        /// stored here, and only the display switches units.
        /// </summary>
        double m_Temperature = 0; //温度
        /// <summary>
        /// Already divided by 10 to the power of the device's decimal count, so it holds the real
        /// index and not the raw integer.
        /// </summary>
        double m_RefractiveIndex = 0;//折射率
        /// <summary>
        /// Set by a valid reading and cleared when Save is pressed. It gates bt_SaveData_Click and
        /// is set again when a save fails.
        /// </summary>
        bool m_bMesure = false;
        /// <summary>
        /// True shows the temperature in ℃ and false in ℉. It is seeded from sys_Parameter and
        /// written back there by the two unit labels.
        /// </summary>
        public bool bUseSheshidu;
        /// <summary>
        /// The scale label last selected with a range in its Tag, reused to redraw the dial and
        /// chart after each refresh.
        /// </summary>
        System.Windows.Forms.Label curScale;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="frm">程序主窗体</param>
        public uc_Measurement(Formain frm)
        {
            // The shared unit preference is read before the controls exist, so the Load handler
            // can colour the unit labels to match.
            this.bUseSheshidu = DataClass.sys_Parameter.bUseSheshidu;
            this.m_MainForm = frm;
            InitializeComponent();
            // Overrides the designer's Window background colour.
            this.BackColor = Color.Transparent;

            //load language resource.
            lb_RecordName.Text = Properties.Resources.txt_NewRecord;
            label2.Text = Properties.Resources.lb_Temperature;
            label6.Text = Properties.Resources.lb_Refractivity;
            bt_Setup.Text = Properties.Resources.btn_Setup;
            bt_Device_Setup.Text = Properties.Resources.btn_Device_Setup; 
            bt_Calibration.Text = Properties.Resources.btn_Calibration;
            bt_Measure.Text = Properties.Resources.btn_Measure;
            bt_SaveData.Text = Properties.Resources.btn_Save;

            // The legend stays blank until lb_Scalename_Click fills it for a selected scale.
            lb_rangemin.Text = "";
            lb_rangemiddle.Text = "";
            lb_rangemax.Text = "";
        }

        private void uc_Measurement_Load(object sender, EventArgs e)
        {
            // The value labels are blank until a reading is available; the block below fills them
            // when the device already holds one.
            lb_Temperature.Text = "";
            lb_RefractiveIndex.Text = "";
            
            m_bMesure = false;
            // Save stays disabled until a reading and its scale results have both arrived.
            bt_SaveData.Enabled = false;
            // The designer marks ℃ in red, so the colours are swapped only when the stored
            // preference is Fahrenheit.
            if (!this.bUseSheshidu)
            {
                lb_Sheshidu.ForeColor = Color.Black;
                lb_Huashidu.ForeColor = Color.Red;
            }
            if (m_MainForm.m_CurDevice != null && m_MainForm.m_CurDevice.isMeasurement)
            {
                // A new control's fields start at zero, so the stored reading is converted as in
                // SetDeviceInfo before it is shown.
                MesureInfo mi = m_MainForm.m_CurDevice.mi;
                // Example: 测量值 13330 with 小数点位数 4 gives 1.3330, and 温度测量值 250 gives 25.0. If bit 0
                // of 温度单位 is set, a raw 770 (77.0 ℉) becomes (77 − 32) × 5 / 9 = 25.0 ℃.
                m_RefractiveIndex = mi.测量值 / Math.Pow(10, mi.小数点位数);
                m_Temperature = mi.温度测量值 / 10.0;
                if ((mi.温度单位 & 0x01) == 1)
                {
                    m_Temperature = (m_Temperature - 32) * 5 / 9;
                }
                setMesureData(mi);
            }
            // Going through the property updates the heading label as well.
            this.RecordName = Constant.currentSaveDataName;
            // These handlers sit on a shared service object, so each of them must be removed again
            // in uc_Measurement_Disposed. Otherwise the service keeps calling into a disposed
            // control.
            Constant.interfaceService.execUserScaleInfoCompleted += new execUserScaleInfoCompletedEventHandler(interfaceService_execUserScaleInfoCompleted);
            Constant.interfaceService.saveUserDeviceDataCompleted += new saveUserDeviceDataCompletedEventHandler(interfaceService_saveUserDeviceDataCompleted);
            Constant.interfaceService.getUserDeviceData_ShowCompleted += new getUserDeviceData_ShowCompletedEventHandler(interfaceService_getUserDeviceData_ShowCompleted);
            Constant.OnGetServerDataCompleted += new d_getServerDataCompleted(Constant_OnGetServerDataCompleted);
            this.Disposed += new EventHandler(uc_Measurement_Disposed);
            // Defaults to the first label, so the first history reply has a scale to draw.
            curScale = lb_Scalename1;
            // Also starts the history request whose reply fills m_savedDatas.
            setRangeLabel();
        }

        /// <summary>
        /// 加载用户配置的范围列表
        /// </summary>
        void loadUserRange_Basic()
        {
            //加载上次编辑的名称
            string sn = DataSave.GetDeviceDataLastName();
            // A previously edited record name replaces the current one only when one is stored.
            if(sn!="")
            {
                m_RecordName = sn;
                lb_RecordName.Text = sn;
            }
            if (m_MainForm.m_CurDevice != null)
            {
                //加载本地范围数据
                List<DataClass.Model.web_user_setRange> localdata = DataClass.DataSave.getUserRangeList();
                List<DataTransfer.WebReference.web_user_setRange> userRanges = new List<DataTransfer.WebReference.web_user_setRange>();
                // Keeps only the locally stored ranges whose ScaleName matches one of the current
                // device's valid scales. Each kept range starts with curValue at scaleMin.
                foreach (DataClass.Model.web_user_setRange lr in localdata)
                {
                    
                    bool fond = false;
                    foreach (ScaleInfo si in m_MainForm.m_CurDevice.有效刻线)
                    {
                        if (lr.ScaleName.Equals(si.刻线名称))
                        {
                            fond = true;
                            break;
                        }
                    }
                    if (fond)
                    {
                        DataTransfer.WebReference.web_user_setRange r = new DataTransfer.WebReference.web_user_setRange();
                        r.Id = (uint)lr.Id;
                        r.uId = (uint)lr.uId;
                        r.ScaleName = lr.ScaleName;
                        r.ScaleName_zh = lr.ScaleName_zh;
                        r.ScaleUnit = (int)lr.ScaleUnit;
                        r.ScaleUnitName = lr.ScaleUnitName;
                        r.ScalePoint = (int)lr.ScalePoint;
                        r.scaleMin = lr.scaleMin;
                        r.scaleMax = lr.scaleMax;
                        r.uMin = lr.uMin;
                        r.uMax = lr.uMax;
                        r.curValue = r.scaleMin;
                        userRanges.Add(r);
                    }
                }
                //如果没有设置过本地的范围数据时
                if (userRanges.Count == 0)
                {
                    // Runs only when no stored range matched. It builds one range per named valid
                    // scale and skips names already added.
                    foreach (ScaleInfo si in m_MainForm.m_CurDevice.有效刻线)
                    {
                        if (!String.IsNullOrEmpty(si.刻线名称))
                        {
                            //过滤重复的刻线名称
                            bool fond = false;
                            foreach (DataTransfer.WebReference.web_user_setRange r1 in userRanges)
                            {
                                if (r1.ScaleName.Equals(si.刻线名称))
                                {
                                    fond = true;
                                    break;
                                }
                            }
                            if (fond)
                            {
                                continue;
                            }

                            // A scale with no stored range gets one derived from the device:
                            // limits 0 and 8500 with 刻线小数点 2 give 0.00 to 85.00. uMin and uMax
                            // then default to that full span.
                            DataClass.Model.web_user_setRange curSR = DataClass.DataSave.getUserRange(si.刻线名称);
                            if (curSR == null)
                            {
                                curSR = new DataClass.Model.web_user_setRange();
                                curSR.ScaleName = si.刻线名称;
                                // An empty 刻线中文名称 falls back to 刻线名称, so ScaleName_zh is never
                                // left empty by this branch.
                                curSR.ScaleName_zh = si.刻线中文名称.Length == 0 ? si.刻线名称 : si.刻线中文名称;
                                curSR.ScaleUnit = (long)si.刻线单位;
                                curSR.ScalePoint = (long)si.刻线小数点;
                                curSR.scaleMin = (double)si.刻线值下限 / Math.Pow(10, si.刻线小数点);
                                curSR.scaleMax = (double)si.刻线值上限 / Math.Pow(10, si.刻线小数点);
                                curSR.uMin = curSR.scaleMin;
                                curSR.uMax = curSR.scaleMax;

                            }
                            DataTransfer.WebReference.web_user_setRange r = new DataTransfer.WebReference.web_user_setRange();
                            r.Id = (uint)curSR.Id;
                            r.uId = (uint)curSR.uId;
                            r.ScaleName = curSR.ScaleName;
                            r.ScaleName_zh = curSR.ScaleName_zh;
                            r.ScaleUnit = (int)curSR.ScaleUnit;
                            r.ScaleUnitName = curSR.ScaleUnitName;
                            r.ScalePoint = (int)curSR.ScalePoint;
                            r.scaleMin = curSR.scaleMin;
                            r.scaleMax = curSR.scaleMax;
                            r.uMin = curSR.uMin;
                            r.uMax = curSR.uMax;
                            r.curValue = r.scaleMin;
                            userRanges.Add(r);
                        }
                    }
                }

                // Copies the last reading's values into the rebuilt ranges by matching ScaleName,
                // so a rebuild keeps what the dial showed.
                if(Constant.user_Ranges != null)
                {
                    foreach (DataTransfer.WebReference.web_user_setRange r in Constant.user_Ranges)
                    {
                        foreach (DataTransfer.WebReference.web_user_setRange r1 in userRanges)
                        {
                            if(r1.ScaleName == r.ScaleName)
                            {
                                r1.curValue = r.curValue;
                                r1.curValueStr = r.curValueStr;
                            }
                        }
                    }
                }

                // Replaces the shared array that setRangeLabel and bt_SaveData_Click read.
                Constant.user_Ranges = userRanges.ToArray();
            }
        }

        /// <summary>
        /// Removing a freshly built delegate still works, because delegate removal matches on
        /// target object and method rather than instance.
        /// </summary>
        private void uc_Measurement_Disposed(object sender, EventArgs e)
        {
            Constant.interfaceService.execUserScaleInfoCompleted -= new execUserScaleInfoCompletedEventHandler(interfaceService_execUserScaleInfoCompleted);
            Constant.interfaceService.saveUserDeviceDataCompleted -= new saveUserDeviceDataCompletedEventHandler(interfaceService_saveUserDeviceDataCompleted);
            Constant.interfaceService.getUserDeviceData_ShowCompleted -= new getUserDeviceData_ShowCompletedEventHandler(interfaceService_getUserDeviceData_ShowCompleted);
            Constant.OnGetServerDataCompleted -= new d_getServerDataCompleted(Constant_OnGetServerDataCompleted);
        }

        /// <summary>
        /// Other ServerDataType values are ignored. Exceptions are only written to the console, so
        /// the page keeps its previous labels.
        /// </summary>
        void Constant_OnGetServerDataCompleted(ServerDataType type)
        {
            try
            {
                if(type == ServerDataType.web_user_setRange)
                {
                    setRangeLabel();
                }
                else if (type == ServerDataType.user_SaveDataNames)
                {
                    this.RecordName = Constant.currentSaveDataName;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// A null result keeps the previous history. Otherwise the current scale is redrawn against
        /// the new data.
        /// </summary>
        void interfaceService_getUserDeviceData_ShowCompleted(object sender, getUserDeviceData_ShowCompletedEventArgs e)
        {
            try
            {
                if(e.Result!=null)
                {
                    m_savedDatas = e.Result;
                    if (curScale != null)
                    {
                        lb_Scalename_Click(this.curScale, null);
                    }
                }
                
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        //设置范围数据
        void setRangeLabel()
        {
            // Visible labels are packed left to right from x = 25 with a 2 px gap, so hidden ones
            // leave no hole: widths 100 and 80 give x = 25, 127, 209.
            int x = 25;
            int y = 476;
            // At most four labels exist, so ranges past index 3 get no label.
            for (int i = 0; i < 4; i++)
            {
                // Looks controls up by Name, so the designer names lb_Scalename1 to lb_Scalename4
                // must stay unchanged, with those labels added directly to this control.
                string key = "lb_Scalename" + (i + 1).ToString();
                // Expects Constant.user_Ranges to be non-null. Label i always shows range i, so an
                // unmatched range hides its own label and does not shift later ranges forward.
                if(i < Constant.user_Ranges.Length)
                {
                    DataTransfer.WebReference.web_user_setRange r = Constant.user_Ranges[i];
                    bool fond = false;
                    if (this.m_MainForm.m_CurDevice != null)
                    {
                        foreach (ScaleInfo si in this.m_MainForm.m_CurDevice.有效刻线)
                        {
                            // A range matches a valid scale by its English name, by its Chinese
                            // name against either scale name.
                            if (r.ScaleName == si.刻线名称 || r.ScaleName_zh == si.刻线名称 || r.ScaleName_zh == si.刻线中文名称)
                            {
                                fond = true;
                            }
                        }
                    }
                    
                    if (fond)
                    {
                        // Under the zh-CN culture the Chinese name is shown, and the English name
                        // otherwise.
                        if (Constant.CultureName.Equals("zh-CN"))
                        {
                            this.Controls[key].Text = Constant.user_Ranges[i].ScaleName_zh;
                        }
                        else
                        {
                            this.Controls[key].Text = Constant.user_Ranges[i].ScaleName;
                        }
                        this.Controls[key].Location = new System.Drawing.Point(x, y);
                        x += this.Controls[key].Width + 2;
                        // The Tag carries the range that lb_Scalename_Click reads to draw the
                        // legend, dial and chart.
                        this.Controls[key].Tag = Constant.user_Ranges[i];
                        this.Controls[key].Visible = true;
                    }
                    else
                    {
                        this.Controls[key].Visible = false;
                    }
                }
                else
                {
                    this.Controls[key].Visible = false;
                }
            }

            // Reselects the current scale only if its label is still shown after the relayout.
            System.Windows.Forms.Label lb = this.curScale;
            if (lb != null && lb.Visible)
            {
                lb_Scalename_Click(lb, null);
            }

            // chart1 is passed as the user state. The reply is handled by
            // interfaceService_getUserDeviceData_ShowCompleted.
            Constant.interfaceService.getUserDeviceData_ShowAsync(this.chart1); 
        }

        private void bt_SaveData_Click(object sender, EventArgs e)
        {
            // The flag is cleared before anything is sent. With no ranges nothing is posted, and a
            // further click shows the need-to-measure warning.
            if (m_bMesure)
            {
                m_bMesure = false;

                List<DataTransfer.WebReference.user_saveddata> svddata = new List<DataTransfer.WebReference.user_saveddata>();
                List<DataClass.Model.DeviceData> lvddata = new List<DataClass.Model.DeviceData>();

                // Builds one web row and one local row per range, each with the same record name,
                // device, temperature and refractive index.
                foreach (DataTransfer.WebReference.web_user_setRange r in Constant.user_Ranges)
                {
                    DataTransfer.WebReference.user_saveddata dt = new DataTransfer.WebReference.user_saveddata();
                    DataClass.Model.DeviceData lt = new DataClass.Model.DeviceData();
                    dt.RecordName = m_RecordName;
                    lt.RecordName = m_RecordName;
                    // m_CurDevice is non-null here, because m_bMesure is only set by SetDeviceInfo
                    // after it writes to m_CurDevice.
                    dt.DeviceID = m_MainForm.m_CurDevice.仪表编号;
                    lt.DeviceID = dt.DeviceID;
                    dt.Temperature = m_Temperature;
                    lt.Temperature = m_Temperature;
                    dt.RefractiveIndex = m_RefractiveIndex;
                    lt.RefractiveIndex = m_RefractiveIndex;
                    dt.scaleId = r.scale_id;
                    lt.ScaleName = r.ScaleName;
                    //浓度
                    dt.resultValue = r.curValue;
                    // Alarm strings are stored as out-of-range numbers: with scale 0 to 85, "HHH"
                    // saves 185 and "LLL" or "---" save −100. The chart skips such values when it
                    // scales and plots them at the floor. curValueStr must be non-null here.
                    if(r.curValueStr.Equals("HHH"))
                    {
                        dt.resultValue = r.scaleMax + 100;
                    }
                    else if(r.curValueStr.Equals("LLL") || r.curValueStr.Equals("---"))
                    {
                        dt.resultValue = r.scaleMin - 100;
                    }
                    lt.resultValue = dt.resultValue;

                    lt.CalcValue = r.curValueStr;
                    if (Constant.LoginUser != null)
                    {
                        dt.userId = Constant.LoginUser.id;
                    }
                    // Each timestamp comes from its own DateTime.Now call, so the two rows can
                    // differ slightly.
                    dt.LogTime = System.DateTime.Now;
                    lt.LogTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                    svddata.Add(dt);
                    lvddata.Add(lt);
                }

                if(svddata.Count > 0)
                {
                    // Passes this control as the user state. The outcome arrives in
                    // interfaceService_saveUserDeviceDataCompleted.
                    Constant.interfaceService.saveUserDeviceDataAsync(svddata.ToArray(), this);
                    
                    string[] devicedatas = Constant.user_SaveDataNames;
                    bool fond = false;
                    foreach (string s in devicedatas)
                    {
                        if (s.CompareTo(m_RecordName) == 0)
                        {
                            fond = true;
                            break;
                        }
                    }
                    // A new, non-empty record name is put at the front of the shared name list
                    // straight away, without waiting for the server.
                    if (!fond && m_RecordName!=null && m_RecordName.Length > 0)
                    {
                        List<string> lists = new List<string>();

                        lists.Add(m_RecordName);
                        foreach (string s in devicedatas)
                        {
                            lists.Add(s);
                        }
                        
                        Constant.user_SaveDataNames = lists.ToArray();
                    }

                    // The button stays disabled and shows the saving text until the completion
                    // handler restores it.
                    bt_SaveData.Enabled = false;
                    bt_SaveData.Text = Properties.Resources.btn_Saving;
                    return;
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.Warnning_NeedMesure);
            }
        }

        //webservice 消息
        void interfaceService_saveUserDeviceDataCompleted(object sender, saveUserDeviceDataCompletedEventArgs e)
        {
            try
            {
                // The label text is restored first, so it comes back even if a later step throws.
                bt_SaveData.Text = Properties.Resources.btn_Save;
                // On success, the chart history and the record name list are fetched again. On
                // failure, the measurement and Save are restored for another try.
                if (e.Result)
                {
                    MessageBox.Show(Properties.Resources.info_SaveOK);
                    //获得资料
                    Constant.interfaceService.getUserDeviceData_ShowAsync(this.chart1);
                    // The record name list is fetched again, so the names reflect what the server
                    // stored.
                    Constant.interfaceService.getUserDeviceDataRecordNameListAsync(Constant.user_SaveDataNames);
                }
                else
                {
                    m_bMesure = true;
                    bt_SaveData.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                // e.Result throws when the call itself failed: that save failed too.
                if (e.Error != null)
                {
                    m_bMesure = true;
                    bt_SaveData.Enabled = true;
                    MessageBox.Show(Properties.Resources.info_SaveError);
                }
            }
        }

        
        private void pic_RecordName_Click(object sender, EventArgs e)
        {
            // Opens a half-transparent black form, the size of the main form, as a dimming
            // backdrop. Its Shown event then opens FormSaveDialog on top of it.
            Form bkfrm = new Form()
            {
                BackColor = Color.Black,
                Opacity = 0.5,
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.CenterParent,
                Size = m_MainForm.Size,
                ShowInTaskbar = false,
                Tag = true
            };
            bkfrm.Shown += new EventHandler(frm_Shown);
            // Blocks until frm_FormClosed closes the backdrop after the save dialog is dismissed.
            bkfrm.ShowDialog(m_MainForm);
            bkfrm.Dispose();

        }

        void frm_Shown(object sender, EventArgs e)
        {
            // Tag carries the backdrop form, so frm_FormClosed can close it.
            FormSaveDialog frmsave = new FormSaveDialog(this)
            {
                Tag = sender,
                
            };
            frmsave.FormClosed += new FormClosedEventHandler(frm_FormClosed);
            frmsave.ShowDialog(m_MainForm);
            frmsave.Dispose();
        }

        void frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The dialog's Tag is the backdrop. Its own Tag goes from true to false before it
            // closes.
            Form bk = (Form)((Form)sender).Tag;
            bk.Tag = false;
            bk.Close();
        }


        private void bt_Measure_Click(object sender, EventArgs e)
        {
            try
            {
                bt_Measure.Text = Properties.Resources.btn_Measuring;
                // The button stays disabled until SetDeviceInfo re-enables it, on success or
                // failure, so only one exchange runs at a time.
                bt_Measure.Enabled = false;
                // The send and receive round trip runs on its own thread, so the UI thread is not
                // held while waiting for the device.
                Thread th = new Thread(new ThreadStart(sendCommandToDevice));
                th.Start();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        void sendCommandToDevice()
        {
            try
            {
                byte[] cmd = Protocol.Protocol.GetSendCommand(Protocol.Protocol.ProtocolType.测量, null);
                m_MainForm.SendData(cmd, cmd.Length);
                cmd = m_MainForm.GetData();
                object obj = new object();
                // CheckCommand returns the reply type and fills obj with the decoded payload.
                Protocol.Protocol.ProtocolType type = Protocol.Protocol.CheckCommand(cmd, ref obj);
                SetDeviceInfo(type, obj);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                // A failed exchange still resets the button and shows the error, unless the page
                // has been closed meanwhile.
                if (!this.IsDisposed)
                {
                    SetDeviceInfo(Protocol.Protocol.ProtocolType.无, null);
                }
            }
        }

        private delegate void d_SetDeviceInfo(Protocol.Protocol.ProtocolType type, object obj);
        /// <summary>
        /// Called from the worker thread, it re-enters itself on the UI thread through Invoke, and
        /// the worker waits for it to finish.
        /// </summary>
        private void SetDeviceInfo(Protocol.Protocol.ProtocolType type, object obj)
        {
            if (this.InvokeRequired)
            {
                d_SetDeviceInfo d = new d_SetDeviceInfo(SetDeviceInfo);
                this.Invoke(d, new object[] { type, obj });
                return;
            }

            bt_Measure.Text = Properties.Resources.btn_Measure;
            bt_Measure.Enabled = true;
            // A reply of another type or with no payload only shows the error. Any earlier reading
            // stays in place.
            if (type != Protocol.Protocol.ProtocolType.测量 || obj == null)
            {
                MessageBox.Show(Properties.Resources.Err_GetDeviceData);
                return;
            }
            MesureInfo mi = (MesureInfo)obj;
            // A non-positive 测量值 is rejected before anything is stored, so the previous reading
            // remains current.
            if (mi.测量值 <= 0)
            {
                MessageBox.Show(Properties.Resources.Err_MeasureResult);
                return;
            }
            
            // The reading is kept on the device object, so the unit toggles and a reloaded page
            // can redraw it.
            m_MainForm.m_CurDevice.mi = mi;
            m_MainForm.m_CurDevice.isMeasurement = true;

            m_bMesure = true;
            // The scale values shown so far belong to the previous reading, so Save waits for
            // this one's.
            bt_SaveData.Enabled = false;
            //处理小数点
            m_RefractiveIndex = mi.测量值;
            // Same scaling as in uc_Measurement_Load: divide the temperature by 10 and the index
            // by 10 to the power of 小数点位数.
            m_Temperature = mi.温度测量值;
            m_Temperature /= 10;
            m_RefractiveIndex /= Math.Pow(10, mi.小数点位数);
            //处理温度单位
            if ((mi.温度单位 & 0x01) == 1)
            {
                //**华氏度
                //摄氏度=((华氏温度℉-32)×5)/9
                m_Temperature = (m_Temperature - 32) * 5 / 9;
            }

            setMesureData(mi);
            //正确收到数据
            if (mi.光路测量报警状态 == 0 && mi.温度测量报警状态 == 0)
            {
                Constant.interfaceService.execUserScaleInfoAsync(m_RecordName, m_MainForm.m_CurDevice.仪表编号, m_Temperature, m_RefractiveIndex);
            }
            // The battery warning appears after the values are shown, whatever the alarm states.
            if (mi.电池报警状态 == 1)
            {
                MessageBox.Show(Properties.Resources.Warnning_Mesure);
            }
        }

        private void setMesureData(MesureInfo mi)
        {
            // Alarm codes 1, 2 and 3 show "HHH", "LLL" and "---" and keep the unit hidden. Any
            // other code shows the number.
            int decimals = mi.小数点位数;
            lb_TemperatureUnit.Visible = false;
            if (mi.温度测量报警状态 == 1)
            {
                lb_Temperature.Text = "HHH";
            }
            else if (mi.温度测量报警状态 == 2)
            {
                lb_Temperature.Text = "LLL";
            }
            else if (mi.温度测量报警状态 == 3)
            {
                lb_Temperature.Text = "---";
            }
            else
            {
                if (this.bUseSheshidu)
                {
                    lb_TemperatureUnit.Text = "℃";
                    lb_Temperature.Text = m_Temperature.ToString("f1");//处理小数点位数
                }
                else
                {
                    lb_TemperatureUnit.Text = "℉";
                    // Fahrenheit is derived from the stored Celsius value: 25.0 ℃ gives 77.0 ℉.
                    double temp = m_Temperature * 1.8 + 32;
                    lb_Temperature.Text = temp.ToString("f1");//处理小数点位数
                }
                lb_TemperatureUnit.Visible = true;
                // Placed 3 px to the right of the value label, whose AutoSize width already fits
                // the new text.
                lb_TemperatureUnit.Location = new Point(lb_Temperature.Location.X + lb_Temperature.Size.Width + 3, lb_TemperatureUnit.Location.Y);
            }
            lb_RefractiveIndexUnit.Visible = false;
            if (mi.光路测量报警状态 == 1)
            {
                lb_RefractiveIndex.Text = "HHH";
            }
            else if (mi.光路测量报警状态 == 2)
            {
                lb_RefractiveIndex.Text = "LLL";
            }
            else if (mi.光路测量报警状态 == 3)
            {
                lb_RefractiveIndex.Text = "---";
            }
            else
            {
                // Uses the device's decimal count: 1.333 with 4 decimals shows as "1.3330".
                lb_RefractiveIndex.Text = m_RefractiveIndex.ToString("f" + decimals.ToString());
                lb_RefractiveIndexUnit.Visible = true;
                lb_RefractiveIndexUnit.Location = new Point(lb_RefractiveIndex.Location.X + lb_RefractiveIndex.Size.Width + 3, lb_RefractiveIndexUnit.Location.Y);
            }
        }

        void interfaceService_execUserScaleInfoCompleted(object sender, execUserScaleInfoCompletedEventArgs e)
        {
            try
            {
                //设置用户范围数据列表
                if (e.Result != null)
                {
                    // A null result changes nothing and leaves Save disabled.
                    Constant.user_Ranges = e.Result;
                    // The selection is captured before setRangeLabel runs, so the same scale can
                    // be reselected after relabelling.
                    Label tempscale = this.curScale;
                    setRangeLabel();
                    if (tempscale != null && tempscale.Visible)
                    {
                       lb_Scalename_Click(tempscale, null);
                    }
                    // Save is enabled only once this reading's scale results have arrived.
                    bt_SaveData.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void bt_Calibration_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike measuring, this exchange runs on the UI thread and holds it until the
                // reply is read.
                byte[] cmd = Protocol.Protocol.GetSendCommand(Protocol.Protocol.ProtocolType.校准, null);
                m_MainForm.SendData(cmd, cmd.Length);
                cmd = m_MainForm.GetData();
                object obj = new object();
                Protocol.Protocol.ProtocolType type= Protocol.Protocol.CheckCommand(cmd, ref obj);
                if(type != Protocol.Protocol.ProtocolType.校准 || obj == null)
                {
                    MessageBox.Show(Properties.Resources.Err_GetDeviceData);
                    return;
                }
                string str = obj.ToString();
                // "000" is treated as success. Any other code is appended to the calibration error
                // message.
                if(str.CompareTo("000") != 0)
                {
                    MessageBox.Show(Properties.Resources.Err_Calibration + str);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void bt_Setup_Click(object sender, EventArgs e)
        {
            // Lays uc_SetRange over this control in the same parent and turns main-form clicks
            // off. When it is disposed, uc_Disposed relabels the scales.
            uc_SetRange uc = new uc_SetRange(this.m_MainForm);
            uc.Location = this.Location;
            uc.Size = this.Size;
            this.Parent.Controls.Add(uc);
            m_MainForm.bCanClick = false;
            uc.Show();
            uc.BringToFront();
            uc.Disposed += new EventHandler(uc_Disposed);
        }
        void uc_Disposed(object sender, EventArgs e)
        {
            Console.WriteLine(" set up window is disposed.");
            setRangeLabel();
        }

        /// <summary>
        /// 设置温度显示单位
        /// </summary>
        private void lb_Sheshidu_Click(object sender, EventArgs e)
        {
            // Does nothing if Celsius is already chosen. Otherwise it saves the choice and redraws
            // only when a reading exists; m_Temperature itself does not change.
            if (this.bUseSheshidu) { return; }
            this.bUseSheshidu = true;
            DataClass.sys_Parameter.bUseSheshidu = this.bUseSheshidu;
            lb_Sheshidu.ForeColor = Color.Red;
            lb_Huashidu.ForeColor = Color.Black;
            if (m_MainForm.m_CurDevice != null && m_MainForm.m_CurDevice.isMeasurement)
            {
                setMesureData(m_MainForm.m_CurDevice.mi);
            }
        }

        private void lb_Huashidu_Click(object sender, EventArgs e)
        {
            // Mirror of lb_Sheshidu_Click for Fahrenheit. Only the display conversion in
            // setMesureData changes.
            if (!this.bUseSheshidu) { return; }
            this.bUseSheshidu = false;
            DataClass.sys_Parameter.bUseSheshidu = this.bUseSheshidu;
            lb_Sheshidu.ForeColor = Color.Black;
            lb_Huashidu.ForeColor = Color.Red;
            if (m_MainForm.m_CurDevice != null && m_MainForm.m_CurDevice.isMeasurement)
            {
                setMesureData(m_MainForm.m_CurDevice.mi);
            }
        }

        private void lb_Scalename_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the highlight on all four labels before marking the clicked one.
                lb_Scalename4.BackColor = lb_Scalename3.BackColor = lb_Scalename2.BackColor = lb_Scalename1.BackColor = Color.Transparent;
                Label lb = (Label)sender;
                lb.BackColor = Constant.lightRed;
                // A label with no range in its Tag is highlighted but changes nothing else.
                if (lb.Tag != null)
                {
                    curScale = lb;
                    WebReference.web_user_setRange r = (WebReference.web_user_setRange)lb.Tag;
                    p_Range.Visible = true;
                    int decim = r.ScalePoint;
                    // With uMin 35, uMax 55, ScalePoint 0 and unit "%", the legend reads "<35%",
                    // "35% ~ 55%" and ">55%".
                    lb_rangemin.Text = "<" + r.uMin.ToString("f" + decim.ToString()) + r.ScaleUnitName;
                    lb_rangemiddle.Text = r.uMin.ToString("f" + decim.ToString()) + r.ScaleUnitName + " ~ " + r.uMax.ToString("f" + decim.ToString()) + r.ScaleUnitName;
                    lb_rangemax.Text = ">" + r.uMax.ToString("f" + decim.ToString()) + r.ScaleUnitName;

                    double v = 0;
                    // Numeric values get the unit appended. Alarm strings such as "HHH" are shown
                    // bare.
                    if (double.TryParse(r.curValueStr, out v))
                    {
                        lb_value.Text = r.curValueStr + r.ScaleUnitName;
                    }
                    else
                    {
                        lb_value.Text = r.curValueStr;
                    }

                    circleView1.setValue(r.scaleMin, r.scaleMax, r.uMin, r.uMax, r.curValue);

                    List<WebReference.user_saveddata> lsavd = new List<WebReference.user_saveddata>();
                    // The seeds 10000 and 0 are replaced only by this scale's history values that
                    // lie within scaleMin to scaleMax.
                    double min = 10000;
                    double max = 0;
                    foreach (WebReference.user_saveddata dt in m_savedDatas)
                    {
                        if (dt.scaleId == r.scale_id)
                        {
                            lsavd.Add(dt);
                            double vt = dt.resultValue;
                            if(vt <= r.scaleMax && vt >= r.scaleMin)
                            {
                                if(vt < min) { min = vt; }
                                if (vt > max) { max = vt; }
                            }
                        }
                    }
                    // Values 40 to 50 give a spread of 10, so the axis starts at 39, rounded to
                    // two decimals and never below 0. With no spread (no values, or all equal) it
                    // starts at 0.
                    double spread = max - min;
                    if (spread > 0)
                    {
                        min -= spread/10;
                        if(min < 0)
                        {
                            min = 0;
                        }
                        else
                        {
                            min = Convert.ToDouble(min.ToString("f2"));
                        }
                    }
                    else
                    {
                        min = 0;
                    }
                    
                    chart1.ChartAreas[0].AxisY.Minimum = min;
                    chart1.Series[0].Points.Clear();
                    // Always plots 20 points, from x = 20 down to 1. Missing or out-of-range
                    // entries sit at the axis floor, so the first history entry lands at x = 20.
                    for (int i = 0; i < 20; i++)
                    {
                        double x = 20 - i;
                        double y = min;
                        if(i < lsavd.Count)
                        {
                            y = lsavd[i].resultValue;
                            if(y > r.scaleMax || y < r.scaleMin)
                            {
                                y = min;
                            }
                        }
                        chart1.Series[0].Points.AddXY(x, y);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void bt_Device_Setup_Click(object sender, EventArgs e)
        {
            // Same overlay pattern as bt_Setup_Click, but no Disposed hook is attached, so the
            // scale labels are not relabelled when it closes.
            uc_DevSetparameter uc = new uc_DevSetparameter(this.m_MainForm, m_MainForm.m_CurDevice);
            uc.Location = this.Location;
            uc.Size = this.Size;
            this.Parent.Controls.Add(uc);
            m_MainForm.bCanClick = false;
            uc.Show();
            uc.BringToFront();
        }

        private void bt_deleteRecord_Click(object sender, EventArgs e)
        {
            // Uses the heading label's text rather than m_RecordName. An empty name after trimming
            // only shows a prompt.
            string strName = lb_RecordName.Text.Trim();
            if(strName == null || strName.Length == 0)
            {
                MessageBox.Show(Properties.Resources.txt_DeleteRecordName);
            }
            else
            {
                // "%s" in the resource text is replaced with the record name. Deletion proceeds
                // only on Yes.
                if(MessageBox.Show(Properties.Resources.txt_DeleteRecordName2.Replace("%s", strName), Properties.Resources.Warnning_txt
                       , MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Constant.interfaceService.deleteUserDeviceDataByRecordName(strName);
                    Constant.interfaceService.getUserDeviceDataRecordNameListAsync(Constant.user_SaveDataNames);
                    // Only the label is cleared. m_RecordName keeps its value, and saves still use
                    // it.
                    lb_RecordName.Text = "";
                }
            }
        }
    }
    
}
