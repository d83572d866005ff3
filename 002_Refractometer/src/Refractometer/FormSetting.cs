/*
 * Moves refractometer settings between this form's controls, the connected instrument and the
 * stored application settings. Loading, refreshing or reading from the instrument fills
 * GlobalParaMeter.WuZhiList and the material combo with material numbers 1 to 5. The instrument
 * read maps the parameter struct and the calibration coefficients onto the controls, and the
 * instrument write builds the struct back from them, using GetMaterialNumber. The settings-file
 * pair stores and restores the same fields in ApplySetting. Both writes encode the interface as
 * one byte and the interval in milliseconds, and both reads decode them the same way through
 * ConvertDecToBinary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Refractometer.GlobalClass;
using Refractometer.Structs;
using Refractometer.Views;

namespace Refractometer
{
    /// <summary>
    /// 仪器设置
    /// </summary>
    public partial class FormSetting : BaseForm
    {

        public FormSetting()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }


        /// <summary>
        /// 设置仪器参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btn_SetYiQiPara_Click(object sender, EventArgs e)
        {

            if (!CheckConnection())
            {
                return;
            }

            // Only emptiness is checked here; text that is not a number passes and then fails at
            // float.Parse below, which lands in the catch.
            if (tb_4mA.Text.Trim() == "" || tb_20mA.Text.Trim() == "")
            {
                ShowMessage(Globalization.MultiLanguage.ToMultiLanguage("参数填写不完整"));
                return;
            }

            ShowLoading(this, Globalization.MultiLanguage.ToMultiLanguage("设置下发中"), 5, false);

            try
            {

                byte communicationType;

                // The eight characters are read as a binary number, most significant bit first,
                // with bit 3 set by the constant "1". RS232 (index 0) gives "10001000" = 136,
                // RS485 (index 1) gives "01001000" = 72, and no selection gives "00001000" = 8.
                communicationType = Convert.ToByte(
                    (rg_TongXunJieKou.SelectedIndex == 0 ? "1" : "0")
                    + (rg_TongXunJieKou.SelectedIndex == 1 ? "1" : "0")
                    + "0"
                    + "0"
                    + "1"
                    + "000", 2);

                //采样时间间隔
                int index = cb_Unit.SelectedIndex;

                // Unit index 0 means seconds, so a spin value of 2 is sent as 2000 ms. Any other
                // index, including no selection, sends the value unchanged as milliseconds.
                int ms = 0;
                if (index == 0) { ms = (int)(tb_ShiJianJianGe.Value * 1000); }
                else { ms = (int)tb_ShiJianJianGe.Value; }

                // 构建结构体对象
                StructYiQiPara yiqipara = new StructYiQiPara()
                {
                    TimeInterval = ms,
                    TriggerMode = (byte)cb_ChuFaType.SelectedIndex,
                    communicationType = communicationType,
                    WuZhiType = GetMaterialNumber(),
                    DigitalQuantity_4mA = float.Parse(tb_4mA.Text),
                    DigitalQuantity_20mA = float.Parse(tb_20mA.Text),
                    BaudRate_232 = (byte)cb_232Band.SelectedIndex,
                    BaudRate_485 = (byte)cb_485Band.SelectedIndex,
                    User_defined_flag_slots = (byte)(radioButton1.Checked ? 0 : 1),
                    OutPutType = (byte)radioOutPutType.SelectedIndex
                };
                //发送参数
                if (!await RefractometerInstance.Refractometer.SendYiQiPara(yiqipara))
                {
                    // Returning here still runs the finally block, so the loading popup is closed
                    // on failure too.
                    ShowMessage(Globalization.MultiLanguage.ToMultiLanguage("设置失败"));
                    return;
                }
                
                // Success is reported before the baud check. The check compares the RS485 combo
                // text with RefractometerInstance.Baud, so a change to the RS232 rate alone does
                // not lead to a reconnect.
                ShowMessage(Globalization.MultiLanguage.ToMultiLanguage("设置成功"));

                //验证波特率是否有变化
                if (int.Parse(cb_485Band.SelectedItem.ToString()) != RefractometerInstance.Baud)
                {
                    // The current link is closed and the connect dialog is shown modally, so this
                    // handler only finishes after the user leaves that dialog.
                    ShowMessage(Globalization.MultiLanguage.ToMultiLanguage("波特率已改变，请重新连接"));
                    RefractometerInstance.Refractometer.Close();
                    var form = new FormConnect();
                    form.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                // Catches parse failures of the 4mA/20mA text, a null selected baud item and
                // out-of-range material lookups from GetMaterialNumber.
                ShowErrorMessage(ex);

            }
            finally
            {
                Popups.LoadingHelper.CloseLoading();
            }


        }


        //获取物质序号
        byte GetMaterialNumber()
        {

            // 如果打开的是未重新获取(未重连)新设备设置的界面, 则默认使用现有索引值
            if (GlobalParaMeter.WuZhiList.Count <= cb_CeLiangWuZhi.SelectedIndex)
            {
                //通过下拉内容格式区分是手动设置或是自动获取的下拉内容
                //序号：物质： - 默认方式
                //序号  :  物质  - 重连方式
                if (cb_CeLiangWuZhi.SelectedItem.ToString().Contains(":"))
                {
                    // Convert.ToByte tolerates surrounding spaces, so both "3:Name" and "3 : Name"
                    // yield 3.
                    return Convert.ToByte(cb_CeLiangWuZhi.SelectedItem.ToString().Split(':')[0]);
                }
                else
                {
                    // Without a number in the text, material numbers are taken to run from 1 in
                    // combo order, so index 2 gives 3.
                    return (byte)(cb_CeLiangWuZhi.SelectedIndex + 1);
                }

            }
            else
            {
                // The list and the combo items are filled in the same loop, so the combo index
                // addresses the matching list entry. A selection of -1 passes the Count test and
                // throws here, which the caller catches.
                return (byte)GlobalParaMeter.WuZhiList[cb_CeLiangWuZhi.SelectedIndex].Id;
            }
        }


        /// <summary>
        /// 仪器校准
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btn_JiaoZhun_Click(object sender, EventArgs e)
        {

            if (!CheckConnection())
            {
                return;
            }

            try
            {
                ShowLoading(this, Globalization.MultiLanguage.ToMultiLanguage("加载中..."), 5, true);
                // Only success or failure of the calibration command is reported; no control on
                // this form is changed.
                if (!await RefractometerInstance.Refractometer.SendYiQiJiaoZhun())
                {
                    ShowMessage(Globalization.MultiLanguage.ToMultiLanguage("校准失败"));
                    return;
                }

                ShowMessage(Globalization.MultiLanguage.ToMultiLanguage("校准成功"));
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);

            }

        }


        /// <summary>
        /// 读取仪器参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btn_ReadYiQiPara_Click(object sender, EventArgs e)
        {

            if (!CheckConnection())
            {
                return;
            }

            ShowLoading(this, Globalization.MultiLanguage.ToMultiLanguage("读取中..."), 5, false);


            try
            {
                //读取配方文件
                if (cb_CeLiangWuZhi.Properties.Items.Count == 0)
                {
                    // The material list and combo are rebuilt only when the combo has no items, so
                    // a combo filled at load or by refresh is reused as it is.
                    GlobalParaMeter.WuZhiList.Clear();
                    ShowLoading(this, Globalization.MultiLanguage.ToMultiLanguage("读取中..."), 5, false);
                    // Material numbers 1 to 5 are queried in order.
                    for (int i = 1; i <= 5; i++)
                    {
                        //读取物质名称
                        var (id, name) = await RefractometerInstance.Refractometer.ReadMaterialName((byte)i);
                        //防止乱码
                        if (name != "")
                        {
                            // Entries with an empty name are skipped, so the list can hold fewer
                            // than five entries with gaps in their Ids.
                            GlobalParaMeter.WuZhiList.Add((id, name));
                        }
                    }

                    //加载下拉内容
                    cb_CeLiangWuZhi.Properties.Items.Clear();

                    foreach (var wuzhi in GlobalParaMeter.WuZhiList)
                    {
                        // Items take the form "Id : translated name", which GetMaterialNumber can
                        // still split at the colon.
                        cb_CeLiangWuZhi.Properties.Items.Add($"{wuzhi.Id} : {Globalization.MultiLanguage.ToMultiLanguage(wuzhi.Name)}");
                        cb_CeLiangWuZhi.Refresh();
                    }

                }
                //读取仪器参数
                StructYiQiPara yiqipara = await RefractometerInstance.Refractometer.ReadYiQiPara();

                //通讯接口
                string communicationBits = ConvertDecToBinary(yiqipara.communicationType.ToString());

                // The byte is padded to eight characters, so index 0 is bit 7. For example, 136
                // gives "10001000", which selects RS232 here and sets the USB option through
                // character 4 below.
                if (communicationBits.Substring(0, 1) == "1")
                {
                    rg_TongXunJieKou.SelectedIndex = 0;
                }
                // If both bits are set, RS485 wins because it is assigned second. If neither is
                // set, the previous selection stays.
                if (communicationBits.Substring(1, 1) == "1")
                {
                    rg_TongXunJieKou.SelectedIndex = 1;
                }


                if (communicationBits.Substring(4, 1) == "1")
                {
                    rg_TongXunJieKou_USB.SelectedIndex = 0;
                }

                //时间间隔
                int ms = 0;
                // A whole number of seconds is shown in seconds and anything else in milliseconds.
                // For example, 3000 shows 3 s, while 2500 shows 2500 ms.
                if (yiqipara.TimeInterval % 1000 != 0)
                {
                    cb_Unit.SelectedIndex = 1;
                    ms = yiqipara.TimeInterval;
                }
                else
                {
                    cb_Unit.SelectedIndex = 0;
                    ms = yiqipara.TimeInterval / 1000;
                }

                // The unit is set first so that its change handler has already adjusted the spin
                // minimum when this value is written. An interval of 0 is shown as 2.
                tb_ShiJianJianGe.Value = Math.Max(2, ms);

                //触发方式
                cb_ChuFaType.SelectedIndex = yiqipara.TriggerMode;

                //波特率
                cb_232Band.SelectedIndex = yiqipara.BaudRate_232;
                // Both baud fields are indexes into the combo item lists, not rates. For example,
                // index 1 is 9600 on both lists.
                cb_485Band.SelectedIndex = yiqipara.BaudRate_485;

                //物质名称
                cb_CeLiangWuZhi.SelectedIndex = GlobalParaMeter.WuZhiList.FindIndex(p => p.Id == yiqipara.WuZhiType);

                tb_4mA.Text = yiqipara.DigitalQuantity_4mA.ToString();
                tb_20mA.Text = yiqipara.DigitalQuantity_20mA.ToString();

                //自校正
                radioButton1.Checked = yiqipara.User_defined_flag_slots == 0;
                radioButton2.Checked = yiqipara.User_defined_flag_slots == 1;


                //输出类型：0：浓度 1：折射率 2：温度
                radioOutPutType.SelectedIndex = yiqipara.OutPutType;

                //读取自校正参数
                StructSelfCalibration par = await RefractometerInstance.Refractometer.ReadSelfCalibration();
                // Terms run from x⁵ (A) down to the constant (F). Zero terms are skipped and a
                // coefficient of exactly 1 is left out except on the constant. For example, D=2,
                // E=1, F=0.5 builds "y = 2x²+x+0.5+" before trimming.
                string equation = "y = ";
                if (par.A != 0)
                {
                    equation += par.A == 1 ? "" : par.A.ToString();
                    equation += "x⁵+";
                }
                if (par.B != 0)
                {
                    equation += par.B == 1 ? "" : par.B.ToString();
                    equation += "x⁴+";
                }
                if (par.C != 0)
                {
                    equation += par.C == 1 ? "" : par.C.ToString();
                    equation += "x³+";
                }
                if (par.D != 0)
                {
                    equation += par.D == 1 ? "" : par.D.ToString();
                    equation += "x²+";
                }
                if (par.E != 0)
                {
                    equation += par.E == 1 ? "" : par.E.ToString();
                    equation += "x+";
                }
                if (par.F != 0)
                {
                    equation += par.F.ToString();
                    equation += "+";
                }
                // This drops the trailing "+". If every coefficient is zero, it drops the space
                // instead, leaving "y =".
                equation = equation.Remove(equation.Length - 1, 1);
                tb_equation.Text = equation;
                
                ShowMessage(Globalization.MultiLanguage.ToMultiLanguage("读取成功"));

            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
            finally
            {
                Popups.LoadingHelper.CloseLoading();
            }
        }


        //二进制数据转换
        private static string ConvertDecToBinary(string decimalText)
        {
            // For example, "72" gives "1001000", which is padded to "01001000". A value above 255
            // yields more than eight characters and is not cut.
            int decValue = Convert.ToInt32(decimalText);
            string binaryValue = Convert.ToString(decValue, 2).PadLeft(8, '0');

            return binaryValue;
        }



        /// <summary>
        /// 设置配置文件参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_SetPeiZhiPara_Click(object sender, EventArgs e)
        {

            // 参数验证和转换
            if (tb_4mA.Text.Trim() == "" || tb_20mA.Text.Trim() == "")
            {
                ShowMessage(Globalization.MultiLanguage.ToMultiLanguage("参数填写不完整"));
                return;
            }

            // No connection is needed on this path; only the in-memory settings are changed.
            var config = Xmls.GlobalSettings.ApplySetting;
            //通讯接口

            byte communicationType;

            // The same encoding as the instrument write, so both read paths decode bit 7 in the
            // same way.
            communicationType = Convert.ToByte(
                (rg_TongXunJieKou.SelectedIndex == 0 ? "1" : "0")
                + (rg_TongXunJieKou.SelectedIndex == 1 ? "1" : "0")
                + "0"
                + "0"
                + "1"
                + "000", 2);


            //采样时间间隔
            int index = cb_Unit.SelectedIndex;

            int ms = 0;

            if (index == 0) { ms = (int)(tb_ShiJianJianGe.Value * 1000); }
            else { ms = (int)tb_ShiJianJianGe.Value; }


            // Fields use the units sent to the instrument: milliseconds and combo indexes. The
            // material is the exception and is stored as the combo index, not the material Id that
            // GetMaterialNumber sends.
            config.TimeInterval = ms;
            config.TriggerMode = cb_ChuFaType.SelectedIndex;
            config.communicationType = communicationType;
            //物质名称
            config.WuZhiType = cb_CeLiangWuZhi.SelectedIndex;

            // This handler has no try block, so both texts must already hold numbers when saving.
            config.DigitalQuantity_4mA = float.Parse(tb_4mA.Text);
            config.DigitalQuantity_20mA = float.Parse(tb_20mA.Text);

            config.BaudRate_232 = cb_232Band.SelectedIndex;
            config.BaudRate_485 = cb_485Band.SelectedIndex;

            // The flag is stored as a bool here, while the instrument struct uses 0 or 1.
            config.IsUseUser_defined_flag_slots = radioButton2.Checked;

            config.OutputType = (byte)radioOutPutType.SelectedIndex;

            // The object is assigned back only after every field is set.
            Xmls.GlobalSettings.ApplySetting = config;

            ShowMessage(Globalization.MultiLanguage.ToMultiLanguage("保存成功"));

        }


        /// <summary>
        /// 读取配置文件参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ReadPeiZhiPara_Click(object sender, EventArgs e)
        {
            // ReadPara already shows the exception it catches, so a failure shows that error and
            // then this message.
            if (ReadPara())
            {
                ShowMessage(Globalization.MultiLanguage.ToMultiLanguage("读取成功"));
                return;
            }
            ShowMessage(Globalization.MultiLanguage.ToMultiLanguage("读取失败"));
        }


        public bool ReadPara()
        {
            try
            {
                // These defaults are applied before the stored settings. The interface is decoded
                // from the stored byte as on the instrument read (RS232 if bit 7 is set, else
                // RS485), and the 4mA and 20mA fields take the stored values.
                radioOutPutType.SelectedIndex = 0;
                rg_TongXunJieKou.SelectedIndex = ConvertDecToBinary(Xmls.GlobalSettings.ApplySetting.communicationType.ToString()).Substring(0, 1) == "1" ? 0 : 1;


                // The stored floats go in through EditValue, so the text shows them in their
                // default formatting.
                tb_4mA.EditValue = Xmls.GlobalSettings.ApplySetting.DigitalQuantity_4mA;
                tb_20mA.EditValue = Xmls.GlobalSettings.ApplySetting.DigitalQuantity_20mA;

                //采样时间间隔;默认单位ms
                int ms = 0;
                // Decoded in the same way as the instrument read: whole seconds are shown in
                // seconds, and anything else in milliseconds.
                if (Xmls.GlobalSettings.ApplySetting.TimeInterval % 1000 != 0)
                {
                    cb_Unit.SelectedIndex = 1;
                    ms = Xmls.GlobalSettings.ApplySetting.TimeInterval;
                }
                else
                {
                    cb_Unit.SelectedIndex = 0;
                    ms = Xmls.GlobalSettings.ApplySetting.TimeInterval / 1000;
                }
                //处理采样时间间隔小于2秒的问题
                tb_ShiJianJianGe.Value = Math.Max(2, ms);

                //触发方式
                cb_ChuFaType.SelectedIndex = Xmls.GlobalSettings.ApplySetting.TriggerMode;

                //波特率
                cb_232Band.SelectedIndex = Xmls.GlobalSettings.ApplySetting.BaudRate_232;
                cb_485Band.SelectedIndex = Xmls.GlobalSettings.ApplySetting.BaudRate_485;

                //物质名称
                cb_CeLiangWuZhi.SelectedIndex = Xmls.GlobalSettings.ApplySetting.WuZhiType;

                // Exactly one of the two self-calibration radios ends up checked.
                radioButton1.Checked = !Xmls.GlobalSettings.ApplySetting.IsUseUser_defined_flag_slots;
                radioButton2.Checked = Xmls.GlobalSettings.ApplySetting.IsUseUser_defined_flag_slots;
                radioOutPutType.SelectedIndex = Xmls.GlobalSettings.ApplySetting.OutputType;

                // Controls set before a failing assignment keep their new values, because nothing
                // is rolled back.
                return true;
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
                return false;
            }
        }

        /// <summary>
        /// 屏蔽非数字输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Text_KeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;
            // Digits and control keys such as backspace pass. Everything else, including '.' and
            // '-', is swallowed, so the interval can only be typed as a whole positive number.
            if (!char.IsDigit(keyChar) && !char.IsControl(keyChar))
            {
                e.Handled = true;
            }
        }


        private async void Setting_Load(object sender, EventArgs e)
        {
            //读取配方文件
            if (RefractometerInstance.IsConnected)
            {
                // Materials are only fetched when a connection exists. Otherwise the combo stays
                // empty until the user refreshes or reads from the instrument. A failed read is
                // reported, and the trigger items and stored settings below are still applied.
                try
                {
                    GlobalParaMeter.WuZhiList.Clear();
                    for (int i = 1; i <= 5; i++)
                    {
                        //读取物质名称

                        var (id, name) = await RefractometerInstance.Refractometer.ReadMaterialName((byte)i);
                        //防止乱码
                        if (name != "")
                        {
                            GlobalParaMeter.WuZhiList.Add((id, name));
                        }
                    }

                    //加载下拉内容
                    cb_CeLiangWuZhi.Properties.Items.Clear();

                    foreach (var wuzhi in GlobalParaMeter.WuZhiList)
                    {
                        // These items use "Id:Name" without spaces or translation;
                        // GetMaterialNumber splits both formats at the colon.
                        cb_CeLiangWuZhi.Properties.Items.Add($"{wuzhi.Id}:{wuzhi.Name}");
                        cb_CeLiangWuZhi.Refresh();
                    }
                }
                catch (Exception ex)
                {
                    ShowErrorMessage(ex);
                }
            }
            // The item order defines TriggerMode 0 to 2. They are added before ReadPara so that
            // the stored trigger index has items to select.
            cb_ChuFaType.Properties.Items.AddRange(new object[]
            {
                Globalization.MultiLanguage.ToMultiLanguage("无外部触发"),
                Globalization.MultiLanguage.ToMultiLanguage("上升沿外触发"),
                Globalization.MultiLanguage.ToMultiLanguage("下降沿外触发")
            });

            // Because of the awaits above, this runs only after the material combo is filled, so
            // the stored material index applies to the fresh items.
            ReadPara();


            // ReadPara does not touch the equation box, so it starts empty until an instrument
            // read or the custom equation dialog fills it.
            tb_equation.Text = "";

        }


        private async void btn_Refresh_Click(object sender, EventArgs e)
        {

            if (!CheckConnection())
            {
                return;
            }

            // The list is cleared before any read, so a failed read leaves it empty or partly
            // filled.
            GlobalParaMeter.WuZhiList.Clear();

            ShowLoading(this, Globalization.MultiLanguage.ToMultiLanguage("读取中..."), 5, true);
            try
            {
                for (int i = 1; i <= 5; i++)
                {
                    //读取物质名称

                    var (id, name) = await RefractometerInstance.Refractometer.ReadMaterialName((byte)i);
                    //防止乱码
                    if (name != "")
                    {
                        GlobalParaMeter.WuZhiList.Add((id, name));
                    }
                }


                //加载下拉内容
                cb_CeLiangWuZhi.Properties.Items.Clear();

                foreach (var wuzhi in GlobalParaMeter.WuZhiList)
                {

                    cb_CeLiangWuZhi.Properties.Items.Add($"{wuzhi.Id} : {wuzhi.Name}");
                    cb_CeLiangWuZhi.Refresh();
                }

                //默认选择第一个
                if (GlobalParaMeter.WuZhiList.Count > 0)
                {
                    // When every name comes back empty, the combo stays empty and nothing is
                    // selected.
                    cb_CeLiangWuZhi.SelectedIndex = 0;
                }



            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
            finally
            {
                Popups.LoadingHelper.CloseLoading();
            }
        }

        private void btn_ScalingForSelf_Click(object sender, EventArgs e)
        {

            if (!CheckConnection())
            {
                return;
            }

            // Only the equation display is updated from the dialog here; this handler sends
            // nothing to the instrument.
            FormSelf_calibration form = new FormSelf_calibration();

            if (form.ShowDialog() == DialogResult.OK)
            {

                // At least six coefficients are read, ordered x⁵ down to the constant, the same as
                // A to F in the instrument read.
                float[] coefficients = form.parms;
                string equation = "y = ";
                for (int i = 0; i < 6; i++)
                {

                    if (coefficients[i] != 0)
                    {

                        switch (i)
                        {
                            case 0:
                                equation += coefficients[i] == 1 ? "" : coefficients[i].ToString();
                                equation += "x⁵+";
                                break;
                            case 1:
                                equation += coefficients[i] == 1 ? "" : coefficients[i].ToString();
                                equation += "x⁴+";
                                break;
                            case 2:
                                equation += coefficients[i] == 1 ? "" : coefficients[i].ToString();
                                equation += "x³+";
                                break;
                            case 3:
                                equation += coefficients[i] == 1 ? "" : coefficients[i].ToString();
                                equation += "x²+";
                                break;
                            case 4:
                                equation += coefficients[i] == 1 ? "" : coefficients[i].ToString();
                                equation += "x+";
                                break;
                            case 5:
                                equation += coefficients[i].ToString();
                                equation += "+";
                                break;
                        }
                    }

                }
                // This trims the trailing "+" in the same way as the instrument read; all-zero
                // coefficients leave "y =".
                equation = equation.Remove(equation.Length - 1, 1);
                tb_equation.Text = equation;

            }
        }

        private async void btn_ProbeStatusDiagnosis_Click(object sender, EventArgs e)
        {
            if (!CheckConnection())
            {
                return;
            }

            try
            {

                ShowLoading(this, Globalization.MultiLanguage.ToMultiLanguage("加载中..."), 5, true);


                // Whatever text the diagnosis returns is shown unchanged.
                ShowMessage(await RefractometerInstance.Refractometer.SendProbeStatusDiagnosis());
            }

            catch (Exception ex)
            {
                ShowErrorMessage(ex);

            }

        }

        private void btnSetStandardValue_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is modal and is disposed when it closes; no connection check comes
                // first.
                using(SetStandardValueForm form = new SetStandardValueForm())
                {
                    form.ShowDialog();
                }

            }
            catch(Exception ex)
            {
                ShowErrorMessage(ex);
            }
        }

        private void cb_Unit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Both minimums stand for two seconds: 2 s or 2000 ms. No selection (-1) also gets
                // 2000. Setting SelectedIndex in code, as both read paths do, triggers this too.
                tb_ShiJianJianGe.Properties.MinValue = cb_Unit.SelectedIndex == 0 ? 2 : 2000;

            }catch(Exception ex)
            {
                ShowErrorMessage(ex);
            }
        }
    }
}
