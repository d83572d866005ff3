using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataTransfer.myControl
{
    /// <summary>
    /// Picks or types the record name under which uc_Measurement saves its next measurement.
    /// </summary>
    public class FormSaveDialog : Form
    {
        uc_Measurement m_Owner;
        ComboBox cb_Name = new ComboBox() { Location = new Point(12, 36), Width = 296 };

        public FormSaveDialog(uc_Measurement owner)
        {
            m_Owner = owner;
            Text = Properties.Resources.lb_SelectRecordName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(320, 110);
            cb_Name.Items.AddRange(Constant.user_SaveDataNames);
            cb_Name.Text = owner.RecordName;
            Button bt_OK = new Button() { Text = Properties.Resources.btn_OK, Location = new Point(152, 72) };
            Button bt_Cancel = new Button() { Text = Properties.Resources.btn_Cancel, Location = new Point(233, 72), DialogResult = DialogResult.Cancel };
            bt_OK.Click += new EventHandler(bt_OK_Click);
            Controls.AddRange(new Control[] { new Label() { Text = Properties.Resources.lb_Recordname, Location = new Point(12, 12), AutoSize = true }, cb_Name, bt_OK, bt_Cancel });
            AcceptButton = bt_OK;
            CancelButton = bt_Cancel;
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            // An empty name is not taken; the dialog stays open.
            string name = cb_Name.Text.Trim();
            if (name.Length == 0) return;
            m_Owner.RecordName = name;
            Constant.currentSaveDataName = name;
            Constant.isDefaultDataName = name.Equals(Properties.Resources.txt_NewRecord);
            DialogResult = DialogResult.OK;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // The caller closes its backdrop (Tag) from FormClosed while the backdrop's Shown handler still runs; under
            // Mono that Close does not end the backdrop's ShowDialog, setting its DialogResult does.
            Form bk = Tag as Form;
            if (bk != null && bk.Modal) bk.DialogResult = DialogResult.Cancel;
        }
    }
}
