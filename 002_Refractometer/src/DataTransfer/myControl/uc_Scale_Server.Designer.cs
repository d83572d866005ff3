namespace DataTransfer.myControl
{
    partial class uc_Scale_Server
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
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Device name",
            "water",
            "%",
            "1.333nD - 1.333nD",
            "1.0005 - 2.0006",
            "是",
            "原厂提供",
            "VIP11"}, -1, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("微软雅黑", 9F));
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "22222",
            "Water",
            "TC",
            "90.0"}, -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_Scale_Server));
            this.listView1 = new System.Windows.Forms.ListView();
            this.c_Catagory = new System.Windows.Forms.ColumnHeader();
            this.c_Name = new System.Windows.Forms.ColumnHeader();
            this.c_Des = new System.Windows.Forms.ColumnHeader();
            this.c_Point = new System.Windows.Forms.ColumnHeader();
            this.c_Refrective = new System.Windows.Forms.ColumnHeader();
            this.c_Range = new System.Windows.Forms.ColumnHeader();
            this.c_Tc = new System.Windows.Forms.ColumnHeader();
            this.c_Demo = new System.Windows.Forms.ColumnHeader();
            this.c_Available = new System.Windows.Forms.ColumnHeader();
            this.p_Left = new PanelWithCustomBorder();
            this.bt_Export = new myButton();
            this.lb_Vip = new System.Windows.Forms.Label();
            this.bt_recharge = new myButton();
            this.bt_pay = new myButton();
            this.lb_UserTime = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lb_UserName = new System.Windows.Forms.Label();
            this.p_Left.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.c_Catagory,
            this.c_Name,
            this.c_Des,
            this.c_Point,
            this.c_Refrective,
            this.c_Range,
            this.c_Tc,
            this.c_Demo,
            this.c_Available});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.listView1.Location = new System.Drawing.Point(214, 19);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(868, 565);
            this.listView1.TabIndex = 20;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
            // 
            // c_Catagory
            // 
            this.c_Catagory.Text = "刻线分类";
            this.c_Catagory.Width = 80;
            // 
            // c_Name
            // 
            this.c_Name.Text = "刻线名称";
            this.c_Name.Width = 110;
            // 
            // c_Des
            // 
            this.c_Des.Text = "刻线说明";
            this.c_Des.Width = 140;
            // 
            // c_Point
            // 
            this.c_Point.Text = "刻线单位";
            this.c_Point.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // c_Refrective
            // 
            this.c_Refrective.Text = "折射率范围";
            this.c_Refrective.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.c_Refrective.Width = 120;
            // 
            // c_Range
            // 
            this.c_Range.Text = "测量范围";
            this.c_Range.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.c_Range.Width = 120;
            // 
            // c_Tc
            // 
            this.c_Tc.Text = "温度补偿";
            this.c_Tc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // c_Demo
            // 
            this.c_Demo.Text = "数据提供";
            this.c_Demo.Width = 70;
            // 
            // c_Available
            // 
            this.c_Available.Text = "VIP";
            this.c_Available.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.c_Available.Width = 80;
            // 
            // p_Left
            // 
            this.p_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(89)))), ((int)(((byte)(89)))));
            this.p_Left.BorderColor = System.Drawing.Color.Black;
            this.p_Left.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.p_Left.BorderWidth = 1;
            this.p_Left.Controls.Add(this.bt_Export);
            this.p_Left.Controls.Add(this.lb_Vip);
            this.p_Left.Controls.Add(this.bt_recharge);
            this.p_Left.Controls.Add(this.bt_pay);
            this.p_Left.Controls.Add(this.lb_UserTime);
            this.p_Left.Controls.Add(this.pictureBox1);
            this.p_Left.Controls.Add(this.lb_UserName);
            this.p_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.p_Left.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.p_Left.Location = new System.Drawing.Point(0, 0);
            this.p_Left.Name = "p_Left";
            this.p_Left.Size = new System.Drawing.Size(194, 603);
            this.p_Left.TabIndex = 21;
            // 
            // bt_Export
            // 
            this.bt_Export.BackColor = System.Drawing.Color.Transparent;
            this.bt_Export.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_Export.BackgroundImage")));
            this.bt_Export.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Export.BorderCorner = 10;
            this.bt_Export.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Export.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.bt_Export.ForeColor = System.Drawing.Color.White;
            this.bt_Export.Image = global::DataTransfer.Properties.Resources.按钮图标_导出;
            this.bt_Export.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Export.Location = new System.Drawing.Point(12, 200);
            this.bt_Export.Name = "bt_Export";
            this.bt_Export.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.bt_Export.Size = new System.Drawing.Size(168, 37);
            this.bt_Export.TabIndex = 21;
            this.bt_Export.Text = "导出";
            this.bt_Export.UseVisualStyleBackColor = false;
            this.bt_Export.Click += new System.EventHandler(this.bt_Export_Click);
            // 
            // lb_Vip
            // 
            this.lb_Vip.AutoSize = true;
            this.lb_Vip.ForeColor = System.Drawing.Color.White;
            this.lb_Vip.Location = new System.Drawing.Point(9, 133);
            this.lb_Vip.Name = "lb_Vip";
            this.lb_Vip.Size = new System.Drawing.Size(63, 17);
            this.lb_Vip.TabIndex = 20;
            this.lb_Vip.Text = "VIP级别：";
            // 
            // bt_recharge
            // 
            this.bt_recharge.BackColor = System.Drawing.Color.Transparent;
            this.bt_recharge.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_recharge.BorderCorner = 10;
            this.bt_recharge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_recharge.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.bt_recharge.ForeColor = System.Drawing.Color.White;
            this.bt_recharge.Image = global::DataTransfer.Properties.Resources.充值_兑换;
            this.bt_recharge.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_recharge.Location = new System.Drawing.Point(12, 256);
            this.bt_recharge.Name = "bt_recharge";
            this.bt_recharge.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.bt_recharge.Size = new System.Drawing.Size(168, 37);
            this.bt_recharge.TabIndex = 19;
            this.bt_recharge.Text = "兑换";
            this.bt_recharge.UseVisualStyleBackColor = false;
            this.bt_recharge.Visible = false;
            this.bt_recharge.Click += new System.EventHandler(this.bt_recharge_Click);
            // 
            // bt_pay
            // 
            this.bt_pay.BackColor = System.Drawing.Color.Transparent;
            this.bt_pay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_pay.BorderCorner = 10;
            this.bt_pay.Enabled = false;
            this.bt_pay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_pay.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.bt_pay.ForeColor = System.Drawing.Color.White;
            this.bt_pay.Image = global::DataTransfer.Properties.Resources.充值_充值;
            this.bt_pay.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_pay.Location = new System.Drawing.Point(12, 314);
            this.bt_pay.Name = "bt_pay";
            this.bt_pay.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.bt_pay.Size = new System.Drawing.Size(168, 37);
            this.bt_pay.TabIndex = 18;
            this.bt_pay.Text = "充值";
            this.bt_pay.UseVisualStyleBackColor = false;
            this.bt_pay.Visible = false;
            // 
            // lb_UserTime
            // 
            this.lb_UserTime.AutoSize = true;
            this.lb_UserTime.ForeColor = System.Drawing.Color.White;
            this.lb_UserTime.Location = new System.Drawing.Point(9, 163);
            this.lb_UserTime.Name = "lb_UserTime";
            this.lb_UserTime.Size = new System.Drawing.Size(68, 17);
            this.lb_UserTime.TabIndex = 13;
            this.lb_UserTime.Text = "有效期至：";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::DataTransfer.Properties.Resources.充值_用户;
            this.pictureBox1.Location = new System.Drawing.Point(12, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(67, 67);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // lb_UserName
            // 
            this.lb_UserName.AutoSize = true;
            this.lb_UserName.ForeColor = System.Drawing.Color.White;
            this.lb_UserName.Location = new System.Drawing.Point(9, 103);
            this.lb_UserName.Name = "lb_UserName";
            this.lb_UserName.Size = new System.Drawing.Size(68, 17);
            this.lb_UserName.TabIndex = 11;
            this.lb_UserName.Text = "用户姓名：";
            // 
            // uc_Scale_Server
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.p_Left);
            this.Controls.Add(this.listView1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "uc_Scale_Server";
            this.Size = new System.Drawing.Size(1100, 603);
            this.Load += new System.EventHandler(this.uc_Scale_Library_Load);
            this.p_Left.ResumeLayout(false);
            this.p_Left.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader c_Name;
        private System.Windows.Forms.ColumnHeader c_Des;
        private System.Windows.Forms.ColumnHeader c_Point;
        private System.Windows.Forms.ColumnHeader c_Refrective;
        private System.Windows.Forms.ColumnHeader c_Range;
        private System.Windows.Forms.ColumnHeader c_Tc;
        private PanelWithCustomBorder p_Left;
        private System.Windows.Forms.Label lb_UserName;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lb_UserTime;
        private myButton bt_recharge;
        private myButton bt_pay;
        private System.Windows.Forms.ColumnHeader c_Demo;
        private System.Windows.Forms.ColumnHeader c_Catagory;
        private System.Windows.Forms.ColumnHeader c_Available;
        private myButton bt_Export;
    }
}
