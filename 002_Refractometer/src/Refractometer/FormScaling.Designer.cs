namespace Refractometer
{
    partial class FormScaling
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            this.gridControl_WuZhi = new DevExpress.XtraGrid.GridControl();
            this.gridView_wuzhi = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.COLTYPE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.COLNAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_WenDu = new DevExpress.XtraGrid.GridControl();
            this.gridView_wendu = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.COLXUHAO_WENDU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.COLWENDU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridControl_DingBiaoDian = new DevExpress.XtraGrid.GridControl();
            this.gridView_dingbiaodian = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.COLXUHAO_DINGBIAO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.COLWENDU_DINGBIAO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.COLZHESHELV = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.COLCELIANGZHI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.COLCELIANG = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridControl_XiuZhengDian = new DevExpress.XtraGrid.GridControl();
            this.gridView_xiuzhengdian = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.COLXUHAO_XIUZHENGDIAN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.COLZHESHELV_XIUZHENG = new DevExpress.XtraGrid.Columns.GridColumn();
            this.COLNONGDU_XIUZHENG = new DevExpress.XtraGrid.Columns.GridColumn();
            this.COLZHUANGTAI_XIUZHENG = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ZhexianChartControl = new DevExpress.XtraCharts.ChartControl();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.btnReadConfigFromDevice = new DevExpress.XtraEditors.SimpleButton();
            this.btnDownLoadConfigToDevice = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteMaterialInDevice = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveMaterialDataToDevice = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpenCaliConfigFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnADD = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteTemperature = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddTemperature = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteMaterial = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddMaterial = new DevExpress.XtraEditors.SimpleButton();
            this.btnUploadCali = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteCali = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddCali = new DevExpress.XtraEditors.SimpleButton();
            this.textRefractive = new DevExpress.XtraEditors.TextEdit();
            this.spinPixelPosition = new DevExpress.XtraEditors.SpinEdit();
            this.cbb_Dimension = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tb_FitrFormulation = new DevExpress.XtraEditors.TextEdit();
            this.tb_R2 = new DevExpress.XtraEditors.TextEdit();
            this.btn_ShowXChart = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutMaterial = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutTemperature = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutZheWithNongDu = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layout_Fit = new DevExpress.XtraLayout.LayoutControlItem();
            this.layout_Dimension = new DevExpress.XtraLayout.LayoutControlItem();
            this.layout_R2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutGroupXiangyuan = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutXiangyuanPosition = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutZheshe = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutGroupDataCollect = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_WuZhi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_wuzhi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_WenDu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_wendu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_DingBiaoDian)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_dingbiaodian)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_XiuZhengDian)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_xiuzhengdian)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZhexianChartControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textRefractive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPixelPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbb_Dimension.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_FitrFormulation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_R2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutZheWithNongDu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layout_Fit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layout_Dimension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layout_R2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupXiangyuan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutXiangyuanPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutZheshe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupDataCollect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_WuZhi
            // 
            this.gridControl_WuZhi.Location = new System.Drawing.Point(32, 93);
            this.gridControl_WuZhi.MainView = this.gridView_wuzhi;
            this.gridControl_WuZhi.Name = "gridControl_WuZhi";
            this.gridControl_WuZhi.Size = new System.Drawing.Size(363, 237);
            this.gridControl_WuZhi.TabIndex = 1;
            this.gridControl_WuZhi.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_wuzhi});
            // 
            // gridView_wuzhi
            // 
            this.gridView_wuzhi.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.COLTYPE,
            this.COLNAME});
            this.gridView_wuzhi.GridControl = this.gridControl_WuZhi;
            this.gridView_wuzhi.Name = "gridView_wuzhi";
            this.gridView_wuzhi.OptionsDetail.EnableMasterViewMode = false;
            this.gridView_wuzhi.OptionsMenu.EnableColumnMenu = false;
            this.gridView_wuzhi.OptionsView.ShowGroupPanel = false;
            this.gridView_wuzhi.OptionsView.ShowIndicator = false;
            this.gridView_wuzhi.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView_wuzhi_RowClick);
            this.gridView_wuzhi.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView_wuzhi_ShowingEditor);
            // 
            // COLTYPE
            // 
            this.COLTYPE.AppearanceCell.Options.UseTextOptions = true;
            this.COLTYPE.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLTYPE.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.COLTYPE.AppearanceHeader.Options.UseTextOptions = true;
            this.COLTYPE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLTYPE.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.COLTYPE.Caption = "序号";
            this.COLTYPE.FieldName = "Type";
            this.COLTYPE.Name = "COLTYPE";
            this.COLTYPE.OptionsColumn.AllowIncrementalSearch = false;
            this.COLTYPE.OptionsColumn.AllowMove = false;
            this.COLTYPE.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.COLTYPE.OptionsFilter.AllowAutoFilter = false;
            this.COLTYPE.OptionsFilter.AllowFilter = false;
            this.COLTYPE.Visible = true;
            this.COLTYPE.VisibleIndex = 0;
            this.COLTYPE.Width = 40;
            // 
            // COLNAME
            // 
            this.COLNAME.AppearanceCell.Options.UseTextOptions = true;
            this.COLNAME.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLNAME.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.COLNAME.AppearanceHeader.Options.UseTextOptions = true;
            this.COLNAME.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLNAME.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.COLNAME.Caption = "模型名称";
            this.COLNAME.FieldName = "NAME";
            this.COLNAME.Name = "COLNAME";
            this.COLNAME.OptionsColumn.AllowIncrementalSearch = false;
            this.COLNAME.OptionsColumn.AllowMove = false;
            this.COLNAME.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.COLNAME.OptionsFilter.AllowAutoFilter = false;
            this.COLNAME.OptionsFilter.AllowFilter = false;
            this.COLNAME.Visible = true;
            this.COLNAME.VisibleIndex = 1;
            // 
            // gridControl_WenDu
            // 
            this.gridControl_WenDu.Location = new System.Drawing.Point(433, 93);
            this.gridControl_WenDu.MainView = this.gridView_wendu;
            this.gridControl_WenDu.Name = "gridControl_WenDu";
            this.gridControl_WenDu.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gridControl_WenDu.Size = new System.Drawing.Size(407, 237);
            this.gridControl_WenDu.TabIndex = 1;
            this.gridControl_WenDu.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_wendu});
            // 
            // gridView_wendu
            // 
            this.gridView_wendu.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.COLXUHAO_WENDU,
            this.COLWENDU});
            this.gridView_wendu.GridControl = this.gridControl_WenDu;
            this.gridView_wendu.IndicatorWidth = 50;
            this.gridView_wendu.Name = "gridView_wendu";
            this.gridView_wendu.OptionsDetail.EnableMasterViewMode = false;
            this.gridView_wendu.OptionsMenu.EnableColumnMenu = false;
            this.gridView_wendu.OptionsView.ShowGroupPanel = false;
            this.gridView_wendu.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView_wendu_RowClick);
            this.gridView_wendu.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_wendu_CustomDrawRowIndicator);
            this.gridView_wendu.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_wendu_RowCellStyle);
            this.gridView_wendu.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView_wendu_ShowingEditor);
            // 
            // COLXUHAO_WENDU
            // 
            this.COLXUHAO_WENDU.AppearanceCell.Options.UseTextOptions = true;
            this.COLXUHAO_WENDU.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLXUHAO_WENDU.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.COLXUHAO_WENDU.AppearanceHeader.Options.UseTextOptions = true;
            this.COLXUHAO_WENDU.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLXUHAO_WENDU.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.COLXUHAO_WENDU.Caption = "颜色";
            this.COLXUHAO_WENDU.FieldName = "TemperatureItem";
            this.COLXUHAO_WENDU.Name = "COLXUHAO_WENDU";
            this.COLXUHAO_WENDU.OptionsColumn.AllowEdit = false;
            this.COLXUHAO_WENDU.OptionsColumn.AllowFocus = false;
            this.COLXUHAO_WENDU.OptionsColumn.AllowIncrementalSearch = false;
            this.COLXUHAO_WENDU.OptionsColumn.AllowMove = false;
            this.COLXUHAO_WENDU.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.COLXUHAO_WENDU.OptionsFilter.AllowAutoFilter = false;
            this.COLXUHAO_WENDU.OptionsFilter.AllowFilter = false;
            this.COLXUHAO_WENDU.Visible = true;
            this.COLXUHAO_WENDU.VisibleIndex = 0;
            this.COLXUHAO_WENDU.Width = 86;
            // 
            // COLWENDU
            // 
            this.COLWENDU.AppearanceCell.Options.UseTextOptions = true;
            this.COLWENDU.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLWENDU.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.COLWENDU.AppearanceHeader.Options.UseTextOptions = true;
            this.COLWENDU.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLWENDU.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.COLWENDU.Caption = "温度";
            this.COLWENDU.FieldName = "WENDU";
            this.COLWENDU.Name = "COLWENDU";
            this.COLWENDU.OptionsColumn.AllowIncrementalSearch = false;
            this.COLWENDU.OptionsColumn.AllowMove = false;
            this.COLWENDU.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.COLWENDU.OptionsFilter.AllowAutoFilter = false;
            this.COLWENDU.OptionsFilter.AllowFilter = false;
            this.COLWENDU.Visible = true;
            this.COLWENDU.VisibleIndex = 1;
            this.COLWENDU.Width = 165;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // gridControl_DingBiaoDian
            // 
            this.gridControl_DingBiaoDian.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl_DingBiaoDian.Location = new System.Drawing.Point(878, 93);
            this.gridControl_DingBiaoDian.MainView = this.gridView_dingbiaodian;
            this.gridControl_DingBiaoDian.Name = "gridControl_DingBiaoDian";
            this.gridControl_DingBiaoDian.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemButtonEdit1,
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2,
            this.repositoryItemButtonEdit3});
            this.gridControl_DingBiaoDian.Size = new System.Drawing.Size(409, 252);
            this.gridControl_DingBiaoDian.TabIndex = 1;
            this.gridControl_DingBiaoDian.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_dingbiaodian});
            // 
            // gridView_dingbiaodian
            // 
            this.gridView_dingbiaodian.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.COLXUHAO_DINGBIAO,
            this.COLWENDU_DINGBIAO,
            this.COLZHESHELV,
            this.COLCELIANGZHI,
            this.COLCELIANG});
            this.gridView_dingbiaodian.GridControl = this.gridControl_DingBiaoDian;
            this.gridView_dingbiaodian.IndicatorWidth = 30;
            this.gridView_dingbiaodian.Name = "gridView_dingbiaodian";
            this.gridView_dingbiaodian.OptionsDetail.EnableMasterViewMode = false;
            this.gridView_dingbiaodian.OptionsMenu.EnableColumnMenu = false;
            this.gridView_dingbiaodian.OptionsView.ShowGroupPanel = false;
            this.gridView_dingbiaodian.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_dingbiaodian_CustomDrawRowIndicator);
            this.gridView_dingbiaodian.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView_dingbiaodian_ShowingEditor);
            // 
            // COLXUHAO_DINGBIAO
            // 
            this.COLXUHAO_DINGBIAO.AppearanceCell.Options.UseTextOptions = true;
            this.COLXUHAO_DINGBIAO.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLXUHAO_DINGBIAO.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.COLXUHAO_DINGBIAO.AppearanceHeader.Options.UseTextOptions = true;
            this.COLXUHAO_DINGBIAO.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLXUHAO_DINGBIAO.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.COLXUHAO_DINGBIAO.Caption = "序号";
            this.COLXUHAO_DINGBIAO.FieldName = "XUHAO_DINGBIAO";
            this.COLXUHAO_DINGBIAO.Name = "COLXUHAO_DINGBIAO";
            this.COLXUHAO_DINGBIAO.OptionsColumn.AllowEdit = false;
            this.COLXUHAO_DINGBIAO.OptionsColumn.AllowFocus = false;
            this.COLXUHAO_DINGBIAO.OptionsColumn.AllowIncrementalSearch = false;
            this.COLXUHAO_DINGBIAO.OptionsColumn.AllowMove = false;
            this.COLXUHAO_DINGBIAO.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.COLXUHAO_DINGBIAO.OptionsFilter.AllowAutoFilter = false;
            this.COLXUHAO_DINGBIAO.OptionsFilter.AllowFilter = false;
            this.COLXUHAO_DINGBIAO.Width = 40;
            // 
            // COLWENDU_DINGBIAO
            // 
            this.COLWENDU_DINGBIAO.AppearanceCell.Options.UseTextOptions = true;
            this.COLWENDU_DINGBIAO.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLWENDU_DINGBIAO.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.COLWENDU_DINGBIAO.AppearanceHeader.Options.UseTextOptions = true;
            this.COLWENDU_DINGBIAO.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLWENDU_DINGBIAO.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.COLWENDU_DINGBIAO.Caption = "温度";
            this.COLWENDU_DINGBIAO.FieldName = "WENDU_DINGBIAO";
            this.COLWENDU_DINGBIAO.Name = "COLWENDU_DINGBIAO";
            this.COLWENDU_DINGBIAO.OptionsColumn.AllowIncrementalSearch = false;
            this.COLWENDU_DINGBIAO.OptionsColumn.AllowMove = false;
            this.COLWENDU_DINGBIAO.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.COLWENDU_DINGBIAO.OptionsFilter.AllowAutoFilter = false;
            this.COLWENDU_DINGBIAO.OptionsFilter.AllowFilter = false;
            this.COLWENDU_DINGBIAO.Visible = true;
            this.COLWENDU_DINGBIAO.VisibleIndex = 0;
            // 
            // COLZHESHELV
            // 
            this.COLZHESHELV.AppearanceCell.Options.UseTextOptions = true;
            this.COLZHESHELV.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLZHESHELV.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.COLZHESHELV.AppearanceHeader.Options.UseTextOptions = true;
            this.COLZHESHELV.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLZHESHELV.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.COLZHESHELV.Caption = "折射率";
            this.COLZHESHELV.ColumnEdit = this.repositoryItemTextEdit1;
            this.COLZHESHELV.FieldName = "ZHESHELV_DINGBIAO";
            this.COLZHESHELV.Name = "COLZHESHELV";
            this.COLZHESHELV.OptionsColumn.AllowIncrementalSearch = false;
            this.COLZHESHELV.OptionsColumn.AllowMove = false;
            this.COLZHESHELV.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.COLZHESHELV.OptionsFilter.AllowAutoFilter = false;
            this.COLZHESHELV.OptionsFilter.AllowFilter = false;
            this.COLZHESHELV.Visible = true;
            this.COLZHESHELV.VisibleIndex = 1;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // COLCELIANGZHI
            // 
            this.COLCELIANGZHI.AppearanceCell.Options.UseTextOptions = true;
            this.COLCELIANGZHI.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLCELIANGZHI.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.COLCELIANGZHI.AppearanceHeader.Options.UseTextOptions = true;
            this.COLCELIANGZHI.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLCELIANGZHI.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.COLCELIANGZHI.Caption = "浓度";
            this.COLCELIANGZHI.ColumnEdit = this.repositoryItemTextEdit2;
            this.COLCELIANGZHI.FieldName = "NONGDU_DINGBIAO";
            this.COLCELIANGZHI.Name = "COLCELIANGZHI";
            this.COLCELIANGZHI.OptionsColumn.AllowIncrementalSearch = false;
            this.COLCELIANGZHI.OptionsColumn.AllowMove = false;
            this.COLCELIANGZHI.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.COLCELIANGZHI.OptionsFilter.AllowAutoFilter = false;
            this.COLCELIANGZHI.OptionsFilter.AllowFilter = false;
            this.COLCELIANGZHI.Visible = true;
            this.COLCELIANGZHI.VisibleIndex = 2;
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // COLCELIANG
            // 
            this.COLCELIANG.Caption = "测量";
            this.COLCELIANG.ColumnEdit = this.repositoryItemButtonEdit3;
            this.COLCELIANG.FieldName = "CELIANG";
            this.COLCELIANG.Name = "COLCELIANG";
            this.COLCELIANG.OptionsColumn.AllowIncrementalSearch = false;
            this.COLCELIANG.OptionsColumn.AllowMove = false;
            this.COLCELIANG.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.COLCELIANG.OptionsFilter.AllowAutoFilter = false;
            this.COLCELIANG.OptionsFilter.AllowFilter = false;
            this.COLCELIANG.Visible = true;
            this.COLCELIANG.VisibleIndex = 3;
            // 
            // repositoryItemButtonEdit3
            // 
            this.repositoryItemButtonEdit3.AutoHeight = false;
            this.repositoryItemButtonEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit3.Name = "repositoryItemButtonEdit3";
            this.repositoryItemButtonEdit3.Click += new System.EventHandler(this.repositoryItemButtonEdit3_Click);
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.ReadOnly = true;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.ReadOnly = true;
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // gridControl_XiuZhengDian
            // 
            this.gridControl_XiuZhengDian.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gridControl_XiuZhengDian.Location = new System.Drawing.Point(433, 431);
            this.gridControl_XiuZhengDian.MainView = this.gridView_xiuzhengdian;
            this.gridControl_XiuZhengDian.Name = "gridControl_XiuZhengDian";
            this.gridControl_XiuZhengDian.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit2});
            this.gridControl_XiuZhengDian.Size = new System.Drawing.Size(407, 187);
            this.gridControl_XiuZhengDian.TabIndex = 1;
            this.gridControl_XiuZhengDian.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_xiuzhengdian});
            // 
            // gridView_xiuzhengdian
            // 
            this.gridView_xiuzhengdian.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.COLXUHAO_XIUZHENGDIAN,
            this.COLZHESHELV_XIUZHENG,
            this.COLNONGDU_XIUZHENG,
            this.COLZHUANGTAI_XIUZHENG});
            this.gridView_xiuzhengdian.GridControl = this.gridControl_XiuZhengDian;
            this.gridView_xiuzhengdian.IndicatorWidth = 30;
            this.gridView_xiuzhengdian.Name = "gridView_xiuzhengdian";
            this.gridView_xiuzhengdian.OptionsDetail.EnableMasterViewMode = false;
            this.gridView_xiuzhengdian.OptionsMenu.EnableColumnMenu = false;
            this.gridView_xiuzhengdian.OptionsView.ShowGroupPanel = false;
            this.gridView_xiuzhengdian.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_xiuzhengdian_CustomDrawRowIndicator);
            // 
            // COLXUHAO_XIUZHENGDIAN
            // 
            this.COLXUHAO_XIUZHENGDIAN.AppearanceCell.Options.UseTextOptions = true;
            this.COLXUHAO_XIUZHENGDIAN.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLXUHAO_XIUZHENGDIAN.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.COLXUHAO_XIUZHENGDIAN.AppearanceHeader.Options.UseTextOptions = true;
            this.COLXUHAO_XIUZHENGDIAN.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLXUHAO_XIUZHENGDIAN.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.COLXUHAO_XIUZHENGDIAN.Caption = "序号";
            this.COLXUHAO_XIUZHENGDIAN.FieldName = "XUHAO_XIUZHENGDIAN";
            this.COLXUHAO_XIUZHENGDIAN.Name = "COLXUHAO_XIUZHENGDIAN";
            this.COLXUHAO_XIUZHENGDIAN.OptionsColumn.AllowEdit = false;
            this.COLXUHAO_XIUZHENGDIAN.OptionsColumn.AllowFocus = false;
            this.COLXUHAO_XIUZHENGDIAN.OptionsColumn.AllowIncrementalSearch = false;
            this.COLXUHAO_XIUZHENGDIAN.OptionsColumn.AllowMove = false;
            this.COLXUHAO_XIUZHENGDIAN.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.COLXUHAO_XIUZHENGDIAN.OptionsFilter.AllowAutoFilter = false;
            this.COLXUHAO_XIUZHENGDIAN.OptionsFilter.AllowFilter = false;
            this.COLXUHAO_XIUZHENGDIAN.Width = 40;
            // 
            // COLZHESHELV_XIUZHENG
            // 
            this.COLZHESHELV_XIUZHENG.AppearanceCell.Options.UseTextOptions = true;
            this.COLZHESHELV_XIUZHENG.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLZHESHELV_XIUZHENG.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.COLZHESHELV_XIUZHENG.AppearanceHeader.Options.UseTextOptions = true;
            this.COLZHESHELV_XIUZHENG.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLZHESHELV_XIUZHENG.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.COLZHESHELV_XIUZHENG.Caption = "折射率";
            this.COLZHESHELV_XIUZHENG.FieldName = "ZHESHELV_XIUZHENG";
            this.COLZHESHELV_XIUZHENG.Name = "COLZHESHELV_XIUZHENG";
            this.COLZHESHELV_XIUZHENG.OptionsColumn.AllowIncrementalSearch = false;
            this.COLZHESHELV_XIUZHENG.OptionsColumn.AllowMove = false;
            this.COLZHESHELV_XIUZHENG.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.COLZHESHELV_XIUZHENG.OptionsFilter.AllowAutoFilter = false;
            this.COLZHESHELV_XIUZHENG.OptionsFilter.AllowFilter = false;
            this.COLZHESHELV_XIUZHENG.Visible = true;
            this.COLZHESHELV_XIUZHENG.VisibleIndex = 0;
            this.COLZHESHELV_XIUZHENG.Width = 102;
            // 
            // COLNONGDU_XIUZHENG
            // 
            this.COLNONGDU_XIUZHENG.AppearanceCell.Options.UseTextOptions = true;
            this.COLNONGDU_XIUZHENG.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLNONGDU_XIUZHENG.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.COLNONGDU_XIUZHENG.AppearanceHeader.Options.UseTextOptions = true;
            this.COLNONGDU_XIUZHENG.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLNONGDU_XIUZHENG.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.COLNONGDU_XIUZHENG.Caption = "像元位置";
            this.COLNONGDU_XIUZHENG.FieldName = "POSITION_XIUZHENG";
            this.COLNONGDU_XIUZHENG.Name = "COLNONGDU_XIUZHENG";
            this.COLNONGDU_XIUZHENG.OptionsColumn.AllowIncrementalSearch = false;
            this.COLNONGDU_XIUZHENG.OptionsColumn.AllowMove = false;
            this.COLNONGDU_XIUZHENG.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.COLNONGDU_XIUZHENG.OptionsFilter.AllowAutoFilter = false;
            this.COLNONGDU_XIUZHENG.OptionsFilter.AllowFilter = false;
            this.COLNONGDU_XIUZHENG.Visible = true;
            this.COLNONGDU_XIUZHENG.VisibleIndex = 1;
            this.COLNONGDU_XIUZHENG.Width = 109;
            // 
            // COLZHUANGTAI_XIUZHENG
            // 
            this.COLZHUANGTAI_XIUZHENG.Caption = "状态";
            this.COLZHUANGTAI_XIUZHENG.ColumnEdit = this.repositoryItemButtonEdit2;
            this.COLZHUANGTAI_XIUZHENG.FieldName = "ZHUANGTAI";
            this.COLZHUANGTAI_XIUZHENG.Name = "COLZHUANGTAI_XIUZHENG";
            this.COLZHUANGTAI_XIUZHENG.OptionsColumn.AllowIncrementalSearch = false;
            this.COLZHUANGTAI_XIUZHENG.OptionsColumn.AllowMove = false;
            this.COLZHUANGTAI_XIUZHENG.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.COLZHUANGTAI_XIUZHENG.OptionsFilter.AllowAutoFilter = false;
            this.COLZHUANGTAI_XIUZHENG.OptionsFilter.AllowFilter = false;
            this.COLZHUANGTAI_XIUZHENG.Visible = true;
            this.COLZHUANGTAI_XIUZHENG.VisibleIndex = 2;
            // 
            // repositoryItemButtonEdit2
            // 
            this.repositoryItemButtonEdit2.AutoHeight = false;
            this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            this.repositoryItemButtonEdit2.Click += new System.EventHandler(this.repositoryItemButtonEdit2_Click);
            // 
            // chartControl1
            // 
            this.chartControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.EnableAxisXScrolling = true;
            xyDiagram1.EnableAxisXZooming = true;
            xyDiagram1.EnableAxisYScrolling = true;
            xyDiagram1.EnableAxisYZooming = true;
            this.chartControl1.Diagram = xyDiagram1;
            this.chartControl1.Legend.LegendID = -1;
            this.chartControl1.Legend.Name = "Default Legend";
            this.chartControl1.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartControl1.Location = new System.Drawing.Point(878, 419);
            this.chartControl1.Name = "chartControl1";
            series1.Name = "Series 1";
            series1.SeriesID = 0;
            series1.View = lineSeriesView1;
            this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            this.chartControl1.Size = new System.Drawing.Size(409, 267);
            this.chartControl1.TabIndex = 3;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.ZhexianChartControl);
            this.layoutControl1.Controls.Add(this.tablePanel1);
            this.layoutControl1.Controls.Add(this.btnDelete);
            this.layoutControl1.Controls.Add(this.btnADD);
            this.layoutControl1.Controls.Add(this.btnDeleteTemperature);
            this.layoutControl1.Controls.Add(this.btnAddTemperature);
            this.layoutControl1.Controls.Add(this.btnDeleteMaterial);
            this.layoutControl1.Controls.Add(this.btnAddMaterial);
            this.layoutControl1.Controls.Add(this.btnUploadCali);
            this.layoutControl1.Controls.Add(this.btnDeleteCali);
            this.layoutControl1.Controls.Add(this.btnAddCali);
            this.layoutControl1.Controls.Add(this.textRefractive);
            this.layoutControl1.Controls.Add(this.spinPixelPosition);
            this.layoutControl1.Controls.Add(this.chartControl1);
            this.layoutControl1.Controls.Add(this.gridControl_XiuZhengDian);
            this.layoutControl1.Controls.Add(this.gridControl_DingBiaoDian);
            this.layoutControl1.Controls.Add(this.gridControl_WenDu);
            this.layoutControl1.Controls.Add(this.gridControl_WuZhi);
            this.layoutControl1.Controls.Add(this.cbb_Dimension);
            this.layoutControl1.Controls.Add(this.tb_FitrFormulation);
            this.layoutControl1.Controls.Add(this.tb_R2);
            this.layoutControl1.Controls.Add(this.btn_ShowXChart);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(297, 0, 952, 1032);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1319, 718);
            this.layoutControl1.TabIndex = 8;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ZhexianChartControl
            // 
            this.ZhexianChartControl.Legend.LegendID = -1;
            this.ZhexianChartControl.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.ZhexianChartControl.Location = new System.Drawing.Point(433, 397);
            this.ZhexianChartControl.Name = "ZhexianChartControl";
            this.ZhexianChartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.ZhexianChartControl.SeriesTemplate.ShowInLegend = false;
            this.ZhexianChartControl.Size = new System.Drawing.Size(407, 289);
            this.ZhexianChartControl.TabIndex = 31;
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel1.Controls.Add(this.btnReadConfigFromDevice);
            this.tablePanel1.Controls.Add(this.btnDownLoadConfigToDevice);
            this.tablePanel1.Controls.Add(this.btnDeleteMaterialInDevice);
            this.tablePanel1.Controls.Add(this.btnSaveMaterialDataToDevice);
            this.tablePanel1.Controls.Add(this.btnOpenCaliConfigFile);
            this.tablePanel1.Location = new System.Drawing.Point(16, 352);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F)});
            this.tablePanel1.Size = new System.Drawing.Size(395, 350);
            this.tablePanel1.TabIndex = 24;
            this.tablePanel1.UseSkinIndents = true;
            // 
            // btnReadConfigFromDevice
            // 
            this.tablePanel1.SetColumn(this.btnReadConfigFromDevice, 0);
            this.btnReadConfigFromDevice.Location = new System.Drawing.Point(17, 25);
            this.btnReadConfigFromDevice.Name = "btnReadConfigFromDevice";
            this.tablePanel1.SetRow(this.btnReadConfigFromDevice, 0);
            this.btnReadConfigFromDevice.Size = new System.Drawing.Size(361, 40);
            this.btnReadConfigFromDevice.TabIndex = 10;
            this.btnReadConfigFromDevice.Text = "读取当前仪器中的所有定标系数";
            this.btnReadConfigFromDevice.Click += new System.EventHandler(this.btn_Read_Click);
            // 
            // btnDownLoadConfigToDevice
            // 
            this.tablePanel1.SetColumn(this.btnDownLoadConfigToDevice, 0);
            this.btnDownLoadConfigToDevice.Location = new System.Drawing.Point(17, 90);
            this.btnDownLoadConfigToDevice.Name = "btnDownLoadConfigToDevice";
            this.tablePanel1.SetRow(this.btnDownLoadConfigToDevice, 1);
            this.btnDownLoadConfigToDevice.Size = new System.Drawing.Size(361, 40);
            this.btnDownLoadConfigToDevice.TabIndex = 11;
            this.btnDownLoadConfigToDevice.Text = "下载当前选中物质的定标系数到仪器";
            this.btnDownLoadConfigToDevice.Click += new System.EventHandler(this.btn_DownLoad_Click);
            // 
            // btnDeleteMaterialInDevice
            // 
            this.tablePanel1.SetColumn(this.btnDeleteMaterialInDevice, 0);
            this.btnDeleteMaterialInDevice.Location = new System.Drawing.Point(17, 155);
            this.btnDeleteMaterialInDevice.Name = "btnDeleteMaterialInDevice";
            this.tablePanel1.SetRow(this.btnDeleteMaterialInDevice, 2);
            this.btnDeleteMaterialInDevice.Size = new System.Drawing.Size(361, 40);
            this.btnDeleteMaterialInDevice.TabIndex = 12;
            this.btnDeleteMaterialInDevice.Text = "从仪器中删除选中的物质";
            this.btnDeleteMaterialInDevice.Click += new System.EventHandler(this.btn_Remove_Click);
            // 
            // btnSaveMaterialDataToDevice
            // 
            this.tablePanel1.SetColumn(this.btnSaveMaterialDataToDevice, 0);
            this.btnSaveMaterialDataToDevice.Location = new System.Drawing.Point(17, 220);
            this.btnSaveMaterialDataToDevice.Name = "btnSaveMaterialDataToDevice";
            this.tablePanel1.SetRow(this.btnSaveMaterialDataToDevice, 3);
            this.btnSaveMaterialDataToDevice.Size = new System.Drawing.Size(361, 40);
            this.btnSaveMaterialDataToDevice.TabIndex = 13;
            this.btnSaveMaterialDataToDevice.Text = "保存当前选中物质的定标系数到文件";
            this.btnSaveMaterialDataToDevice.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btnOpenCaliConfigFile
            // 
            this.tablePanel1.SetColumn(this.btnOpenCaliConfigFile, 0);
            this.btnOpenCaliConfigFile.Location = new System.Drawing.Point(17, 284);
            this.btnOpenCaliConfigFile.Name = "btnOpenCaliConfigFile";
            this.tablePanel1.SetRow(this.btnOpenCaliConfigFile, 4);
            this.btnOpenCaliConfigFile.Size = new System.Drawing.Size(361, 40);
            this.btnOpenCaliConfigFile.TabIndex = 14;
            this.btnOpenCaliConfigFile.Text = "打开定标系数文件";
            this.btnOpenCaliConfigFile.Click += new System.EventHandler(this.btn_Open_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(1085, 59);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(202, 28);
            this.btnDelete.StyleController = this.layoutControl1;
            this.btnDelete.TabIndex = 23;
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btn_DelDefiniteMark_Click);
            // 
            // btnADD
            // 
            this.btnADD.Location = new System.Drawing.Point(878, 59);
            this.btnADD.Name = "btnADD";
            this.btnADD.Size = new System.Drawing.Size(201, 28);
            this.btnADD.StyleController = this.layoutControl1;
            this.btnADD.TabIndex = 22;
            this.btnADD.Text = "增加";
            this.btnADD.Click += new System.EventHandler(this.btn_AddDefiniteMark_Click);
            // 
            // btnDeleteTemperature
            // 
            this.btnDeleteTemperature.Location = new System.Drawing.Point(639, 59);
            this.btnDeleteTemperature.Name = "btnDeleteTemperature";
            this.btnDeleteTemperature.Size = new System.Drawing.Size(201, 28);
            this.btnDeleteTemperature.StyleController = this.layoutControl1;
            this.btnDeleteTemperature.TabIndex = 21;
            this.btnDeleteTemperature.Text = "删除选中的温度";
            this.btnDeleteTemperature.Click += new System.EventHandler(this.btn_DelTemperature_Click);
            // 
            // btnAddTemperature
            // 
            this.btnAddTemperature.Location = new System.Drawing.Point(433, 59);
            this.btnAddTemperature.Name = "btnAddTemperature";
            this.btnAddTemperature.Size = new System.Drawing.Size(200, 28);
            this.btnAddTemperature.StyleController = this.layoutControl1;
            this.btnAddTemperature.TabIndex = 20;
            this.btnAddTemperature.Text = "增加一个温度";
            this.btnAddTemperature.Click += new System.EventHandler(this.btn_AddTemperature_Click);
            // 
            // btnDeleteMaterial
            // 
            this.btnDeleteMaterial.Location = new System.Drawing.Point(216, 59);
            this.btnDeleteMaterial.Name = "btnDeleteMaterial";
            this.btnDeleteMaterial.Size = new System.Drawing.Size(179, 28);
            this.btnDeleteMaterial.StyleController = this.layoutControl1;
            this.btnDeleteMaterial.TabIndex = 19;
            this.btnDeleteMaterial.Text = "删除选中的物质";
            this.btnDeleteMaterial.Click += new System.EventHandler(this.btn_DelSubstance_Click);
            // 
            // btnAddMaterial
            // 
            this.btnAddMaterial.Location = new System.Drawing.Point(32, 59);
            this.btnAddMaterial.Name = "btnAddMaterial";
            this.btnAddMaterial.Size = new System.Drawing.Size(178, 28);
            this.btnAddMaterial.StyleController = this.layoutControl1;
            this.btnAddMaterial.TabIndex = 18;
            this.btnAddMaterial.Text = "增加一个物质";
            this.btnAddMaterial.Click += new System.EventHandler(this.btn_AddSubstance_Click);
            // 
            // btnUploadCali
            // 
            this.btnUploadCali.Location = new System.Drawing.Point(730, 397);
            this.btnUploadCali.Name = "btnUploadCali";
            this.btnUploadCali.Size = new System.Drawing.Size(110, 28);
            this.btnUploadCali.StyleController = this.layoutControl1;
            this.btnUploadCali.TabIndex = 17;
            this.btnUploadCali.Text = "上传定标数据";
            this.btnUploadCali.Click += new System.EventHandler(this.btnDownloadPoints_Click);
            // 
            // btnDeleteCali
            // 
            this.btnDeleteCali.Location = new System.Drawing.Point(599, 397);
            this.btnDeleteCali.Name = "btnDeleteCali";
            this.btnDeleteCali.Size = new System.Drawing.Size(125, 28);
            this.btnDeleteCali.StyleController = this.layoutControl1;
            this.btnDeleteCali.TabIndex = 16;
            this.btnDeleteCali.Text = "删除选中的标定点";
            this.btnDeleteCali.Click += new System.EventHandler(this.btn_DelFixPoint_Click);
            // 
            // btnAddCali
            // 
            this.btnAddCali.Location = new System.Drawing.Point(433, 397);
            this.btnAddCali.Name = "btnAddCali";
            this.btnAddCali.Size = new System.Drawing.Size(160, 28);
            this.btnAddCali.StyleController = this.layoutControl1;
            this.btnAddCali.TabIndex = 15;
            this.btnAddCali.Text = "增加一个标定点";
            this.btnAddCali.Click += new System.EventHandler(this.btn_AddFixPoint_Click);
            // 
            // textRefractive
            // 
            this.textRefractive.Location = new System.Drawing.Point(703, 624);
            this.textRefractive.Name = "textRefractive";
            this.textRefractive.Properties.ReadOnly = true;
            this.textRefractive.Size = new System.Drawing.Size(137, 28);
            this.textRefractive.StyleController = this.layoutControl1;
            this.textRefractive.TabIndex = 9;
            // 
            // spinPixelPosition
            // 
            this.spinPixelPosition.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinPixelPosition.Location = new System.Drawing.Point(497, 624);
            this.spinPixelPosition.Name = "spinPixelPosition";
            this.spinPixelPosition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinPixelPosition.Properties.IsFloatValue = false;
            this.spinPixelPosition.Properties.MaskSettings.Set("mask", "N00");
            this.spinPixelPosition.Properties.MaxValue = new decimal(new int[] {
            3650,
            0,
            0,
            0});
            this.spinPixelPosition.Size = new System.Drawing.Size(136, 28);
            this.spinPixelPosition.StyleController = this.layoutControl1;
            this.spinPixelPosition.TabIndex = 8;
            this.spinPixelPosition.EditValueChanged += new System.EventHandler(this.spinPixelPosition_EditValueChanged);
            // 
            // cbb_Dimension
            // 
            this.cbb_Dimension.EditValue = "1";
            this.cbb_Dimension.Location = new System.Drawing.Point(942, 351);
            this.cbb_Dimension.Name = "cbb_Dimension";
            this.cbb_Dimension.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbb_Dimension.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.cbb_Dimension.Size = new System.Drawing.Size(106, 28);
            this.cbb_Dimension.StyleController = this.layoutControl1;
            this.cbb_Dimension.TabIndex = 25;
            this.cbb_Dimension.SelectedIndexChanged += new System.EventHandler(this.cbb_Dimension_SelectedIndexChanged);
            // 
            // tb_FitrFormulation
            // 
            this.tb_FitrFormulation.Location = new System.Drawing.Point(942, 385);
            this.tb_FitrFormulation.Name = "tb_FitrFormulation";
            this.tb_FitrFormulation.Size = new System.Drawing.Size(345, 28);
            this.tb_FitrFormulation.StyleController = this.layoutControl1;
            this.tb_FitrFormulation.TabIndex = 26;
            // 
            // tb_R2
            // 
            this.tb_R2.Location = new System.Drawing.Point(1152, 351);
            this.tb_R2.Name = "tb_R2";
            this.tb_R2.Size = new System.Drawing.Size(135, 28);
            this.tb_R2.StyleController = this.layoutControl1;
            this.tb_R2.TabIndex = 27;
            // 
            // btn_ShowXChart
            // 
            this.btn_ShowXChart.Location = new System.Drawing.Point(433, 658);
            this.btn_ShowXChart.Name = "btn_ShowXChart";
            this.btn_ShowXChart.Size = new System.Drawing.Size(407, 28);
            this.btn_ShowXChart.StyleController = this.layoutControl1;
            this.btn_ShowXChart.TabIndex = 28;
            this.btn_ShowXChart.Text = "显示拟合图形";
            this.btn_ShowXChart.Click += new System.EventHandler(this.btn_ShowXChart_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutMaterial,
            this.layoutTemperature,
            this.layoutZheWithNongDu,
            this.layoutControlItem1,
            this.tabbedControlGroup1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1319, 718);
            this.Root.TextVisible = false;
            // 
            // layoutMaterial
            // 
            this.layoutMaterial.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem10,
            this.layoutControlItem11});
            this.layoutMaterial.Location = new System.Drawing.Point(0, 0);
            this.layoutMaterial.Name = "layoutMaterial";
            this.layoutMaterial.Size = new System.Drawing.Size(401, 336);
            this.layoutMaterial.Text = "物质列表";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.gridControl_WuZhi;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 34);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(369, 243);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.btnAddMaterial;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(184, 34);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.btnDeleteMaterial;
            this.layoutControlItem11.Location = new System.Drawing.Point(184, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(185, 34);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutTemperature
            // 
            this.layoutTemperature.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem12,
            this.layoutControlItem17});
            this.layoutTemperature.Location = new System.Drawing.Point(401, 0);
            this.layoutTemperature.Name = "layoutTemperature";
            this.layoutTemperature.Size = new System.Drawing.Size(445, 336);
            this.layoutTemperature.Text = "温度列表";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.gridControl_WenDu;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 34);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(413, 243);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.btnAddTemperature;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(206, 34);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.btnDeleteTemperature;
            this.layoutControlItem17.Location = new System.Drawing.Point(206, 0);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(207, 34);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutZheWithNongDu
            // 
            this.layoutZheWithNongDu.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.layoutControlItem19,
            this.layoutControlItem18,
            this.layoutControlItem27,
            this.layout_Fit,
            this.layout_Dimension,
            this.layout_R2});
            this.layoutZheWithNongDu.Location = new System.Drawing.Point(846, 0);
            this.layoutZheWithNongDu.Name = "layoutZheWithNongDu";
            this.layoutZheWithNongDu.Size = new System.Drawing.Size(447, 692);
            this.layoutZheWithNongDu.Text = "折射率-浓度对应关系表";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.gridControl_DingBiaoDian;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 34);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(415, 258);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.chartControl1;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 360);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(415, 273);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.btnADD;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(207, 34);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.btnDelete;
            this.layoutControlItem27.Location = new System.Drawing.Point(207, 0);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(208, 34);
            this.layoutControlItem27.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem27.TextVisible = false;
            // 
            // layout_Fit
            // 
            this.layout_Fit.Control = this.tb_FitrFormulation;
            this.layout_Fit.Location = new System.Drawing.Point(0, 326);
            this.layout_Fit.Name = "layout_Fit";
            this.layout_Fit.Size = new System.Drawing.Size(415, 34);
            this.layout_Fit.Text = "拟合公式";
            this.layout_Fit.TextSize = new System.Drawing.Size(48, 14);
            // 
            // layout_Dimension
            // 
            this.layout_Dimension.Control = this.cbb_Dimension;
            this.layout_Dimension.CustomizationFormText = "拟合级数";
            this.layout_Dimension.Location = new System.Drawing.Point(0, 292);
            this.layout_Dimension.Name = "layout_Dimension";
            this.layout_Dimension.Size = new System.Drawing.Size(176, 34);
            this.layout_Dimension.Text = "拟合次数";
            this.layout_Dimension.TextSize = new System.Drawing.Size(48, 14);
            // 
            // layout_R2
            // 
            this.layout_R2.Control = this.tb_R2;
            this.layout_R2.CustomizationFormText = "R2";
            this.layout_R2.Location = new System.Drawing.Point(176, 292);
            this.layout_R2.MaxSize = new System.Drawing.Size(0, 34);
            this.layout_R2.MinSize = new System.Drawing.Size(134, 34);
            this.layout_R2.Name = "layout_R2";
            this.layout_R2.Size = new System.Drawing.Size(239, 34);
            this.layout_R2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layout_R2.Spacing = new DevExpress.XtraLayout.Utils.Padding(50, 0, 0, 0);
            this.layout_R2.Text = "R2";
            this.layout_R2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layout_R2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layout_R2.TextSize = new System.Drawing.Size(48, 14);
            this.layout_R2.TextToControlDistance = 0;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.tablePanel1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 336);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(401, 356);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(401, 336);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.layoutGroupXiangyuan;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(445, 356);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutGroupXiangyuan,
            this.layoutGroupDataCollect});
            // 
            // layoutGroupXiangyuan
            // 
            this.layoutGroupXiangyuan.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem13,
            this.layoutXiangyuanPosition,
            this.layoutZheshe,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem2});
            this.layoutGroupXiangyuan.Location = new System.Drawing.Point(0, 0);
            this.layoutGroupXiangyuan.Name = "layoutGroupXiangyuan";
            this.layoutGroupXiangyuan.Size = new System.Drawing.Size(413, 295);
            this.layoutGroupXiangyuan.Text = "像元位置-折射率对应关系表";
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.gridControl_XiuZhengDian;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 34);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(413, 193);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutXiangyuanPosition
            // 
            this.layoutXiangyuanPosition.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutXiangyuanPosition.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutXiangyuanPosition.Control = this.spinPixelPosition;
            this.layoutXiangyuanPosition.Location = new System.Drawing.Point(0, 227);
            this.layoutXiangyuanPosition.Name = "layoutXiangyuanPosition";
            this.layoutXiangyuanPosition.Size = new System.Drawing.Size(206, 34);
            this.layoutXiangyuanPosition.Text = "像元位置";
            this.layoutXiangyuanPosition.TextSize = new System.Drawing.Size(48, 14);
            // 
            // layoutZheshe
            // 
            this.layoutZheshe.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutZheshe.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutZheshe.Control = this.textRefractive;
            this.layoutZheshe.Location = new System.Drawing.Point(206, 227);
            this.layoutZheshe.Name = "layoutZheshe";
            this.layoutZheshe.Size = new System.Drawing.Size(207, 34);
            this.layoutZheshe.Text = "折射率";
            this.layoutZheshe.TextSize = new System.Drawing.Size(48, 14);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.btnAddCali;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(166, 34);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.btnDeleteCali;
            this.layoutControlItem15.Location = new System.Drawing.Point(166, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(131, 34);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.btnUploadCali;
            this.layoutControlItem16.Location = new System.Drawing.Point(297, 0);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(116, 34);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btn_ShowXChart;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 261);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(413, 34);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutGroupDataCollect
            // 
            this.layoutGroupDataCollect.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.layoutGroupDataCollect.Location = new System.Drawing.Point(0, 0);
            this.layoutGroupDataCollect.Name = "layoutGroupDataCollect";
            this.layoutGroupDataCollect.Size = new System.Drawing.Size(413, 295);
            this.layoutGroupDataCollect.Text = "采集点折线图";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.ZhexianChartControl;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(413, 295);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // FormScaling
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.BackColor2 = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1319, 718);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Image = global::Refractometer.Properties.Resources.bitbug_favicon;
            this.Name = "FormScaling";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "定标";
            this.Load += new System.EventHandler(this.Scaling_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_WuZhi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_wuzhi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_WenDu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_wendu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_DingBiaoDian)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_dingbiaodian)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_XiuZhengDian)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_xiuzhengdian)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ZhexianChartControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textRefractive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPixelPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbb_Dimension.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_FitrFormulation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_R2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutZheWithNongDu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layout_Fit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layout_Dimension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layout_R2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupXiangyuan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutXiangyuanPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutZheshe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupDataCollect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl_WuZhi;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_wuzhi;
        private DevExpress.XtraGrid.Columns.GridColumn COLTYPE;
        private DevExpress.XtraGrid.Columns.GridColumn COLNAME;
        private DevExpress.XtraGrid.GridControl gridControl_WenDu;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_wendu;
        private DevExpress.XtraGrid.Columns.GridColumn COLXUHAO_WENDU;
        private DevExpress.XtraGrid.Columns.GridColumn COLWENDU;
        private DevExpress.XtraGrid.GridControl gridControl_DingBiaoDian;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_dingbiaodian;
        private DevExpress.XtraGrid.Columns.GridColumn COLXUHAO_DINGBIAO;
        private DevExpress.XtraGrid.Columns.GridColumn COLZHESHELV;
        private DevExpress.XtraGrid.Columns.GridColumn COLCELIANGZHI;
        private DevExpress.XtraGrid.GridControl gridControl_XiuZhengDian;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_xiuzhengdian;
        private DevExpress.XtraGrid.Columns.GridColumn COLXUHAO_XIUZHENGDIAN;
        private DevExpress.XtraGrid.Columns.GridColumn COLZHESHELV_XIUZHENG;
        private DevExpress.XtraGrid.Columns.GridColumn COLNONGDU_XIUZHENG;
        private DevExpress.XtraCharts.ChartControl chartControl1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn COLWENDU_DINGBIAO;
        private DevExpress.XtraGrid.Columns.GridColumn COLZHUANGTAI_XIUZHENG;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn COLCELIANG;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit3;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutMaterial;
        private DevExpress.XtraEditors.TextEdit textRefractive;
        private DevExpress.XtraEditors.SpinEdit spinPixelPosition;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutTemperature;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutZheWithNongDu;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.SimpleButton btnOpenCaliConfigFile;
        private DevExpress.XtraEditors.SimpleButton btnSaveMaterialDataToDevice;
        private DevExpress.XtraEditors.SimpleButton btnDeleteMaterialInDevice;
        private DevExpress.XtraEditors.SimpleButton btnDownLoadConfigToDevice;
        private DevExpress.XtraEditors.SimpleButton btnReadConfigFromDevice;
        private DevExpress.XtraEditors.SimpleButton btnDeleteCali;
        private DevExpress.XtraEditors.SimpleButton btnAddCali;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnADD;
        private DevExpress.XtraEditors.SimpleButton btnDeleteTemperature;
        private DevExpress.XtraEditors.SimpleButton btnAddTemperature;
        private DevExpress.XtraEditors.SimpleButton btnDeleteMaterial;
        private DevExpress.XtraEditors.SimpleButton btnAddMaterial;
        private DevExpress.XtraEditors.SimpleButton btnUploadCali;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.ComboBoxEdit cbb_Dimension;
        private DevExpress.XtraEditors.TextEdit tb_FitrFormulation;
        private DevExpress.XtraEditors.TextEdit tb_R2;
        private DevExpress.XtraLayout.LayoutControlItem layout_Fit;
        private DevExpress.XtraEditors.SimpleButton btn_ShowXChart;
        private DevExpress.XtraCharts.ChartControl ZhexianChartControl;
        private DevExpress.XtraLayout.LayoutControlItem layout_Dimension;
        private DevExpress.XtraLayout.LayoutControlItem layout_R2;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroupXiangyuan;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutXiangyuanPosition;
        private DevExpress.XtraLayout.LayoutControlItem layoutZheshe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroupDataCollect;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    }
}
