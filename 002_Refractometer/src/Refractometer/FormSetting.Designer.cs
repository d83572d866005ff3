using Refractometer.Views;

namespace Refractometer
{
    partial class FormSetting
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
            btn_ReadYiQiPara = new DevExpress.XtraEditors.SimpleButton();
            btn_SetYiQiPara = new DevExpress.XtraEditors.SimpleButton();
            btn_ReadPeiZhiPara = new DevExpress.XtraEditors.SimpleButton();
            btn_SetPeiZhiPara = new DevExpress.XtraEditors.SimpleButton();
            cb_485Band = new DevExpress.XtraEditors.ComboBoxEdit();
            cb_232Band = new DevExpress.XtraEditors.ComboBoxEdit();
            cb_CeLiangWuZhi = new DevExpress.XtraEditors.ComboBoxEdit();
            btn_JiaoZhun = new DevExpress.XtraEditors.SimpleButton();
            radioOutPutType = new DevExpress.XtraEditors.RadioGroup();
            tb_20mA = new DevExpress.XtraEditors.TextEdit();
            tb_4mA = new DevExpress.XtraEditors.TextEdit();
            rg_TongXunJieKou = new DevExpress.XtraEditors.RadioGroup();
            cb_Unit = new DevExpress.XtraEditors.ComboBoxEdit();
            cb_ChuFaType = new DevExpress.XtraEditors.ComboBoxEdit();
            btn_Refresh = new DevExpress.XtraEditors.SimpleButton();
            rg_TongXunJieKou_USB = new DevExpress.XtraEditors.RadioGroup();
            radioButton2 = new System.Windows.Forms.RadioButton();
            radioButton1 = new System.Windows.Forms.RadioButton();
            panel1 = new System.Windows.Forms.Panel();
            btn_ProbeStatusDiagnosis = new DevExpress.XtraEditors.SimpleButton();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            groupControl2 = new DevExpress.XtraEditors.GroupControl();
            layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            tb_equation = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            btnSetStandardValue = new DevExpress.XtraEditors.SimpleButton();
            layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            tb_ShiJianJianGe = new DevExpress.XtraEditors.SpinEdit();
            btn_ScalingForSelf = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)cb_485Band.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cb_232Band.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cb_CeLiangWuZhi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tb_20mA.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tb_4mA.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rg_TongXunJieKou.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radioOutPutType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cb_Unit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cb_ChuFaType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rg_TongXunJieKou_USB.Properties).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem18).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem19).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem20).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem21).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl2).BeginInit();
            groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl2).BeginInit();
            layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tb_equation.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem29).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl4).BeginInit();
            layoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem26).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem27).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tb_ShiJianJianGe.Properties).BeginInit();
            SuspendLayout();
            // 
            // btn_ReadYiQiPara
            // 
            btn_ReadYiQiPara.Location = new System.Drawing.Point(23, 541);
            btn_ReadYiQiPara.Name = "btn_ReadYiQiPara";
            btn_ReadYiQiPara.Size = new System.Drawing.Size(205, 47);
            btn_ReadYiQiPara.StyleController = layoutControl1;
            btn_ReadYiQiPara.TabIndex = 74;
            btn_ReadYiQiPara.Text = "读取仪器参数";
            btn_ReadYiQiPara.Click += btn_ReadYiQiPara_Click;
            // 
            // btn_SetYiQiPara
            // 
            btn_SetYiQiPara.Location = new System.Drawing.Point(248, 541);
            btn_SetYiQiPara.Name = "btn_SetYiQiPara";
            btn_SetYiQiPara.Size = new System.Drawing.Size(207, 47);
            btn_SetYiQiPara.StyleController = layoutControl1;
            btn_SetYiQiPara.TabIndex = 74;
            btn_SetYiQiPara.Text = "设置仪器参数";
            btn_SetYiQiPara.Click += btn_SetYiQiPara_Click;
            // 
            // btn_ReadPeiZhiPara
            // 
            btn_ReadPeiZhiPara.Location = new System.Drawing.Point(23, 444);
            btn_ReadPeiZhiPara.Name = "btn_ReadPeiZhiPara";
            btn_ReadPeiZhiPara.Size = new System.Drawing.Size(205, 43);
            btn_ReadPeiZhiPara.StyleController = layoutControl1;
            btn_ReadPeiZhiPara.TabIndex = 74;
            btn_ReadPeiZhiPara.Text = "读取配置文件参数";
            btn_ReadPeiZhiPara.Click += btn_ReadPeiZhiPara_Click;
            // 
            // btn_SetPeiZhiPara
            // 
            btn_SetPeiZhiPara.Location = new System.Drawing.Point(248, 444);
            btn_SetPeiZhiPara.Name = "btn_SetPeiZhiPara";
            btn_SetPeiZhiPara.Size = new System.Drawing.Size(207, 43);
            btn_SetPeiZhiPara.StyleController = layoutControl1;
            btn_SetPeiZhiPara.TabIndex = 74;
            btn_SetPeiZhiPara.Text = "参数保存到配置文件";
            btn_SetPeiZhiPara.Click += btn_SetPeiZhiPara_Click;
            // 
            // cb_485Band
            // 
            cb_485Band.EditValue = "115200";
            cb_485Band.Location = new System.Drawing.Point(23, 111);
            cb_485Band.Name = "cb_485Band";
            cb_485Band.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cb_485Band.Properties.Items.AddRange(new object[] { "115200", "9600", "4800", "921600" });
            cb_485Band.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cb_485Band.Size = new System.Drawing.Size(432, 28);
            cb_485Band.StyleController = layoutControl1;
            cb_485Band.TabIndex = 77;
            // 
            // cb_232Band
            // 
            cb_232Band.EditValue = "115200";
            cb_232Band.Location = new System.Drawing.Point(23, 43);
            cb_232Band.Name = "cb_232Band";
            cb_232Band.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cb_232Band.Properties.Items.AddRange(new object[] { "115200", "9600", "4800" });
            cb_232Band.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cb_232Band.Size = new System.Drawing.Size(432, 28);
            cb_232Band.StyleController = layoutControl1;
            cb_232Band.TabIndex = 77;
            // 
            // cb_CeLiangWuZhi
            // 
            cb_CeLiangWuZhi.Location = new System.Drawing.Point(29, 13);
            cb_CeLiangWuZhi.Name = "cb_CeLiangWuZhi";
            cb_CeLiangWuZhi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cb_CeLiangWuZhi.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cb_CeLiangWuZhi.Size = new System.Drawing.Size(185, 28);
            cb_CeLiangWuZhi.TabIndex = 77;
            // 
            // btn_JiaoZhun
            // 
            btn_JiaoZhun.Location = new System.Drawing.Point(23, 340);
            btn_JiaoZhun.Name = "btn_JiaoZhun";
            btn_JiaoZhun.Size = new System.Drawing.Size(205, 41);
            btn_JiaoZhun.StyleController = layoutControl1;
            btn_JiaoZhun.TabIndex = 74;
            btn_JiaoZhun.Text = "仪器校准";
            btn_JiaoZhun.Click += btn_JiaoZhun_Click;
            // 
            // radioOutPutType
            // 
            radioOutPutType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            radioOutPutType.EditValue = 1;
            radioOutPutType.Location = new System.Drawing.Point(23, 187);
            radioOutPutType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            radioOutPutType.Name = "radioOutPutType";
            radioOutPutType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            radioOutPutType.Properties.Appearance.Options.UseBackColor = true;
            radioOutPutType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            radioOutPutType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem((short)1, "浓度"), new DevExpress.XtraEditors.Controls.RadioGroupItem((short)2, "折射率"), new DevExpress.XtraEditors.Controls.RadioGroupItem((short)3, "温度") });
            radioOutPutType.Size = new System.Drawing.Size(361, 38);
            radioOutPutType.StyleController = layoutControl2;
            radioOutPutType.TabIndex = 79;
            // 
            // tb_20mA
            // 
            tb_20mA.Location = new System.Drawing.Point(23, 411);
            tb_20mA.Name = "tb_20mA";
            tb_20mA.Size = new System.Drawing.Size(361, 28);
            tb_20mA.StyleController = layoutControl2;
            tb_20mA.TabIndex = 80;
            // 
            // tb_4mA
            // 
            tb_4mA.Location = new System.Drawing.Point(23, 343);
            tb_4mA.Name = "tb_4mA";
            tb_4mA.Size = new System.Drawing.Size(361, 28);
            tb_4mA.StyleController = layoutControl2;
            tb_4mA.TabIndex = 80;
            // 
            // rg_TongXunJieKou
            // 
            rg_TongXunJieKou.EditValue = 1;
            rg_TongXunJieKou.Location = new System.Drawing.Point(23, 265);
            rg_TongXunJieKou.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            rg_TongXunJieKou.Name = "rg_TongXunJieKou";
            rg_TongXunJieKou.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            rg_TongXunJieKou.Properties.Appearance.Options.UseBackColor = true;
            rg_TongXunJieKou.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            rg_TongXunJieKou.Properties.Columns = 2;
            rg_TongXunJieKou.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "RS232"), new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "RS485") });
            rg_TongXunJieKou.Size = new System.Drawing.Size(169, 38);
            rg_TongXunJieKou.StyleController = layoutControl2;
            rg_TongXunJieKou.TabIndex = 85;
            // 
            // cb_Unit
            // 
            cb_Unit.EditValue = "";
            cb_Unit.Location = new System.Drawing.Point(249, 179);
            cb_Unit.Name = "cb_Unit";
            cb_Unit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cb_Unit.Properties.Items.AddRange(new object[] { "S", "MS" });
            cb_Unit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cb_Unit.Size = new System.Drawing.Size(206, 28);
            cb_Unit.StyleController = layoutControl1;
            cb_Unit.TabIndex = 77;
            cb_Unit.SelectedIndexChanged += cb_Unit_SelectedIndexChanged;
            // 
            // cb_ChuFaType
            // 
            cb_ChuFaType.EditValue = "";
            cb_ChuFaType.Location = new System.Drawing.Point(23, 247);
            cb_ChuFaType.Name = "cb_ChuFaType";
            cb_ChuFaType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cb_ChuFaType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cb_ChuFaType.Size = new System.Drawing.Size(432, 28);
            cb_ChuFaType.StyleController = layoutControl1;
            cb_ChuFaType.TabIndex = 77;
            // 
            // btn_Refresh
            // 
            btn_Refresh.Location = new System.Drawing.Point(258, 15);
            btn_Refresh.Name = "btn_Refresh";
            btn_Refresh.Size = new System.Drawing.Size(54, 25);
            btn_Refresh.TabIndex = 74;
            btn_Refresh.Text = "刷新";
            btn_Refresh.Click += btn_Refresh_Click;
            // 
            // rg_TongXunJieKou_USB
            // 
            rg_TongXunJieKou_USB.EditValue = 1;
            rg_TongXunJieKou_USB.Location = new System.Drawing.Point(212, 265);
            rg_TongXunJieKou_USB.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            rg_TongXunJieKou_USB.Name = "rg_TongXunJieKou_USB";
            rg_TongXunJieKou_USB.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            rg_TongXunJieKou_USB.Properties.Appearance.Options.UseBackColor = true;
            rg_TongXunJieKou_USB.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            rg_TongXunJieKou_USB.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "USB") });
            rg_TongXunJieKou_USB.Size = new System.Drawing.Size(172, 38);
            rg_TongXunJieKou_USB.StyleController = layoutControl2;
            rg_TongXunJieKou_USB.TabIndex = 86;
            // 
            // radioButton2
            // 
            radioButton2.AutoSize = true;
            radioButton2.Location = new System.Drawing.Point(9, 64);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new System.Drawing.Size(14, 13);
            radioButton2.TabIndex = 91;
            radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            radioButton1.AutoSize = true;
            radioButton1.Checked = true;
            radioButton1.Location = new System.Drawing.Point(9, 16);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new System.Drawing.Size(14, 13);
            radioButton1.TabIndex = 90;
            radioButton1.TabStop = true;
            radioButton1.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.Controls.Add(btn_ScalingForSelf);
            panel1.Controls.Add(radioButton2);
            panel1.Controls.Add(radioButton1);
            panel1.Controls.Add(btn_Refresh);
            panel1.Controls.Add(cb_CeLiangWuZhi);
            panel1.Location = new System.Drawing.Point(23, 43);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(361, 104);
            panel1.TabIndex = 92;
            // 
            // btn_ProbeStatusDiagnosis
            // 
            btn_ProbeStatusDiagnosis.Location = new System.Drawing.Point(248, 340);
            btn_ProbeStatusDiagnosis.Name = "btn_ProbeStatusDiagnosis";
            btn_ProbeStatusDiagnosis.Size = new System.Drawing.Size(207, 41);
            btn_ProbeStatusDiagnosis.StyleController = layoutControl1;
            btn_ProbeStatusDiagnosis.TabIndex = 74;
            btn_ProbeStatusDiagnosis.Text = "探头状态诊断";
            btn_ProbeStatusDiagnosis.Click += btn_ProbeStatusDiagnosis_Click;
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(btn_SetYiQiPara);
            layoutControl1.Controls.Add(btn_ReadYiQiPara);
            layoutControl1.Controls.Add(btn_SetPeiZhiPara);
            layoutControl1.Controls.Add(btn_ReadPeiZhiPara);
            layoutControl1.Controls.Add(cb_ChuFaType);
            layoutControl1.Controls.Add(btn_ProbeStatusDiagnosis);
            layoutControl1.Controls.Add(cb_Unit);
            layoutControl1.Controls.Add(btn_JiaoZhun);
            layoutControl1.Controls.Add(cb_485Band);
            layoutControl1.Controls.Add(cb_232Band);
            layoutControl1.Controls.Add(tb_ShiJianJianGe);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(2, 29);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(478, 686);
            layoutControl1.TabIndex = 78;
            layoutControl1.Text = "layoutControl1";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem1, layoutControlItem1, layoutControlItem2, layoutControlItem3, layoutControlItem4, layoutControlItem5, layoutControlItem16, layoutControlItem17, emptySpaceItem3, layoutControlItem18, layoutControlItem19, layoutControlItem20, layoutControlItem21, emptySpaceItem4, emptySpaceItem5 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(478, 686);
            Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 585);
            emptySpaceItem1.MinSize = new System.Drawing.Size(106, 26);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(452, 75);
            emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = cb_232Band;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            layoutControlItem1.Size = new System.Drawing.Size(452, 68);
            layoutControlItem1.Text = "232接口波特率";
            layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem1.TextSize = new System.Drawing.Size(202, 14);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = cb_485Band;
            layoutControlItem2.Location = new System.Drawing.Point(0, 68);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            layoutControlItem2.Size = new System.Drawing.Size(452, 68);
            layoutControlItem2.Text = "485接口波特率";
            layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem2.TextSize = new System.Drawing.Size(202, 14);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = cb_ChuFaType;
            layoutControlItem5.Location = new System.Drawing.Point(0, 204);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            layoutControlItem5.Size = new System.Drawing.Size(452, 68);
            layoutControlItem5.Text = "主动模式触发方式";
            layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem5.TextSize = new System.Drawing.Size(202, 14);
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.Control = btn_JiaoZhun;
            layoutControlItem16.Location = new System.Drawing.Point(0, 317);
            layoutControlItem16.MaxSize = new System.Drawing.Size(0, 61);
            layoutControlItem16.MinSize = new System.Drawing.Size(75, 61);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            layoutControlItem16.Size = new System.Drawing.Size(225, 61);
            layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            layoutControlItem17.Control = btn_ProbeStatusDiagnosis;
            layoutControlItem17.Location = new System.Drawing.Point(225, 317);
            layoutControlItem17.MaxSize = new System.Drawing.Size(0, 61);
            layoutControlItem17.MinSize = new System.Drawing.Size(99, 61);
            layoutControlItem17.Name = "layoutControlItem17";
            layoutControlItem17.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            layoutControlItem17.Size = new System.Drawing.Size(227, 61);
            layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem17.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new System.Drawing.Point(0, 272);
            emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 45);
            emptySpaceItem3.MinSize = new System.Drawing.Size(10, 45);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(452, 45);
            emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem18
            // 
            layoutControlItem18.Control = btn_ReadPeiZhiPara;
            layoutControlItem18.Location = new System.Drawing.Point(0, 421);
            layoutControlItem18.MaxSize = new System.Drawing.Size(0, 63);
            layoutControlItem18.MinSize = new System.Drawing.Size(123, 63);
            layoutControlItem18.Name = "layoutControlItem18";
            layoutControlItem18.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            layoutControlItem18.Size = new System.Drawing.Size(225, 63);
            layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            layoutControlItem19.Control = btn_SetPeiZhiPara;
            layoutControlItem19.Location = new System.Drawing.Point(225, 421);
            layoutControlItem19.MinSize = new System.Drawing.Size(135, 39);
            layoutControlItem19.Name = "layoutControlItem19";
            layoutControlItem19.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            layoutControlItem19.Size = new System.Drawing.Size(227, 63);
            layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            layoutControlItem20.Control = btn_ReadYiQiPara;
            layoutControlItem20.Location = new System.Drawing.Point(0, 518);
            layoutControlItem20.MaxSize = new System.Drawing.Size(0, 67);
            layoutControlItem20.MinSize = new System.Drawing.Size(99, 67);
            layoutControlItem20.Name = "layoutControlItem20";
            layoutControlItem20.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            layoutControlItem20.Size = new System.Drawing.Size(225, 67);
            layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            layoutControlItem21.Control = btn_SetYiQiPara;
            layoutControlItem21.Location = new System.Drawing.Point(225, 518);
            layoutControlItem21.MinSize = new System.Drawing.Size(99, 39);
            layoutControlItem21.Name = "layoutControlItem21";
            layoutControlItem21.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            layoutControlItem21.Size = new System.Drawing.Size(227, 67);
            layoutControlItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem21.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            emptySpaceItem4.AllowHotTrack = false;
            emptySpaceItem4.Location = new System.Drawing.Point(0, 484);
            emptySpaceItem4.MaxSize = new System.Drawing.Size(0, 34);
            emptySpaceItem4.MinSize = new System.Drawing.Size(10, 34);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new System.Drawing.Size(452, 34);
            emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            emptySpaceItem5.AllowHotTrack = false;
            emptySpaceItem5.Location = new System.Drawing.Point(0, 378);
            emptySpaceItem5.MaxSize = new System.Drawing.Size(0, 43);
            emptySpaceItem5.MinSize = new System.Drawing.Size(10, 43);
            emptySpaceItem5.Name = "emptySpaceItem5";
            emptySpaceItem5.Size = new System.Drawing.Size(452, 43);
            emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = tb_ShiJianJianGe;
            layoutControlItem3.CustomizationFormText = "主动模式测量时间间隔(几秒测量一次)";
            layoutControlItem3.Location = new System.Drawing.Point(0, 136);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            layoutControlItem3.Size = new System.Drawing.Size(226, 68);
            layoutControlItem3.Text = "主动模式测量时间间隔(几秒测量一次)";
            layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem3.TextSize = new System.Drawing.Size(202, 14);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = cb_Unit;
            layoutControlItem4.Location = new System.Drawing.Point(226, 136);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            layoutControlItem4.Size = new System.Drawing.Size(226, 68);
            layoutControlItem4.Text = "    ";
            layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem4.TextSize = new System.Drawing.Size(202, 14);
            // 
            // groupControl2
            // 
            groupControl2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            groupControl2.Controls.Add(layoutControl2);
            groupControl2.Location = new System.Drawing.Point(16, 16);
            groupControl2.Name = "groupControl2";
            groupControl2.Size = new System.Drawing.Size(411, 717);
            groupControl2.TabIndex = 80;
            groupControl2.Text = "测量参数";
            // 
            // layoutControl2
            // 
            layoutControl2.Controls.Add(btnSetStandardValue);
            layoutControl2.Controls.Add(panel1);
            layoutControl2.Controls.Add(rg_TongXunJieKou_USB);
            layoutControl2.Controls.Add(tb_20mA);
            layoutControl2.Controls.Add(tb_4mA);
            layoutControl2.Controls.Add(rg_TongXunJieKou);
            layoutControl2.Controls.Add(radioOutPutType);
            layoutControl2.Controls.Add(tb_equation);
            layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl2.Location = new System.Drawing.Point(2, 29);
            layoutControl2.Name = "layoutControl2";
            layoutControl2.Root = layoutControlGroup1;
            layoutControl2.Size = new System.Drawing.Size(407, 686);
            layoutControl2.TabIndex = 0;
            layoutControl2.Text = "layoutControl2";
            // 
            // tb_equation
            // 
            tb_equation.Location = new System.Drawing.Point(23, 479);
            tb_equation.Name = "tb_equation";
            tb_equation.Properties.ReadOnly = true;
            tb_equation.Size = new System.Drawing.Size(361, 28);
            tb_equation.StyleController = layoutControl2;
            tb_equation.TabIndex = 80;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem9, layoutControlItem10, layoutControlItem11, layoutControlItem12, layoutControlItem13, layoutControlItem15, layoutControlItem14, layoutControlItem29, emptySpaceItem2 });
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new System.Drawing.Size(407, 686);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = rg_TongXunJieKou;
            layoutControlItem9.Location = new System.Drawing.Point(0, 222);
            layoutControlItem9.MaxSize = new System.Drawing.Size(0, 78);
            layoutControlItem9.MinSize = new System.Drawing.Size(183, 78);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            layoutControlItem9.Size = new System.Drawing.Size(189, 78);
            layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem9.Text = "仪器主动测量数据通讯接口";
            layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem9.TextSize = new System.Drawing.Size(144, 14);
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = rg_TongXunJieKou_USB;
            layoutControlItem10.Location = new System.Drawing.Point(189, 222);
            layoutControlItem10.MaxSize = new System.Drawing.Size(0, 78);
            layoutControlItem10.MinSize = new System.Drawing.Size(183, 78);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            layoutControlItem10.Size = new System.Drawing.Size(192, 78);
            layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem10.Text = "   ";
            layoutControlItem10.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem10.TextSize = new System.Drawing.Size(144, 14);
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = radioOutPutType;
            layoutControlItem11.Location = new System.Drawing.Point(0, 144);
            layoutControlItem11.MaxSize = new System.Drawing.Size(0, 78);
            layoutControlItem11.MinSize = new System.Drawing.Size(183, 78);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            layoutControlItem11.Size = new System.Drawing.Size(381, 78);
            layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem11.Text = "4-20mA输出参数类型";
            layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem11.TextSize = new System.Drawing.Size(144, 14);
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = tb_4mA;
            layoutControlItem12.Location = new System.Drawing.Point(0, 300);
            layoutControlItem12.MaxSize = new System.Drawing.Size(0, 68);
            layoutControlItem12.MinSize = new System.Drawing.Size(183, 68);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            layoutControlItem12.Size = new System.Drawing.Size(381, 68);
            layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem12.Text = "4mA对应的数字量";
            layoutControlItem12.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem12.TextSize = new System.Drawing.Size(144, 14);
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = tb_20mA;
            layoutControlItem13.Location = new System.Drawing.Point(0, 368);
            layoutControlItem13.MaxSize = new System.Drawing.Size(0, 68);
            layoutControlItem13.MinSize = new System.Drawing.Size(183, 68);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            layoutControlItem13.Size = new System.Drawing.Size(381, 68);
            layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem13.Text = "20mA对应的数字量";
            layoutControlItem13.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem13.TextSize = new System.Drawing.Size(144, 14);
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = tb_equation;
            layoutControlItem15.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem15.Location = new System.Drawing.Point(0, 436);
            layoutControlItem15.MaxSize = new System.Drawing.Size(0, 68);
            layoutControlItem15.MinSize = new System.Drawing.Size(183, 68);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            layoutControlItem15.Size = new System.Drawing.Size(381, 68);
            layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem15.Text = "方程式：";
            layoutControlItem15.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem15.TextSize = new System.Drawing.Size(144, 14);
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = panel1;
            layoutControlItem14.Location = new System.Drawing.Point(0, 0);
            layoutControlItem14.MaxSize = new System.Drawing.Size(0, 144);
            layoutControlItem14.MinSize = new System.Drawing.Size(183, 144);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            layoutControlItem14.Size = new System.Drawing.Size(381, 144);
            layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem14.Text = "测量物质";
            layoutControlItem14.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem14.TextSize = new System.Drawing.Size(144, 14);
            // 
            // btnSetStandardValue
            // 
            btnSetStandardValue.Location = new System.Drawing.Point(23, 527);
            btnSetStandardValue.Name = "btnSetStandardValue";
            btnSetStandardValue.Size = new System.Drawing.Size(361, 28);
            btnSetStandardValue.StyleController = layoutControl2;
            btnSetStandardValue.TabIndex = 99;
            btnSetStandardValue.Text = "数据校准";
            btnSetStandardValue.Click += btnSetStandardValue_Click;
            // 
            // layoutControlItem29
            // 
            layoutControlItem29.Control = btnSetStandardValue;
            layoutControlItem29.Location = new System.Drawing.Point(0, 504);
            layoutControlItem29.Name = "layoutControlItem29";
            layoutControlItem29.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            layoutControlItem29.Size = new System.Drawing.Size(381, 48);
            layoutControlItem29.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem29.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(0, 552);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(381, 108);
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // groupControl1
            // 
            groupControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            groupControl1.Controls.Add(layoutControl1);
            groupControl1.Location = new System.Drawing.Point(433, 16);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(482, 717);
            groupControl1.TabIndex = 79;
            groupControl1.Text = "仪器硬件参数";
            // 
            // layoutControl4
            // 
            layoutControl4.Controls.Add(groupControl1);
            layoutControl4.Controls.Add(groupControl2);
            layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl4.Location = new System.Drawing.Point(0, 0);
            layoutControl4.Name = "layoutControl4";
            layoutControl4.Root = layoutControlGroup4;
            layoutControl4.Size = new System.Drawing.Size(1299, 749);
            layoutControl4.TabIndex = 82;
            layoutControl4.Text = "layoutControl4";
            // 
            // layoutControlGroup4
            // 
            layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup4.GroupBordersVisible = false;
            layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem26, layoutControlItem27, emptySpaceItem6 });
            layoutControlGroup4.Name = "layoutControlGroup4";
            layoutControlGroup4.Size = new System.Drawing.Size(1299, 749);
            layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem26
            // 
            layoutControlItem26.Control = groupControl2;
            layoutControlItem26.Location = new System.Drawing.Point(0, 0);
            layoutControlItem26.Name = "layoutControlItem26";
            layoutControlItem26.Size = new System.Drawing.Size(417, 723);
            layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem26.TextVisible = false;
            // 
            // layoutControlItem27
            // 
            layoutControlItem27.Control = groupControl1;
            layoutControlItem27.Location = new System.Drawing.Point(417, 0);
            layoutControlItem27.Name = "layoutControlItem27";
            layoutControlItem27.Size = new System.Drawing.Size(488, 723);
            layoutControlItem27.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem27.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            emptySpaceItem6.AllowHotTrack = false;
            emptySpaceItem6.Location = new System.Drawing.Point(905, 0);
            emptySpaceItem6.Name = "emptySpaceItem6";
            emptySpaceItem6.Size = new System.Drawing.Size(368, 723);
            emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // tb_ShiJianJianGe
            // 
            tb_ShiJianJianGe.EditValue = new decimal(new int[] { 2, 0, 0, 0 });
            tb_ShiJianJianGe.Location = new System.Drawing.Point(23, 179);
            tb_ShiJianJianGe.Name = "tb_ShiJianJianGe";
            tb_ShiJianJianGe.Properties.Appearance.Options.UseTextOptions = true;
            tb_ShiJianJianGe.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            tb_ShiJianJianGe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            tb_ShiJianJianGe.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            tb_ShiJianJianGe.Properties.IsFloatValue = false;
            tb_ShiJianJianGe.Properties.MaskSettings.Set("mask", "N00");
            tb_ShiJianJianGe.Properties.MaxValue = new decimal(new int[] { 999999, 0, 0, 0 });
            tb_ShiJianJianGe.Properties.MinValue = new decimal(new int[] { 2, 0, 0, 0 });
            tb_ShiJianJianGe.Size = new System.Drawing.Size(206, 28);
            tb_ShiJianJianGe.StyleController = layoutControl1;
            tb_ShiJianJianGe.TabIndex = 81;
            tb_ShiJianJianGe.KeyPress += Text_KeyPress;
            // 
            // btn_ScalingForSelf
            // 
            btn_ScalingForSelf.Location = new System.Drawing.Point(29, 56);
            btn_ScalingForSelf.Name = "btn_ScalingForSelf";
            btn_ScalingForSelf.Size = new System.Drawing.Size(185, 28);
            btn_ScalingForSelf.TabIndex = 92;
            btn_ScalingForSelf.Text = "用户自定义方程式";
            btn_ScalingForSelf.Click += btn_ScalingForSelf_Click;
            // 
            // FormSetting
            // 
            Appearance.BackColor2 = System.Drawing.Color.White;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1299, 749);
            Controls.Add(layoutControl4);
            IconOptions.Image = Properties.Resources.bitbug_favicon;
            Name = "FormSetting";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "仪器设置";
            Load += Setting_Load;
            ((System.ComponentModel.ISupportInitialize)cb_485Band.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cb_232Band.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cb_CeLiangWuZhi.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)tb_20mA.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)tb_4mA.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)rg_TongXunJieKou.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)radioOutPutType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cb_Unit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cb_ChuFaType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)rg_TongXunJieKou_USB.Properties).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem18).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem19).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem20).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem21).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl2).EndInit();
            groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl2).EndInit();
            layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tb_equation.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem29).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl4).EndInit();
            layoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem26).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem27).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)tb_ShiJianJianGe.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btn_ReadYiQiPara;
        private DevExpress.XtraEditors.SimpleButton btn_SetYiQiPara;
        private DevExpress.XtraEditors.SimpleButton btn_ReadPeiZhiPara;
        private DevExpress.XtraEditors.SimpleButton btn_SetPeiZhiPara;
        private DevExpress.XtraEditors.ComboBoxEdit cb_485Band;
        private DevExpress.XtraEditors.ComboBoxEdit cb_232Band;
        private DevExpress.XtraEditors.ComboBoxEdit cb_CeLiangWuZhi;
        private DevExpress.XtraEditors.SimpleButton btn_JiaoZhun;
        private DevExpress.XtraEditors.RadioGroup radioOutPutType;
        private DevExpress.XtraEditors.TextEdit tb_20mA;
        private DevExpress.XtraEditors.TextEdit tb_4mA;
        private DevExpress.XtraEditors.RadioGroup rg_TongXunJieKou;
        private DevExpress.XtraEditors.ComboBoxEdit cb_Unit;
        private DevExpress.XtraEditors.ComboBoxEdit cb_ChuFaType;
        private DevExpress.XtraEditors.SimpleButton btn_Refresh;
        private DevExpress.XtraEditors.RadioGroup rg_TongXunJieKou_USB;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btn_ProbeStatusDiagnosis;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.TextEdit tb_equation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SimpleButton btnSetStandardValue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.SpinEdit tb_ShiJianJianGe;
        private DevExpress.XtraEditors.SimpleButton btn_ScalingForSelf;
    }
}
