namespace Refractometer.Views
{
    partial class Adjust420Form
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
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colStandardValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMeasureValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btn_Read = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Measure = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Send = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Clear = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(12, 12);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(330, 300);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colStandardValue,
            this.colMeasureValue});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colStandardValue
            // 
            this.colStandardValue.Caption = "目标电流(mA)";
            this.colStandardValue.FieldName = "StandardValue";
            this.colStandardValue.Name = "colStandardValue";
            this.colStandardValue.Visible = true;
            this.colStandardValue.VisibleIndex = 0;
            // 
            // colMeasureValue
            // 
            this.colMeasureValue.Caption = "实测电流(mA)";
            this.colMeasureValue.FieldName = "MeasureValue";
            this.colMeasureValue.Name = "colMeasureValue";
            this.colMeasureValue.Visible = true;
            this.colMeasureValue.VisibleIndex = 1;
            // 
            // btn_Read
            // 
            this.btn_Read.Location = new System.Drawing.Point(356, 12);
            this.btn_Read.Name = "btn_Read";
            this.btn_Read.Size = new System.Drawing.Size(100, 30);
            this.btn_Read.TabIndex = 1;
            this.btn_Read.Text = "读取";
            this.btn_Read.Click += new System.EventHandler(this.btn_Read_Click);
            // 
            // btn_Measure
            // 
            this.btn_Measure.Location = new System.Drawing.Point(356, 54);
            this.btn_Measure.Name = "btn_Measure";
            this.btn_Measure.Size = new System.Drawing.Size(100, 30);
            this.btn_Measure.TabIndex = 2;
            this.btn_Measure.Text = "输出选中点";
            this.btn_Measure.Click += new System.EventHandler(this.btn_Measure_Click);
            // 
            // btn_Send
            // 
            this.btn_Send.Location = new System.Drawing.Point(356, 96);
            this.btn_Send.Name = "btn_Send";
            this.btn_Send.Size = new System.Drawing.Size(100, 30);
            this.btn_Send.TabIndex = 3;
            this.btn_Send.Text = "写入";
            this.btn_Send.Click += new System.EventHandler(this.btn_Send_Click);
            // 
            // btn_Clear
            // 
            this.btn_Clear.Location = new System.Drawing.Point(356, 138);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(100, 30);
            this.btn_Clear.TabIndex = 4;
            this.btn_Clear.Text = "清除";
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // Adjust420Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 326);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.btn_Read);
            this.Controls.Add(this.btn_Measure);
            this.Controls.Add(this.btn_Send);
            this.Controls.Add(this.btn_Clear);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Adjust420Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "4-20mA调整";
            this.Load += new System.EventHandler(this.Adjust420Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colStandardValue;
        private DevExpress.XtraGrid.Columns.GridColumn colMeasureValue;
        private DevExpress.XtraEditors.SimpleButton btn_Read;
        private DevExpress.XtraEditors.SimpleButton btn_Measure;
        private DevExpress.XtraEditors.SimpleButton btn_Send;
        private DevExpress.XtraEditors.SimpleButton btn_Clear;
    }
}
