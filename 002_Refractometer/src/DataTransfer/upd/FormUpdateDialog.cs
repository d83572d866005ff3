using System.Drawing;
using System.Windows.Forms;

namespace upd
{
    /// <summary>
    /// Tells of a newer version announced by the web service; for a forced update the program ends
    /// when this closes.
    /// </summary>
    public class FormUpdateDialog : Form
    {
        public FormUpdateDialog(string message, bool forceUpdate)
        {
            Text = DataTransfer.Properties.Resources.btn_Update;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 200);
            ControlBox = !forceUpdate;
            Controls.Add(new Label { Text = message, Bounds = new Rectangle(12, 12, 396, 140) });
            Button ok = new Button { Text = DataTransfer.Properties.Resources.btn_OK, DialogResult = DialogResult.OK, Location = new Point(330, 160) };
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
