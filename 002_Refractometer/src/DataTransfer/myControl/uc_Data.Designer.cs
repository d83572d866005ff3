using System.Resources;
namespace DataTransfer.myControl
{
    partial class uc_Data
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader col1;
        private System.Windows.Forms.ColumnHeader col2;
        private System.Windows.Forms.ColumnHeader col3;
        private System.Windows.Forms.ColumnHeader col5;
        private myButton bt_Search;
        private System.Windows.Forms.Label lb_Recordname;

        private System.Windows.Forms.TextBox tx_t1;
        private System.Windows.Forms.Label lb_TemperatureRange;
        private System.Windows.Forms.TextBox tx_t2;
        private System.Windows.Forms.Label lb_RecordTime;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private myButton bt_Export;
        private System.Windows.Forms.ColumnHeader col6;
        private System.Windows.Forms.ColumnHeader col8;
        private System.Windows.Forms.ColumnHeader col9;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox tx_RecordName;
        private System.Windows.Forms.ColumnHeader col4;
        private System.Windows.Forms.ColumnHeader col7;
        private System.Windows.Forms.Label lb_Sheshidu;
        private System.Windows.Forms.Label lb_Huashidu;
        private System.Windows.Forms.Label label2;
        private myButton bt_deleteRecord;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "1",
            "Device name",
            "water",
            "18",
            "1.333nD",
            "12-12-2014 13:26"}, -1, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("微软雅黑", 9F));
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "22222",
            "Water",
            "TC",
            "90.0"}, -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_Data));
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.col1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.col2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.col3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.col4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.col5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.col6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.col7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.col8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.col9 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lb_Recordname = new System.Windows.Forms.Label();
            this.tx_t1 = new System.Windows.Forms.TextBox();
            this.lb_TemperatureRange = new System.Windows.Forms.Label();
            this.tx_t2 = new System.Windows.Forms.TextBox();
            this.lb_RecordTime = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tx_RecordName = new System.Windows.Forms.ComboBox();
            this.lb_Sheshidu = new System.Windows.Forms.Label();
            this.lb_Huashidu = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.bt_Export = new myButton();
            this.bt_Search = new myButton();
            this.bt_deleteRecord = new myButton();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.col1,
            this.col2,
            this.col3,
            this.col4,
            this.col5,
            this.col6,
            this.col7,
            this.col8,
            this.col9});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.HideSelection = false;
            this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.listView1.Location = new System.Drawing.Point(20, 44);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(1064, 540);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 19;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseClick);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "";
            this.columnHeader6.Width = 0;
            // 
            // col1
            // 
            this.col1.Text = "序号";
            this.col1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // col2
            // 
            this.col2.Text = "设备ID";
            this.col2.Width = 160;
            // 
            // col3
            // 
            this.col3.Text = "记录名称";
            this.col3.Width = 160;
            // 
            // col4
            // 
            this.col4.Text = "刻线名称";
            this.col4.Width = 160;
            // 
            // col5
            // 
            this.col5.Text = "温度";
            this.col5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col5.Width = 100;
            // 
            // col6
            // 
            this.col6.Text = "折射率";
            this.col6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col6.Width = 110;
            // 
            // col7
            // 
            this.col7.Text = "测量值";
            this.col7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col7.Width = 100;
            // 
            // col8
            // 
            this.col8.Text = "记录时间";
            this.col8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col8.Width = 150;
            // 
            // col9
            // 
            this.col9.Text = "";
            this.col9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col9.Width = 28;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "星星24.png");
            this.imageList1.Images.SetKeyName(1, "删除24.png");
            // 
            // lb_Recordname
            // 
            this.lb_Recordname.Location = new System.Drawing.Point(19, 15);
            this.lb_Recordname.Name = "lb_Recordname";
            this.lb_Recordname.Size = new System.Drawing.Size(112, 17);
            this.lb_Recordname.TabIndex = 24;
            this.lb_Recordname.Text = "Name der Probe:";
            this.lb_Recordname.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tx_t1
            // 
            this.tx_t1.Location = new System.Drawing.Point(376, 12);
            this.tx_t1.Name = "tx_t1";
            this.tx_t1.Size = new System.Drawing.Size(34, 23);
            this.tx_t1.TabIndex = 27;
            this.tx_t1.Text = "-10";
            // 
            // lb_TemperatureRange
            // 
            this.lb_TemperatureRange.Location = new System.Drawing.Point(256, 15);
            this.lb_TemperatureRange.Name = "lb_TemperatureRange";
            this.lb_TemperatureRange.Size = new System.Drawing.Size(124, 17);
            this.lb_TemperatureRange.TabIndex = 26;
            this.lb_TemperatureRange.Text = "Temperaturbereich:";
            this.lb_TemperatureRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tx_t2
            // 
            this.tx_t2.Location = new System.Drawing.Point(421, 13);
            this.tx_t2.Name = "tx_t2";
            this.tx_t2.Size = new System.Drawing.Size(34, 23);
            this.tx_t2.TabIndex = 28;
            this.tx_t2.Text = "100";
            // 
            // lb_RecordTime
            // 
            this.lb_RecordTime.Location = new System.Drawing.Point(503, 15);
            this.lb_RecordTime.Name = "lb_RecordTime";
            this.lb_RecordTime.Size = new System.Drawing.Size(109, 17);
            this.lb_RecordTime.TabIndex = 29;
            this.lb_RecordTime.Text = "Aufnahmezeit:";
            this.lb_RecordTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(610, 11);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(103, 23);
            this.dateTimePicker1.TabIndex = 30;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(724, 11);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(105, 23);
            this.dateTimePicker2.TabIndex = 31;
            this.dateTimePicker2.ValueChanged += new System.EventHandler(this.dateTimePicker2_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(409, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 17);
            this.label1.TabIndex = 33;
            this.label1.Text = "~";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(711, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 17);
            this.label5.TabIndex = 34;
            this.label5.Text = "~";
            // 
            // tx_RecordName
            // 
            this.tx_RecordName.FormattingEnabled = true;
            this.tx_RecordName.Location = new System.Drawing.Point(129, 11);
            this.tx_RecordName.Name = "tx_RecordName";
            this.tx_RecordName.Size = new System.Drawing.Size(90, 25);
            this.tx_RecordName.TabIndex = 35;
            this.tx_RecordName.Text = "-All-";
            // 
            // lb_Sheshidu
            // 
            this.lb_Sheshidu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_Sheshidu.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lb_Sheshidu.ForeColor = System.Drawing.Color.Red;
            this.lb_Sheshidu.Location = new System.Drawing.Point(460, 14);
            this.lb_Sheshidu.Name = "lb_Sheshidu";
            this.lb_Sheshidu.Size = new System.Drawing.Size(16, 20);
            this.lb_Sheshidu.TabIndex = 36;
            this.lb_Sheshidu.Text = "℃";
            this.lb_Sheshidu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_Sheshidu.Click += new System.EventHandler(this.lb_Sheshidu_Click);
            // 
            // lb_Huashidu
            // 
            this.lb_Huashidu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_Huashidu.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lb_Huashidu.Location = new System.Drawing.Point(482, 15);
            this.lb_Huashidu.Name = "lb_Huashidu";
            this.lb_Huashidu.Size = new System.Drawing.Size(16, 20);
            this.lb_Huashidu.TabIndex = 37;
            this.lb_Huashidu.Text = "℉";
            this.lb_Huashidu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_Huashidu.Click += new System.EventHandler(this.lb_Huashidu_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label2.Location = new System.Drawing.Point(470, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 21);
            this.label2.TabIndex = 38;
            this.label2.Text = "/";
            // 
            // bt_Export
            // 
            this.bt_Export.BackColor = System.Drawing.Color.Transparent;
            this.bt_Export.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_Export.BackgroundImage")));
            this.bt_Export.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Export.BorderCorner = 6;
            this.bt_Export.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Export.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.bt_Export.ForeColor = System.Drawing.Color.White;
            this.bt_Export.Image = ((System.Drawing.Image)(resources.GetObject("bt_Export.Image")));
            this.bt_Export.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Export.Location = new System.Drawing.Point(948, 6);
            this.bt_Export.Name = "bt_Export";
            this.bt_Export.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.bt_Export.Size = new System.Drawing.Size(135, 30);
            this.bt_Export.TabIndex = 32;
            this.bt_Export.Text = "导出";
            this.bt_Export.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_Export.UseVisualStyleBackColor = false;
            this.bt_Export.Click += new System.EventHandler(this.bt_Export_Click);
            // 
            // bt_Search
            // 
            this.bt_Search.BackColor = System.Drawing.Color.Transparent;
            this.bt_Search.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_Search.BackgroundImage")));
            this.bt_Search.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Search.BorderCorner = 6;
            this.bt_Search.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Search.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.bt_Search.ForeColor = System.Drawing.Color.White;
            this.bt_Search.Image = ((System.Drawing.Image)(resources.GetObject("bt_Search.Image")));
            this.bt_Search.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Search.Location = new System.Drawing.Point(832, 6);
            this.bt_Search.Name = "bt_Search";
            this.bt_Search.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.bt_Search.Size = new System.Drawing.Size(110, 30);
            this.bt_Search.TabIndex = 21;
            this.bt_Search.Text = "搜索";
            this.bt_Search.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_Search.UseVisualStyleBackColor = false;
            this.bt_Search.Click += new System.EventHandler(this.bt_Search_Click);
            // 
            // bt_deleteRecord
            // 
            this.bt_deleteRecord.BackColor = System.Drawing.Color.Transparent;
            this.bt_deleteRecord.BackgroundImage = global::DataTransfer.Properties.Resources.按钮背景;
            this.bt_deleteRecord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_deleteRecord.BorderCorner = 6;
            this.bt_deleteRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_deleteRecord.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.bt_deleteRecord.ForeColor = System.Drawing.Color.White;
            this.bt_deleteRecord.Image = ((System.Drawing.Image)(resources.GetObject("bt_deleteRecord.Image")));
            this.bt_deleteRecord.Location = new System.Drawing.Point(219, 8);
            this.bt_deleteRecord.Name = "bt_deleteRecord";
            this.bt_deleteRecord.Size = new System.Drawing.Size(30, 30);
            this.bt_deleteRecord.TabIndex = 40;
            this.bt_deleteRecord.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_deleteRecord.UseVisualStyleBackColor = false;
            this.bt_deleteRecord.Click += new System.EventHandler(this.bt_deleteRecord_Click);
            // 
            // uc_Data
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bt_deleteRecord);
            this.Controls.Add(this.tx_t2);
            this.Controls.Add(this.lb_Sheshidu);
            this.Controls.Add(this.lb_Huashidu);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tx_RecordName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bt_Export);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.lb_RecordTime);
            this.Controls.Add(this.tx_t1);
            this.Controls.Add(this.lb_TemperatureRange);
            this.Controls.Add(this.lb_Recordname);
            
            this.Controls.Add(this.bt_Search);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.label5);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "uc_Data";
            this.Size = new System.Drawing.Size(1100, 603);
            this.Load += new System.EventHandler(this.uc_Data_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
