namespace Refractometer.Views
{
    partial class DataUploadForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataUploadForm));
            this.labelTemperature = new DevExpress.XtraEditors.LabelControl();
            this.labelResult = new DevExpress.XtraEditors.LabelControl();
            this.lableNote = new DevExpress.XtraEditors.LabelControl();
            this.tb_Temperature = new DevExpress.XtraEditors.TextEdit();
            this.radioResult = new DevExpress.XtraEditors.RadioGroup();
            this.rb_Pass = new System.Windows.Forms.RadioButton();
            this.rb_NotPass = new System.Windows.Forms.RadioButton();
            this.rtb_Notes = new System.Windows.Forms.RichTextBox();
            this.btn_UploadDingbiaoData = new DevExpress.XtraEditors.SimpleButton();
            this.btn_UploadAndDownLoad = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelDegree = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Temperature.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioResult.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTemperature
            // 
            this.labelTemperature.Location = new System.Drawing.Point(34, 32);
            this.labelTemperature.Name = "labelTemperature";
            this.labelTemperature.Size = new System.Drawing.Size(24, 14);
            this.labelTemperature.TabIndex = 0;
            this.labelTemperature.Text = "温度";
            // 
            // labelResult
            // 
            this.labelResult.Location = new System.Drawing.Point(34, 81);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(48, 14);
            this.labelResult.TabIndex = 1;
            this.labelResult.Text = "定标结果";
            // 
            // lableNote
            // 
            this.lableNote.Location = new System.Drawing.Point(34, 133);
            this.lableNote.Name = "lableNote";
            this.lableNote.Size = new System.Drawing.Size(24, 14);
            this.lableNote.TabIndex = 2;
            this.lableNote.Text = "备注";
            // 
            // tb_Temperature
            // 
            this.tb_Temperature.Location = new System.Drawing.Point(122, 25);
            this.tb_Temperature.Name = "tb_Temperature";
            this.tb_Temperature.Size = new System.Drawing.Size(100, 28);
            this.tb_Temperature.TabIndex = 3;
            // 
            // radioResult
            // 
            this.radioResult.Location = new System.Drawing.Point(139, 70);
            this.radioResult.Margin = new System.Windows.Forms.Padding(0);
            this.radioResult.Name = "radioResult";
            this.radioResult.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioResult.Properties.Appearance.Options.UseBackColor = true;
            this.radioResult.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioResult.Size = new System.Drawing.Size(136, 37);
            this.radioResult.TabIndex = 4;
            // 
            // rb_Pass
            // 
            this.rb_Pass.Location = new System.Drawing.Point(139, 81);
            this.rb_Pass.Name = "rb_Pass";
            this.rb_Pass.Size = new System.Drawing.Size(58, 18);
            this.rb_Pass.TabIndex = 5;
            this.rb_Pass.TabStop = true;
            this.rb_Pass.Text = "合格";
            this.rb_Pass.UseVisualStyleBackColor = true;
            // 
            // rb_NotPass
            // 
            this.rb_NotPass.AutoSize = true;
            this.rb_NotPass.Location = new System.Drawing.Point(214, 81);
            this.rb_NotPass.Name = "rb_NotPass";
            this.rb_NotPass.Size = new System.Drawing.Size(61, 18);
            this.rb_NotPass.TabIndex = 6;
            this.rb_NotPass.TabStop = true;
            this.rb_NotPass.Text = "不合格";
            this.rb_NotPass.UseVisualStyleBackColor = true;
            // 
            // rtb_Notes
            // 
            this.rtb_Notes.Location = new System.Drawing.Point(122, 130);
            this.rtb_Notes.Name = "rtb_Notes";
            this.rtb_Notes.Size = new System.Drawing.Size(296, 188);
            this.rtb_Notes.TabIndex = 7;
            this.rtb_Notes.Text = "";
            // 
            // btn_UploadDingbiaoData
            // 
            this.btn_UploadDingbiaoData.AutoSize = true;
            this.btn_UploadDingbiaoData.Location = new System.Drawing.Point(122, 336);
            this.btn_UploadDingbiaoData.Name = "btn_UploadDingbiaoData";
            this.btn_UploadDingbiaoData.Size = new System.Drawing.Size(81, 28);
            this.btn_UploadDingbiaoData.TabIndex = 8;
            this.btn_UploadDingbiaoData.Text = "上传定标数据";
            this.btn_UploadDingbiaoData.Click += new System.EventHandler(this.btn_UploadDingbiaoData_Click);
            // 
            // btn_UploadAndDownLoad
            // 
            this.btn_UploadAndDownLoad.AutoSize = true;
            this.btn_UploadAndDownLoad.Location = new System.Drawing.Point(122, 384);
            this.btn_UploadAndDownLoad.Name = "btn_UploadAndDownLoad";
            this.btn_UploadAndDownLoad.Size = new System.Drawing.Size(153, 28);
            this.btn_UploadAndDownLoad.TabIndex = 9;
            this.btn_UploadAndDownLoad.Text = "上传定标数据并下载到仪器";
            this.btn_UploadAndDownLoad.Click += new System.EventHandler(this.btn_UploadAndDownLoad_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(343, 336);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 10;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // labelDegree
            // 
            this.labelDegree.Location = new System.Drawing.Point(228, 32);
            this.labelDegree.Name = "labelDegree";
            this.labelDegree.Size = new System.Drawing.Size(36, 14);
            this.labelDegree.TabIndex = 11;
            this.labelDegree.Text = "摄氏度";
            // 
            // DataUploadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 454);
            this.Controls.Add(this.labelDegree);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_UploadAndDownLoad);
            this.Controls.Add(this.btn_UploadDingbiaoData);
            this.Controls.Add(this.rtb_Notes);
            this.Controls.Add(this.rb_NotPass);
            this.Controls.Add(this.rb_Pass);
            this.Controls.Add(this.radioResult);
            this.Controls.Add(this.tb_Temperature);
            this.Controls.Add(this.lableNote);
            this.Controls.Add(this.labelResult);
            this.Controls.Add(this.labelTemperature);
            this.IconOptions.Image = ((System.Drawing.Image)(resources.GetObject("DataUploadForm.IconOptions.Image")));
            this.Name = "DataUploadForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据上传";
            ((System.ComponentModel.ISupportInitialize)(this.tb_Temperature.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioResult.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.LabelControl labelTemperature;
        private DevExpress.XtraEditors.LabelControl labelResult;
        private DevExpress.XtraEditors.LabelControl lableNote;
        private DevExpress.XtraEditors.TextEdit tb_Temperature;
        private DevExpress.XtraEditors.RadioGroup radioResult;
        private System.Windows.Forms.RadioButton rb_Pass;
        private System.Windows.Forms.RadioButton rb_NotPass;
        private System.Windows.Forms.RichTextBox rtb_Notes;
        private DevExpress.XtraEditors.SimpleButton btn_UploadDingbiaoData;
        private DevExpress.XtraEditors.SimpleButton btn_UploadAndDownLoad;
        private DevExpress.XtraEditors.SimpleButton btn_Cancel;
        private DevExpress.XtraEditors.LabelControl labelDegree;
    }
}
