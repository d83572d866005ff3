/*
 * Builds a window of DevExpress controls: a two-page navigation frame holding labels, a two-page
 * navigation pane, a two-tab tab control and one loose label. All creation, nesting and placement
 * happens in InitializeComponent, which the constructor runs once.
 */
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Refractometer
{
    public class Form1 : Form
    {
        private IContainer components;
        /// <summary>
        /// Shows one page at a time and opens on navigationPage1.
        /// </summary>
        private NavigationFrame navigationFrame1;
        private NavigationPage navigationPage1;
        private NavigationPage navigationPage2;
        private LabelControl labelControl1;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private LabelControl labelControl4;
        private NavigationPane navigationPane1;
        private NavigationPage navigationPage3;
        private NavigationPage navigationPage4;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;

        public Form1()
        {
            // Every control field stays null until this runs.
            InitializeComponent();          
        }
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check skips container
            // disposal unless it is set elsewhere.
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
            navigationFrame1 = new NavigationFrame();
            navigationPage1 = new NavigationPage();
            navigationPage2 = new NavigationPage();
            labelControl1 = new LabelControl();
            labelControl2 = new LabelControl();
            labelControl3 = new LabelControl();
            labelControl4 = new LabelControl();
            navigationPane1 = new NavigationPane();
            navigationPage3 = new NavigationPage();
            navigationPage4 = new NavigationPage();
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)navigationFrame1).BeginInit();
            navigationFrame1.SuspendLayout();
            navigationPage1.SuspendLayout();
            navigationPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)navigationPane1).BeginInit();
            navigationPane1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).BeginInit();
            xtraTabControl1.SuspendLayout();
            SuspendLayout();
            // 
            // navigationFrame1
            // 
            navigationFrame1.Controls.Add(navigationPage1);
            navigationFrame1.Controls.Add(navigationPage2);
            navigationFrame1.Location = new Point(12, 12);
            navigationFrame1.Name = "navigationFrame1";
            navigationFrame1.Pages.AddRange(new NavigationPageBase[] { navigationPage1, navigationPage2 });
            navigationFrame1.SelectedPage = navigationPage1;
            navigationFrame1.Size = new Size(346, 213);
            navigationFrame1.TabIndex = 0;
            navigationFrame1.Text = "navigationFrame1";
            // 
            // navigationPage1
            // 
            navigationPage1.Controls.Add(labelControl1);
            navigationPage1.Controls.Add(labelControl3);
            navigationPage1.Name = "navigationPage1";
            navigationPage1.Size = new Size(346, 213);
            // 
            // navigationPage2
            // 
            navigationPage2.Controls.Add(labelControl2);
            navigationPage2.Name = "navigationPage2";
            navigationPage2.Size = new Size(346, 213);
            // 
            // labelControl1
            // 
            labelControl1.Location = new Point(75, 44);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(70, 14);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "labelControl1";
            // 
            // labelControl2
            // 
            labelControl2.Location = new Point(84, 40);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(70, 14);
            labelControl2.TabIndex = 1;
            labelControl2.Text = "labelControl2";
            // 
            // labelControl3
            // 
            labelControl3.Location = new Point(168, 84);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new Size(70, 14);
            labelControl3.TabIndex = 2;
            labelControl3.Text = "labelControl3";
            // 
            // labelControl4
            // 
            labelControl4.Location = new Point(428, 332);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new Size(70, 14);
            labelControl4.TabIndex = 3;
            labelControl4.Text = "labelControl4";
            // 
            // navigationPane1
            // 
            navigationPane1.Controls.Add(navigationPage3);
            navigationPane1.Controls.Add(navigationPage4);
            navigationPane1.Location = new Point(442, 66);
            navigationPane1.Name = "navigationPane1";
            navigationPane1.Pages.AddRange(new NavigationPageBase[] { navigationPage3, navigationPage4 });
            navigationPane1.RegularSize = new Size(331, 260);
            navigationPane1.SelectedPage = navigationPage3;
            navigationPane1.Size = new Size(331, 260);
            navigationPane1.TabIndex = 4;
            navigationPane1.Text = "navigationPane1";
            // 
            // navigationPage3
            // 
            navigationPage3.Caption = "navigationPage3";
            navigationPage3.Name = "navigationPage3";
            navigationPage3.Size = new Size(157, 189);
            // 
            // navigationPage4
            // 
            navigationPage4.Caption = "navigationPage4";
            navigationPage4.Name = "navigationPage4";
            navigationPage4.Size = new Size(157, 189);
            // 
            // xtraTabControl1
            // 
            xtraTabControl1.Location = new Point(40, 231);
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = xtraTabPage1;
            xtraTabControl1.Size = new Size(458, 300);
            xtraTabControl1.TabIndex = 5;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage1, xtraTabPage2 });
            // 
            // xtraTabPage1
            // 
            xtraTabPage1.Name = "xtraTabPage1";
            xtraTabPage1.Size = new Size(456, 269);
            xtraTabPage1.Text = "xtraTabPage1";
            // 
            // xtraTabPage2
            // 
            xtraTabPage2.Name = "xtraTabPage2";
            xtraTabPage2.Size = new Size(298, 269);
            xtraTabPage2.Text = "xtraTabPage2";
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 450);
            Controls.Add(xtraTabControl1);
            Controls.Add(navigationPane1);
            Controls.Add(labelControl4);
            Controls.Add(navigationFrame1);
            Name = "Form1";
            Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)navigationFrame1).EndInit();
            navigationFrame1.ResumeLayout(false);
            navigationPage1.ResumeLayout(false);
            navigationPage1.PerformLayout();
            navigationPage2.ResumeLayout(false);
            navigationPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)navigationPane1).EndInit();
            navigationPane1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).EndInit();
            xtraTabControl1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }


        #endregion
    }
}
