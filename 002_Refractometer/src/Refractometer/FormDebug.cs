/*
 * Debug window for the refractometer. Its buttons send measure, calibration, lamp and parameter
 * commands to GlobalClass.RefractometerInstance.Refractometer and keep the returned frames in
 * per-form lists. Measurements append to list_MeasureData_Dark and list_MeasureData_Sign, and
 * calibrations append to the two list_AirCalibrationData lists. A ratio row is added to
 * list_BiZhi_Sign whenever a measurement finds a calibration row to divide by. After each change,
 * RefreshPointChart rebuilds three series pairs from the newest row of each list through
 * InitSignal, and SetChartSeriesShow then puts on the chart only the pairs and kinds ticked in the
 * display group. Export writes the chosen signal rows to an xlsx sheet with EPPlus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using Globalization;
using Popups;
using Refractometer.Entities;
using Refractometer.Enums;
using Refractometer.Structs;
using Refractometer.Views;

namespace Refractometer;

public partial class FormDebug : BaseForm
{
    /// <summary>
    /// 测量停止标志位
    /// </summary>
    private bool IsStop = false;

    /// <summary>
    /// 暗电流数值列表
    /// </summary>
    private List<short[]> list_AirCalibrationData_Dark = new List<short[]>();

    /// <summary>
    /// 原始信号数值列表
    /// </summary>
    private List<short[]> list_AirCalibrationData_Sign = new List<short[]>();

    /// <summary>
    /// 暗电流数值列表
    /// </summary>
    private List<short[]> list_MeasureData_Dark = new List<short[]>();

    /// <summary>
    /// 原始信号数值列表
    /// </summary>
    private List<short[]> list_MeasureData_Sign = new List<short[]>();

    /// <summary>
    /// Holds one ratio row for each measurement taken while a calibration exists. Each entry is the
    /// measured signal divided pixel by pixel by the newest calibration signal at that moment. It
    /// can hold fewer rows than list_MeasureData_Sign, because measurements made without
    /// calibration add none. Only the ratio export and the clear button touch it.
    /// </summary>
    private List<float[]> list_BiZhi_Sign = new List<float[]>();


    /// <summary>
    /// Set true while a continuous run loops and set back to false once the loop has ended.
    /// </summary>
    private bool IsMeasuring = false;

    public FormDebug()
    {
        this.InitializeComponent();
        // InitSignal sizes its arrays from PixelNum as it stands when the form is built.
        // RefreshPointChart calls it again, so a pixel count changed later is picked up on the
        // next redraw.
        InitSignal();
    }

    /// <summary>
    /// Holds the newest measurement signal and dark rows as chart series. InitSignal replaces this
    /// pair on every refresh, so it keeps no history of its own.
    /// </summary>
    private (SignalChartSeries<short> SignalData, SignalChartSeries<short> DarkData) chartSeriesRaw;//初始化原始信号数据容器
    /// <summary>
    /// Same as the raw pair, but filled from the newest calibration signal and dark rows.
    /// </summary>
    private (SignalChartSeries<short> SignalData, SignalChartSeries<short> DarkData) chartSeriesCali;//初始化校准信号数据容器

    /// <summary>
    /// Holds per-pixel quotients computed during RefreshPointChart, signal over calibration signal
    /// and dark over calibration dark. Arrays start at 0 from InitSignal.
    /// </summary>
    private (SignalChartSeries<float> SignalData, SignalChartSeries<float> DarkData) chartSeriesRatio;//初始化比值数据容器

    //文本框键盘按下事件，只能输入整数
    private void Text_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Control characters such as Backspace pass, so editing still works. A minus sign is
        // blocked, so the boxes wired here accept only non-negative whole numbers. The threshold
        // box is not wired to this handler, which lets it take a sign.
        if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
        {
            e.Handled = true;
        }
    }

    private void tb_LeiJiaCiShu_Leave(object sender, EventArgs e)
    {
        // An empty box is left alone here; btn_SetPara_Click later refuses to send while any field
        // is empty.
        if (tb_LeiJiaCiShu.Text.Trim() == "")
        {
            return;
        }
        // A failed parse leaves result at 0, which is below 10, so the range message below follows
        // and the box is emptied as well.
        if (!int.TryParse(tb_LeiJiaCiShu.Text.Trim(), out var result))
        {
            this.ShowMessage("累加次数输入有误".ToMultiLanguage());
        }

        // Bounds are inclusive: 10 and 1000 stay, while 9 or 1001 shows the message and clears the
        // box.
        if (result is < 10 or > 1000)
        {
            this.ShowMessage("累加次数的范围为10-1000".ToMultiLanguage());
            tb_LeiJiaCiShu.Text = "";
        }
    }

    private void tb_JiFenShiJian_Leave(object sender, EventArgs e)
    {
        if (tb_JiFenShiJian.Text.Trim() == "")
        {
            return;
        }
        if (!int.TryParse(tb_JiFenShiJian.Text.Trim(), out var result))
        {
            ShowMessage("积分时间输入有误".ToMultiLanguage());
        }

        // Same inclusive check as the accumulation count but up to 10000. For example, 10000 stays
        // and 10001 is cleared; a non-number again falls through with 0 and is cleared.
        if (result is < 10 or > 10000)
        {
            this.ShowMessage("积分时间的范围为10-10000".ToMultiLanguage());
            tb_JiFenShiJian.Text = "";
        }
    }

    /// <summary>
    /// The designer wires the Leave event of both tb_GuaiDianYuZhi and tb_XiangYuanGeShu to this
    /// handler, but it reads only tb_GuaiDianYuZhi, whichever box lost focus.
    /// </summary>
    private void tb_GuaiDianYuZhi_Leave(object sender, EventArgs e)
    {
        if (tb_GuaiDianYuZhi.Text.Trim() == "")
        {
            return;
        }
        // Parsing as short lets a sign through, so negative thresholds are accepted here.
        if (!short.TryParse(tb_GuaiDianYuZhi.Text.Trim(), out var result))
        {
            this.ShowMessage("拐点阈值输入有误".ToMultiLanguage());
        }

        // Of all short values, only -32768 parses yet falls outside this range, so it is the one
        // that gets cleared.
        if (result is < -32767 or > 32767)
        {
            ShowMessage("拐点阈值的范围为-32767 — 32767".ToMultiLanguage());
            tb_GuaiDianYuZhi.Text = "";
        }
    }

    /// <summary>
    /// 读取参数
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private async void btn_ReadPara_Click(object sender, EventArgs e)
    {
        if (!CheckConnection())
        {
            return;
        }
        ShowLoading(this, "读取中...".ToMultiLanguage());
        try
        {
            // ReadSensorInfo returns a success flag together with the info struct; the fields are
            // copied into the boxes only when the flag is true.
            var (state, info) = await GlobalClass.RefractometerInstance.Refractometer.ReadSensorInfo();
            if (state)
            {
                tb_JiFenShiJian.Text = info.IntegrationTime.ToString();
                tb_LeiJiaCiShu.Text = info.CumulativeNum.ToString();
                tb_GuaiDianYuZhi.Text = info.turningPoint.ToString();
                tb_XiangYuanGeShu.Text = info.NumberOfPixels.ToString();
                // The dynamic integration value is set as EditValue into a read-only box.
                // btn_SetPara_Click does not send it back.
                txtDynamicIntegration.EditValue = info.DynamicIntegration;
                ShowMessage("读取成功".ToMultiLanguage());
            }
            else
            {
                ShowMessage("读取失败".ToMultiLanguage());
            }
        }
        catch (Exception ex)
        {
            ShowErrorMessage(ex);
        }
    }

    /// <summary>
    /// 设置参数
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private async void btn_SetPara_Click(object sender, EventArgs e)
    {
        if (!CheckConnection())
        {
            return;
        }
        // All four editable fields must hold text before anything is sent; the read-only dynamic
        // integration value is not part of the struct built below.
        if (tb_LeiJiaCiShu.Text.Trim() == "" ||
            tb_JiFenShiJian.Text.Trim() == "" ||
            tb_GuaiDianYuZhi.Text.Trim() == "" ||
            tb_XiangYuanGeShu.Text.Trim() == "")
        {
            ShowMessage("填写不完整".ToMultiLanguage());
            return;
        }

        ShowLoading(this, "设置中...".ToMultiLanguage());
        try
        {
            // Text that does not fit a target type throws inside this block and ends in the catch
            // below. For example, 70000 does not fit the ushort pixel count, and a negative value
            // fails the uint parses.
            var sensorInfo = new StructSensorInfo()
            {
                IntegrationTime = uint.Parse(tb_JiFenShiJian.Text.Trim()),
                CumulativeNum = uint.Parse(tb_LeiJiaCiShu.Text.Trim()),
                turningPoint = short.Parse(tb_GuaiDianYuZhi.Text.Trim()),
                NumberOfPixels = ushort.Parse(tb_XiangYuanGeShu.Text.Trim()),
            };
            // SendSensorInfo reports the device's acceptance as a bool, which chooses between the
            // two messages.
            if (await GlobalClass.RefractometerInstance.Refractometer.SendSensorInfo(sensorInfo))
            {
                ShowMessage("设置成功".ToMultiLanguage());
            }
            else
            {
                ShowMessage("设置失败".ToMultiLanguage());
            }
        }
        catch (Exception ex)
        {
            ShowErrorMessage(ex);
        }
    }

    private async void btn_MeasureOne_Click(object sender, EventArgs e)
    {
        if (!CheckConnection())
        {
            return;
        }
        // PixelNum sizes every frame read and every ratio array, so a zero pixel count stops the
        // handler before any command is sent.
        if (GlobalClass.RefractometerInstance.PixelNum == 0)
        {
            ShowMessage("像元个数不能为0".ToMultiLanguage());
            return;
        }

        ShowLoading(this, "测量中...".ToMultiLanguage());

        try
        {
            // Both measurement buttons send 0 through this call. btn_JiaoZhun_Click sends 85,
            // btn_ReadAirJiaoZhun_Click sends 2 and btnReadCalibrationSignal_Click sends 86.
            if (await GlobalClass.RefractometerInstance.Refractometer.SendMeasureAndJiaoZhun(0))
            {
                // The dark frame is read with argument 8 and then the signal frame with 9. Each is
                // appended to its list, so the newest row is always last and the two lists grow in
                // step.
                list_MeasureData_Dark.Add(await GlobalClass.RefractometerInstance.Refractometer.ReadMeasuringData(GlobalClass.RefractometerInstance.PixelNum, 8));
                list_MeasureData_Sign.Add(await GlobalClass.RefractometerInstance.Refractometer.ReadMeasuringData(GlobalClass.RefractometerInstance.PixelNum, 9));
                var ratios = new float[GlobalClass.RefractometerInstance.PixelNum];
                // A ratio needs a calibration row to divide by; without one, no row is added to
                // list_BiZhi_Sign and the ratio export has nothing new.
                if (list_AirCalibrationData_Sign.Count != 0)
                {
                    for (var i = 0; i < GlobalClass.RefractometerInstance.PixelNum; i++)
                    {
                        // Values pass through decimal via their text form. For each pixel, the
                        // newest calibration row is the divisor and the newest measurement row is
                        // the dividend.
                        var cali = decimal.Parse(list_AirCalibrationData_Sign.LastOrDefault()[i].ToString());
                        var measure = decimal.Parse(list_MeasureData_Sign.LastOrDefault()[i].ToString());
                        // A zero on either side leaves that pixel at 0 instead of dividing. For
                        // example, cali 2000 and measure 1500 gives 0.75, while cali 0 gives 0.
                        if (cali != 0 && measure != 0)
                        {
                            ratios[i] = (float)(measure / cali);
                        }
                    }

                    this.list_BiZhi_Sign.Add(ratios);
                }
            }
            else
            {
                this.ShowMessage("测量失败".ToMultiLanguage());
            }
            // The overlay is closed and the chart redrawn whether or not the device accepted the
            // command; an exception skips both and goes to the catch.
            LoadingHelper.CloseLoading();
            this.RefreshPointChart();
        }
        catch (Exception ex)
        {
            ShowErrorMessage(ex);
        }
    }

    private async void btn_JiaoZhun_Click(object sender, EventArgs e)
    {
        if (!CheckConnection())
        {
            return;
        }
        if (GlobalClass.RefractometerInstance.PixelNum == 0)
        {
            ShowMessage("像元个数不能为0".ToMultiLanguage());
            return;
        }

        ShowLoading(this, "测量中...".ToMultiLanguage());

        if (await GlobalClass.RefractometerInstance.Refractometer.SendMeasureAndJiaoZhun(85))
        {
            // Uses the same dark-then-signal order as a measurement (8, then 9). The rows are
            // appended, so the next measurement divides by this calibration signal.
            list_AirCalibrationData_Dark.Add(await GlobalClass.RefractometerInstance.Refractometer.ReadMeasuringData(GlobalClass.RefractometerInstance.PixelNum, 8));
            list_AirCalibrationData_Sign.Add(await GlobalClass.RefractometerInstance.Refractometer.ReadMeasuringData(GlobalClass.RefractometerInstance.PixelNum, 9));
        }
        else
        {
            this.ShowMessage("空气校准失败".ToMultiLanguage());
        }
        LoadingHelper.CloseLoading();
        this.RefreshPointChart();
    }

    private async void btn_ContinuousMeasure_Click(object sender, EventArgs e)
    {
        // The button caption doubles as the run state. While a run is going it shows the stop
        // text, and a click only raises IsStop and shows a waiting overlay. The loop sees the flag
        // at its next pass, after the current measurement and its delay have finished.
        if (btn_ContinuousMeasure.Text == "停止测量".ToMultiLanguage())
        {
            this.IsStop = true;
            ShowLoading(this, "正在停止，请等待此次测量完成...".ToMultiLanguage());
            return;
        }

        // An empty count, or one that is no int (only spaces, too large), means an effectively
        // endless run of 999999 measurements. The value is written back so the user sees it.
        var cishu = 0;
        // A parsed 0 or negative count runs no passes. The caption and overlay below are still set
        // and then reset at once.
        if (int.TryParse(tb_CiShu.Text.Trim(), out var count))
        {
            cishu = count;
        }
        else
        {
            tb_CiShu.Text = "999999";
            cishu = 999999;
        }

        var jiange = 0;
        // An empty interval, or one that is no int, falls back to 1000 ms between measurements.
        if (!int.TryParse(tb_JianGe.Text.Trim(), out var interval))
        {
            tb_JianGe.Text = "1000";
            jiange = 1000;
        }
        else
        {
            jiange = interval;
        }

        // These checks come after the fallbacks, so the count and interval boxes are rewritten
        // even when no device is connected.
        if (!CheckConnection())
        {
            return;
        }
        if (GlobalClass.RefractometerInstance.PixelNum == 0)
        {
            ShowMessage("像元个数不能为0".ToMultiLanguage());
            return;
        }

        LoadingHelper.ShowLoading(this, "连续测量中...".ToMultiLanguage(), null, 999999, false, null, true, true);

        this.IsMeasuring = true;
        //控件操作
        btn_ContinuousMeasure.Text = "停止测量".ToMultiLanguage();

        try
        {
            // Each pass checks IsStop, measures, redraws, then waits jiange ms. With cishu 3 and
            // jiange 1000, a run makes three measurements and waits three seconds, including the
            // wait after the last one.
            for (var i = 0; i < cishu; i++)
            {
                if (IsStop)
                {
                    break;
                }

                // A refused measurement adds no rows and shows no message, but the chart is still
                // redrawn and the wait still taken.
                if (await GlobalClass.RefractometerInstance.Refractometer.SendMeasureAndJiaoZhun(0))
                {
                    list_MeasureData_Dark.Add(await GlobalClass.RefractometerInstance.Refractometer.ReadMeasuringData(GlobalClass.RefractometerInstance.PixelNum, 8));
                    list_MeasureData_Sign.Add(await GlobalClass.RefractometerInstance.Refractometer.ReadMeasuringData(GlobalClass.RefractometerInstance.PixelNum, 9));

                    var ratios = new float[GlobalClass.RefractometerInstance.PixelNum];
                    if (list_AirCalibrationData_Sign.Count != 0)
                    {
                        for (var j = 0; j < GlobalClass.RefractometerInstance.PixelNum; j++)
                        {
                            var cali = decimal.Parse(list_AirCalibrationData_Sign.LastOrDefault()[j].ToString());
                            var measure = decimal.Parse(list_MeasureData_Sign.LastOrDefault()[j].ToString());
                            if (cali != 0 && measure != 0)
                            {
                                ratios[j] = (float)(measure / cali);
                            }
                        }

                        list_BiZhi_Sign.Add(ratios);
                    }
                }
                RefreshPointChart();
                // Awaiting the delay frees the UI thread between passes, which is what lets the
                // stop click reach IsStop during a run.
                await Task.Delay(jiange);
            }
        }
        catch (Exception ex)
        {
            ShowErrorMessage(ex);
        }
        // IsStop is reset after the loop, whether the run ended by count, by a stop click or by an
        // exception. The next run therefore starts without a pending stop.
        IsStop = false;

        //控件操作
        btn_ContinuousMeasure.Text = "连续测量".ToMultiLanguage();
        this.IsMeasuring = false;

        LoadingHelper.CloseLoading();
        this.RefreshPointChart();
    }

    private async void btn_KaiDeng_Click(object sender, EventArgs e)
    {
        if (!CheckConnection())
        {
            return;
        }
        // The caption acts as the lamp state. The turn-on command goes out only while it shows the
        // on text, and the caption flips only when the device reports success.
        if (btn_KaiDeng.Text == "开灯".ToMultiLanguage())
        {
            if (await GlobalClass.RefractometerInstance.Refractometer.SendTurnOnLight())
            {
                btn_KaiDeng.Text = "关灯".ToMultiLanguage();
            }
            else
            {
                ShowMessage("失败".ToMultiLanguage());
            }
        }
        else
        {
            if (await GlobalClass.RefractometerInstance.Refractometer.SendTurnOffLight())
            {
                btn_KaiDeng.Text = "开灯".ToMultiLanguage();
            }
            else
            {
                ShowMessage("失败".ToMultiLanguage());
            }
        }
    }

    /// <summary>
    /// 刷新曲线数据
    /// </summary>
    public void RefreshPointChartOld(bool IsReadAirJiaoZhun = false)
    {
        // This refresh builds local series on each call, shadowing the fields of the same names.
        // It also unticks display boxes whose data is missing, instead of drawing empty lines.
        try
        {
            if (GlobalClass.RefractometerInstance.PixelNum == 0)
            {
                ShowMessage("像元个数不能为0".ToMultiLanguage());
                return;
            }

            chartControl1.Series.Clear();
            this.lb_YiCeLiangNum.Text = this.list_MeasureData_Sign.Count().ToString();


            // An unnamed empty series goes in first, so the chart keeps a Series[0] even when no
            // box adds anything.
            chartControl1.Series.Add(new Series("", ViewType.Line));

            var IsDisplayAnDianLiu = check_AnDianLiu.Checked;
            var IsDisplayXinHao = check_XinHao.Checked;

            if (checkRawSignal.Checked)
            {
                if (list_MeasureData_Sign.Count != 0 && list_MeasureData_Dark.Count != 0)
                {
                    (SignalChartSeries<short> SignalData, SignalChartSeries<short> DarkData) chartSeriesRaw = (
                        new SignalChartSeries<short> { Series = new Series("原始信号值".ToMultiLanguage(), ViewType.Line), DataArray = new short[GlobalClass.RefractometerInstance.PixelNum], Color = SignalColorExtensions.ToColor(EnumSignalColor.RawSignal) },
                        new SignalChartSeries<short> { Series = new Series("原始暗电流".ToMultiLanguage(), ViewType.Line), DataArray = new short[GlobalClass.RefractometerInstance.PixelNum], Color = SignalColorExtensions.ToColor(EnumSignalColor.RawDarkSignal) });

                    chartSeriesRaw.SignalData.DataArray = list_MeasureData_Sign.LastOrDefault();
                    chartSeriesRaw.DarkData.DataArray = list_MeasureData_Dark.LastOrDefault();
                    if (IsDisplayXinHao)
                    {
                        chartSeriesRaw.SignalData.FillPoints();
                        chartSeriesRaw.SignalData.SetOnChartContol(chartControl1);
                    }
                    if (IsDisplayAnDianLiu)
                    {
                        chartSeriesRaw.DarkData.FillPoints();
                        chartSeriesRaw.DarkData.SetOnChartContol(chartControl1);
                    }
                }
                else
                {
                    // With no measurement rows, the raw box is unticked here rather than drawn
                    // empty.
                    checkRawSignal.Checked = false;//数据为空，取消勾选
                }
            }

            if (checkCalibrationSignal.Checked)
            {
                if (list_AirCalibrationData_Sign.Count != 0 && list_AirCalibrationData_Dark.Count != 0)
                {
                    (SignalChartSeries<short> SignalData, SignalChartSeries<short> DarkData) chartSeriesCali = (
                        new SignalChartSeries<short> { Series = new Series("校准信号值".ToMultiLanguage(), ViewType.Line), DataArray = new short[GlobalClass.RefractometerInstance.PixelNum], Color = SignalColorExtensions.ToColor(EnumSignalColor.CaliSignal) },
                        new SignalChartSeries<short> { Series = new Series("校准暗电流".ToMultiLanguage(), ViewType.Line), DataArray = new short[GlobalClass.RefractometerInstance.PixelNum], Color = SignalColorExtensions.ToColor(EnumSignalColor.CaliDarkSignal) });

                    chartSeriesCali.SignalData.DataArray = list_AirCalibrationData_Sign.LastOrDefault();
                    chartSeriesCali.DarkData.DataArray = list_AirCalibrationData_Dark.LastOrDefault();

                    if (IsDisplayXinHao)
                    {
                        chartSeriesCali.SignalData.FillPoints();
                        chartSeriesCali.SignalData.SetOnChartContol(chartControl1);
                    }
                    if (IsDisplayAnDianLiu)
                    {
                        chartSeriesCali.DarkData.FillPoints();
                        chartSeriesCali.DarkData.SetOnChartContol(chartControl1);
                    }
                }
                else
                {
                    this.ShowMessage("无校准数据".ToMultiLanguage());
                    checkCalibrationSignal.Checked = false;
                }
            }

            // The ratio group is handled when ticked or when the caller asks for it. Both
            // missing-data messages can appear together, and the box ends ticked only when
            // measurement and calibration signal rows both exist.
            if (checkRatio.Checked || IsReadAirJiaoZhun)
            {
                if (list_MeasureData_Sign.Count == 0 || list_MeasureData_Dark.Count == 0)
                {
                    this.ShowMessage("无原始信号测量数据，无法计算比值".ToMultiLanguage());
                }
                if (list_AirCalibrationData_Sign.Count == 0 || list_AirCalibrationData_Dark.Count == 0)
                {
                    this.ShowMessage("无校准数据，无法计算比值".ToMultiLanguage());
                }

                checkRatio.Checked = list_MeasureData_Sign.Count != 0 && list_AirCalibrationData_Sign.Count != 0; //未读取到数据的话，取消勾选

                if (checkRatio.Checked)
                {
                    (SignalChartSeries<float> SignalData, SignalChartSeries<float> DarkData) chartSeriesRatio = (
                        new SignalChartSeries<float> { Series = new Series("比值信号值".ToMultiLanguage(), ViewType.Line), DataArray = new float[GlobalClass.RefractometerInstance.PixelNum], Color = SignalColorExtensions.ToColor(EnumSignalColor.RatioSignal) },
                        new SignalChartSeries<float> { Series = new Series("比值暗电流".ToMultiLanguage(), ViewType.Line), DataArray = new float[GlobalClass.RefractometerInstance.PixelNum], Color = SignalColorExtensions.ToColor(EnumSignalColor.RatioDarkSignal) });

                    for (var i = 0; i < GlobalClass.RefractometerInstance.PixelNum; i++)
                    {
                        var cali = decimal.Parse(list_AirCalibrationData_Sign.LastOrDefault()[i].ToString());
                        var measure = decimal.Parse(list_MeasureData_Sign.LastOrDefault()[i].ToString());
                        if (cali != 0 && measure != 0)
                        {
                            chartSeriesRatio.SignalData.DataArray[i] = (float)(measure / cali);
                        }
                        // Dark ratios use the same zero guard, applied to the newest calibration
                        // and measurement dark rows.
                        var caliDark = decimal.Parse(list_AirCalibrationData_Dark.LastOrDefault()[i].ToString());
                        var measureDark = decimal.Parse(list_MeasureData_Dark.LastOrDefault()[i].ToString());
                        if (caliDark != 0 && measureDark != 0)
                        {
                            chartSeriesRatio.DarkData.DataArray[i] = (float)(measureDark / caliDark);
                        }
                    }

                    if (IsDisplayXinHao)
                    {
                        chartSeriesRatio.SignalData.FillPoints();
                        chartSeriesRatio.SignalData.SetOnChartContol(chartControl1);
                    }
                    if (IsDisplayAnDianLiu)
                    {
                        chartSeriesRatio.DarkData.FillPoints();
                        chartSeriesRatio.DarkData.SetOnChartContol(chartControl1);
                    }
                }
            }
            //显示数据
            chartControl1.RefreshData();
        }
        catch (Exception ex)
        {
            ShowErrorMessage(ex);
        }
    }

    /// <summary>
    /// Creates fresh series for all three pairs, with arrays sized to the current PixelNum and
    /// colours taken from EnumSignalColor. It runs in the constructor and at the start of every
    /// RefreshPointChart, so no points carry over between redraws and the ratio arrays start at 0.
    /// </summary>
    private void InitSignal()
    {
        chartSeriesRaw = (
                    new SignalChartSeries<short> { Series = new Series("原始信号值".ToMultiLanguage(), ViewType.Line), DataArray = new short[GlobalClass.RefractometerInstance.PixelNum], Color = SignalColorExtensions.ToColor(EnumSignalColor.RawSignal) },
                    new SignalChartSeries<short> { Series = new Series("原始暗电流".ToMultiLanguage(), ViewType.Line), DataArray = new short[GlobalClass.RefractometerInstance.PixelNum], Color = SignalColorExtensions.ToColor(EnumSignalColor.RawDarkSignal) });
        chartSeriesCali = (
                    new SignalChartSeries<short> { Series = new Series("校准信号值".ToMultiLanguage(), ViewType.Line), DataArray = new short[GlobalClass.RefractometerInstance.PixelNum], Color = SignalColorExtensions.ToColor(EnumSignalColor.CaliSignal) },
                    new SignalChartSeries<short> { Series = new Series("校准暗电流".ToMultiLanguage(), ViewType.Line), DataArray = new short[GlobalClass.RefractometerInstance.PixelNum], Color = SignalColorExtensions.ToColor(EnumSignalColor.CaliDarkSignal) });
        chartSeriesRatio = (
                    new SignalChartSeries<float> { Series = new Series("比值信号值".ToMultiLanguage(), ViewType.Line), DataArray = new float[GlobalClass.RefractometerInstance.PixelNum], Color = SignalColorExtensions.ToColor(EnumSignalColor.RatioSignal) },
                    new SignalChartSeries<float> { Series = new Series("比值暗电流".ToMultiLanguage(), ViewType.Line), DataArray = new float[GlobalClass.RefractometerInstance.PixelNum], Color = SignalColorExtensions.ToColor(EnumSignalColor.RatioDarkSignal) });
    }

    /// <summary>
    /// 刷新曲线数据
    /// </summary>
    public void RefreshPointChart(bool IsReadAirJiaoZhun = false)
    {
        try
        {
            // With zero pixels, the message is shown and the chart is left as it was, without
            // clearing.
            if (GlobalClass.RefractometerInstance.PixelNum == 0)
            {
                ShowMessage("像元个数不能为0".ToMultiLanguage());
                return;
            }

            // Rebuilding here discards the series filled on the previous redraw before the newest
            // rows are filled in.
            InitSignal();

            if (list_MeasureData_Sign.Count != 0 && list_MeasureData_Dark.Count != 0)
            {
                // The newest rows replace the zeroed arrays made by InitSignal, and FillPoints
                // turns each array into chart points.
                chartSeriesRaw.SignalData.DataArray = list_MeasureData_Sign.LastOrDefault();
                chartSeriesRaw.DarkData.DataArray = list_MeasureData_Dark.LastOrDefault();
                chartSeriesRaw.SignalData.FillPoints();
                chartSeriesRaw.DarkData.FillPoints();
            }
            if (list_AirCalibrationData_Sign.Count != 0 && list_AirCalibrationData_Dark.Count != 0)
            {
                chartSeriesCali.SignalData.DataArray = list_AirCalibrationData_Sign.LastOrDefault();
                chartSeriesCali.DarkData.DataArray = list_AirCalibrationData_Dark.LastOrDefault();
                chartSeriesCali.SignalData.FillPoints();
                chartSeriesCali.DarkData.FillPoints();
            }
            // Ratios need all four lists to hold rows; otherwise the ratio series keep no points
            // and show as empty.
            if (list_MeasureData_Sign.Count != 0 && list_MeasureData_Dark.Count != 0 && list_AirCalibrationData_Sign.Count != 0 && list_AirCalibrationData_Dark.Count != 0)
            {
                for (var i = 0; i < GlobalClass.RefractometerInstance.PixelNum; i++)
                {
                    var cali = decimal.Parse(list_AirCalibrationData_Sign.LastOrDefault()[i].ToString());
                    var measure = decimal.Parse(list_MeasureData_Sign.LastOrDefault()[i].ToString());
                    if (cali != 0 && measure != 0)
                    {
                        // Uses the same per-pixel zero rule as the measurement handlers. For
                        // example, measure 3000 over cali 1500 gives 2, and a zero on either side
                        // leaves 0.
                        chartSeriesRatio.SignalData.DataArray[i] = (float)(measure / cali);
                    }
                    var caliDark = decimal.Parse(list_AirCalibrationData_Dark.LastOrDefault()[i].ToString());
                    var measureDark = decimal.Parse(list_MeasureData_Dark.LastOrDefault()[i].ToString());
                    if (caliDark != 0 && measureDark != 0)
                    {
                        chartSeriesRatio.DarkData.DataArray[i] = (float)(measureDark / caliDark);
                    }
                }
                chartSeriesRatio.SignalData.FillPoints();
                chartSeriesRatio.DarkData.FillPoints();
            }
            //显示数据
            SetChartSeriesShow(chartControl1, IsReadAirJiaoZhun);
        }
        catch (Exception ex)
        {
            ShowErrorMessage(ex);
        }
    }

    /// <summary>
    /// 设置曲线数据显示状态
    /// </summary>
    public void SetChartSeriesShow(ChartControl chartControl, bool IsReadAirJiaoZhun = false)
    {
        // Clears chartControl1 but adds series to the chartControl argument; every caller in this
        // form passes chartControl1, so both refer to the same chart.
        chartControl1.Series.Clear();
        // The count label follows list_MeasureData_Sign on every redraw, which btn_JianYi_Click
        // relies on when it reads the label back.
        this.lb_YiCeLiangNum.Text = this.list_MeasureData_Sign.Count().ToString();

        var IsDisplayAnDianLiu = check_AnDianLiu.Checked;
        var IsDisplayXinHao = check_XinHao.Checked;

        // Each ticked group adds its signal and/or dark series according to the two kind boxes.
        // Series arrive already filled, so nothing is recomputed from the lists here.
        if (checkRawSignal.Checked)
        {
            if (IsDisplayXinHao)
            {
                chartSeriesRaw.SignalData.SetOnChartContol(chartControl);
            }
            if (IsDisplayAnDianLiu)
            {
                chartSeriesRaw.DarkData.SetOnChartContol(chartControl);
            }
        }

        if (checkCalibrationSignal.Checked)
        {
            if (IsDisplayXinHao)
            {
                chartSeriesCali.SignalData.SetOnChartContol(chartControl);
            }
            if (IsDisplayAnDianLiu)
            {
                chartSeriesCali.DarkData.SetOnChartContol(chartControl);
            }
        }

        if (checkRatio.Checked || IsReadAirJiaoZhun)
        {
            if (IsDisplayXinHao)
            {
                chartSeriesRatio.SignalData.SetOnChartContol(chartControl);
            }
            if (IsDisplayAnDianLiu)
            {
                chartSeriesRatio.DarkData.SetOnChartContol(chartControl);
            }
        }
        // An empty, unnamed series is added when nothing else was. This keeps Series[0] present
        // for the check handlers below.
        if (chartControl1.Series.Count == 0)
        {
            chartControl1.Series.Add(new Series("", ViewType.Line));
        }
        //显示数据
        chartControl.RefreshData();
    }

    /// <summary>
    /// 曲线数据显示状态变化
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void rg_XianShiSheZhi_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.RefreshPointChart();
    }

    /// <summary>
    /// 曲线数据显示状态变化
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void check_AnDianLiu_CheckedChanged(object sender, EventArgs e)
    {
        // At least one of signal and dark must stay ticked: unticking the last one ticks it back
        // and shows a warning.
        if (!this.check_XinHao.Checked && !this.check_AnDianLiu.Checked)
        {
            check_AnDianLiu.Checked = true;
            ShowMessage("至少保留一项".ToMultiLanguage());
            return;
        }

        // Skips the redraw while the first series has no points, for example the empty placeholder
        // when no data exists yet.
        if (chartControl1.Series.Count > 0 && chartControl1.Series[0].Points.Count<1)
        {
            return;
        }
        this.RefreshPointChart();
    }
    private void check_XinHao_CheckedChanged(object sender, EventArgs e)
    {
        if (!check_XinHao.Checked && !this.check_AnDianLiu.Checked)
        {
            check_XinHao.Checked = true;
            ShowMessage("至少保留一项".ToMultiLanguage());
            return;
        }

        // Indexes Series[0] without a count check, relying on the chart holding at least one
        // series from the designer or from SetChartSeriesShow.
        if (chartControl1.Series[0].Points.Count < 1)
        {
            return;
        }
        this.RefreshPointChart();
    }

    /// <summary>
    /// 清零数据
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btn_Restart_Click(object sender, EventArgs e)
    {
        // Measurement rows and the ratio rows taken from them are cleared. Calibration rows are
        // kept.
        list_MeasureData_Dark.Clear();
        list_MeasureData_Sign.Clear();
        list_BiZhi_Sign.Clear();
        // The label is reset here too, although the redraw below writes the same count from the
        // emptied list.
        this.lb_YiCeLiangNum.Text = "0";
        this.RefreshPointChart();
    }

    /// <summary>
    /// 减一
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btn_JianYi_Click(object sender, EventArgs e)
    {
        // The count comes from the label text, which SetChartSeriesShow keeps equal to
        // list_MeasureData_Sign.Count. At 0 nothing is removed.
        var measuredCount = int.Parse(lb_YiCeLiangNum.Text);
        if (measuredCount != 0)
        {
            measuredCount--;
        }
        else
        {
            return;
        }
        // Only the newest dark and signal rows are dropped; list_BiZhi_Sign keeps all its rows.
        list_MeasureData_Dark.RemoveAt(list_MeasureData_Dark.Count - 1);
        list_MeasureData_Sign.RemoveAt(list_MeasureData_Sign.Count - 1);
        this.lb_YiCeLiangNum.Text = measuredCount.ToString();
        this.RefreshPointChart();
    }

    /// <summary>
    /// 导出
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btn_DaoChu_Click(object sender, EventArgs e)
    {
        // SelectedIndex follows item order. For type, 0 means raw signal, 1 means calibration
        // signal and anything else means ratio. For num, 0 means all rows and anything else means
        // the newest row only. Dark rows are never exported.
        int type = rg_DaoChuType.SelectedIndex;
        int num = rg_DaoChuNum.SelectedIndex;
        if (type == 0)
        {
            if (list_MeasureData_Sign.Count == 0)
            {
                ShowMessage("无原始信号数据".ToMultiLanguage());
                return;
            }

            if (num == 0)
            {
                DaoChuListShort(list_MeasureData_Sign);
            }
            else
            {
                DaoChuShort(list_MeasureData_Sign.LastOrDefault());
            }
        }
        else if (type == 1)
        {
            if (list_AirCalibrationData_Sign.Count == 0)
            {
                ShowMessage("无校准信号数据".ToMultiLanguage());
                return;
            }
            if (num == 0)
            {
                DaoChuListShort(list_AirCalibrationData_Sign);
            }
            else
            {
                DaoChuShort(list_AirCalibrationData_Sign.LastOrDefault());
            }
        }
        else
        {
            if (list_BiZhi_Sign.Count == 0)
            {
                ShowMessage("无比值数据".ToMultiLanguage());
                return;
            }
            if (num == 0)
            {
                DaoChuListFloat(list_BiZhi_Sign);
            }
            else
            {
                DaoChuFloat(list_BiZhi_Sign.LastOrDefault());
            }
        }
    }

    /// <summary>
    /// 导出
    /// </summary>
    /// <param name="dataList"></param>
    public void DaoChuListShort(List<short[]> dataList)
    {
        SaveFileDialog SFD = new SaveFileDialog();
        SFD.Title = "保存至".ToMultiLanguage();
        SFD.Filter = "Excel File(*.xlsx)|*.xlsx";
        if (SFD.ShowDialog() == DialogResult.OK)
        {
            try
            {
                // LicenseContext is a static EPPlus setting, so the value set here also stays in
                // place for packages created later in the process.
                OfficeOpenXml.ExcelPackage.LicenseContext = OfficeOpenXml.LicenseContext.Commercial;
                using (OfficeOpenXml.ExcelPackage package = new OfficeOpenXml.ExcelPackage())
                {
                    var sheet = package.Workbook.Worksheets.Add("Sheet1");
                    // Header row 1 numbers the pixels from 0, taking the count from the first
                    // row's length. For 1024 pixels, columns 2 to 1025 hold 0 to 1023, and column
                    // 1 holds the label.
                    for (int j = 2; j < dataList[0].Length + 2; j++)
                    {
                        sheet.Cells[1, j].Value = j - 2;
                    }
                    sheet.Cells[1, 1].Value = "像元".ToMultiLanguage();

                    // Data starts in row 2 with one sheet row per list entry in list order, so the
                    // oldest entry comes first; each row is labelled in column 1.
                    var i = 2;
                    foreach (var item in dataList)
                    {
                        sheet.Cells[i, 1].Value = "信号".ToMultiLanguage();
                        for (int j = 2; j < item.Length + 2; j++)
                        {
                            sheet.Cells[i, j].Value = item[j - 2];
                        }
                        i++;
                    }

                    //保存excel文件
                    package.SaveAs(SFD.FileName);
                    // The success message is shown only after SaveAs returns; a locked or
                    // unwritable file throws into the catch instead.
                    ShowMessage("保存成功".ToMultiLanguage());
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
        }
    }
    /// <summary>
    /// 导出
    /// </summary>
    /// <param name="data"></param>
    public void DaoChuShort(short[] data)
    {
        SaveFileDialog SFD = new SaveFileDialog();
        SFD.Title = "保存至".ToMultiLanguage();
        SFD.Filter = "Excel File(*.xlsx)|*.xlsx";
        if (SFD.ShowDialog() == DialogResult.OK)
        {
            try
            {
                // Uses the same sheet layout as DaoChuListShort, with a single data row in row 2
                // taken from the given array.
                using (OfficeOpenXml.ExcelPackage package = new OfficeOpenXml.ExcelPackage())
                {
                    var sheet = package.Workbook.Worksheets.Add("Sheet1");

                    for (int j = 2; j < data.Length + 2; j++)
                    {
                        sheet.Cells[1, j].Value = j - 2;
                    }
                    sheet.Cells[1, 1].Value = "像元".ToMultiLanguage();
                    sheet.Cells[2, 1].Value = "信号".ToMultiLanguage();
                    for (int j = 2; j < data.Length + 2; j++)
                    {
                        sheet.Cells[2, j].Value = data[j - 2];
                    }
                    //保存excel文件
                    package.SaveAs(SFD.FileName);
                    ShowMessage("保存成功".ToMultiLanguage());
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
        }
    }
    /// <summary>
    /// 导出
    /// </summary>
    /// <param name="dataList"></param>
    public void DaoChuListFloat(List<float[]> dataList)
    {
        SaveFileDialog SFD = new SaveFileDialog();
        SFD.Title = "保存至".ToMultiLanguage();
        SFD.Filter = "Excel File(*.xlsx)|*.xlsx";
        if (SFD.ShowDialog() == DialogResult.OK)
        {
            try
            {
                using (OfficeOpenXml.ExcelPackage package = new OfficeOpenXml.ExcelPackage())
                {
                    var sheet = package.Workbook.Worksheets.Add("Sheet1");
                    // Uses the same header layout; every data row below is labelled as a ratio and
                    // holds the float values as numbers.
                    for (int j = 2; j < dataList[0].Length + 2; j++)
                    {
                        sheet.Cells[1, j].Value = j - 2;
                    }
                    sheet.Cells[1, 1].Value = "像元".ToMultiLanguage();

                    int i = 2;
                    foreach (var item in dataList)
                    {
                        sheet.Cells[i, 1].Value = "比值".ToMultiLanguage();
                        for (int j = 2; j < item.Length + 2; j++)
                        {
                            sheet.Cells[i, j].Value = item[j - 2];
                        }
                        i++;
                    }

                    //保存excel文件
                    package.SaveAs(SFD.FileName);
                    ShowMessage("保存成功".ToMultiLanguage());
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
        }
    }
    /// <summary>
    /// 导出
    /// </summary>
    /// <param name="data"></param>
    public void DaoChuFloat(float[] data)
    {
        SaveFileDialog SFD = new SaveFileDialog();
        SFD.Title = "保存至".ToMultiLanguage();
        SFD.Filter = "Excel File(*.xlsx)|*.xlsx";
        if (SFD.ShowDialog() == DialogResult.OK)
        {
            try
            {
                using (OfficeOpenXml.ExcelPackage package = new OfficeOpenXml.ExcelPackage())
                {
                    var sheet = package.Workbook.Worksheets.Add("Sheet1");

                    for (int j = 2; j < data.Length + 2; j++)
                    {
                        sheet.Cells[1, j].Value = j - 2;
                    }
                    sheet.Cells[1, 1].Value = "像元".ToMultiLanguage();
                    sheet.Cells[2, 1].Value = "比值".ToMultiLanguage();
                    // Values are written as text from float.ToString with the current culture.
                    // These cells therefore hold strings, unlike the numeric cells written by
                    // DaoChuListFloat.
                    string[] stringArray = Array.ConvertAll(data, value => value.ToString());
                    for (int j = 2; j < stringArray.Length + 2; j++)
                    {
                        sheet.Cells[2, j].Value = stringArray[j - 2];
                    }

                    //保存excel文件
                    package.SaveAs(SFD.FileName);
                    ShowMessage("保存成功".ToMultiLanguage());
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
        }
    }

    /// <summary>
    /// 测量
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private async void btn_ReadAirJiaoZhun_Click(object sender, EventArgs e)
    {
        try
        {
            if (!CheckConnection())
            {
                return;
            }
            if (GlobalClass.RefractometerInstance.PixelNum == 0)
            {
                ShowMessage("像元个数不能为0".ToMultiLanguage());
                return;
            }

            ShowLoading(this, "测量中...".ToMultiLanguage());

            // Sends 2 and then stores frames exactly like a single measurement. The rows go to the
            // measurement lists, and a ratio row is added when a calibration exists.
            if (await GlobalClass.RefractometerInstance.Refractometer.SendMeasureAndJiaoZhun(2))
            {
                list_MeasureData_Dark.Add(await GlobalClass.RefractometerInstance.Refractometer.ReadMeasuringData(GlobalClass.RefractometerInstance.PixelNum, 8));
                list_MeasureData_Sign.Add(await GlobalClass.RefractometerInstance.Refractometer.ReadMeasuringData(GlobalClass.RefractometerInstance.PixelNum, 9));
                var ratios = new float[GlobalClass.RefractometerInstance.PixelNum];
                if (list_AirCalibrationData_Sign.Count != 0)
                {
                    for (var i = 0; i < GlobalClass.RefractometerInstance.PixelNum; i++)
                    {
                        var cali = decimal.Parse(list_AirCalibrationData_Sign.LastOrDefault()[i].ToString());
                        var measure = decimal.Parse(list_MeasureData_Sign.LastOrDefault()[i].ToString());
                        if (cali != 0 && measure != 0)
                        {
                            ratios[i] = (float)(measure / cali);
                        }
                    }

                    this.list_BiZhi_Sign.Add(ratios);
                }
            }
            else
            {
                this.ShowMessage("测量失败".ToMultiLanguage());
            }
            LoadingHelper.CloseLoading();
            this.RefreshPointChart();
        }
        catch (Exception ex)
        {
            ShowErrorMessage(ex);
        }
    }

    /// <summary>
    /// 计算求导结果
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btn_CalculateDerivation_Click(object sender, EventArgs e)
    {
        // Both signal lists and both dark lists must hold rows before the derivation runs.
        if (this.list_MeasureData_Sign.Count == 0 || this.list_MeasureData_Dark.Count == 0)
        {
            this.ShowMessage("无原始信号测量数据，无法计算求导结果".ToMultiLanguage());
            return;
        }
        if (this.list_AirCalibrationData_Sign.Count == 0 || this.list_AirCalibrationData_Dark.Count == 0)
        {
            this.ShowMessage("无校准数据，无法计算求导结果".ToMultiLanguage());
            return;
        }
        // Only the newest calibration and measurement signal rows are passed; the dark rows are
        // checked above but not used.
        var chart = GlobalClass.DataHandle.CalculateDerivation(list_AirCalibrationData_Sign.Last(), list_MeasureData_Sign.Last());
        // The result opens in a modal window, which the using block disposes once it closes.
        using (var form = new FormDerivationChart(chart))
        {
            form.ShowDialog();
        }
    }

    private void btn420Adjust_Click(object sender, EventArgs e)
    {
        try
        {
            // Opens the 4-20 mA adjustment dialog modally and disposes it afterwards; any error
            // from creating or showing it is reported.
            using (var adjust420 = new Adjust420Form())
            {
                adjust420.ShowDialog();
            }
        }
        catch (Exception ex)
        {
            ShowErrorMessage(ex);
        }
    }

    private async void btnReadCalibrationSignal_Click(object sender, EventArgs e)
    {
        // The overlay opens before the checks, and the finally block closes it on the early
        // returns as well.
        ShowLoading(this, "读取数据中...".ToMultiLanguage());
        try
        {
            if (!CheckConnection())
            {
                return;
            }
            if (GlobalClass.RefractometerInstance.PixelNum == 0)
            {
                ShowMessage("像元个数不能为0".ToMultiLanguage());
                return;
            }

            // After 86 succeeds, the calibration history is cleared, so only the row pair read
            // here remains as the divisor for later ratios.
            if (await GlobalClass.RefractometerInstance.Refractometer.SendMeasureAndJiaoZhun(86))
            {
                // If one of the reads below throws, the lists stay empty and the redraw is
                // skipped, so no calibration is shown until the next one.
                list_AirCalibrationData_Dark.Clear();
                list_AirCalibrationData_Sign.Clear();
                // Arguments 10, 11 and 12 fetch the dark frame and two signal parts; the parts are
                // joined top first, then bottom, into one signal row.
                var dark_list = await GlobalClass.RefractometerInstance.Refractometer.ReadNullCalibrationData(10);
                var signal_list_Top = await GlobalClass.RefractometerInstance.Refractometer.ReadNullCalibrationData(11);
                var signal_list_Bottom = await GlobalClass.RefractometerInstance.Refractometer.ReadNullCalibrationData(12);
                var signal_list = signal_list_Top.Concat(signal_list_Bottom);
                // Each item is cast to short so the frames fit the element type of the calibration
                // lists.
                this.list_AirCalibrationData_Dark.Add(Array.ConvertAll(dark_list, item => (short)item));
                this.list_AirCalibrationData_Sign.Add(Array.ConvertAll(signal_list.ToArray(), item => (short)item));
            }
            else
            {
                this.ShowMessage("读取校准数据失败！".ToMultiLanguage());
            }
            this.RefreshPointChart();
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
    /// Shared by the raw, calibration and ratio boxes. It only re-shows series already filled,
    /// without reading the lists again.
    /// </summary>
    private void checkRawSignal_CheckedChanged(object sender, EventArgs e)
    {
        this.SetChartSeriesShow(chartControl1);
    }

    /// <summary>
    /// At load, the series built in the constructor have no points, so the chart shows empty series
    /// until the first data arrives.
    /// </summary>
    private void FormDebug_Load(object sender, EventArgs e)
    {
        this.SetChartSeriesShow(chartControl1);
    }
}
