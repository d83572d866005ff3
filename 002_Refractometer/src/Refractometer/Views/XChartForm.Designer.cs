namespace Refractometer.Views
{
    partial class XChartForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XChartForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lableFitDimension = new DevExpress.XtraEditors.LabelControl();
            this.tb_FitFormulaExpress = new DevExpress.XtraEditors.TextEdit();
            this.tb_R2 = new DevExpress.XtraEditors.TextEdit();
            this.lableFitFormu = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cbb_FitFormulateDimensionEx = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Chart_FitEx = new DevExpress.XtraCharts.ChartControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_FitFormulaExpress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_R2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbb_FitFormulateDimensionEx.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Chart_FitEx)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lableFitDimension);
            this.splitContainer1.Panel1.Controls.Add(this.tb_FitFormulaExpress);
            this.splitContainer1.Panel1.Controls.Add(this.tb_R2);
            this.splitContainer1.Panel1.Controls.Add(this.lableFitFormu);
            this.splitContainer1.Panel1.Controls.Add(this.labelControl2);
            this.splitContainer1.Panel1.Controls.Add(this.cbb_FitFormulateDimensionEx);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.Chart_FitEx);
            this.splitContainer1.Size = new System.Drawing.Size(586, 371);
            this.splitContainer1.SplitterDistance = 70;
            this.splitContainer1.TabIndex = 0;
            // 
            // lableFitDimension
            // 
            this.lableFitDimension.Location = new System.Drawing.Point(12, 8);
            this.lableFitDimension.Name = "lableFitDimension";
            this.lableFitDimension.Size = new System.Drawing.Size(48, 14);
            this.lableFitDimension.TabIndex = 9;
            this.lableFitDimension.Text = "拟合次数";
            // 
            // tb_FitFormulaExpress
            // 
            this.tb_FitFormulaExpress.Location = new System.Drawing.Point(287, 37);
            this.tb_FitFormulaExpress.Name = "tb_FitFormulaExpress";
            this.tb_FitFormulaExpress.Size = new System.Drawing.Size(287, 28);
            this.tb_FitFormulaExpress.TabIndex = 8;
            // 
            // tb_R2
            // 
            this.tb_R2.Location = new System.Drawing.Point(83, 37);
            this.tb_R2.Name = "tb_R2";
            this.tb_R2.Size = new System.Drawing.Size(85, 28);
            this.tb_R2.TabIndex = 7;
            // 
            // lableFitFormu
            // 
            this.lableFitFormu.Location = new System.Drawing.Point(197, 44);
            this.lableFitFormu.Name = "lableFitFormu";
            this.lableFitFormu.Size = new System.Drawing.Size(48, 14);
            this.lableFitFormu.TabIndex = 6;
            this.lableFitFormu.Text = "拟合公式";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 44);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(14, 14);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "R2";
            // 
            // cbb_FitFormulateDimensionEx
            // 
            this.cbb_FitFormulateDimensionEx.EditValue = "1";
            this.cbb_FitFormulateDimensionEx.Location = new System.Drawing.Point(83, 1);
            this.cbb_FitFormulateDimensionEx.Name = "cbb_FitFormulateDimensionEx";
            this.cbb_FitFormulateDimensionEx.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbb_FitFormulateDimensionEx.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.cbb_FitFormulateDimensionEx.Size = new System.Drawing.Size(85, 28);
            this.cbb_FitFormulateDimensionEx.TabIndex = 0;
            this.cbb_FitFormulateDimensionEx.SelectedIndexChanged += new System.EventHandler(this.cbb_FitFormulateDimensionEx_SelectedIndexChanged);
            // 
            // Chart_FitEx
            // 
            this.Chart_FitEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Chart_FitEx.Legend.LegendID = -1;
            this.Chart_FitEx.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.Chart_FitEx.Location = new System.Drawing.Point(0, 0);
            this.Chart_FitEx.Name = "Chart_FitEx";
            this.Chart_FitEx.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.Chart_FitEx.Size = new System.Drawing.Size(586, 297);
            this.Chart_FitEx.TabIndex = 0;
            // 
            // XChartForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(586, 371);
            this.Controls.Add(this.splitContainer1);
            this.IconOptions.Image = ((System.Drawing.Image)(resources.GetObject("XChartForm.IconOptions.Image")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "XChartForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.XChartForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tb_FitFormulaExpress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_R2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbb_FitFormulateDimensionEx.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Chart_FitEx)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevExpress.XtraEditors.LabelControl lableFitDimension;
        private DevExpress.XtraEditors.TextEdit tb_FitFormulaExpress;
        private DevExpress.XtraEditors.TextEdit tb_R2;
        private DevExpress.XtraEditors.LabelControl lableFitFormu;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit cbb_FitFormulateDimensionEx;
        private DevExpress.XtraCharts.ChartControl Chart_FitEx;
    }
}
