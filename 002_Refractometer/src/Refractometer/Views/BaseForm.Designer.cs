namespace Refractometer.Views
{
    partial class BaseForm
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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(298, 266);
            this.IconOptions.Image = global::Refractometer.Properties.Resources.bitbug_favicon;
            this.Name = "BaseForm";
            this.Text = "BaseForm";
            this.ResumeLayout(false);
        }
    }
}
