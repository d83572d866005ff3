namespace Refractometer
{
    partial class FormDebug
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btn420Adjust = new DevExpress.XtraEditors.SimpleButton();
            this.btnReadCalibrationSignal = new DevExpress.XtraEditors.SimpleButton();
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            this.check_XinHao = new DevExpress.XtraEditors.CheckEdit();
            this.check_AnDianLiu = new DevExpress.XtraEditors.CheckEdit();
            this.btn_CalculateDerivation = new DevExpress.XtraEditors.SimpleButton();
            this.btn_MeasureOne = new DevExpress.XtraEditors.SimpleButton();
            this.lb_YiCeLiangNum = new DevExpress.XtraEditors.LabelControl();
            this.btn_DaoChu = new DevExpress.XtraEditors.SimpleButton();
            this.btn_ReadAirJiaoZhun = new DevExpress.XtraEditors.SimpleButton();
            this.btn_JianYi = new DevExpress.XtraEditors.SimpleButton();
            this.rg_DaoChuNum = new DevExpress.XtraEditors.RadioGroup();
            this.btn_Restart = new DevExpress.XtraEditors.SimpleButton();
            this.tb_CiShu = new DevExpress.XtraEditors.TextEdit();
            this.tb_JianGe = new DevExpress.XtraEditors.TextEdit();
            this.txtDynamicIntegration = new DevExpress.XtraEditors.TextEdit();
            this.rg_DaoChuType = new DevExpress.XtraEditors.RadioGroup();
            this.btn_ContinuousMeasure = new DevExpress.XtraEditors.SimpleButton();
            this.tb_XiangYuanGeShu = new DevExpress.XtraEditors.TextEdit();
            this.btn_SetPara = new DevExpress.XtraEditors.SimpleButton();
            this.btn_KaiDeng = new DevExpress.XtraEditors.SimpleButton();
            this.btn_ReadPara = new DevExpress.XtraEditors.SimpleButton();
            this.tb_GuaiDianYuZhi = new DevExpress.XtraEditors.TextEdit();
            this.tb_JiFenShiJian = new DevExpress.XtraEditors.TextEdit();
            this.btn_JiaoZhun = new DevExpress.XtraEditors.SimpleButton();
            this.tb_LeiJiaCiShu = new DevExpress.XtraEditors.TextEdit();
            this.checkRawSignal = new DevExpress.XtraEditors.CheckEdit();
            this.checkRatio = new DevExpress.XtraEditors.CheckEdit();
            this.checkCalibrationSignal = new DevExpress.XtraEditors.CheckEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleSeparator3 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_XinHao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_AnDianLiu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rg_DaoChuNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_CiShu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_JianGe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDynamicIntegration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rg_DaoChuType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_XiangYuanGeShu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_GuaiDianYuZhi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_JiFenShiJian.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_LeiJiaCiShu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkRawSignal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkRatio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCalibrationSignal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btnReadCalibrationSignal);
            this.layoutControl1.Controls.Add(this.chartControl1);
            this.layoutControl1.Controls.Add(this.check_XinHao);
            this.layoutControl1.Controls.Add(this.check_AnDianLiu);
            this.layoutControl1.Controls.Add(this.btn_CalculateDerivation);
            this.layoutControl1.Controls.Add(this.btn_MeasureOne);
            this.layoutControl1.Controls.Add(this.lb_YiCeLiangNum);
            this.layoutControl1.Controls.Add(this.btn420Adjust);
            this.layoutControl1.Controls.Add(this.btn_DaoChu);
            this.layoutControl1.Controls.Add(this.btn_ReadAirJiaoZhun);
            this.layoutControl1.Controls.Add(this.btn_JianYi);
            this.layoutControl1.Controls.Add(this.rg_DaoChuNum);
            this.layoutControl1.Controls.Add(this.btn_Restart);
            this.layoutControl1.Controls.Add(this.tb_JianGe);
            this.layoutControl1.Controls.Add(this.tb_CiShu);
            this.layoutControl1.Controls.Add(this.txtDynamicIntegration);
            this.layoutControl1.Controls.Add(this.rg_DaoChuType);
            this.layoutControl1.Controls.Add(this.btn_ContinuousMeasure);
            this.layoutControl1.Controls.Add(this.tb_XiangYuanGeShu);
            this.layoutControl1.Controls.Add(this.btn_SetPara);
            this.layoutControl1.Controls.Add(this.btn_KaiDeng);
            this.layoutControl1.Controls.Add(this.btn_ReadPara);
            this.layoutControl1.Controls.Add(this.tb_GuaiDianYuZhi);
            this.layoutControl1.Controls.Add(this.tb_JiFenShiJian);
            this.layoutControl1.Controls.Add(this.btn_JiaoZhun);
            this.layoutControl1.Controls.Add(this.tb_LeiJiaCiShu);
            this.layoutControl1.Controls.Add(this.checkRawSignal);
            this.layoutControl1.Controls.Add(this.checkRatio);
            this.layoutControl1.Controls.Add(this.checkCalibrationSignal);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-45, 120, 733, 804);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1044, 515);
            this.layoutControl1.TabIndex = 90;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btn420Adjust
            // 
            this.btn420Adjust.Location = new System.Drawing.Point(301, 161);
            this.btn420Adjust.Name = "btn420Adjust";
            this.btn420Adjust.Size = new System.Drawing.Size(118, 28);
            this.btn420Adjust.StyleController = this.layoutControl1;
            this.btn420Adjust.TabIndex = 88;
            this.btn420Adjust.Text = "4-20mA调整";
            this.btn420Adjust.Click += new System.EventHandler(this.btn420Adjust_Click);
            // 
            // btnReadCalibrationSignal
            // 
            this.btnReadCalibrationSignal.Location = new System.Drawing.Point(301, 195);
            this.btnReadCalibrationSignal.Name = "btnReadCalibrationSignal";
            this.btnReadCalibrationSignal.Size = new System.Drawing.Size(118, 28);
            this.btnReadCalibrationSignal.StyleController = this.layoutControl1;
            this.btnReadCalibrationSignal.TabIndex = 90;
            this.btnReadCalibrationSignal.Text = "读取校准信号";
            this.btnReadCalibrationSignal.Click += new System.EventHandler(this.btnReadCalibrationSignal_Click);
            // 
            // chartControl1
            // 
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.EnableAxisXScrolling = true;
            xyDiagram1.EnableAxisXZooming = true;
            xyDiagram1.EnableAxisYScrolling = true;
            xyDiagram1.EnableAxisYZooming = true;
            this.chartControl1.Diagram = xyDiagram1;
            this.chartControl1.Legend.LegendID = -1;
            this.chartControl1.Location = new System.Drawing.Point(16, 246);
            this.chartControl1.Name = "chartControl1";
            series1.Name = "Series 1";
            series1.SeriesID = 0;
            series1.View = lineSeriesView1;
            this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            this.chartControl1.Size = new System.Drawing.Size(716, 253);
            this.chartControl1.TabIndex = 89;
            // 
            // check_XinHao
            // 
            this.check_XinHao.EditValue = true;
            this.check_XinHao.Location = new System.Drawing.Point(855, 393);
            this.check_XinHao.Name = "check_XinHao";
            this.check_XinHao.Properties.Caption = "信号";
            this.check_XinHao.Size = new System.Drawing.Size(157, 22);
            this.check_XinHao.StyleController = this.layoutControl1;
            this.check_XinHao.TabIndex = 79;
            this.check_XinHao.CheckedChanged += new System.EventHandler(this.check_XinHao_CheckedChanged);
            // 
            // check_AnDianLiu
            // 
            this.check_AnDianLiu.EditValue = true;
            this.check_AnDianLiu.Location = new System.Drawing.Point(754, 393);
            this.check_AnDianLiu.Name = "check_AnDianLiu";
            this.check_AnDianLiu.Properties.Caption = "暗电流";
            this.check_AnDianLiu.Size = new System.Drawing.Size(95, 22);
            this.check_AnDianLiu.StyleController = this.layoutControl1;
            this.check_AnDianLiu.TabIndex = 79;
            this.check_AnDianLiu.CheckedChanged += new System.EventHandler(this.check_AnDianLiu_CheckedChanged);
            // 
            // btn_CalculateDerivation
            // 
            this.btn_CalculateDerivation.Location = new System.Drawing.Point(853, 338);
            this.btn_CalculateDerivation.Name = "btn_CalculateDerivation";
            this.btn_CalculateDerivation.Size = new System.Drawing.Size(159, 28);
            this.btn_CalculateDerivation.StyleController = this.layoutControl1;
            this.btn_CalculateDerivation.TabIndex = 74;
            this.btn_CalculateDerivation.Text = "计算求导结果";
            this.btn_CalculateDerivation.Click += new System.EventHandler(this.btn_CalculateDerivation_Click);
            // 
            // btn_MeasureOne
            // 
            this.btn_MeasureOne.Location = new System.Drawing.Point(32, 59);
            this.btn_MeasureOne.Name = "btn_MeasureOne";
            this.btn_MeasureOne.Size = new System.Drawing.Size(109, 28);
            this.btn_MeasureOne.StyleController = this.layoutControl1;
            this.btn_MeasureOne.TabIndex = 75;
            this.btn_MeasureOne.Text = "测量一次";
            this.btn_MeasureOne.Click += new System.EventHandler(this.btn_MeasureOne_Click);
            // 
            // lb_YiCeLiangNum
            // 
            this.lb_YiCeLiangNum.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lb_YiCeLiangNum.Location = new System.Drawing.Point(120, 195);
            this.lb_YiCeLiangNum.MinimumSize = new System.Drawing.Size(0, 28);
            this.lb_YiCeLiangNum.Name = "lb_YiCeLiangNum";
            this.lb_YiCeLiangNum.Size = new System.Drawing.Size(12, 28);
            this.lb_YiCeLiangNum.StyleController = this.layoutControl1;
            this.lb_YiCeLiangNum.TabIndex = 80;
            this.lb_YiCeLiangNum.Text = "0";
            // 
            // btn_DaoChu
            // 
            this.btn_DaoChu.Location = new System.Drawing.Point(866, 195);
            this.btn_DaoChu.Name = "btn_DaoChu";
            this.btn_DaoChu.Size = new System.Drawing.Size(146, 28);
            this.btn_DaoChu.StyleController = this.layoutControl1;
            this.btn_DaoChu.TabIndex = 74;
            this.btn_DaoChu.Text = "导出";
            this.btn_DaoChu.Click += new System.EventHandler(this.btn_DaoChu_Click);
            // 
            // btn_ReadAirJiaoZhun
            // 
            this.btn_ReadAirJiaoZhun.Location = new System.Drawing.Point(301, 93);
            this.btn_ReadAirJiaoZhun.Name = "btn_ReadAirJiaoZhun";
            this.btn_ReadAirJiaoZhun.Size = new System.Drawing.Size(118, 28);
            this.btn_ReadAirJiaoZhun.StyleController = this.layoutControl1;
            this.btn_ReadAirJiaoZhun.TabIndex = 87;
            this.btn_ReadAirJiaoZhun.Text = "固定积分时间测量";
            this.btn_ReadAirJiaoZhun.Click += new System.EventHandler(this.btn_ReadAirJiaoZhun_Click);
            // 
            // btn_JianYi
            // 
            this.btn_JianYi.Location = new System.Drawing.Point(211, 195);
            this.btn_JianYi.Name = "btn_JianYi";
            this.btn_JianYi.Size = new System.Drawing.Size(74, 28);
            this.btn_JianYi.StyleController = this.layoutControl1;
            this.btn_JianYi.TabIndex = 74;
            this.btn_JianYi.Text = "减一";
            this.btn_JianYi.Click += new System.EventHandler(this.btn_JianYi_Click);
            // 
            // rg_DaoChuNum
            // 
            this.rg_DaoChuNum.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rg_DaoChuNum.EditValue = 1;
            this.rg_DaoChuNum.Location = new System.Drawing.Point(777, 104);
            this.rg_DaoChuNum.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rg_DaoChuNum.Name = "rg_DaoChuNum";
            this.rg_DaoChuNum.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rg_DaoChuNum.Properties.Appearance.Options.UseBackColor = true;
            this.rg_DaoChuNum.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rg_DaoChuNum.Properties.Columns = 3;
            this.rg_DaoChuNum.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "所有次数"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "当前一次")});
            this.rg_DaoChuNum.Size = new System.Drawing.Size(235, 39);
            this.rg_DaoChuNum.StyleController = this.layoutControl1;
            this.rg_DaoChuNum.TabIndex = 84;
            // 
            // btn_Restart
            // 
            this.btn_Restart.Location = new System.Drawing.Point(138, 195);
            this.btn_Restart.Name = "btn_Restart";
            this.btn_Restart.Size = new System.Drawing.Size(67, 28);
            this.btn_Restart.StyleController = this.layoutControl1;
            this.btn_Restart.TabIndex = 74;
            this.btn_Restart.Text = "清零";
            this.btn_Restart.Click += new System.EventHandler(this.btn_Restart_Click);
            // 
            // tb_CiShu
            // 
            this.tb_CiShu.Location = new System.Drawing.Point(235, 93);
            this.tb_CiShu.Name = "tb_CiShu";
            this.tb_CiShu.Size = new System.Drawing.Size(50, 28);
            this.tb_CiShu.StyleController = this.layoutControl1;
            this.tb_CiShu.TabIndex = 76;
            this.tb_CiShu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
            // 
            // tb_JianGe
            // 
            this.tb_JianGe.EditValue = "1000";
            this.tb_JianGe.Location = new System.Drawing.Point(235, 127);
            this.tb_JianGe.Name = "tb_JianGe";
            this.tb_JianGe.Size = new System.Drawing.Size(50, 28);
            this.tb_JianGe.StyleController = this.layoutControl1;
            this.tb_JianGe.TabIndex = 77;
            this.tb_JianGe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
            // 
            // txtDynamicIntegration
            // 
            this.txtDynamicIntegration.Location = new System.Drawing.Point(545, 127);
            this.txtDynamicIntegration.Name = "txtDynamicIntegration";
            this.txtDynamicIntegration.Properties.ReadOnly = true;
            this.txtDynamicIntegration.Size = new System.Drawing.Size(50, 28);
            this.txtDynamicIntegration.StyleController = this.layoutControl1;
            this.txtDynamicIntegration.TabIndex = 83;
            // 
            // rg_DaoChuType
            // 
            this.rg_DaoChuType.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rg_DaoChuType.EditValue = 1;
            this.rg_DaoChuType.Location = new System.Drawing.Point(777, 59);
            this.rg_DaoChuType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rg_DaoChuType.Name = "rg_DaoChuType";
            this.rg_DaoChuType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rg_DaoChuType.Properties.Appearance.Options.UseBackColor = true;
            this.rg_DaoChuType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rg_DaoChuType.Properties.Columns = 3;
            this.rg_DaoChuType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "原始信号"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "校准信号"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "比值")});
            this.rg_DaoChuType.Size = new System.Drawing.Size(235, 39);
            this.rg_DaoChuType.StyleController = this.layoutControl1;
            this.rg_DaoChuType.TabIndex = 84;
            // 
            // btn_ContinuousMeasure
            // 
            this.btn_ContinuousMeasure.Location = new System.Drawing.Point(147, 59);
            this.btn_ContinuousMeasure.Name = "btn_ContinuousMeasure";
            this.btn_ContinuousMeasure.Size = new System.Drawing.Size(138, 28);
            this.btn_ContinuousMeasure.StyleController = this.layoutControl1;
            this.btn_ContinuousMeasure.TabIndex = 74;
            this.btn_ContinuousMeasure.Text = "连续测量";
            this.btn_ContinuousMeasure.Click += new System.EventHandler(this.btn_ContinuousMeasure_Click);
            // 
            // tb_XiangYuanGeShu
            // 
            this.tb_XiangYuanGeShu.Location = new System.Drawing.Point(689, 93);
            this.tb_XiangYuanGeShu.Name = "tb_XiangYuanGeShu";
            this.tb_XiangYuanGeShu.Size = new System.Drawing.Size(50, 28);
            this.tb_XiangYuanGeShu.StyleController = this.layoutControl1;
            this.tb_XiangYuanGeShu.TabIndex = 81;
            this.tb_XiangYuanGeShu.Leave += new System.EventHandler(this.tb_GuaiDianYuZhi_Leave);
            // 
            // btn_SetPara
            // 
            this.btn_SetPara.Location = new System.Drawing.Point(601, 195);
            this.btn_SetPara.Name = "btn_SetPara";
            this.btn_SetPara.Size = new System.Drawing.Size(138, 28);
            this.btn_SetPara.StyleController = this.layoutControl1;
            this.btn_SetPara.TabIndex = 74;
            this.btn_SetPara.Text = "设置参数";
            this.btn_SetPara.Click += new System.EventHandler(this.btn_SetPara_Click);
            // 
            // btn_KaiDeng
            // 
            this.btn_KaiDeng.Location = new System.Drawing.Point(301, 127);
            this.btn_KaiDeng.Name = "btn_KaiDeng";
            this.btn_KaiDeng.Size = new System.Drawing.Size(118, 28);
            this.btn_KaiDeng.StyleController = this.layoutControl1;
            this.btn_KaiDeng.TabIndex = 74;
            this.btn_KaiDeng.Text = "开灯";
            this.btn_KaiDeng.Click += new System.EventHandler(this.btn_KaiDeng_Click);
            // 
            // btn_ReadPara
            // 
            this.btn_ReadPara.Location = new System.Drawing.Point(457, 195);
            this.btn_ReadPara.Name = "btn_ReadPara";
            this.btn_ReadPara.Size = new System.Drawing.Size(138, 28);
            this.btn_ReadPara.StyleController = this.layoutControl1;
            this.btn_ReadPara.TabIndex = 74;
            this.btn_ReadPara.Text = "读取参数";
            this.btn_ReadPara.Click += new System.EventHandler(this.btn_ReadPara_Click);
            // 
            // tb_GuaiDianYuZhi
            // 
            this.tb_GuaiDianYuZhi.Location = new System.Drawing.Point(689, 59);
            this.tb_GuaiDianYuZhi.Name = "tb_GuaiDianYuZhi";
            this.tb_GuaiDianYuZhi.Size = new System.Drawing.Size(50, 28);
            this.tb_GuaiDianYuZhi.StyleController = this.layoutControl1;
            this.tb_GuaiDianYuZhi.TabIndex = 81;
            this.tb_GuaiDianYuZhi.Leave += new System.EventHandler(this.tb_GuaiDianYuZhi_Leave);
            // 
            // tb_JiFenShiJian
            // 
            this.tb_JiFenShiJian.Location = new System.Drawing.Point(545, 93);
            this.tb_JiFenShiJian.Name = "tb_JiFenShiJian";
            this.tb_JiFenShiJian.Size = new System.Drawing.Size(50, 28);
            this.tb_JiFenShiJian.StyleController = this.layoutControl1;
            this.tb_JiFenShiJian.TabIndex = 77;
            this.tb_JiFenShiJian.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
            this.tb_JiFenShiJian.Leave += new System.EventHandler(this.tb_JiFenShiJian_Leave);
            // 
            // btn_JiaoZhun
            // 
            this.btn_JiaoZhun.Location = new System.Drawing.Point(301, 59);
            this.btn_JiaoZhun.Name = "btn_JiaoZhun";
            this.btn_JiaoZhun.Size = new System.Drawing.Size(118, 28);
            this.btn_JiaoZhun.StyleController = this.layoutControl1;
            this.btn_JiaoZhun.TabIndex = 75;
            this.btn_JiaoZhun.Text = "校准";
            this.btn_JiaoZhun.Click += new System.EventHandler(this.btn_JiaoZhun_Click);
            // 
            // tb_LeiJiaCiShu
            // 
            this.tb_LeiJiaCiShu.Location = new System.Drawing.Point(545, 59);
            this.tb_LeiJiaCiShu.Name = "tb_LeiJiaCiShu";
            this.tb_LeiJiaCiShu.Size = new System.Drawing.Size(50, 28);
            this.tb_LeiJiaCiShu.StyleController = this.layoutControl1;
            this.tb_LeiJiaCiShu.TabIndex = 76;
            this.tb_LeiJiaCiShu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
            this.tb_LeiJiaCiShu.Leave += new System.EventHandler(this.tb_LeiJiaCiShu_Leave);
            // 
            // checkRawSignal
            // 
            this.checkRawSignal.EditValue = true;
            this.checkRawSignal.Location = new System.Drawing.Point(754, 310);
            this.checkRawSignal.Name = "checkRawSignal";
            this.checkRawSignal.Properties.Caption = "原始信号";
            this.checkRawSignal.Size = new System.Drawing.Size(84, 22);
            this.checkRawSignal.StyleController = this.layoutControl1;
            this.checkRawSignal.TabIndex = 91;
            this.checkRawSignal.CheckedChanged += new System.EventHandler(this.checkRawSignal_CheckedChanged);
            // 
            // checkRatio
            // 
            this.checkRatio.EditValue = true;
            this.checkRatio.Location = new System.Drawing.Point(930, 310);
            this.checkRatio.Name = "checkRatio";
            this.checkRatio.Properties.Caption = "比值";
            this.checkRatio.Size = new System.Drawing.Size(82, 22);
            this.checkRatio.StyleController = this.layoutControl1;
            this.checkRatio.TabIndex = 92;
            this.checkRatio.CheckedChanged += new System.EventHandler(this.checkRawSignal_CheckedChanged);
            // 
            // checkCalibrationSignal
            // 
            this.checkCalibrationSignal.EditValue = true;
            this.checkCalibrationSignal.Location = new System.Drawing.Point(844, 310);
            this.checkCalibrationSignal.Name = "checkCalibrationSignal";
            this.checkCalibrationSignal.Properties.Caption = "校准信号";
            this.checkCalibrationSignal.Size = new System.Drawing.Size(80, 22);
            this.checkCalibrationSignal.StyleController = this.layoutControl1;
            this.checkCalibrationSignal.TabIndex = 93;
            this.checkCalibrationSignal.CheckedChanged += new System.EventHandler(this.checkRawSignal_CheckedChanged);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.simpleSeparator1,
            this.layoutControlGroup4,
            this.layoutControlItem21});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1044, 515);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.layoutControlItem20,
            this.layoutControlItem22,
            this.emptySpaceItem2,
            this.emptySpaceItem1,
            this.layoutControlItem23});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(425, 229);
            this.layoutControlGroup1.Text = "测量调试";
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.btn_JiaoZhun;
            this.layoutControlItem11.Location = new System.Drawing.Point(269, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(124, 34);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.btn_ReadAirJiaoZhun;
            this.layoutControlItem12.Location = new System.Drawing.Point(269, 34);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(124, 34);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.btn_KaiDeng;
            this.layoutControlItem13.Location = new System.Drawing.Point(269, 68);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(124, 34);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.btn420Adjust;
            this.layoutControlItem14.Location = new System.Drawing.Point(269, 102);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(124, 34);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.btn_MeasureOne;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(115, 102);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.btn_ContinuousMeasure;
            this.layoutControlItem16.Location = new System.Drawing.Point(115, 0);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(144, 34);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.tb_CiShu;
            this.layoutControlItem17.Location = new System.Drawing.Point(115, 34);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(144, 34);
            this.layoutControlItem17.Text = "次数";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.tb_JianGe;
            this.layoutControlItem18.Location = new System.Drawing.Point(115, 68);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(144, 34);
            this.layoutControlItem18.Text = "间隔";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.btn_Restart;
            this.layoutControlItem19.Location = new System.Drawing.Point(106, 136);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(73, 34);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.btn_JianYi;
            this.layoutControlItem20.Location = new System.Drawing.Point(179, 136);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(80, 34);
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.lb_YiCeLiangNum;
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 136);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(106, 34);
            this.layoutControlItem22.Text = "已测量次数：";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(72, 14);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(259, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(10, 170);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 102);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(259, 34);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.btnReadCalibrationSignal;
            this.layoutControlItem23.Location = new System.Drawing.Point(269, 136);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(124, 34);
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.emptySpaceItem7,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.emptySpaceItem5,
            this.emptySpaceItem9});
            this.layoutControlGroup2.Location = new System.Drawing.Point(425, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(320, 229);
            this.layoutControlGroup2.Text = "参数调整";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem1.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem1.Control = this.tb_LeiJiaCiShu;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(144, 34);
            this.layoutControlItem1.Text = "累加次数";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem2.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem2.Control = this.tb_GuaiDianYuZhi;
            this.layoutControlItem2.Location = new System.Drawing.Point(144, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(144, 34);
            this.layoutControlItem2.Text = "拐点阈值";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem3.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem3.Control = this.tb_JiFenShiJian;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 34);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(144, 34);
            this.layoutControlItem3.Text = "积分时间";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem4.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem4.Control = this.tb_XiangYuanGeShu;
            this.layoutControlItem4.Location = new System.Drawing.Point(144, 34);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(144, 34);
            this.layoutControlItem4.Text = "像元个数";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem5.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem5.Control = this.txtDynamicIntegration;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 68);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(144, 34);
            this.layoutControlItem5.Text = "动态积分";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(72, 14);
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(144, 68);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(144, 34);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.btn_ReadPara;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 136);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(144, 34);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.btn_SetPara;
            this.layoutControlItem7.Location = new System.Drawing.Point(144, 136);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(144, 34);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 102);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(144, 34);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.Location = new System.Drawing.Point(144, 102);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(144, 34);
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem6,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.emptySpaceItem8});
            this.layoutControlGroup3.Location = new System.Drawing.Point(745, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(273, 229);
            this.layoutControlGroup3.Text = "导出数据";
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 90);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(241, 46);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.rg_DaoChuType;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(241, 45);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.rg_DaoChuNum;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 45);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(241, 45);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.btn_DaoChu;
            this.layoutControlItem10.Location = new System.Drawing.Point(89, 136);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(152, 34);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.Location = new System.Drawing.Point(0, 136);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(89, 34);
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleSeparator1.AppearanceItemCaption.Options.UseFont = true;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 229);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(1018, 1);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.simpleLabelItem1,
            this.simpleSeparator2,
            this.layoutControlItem25,
            this.emptySpaceItem11,
            this.simpleLabelItem2,
            this.simpleSeparator3,
            this.layoutControlItem26,
            this.layoutControlItem27,
            this.emptySpaceItem3,
            this.layoutControlItem28,
            this.layoutControlItem30,
            this.layoutControlItem29});
            this.layoutControlGroup4.Location = new System.Drawing.Point(722, 230);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(296, 259);
            this.layoutControlGroup4.Text = "显示设置";
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.AllowHotTrack = false;
            this.simpleLabelItem1.Location = new System.Drawing.Point(0, 0);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(264, 20);
            this.simpleLabelItem1.Text = "曲线显示设置";
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(72, 14);
            // 
            // simpleSeparator2
            // 
            this.simpleSeparator2.AllowHotTrack = false;
            this.simpleSeparator2.Location = new System.Drawing.Point(0, 20);
            this.simpleSeparator2.Name = "simpleSeparator2";
            this.simpleSeparator2.Size = new System.Drawing.Size(264, 1);
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.btn_CalculateDerivation;
            this.layoutControlItem25.Location = new System.Drawing.Point(99, 49);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(165, 34);
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextVisible = false;
            // 
            // emptySpaceItem11
            // 
            this.emptySpaceItem11.AllowHotTrack = false;
            this.emptySpaceItem11.Location = new System.Drawing.Point(0, 49);
            this.emptySpaceItem11.Name = "emptySpaceItem11";
            this.emptySpaceItem11.Size = new System.Drawing.Size(99, 34);
            this.emptySpaceItem11.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleLabelItem2
            // 
            this.simpleLabelItem2.AllowHotTrack = false;
            this.simpleLabelItem2.Location = new System.Drawing.Point(0, 83);
            this.simpleLabelItem2.Name = "simpleLabelItem2";
            this.simpleLabelItem2.Size = new System.Drawing.Size(264, 20);
            this.simpleLabelItem2.Text = "显示内容";
            this.simpleLabelItem2.TextSize = new System.Drawing.Size(72, 14);
            // 
            // simpleSeparator3
            // 
            this.simpleSeparator3.AllowHotTrack = false;
            this.simpleSeparator3.Location = new System.Drawing.Point(0, 103);
            this.simpleSeparator3.Name = "simpleSeparator3";
            this.simpleSeparator3.Size = new System.Drawing.Size(264, 1);
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.check_AnDianLiu;
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(101, 28);
            this.layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem26.TextVisible = false;
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.check_XinHao;
            this.layoutControlItem27.Location = new System.Drawing.Point(101, 104);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(163, 28);
            this.layoutControlItem27.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem27.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 132);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(264, 68);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.checkRawSignal;
            this.layoutControlItem28.Location = new System.Drawing.Point(0, 21);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(90, 28);
            this.layoutControlItem28.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem28.TextVisible = false;
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.checkCalibrationSignal;
            this.layoutControlItem30.Location = new System.Drawing.Point(90, 21);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(86, 28);
            this.layoutControlItem30.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem30.TextVisible = false;
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.checkRatio;
            this.layoutControlItem29.Location = new System.Drawing.Point(176, 21);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(88, 28);
            this.layoutControlItem29.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem29.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.chartControl1;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 230);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(722, 259);
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // FormDebug
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.BackColor2 = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1044, 515);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Image = global::Refractometer.Properties.Resources.bitbug_favicon;
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MinimumSize = new System.Drawing.Size(936, 549);
            this.Name = "FormDebug";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "仪器调试";
            this.Load += new System.EventHandler(this.FormDebug_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_XinHao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_AnDianLiu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rg_DaoChuNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_CiShu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_JianGe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDynamicIntegration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rg_DaoChuType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_XiangYuanGeShu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_GuaiDianYuZhi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_JiFenShiJian.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_LeiJiaCiShu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkRawSignal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkRatio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCalibrationSignal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit tb_CiShu;
        private DevExpress.XtraEditors.TextEdit tb_JianGe;
        private DevExpress.XtraEditors.SimpleButton btn_ContinuousMeasure;
        private DevExpress.XtraEditors.SimpleButton btn_MeasureOne;
        private DevExpress.XtraEditors.LabelControl lb_YiCeLiangNum;
        private DevExpress.XtraEditors.SimpleButton btn_Restart;
        private DevExpress.XtraEditors.SimpleButton btn_JianYi;
        private DevExpress.XtraEditors.SimpleButton btn_JiaoZhun;
        private DevExpress.XtraEditors.SimpleButton btn_KaiDeng;
        private DevExpress.XtraEditors.TextEdit tb_JiFenShiJian;
        private DevExpress.XtraEditors.TextEdit tb_LeiJiaCiShu;
        private DevExpress.XtraEditors.RadioGroup rg_DaoChuNum;
        private DevExpress.XtraEditors.RadioGroup rg_DaoChuType;
        private DevExpress.XtraEditors.SimpleButton btn_DaoChu;
        private DevExpress.XtraEditors.CheckEdit check_XinHao;
        private DevExpress.XtraEditors.CheckEdit check_AnDianLiu;
        private DevExpress.XtraEditors.SimpleButton btn_SetPara;
        private DevExpress.XtraEditors.SimpleButton btn_ReadPara;
        private DevExpress.XtraEditors.SimpleButton btn_ReadAirJiaoZhun;
        private DevExpress.XtraEditors.TextEdit tb_GuaiDianYuZhi;
        private DevExpress.XtraEditors.SimpleButton btn_CalculateDerivation;
        private DevExpress.XtraEditors.TextEdit tb_XiangYuanGeShu;
        private DevExpress.XtraEditors.TextEdit txtDynamicIntegration;
        private DevExpress.XtraEditors.SimpleButton btn420Adjust;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem2;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraCharts.ChartControl chartControl1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.SimpleButton btnReadCalibrationSignal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraEditors.CheckEdit checkRawSignal;
        private DevExpress.XtraEditors.CheckEdit checkRatio;
        private DevExpress.XtraEditors.CheckEdit checkCalibrationSignal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
    }
}
