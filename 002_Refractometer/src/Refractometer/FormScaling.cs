/*
 * Runs the calibration window. The form keeps a list of substances in memory; each substance holds
 * temperatures, and each temperature holds calibration points. A separate list holds correction
 * points, and four linked grids show all of this. Clicks cascade downward: picking a substance
 * fills the temperature grid, and picking a temperature fills the point grid and redraws the
 * fitted and raw-point charts. AssignToStruct and AnalyzeFromStruct convert a substance to and
 * from CAL_PARA, and the correction list converts to and from ERROR_COMPENSATION, for the
 * instrument, .ninf files and .xlsx files. TemperatureManagerInstance tracks the colour items each
 * substance type holds, so every add, delete, read and row click must keep it in step with WuZhis.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using Globalization;
using OfficeOpenXml;
using Popups;
using Refractometer.Core;
using Refractometer.Entities;
using Refractometer.Structs;
using Refractometer.Utils;
using Refractometer.Views;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Tools;

namespace Refractometer
{
    public partial class FormScaling : Views.BaseForm
    {
        private readonly SerialPortWmiHelper wmiHelper = new SerialPortWmiHelper();
        #region 变量
        /// <summary>
        /// Row of the temperature grid whose fitted curve is shown on chartControl1. -1 means
        /// nothing has been chosen yet, and AddLineChart turns -1 into 0 before narrowing the
        /// chart.
        /// </summary>
        private int _wenduSelectedIndex = -1;

        public int WenduSelectedIndex { get => _wenduSelectedIndex; set => _wenduSelectedIndex = value; }

        /// <summary>
        /// 拟合计算类
        /// </summary>
        DataAnalysis FitformulateDataAnalysis = new DataAnalysis();

        #endregion

        #region 实例
        /// <summary>
        /// Hands out TemperatureItem objects per substance Type byte. Each item carries a Color
        /// used for the temperature cell and its chart series. btn_AddSubstance_Click and
        /// AnalyzeFromStruct call Add for a type before Get(type).Take is used for it.
        /// </summary>
        TemperatureManager TemperatureManagerInstance = new TemperatureManager();
        /// <summary>
        /// 物质列表
        /// </summary>
        List<Table_WuZhi> WuZhis = new List<Table_WuZhi>();
        /// <summary>
        /// 温度列表
        /// </summary>
        List<Table_WenDu> WenDus = new List<Table_WenDu>();
        /// <summary>
        /// 定标点列表
        /// </summary>
        List<Table_DingBiaoDian> DingBiaoDians = new List<Table_DingBiaoDian>();
        /// <summary>
        /// 修正点列表
        /// </summary>
        List<Table_InternalCalibration> InternalCalibration = new List<Table_InternalCalibration>();
        #endregion

        public FormScaling()
        {
            // Builds the controls and wires every grid, button and editor event. The grids have no
            // DataSource until substances are added, read or opened.
            InitializeComponent();
        }

        /// <summary>
        /// Users who are not admins lose the pixel-position/refractive-index tab, so
        /// correction-point editing, upload and the fit chart button are reachable only for admins.
        /// btn_Read_Click and btn_DownLoad_Click test the same flag before touching correction
        /// data.
        /// </summary>
        private void Scaling_Load(object sender, EventArgs e)
        {
            if (!GlobalClass.GlobalParaMeter.IsAdmin)
            {
                this.layoutGroupXiangyuan.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }
        /// <summary>
        /// Moves the raw-point chart into its own group placed relative to layoutGroupXiangyuan.
        /// Root.Items in InitializeComponent order is layoutMaterial, layoutTemperature,
        /// layoutZheWithNongDu, layoutControlItem1, tabbedControlGroup1, so index 4 starts out as
        /// the tabbed group.
        /// </summary>
        private void CreateSimpleGroupB()
        {
            int chartindex = 4;
            this.Root.Items[chartindex].Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;


            var ChartLayout = new DevExpress.XtraLayout.LayoutControlGroup();
            ChartLayout.Text = "采集点折线图";
            ChartLayout.AddItem("", this.ZhexianChartControl).TextVisible = false;
            // Docking to Fill lets the chart take the whole of the new group instead of its fixed
            // size.
            this.ZhexianChartControl.Dock = DockStyle.Fill;
            this.Root.AddGroup(ChartLayout, this.layoutGroupXiangyuan, DevExpress.XtraLayout.Utils.InsertType.Bottom);
            this.Root.RemoveAt(chartindex);
            ChartLayout.Height = 360;
        }

        /// <summary>
        /// 添加物质
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_AddSubstance_Click(object sender, EventArgs e)
        {
            // Caps the list at five substances, matching the five type numbers probed below and
            // the five slots read in btn_Read_Click.
            if (WuZhis.Count == 5)
            {
                this.ShowMessage(MultiLanguage.ToMultiLanguage("最多添加5种物质"));
                return;
            }

            // Picks the lowest type number from 1 to 5 that is not yet used. For example, existing
            // types {1,2,4} give choose_type 3. The starting value 1 stays only if every number
            // from 1 to 5 is already taken.
            byte choose_type = 1;
            for (int i = 1; i <= 5; i++)
            {
                if (WuZhis.Any(s => s.Type == i) == false)
                {
                    choose_type = (byte)i;
                    break;
                }
            }
            // The new row gets a placeholder name. Its Type is then registered with
            // TemperatureManagerInstance, so later temperature adds can Take colour items for it.
            WuZhis.Add(new Table_WuZhi()
            {
                Type = choose_type,
                NAME = MultiLanguage.ToMultiLanguage("物质名称")
            });
            //占用一个为添加的温度构造对象
            TemperatureManagerInstance.Add(WuZhis.Last().Type);
            //刷新界面
            RefWuZhiGridControl();

            // Focuses the new row and runs the row-click refresh, so the temperature grid, point
            // grid and charts switch to the new, empty substance.
            SelectWuzhiGridViewLastRow();
        }

        /// <summary>
        /// 选中物质gridview的最后一行
        /// </summary>
        private void SelectWuzhiGridViewLastRow()
        {
            //选中新添加的行
            gridView_wuzhi.TopRowIndex = gridView_wuzhi.RowCount - 1;
            // Row handle and list index coincide here because the substance grid's columns cannot
            // be sorted or filtered, so the last row is the substance just appended.
            gridView_wuzhi.FocusedRowHandle = gridView_wuzhi.RowCount - 1;
            //手动显示定标点，温度等信息
            gridView_wuzhi_RowClick(null, null);
        }

        /// <summary>
        /// 删除物质
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_DelSubstance_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns when nothing is selected, so the Last() call below never sees an empty
                // array.
                if (gridView_wuzhi.GetSelectedRows().Count() == 0)
                {
                    return;
                }
                // Asks for confirmation because this only edits the local list. Removing the
                // substance from the instrument is btn_Remove_Click's job.
                DialogResult dialogResult = XtraMessageBox.Show(MultiLanguage.ToMultiLanguage("当前操作只会清除当前列表中的数据，如需从仪器中删除，请使用下方按钮“从仪器中删除选中的物质”，是否清除列表中的此条数据?"), MultiLanguage.ToMultiLanguage("确认"), MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.No)
                {
                    return;
                }
                // The selected row handle is used directly as an index into WuZhis. This holds
                // because sorting and filtering are off on the substance columns, so row order
                // matches list order.
                int selectindex_wuzhi = gridView_wuzhi.GetSelectedRows().Last();
                //释放占用的温度
                TemperatureManagerInstance.Remove(WuZhis[selectindex_wuzhi].Type);
                // The colour items were freed first while the Type could still be read from the
                // list entry. After removal, RefWuZhiGridControl shows the first remaining
                // substance's temperatures, or clears both lower grids when none remain.
                WuZhis.RemoveAt(selectindex_wuzhi);
                RefWuZhiGridControl();
            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// 根据选中的物质更新温度列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_wuzhi_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Opening an editor in the substance grid re-runs the substance row-click refresh.
            // Editing a cell therefore also resyncs the temperature grid, point grid, charts and
            // colour bookkeeping to that substance.
            int[] index = gridView_wuzhi.GetSelectedRows();
            if (index.Count() <= 0)
            {
                return;
            }
            int select_index = index.Last() + 1;
            if (select_index != WuZhis.Count)
            {
                gridView_wuzhi_RowClick(null, null);
            }
            else
            {
                gridView_wuzhi_RowClick(null, null);
            }
        }

        /// <summary>
        /// 添加温度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_AddTemperature_Click(object sender, EventArgs e)
        {
            // DataSource stays null until RefWuZhiGridControl first binds WuZhis, that is, before
            // any substance has been added, read or opened.
            if (gridControl_WuZhi.DataSource == null)
            {
                this.ShowMessage(MultiLanguage.ToMultiLanguage("请先选择物质"));
                return;
            }
            try
            {
                if (gridView_wuzhi.GetSelectedRows().Count() == 0)
                {
                    return;
                }
                int selectindex_wuzhi = gridView_wuzhi.GetSelectedRows().Last();
                // Ten temperatures per substance matches the ten-slot Temperature, Num and value
                // arrays built in AssignToStruct.
                if (WuZhis[selectindex_wuzhi].WenDus.Count == 10)
                {
                    this.ShowMessage(MultiLanguage.ToMultiLanguage("最多添加10种温度"));
                    return;
                }

                //尝试获取资源，获取成功实例化温度（因为初始温度没有初始，所以采用占坑），失败则返回false
                if (TemperatureManagerInstance.Get(WuZhis[selectindex_wuzhi].Type).Take(out TemperatureItem item))
                {
                    // A new temperature starts at 0 degrees with the colour item just taken. When
                    // Take fails, nothing is added and no message is shown.
                    WuZhis[selectindex_wuzhi].WenDus.Add(
                        new Table_WenDu()
                        {
                            TemperatureItem = item,
                            WENDU = 0,

                        });
                    // Rebinding the substance's own list and calling RefreshDataSource makes the
                    // grid show the added row.
                    gridControl_WenDu.DataSource = WuZhis[selectindex_wuzhi].WenDus;
                    gridControl_WenDu.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex);
            }
        }


        /// <summary>
        /// Parses the string form of a TemperatureItem colour with ColorConverter. A string it
        /// cannot parse throws, and the callers' catch blocks report the error.
        /// </summary>
        Color GetSeriesColor(ColorConverter colorConverter, string colorString)
        {
            return (Color)colorConverter.ConvertFromString(colorString);
        }

        /// <summary>
        /// 绘制拟合折线图
        /// </summary>
        public void AddLineChart()
        {
            try
            {
                // Clearing both charts first also blanks the R2 and formula boxes through
                // ClearChartControl, so values from a previous substance never stay on screen.
                ClearLineChart();
                this.chartControl1.Series.Clear();
                if (gridView_wuzhi.GetSelectedRows().Count() == 0)
                {
                    return;
                }
                // Uses the last selected substance row as an index into WuZhis, relying on the
                // grid's row order matching the list.
                int s_index_wuzhi = gridView_wuzhi.GetSelectedRows().Last();
                int Count = WuZhis[s_index_wuzhi].WenDus.Count;
                DataChart _DataChartInstance = new DataChart();
                ColorConverter colorConverter = new ColorConverter();
                // The fit degree comes from the combo's position rather than its text: index 0
                // (item "1") gives degree 1, and index 4 gives degree 5.
                int dimension = this.cbb_Dimension.SelectedIndex + 1;

                for (int index = 0; index < Count; index++)
                {
                    // Builds one fitted series per temperature. GetDataSeries can return null, and
                    // such a temperature gets no curve. Index keeps the temperature row number, so
                    // it can differ from the position in SeriesCollection. For example, if
                    // temperature 1 of three returns null, the collection holds Index 0 and Index
                    // 2 at positions 0 and 1.
                    DataSeries series = this.FitformulateDataAnalysis.GetDataSeries(index, WuZhis[s_index_wuzhi].WenDus[index].DingBiaoDians, dimension, true);
                    if (series != null)
                    {
                        series.Name = MultiLanguage.ToMultiLanguage("拟合值");
                        series.Index = index;
                        // The curve colour matches the temperature row's colour cell painted in
                        // gridView_wendu_RowCellStyle, so users can pair rows with curves.
                        series.Color = GetSeriesColor(colorConverter, WuZhis[s_index_wuzhi].WenDus[index].TemperatureItem.Color.ToString());
                        _DataChartInstance.SeriesCollection.Add(series);

                    }

                }
                // All fitted series are drawn first. Storing _DataChartInstance then lets
                // SetSeriesVisible and RefreshR2Data work from the same collection.
                this.FitformulateDataAnalysis.SetControlChart(this.chartControl1, _DataChartInstance);
                this.FitformulateDataAnalysis.DataChartInstance = _DataChartInstance;
                // A value of -1 (nothing chosen yet) becomes 0, so after a fresh substance load
                // the first temperature's curve is the one kept.
                WenduSelectedIndex = this.WenduSelectedIndex == -1 ? 0 : this.WenduSelectedIndex;
                // SetSeriesVisible clears chartControl1 and puts back only the selected series.
                // The fitted chart therefore ends up showing one temperature's curve, not all of
                // them.
                this.SetSeriesVisible(WenduSelectedIndex, this.chartControl1);
                // Recomputes the R2 and formula text even when SetSeriesVisible found no selected
                // series and skipped its own refresh.
                this.RefreshR2Data(false);

                this.chartControl1.Refresh();
                // The raw-point chart is rebuilt after the fitted one, from the same substance's
                // temperatures.
                AddLineCharIntoZheXianChart();
            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex);
            }
        }

        public void ClearLineChart()
        {
            // Each clear also blanks the R2 and formula boxes through RefreshR2Data(true).
            ClearChartControl(chartControl1);
            ClearChartControl(ZhexianChartControl);
        }

        public void AddLineCharIntoZheXianChart()
        {
            try
            {
                this.ZhexianChartControl.Series.Clear();
                if (gridView_wuzhi.GetSelectedRows().Count() == 0)
                {
                    return;
                }
                int s_index_wuzhi = gridView_wuzhi.GetSelectedRows().Last();
                int Count = WuZhis[s_index_wuzhi].WenDus.Count;
                DataChart _DataChartInstance = new DataChart();
                ColorConverter colorConverter = new ColorConverter();
                for (int index = 0; index < Count; index++)
                {
                    // Degree 0 and false ask GetDataSeries for the measured points as a plain
                    // polyline instead of a fit. Unlike chartControl1, this chart keeps every
                    // temperature's series.
                    DataSeries series = this.FitformulateDataAnalysis.GetDataSeries(index, WuZhis[s_index_wuzhi].WenDus[index].DingBiaoDians, 0, false);
                    if (series != null)
                    {
                        series.Name = MultiLanguage.ToMultiLanguage("折线图");
                        series.Index = index;
                        series.Color = GetSeriesColor(colorConverter, WuZhis[s_index_wuzhi].WenDus[index].TemperatureItem.Color.ToString());
                        _DataChartInstance.SeriesCollection.Add(series);

                    }
                }
                this.FitformulateDataAnalysis.SetControlChart(this.ZhexianChartControl, _DataChartInstance);
                this.ZhexianChartControl.Refresh();

            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex);
            }
        }
        /// <summary>
        /// 删除温度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_DelTemperature_Click(object sender, EventArgs e)
        {
            try
            {
                if (gridView_wuzhi.GetSelectedRows().Count() == 0)
                {
                    return;
                }
                int selectindex_wuzhi = gridView_wuzhi.GetSelectedRows().Last();
                // A substance with no temperatures returns here, before Last() is called on the
                // temperature grid.
                if (WuZhis[selectindex_wuzhi].WenDus.Count == 0)
                {
                    return;
                }
                // If the temperature grid has no selection, Last() throws
                // InvalidOperationException and the catch below reports it.
                int selectindex_wendu = gridView_wendu.GetSelectedRows().Last();

                //释放占用的温度
                TemperatureManagerInstance.Get(WuZhis[selectindex_wuzhi].Type).Release(WuZhis[selectindex_wuzhi].WenDus[selectindex_wendu].TemperatureItem);
                // The colour item was released before RemoveAt, while the row still existed, so
                // the freed item belongs to the removed temperature.
                WuZhis[selectindex_wuzhi].WenDus.RemoveAt(selectindex_wendu);
                gridControl_WenDu.DataSource = WuZhis[selectindex_wuzhi].WenDus;
                // The point grid then shows the first remaining temperature's points, or nothing
                // when none remain.
                gridControl_WenDu.RefreshDataSource();
                //每次删除的时候都要重新选择一遍新的，不然会显示被删除行的数据
                List<Table_DingBiaoDian> dingBiaoDians = WuZhis[selectindex_wuzhi].WenDus.Count > 0 ? WuZhis[selectindex_wuzhi].WenDus[0].DingBiaoDians : null;
                //刷新界面
                RefDingBiaoDianGridControl(dingBiaoDians);
            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// 根据选中的物质更新温度列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_wendu_ShowingEditor(object sender, CancelEventArgs e)
        {
            try
            {
                // Opening an editor in the temperature grid repeats the temperature row-click
                // refresh, so the point grid and the shown curve follow the row being edited.
                int selectindex_wuzhi = gridView_wuzhi.GetSelectedRows().Last();
                int selectindex_wendu = gridView_wendu.GetSelectedRows().Last();
                int select_index = selectindex_wendu + 1;
                if (select_index != WuZhis[selectindex_wuzhi].WenDus.Count)
                {
                    gridView_wendu_RowClick(null, null);
                }
                else
                {
                    gridView_wendu_RowClick(null, null);
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// 添加定标点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_AddDefiniteMark_Click(object sender, EventArgs e)
        {
            try
            {
                if (gridControl_WuZhi.DataSource == null)
                {
                    this.ShowMessage(MultiLanguage.ToMultiLanguage("请先选择物质"));
                    return;
                }
                if (gridView_wuzhi.GetSelectedRows().Count() == 0)
                {
                    return;
                }
                if (gridView_wendu.GetSelectedRows().Count() == 0)
                {
                    return;
                }

                int selectindex_wuzhi = gridView_wuzhi.GetSelectedRows().Last();
                // Requires both a bound temperature grid and at least one temperature, because a
                // selected substance can still have an empty temperature list.
                if (gridControl_WenDu.DataSource == null || WuZhis[selectindex_wuzhi].WenDus.Count == 0)
                {
                    this.ShowMessage(MultiLanguage.ToMultiLanguage("请先选择温度"));
                    return;
                }
                int selectindex_wendu = gridView_wendu.GetSelectedRows().Last();
                // Twenty points per temperature matches the 20-float value arrays that
                // AssignToStruct fills for each temperature.
                if (WuZhis[selectindex_wuzhi].WenDus[selectindex_wendu].DingBiaoDians.Count == 20)
                {
                    this.ShowMessage(MultiLanguage.ToMultiLanguage("最多添加20种定标点"));
                    return;
                }
                // New points start with default numbers and the "not measured" text. The measure
                // button in the CELIANG column later fills in the temperature and refractive
                // index.
                WuZhis[selectindex_wuzhi].WenDus[selectindex_wendu].DingBiaoDians.Add(new Table_DingBiaoDian()
                {
                    CELIANG = MultiLanguage.ToMultiLanguage("未测量")
                });
                // Rebinding to the edited list makes the grid show the added row.
                gridControl_DingBiaoDian.DataSource = WuZhis[selectindex_wuzhi].WenDus[selectindex_wendu].DingBiaoDians;
                gridControl_DingBiaoDian.RefreshDataSource();
            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex);
            }
        }
        /// <summary>
        /// 删除定标点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_DelDefiniteMark_Click(object sender, EventArgs e)
        {
            try
            {
                if (gridView_wuzhi.GetSelectedRows().Count() == 0)
                {
                    return;
                }
                if (gridView_wendu.GetSelectedRows().Count() == 0)
                {
                    return;
                }

                int selectindex_wuzhi = gridView_wuzhi.GetSelectedRows().Last();
                int selectindex_wendu = gridView_wendu.GetSelectedRows().Last();
                // The point grid has no emptiness check. With no selected point, Last() throws and
                // the catch shows the error.
                int selectindex_dingbiaodian = gridView_dingbiaodian.GetSelectedRows().Last();

                WuZhis[selectindex_wuzhi].WenDus[selectindex_wendu].DingBiaoDians.RemoveAt(selectindex_dingbiaodian);
                gridControl_DingBiaoDian.DataSource = WuZhis[selectindex_wuzhi].WenDus[selectindex_wendu].DingBiaoDians;
                gridControl_DingBiaoDian.RefreshDataSource();
            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex);
            }

        }

        /// <summary>
        /// 单元格弹出选择框的时候执行的动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_dingbiaodian_ShowingEditor(object sender, CancelEventArgs e)
        {
            int selectindex_wuzhi = gridView_wuzhi.GetSelectedRows().Last();
            int selectindex_wendu = gridView_wendu.GetSelectedRows().Last();
            int selectindex_dingbiaodian = gridView_dingbiaodian.GetSelectedRows().Last();
            int Count = WuZhis[selectindex_wuzhi].WenDus[selectindex_wendu].DingBiaoDians.Count;
        }

        /// <summary>
        /// 添加修正点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_AddFixPoint_Click(object sender, EventArgs e)
        {
            try
            {
                // Twenty correction points matches the 20-slot arrays built in
                // AssignToStruct_xiuzhengdian.
                if (InternalCalibration.Count == 20)
                {
                    this.ShowMessage(MultiLanguage.ToMultiLanguage("最多添加20个修正点"));
                    return;
                }
                // Correction points belong to the form as a whole, not to a substance or
                // temperature, so switching substances does not change this list.
                InternalCalibration.Add(new Table_InternalCalibration()
                {
                    ZHUANGTAI = MultiLanguage.ToMultiLanguage("未测量")
                });
                gridControl_XiuZhengDian.DataSource = InternalCalibration;
                gridControl_XiuZhengDian.RefreshDataSource();
            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex);
            }
        }
        /// <summary>
        /// 删除修正点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_DelFixPoint_Click(object sender, EventArgs e)
        {
            try
            {
                if (gridView_xiuzhengdian.GetSelectedRows().Count() == 0)
                {
                    return;
                }
                int selectindex_xiuzhengdian = gridView_xiuzhengdian.GetSelectedRows().Last();
                InternalCalibration.RemoveAt(selectindex_xiuzhengdian);
                gridControl_XiuZhengDian.DataSource = InternalCalibration;
                gridControl_XiuZhengDian.RefreshDataSource();
            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex);
            }
        }
        /// <summary>
        /// 读取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btn_Read_Click(object sender, EventArgs e)
        {
            // CheckConnection gates the read. When it fails, nothing local is cleared.
            if (!CheckConnection())
            {
                return;
            }
            try
            {
                this.ShowLoading(this, MultiLanguage.ToMultiLanguage("读取中..."));
                // Local state is wiped before reading so the grids mirror the instrument. All
                // colour items are released together with the substances that held them.
                WuZhis.Clear();
                //所有的温度都变为未占用
                TemperatureManagerInstance.ReleaseAll();
                WenDus.Clear();
                DingBiaoDians.Clear();
                InternalCalibration.Clear();
                // Reads type slots 1 to 5 one at a time, awaiting each. Only slots whose flag1 is
                // 0x55 become substances, so an instrument holding types 2 and 5 yields two rows
                // in that order.
                for (int i = 1; i <= 5; i++)
                {
                    CAL_PARA calparaInstance = await GlobalClass.RefractometerInstance.Refractometer.ReadDownLoadToInstrument(i);
                    if (calparaInstance.flag1 == 0x55)
                    {
                        AnalyzeFromStruct(calparaInstance);
                        // Rebinds the substance grid after each parsed slot, so rows appear as
                        // they arrive.
                        RefWuZhiGridControl();
                    }
                }
                // Correction data are read only for admins, matching the tab hidden from other
                // users in Scaling_Load.
                if (GlobalClass.GlobalParaMeter.IsAdmin)
                {
                    this.ShowLoading(this, MultiLanguage.ToMultiLanguage("读取修正数据中..."));
                    ERROR_COMPENSATION error = await GlobalClass.RefractometerInstance.Refractometer.ReadCorrected();
                    AnalyzeFromStruct_xiuzhengdian(error);
                    //刷新界面
                    RefXiuZhengDianGridControl(InternalCalibration);
                }
                // Closes the overlay before the final rebind and chart redraw, which run against
                // the freshly read lists.
                LoadingHelper.CloseLoading();
                RefWuZhiGridControl();
                AddLineChart();
            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex);
            }
        }
        /// <summary>
        /// 下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btn_DownLoad_Click(object sender, EventArgs e)
        {
            if (!CheckConnection())
            {
                return;
            }
            try
            {
                // The focused row, not GetSelectedRows, decides which substance is sent.
                Table_WuZhi selectedWuzhi = gridView_wuzhi.GetFocusedRow() as Table_WuZhi;
                if (selectedWuzhi != null)
                {
                    this.ShowLoading(this, MultiLanguage.ToMultiLanguage("正在下载定标系数到仪器..."));
                    // AssignToStruct sorts this substance's temperatures and points in place, so
                    // after a download the grids show the sorted order.
                    CAL_PARA cal_Para = AssignToStruct(selectedWuzhi);

                    // A false result only shows a message. For admins, the correction points are
                    // still sent afterwards.
                    if (!await GlobalClass.RefractometerInstance.Refractometer.SendDownLoadToInstrument(cal_Para))
                    {
                        this.ShowMessage(MultiLanguage.ToMultiLanguage("失败"));
                    }

                    LoadingHelper.CloseLoading();
                    if (GlobalClass.GlobalParaMeter.IsAdmin)
                    {
                        try
                        {
                            // The correction send has its own try/finally, so its failure is
                            // reported separately and its overlay is closed either way.
                            LoadingHelper.ShowLoading(this, MultiLanguage.ToMultiLanguage("正在下载修正数据到仪器..."), null, 2);
                            ERROR_COMPENSATION error = AssignToStruct_xiuzhengdian();
                            if (!await GlobalClass.RefractometerInstance.Refractometer.SendCorrected(error))
                            {
                                this.ShowMessage(MultiLanguage.ToMultiLanguage("下载修正数据到仪器失败"));
                            }
                        }
                        catch (Exception ex)
                        {
                            this.ShowErrorMessage(ex);
                        }
                        finally
                        {
                            LoadingHelper.CloseLoading();
                        }

                    }
                }
                else
                {
                    this.ShowMessage(MultiLanguage.ToMultiLanguage("请选择物质"));
                    return;
                }

            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex);
            }
        }
        /// <summary>
        /// 从仪器中删除选中的物质
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btn_Remove_Click(object sender, EventArgs e)
        {
            try
            {
                Table_WuZhi selectedWuzhi = gridView_wuzhi.GetFocusedRow() as Table_WuZhi;
                if (selectedWuzhi != null)
                {
                    this.ShowLoading(this, MultiLanguage.ToMultiLanguage("正在从仪器中删除选中的物质..."));
                    // Builds the struct to get the type and the encoded name for comparison, and
                    // to resend them.
                    CAL_PARA cal_Para = AssignToStruct(selectedWuzhi);
                    CAL_PARA inInstrument = await GlobalClass.RefractometerInstance.Refractometer.ReadDownLoadToInstrument(cal_Para.type);
                    // The substance counts as present only when that type's slot has flag1 0x55
                    // and decodes to the same name. A slot of the same type holding a different
                    // name is left alone.
                    bool includes = inInstrument.flag1 == 0x55 && CmdHelper.Bytes2String(inInstrument.name) == CmdHelper.Bytes2String(cal_Para.name);
                    if (!includes)
                    {
                        this.ShowMessage(MultiLanguage.ToMultiLanguage("仪器中不存在此物质"));
                        return;
                    }

                    // Overwrites the slot with the same data but flag1 set to 0xff, a value that
                    // the 0x55 test in btn_Read_Click does not accept.
                    cal_Para.flag1 = 0xff;

                    if (!await GlobalClass.RefractometerInstance.Refractometer.SendDownLoadToInstrument(cal_Para))
                    {
                        this.ShowMessage(MultiLanguage.ToMultiLanguage("删除失败"));
                    }
                    else
                    {
                        // The local list and colour bookkeeping change only after the instrument
                        // reports success.
                        WuZhis.Remove(selectedWuzhi);
                        TemperatureManagerInstance.Remove(selectedWuzhi.Type);
                        RefWuZhiGridControl();
                        this.ShowMessage(MultiLanguage.ToMultiLanguage("删除成功"));

                    }
                    LoadingHelper.CloseLoading();
                }
                else
                {
                    this.ShowMessage(MultiLanguage.ToMultiLanguage("请选择物质"));
                    return;
                }

            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex);
                return;
            }
            finally
            {
                // The finally block closes the overlay on every path, including the early return
                // when the substance is not on the instrument.
                LoadingHelper.CloseLoading();
            }

        }
        /// <summary>
        /// 控件物质赋值到结构体
        /// </summary>
        /// <param name="wuZhi"></param>
        /// <returns></returns>
        public CAL_PARA AssignToStruct(Table_WuZhi wuZhi)
        {
            //对温度和每个温度中的定标点数据进行排序，温度从小到大排序，每个温度中的定标点按折射率从小到大排序
            wuZhi.WenDus.Sort((Table_WenDu wenDu1, Table_WenDu wenDu2) =>
            {
                return wenDu1.WENDU.CompareTo(wenDu2.WENDU);
            });
            foreach (Table_WenDu wenDu in wuZhi.WenDus)
            {
                wenDu.DingBiaoDians.Sort((Table_DingBiaoDian dingBiaoDian1, Table_DingBiaoDian dingBiaoDian2) =>
                {
                    return dingBiaoDian1.ZHESHELV_DINGBIAO.CompareTo(dingBiaoDian2.ZHESHELV_DINGBIAO);
                });
            }
            // Uses fixed sizes of ten temperatures and twenty points per temperature. Unused slots
            // stay 0, and TemperatureNum and Num record how many are real. For example, three
            // temperatures with 5, 4 and 6 points give TemperatureNum 3 and Num
            // {5,4,6,0,0,0,0,0,0,0}.
            float[] Temperature = new float[10];
            byte[] Num = new byte[10];
            // Temperature_Values is a value type, so Values can be assigned directly on each array
            // element. Slots past the temperature count keep Values null.
            CAL_PARA.Temperature_Values[] nongdu = new CAL_PARA.Temperature_Values[10];
            CAL_PARA.Temperature_Values[] zheshelv = new CAL_PARA.Temperature_Values[10];
            CAL_PARA.Temperature_Values[] wendu = new CAL_PARA.Temperature_Values[10];
            for (int i = 0; i < wuZhi.WenDus.Count; i++)
            {
                Temperature[i] = wuZhi.WenDus[i].WENDU;
                // The byte cast holds because the add button caps points at 20 per temperature.
                Num[i] = (byte)wuZhi.WenDus[i].DingBiaoDians.Count;
                float[] nongduValues = new float[20];
                float[] zheshelvValues = new float[20];
                float[] wenduValues = new float[20];
                for (int j = 0; j < wuZhi.WenDus[i].DingBiaoDians.Count; j++)
                {
                    nongduValues[j] = wuZhi.WenDus[i].DingBiaoDians[j].NONGDU_DINGBIAO;
                    zheshelvValues[j] = wuZhi.WenDus[i].DingBiaoDians[j].ZHESHELV_DINGBIAO;
                    wenduValues[j] = wuZhi.WenDus[i].DingBiaoDians[j].WENDU_DINGBIAO;
                }
                nongdu[i].Values = nongduValues;
                zheshelv[i].Values = zheshelvValues;
                wendu[i].Values = wenduValues;
            }
            // flag1 0x55 is the value btn_Read_Click and btn_Remove_Click test for. The name is
            // encoded as UTF-8 into 30 bytes, and InstrumentVersion is fixed at 1.
            CAL_PARA cal_Para = new CAL_PARA()
            {
                flag1 = 0x55,
                type = wuZhi.Type,
                name = CmdHelper.String2Bytes(wuZhi.NAME, 30, "utf-8"),
                InstrumentVersion = 1,
                TemperatureNum = (byte)wuZhi.WenDus.Count,
                Temperature = Temperature,
                Num = Num,
                nongdu = nongdu,
                zheshelv = zheshelv,
                wendu = wendu
            };
            return cal_Para;
        }
        /// <summary>
        /// 从结构体中解析内容加载到控件
        /// </summary>
        /// <param name="calPara"></param>
        /// <returns></returns>
        public bool AnalyzeFromStruct(CAL_PARA calPara)
        {
            try
            {

                // Reassigns the WenDus field, and later DingBiaoDians once per temperature, so
                // each substance and each temperature owns a fresh list. The Clear calls in
                // btn_Read_Click therefore never empty lists already attached to substances.
                WenDus = new List<Table_WenDu>();
                //从结构体获取温度，并占用温度
                TemperatureManagerInstance.Add(calPara.type);
                //对于每个温度都有的一个实例
                for (int i = 0; i < calPara.TemperatureNum; i++)
                {
                    // A new list per temperature keeps one temperature's points out of the next.
                    DingBiaoDians = new List<Table_DingBiaoDian>();
                    //对于每个定标点都有的一个实例
                    for (int j = 0; j < calPara.Num[i]; j++)
                    {
                        // Reads only the first Num[i] entries of each temperature's value arrays
                        // and marks them as measured.
                        DingBiaoDians.Add(
                            new Table_DingBiaoDian()
                            {
                                NONGDU_DINGBIAO = calPara.nongdu[i].Values[j],
                                ZHESHELV_DINGBIAO = calPara.zheshelv[i].Values[j],
                                WENDU_DINGBIAO = calPara.wendu[i].Values[j],
                                CELIANG = MultiLanguage.ToMultiLanguage("已测量")
                            });
                    }
                    //尝试从TemperatureManager获取资源，成功获取则温度赋值给wendus列表
                    if (TemperatureManagerInstance.Get(calPara.type).Take(out TemperatureItem item))
                    {
                        // Runs only when Take yields an item. Otherwise that temperature and its
                        // points are left out without a message.
                        WenDus.Add(new Table_WenDu()
                        {
                            TemperatureItem = item,
                            WENDU = calPara.Temperature[i],
                            DingBiaoDians = DingBiaoDians
                        });
                    }
                }
                // The substance is appended, not merged. Opening a file whose type is already
                // listed gives two rows with the same Type.
                WuZhis.Add(new Table_WuZhi()
                {
                    Type = calPara.type,
                    NAME = CmdHelper.Bytes2String(calPara.name),
                    WenDus = WenDus
                });
                // Returns false only when an exception was caught and shown. A struct is parsed
                // whatever its flag1 value.
                return true;
            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex);
                return false;
            }
        }

        /// <summary>
        /// 刷新物质列表
        /// </summary>
        void RefWuZhiGridControl()
        {
            try
            {
                //刷新
                gridControl_WuZhi.DataSource = WuZhis;
                gridControl_WuZhi.RefreshDataSource();
                // With no substances, both lower grids are unbound. Otherwise they show the first
                // substance's data, whichever row is focused.
                if (WuZhis.Count == 0)
                {
                    RefDingBiaoDianGridControl(null);
                    RefWenDuGridControl(null);
                }
                else
                {
                    RefWenDuGridControl(WuZhis[0].WenDus);
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// 刷新温度列表
        /// </summary>
        /// <param name="wenDus"></param>
        void RefWenDuGridControl(List<Table_WenDu> wenDus)
        {
            try
            {
                //刷新
                gridControl_WenDu.DataSource = wenDus;
                //刷新定标点
                if (wenDus == null)
                {
                    // Null and empty both clear the point grid. Otherwise the first temperature's
                    // points are shown.
                    RefDingBiaoDianGridControl(null);
                }
                else
                {
                    if (wenDus.Count == 0)
                    {
                        RefDingBiaoDianGridControl(null);
                    }
                    else
                    {
                        List<Table_DingBiaoDian> dingBiaoDians = wenDus[0].DingBiaoDians;
                        RefDingBiaoDianGridControl(dingBiaoDians);
                    }
                }
                gridControl_WenDu.RefreshDataSource();
            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// 刷新定标点列表
        /// </summary>
        /// <param name="dingBiaoDians"></param>
        void RefDingBiaoDianGridControl(List<Table_DingBiaoDian> dingBiaoDians)
        {
            gridControl_DingBiaoDian.DataSource = dingBiaoDians;
            gridControl_DingBiaoDian.RefreshDataSource();
        }

        /// <summary>
        /// 刷新修正点列表
        /// </summary>
        /// <param name="xiuZhengDians"></param>
        void RefXiuZhengDianGridControl(List<Table_InternalCalibration> xiuZhengDians)
        {
            gridControl_XiuZhengDian.DataSource = xiuZhengDians;
            gridControl_XiuZhengDian.RefreshDataSource();
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                Table_WuZhi selectedWuzhi = gridView_wuzhi.GetFocusedRow() as Table_WuZhi;
                if (selectedWuzhi != null)
                {
                    // AssignToStruct also sorts the live lists, so the grids reorder after saving.
                    CAL_PARA cal_Para = AssignToStruct(selectedWuzhi);
                    //创建一个讲结构体内容保存在文件的操作，实现数据共享
                    SaveFileDialog sFDialog = new SaveFileDialog();
                    sFDialog.Title = MultiLanguage.ToMultiLanguage("保存为");
                    sFDialog.Filter = "Excel File(*.xlsx)|*.xlsx|ninf File(*.ninf)|*.ninf";
                    // The chosen name's ending picks the format. EndsWith is case-sensitive here,
                    // so a name ending in ".NINF" matches neither branch and nothing is written.
                    if (sFDialog.ShowDialog() == DialogResult.OK)
                    {
                        string fileNameExt = sFDialog.FileName;
                        //创建文件内容，文件内容为二进制序列化的结构体
                        if (fileNameExt.EndsWith(".ninf"))
                        {
                            using (FileStream fs = new FileStream(sFDialog.FileName, FileMode.Create, FileAccess.Write))
                            {
                                // Writes the CAL_PARA object graph. btn_Open_Click reads it back
                                // through CalParaBinder.
                                BinaryFormatter bf = new BinaryFormatter();
                                bf.Serialize(fs, cal_Para);
                                this.ShowMessage(MultiLanguage.ToMultiLanguage("保存成功"));
                            }
                        }
                        else if (fileNameExt.EndsWith(".xlsx"))
                        {
                            // The Excel path reports its result through the bool returned by
                            // CreateExcelFronCAL_PARA.
                            if (GlobalClass.RefractometerHelper.CreateExcelFronCAL_PARA(cal_Para, sFDialog.FileName))
                            {
                                this.ShowMessage(MultiLanguage.ToMultiLanguage("保存成功"));
                            }
                            else
                            {
                                this.ShowMessage(MultiLanguage.ToMultiLanguage("保存失败"));
                            }
                        }
                    }

                }
                else
                {
                    this.ShowMessage(MultiLanguage.ToMultiLanguage("请选择物质"));
                }

            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// 打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Open_Click(object sender, EventArgs e)
        {
            // EPPlus needs LicenseContext set before any ExcelPackage use, which
            // ReadCAL_PARAFromExcel depends on.
            try
            {
                //设置EPPlus的license问题
                ExcelPackage.LicenseContext = OfficeOpenXml.LicenseContext.Commercial;

                //从文件中解析内容到结构体，将结构体赋值到控件
                //实例化占用的温度为未占用
                TemperatureManagerInstance.ReleaseAll();
                // Colour items were released before the dialog opens, even if the user then
                // cancels. The substance list itself is kept, and the file's substance is added to
                // it.
                CAL_PARA cal_Para = new CAL_PARA();
                OpenFileDialog oFDialog = new OpenFileDialog();
                oFDialog.Title = MultiLanguage.ToMultiLanguage("请选择文件");
                oFDialog.Filter = ".Excel File|*.xlsx|.ninf File|*.ninf";
                if (oFDialog.ShowDialog() == DialogResult.OK)
                {
                    //创建文件内容，文件内容为二进制序列化的结构体
                    if (oFDialog.FileName.EndsWith(".ninf"))
                    {
                        using (FileStream fs = new FileStream(oFDialog.FileName, FileMode.Open, FileAccess.Read))
                        {
                            //只还原定标系数结构体，文件中的其他类型不创建
                            BinaryFormatter bf = new BinaryFormatter { Binder = new CalParaBinder() };
                            // The binder limits what the stream may contain. Any type other than
                            // CAL_PARA and its Temperature_Values throws SerializationException,
                            // which the catch below shows.
                            cal_Para = (CAL_PARA)bf.Deserialize(fs);
                        }
                    }
                    else if (oFDialog.FileName.EndsWith(".xlsx"))
                    {
                        cal_Para = GlobalClass.RefractometerHelper.ReadCAL_PARAFromExcel(oFDialog.FileName);
                    }

                    // AnalyzeFromStruct appends to WuZhis, so opening a file adds a row next to
                    // any substances already listed.
                    if (AnalyzeFromStruct(cal_Para))
                    {
                        RefWuZhiGridControl();
                        ShowMessage(MultiLanguage.ToMultiLanguage("导入成功"));
                    }
                    else
                    {
                        ShowMessage(MultiLanguage.ToMultiLanguage("解析文件失败"));
                    }
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex);
            }
        }
        private async void repositoryItemButtonEdit2_Click(object sender, EventArgs e)
        {
            try
            {
                // The row is read before the connection check and the awaited measurement, so the
                // result lands on the row selected when the button was pressed.
                int selectindex_xiuzhengdian = gridView_xiuzhengdian.GetSelectedRows().Last();
                if (!CheckConnection())
                {
                    return;
                }
                LoadingHelper.ShowLoading(this, MultiLanguage.ToMultiLanguage("测量中"));
                // Only PixelPosition is taken from the measurement. The refractive index in the
                // row stays as the user typed it.
                MeasurePara measurePara = await GlobalClass.RefractometerInstance.Refractometer.SendMeasure();
                ButtonEdit buttonEdit = sender as ButtonEdit;
                InternalCalibration[selectindex_xiuzhengdian].POSITION_XIUZHENG = measurePara.PixelPosition;
                gridControl_XiuZhengDian.DataSource = InternalCalibration;
                gridControl_XiuZhengDian.RefreshDataSource();
                LoadingHelper.CloseLoading();
                buttonEdit.Text = MultiLanguage.ToMultiLanguage("已测量");
            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// 点击物质项触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_wuzhi_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // Called with null arguments by SelectWuzhiGridViewLastRow and the ShowingEditor
            // handler, so it reads the focused row itself rather than using the event args.
            Table_WuZhi selectedWuzhi = gridView_wuzhi.GetFocusedRow() as Table_WuZhi;
            RefWenDuGridControl(selectedWuzhi.WenDus);
            //添加拟合折线图
            this.ClearLineChart();
            // Draws charts only when the substance has temperatures. The ClearLineChart call above
            // leaves both charts empty otherwise.
            if (selectedWuzhi.WenDus.Count != 0)
            {
                AddLineChart();
            }
            // Rebuilds the colour bookkeeping for the substance now shown.
            RefreshColors2();
        }
        public void RefreshColors2()
        {
            int selectindex_wuzhi = gridView_wuzhi.GetSelectedRows().Last();
            // After ReleaseAll, only the items held by this substance's temperatures are marked
            // taken again through Occupy. Later Take calls for this Type start from that state.
            TemperatureManagerInstance.ReleaseAll();
            foreach (Table_WenDu table_WenDu in (WuZhis[selectindex_wuzhi].WenDus))
            {
                TemperatureManagerInstance.Get(WuZhis[selectindex_wuzhi].Type).Occupy(table_WenDu.TemperatureItem);
            }
        }


        /// <summary>
        /// 点击温度项触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_wendu_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // Like the substance handler, it ignores its args and uses the focused row.
            // SelectWenduRow then redraws the charts and narrows chartControl1 to this
            // temperature.
            Table_WenDu selectedWenDu = gridView_wendu.GetFocusedRow() as Table_WenDu;
            RefDingBiaoDianGridControl(selectedWenDu.DingBiaoDians);
            this.SelectWenduRow();
        }
        /// <summary>
        /// 修正点赋值到结构体
        /// </summary>
        /// <returns></returns>
        private ERROR_COMPENSATION AssignToStruct_xiuzhengdian()
        {
            // Uses twenty-slot arrays with the real count in Num. With three points, slots 3 to 19
            // stay 0.
            float[] xiuzheng_xiangyuan = new float[20];
            float[] xiuzheng_zhe = new float[20];
            for (int i = 0; i < InternalCalibration.Count; i++)
            {
                xiuzheng_xiangyuan[i] = InternalCalibration[i].POSITION_XIUZHENG;
                xiuzheng_zhe[i] = InternalCalibration[i].ZHESHELV_XIUZHENG;
            }
            // Refractive indices go into Customer_perceived_value and pixel positions into
            // position_Result_position. AnalyzeFromStruct_xiuzhengdian maps them back the same
            // way, and its 0x55 test matches the marker set here.
            ERROR_COMPENSATION compensation = new ERROR_COMPENSATION()
            {
                Error_compensation_flag = 0x55,
                Num = (byte)InternalCalibration.Count(),
                Customer_perceived_value = xiuzheng_zhe,
                position_Result_position = xiuzheng_xiangyuan,
            };

            return compensation;
        }

        /// <summary>
        /// 从结构体解析修正点到控件
        /// </summary>
        public void AnalyzeFromStruct_xiuzhengdian(ERROR_COMPENSATION compensation)
        {
            // A struct without the 0x55 marker leaves the current correction list and grid
            // untouched.
            if (compensation.Error_compensation_flag != 0x55)
            {
                return;
            }
            try
            {
                // Replaces the field with a new list. The grid is rebound inside the loop, so with
                // Num 0 this method leaves the grid's previous binding in place.
                InternalCalibration = new List<Table_InternalCalibration>();
                //对于每个定标点都有的一个实例
                int Count = compensation.Num;
                for (int j = 0; j < Count; j++)
                {
                    InternalCalibration.Add(
                         new Table_InternalCalibration()
                         {
                             ZHESHELV_XIUZHENG = compensation.Customer_perceived_value[j],
                             POSITION_XIUZHENG = compensation.position_Result_position[j],
                             ZHUANGTAI = MultiLanguage.ToMultiLanguage("已测量")
                         });
                    RefXiuZhengDianGridControl(InternalCalibration);
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex);
            }
        }

        private void gridView_wendu_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                // Shows 1-based row numbers in the indicator column. Negative handles, such as the
                // header cell, keep their default text.
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        private void gridView_dingbiaodian_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                // The point grid uses the same 1-based numbering.
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        private void gridView_xiuzhengdian_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                // The correction-point grid uses the same 1-based numbering.
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        private void gridView_wendu_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // Skips cells with no value before the TemperatureItem cast below.
            if (e.CellValue == null)
            {
                return;
            }
            if (e.Column.Name == "COLXUHAO_WENDU")
            {
                ColorConverter colorConverter = new ColorConverter();

                // The colour column's cell value is the TemperatureItem itself. Back and fore
                // colour both take its colour, so the cell appears as a solid swatch with its text
                // hidden.
                Color color = (Color)colorConverter.ConvertFromString((e.CellValue as TemperatureItem).Color.ToString());
                e.Appearance.BackColor = color;
                e.Appearance.ForeColor = color;
            }
        }

        /// <summary>
        /// 选择温度，refrash绘制动作
        /// </summary>
        public void SelectWenduRow()
        {
            try
            {
                if (gridControl_WenDu.DataSource == null)
                {
                    return;
                }
                // With no selected substance, Last() throws and the catch shows the error.
                int selectindex_wuzhi = gridView_wuzhi.GetSelectedRows().Last();
                if (WuZhis[selectindex_wuzhi].WenDus.Count == 0)
                {
                    return;
                }

                int[] wendus = gridView_wendu.GetSelectedRows();

                int index = 0;
                if (wendus != null)
                {
                    //刷新折线图
                    AddLineChart();
                }
                else
                {
                    this.ShowMessage(MultiLanguage.ToMultiLanguage("未选中任何数据"));
                    WenduSelectedIndex = -1;
                    return;
                }

                // AddLineChart has already run with the previous WenduSelectedIndex. The index is
                // updated only now, and SetSeriesVisible narrows chartControl1 to the new row. For
                // example, switching from row 0 to row 2 first redraws with curve 0, then shows
                // curve 2.
                index = wendus.Last();
                WenduSelectedIndex = index;
                //根据获取选中的数据在曲线上加粗显示
                SetSeriesVisible(WenduSelectedIndex, this.chartControl1);
            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex);
            }

        }

        /// <summary>
        /// Unlike SetSeriesVisible, this keeps every series on chartControl1 and toggles Visible,
        /// comparing each series' Tag text with the selected index.
        /// </summary>
        private void SeriesThick(int _rowIndex)
        {
            FitformulateDataAnalysis.InitDataChart(_rowIndex);
            if (FitformulateDataAnalysis?.DataChartInstance == null)
            {
                return;
            }
            var selectedIndex = FitformulateDataAnalysis.GetSeriesSelectedIndex(FitformulateDataAnalysis.DataChartInstance);
            if (selectedIndex >= 0)
            {
                for (int i = 0; i < this.chartControl1.Series.Count; i++)
                {
                    Series series = this.chartControl1.Series[i];
                    // Compares the string forms of Tag and the index, so a series whose Tag is
                    // null throws here.
                    bool isselected = series.Tag.ToString() == selectedIndex.ToString();
                    series.Visible = isselected;
                }
                this.RefreshR2Data(false);
            }
        }

        /// <summary>
        /// 设置折线显示可见
        /// </summary>
        /// <param name="_rowIndex"></param>
        /// <param name="chartControl"></param>
        private void SetSeriesVisible(int _rowIndex, ChartControl chartControl)
        {
            // After InitDataChart(_rowIndex), the series to show is located through the IsSelected
            // flag and GetSeriesSelectedIndex.
            FitformulateDataAnalysis.InitDataChart(_rowIndex);
            if (FitformulateDataAnalysis?.DataChartInstance == null)
            {
                return;
            }
            var selectedIndex = FitformulateDataAnalysis.GetSeriesSelectedIndex(FitformulateDataAnalysis.DataChartInstance);
            // The target chart is emptied before the index check, so it stays blank when no series
            // is selected.
            this.ClearChartControl(chartControl);
            if (selectedIndex >= 0)
            {
                // Find returns the first series with IsSelected set, and only that series is put
                // back on the chart.
                DataSeries dataSeries = this.FitformulateDataAnalysis.DataChartInstance.SeriesCollection.Find(x => x.IsSelected == true);

                this.FitformulateDataAnalysis.SetSeriesOnCharControl(dataSeries, chartControl);
                this.RefreshR2Data(false);
            }

        }
        /// <summary>
        /// 刷新R2值显示
        /// </summary>
        private void RefreshR2Data(bool isDataEmpty = false)
        {
            // The true path is the blanking used by ClearChartControl. The false path recomputes
            // from the stored DataChartInstance.
            if (isDataEmpty)
            {
                this.tb_R2.Text = string.Empty;
                this.tb_FitrFormulation.Text = string.Empty;
                return;
            }
            // GenerateFuncFitFormulation fills CurrentR2 and CurrentFittingFormula before they are
            // read. R2 is shown with six decimals, for example 0.998712. When DataChartInstance is
            // null, the ?. chain leaves both boxes empty.
            FitformulateDataAnalysis.GenerateFuncFitFormulation(FitformulateDataAnalysis.DataChartInstance);
            this.tb_R2.Text = FitformulateDataAnalysis?.DataChartInstance?.CurrentR2.ToString("F6");
            this.tb_FitrFormulation.Text = FitformulateDataAnalysis?.DataChartInstance?.CurrentFittingFormula;
        }

        /// <summary>
        /// 清除图标显示
        /// </summary>
        /// <param name="chartControl"></param>
        private void ClearChartControl(ChartControl chartControl)
        {
            this.RefreshR2Data(true);
            // Blanking R2 first keeps the text boxes from describing a curve that is no longer
            // drawn.
            chartControl.Series.Clear();
        }

        private void btn_ShowFittingCurve_Click(object sender, EventArgs e)
        {
            // With no correction points, this shows a message instead of opening an empty dialog.
            if (InternalCalibration.Count == 0)
            {
                ShowMessage(MultiLanguage.ToMultiLanguage("无数据"));
                return;
            }
            List<float> xiangyuan = new List<float>();
            List<float> zhesh = new List<float>();
            foreach (var item in InternalCalibration)
            {
                xiangyuan.Add(item.POSITION_XIUZHENG);
                zhesh.Add(item.ZHESHELV_XIUZHENG);
            }
            // Passes pixel positions and refractive indices as parallel arrays, pairing them by
            // list position, to a modal FormFittingCurve.
            FormShowHelper.ShowDialog(new FormFittingCurve(xiangyuan.ToArray(), zhesh.ToArray()), FormBorderStyle.FixedDialog);
        }

        /// <summary>
        /// 测量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void repositoryItemButtonEdit3_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckConnection())
                {
                    return;
                }
                // All three indexes are captured before awaiting the measurement, so the result is
                // written to the point selected at click time.
                int selectindex_wuzhi = gridView_wuzhi.GetSelectedRows().Last();
                int selectindex_wendu = gridView_wendu.GetSelectedRows().Last();
                int selectindex_dingbiaodian = gridView_dingbiaodian.GetSelectedRows().Last();
                LoadingHelper.ShowLoading(this, MultiLanguage.ToMultiLanguage("测量中"));
                MeasureParaMain measurePara = new MeasureParaMain();
                (bool success, MeasureParaMain para) = await GlobalClass.RefractometerInstance.Refractometer.SendMeasureMain(1);
                if (success)
                {
                    measurePara = para;
                }
                else
                {
                    this.ShowMessage(MultiLanguage.ToMultiLanguage("测量失败，未采集到数据"));
                    return;
                }
                ButtonEdit buttonEdit = sender as ButtonEdit;
                // The measured temperature and refractive index overwrite the point. Its
                // concentration stays as the user typed it.
                WuZhis[selectindex_wuzhi].WenDus[selectindex_wendu].DingBiaoDians[selectindex_dingbiaodian].WENDU_DINGBIAO = measurePara.Temperature;
                WuZhis[selectindex_wuzhi].WenDus[selectindex_wendu].DingBiaoDians[selectindex_dingbiaodian].ZHESHELV_DINGBIAO = measurePara.RefractiveIndexOrConcentration;
                gridControl_DingBiaoDian.DataSource = WuZhis[selectindex_wuzhi].WenDus[selectindex_wendu].DingBiaoDians;
                gridControl_DingBiaoDian.RefreshDataSource();
                LoadingHelper.CloseLoading();
                // A redraw follows, so the fitted and raw curves include the new value.
                buttonEdit.Text = MultiLanguage.ToMultiLanguage("已测量");
                //添加拟合折线图
                AddLineChart();
            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex);
            }
        }

        private bool CheckGridView_wuzhi()
        {
            // Passed to DataUploadForm as a check that a substance row is focused.
            return gridView_wuzhi.GetFocusedRow() is Table_WuZhi;

        }

        private void btnDownloadPoints_Click(object sender, EventArgs e)
        {
            // Copies the connected instrument's identity fields from Info before the upload window
            // opens.
            DeviceInfoEx deviceInfoEx = new DeviceInfoEx()
            {
                InternalChipSerialNumber = GlobalClass.RefractometerInstance.Refractometer.Info.InternalChipSerialNumber,
                InternalCode = GlobalClass.RefractometerInstance.Refractometer.Info.InternalCode,
                SerialNumber = GlobalClass.RefractometerInstance.Refractometer.Info.SerialNumber,
                DeviceCode = GlobalClass.RefractometerInstance.Refractometer.Info.DeviceCode,
            };
            SingletonBase<DataTransportManager>.Instance.BeforeOpenUploadWindow(this.InternalCalibration, deviceInfoEx);
            // The upload window gets ShowMessage, CheckConnection and AssignToStruct_xiuzhengdian
            // as delegates, so the ERROR_COMPENSATION it sends is built from InternalCalibration
            // when it calls.
            DataUploadForm inputForm = new DataUploadForm(this.ShowMessage, this.CheckConnection, AssignToStruct_xiuzhengdian, CheckGridView_wuzhi);
            // ShowDialog blocks this form until the upload window closes.
            inputForm.ShowDialog();
        }

        private void spinPixelPosition_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A first-degree fit needs at least two correction points. With fewer, the
                // refractive-index box keeps its old value.
                if (this.InternalCalibration.Count < 2)
                {
                    return;
                }
                DataAnalysis analysis = new DataAnalysis();
                // A new first-degree fit of the correction points is computed on every change and
                // evaluated at the integer pixel position. For example, points (1000, 1.3330) and
                // (2000, 1.3530) give 1.3430 at 1500.
                var tuple = analysis.GetFormulation(this.InternalCalibration, 1);
                this.textRefractive.EditValue = tuple.FormulationFunc.Invoke((int)spinPixelPosition.Value);
            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex);
            }

        }

        private void cbb_Dimension_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the fit degree redraws both charts with the new degree.
            AddLineChart();
        }

        private void btn_ShowXChart_Click(object sender, EventArgs e)
        {
            XChartForm chartForm = new XChartForm(this.ShowMessage);
            chartForm.InternalCalibration = InternalCalibration;
            chartForm.TopLevel = true;
            // Shown non-modally, so this form stays usable while the chart window is open.
            chartForm.Show();

        }

        /// <summary>
        /// 定标文件(.ninf)只允许还原CAL_PARA及其温度值结构体
        /// </summary>
        sealed class CalParaBinder : System.Runtime.Serialization.SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // BinaryFormatter asks the binder for each type in the stream. assemblyName is
                // ignored, so matching is by full type name alone.
                if (typeName == typeof(CAL_PARA).FullName) return typeof(CAL_PARA);
                if (typeName == typeof(CAL_PARA.Temperature_Values).FullName) return typeof(CAL_PARA.Temperature_Values);
                // Any other type name aborts deserialisation with SerializationException, which
                // btn_Open_Click's catch displays.
                throw new System.Runtime.Serialization.SerializationException(MultiLanguage.ToMultiLanguage("解析文件失败"));
            }
        }
    }
}
