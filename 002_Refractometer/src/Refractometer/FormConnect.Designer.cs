using Refractometer.Views;

namespace Refractometer
{
    partial class FormConnect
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            lb_Port = new DevExpress.XtraEditors.LabelControl();
            lb_Baud = new DevExpress.XtraEditors.LabelControl();
            lb_State = new DevExpress.XtraEditors.LabelControl();
            cb_Port = new DevExpress.XtraEditors.ComboBoxEdit();
            cb_Baud = new DevExpress.XtraEditors.ComboBoxEdit();
            btn_Connect = new DevExpress.XtraEditors.SimpleButton();
            btn_Close = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)cb_Port.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cb_Baud.Properties).BeginInit();
            SuspendLayout();
            // 
            // lb_Port
            // 
            lb_Port.Location = new System.Drawing.Point(24, 27);
            lb_Port.Name = "lb_Port";
            lb_Port.Size = new System.Drawing.Size(60, 14);
            lb_Port.TabIndex = 0;
            lb_Port.Text = "串口";
            // 
            // cb_Port
            // 
            cb_Port.Location = new System.Drawing.Point(100, 24);
            cb_Port.Name = "cb_Port";
            cb_Port.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cb_Port.Size = new System.Drawing.Size(180, 20);
            cb_Port.TabIndex = 1;
            // 
            // lb_Baud
            // 
            lb_Baud.Location = new System.Drawing.Point(24, 63);
            lb_Baud.Name = "lb_Baud";
            lb_Baud.Size = new System.Drawing.Size(60, 14);
            lb_Baud.TabIndex = 2;
            lb_Baud.Text = "波特率";
            // 
            // cb_Baud
            // 
            cb_Baud.Location = new System.Drawing.Point(100, 60);
            cb_Baud.Name = "cb_Baud";
            cb_Baud.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cb_Baud.Properties.Items.AddRange(new object[] { "115200", "9600", "4800", "921600" });
            cb_Baud.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cb_Baud.Size = new System.Drawing.Size(180, 20);
            cb_Baud.TabIndex = 3;
            // 
            // lb_State
            // 
            lb_State.Location = new System.Drawing.Point(24, 99);
            lb_State.Name = "lb_State";
            lb_State.Size = new System.Drawing.Size(256, 14);
            lb_State.TabIndex = 4;
            lb_State.Text = "仪器型号:(未连接)";
            // 
            // btn_Connect
            // 
            btn_Connect.Location = new System.Drawing.Point(60, 130);
            btn_Connect.Name = "btn_Connect";
            btn_Connect.Size = new System.Drawing.Size(90, 30);
            btn_Connect.TabIndex = 5;
            btn_Connect.Text = "连接";
            btn_Connect.Click += btn_Connect_Click;
            // 
            // btn_Close
            // 
            btn_Close.Location = new System.Drawing.Point(170, 130);
            btn_Close.Name = "btn_Close";
            btn_Close.Size = new System.Drawing.Size(90, 30);
            btn_Close.TabIndex = 6;
            btn_Close.Text = "断开";
            btn_Close.Click += btn_Close_Click;
            // 
            // FormConnect
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(310, 180);
            Controls.Add(lb_Port);
            Controls.Add(cb_Port);
            Controls.Add(lb_Baud);
            Controls.Add(cb_Baud);
            Controls.Add(lb_State);
            Controls.Add(btn_Connect);
            Controls.Add(btn_Close);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormConnect";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "连接信息";
            Load += FormConnect_Load;
            ((System.ComponentModel.ISupportInitialize)cb_Port.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cb_Baud.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lb_Port;
        private DevExpress.XtraEditors.LabelControl lb_Baud;
        private DevExpress.XtraEditors.LabelControl lb_State;
        private DevExpress.XtraEditors.ComboBoxEdit cb_Port;
        private DevExpress.XtraEditors.ComboBoxEdit cb_Baud;
        private DevExpress.XtraEditors.SimpleButton btn_Connect;
        private DevExpress.XtraEditors.SimpleButton btn_Close;
    }
}
