using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Globalization;
using Refractometer.Xmls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Refractometer.Views
{
    public class FormAbout : BaseForm
    {
        private IContainer components;
        private LabelControl labCopyright;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem1;
        private TextEdit lb_Version;
        private TextEdit lb_name;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem4;
        private MemoEdit txtDescribe;

        public FormAbout()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Wired to Load inside InitializeComponent, so it runs after every control it writes to
        /// exists.
        /// </summary>
        private void FormAbout_Load(object sender, EventArgs e)
        {
            this.lb_name.Text = GlobalSettings.ApplyInfo.ApplyName;
            this.lb_Version.Text = GlobalSettings.ApplyInfo.VersionInfo;
            this.txtDescribe.Text = MultiLanguage.ToMultiLanguage("jalronor是颜色检测领域的国内领军企业，主要从事颜色检测设备的研发、生产和销售，产品包括精密色差仪、分光测色仪、光泽度仪、雾度计、油漆油墨配色软件。在国内外印刷、涂料、汽配、金属、家电等行业和科研机构得到广泛应用。");
            // The year is read from the clock on each load, so the notice shows the current year.
            this.labCopyright.Text = string.Format("Copyright © {0} {1}", DateTime.Now.Year, MultiLanguage.ToMultiLanguage("jalronor 版权所有"));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and SuspendLayout defer layout until all properties are set. Each needs its
        /// matching EndInit or ResumeLayout call at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.labCopyright = new LabelControl();
            this.layoutControl1 = new LayoutControl();
            this.lb_Version = new TextEdit();
            this.lb_name = new TextEdit();
            this.txtDescribe = new MemoEdit();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            ((ISupportInitialize)this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)this.lb_Version.Properties).BeginInit();
            ((ISupportInitialize)this.lb_name.Properties).BeginInit();
            ((ISupportInitialize)this.txtDescribe.Properties).BeginInit();
            ((ISupportInitialize)this.Root).BeginInit();
            ((ISupportInitialize)this.layoutControlItem3).BeginInit();
            ((ISupportInitialize)this.layoutControlItem2).BeginInit();
            ((ISupportInitialize)this.layoutControlItem1).BeginInit();
            ((ISupportInitialize)this.layoutControlItem4).BeginInit();
            this.SuspendLayout();
            this.labCopyright.Location = new Point(16, 458);
            this.labCopyright.Name = "labCopyright";
            this.labCopyright.Size = new Size(12, 14);
            this.labCopyright.StyleController = this.layoutControl1;
            this.labCopyright.TabIndex = 1;
            this.labCopyright.Text = "   ";
            this.layoutControl1.Controls.Add(this.labCopyright);
            this.layoutControl1.Controls.Add(this.lb_Version);
            this.layoutControl1.Controls.Add(this.lb_name);
            this.layoutControl1.Controls.Add(this.txtDescribe);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new Size(540, 488);
            this.layoutControl1.TabIndex = 2;
            this.layoutControl1.Text = "layoutControl1";
            this.lb_Version.Location = new Point(18, 96);
            this.lb_Version.Name = "lb_Version";
            this.lb_Version.Properties.ReadOnly = true;
            this.lb_Version.Size = new Size(504, 28);
            this.lb_Version.StyleController = this.layoutControl1;
            this.lb_Version.TabIndex = 4;
            this.lb_name.Location = new Point(18, 38);
            this.lb_name.Name = "lb_name";
            this.lb_name.Properties.ReadOnly = true;
            this.lb_name.Size = new Size(504, 28);
            this.lb_name.StyleController = this.layoutControl1;
            this.lb_name.TabIndex = 4;
            this.txtDescribe.Location = new Point(18, 154);
            this.txtDescribe.Name = "txtDescribe";
            this.txtDescribe.Properties.ReadOnly = true;
            this.txtDescribe.Size = new Size(504, 296);
            this.txtDescribe.StyleController = this.layoutControl1;
            this.txtDescribe.TabIndex = 4;
            this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem3, this.layoutControlItem2, this.layoutControlItem1, this.layoutControlItem4 });
            this.Root.Name = "Root";
            this.Root.Size = new Size(540, 488);
            this.Root.TextVisible = false;
            this.layoutControlItem3.Control = this.lb_name;
            this.layoutControlItem3.ControlAlignment = ContentAlignment.TopLeft;
            this.layoutControlItem3.CustomizationFormText = "版本：";
            this.layoutControlItem3.Location = new Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem3.Size = new Size(514, 58);
            this.layoutControlItem3.Text = "软件名称：";
            this.layoutControlItem3.TextLocation = Locations.Top;
            this.layoutControlItem3.TextSize = new Size(60, 14);
            this.layoutControlItem2.Control = this.lb_Version;
            this.layoutControlItem2.ControlAlignment = ContentAlignment.TopLeft;
            this.layoutControlItem2.CustomizationFormText = "版本：";
            this.layoutControlItem2.Location = new Point(0, 58);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem2.Size = new Size(514, 58);
            this.layoutControlItem2.Text = "软件版本：";
            this.layoutControlItem2.TextLocation = Locations.Top;
            this.layoutControlItem2.TextSize = new Size(60, 14);
            this.layoutControlItem1.Control = this.txtDescribe;
            this.layoutControlItem1.ControlAlignment = ContentAlignment.TopLeft;
            this.layoutControlItem1.CustomizationFormText = "版本：";
            this.layoutControlItem1.Location = new Point(0, 116);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem1.Size = new Size(514, 326);
            this.layoutControlItem1.Text = "描述：";
            this.layoutControlItem1.TextLocation = Locations.Top;
            this.layoutControlItem1.TextSize = new Size(60, 14);
            this.layoutControlItem4.Control = this.labCopyright;
            this.layoutControlItem4.Location = new Point(0, 442);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(514, 20);
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            this.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(540, 488);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Image = Refractometer.Properties.Resources.bitbug_favicon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "关于";
            this.Load += new EventHandler(this.FormAbout_Load);
            ((ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)this.lb_Version.Properties).EndInit();
            ((ISupportInitialize)this.lb_name.Properties).EndInit();
            ((ISupportInitialize)this.txtDescribe.Properties).EndInit();
            ((ISupportInitialize)this.Root).EndInit();
            ((ISupportInitialize)this.layoutControlItem3).EndInit();
            ((ISupportInitialize)this.layoutControlItem2).EndInit();
            ((ISupportInitialize)this.layoutControlItem1).EndInit();
            ((ISupportInitialize)this.layoutControlItem4).EndInit();
            this.ResumeLayout(false);
        }
    }
}
