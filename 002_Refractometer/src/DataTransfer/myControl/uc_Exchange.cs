/*
 * Lets a member type an exchange code and sends it with the web service's asynchronous
 * ExchangeCode call, tagging the request with this control as user state. The completion handler
 * is hooked on the shared Constant.interfaceService and unhooked when the control is disposed. The
 * Exchange button stays disabled while a request is outstanding.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DataTransfer.WebReference;

namespace DataTransfer.myControl
{
    /// <summary>
    /// Billing screen: sends an exchange code to the web service. Only an accepted code changes the member, and
    /// then through Constant.LoginUser; a refused one leaves everything as it was.
    /// </summary>
    public class uc_Exchange : UserControl
    {
        TextBox tx_Code = new TextBox() { Location = new Point(20, 80), Width = 260 };
        Button bt_Exchange = new Button() { Location = new Point(20, 116), AutoSize = true };

        public uc_Exchange()
        {
            Size = new Size(480, 200);
            bt_Exchange.Text = Properties.Resources.lb_Exchange;
            bt_Exchange.Click += new EventHandler(bt_Exchange_Click);
            Button bt_Back = new Button() { Text = Properties.Resources.btn_Back, Location = new Point(180, 116), AutoSize = true };
            bt_Back.Click += delegate { this.Dispose(); };
            Controls.AddRange(new Control[] {
                new Label() { Text = Properties.Resources.lb_ExchangeMessage, Location = new Point(20, 20), AutoSize = true },
                new Label() { Text = Properties.Resources.txt_ExchangeRequest, Location = new Point(20, 54), AutoSize = true },
                tx_Code, bt_Exchange, bt_Back });
            // The service object is shared, so the handler is removed on Dispose. Removing with a
            // new delegate works because delegates for the same method and target compare equal.
            Constant.interfaceService.ExchangeCodeCompleted += new ExchangeCodeCompletedEventHandler(interfaceService_ExchangeCodeCompleted);
            this.Disposed += delegate { Constant.interfaceService.ExchangeCodeCompleted -= new ExchangeCodeCompletedEventHandler(interfaceService_ExchangeCodeCompleted); };
        }

        void bt_Exchange_Click(object sender, EventArgs e)
        {
            // A blank code, or one of only spaces, sends nothing and leaves the button enabled.
            if (tx_Code.Text.Trim().Length == 0) return;
            bt_Exchange.Enabled = false;
            Constant.interfaceService.ExchangeCodeAsync(tx_Code.Text.Trim(), this);
        }

        void interfaceService_ExchangeCodeCompleted(object sender, ExchangeCodeCompletedEventArgs e)
        {
            // Completions started by other callers carry a different user state and are skipped.
            // The button is enabled again on both success and failure.
            if (e.UserState != this) return;
            bt_Exchange.Enabled = true;
            if (e.Error != null || e.Result == null)
            {
                MessageBox.Show(Properties.Resources.txt_ExchangeError);
                return;
            }
            Constant.LoginUser = e.Result;
            MessageBox.Show(Properties.Resources.txt_ExchangeOK);
        }
    }
}
