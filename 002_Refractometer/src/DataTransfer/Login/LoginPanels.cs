/*
 * Builds the panels that cover the login window for registering an account and for recovering a
 * password, plus the About box. LoginPanel lays its controls out in one column 300 pixels from the
 * right edge. Subclasses call addBox once per field, top to bottom, and then call addButton once.
 * The back link and each successful service call go through setControlIn(false), which disposes
 * the panel, so showing it again takes a new instance. A service exception shows Err_Network and
 * leaves the panel open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DataTransfer.Properties;

namespace DataTransfer.Login
{
    /// <summary>
    /// A panel laid over the whole login window: a column of labelled boxes, one action button and a
    /// link back to the login.
    /// </summary>
    public abstract class LoginPanel : UserControl
    {
        /// <summary>
        /// Top of the next label; each addBox call moves it down 50 pixels, so the four boxes of
        /// uc_Register get labels at 250, 300, 350 and 400 and leave m_Y at 450.
        /// </summary>
        private int m_Y = 250;

        protected LoginPanel(int width, int height, string backText)
        {
            Size = new Size(width, height);
            BackColor = Color.White;
            // Placed from the size passed in, in the same column as the boxes and 60 pixels above
            // the bottom edge.
            LinkLabel back = new LinkLabel { Text = backText, AutoSize = true, Location = new Point(width - 300, height - 60) };
            back.LinkClicked += (s, e) => setControlIn(false);
            Controls.Add(back);
        }

        protected TextBox addBox(string label, bool password)
        {
            Controls.Add(new Label { Text = label, AutoSize = true, Location = new Point(Width - 300, m_Y) });
            // The box sits 18 pixels under its label, inside the 50-pixel row that addBox
            // reserves.
            TextBox box = new TextBox { Location = new Point(Width - 300, m_Y + 18), Width = 190 };
            if (password) box.PasswordChar = '*';
            Controls.Add(box);
            m_Y += 50;
            return box;
        }

        protected void addButton(string text, Action click)
        {
            // Uses m_Y without moving it, so the button goes 10 pixels below the last row, at 460
            // for uc_Register; it belongs after the last addBox call.
            Button bt = new Button { Text = text, Location = new Point(Width - 300, m_Y + 10), Size = new Size(190, 31), BackColor = Color.DimGray, ForeColor = Color.White, FlatStyle = FlatStyle.Flat };
            bt.Click += (s, e) => click();
            Controls.Add(bt);
        }

        /// <summary>
        /// true lays the panel over the window; false takes it away again.
        /// </summary>
        public void setControlIn(bool isIn)
        {
            if (isIn)
            {
                // Moving to the origin lays the panel, at the size given to its constructor, over
                // the window from the top-left corner.
                Location = Point.Empty;
                Visible = true;
            }
            else
            {
                // The panel leaves its parent before it is disposed; after this the instance can't
                // be shown again.
                if (Parent != null) Parent.Controls.Remove(this);
                Dispose();
            }
        }
    }

    /// <summary>
    /// Registers a new account with the web service; the e-mail address is the user name.
    /// </summary>
    public class uc_Register : LoginPanel
    {
        private TextBox tx_Email, tx_Name, tx_Pass, tx_RePass;

        public uc_Register(int width, int height) : base(width, height, Resources.txt_RigisterBack)
        {
            Controls.Add(new Label { Text = Resources.txt_RegisterUser1, AutoSize = true, Location = new Point(width - 300, 220) });
            tx_Email = addBox(Resources.lb_Email, false);
            tx_Name = addBox(Resources.lb_Realname, false);
            tx_Pass = addBox(Resources.lb_Pass, true);
            tx_RePass = addBox(Resources.lb_RePass, true);
            addButton(Resources.btn_Register, register);
        }

        private void register()
        {
            string email = tx_Email.Text.Trim();
            // IndexOf below 1 rejects both a missing '@' (-1) and one in first place (0): "a@b"
            // passes, "@b" fails; addresses of 50 characters or more are refused too.
            if (email.IndexOf('@') < 1 || email.Length >= 50)
            {
                MessageBox.Show(Resources.Err_Email2);
                return;
            }
            // An empty password or one that differs from the repeat stops here; unlike the other
            // fields, the password is not trimmed.
            if (tx_Pass.Text.Length == 0 || tx_Pass.Text != tx_RePass.Text)
            {
                MessageBox.Show(Resources.Err_RePassword);
                return;
            }
            bool ok;
            try
            {
                // The trimmed address goes in as both the first and the fourth argument.
                ok = Constant.interfaceService.RegisterUser(email, tx_Pass.Text, tx_Name.Text.Trim(), email);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                MessageBox.Show(Resources.Err_Network);
                return;
            }
            // The service refuses an address that already has an account.
            MessageBox.Show(ok ? Resources.txt_RegisterOK : Resources.Err_Email2);
            // Only success closes the panel; after a refusal the fields stay filled for another
            // try.
            if (ok) setControlIn(false);
        }
    }

    /// <summary>
    /// Asks the web service to mail the password of the account with the given e-mail address.
    /// </summary>
    public class uc_Forgotpass : LoginPanel
    {
        private TextBox tx_Email;

        public uc_Forgotpass(int width, int height) : base(width, height, Resources.btn_Back)
        {
            tx_Email = addBox(Resources.lb_Email, false);
            addButton(Resources.btn_GetPassword, getPassword);
        }

        private void getPassword()
        {
            bool ok;
            try
            {
                // The address is sent without local checks, so an empty box still reaches the
                // service.
                ok = Constant.interfaceService.GetPassword(tx_Email.Text.Trim());
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                MessageBox.Show(Resources.Err_Network);
                return;
            }
            MessageBox.Show(ok ? Resources.txt_GetpassOK : Resources.Err_Email2);
            if (ok) setControlIn(false);
        }
    }

    /// <summary>
    /// The About box: program name and version.
    /// </summary>
    public class FormAboutDialog : Form
    {
        public FormAboutDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 180);
            Controls.Add(new PictureBox { Image = Resources.logo, SizeMode = PictureBoxSizeMode.Zoom, Bounds = new Rectangle(10, 10, 400, 80) });
            Controls.Add(new Label { Text = "Refractometer MeasuringSoftware BASIC " + GetType().Assembly.GetName().Version, AutoSize = true, Location = new Point(10, 100) });
            // With DialogResult OK the button closes the form when it is shown as a dialog, and
            // AcceptButton lets Enter press it.
            Button ok = new Button { Text = Resources.btn_OK, DialogResult = DialogResult.OK, Location = new Point(320, 140) };
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
