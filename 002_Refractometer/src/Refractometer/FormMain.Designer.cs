namespace Refractometer
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.btn_MeasureOne = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btn_Skip = new DevExpress.XtraEditors.SimpleButton();
            this.tb_YeMa = new DevExpress.XtraEditors.TextEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.COLXUHAO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.COLCELIANGSHIJIAN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.COLWENDU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.COLZHESHELV = new DevExpress.XtraGrid.Columns.GridColumn();
            this.COLNONGDU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btn_NextPage = new DevExpress.XtraEditors.SimpleButton();
            this.btn_ContinuousMeasure = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Previous = new DevExpress.XtraEditors.SimpleButton();
            this.btn_SaveToExcel = new DevExpress.XtraEditors.SimpleButton();
            this.btn_DelSelect = new DevExpress.XtraEditors.SimpleButton();
            this.btn_DelAll = new DevExpress.XtraEditors.SimpleButton();
            this.btn_ActiveMeasurement = new DevExpress.XtraEditors.SimpleButton();
            this.tb_measureJianGe = new DevExpress.XtraEditors.TextEdit();
            this.tb_measureNum = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutTimes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutInterval = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutJumpTo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtYeMa = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_YeMa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_measureJianGe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_measureNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutJumpTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYeMa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_MeasureOne
            // 
            this.btn_MeasureOne.Location = new System.Drawing.Point(16, 33);
            this.btn_MeasureOne.Name = "btn_MeasureOne";
            this.btn_MeasureOne.Size = new System.Drawing.Size(158, 28);
            this.btn_MeasureOne.StyleController = this.layoutControl1;
            this.btn_MeasureOne.TabIndex = 17;
            this.btn_MeasureOne.Text = "测量一次";
            this.btn_MeasureOne.Click += new System.EventHandler(this.btn_MeasureOne_Click);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btn_Skip);
            this.layoutControl1.Controls.Add(this.tb_YeMa);
            this.layoutControl1.Controls.Add(this.btn_MeasureOne);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Controls.Add(this.btn_NextPage);
            this.layoutControl1.Controls.Add(this.btn_ContinuousMeasure);
            this.layoutControl1.Controls.Add(this.btn_Previous);
            this.layoutControl1.Controls.Add(this.btn_SaveToExcel);
            this.layoutControl1.Controls.Add(this.btn_DelSelect);
            this.layoutControl1.Controls.Add(this.btn_DelAll);
            this.layoutControl1.Controls.Add(this.btn_ActiveMeasurement);
            this.layoutControl1.Controls.Add(this.tb_measureJianGe);
            this.layoutControl1.Controls.Add(this.tb_measureNum);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1344, 715);
            this.layoutControl1.TabIndex = 84;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btn_Skip
            // 
            this.btn_Skip.Location = new System.Drawing.Point(565, 671);
            this.btn_Skip.Name = "btn_Skip";
            this.btn_Skip.Size = new System.Drawing.Size(71, 28);
            this.btn_Skip.StyleController = this.layoutControl1;
            this.btn_Skip.TabIndex = 17;
            this.btn_Skip.Text = "跳转";
            this.btn_Skip.Click += new System.EventHandler(this.btn_Skip_Click);
            // 
            // tb_YeMa
            // 
            this.tb_YeMa.Location = new System.Drawing.Point(509, 671);
            this.tb_YeMa.Name = "tb_YeMa";
            this.tb_YeMa.Size = new System.Drawing.Size(50, 28);
            this.tb_YeMa.StyleController = this.layoutControl1;
            this.tb_YeMa.TabIndex = 71;
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl1.Location = new System.Drawing.Point(16, 91);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(1312, 574);
            this.gridControl1.TabIndex = 74;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView1.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.COLXUHAO,
            this.COLCELIANGSHIJIAN,
            this.COLWENDU,
            this.COLZHESHELV,
            this.COLNONGDU});
            this.gridView1.DetailHeight = 272;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // COLXUHAO
            // 
            this.COLXUHAO.AppearanceCell.Options.UseTextOptions = true;
            this.COLXUHAO.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLXUHAO.Caption = "序号";
            this.COLXUHAO.FieldName = "Id";
            this.COLXUHAO.MaxWidth = 44;
            this.COLXUHAO.MinWidth = 35;
            this.COLXUHAO.Name = "COLXUHAO";
            this.COLXUHAO.OptionsColumn.AllowEdit = false;
            this.COLXUHAO.OptionsColumn.AllowFocus = false;
            this.COLXUHAO.OptionsColumn.AllowMove = false;
            this.COLXUHAO.OptionsColumn.ReadOnly = true;
            this.COLXUHAO.OptionsFilter.AllowAutoFilter = false;
            this.COLXUHAO.OptionsFilter.AllowFilter = false;
            this.COLXUHAO.Visible = true;
            this.COLXUHAO.VisibleIndex = 0;
            this.COLXUHAO.Width = 44;
            // 
            // COLCELIANGSHIJIAN
            // 
            this.COLCELIANGSHIJIAN.AppearanceCell.Options.UseTextOptions = true;
            this.COLCELIANGSHIJIAN.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLCELIANGSHIJIAN.Caption = "测量时间";
            this.COLCELIANGSHIJIAN.FieldName = "MeasureTime";
            this.COLCELIANGSHIJIAN.MaxWidth = 262;
            this.COLCELIANGSHIJIAN.MinWidth = 22;
            this.COLCELIANGSHIJIAN.Name = "COLCELIANGSHIJIAN";
            this.COLCELIANGSHIJIAN.OptionsColumn.AllowEdit = false;
            this.COLCELIANGSHIJIAN.OptionsColumn.AllowFocus = false;
            this.COLCELIANGSHIJIAN.OptionsColumn.AllowMove = false;
            this.COLCELIANGSHIJIAN.OptionsColumn.ReadOnly = true;
            this.COLCELIANGSHIJIAN.OptionsFilter.AllowAutoFilter = false;
            this.COLCELIANGSHIJIAN.OptionsFilter.AllowFilter = false;
            this.COLCELIANGSHIJIAN.Visible = true;
            this.COLCELIANGSHIJIAN.VisibleIndex = 1;
            this.COLCELIANGSHIJIAN.Width = 262;
            // 
            // COLWENDU
            // 
            this.COLWENDU.AppearanceCell.Options.UseTextOptions = true;
            this.COLWENDU.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLWENDU.Caption = "温度";
            this.COLWENDU.DisplayFormat.FormatString = "F2";
            this.COLWENDU.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.COLWENDU.FieldName = "Template";
            this.COLWENDU.MaxWidth = 350;
            this.COLWENDU.MinWidth = 22;
            this.COLWENDU.Name = "COLWENDU";
            this.COLWENDU.OptionsColumn.AllowEdit = false;
            this.COLWENDU.OptionsColumn.AllowFocus = false;
            this.COLWENDU.OptionsColumn.AllowMove = false;
            this.COLWENDU.OptionsFilter.AllowAutoFilter = false;
            this.COLWENDU.OptionsFilter.AllowFilter = false;
            this.COLWENDU.Visible = true;
            this.COLWENDU.VisibleIndex = 2;
            this.COLWENDU.Width = 200;
            // 
            // COLZHESHELV
            // 
            this.COLZHESHELV.AppearanceCell.Options.UseTextOptions = true;
            this.COLZHESHELV.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLZHESHELV.Caption = "折射率";
            this.COLZHESHELV.DisplayFormat.FormatString = "F5";
            this.COLZHESHELV.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.COLZHESHELV.FieldName = "RefractiveIndex";
            this.COLZHESHELV.MinWidth = 22;
            this.COLZHESHELV.Name = "COLZHESHELV";
            this.COLZHESHELV.OptionsColumn.AllowEdit = false;
            this.COLZHESHELV.OptionsColumn.AllowFocus = false;
            this.COLZHESHELV.OptionsColumn.AllowMove = false;
            this.COLZHESHELV.OptionsColumn.ReadOnly = true;
            this.COLZHESHELV.OptionsFilter.AllowAutoFilter = false;
            this.COLZHESHELV.OptionsFilter.AllowFilter = false;
            this.COLZHESHELV.Visible = true;
            this.COLZHESHELV.VisibleIndex = 3;
            this.COLZHESHELV.Width = 200;
            // 
            // COLNONGDU
            // 
            this.COLNONGDU.AppearanceCell.Options.UseTextOptions = true;
            this.COLNONGDU.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COLNONGDU.Caption = "浓度";
            this.COLNONGDU.DisplayFormat.FormatString = "F2";
            this.COLNONGDU.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.COLNONGDU.FieldName = "Concentration";
            this.COLNONGDU.Name = "COLNONGDU";
            this.COLNONGDU.OptionsColumn.AllowEdit = false;
            this.COLNONGDU.OptionsColumn.AllowFocus = false;
            this.COLNONGDU.OptionsColumn.AllowMove = false;
            this.COLNONGDU.OptionsColumn.ReadOnly = true;
            this.COLNONGDU.OptionsFilter.AllowAutoFilter = false;
            this.COLNONGDU.OptionsFilter.AllowFilter = false;
            this.COLNONGDU.Visible = true;
            this.COLNONGDU.VisibleIndex = 4;
            // 
            // btn_NextPage
            // 
            this.btn_NextPage.Location = new System.Drawing.Point(222, 671);
            this.btn_NextPage.Name = "btn_NextPage";
            this.btn_NextPage.Size = new System.Drawing.Size(152, 28);
            this.btn_NextPage.StyleController = this.layoutControl1;
            this.btn_NextPage.TabIndex = 17;
            this.btn_NextPage.Text = "下一页";
            this.btn_NextPage.Click += new System.EventHandler(this.btn_NextPage_Click);
            // 
            // btn_ContinuousMeasure
            // 
            this.btn_ContinuousMeasure.Location = new System.Drawing.Point(345, 33);
            this.btn_ContinuousMeasure.Name = "btn_ContinuousMeasure";
            this.btn_ContinuousMeasure.Size = new System.Drawing.Size(158, 28);
            this.btn_ContinuousMeasure.StyleController = this.layoutControl1;
            this.btn_ContinuousMeasure.TabIndex = 17;
            this.btn_ContinuousMeasure.Text = "连续测量";
            this.btn_ContinuousMeasure.Click += new System.EventHandler(this.btn_ContinuousMeasure_Click);
            // 
            // btn_Previous
            // 
            this.btn_Previous.Location = new System.Drawing.Point(16, 671);
            this.btn_Previous.Name = "btn_Previous";
            this.btn_Previous.Size = new System.Drawing.Size(158, 28);
            this.btn_Previous.StyleController = this.layoutControl1;
            this.btn_Previous.TabIndex = 17;
            this.btn_Previous.Text = "上一页";
            this.btn_Previous.Click += new System.EventHandler(this.btn_Previous_Click);
            // 
            // btn_SaveToExcel
            // 
            this.btn_SaveToExcel.Location = new System.Drawing.Point(839, 33);
            this.btn_SaveToExcel.Name = "btn_SaveToExcel";
            this.btn_SaveToExcel.Size = new System.Drawing.Size(159, 28);
            this.btn_SaveToExcel.StyleController = this.layoutControl1;
            this.btn_SaveToExcel.TabIndex = 17;
            this.btn_SaveToExcel.Text = "保存为Excel";
            this.btn_SaveToExcel.Click += new System.EventHandler(this.btn_SaveToExcel_Click);
            // 
            // btn_DelSelect
            // 
            this.btn_DelSelect.Location = new System.Drawing.Point(1004, 33);
            this.btn_DelSelect.Name = "btn_DelSelect";
            this.btn_DelSelect.Size = new System.Drawing.Size(158, 28);
            this.btn_DelSelect.StyleController = this.layoutControl1;
            this.btn_DelSelect.TabIndex = 17;
            this.btn_DelSelect.Text = "删除选中行";
            this.btn_DelSelect.Click += new System.EventHandler(this.btn_DelSelect_Click);
            // 
            // btn_DelAll
            // 
            this.btn_DelAll.Location = new System.Drawing.Point(1168, 33);
            this.btn_DelAll.Name = "btn_DelAll";
            this.btn_DelAll.Size = new System.Drawing.Size(160, 28);
            this.btn_DelAll.StyleController = this.layoutControl1;
            this.btn_DelAll.TabIndex = 17;
            this.btn_DelAll.Text = "清空数据";
            this.btn_DelAll.Click += new System.EventHandler(this.btn_DelAll_Click);
            // 
            // btn_ActiveMeasurement
            // 
            this.btn_ActiveMeasurement.Location = new System.Drawing.Point(180, 33);
            this.btn_ActiveMeasurement.Name = "btn_ActiveMeasurement";
            this.btn_ActiveMeasurement.Size = new System.Drawing.Size(159, 28);
            this.btn_ActiveMeasurement.StyleController = this.layoutControl1;
            this.btn_ActiveMeasurement.TabIndex = 17;
            this.btn_ActiveMeasurement.Text = "开始主动模式测量";
            this.btn_ActiveMeasurement.Visible = false;
            this.btn_ActiveMeasurement.Click += new System.EventHandler(this.btn_ActiveMeasurement_Click);
            // 
            // tb_measureJianGe
            // 
            this.tb_measureJianGe.EditValue = "1000";
            this.tb_measureJianGe.Location = new System.Drawing.Point(561, 50);
            this.tb_measureJianGe.Name = "tb_measureJianGe";
            this.tb_measureJianGe.Size = new System.Drawing.Size(136, 28);
            this.tb_measureJianGe.StyleController = this.layoutControl1;
            this.tb_measureJianGe.TabIndex = 71;
            this.tb_measureJianGe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
            // 
            // tb_measureNum
            // 
            this.tb_measureNum.Location = new System.Drawing.Point(561, 16);
            this.tb_measureNum.Name = "tb_measureNum";
            this.tb_measureNum.Size = new System.Drawing.Size(136, 28);
            this.tb_measureNum.StyleController = this.layoutControl1;
            this.tb_measureNum.TabIndex = 71;
            this.tb_measureNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem5,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutTimes,
            this.layoutControlItem1,
            this.layoutControlItem7,
            this.layoutControlItem2,
            this.layoutInterval,
            this.layoutControlItem10,
            this.emptySpaceItem6,
            this.emptySpaceItem2,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutJumpTo,
            this.layoutControlItem15,
            this.txtYeMa});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1344, 715);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(687, 0);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(136, 68);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem3.Control = this.btn_SaveToExcel;
            this.layoutControlItem3.Location = new System.Drawing.Point(823, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(165, 68);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem4.Control = this.btn_DelSelect;
            this.layoutControlItem4.Location = new System.Drawing.Point(988, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(164, 68);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem5.Control = this.btn_DelAll;
            this.layoutControlItem5.Location = new System.Drawing.Point(1152, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(166, 68);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutTimes
            // 
            this.layoutTimes.Control = this.tb_measureNum;
            this.layoutTimes.Location = new System.Drawing.Point(493, 0);
            this.layoutTimes.Name = "layoutTimes";
            this.layoutTimes.Size = new System.Drawing.Size(194, 34);
            this.layoutTimes.Text = "次数";
            this.layoutTimes.TextSize = new System.Drawing.Size(36, 14);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem1.Control = this.btn_MeasureOne;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(164, 68);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem7.Control = this.btn_ActiveMeasurement;
            this.layoutControlItem7.Location = new System.Drawing.Point(164, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(165, 68);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            this.layoutControlItem7.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem2.Control = this.btn_ContinuousMeasure;
            this.layoutControlItem2.Location = new System.Drawing.Point(329, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(164, 68);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutInterval
            // 
            this.layoutInterval.Control = this.tb_measureJianGe;
            this.layoutInterval.Location = new System.Drawing.Point(493, 34);
            this.layoutInterval.Name = "layoutInterval";
            this.layoutInterval.Size = new System.Drawing.Size(194, 34);
            this.layoutInterval.Text = "间隔";
            this.layoutInterval.TextSize = new System.Drawing.Size(36, 14);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.gridControl1;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 68);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 10, 3);
            this.layoutControlItem10.Size = new System.Drawing.Size(1318, 587);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(626, 655);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(692, 34);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(364, 655);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(77, 34);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.btn_Previous;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 655);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(164, 34);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.btn_NextPage;
            this.layoutControlItem12.Location = new System.Drawing.Point(206, 655);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(158, 34);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutJumpTo
            // 
            this.layoutJumpTo.Control = this.tb_YeMa;
            this.layoutJumpTo.Location = new System.Drawing.Point(441, 655);
            this.layoutJumpTo.Name = "layoutJumpTo";
            this.layoutJumpTo.Size = new System.Drawing.Size(108, 34);
            this.layoutJumpTo.Text = "跳转至";
            this.layoutJumpTo.TextSize = new System.Drawing.Size(36, 14);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.btn_Skip;
            this.layoutControlItem15.Location = new System.Drawing.Point(549, 655);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(77, 34);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // txtYeMa
            // 
            this.txtYeMa.AllowHotTrack = false;
            this.txtYeMa.AppearanceItemCaption.Options.UseTextOptions = true;
            this.txtYeMa.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtYeMa.AutoSizeMode = DevExpress.XtraLayout.SimpleLabelAutoSizeMode.Horizontal;
            this.txtYeMa.Location = new System.Drawing.Point(164, 655);
            this.txtYeMa.Name = "txtYeMa";
            this.txtYeMa.Size = new System.Drawing.Size(42, 34);
            this.txtYeMa.Text = "1/1";
            this.txtYeMa.TextSize = new System.Drawing.Size(36, 14);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.btn_ActiveMeasurement;
            this.layoutControlItem6.Location = new System.Drawing.Point(380, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(79, 34);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // FormMain
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.BackColor2 = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1344, 715);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FormMain.IconOptions.Icon")));
            this.IconOptions.Image = ((System.Drawing.Image)(resources.GetObject("FormMain.IconOptions.Image")));
            this.MinimumSize = new System.Drawing.Size(936, 735);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "首页";
            this.Load += new System.EventHandler(this.Main_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tb_YeMa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_measureJianGe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_measureNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutJumpTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYeMa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton btn_MeasureOne;
        private DevExpress.XtraEditors.SimpleButton btn_ContinuousMeasure;
        private DevExpress.XtraEditors.TextEdit tb_measureJianGe;
        private DevExpress.XtraEditors.TextEdit tb_measureNum;
        private DevExpress.XtraEditors.SimpleButton btn_SaveToExcel;
        private DevExpress.XtraEditors.SimpleButton btn_DelSelect;
        private DevExpress.XtraEditors.SimpleButton btn_DelAll;
        private DevExpress.XtraEditors.SimpleButton btn_Previous;
        private DevExpress.XtraEditors.SimpleButton btn_NextPage;
        private DevExpress.XtraEditors.SimpleButton btn_Skip;
        private DevExpress.XtraEditors.TextEdit tb_YeMa;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn COLXUHAO;
        private DevExpress.XtraGrid.Columns.GridColumn COLCELIANGSHIJIAN;
        private DevExpress.XtraGrid.Columns.GridColumn COLWENDU;
        private DevExpress.XtraGrid.Columns.GridColumn COLZHESHELV;
        private DevExpress.XtraEditors.SimpleButton btn_ActiveMeasurement;
        private DevExpress.XtraGrid.Columns.GridColumn COLNONGDU;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutTimes;
        private DevExpress.XtraLayout.LayoutControlItem layoutInterval;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutJumpTo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.SimpleLabelItem txtYeMa;
    }
}
