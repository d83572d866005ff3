namespace Refractometer.Views
{
    partial class FormSelf_calibration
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
            this.lbl_A = new DevExpress.XtraEditors.LabelControl();
            this.tb_A = new DevExpress.XtraEditors.TextEdit();
            this.lbl_B = new DevExpress.XtraEditors.LabelControl();
            this.tb_B = new DevExpress.XtraEditors.TextEdit();
            this.lbl_C = new DevExpress.XtraEditors.LabelControl();
            this.tb_C = new DevExpress.XtraEditors.TextEdit();
            this.lbl_D = new DevExpress.XtraEditors.LabelControl();
            this.tb_D = new DevExpress.XtraEditors.TextEdit();
            this.lbl_E = new DevExpress.XtraEditors.LabelControl();
            this.tb_E = new DevExpress.XtraEditors.TextEdit();
            this.lbl_F = new DevExpress.XtraEditors.LabelControl();
            this.tb_F = new DevExpress.XtraEditors.TextEdit();
            this.btn_OK = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lbl_A
            // 
            this.lbl_A.Location = new System.Drawing.Point(24, 24);
            this.lbl_A.Name = "lbl_A";
            this.lbl_A.Size = new System.Drawing.Size(60, 14);
            this.lbl_A.Text = "A (x⁵)";
            // 
            // tb_A
            // 
            this.tb_A.Location = new System.Drawing.Point(100, 20);
            this.tb_A.Name = "tb_A";
            this.tb_A.Size = new System.Drawing.Size(180, 24);
            this.tb_A.TabIndex = 0;
            // 
            // lbl_B
            // 
            this.lbl_B.Location = new System.Drawing.Point(24, 60);
            this.lbl_B.Name = "lbl_B";
            this.lbl_B.Size = new System.Drawing.Size(60, 14);
            this.lbl_B.Text = "B (x⁴)";
            // 
            // tb_B
            // 
            this.tb_B.Location = new System.Drawing.Point(100, 56);
            this.tb_B.Name = "tb_B";
            this.tb_B.Size = new System.Drawing.Size(180, 24);
            this.tb_B.TabIndex = 1;
            // 
            // lbl_C
            // 
            this.lbl_C.Location = new System.Drawing.Point(24, 96);
            this.lbl_C.Name = "lbl_C";
            this.lbl_C.Size = new System.Drawing.Size(60, 14);
            this.lbl_C.Text = "C (x³)";
            // 
            // tb_C
            // 
            this.tb_C.Location = new System.Drawing.Point(100, 92);
            this.tb_C.Name = "tb_C";
            this.tb_C.Size = new System.Drawing.Size(180, 24);
            this.tb_C.TabIndex = 2;
            // 
            // lbl_D
            // 
            this.lbl_D.Location = new System.Drawing.Point(24, 132);
            this.lbl_D.Name = "lbl_D";
            this.lbl_D.Size = new System.Drawing.Size(60, 14);
            this.lbl_D.Text = "D (x²)";
            // 
            // tb_D
            // 
            this.tb_D.Location = new System.Drawing.Point(100, 128);
            this.tb_D.Name = "tb_D";
            this.tb_D.Size = new System.Drawing.Size(180, 24);
            this.tb_D.TabIndex = 3;
            // 
            // lbl_E
            // 
            this.lbl_E.Location = new System.Drawing.Point(24, 168);
            this.lbl_E.Name = "lbl_E";
            this.lbl_E.Size = new System.Drawing.Size(60, 14);
            this.lbl_E.Text = "E (x)";
            // 
            // tb_E
            // 
            this.tb_E.Location = new System.Drawing.Point(100, 164);
            this.tb_E.Name = "tb_E";
            this.tb_E.Size = new System.Drawing.Size(180, 24);
            this.tb_E.TabIndex = 4;
            // 
            // lbl_F
            // 
            this.lbl_F.Location = new System.Drawing.Point(24, 204);
            this.lbl_F.Name = "lbl_F";
            this.lbl_F.Size = new System.Drawing.Size(60, 14);
            this.lbl_F.Text = "F (1)";
            // 
            // tb_F
            // 
            this.tb_F.Location = new System.Drawing.Point(100, 200);
            this.tb_F.Name = "tb_F";
            this.tb_F.Size = new System.Drawing.Size(180, 24);
            this.tb_F.TabIndex = 5;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(60, 244);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(90, 30);
            this.btn_OK.TabIndex = 6;
            this.btn_OK.Text = "确定";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(170, 244);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(90, 30);
            this.btn_Cancel.TabIndex = 7;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // FormSelf_calibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 290);
            this.Controls.Add(this.lbl_A);
            this.Controls.Add(this.tb_A);
            this.Controls.Add(this.lbl_B);
            this.Controls.Add(this.tb_B);
            this.Controls.Add(this.lbl_C);
            this.Controls.Add(this.tb_C);
            this.Controls.Add(this.lbl_D);
            this.Controls.Add(this.tb_D);
            this.Controls.Add(this.lbl_E);
            this.Controls.Add(this.tb_E);
            this.Controls.Add(this.lbl_F);
            this.Controls.Add(this.tb_F);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormSelf_calibration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "用户自定义方程式";
            this.Load += new System.EventHandler(this.FormSelf_calibration_Load);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl lbl_A;
        private DevExpress.XtraEditors.TextEdit tb_A;
        private DevExpress.XtraEditors.LabelControl lbl_B;
        private DevExpress.XtraEditors.TextEdit tb_B;
        private DevExpress.XtraEditors.LabelControl lbl_C;
        private DevExpress.XtraEditors.TextEdit tb_C;
        private DevExpress.XtraEditors.LabelControl lbl_D;
        private DevExpress.XtraEditors.TextEdit tb_D;
        private DevExpress.XtraEditors.LabelControl lbl_E;
        private DevExpress.XtraEditors.TextEdit tb_E;
        private DevExpress.XtraEditors.LabelControl lbl_F;
        private DevExpress.XtraEditors.TextEdit tb_F;
        private DevExpress.XtraEditors.SimpleButton btn_OK;
        private DevExpress.XtraEditors.SimpleButton btn_Cancel;
    }
}
