namespace DataTransfer.myControl
{
    partial class uc_Measurement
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_Measurement));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint1 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 10D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint2 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 20D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint3 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 10D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint4 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 10D);
            this.pic_RecordName = new System.Windows.Forms.PictureBox();
            this.lb_RecordName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lb_Sheshidu = new System.Windows.Forms.Label();
            this.lb_Huashidu = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lb_Temperature = new System.Windows.Forms.Label();
            this.lb_TemperatureUnit = new System.Windows.Forms.Label();
            this.lb_RefractiveIndex = new System.Windows.Forms.Label();
            this.lb_RefractiveIndexUnit = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panel3 = new System.Windows.Forms.Panel();
            this.p_Range = new System.Windows.Forms.Panel();
            this.lb_rangemax = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lb_rangemiddle = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lb_rangemin = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.circleView1 = new CircleView();
            this.lb_value = new System.Windows.Forms.Label();
            this.lb_Scalename1 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lb_Scalename2 = new System.Windows.Forms.Label();
            this.lb_Scalename3 = new System.Windows.Forms.Label();
            this.lb_Scalename4 = new System.Windows.Forms.Label();
            this.bt_Setup = new myButton();
            this.bt_Calibration = new myButton();
            this.bt_Measure = new myButton();
            this.bt_SaveData = new myButton();
            this.bt_Device_Setup = new myButton();
            this.bt_deleteRecord = new myButton();
            ((System.ComponentModel.ISupportInitialize)(this.pic_RecordName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.panel3.SuspendLayout();
            this.p_Range.SuspendLayout();
            this.circleView1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pic_RecordName
            // 
            this.pic_RecordName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_RecordName.Image = Properties.Resources.ico_记录;
            this.pic_RecordName.Location = new System.Drawing.Point(20, 15);
            this.pic_RecordName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pic_RecordName.Name = "pic_RecordName";
            this.pic_RecordName.Size = new System.Drawing.Size(32, 32);
            this.pic_RecordName.TabIndex = 0;
            this.pic_RecordName.TabStop = false;
            this.pic_RecordName.Click += new System.EventHandler(this.pic_RecordName_Click);
            // 
            // lb_RecordName
            // 
            this.lb_RecordName.AutoSize = true;
            this.lb_RecordName.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_RecordName.Location = new System.Drawing.Point(58, 20);
            this.lb_RecordName.Name = "lb_RecordName";
            this.lb_RecordName.Size = new System.Drawing.Size(110, 24);
            this.lb_RecordName.TabIndex = 1;
            this.lb_RecordName.Text = "New record";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label2.Location = new System.Drawing.Point(16, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "温度";
            // 
            // lb_Sheshidu
            // 
            this.lb_Sheshidu.AutoSize = true;
            this.lb_Sheshidu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_Sheshidu.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lb_Sheshidu.ForeColor = System.Drawing.Color.Red;
            this.lb_Sheshidu.Location = new System.Drawing.Point(211, 71);
            this.lb_Sheshidu.Name = "lb_Sheshidu";
            this.lb_Sheshidu.Size = new System.Drawing.Size(24, 20);
            this.lb_Sheshidu.TabIndex = 6;
            this.lb_Sheshidu.Text = "℃";
            this.lb_Sheshidu.Click += new System.EventHandler(this.lb_Sheshidu_Click);
            // 
            // lb_Huashidu
            // 
            this.lb_Huashidu.AutoSize = true;
            this.lb_Huashidu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_Huashidu.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lb_Huashidu.Location = new System.Drawing.Point(241, 71);
            this.lb_Huashidu.Name = "lb_Huashidu";
            this.lb_Huashidu.Size = new System.Drawing.Size(24, 20);
            this.lb_Huashidu.TabIndex = 7;
            this.lb_Huashidu.Text = "℉";
            this.lb_Huashidu.Click += new System.EventHandler(this.lb_Huashidu_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label5.Location = new System.Drawing.Point(229, 70);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 21);
            this.label5.TabIndex = 8;
            this.label5.Text = "/";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Location = new System.Drawing.Point(20, 95);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(245, 4);
            this.panel1.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label6.Location = new System.Drawing.Point(310, 71);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(126, 20);
            this.label6.TabIndex = 10;
            this.label6.Text = "Refractive index";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Location = new System.Drawing.Point(314, 95);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(245, 4);
            this.panel2.TabIndex = 11;
            // 
            // lb_Temperature
            // 
            this.lb_Temperature.AutoSize = true;
            this.lb_Temperature.Font = new System.Drawing.Font("微软雅黑", 27F);
            this.lb_Temperature.Location = new System.Drawing.Point(16, 102);
            this.lb_Temperature.Name = "lb_Temperature";
            this.lb_Temperature.Size = new System.Drawing.Size(62, 46);
            this.lb_Temperature.TabIndex = 12;
            this.lb_Temperature.Text = "18";
            // 
            // lb_TemperatureUnit
            // 
            this.lb_TemperatureUnit.AutoSize = true;
            this.lb_TemperatureUnit.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lb_TemperatureUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_TemperatureUnit.Location = new System.Drawing.Point(72, 123);
            this.lb_TemperatureUnit.Name = "lb_TemperatureUnit";
            this.lb_TemperatureUnit.Size = new System.Drawing.Size(24, 20);
            this.lb_TemperatureUnit.TabIndex = 13;
            this.lb_TemperatureUnit.Text = "℃";
            this.lb_TemperatureUnit.Visible = false;
            // 
            // lb_RefractiveIndex
            // 
            this.lb_RefractiveIndex.AutoSize = true;
            this.lb_RefractiveIndex.Font = new System.Drawing.Font("微软雅黑", 27F);
            this.lb_RefractiveIndex.Location = new System.Drawing.Point(308, 102);
            this.lb_RefractiveIndex.Name = "lb_RefractiveIndex";
            this.lb_RefractiveIndex.Size = new System.Drawing.Size(113, 46);
            this.lb_RefractiveIndex.TabIndex = 14;
            this.lb_RefractiveIndex.Text = "1.333";
            // 
            // lb_RefractiveIndexUnit
            // 
            this.lb_RefractiveIndexUnit.AutoSize = true;
            this.lb_RefractiveIndexUnit.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lb_RefractiveIndexUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_RefractiveIndexUnit.Location = new System.Drawing.Point(412, 123);
            this.lb_RefractiveIndexUnit.Name = "lb_RefractiveIndexUnit";
            this.lb_RefractiveIndexUnit.Size = new System.Drawing.Size(29, 20);
            this.lb_RefractiveIndexUnit.TabIndex = 15;
            this.lb_RefractiveIndexUnit.Text = "nD";
            this.lb_RefractiveIndexUnit.Visible = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "表格图标 星星48.png");
            // 
            // chart1
            // 
            this.chart1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Enabled = false;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            series1.Points.Add(dataPoint1);
            series1.Points.Add(dataPoint2);
            series1.Points.Add(dataPoint3);
            series1.Points.Add(dataPoint4);
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(600, 320);
            this.chart1.TabIndex = 23;
            this.chart1.Text = "chart1";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.p_Range);
            this.panel3.Controls.Add(this.chart1);
            this.panel3.Controls.Add(this.circleView1);
            this.panel3.Location = new System.Drawing.Point(20, 151);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(867, 320);
            this.panel3.TabIndex = 24;
            // 
            // p_Range
            // 
            this.p_Range.Controls.Add(this.lb_rangemax);
            this.p_Range.Controls.Add(this.panel8);
            this.p_Range.Controls.Add(this.lb_rangemiddle);
            this.p_Range.Controls.Add(this.panel7);
            this.p_Range.Controls.Add(this.lb_rangemin);
            this.p_Range.Controls.Add(this.panel6);
            this.p_Range.Location = new System.Drawing.Point(661, 3);
            this.p_Range.Name = "p_Range";
            this.p_Range.Size = new System.Drawing.Size(203, 66);
            this.p_Range.TabIndex = 30;
            this.p_Range.Visible = false;
            // 
            // lb_rangemax
            // 
            this.lb_rangemax.AutoSize = true;
            this.lb_rangemax.Location = new System.Drawing.Point(29, 43);
            this.lb_rangemax.Name = "lb_rangemax";
            this.lb_rangemax.Size = new System.Drawing.Size(42, 17);
            this.lb_rangemax.TabIndex = 5;
            this.lb_rangemax.Text = ">55%";
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.Red;
            this.panel8.Location = new System.Drawing.Point(13, 47);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(10, 10);
            this.panel8.TabIndex = 4;
            // 
            // lb_rangemiddle
            // 
            this.lb_rangemiddle.AutoSize = true;
            this.lb_rangemiddle.Location = new System.Drawing.Point(29, 26);
            this.lb_rangemiddle.Name = "lb_rangemiddle";
            this.lb_rangemiddle.Size = new System.Drawing.Size(75, 17);
            this.lb_rangemiddle.TabIndex = 3;
            this.lb_rangemiddle.Text = "35% ~ 55%";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.Green;
            this.panel7.Location = new System.Drawing.Point(13, 30);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(10, 10);
            this.panel7.TabIndex = 2;
            // 
            // lb_rangemin
            // 
            this.lb_rangemin.AutoSize = true;
            this.lb_rangemin.Location = new System.Drawing.Point(29, 9);
            this.lb_rangemin.Name = "lb_rangemin";
            this.lb_rangemin.Size = new System.Drawing.Size(42, 17);
            this.lb_rangemin.TabIndex = 1;
            this.lb_rangemin.Text = "<35%";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Yellow;
            this.panel6.Location = new System.Drawing.Point(13, 13);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(10, 10);
            this.panel6.TabIndex = 0;
            // 
            // circleView1
            // 
            this.circleView1.BorderColor = System.Drawing.Color.Black;
            this.circleView1.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.circleView1.BorderWidth = 1;
            this.circleView1.Controls.Add(this.lb_value);
            this.circleView1.Location = new System.Drawing.Point(611, 74);
            this.circleView1.Name = "circleView1";
            this.circleView1.Size = new System.Drawing.Size(200, 200);
            this.circleView1.TabIndex = 22;
            // 
            // lb_value
            // 
            this.lb_value.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_value.Location = new System.Drawing.Point(29, 75);
            this.lb_value.Name = "lb_value";
            this.lb_value.Size = new System.Drawing.Size(143, 45);
            this.lb_value.TabIndex = 30;
            this.lb_value.Text = "0.0%";
            this.lb_value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_Scalename1
            // 
            this.lb_Scalename1.AutoSize = true;
            this.lb_Scalename1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Scalename1.Location = new System.Drawing.Point(20, 476);
            this.lb_Scalename1.Name = "lb_Scalename1";
            this.lb_Scalename1.Padding = new System.Windows.Forms.Padding(5);
            this.lb_Scalename1.Size = new System.Drawing.Size(100, 31);
            this.lb_Scalename1.TabIndex = 25;
            this.lb_Scalename1.Text = "刻线名称一";
            this.lb_Scalename1.Click += new System.EventHandler(this.lb_Scalename_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.DarkGray;
            this.panel4.Location = new System.Drawing.Point(20, 472);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(867, 1);
            this.panel4.TabIndex = 26;
            // 
            // lb_Scalename2
            // 
            this.lb_Scalename2.AutoSize = true;
            this.lb_Scalename2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Scalename2.Location = new System.Drawing.Point(165, 476);
            this.lb_Scalename2.Name = "lb_Scalename2";
            this.lb_Scalename2.Padding = new System.Windows.Forms.Padding(5);
            this.lb_Scalename2.Size = new System.Drawing.Size(100, 31);
            this.lb_Scalename2.TabIndex = 27;
            this.lb_Scalename2.Text = "刻线名称一";
            this.lb_Scalename2.Click += new System.EventHandler(this.lb_Scalename_Click);
            // 
            // lb_Scalename3
            // 
            this.lb_Scalename3.AutoSize = true;
            this.lb_Scalename3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Scalename3.Location = new System.Drawing.Point(312, 476);
            this.lb_Scalename3.Name = "lb_Scalename3";
            this.lb_Scalename3.Padding = new System.Windows.Forms.Padding(5);
            this.lb_Scalename3.Size = new System.Drawing.Size(100, 31);
            this.lb_Scalename3.TabIndex = 28;
            this.lb_Scalename3.Text = "刻线名称一";
            this.lb_Scalename3.Click += new System.EventHandler(this.lb_Scalename_Click);
            // 
            // lb_Scalename4
            // 
            this.lb_Scalename4.AutoSize = true;
            this.lb_Scalename4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Scalename4.Location = new System.Drawing.Point(459, 476);
            this.lb_Scalename4.Name = "lb_Scalename4";
            this.lb_Scalename4.Padding = new System.Windows.Forms.Padding(5);
            this.lb_Scalename4.Size = new System.Drawing.Size(100, 31);
            this.lb_Scalename4.TabIndex = 29;
            this.lb_Scalename4.Text = "刻线名称一";
            this.lb_Scalename4.Click += new System.EventHandler(this.lb_Scalename_Click);
            // 
            // bt_Setup
            // 
            this.bt_Setup.BackColor = System.Drawing.Color.Transparent;
            this.bt_Setup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_Setup.BackgroundImage")));
            this.bt_Setup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Setup.BorderCorner = 10;
            this.bt_Setup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Setup.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.bt_Setup.ForeColor = System.Drawing.Color.White;
            this.bt_Setup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Setup.Location = new System.Drawing.Point(767, 15);
            this.bt_Setup.Name = "bt_Setup";
            this.bt_Setup.Size = new System.Drawing.Size(120, 40);
            this.bt_Setup.TabIndex = 21;
            this.bt_Setup.Text = "刻线参数设置";
            this.bt_Setup.UseVisualStyleBackColor = false;
            this.bt_Setup.Click += new System.EventHandler(this.bt_Setup_Click);
            // 
            // bt_Calibration
            // 
            this.bt_Calibration.BackColor = System.Drawing.Color.Transparent;
            this.bt_Calibration.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_Calibration.BackgroundImage")));
            this.bt_Calibration.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Calibration.BorderCorner = 10;
            this.bt_Calibration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Calibration.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.bt_Calibration.ForeColor = System.Drawing.Color.White;
            this.bt_Calibration.Image = ((System.Drawing.Image)(resources.GetObject("bt_Calibration.Image")));
            this.bt_Calibration.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Calibration.Location = new System.Drawing.Point(379, 540);
            this.bt_Calibration.Name = "bt_Calibration";
            this.bt_Calibration.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.bt_Calibration.Size = new System.Drawing.Size(180, 50);
            this.bt_Calibration.TabIndex = 18;
            this.bt_Calibration.Text = "校准";
            this.bt_Calibration.UseVisualStyleBackColor = false;
            this.bt_Calibration.Visible = false;
            this.bt_Calibration.Click += new System.EventHandler(this.bt_Calibration_Click);
            // 
            // bt_Measure
            // 
            this.bt_Measure.BackColor = System.Drawing.Color.Transparent;
            this.bt_Measure.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_Measure.BackgroundImage")));
            this.bt_Measure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Measure.BorderCorner = 10;
            this.bt_Measure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Measure.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.bt_Measure.ForeColor = System.Drawing.Color.White;
            this.bt_Measure.Image = ((System.Drawing.Image)(resources.GetObject("bt_Measure.Image")));
            this.bt_Measure.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Measure.Location = new System.Drawing.Point(120, 540);
            this.bt_Measure.Name = "bt_Measure";
            this.bt_Measure.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.bt_Measure.Size = new System.Drawing.Size(180, 50);
            this.bt_Measure.TabIndex = 17;
            this.bt_Measure.Text = "测量";
            this.bt_Measure.UseVisualStyleBackColor = false;
            this.bt_Measure.Click += new System.EventHandler(this.bt_Measure_Click);
            // 
            // bt_SaveData
            // 
            this.bt_SaveData.BackColor = System.Drawing.Color.Transparent;
            this.bt_SaveData.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_SaveData.BackgroundImage")));
            this.bt_SaveData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_SaveData.BorderCorner = 10;
            this.bt_SaveData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_SaveData.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.bt_SaveData.ForeColor = System.Drawing.Color.White;
            this.bt_SaveData.Image = ((System.Drawing.Image)(resources.GetObject("bt_SaveData.Image")));
            this.bt_SaveData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_SaveData.Location = new System.Drawing.Point(637, 540);
            this.bt_SaveData.Name = "bt_SaveData";
            this.bt_SaveData.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.bt_SaveData.Size = new System.Drawing.Size(180, 50);
            this.bt_SaveData.TabIndex = 4;
            this.bt_SaveData.Text = "保存数据";
            this.bt_SaveData.UseVisualStyleBackColor = false;
            this.bt_SaveData.Click += new System.EventHandler(this.bt_SaveData_Click);
            // 
            // bt_Device_Setup
            // 
            this.bt_Device_Setup.BackColor = System.Drawing.Color.Transparent;
            this.bt_Device_Setup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_Device_Setup.BackgroundImage")));
            this.bt_Device_Setup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Device_Setup.BorderCorner = 10;
            this.bt_Device_Setup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Device_Setup.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.bt_Device_Setup.ForeColor = System.Drawing.Color.White;
            this.bt_Device_Setup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Device_Setup.Location = new System.Drawing.Point(637, 15);
            this.bt_Device_Setup.Name = "bt_Device_Setup";
            this.bt_Device_Setup.Size = new System.Drawing.Size(120, 40);
            this.bt_Device_Setup.TabIndex = 30;
            this.bt_Device_Setup.Text = "设备参数设置";
            this.bt_Device_Setup.UseVisualStyleBackColor = false;
            this.bt_Device_Setup.Click += new System.EventHandler(this.bt_Device_Setup_Click);
            // 
            // bt_deleteRecord
            // 
            this.bt_deleteRecord.BackColor = System.Drawing.Color.Transparent;
            this.bt_deleteRecord.BackgroundImage = Properties.Resources.按钮背景;
            this.bt_deleteRecord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_deleteRecord.BorderCorner = 6;
            this.bt_deleteRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_deleteRecord.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.bt_deleteRecord.ForeColor = System.Drawing.Color.White;
            this.bt_deleteRecord.Image = ((System.Drawing.Image)(resources.GetObject("bt_deleteRecord.Image")));
            this.bt_deleteRecord.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_deleteRecord.Location = new System.Drawing.Point(174, -40);
            this.bt_deleteRecord.Name = "bt_deleteRecord";
            this.bt_deleteRecord.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.bt_deleteRecord.Size = new System.Drawing.Size(32, 30);
            this.bt_deleteRecord.TabIndex = 40;
            this.bt_deleteRecord.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_deleteRecord.UseVisualStyleBackColor = false;
            this.bt_deleteRecord.Click += new System.EventHandler(this.bt_deleteRecord_Click);
            // 
            // uc_Measurement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.bt_deleteRecord);
            this.Controls.Add(this.bt_Device_Setup);
            this.Controls.Add(this.lb_Scalename4);
            this.Controls.Add(this.lb_Scalename3);
            this.Controls.Add(this.lb_Scalename2);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.lb_Scalename1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.bt_Setup);
            this.Controls.Add(this.bt_Calibration);
            this.Controls.Add(this.bt_Measure);
            this.Controls.Add(this.lb_RefractiveIndexUnit);
            this.Controls.Add(this.lb_RefractiveIndex);
            this.Controls.Add(this.lb_TemperatureUnit);
            this.Controls.Add(this.lb_Temperature);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lb_Huashidu);
            this.Controls.Add(this.lb_Sheshidu);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bt_SaveData);
            this.Controls.Add(this.lb_RecordName);
            this.Controls.Add(this.pic_RecordName);
            this.Controls.Add(this.label5);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "uc_Measurement";
            this.Size = new System.Drawing.Size(906, 604);
            this.Load += new System.EventHandler(this.uc_Measurement_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_RecordName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.p_Range.ResumeLayout(false);
            this.p_Range.PerformLayout();
            this.circleView1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox pic_RecordName;
        private System.Windows.Forms.Label lb_RecordName;
        private myButton bt_SaveData;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lb_Sheshidu;
        private System.Windows.Forms.Label lb_Huashidu;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lb_Temperature;
        private System.Windows.Forms.Label lb_TemperatureUnit;
        private System.Windows.Forms.Label lb_RefractiveIndex;
        private System.Windows.Forms.Label lb_RefractiveIndexUnit;
        private myButton bt_Measure;
        private myButton bt_Calibration;
        private System.Windows.Forms.ImageList imageList1;
        private myButton bt_Setup;
        private CircleView circleView1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lb_Scalename1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lb_Scalename2;
        private System.Windows.Forms.Label lb_Scalename3;
        private System.Windows.Forms.Label lb_Scalename4;
        private System.Windows.Forms.Label lb_value;
        private System.Windows.Forms.Panel p_Range;
        private System.Windows.Forms.Label lb_rangemax;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label lb_rangemiddle;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label lb_rangemin;
        private System.Windows.Forms.Panel panel6;
        private myButton bt_Device_Setup;
        private myButton bt_deleteRecord;
    }
}
