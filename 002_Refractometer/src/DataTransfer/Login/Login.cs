/*
 * A borderless login window that takes a username and password and sends them to a web service
 * without blocking the UI. Each text box shows placeholder text stored in its Tag, and every check
 * compares Text with Tag to tell placeholder from real input. A successful CheckUserLoginCompleted
 * callback saves or clears the remembered credentials in sys_Parameter, stores the result in
 * Constant.LoginUser and closes the dialog with OK. The language combo box switches the thread and
 * resource culture and re-applies all texts.
 */
using DataClass;
using DataTransfer.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace DataTransfer.Login
{
    public class Login : Form
    {
        /// <summary>
        /// Toggled by img_password_Click; while true, tx_Enter leaves the password box unmasked.
        /// </summary>
        private bool isShowPassword;

        /// <summary>
        /// True between a left mouse press and release on the form; while set, mouse moves drag the
        /// window.
        /// </summary>
        private bool m_bMoveWindow;

        /// <summary>
        /// Cursor position in client coordinates at mouse down, used as the drag anchor.
        /// </summary>
        private Point m_WindowOldPt;

        private IContainer components;

        private TextBox tx_Username;

        private TextBox tx_Password;

        private CheckBox ck_RememberPass;

        private LinkLabel lk_Rigister;

        private LinkLabel lk_forgotPass;

        private Button bt_Login;

        private Button bt_min;

        private Button bt_close;

        private Button bt_about;

        private Label label2;

        private Label label3;

        private PictureBox pictureBox1;

        private ComboBox cb_Lang;

        private PictureBox img_password;

        /// <summary>
        /// Passed through to CheckUserLoginAsync; the value 3 also makes Login_Load lock the
        /// username to "DemoOperator".
        /// </summary>
        private int m_loginType = 2;

        /// <summary>
        /// initText runs with force first so both boxes start with their placeholders. Setting
        /// SelectedIndex fires cb_Lang_SelectedIndexChanged, which is already attached by
        /// InitializeComponent. Because the mapped culture equals Constant.CultureName, that
        /// handler only saves the language and skips the re-localization. A null or unlisted
        /// culture leaves the combo box with no selection.
        /// </summary>
        public Login(int loginType)
        {
            this.m_loginType = loginType;
            this.InitializeComponent();
            this.initText(true);
            this.label3.Text = "BASIC";
            string cultureName = Constant.CultureName;
            if (cultureName != null)
            {
                // The index for each culture must match the Items order built in
                // InitializeComponent and the mapping in cb_Lang_SelectedIndexChanged.
                switch (cultureName)
                {
                    case "en-US":
                        this.cb_Lang.SelectedIndex = 0;
                        return;

                    case "zh-CN":
                        this.cb_Lang.SelectedIndex = 1;
                        return;

                    case "de-DE":
                        this.cb_Lang.SelectedIndex = 2;
                        return;

                    case "fr-FR":
                        this.cb_Lang.SelectedIndex = 3;
                        return;

                    case "it-IT":
                        this.cb_Lang.SelectedIndex = 4;
                        return;

                    case "es-ES":
                        this.cb_Lang.SelectedIndex = 5;
                        return;

                    case "nl-NL":
                        this.cb_Lang.SelectedIndex = 6;
                        return;
                }
            }
        }

        /// <summary>
        /// With isForce false, only a box still showing the old placeholder gets the new one, so
        /// typed input survives a language switch. For example, a typed username "abc" is kept,
        /// while a password box still showing the old-language prompt is replaced.
        /// </summary>
        private void initText(bool isForce)
        {
            this.lk_Rigister.Text = Resources.txt_RegisterUser;
            this.lk_forgotPass.Text = Resources.txt_ForgotPassword;
            this.ck_RememberPass.Text = Resources.txt_RememberPassword;
            // This comparison must come before the Tag is overwritten, because it needs the
            // placeholder of the previous language.
            if (isForce || this.tx_Password.Tag.ToString().Equals(this.tx_Password.Text))
            {
                this.tx_Password.Text = Resources.txt_PleaseEnterPassword;
            }
            this.tx_Password.Tag = Resources.txt_PleaseEnterPassword;
            if (isForce || this.tx_Username.Tag.ToString().Equals(this.tx_Username.Text))
            {
                this.tx_Username.Text = Resources.txt_PleaseEnterUsername;
            }
            this.tx_Username.Tag = Resources.txt_PleaseEnterUsername;
            this.Text = Resources.btn_Login;
            this.bt_Login.Text = Resources.btn_Login;
        }

        private void Login_Load(object sender, EventArgs e)
        {
            // The handler is attached to the shared Constant.interfaceService, so completions of
            // CheckUserLoginAsync arrive in interfaceService_CheckUserLoginCompleted.
            Constant.interfaceService.CheckUserLoginCompleted += new WebReference.CheckUserLoginCompletedEventHandler(this.interfaceService_CheckUserLoginCompleted);
            this.ck_RememberPass.Checked = sys_Parameter.isRemember;
            if (m_loginType == 3)
            {
                // tx_Enter is called first to clear the placeholder and set the normal text color
                // before the real value is written. For the password box it also applies the
                // masking.
                tx_Enter(tx_Username, null);
                tx_Username.Text = "DemoOperator";
                tx_Username.Enabled = false;
                lk_forgotPass.Visible = lk_Rigister.Visible = false;
                if (sys_Parameter.bAutoLogin)
                {
                    // If the saved name matches the demo account, its saved password is refilled.
                    // Otherwise the saved credentials are replaced by the demo name and an empty
                    // password.
                    if (sys_Parameter.UserName.CompareTo("DemoOperator") == 0)
                    {
                        if (sys_Parameter.UserPass != "")
                        {
                            tx_Enter(tx_Password, null);
                            tx_Password.Text = sys_Parameter.UserPass;
                        }
                    }
                    else
                    {
                        sys_Parameter.UserName = "DemoOperator";
                        sys_Parameter.UserPass = "";
                    }
                }
            }
            else if (sys_Parameter.bAutoLogin)
            {
                // An empty saved field leaves that box showing its placeholder.
                if (sys_Parameter.UserName != "")
                {
                    this.tx_Enter(this.tx_Username, null);
                    this.tx_Username.Text = sys_Parameter.UserName;
                }
                if (sys_Parameter.UserPass != "")
                {
                    this.tx_Enter(this.tx_Password, null);
                    this.tx_Password.Text = sys_Parameter.UserPass;
                }
            }
        }

        /// <summary>
        /// Acts only while the box shows its placeholder. The password box is found by its Name
        /// string and masked or unmasked according to isShowPassword.
        /// </summary>
        private void tx_Enter(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (textBox.Tag.ToString().Equals(textBox.Text))
            {
                if (textBox.Name == "tx_Password")
                {
                    if (!this.isShowPassword)
                    {
                        textBox.PasswordChar = '*';
                    }
                    else
                    {
                        textBox.PasswordChar = '\0';
                    }
                }
                textBox.Text = "";
                textBox.ForeColor = SystemColors.WindowText;
            }
        }

        private void tx_Leave(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            string s = textBox.Tag.ToString();
            // Unmasking first keeps the restored placeholder readable in the password box. The
            // grey ControlLight color marks it as a prompt rather than input.
            if (string.IsNullOrEmpty(textBox.Text))
            {
                textBox.PasswordChar = '\0';
                textBox.Text = s;
                textBox.ForeColor = SystemColors.ControlLight;
            }
        }

        private void bt_minimiz_Click(object sender, EventArgs e)
        {
            base.WindowState = FormWindowState.Minimized;
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void bt_Login_Click(object sender, EventArgs e)
        {
            // Because the checks compare Text with Tag, typing text identical to the placeholder
            // counts as no input.
            if (string.IsNullOrEmpty(this.tx_Username.Text) || this.tx_Username.Tag.ToString().Equals(this.tx_Username.Text))
            {
                MessageBox.Show(Resources.lb_UnameNotify);
                this.tx_Username.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.tx_Password.Text) || this.tx_Password.Tag.ToString().Equals(this.tx_Password.Text))
            {
                MessageBox.Show(Resources.lb_PassNotify);
                this.tx_Password.Focus();
                return;
            }
            // The button stays disabled until the completion handler re-enables it on failure.
            // This also stops tx_Password_KeyUp from sending a second request.
            Constant.interfaceService.CheckUserLoginAsync(this.tx_Username.Text, this.tx_Password.Text, m_loginType);
            this.bt_Login.Text = Resources.btn_Loginning;
            this.bt_Login.Enabled = false;
        }

        private void interfaceService_CheckUserLoginCompleted(object sender, WebReference.CheckUserLoginCompletedEventArgs e)
        {
            // Success requires both no error and a non-null result. Anything else falls through to
            // the error message.
            if (e.Error == null && e.Result != null)
            {
                if (this.ck_RememberPass.Checked)
                {
                    // A checked box stores the typed name and password and turns on auto login for
                    // the next Login_Load. An unchecked box clears them.
                    sys_Parameter.isRemember = true;
                    sys_Parameter.bAutoLogin = true;
                    sys_Parameter.UserName = this.tx_Username.Text;
                    sys_Parameter.UserPass = this.tx_Password.Text;
                }
                else
                {
                    sys_Parameter.isRemember = false;
                    sys_Parameter.bAutoLogin = false;
                    sys_Parameter.UserName = "";
                    sys_Parameter.UserPass = "";
                }
                Constant.LoginUser = e.Result;
                // Setting DialogResult on a modal form closes it and returns OK to the caller.
                this.DialogResult = DialogResult.OK;
                return;
            }
            MessageBox.Show(Resources.Err_Login);
            this.bt_Login.Text = Resources.btn_Login;
            this.bt_Login.Enabled = true;
        }

        public void closeWindow()
        {
            // Ends the dialog with the same OK result as a successful login.
            this.DialogResult = DialogResult.OK;
        }

        private void lk_forgotPass_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each click adds a new overlay sized to the whole form to Controls. BringToFront puts
            // it above the login controls.
            uc_Forgotpass uc_Forgotpass = new uc_Forgotpass(base.Size.Width, base.Size.Height);
            base.Controls.Add(uc_Forgotpass);
            uc_Forgotpass.BringToFront();
            uc_Forgotpass.setControlIn(true);
        }

        private void lk_Rigister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Works like the forgot-password link: a new form-sized overlay is added and raised
            // above every other control on each click.
            uc_Register uc_Register = new uc_Register(base.Size.Width, base.Size.Height);
            base.Controls.Add(uc_Register);
            uc_Register.BringToFront();
            uc_Register.setControlIn(true);
        }

        private void p_Title_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ((Control)sender).Cursor = Cursors.SizeAll;
                this.m_bMoveWindow = true;
                // The anchor is in client coordinates, so later moves compare positions relative
                // to the form.
                this.m_WindowOldPt = new Point(e.X, e.Y);
            }
        }

        private void p_Title_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.m_bMoveWindow)
            {
                // The form shifts by the cursor's offset from the anchor. For example, anchor
                // (100,50) and cursor (110,45) move the window by (+10,-5), which puts the cursor
                // back at (100,50) relative to the form.
                Point location = base.Location;
                location.X += e.X - this.m_WindowOldPt.X;
                location.Y += e.Y - this.m_WindowOldPt.Y;
                base.Location = location;
            }
        }

        private void p_Title_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ((Control)sender).Cursor = Cursors.Default;
                this.m_bMoveWindow = false;
            }
        }

        private void bt_about_Click(object sender, EventArgs e)
        {
            // A half-transparent black form the size of the login window serves as a modal
            // backdrop. Its Shown event opens the About dialog on top of it.
            Form form = new Form
            {
                BackColor = Color.Black,
                Opacity = 0.5,
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.CenterParent,
                Size = this.Size,
                ShowInTaskbar = false,
                Tag = true
            };
            form.Shown += new EventHandler(this.frm_Shown);
            form.ShowDialog(this);
        }

        private void frm_Shown(object sender, EventArgs e)
        {
            // The backdrop is kept in the About dialog's Tag so frm_FormClosed can find and close
            // it.
            FormAboutDialog formAboutDialog = new FormAboutDialog
            {
                Tag = sender
            };
            formAboutDialog.FormClosed += new FormClosedEventHandler(this.frm_FormClosed);
            formAboutDialog.ShowDialog(this);
        }

        private void frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the backdrop ends the ShowDialog call in bt_about_Click, returning control
            // to the login window.
            Form form = (Form)((Form)sender).Tag;
            form.Tag = false;
            form.Close();
        }

        private void tx_Username_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Moving focus raises tx_Enter on the password box, which clears its placeholder.
                this.tx_Password.Focus();
            }
        }

        private void tx_Password_KeyUp(object sender, KeyEventArgs e)
        {
            // Submits only while the button is enabled, so pressing Enter during a pending request
            // does nothing.
            if (e.KeyCode == Keys.Return && this.bt_Login.Enabled)
            {
                this.bt_Login_Click(sender, e);
            }
        }

        private void cb_Lang_SelectedIndexChanged(object sender, EventArgs e)
        {
            // en-US is the fallback when SelectedIndex is -1 or outside the listed range.
            string cultureName = "en-US";
            switch (this.cb_Lang.SelectedIndex)
            {
                case 0:
                    cultureName = "en-US";
                    break;
                case 1:
                    cultureName = "zh-CN";
                    break;
                case 2:
                    cultureName = "de-DE";
                    break;
                case 3:
                    cultureName = "fr-FR";
                    break;
                case 4:
                    cultureName = "it-IT";
                    break;
                case 5:
                    cultureName = "es-ES";
                    break;
                case 6:
                    cultureName = "nl-NL";
                    break;
            }
            if (!cultureName.Equals(sys_Parameter.Language))
            {
                sys_Parameter.Language = cultureName;
            }
            // The culture switch runs only on an actual change. Setting the thread culture and
            // Resources.Culture before initText(false) makes the resource lookups return the new
            // language.
            if (!cultureName.Equals(Constant.CultureName))
            {
                Constant.CultureName = cultureName;
                CultureInfo cultureInfo = new CultureInfo(Constant.CultureName);
                Thread.CurrentThread.CurrentCulture = cultureInfo;
                Resources.Culture = cultureInfo;
                this.initText(false);
                // The default record name is re-read from resources only while it is still the
                // default, so a name the user chose is kept.
                if (Constant.isDefaultDataName)
                {
                    Constant.currentSaveDataName = Resources.txt_NewRecord;
                }
            }
        }

        private void img_password_Click(object sender, EventArgs e)
        {
            this.isShowPassword = !this.isShowPassword;
            if (this.isShowPassword)
            {
                this.tx_Password.PasswordChar = '\0';
                this.img_password.Image = Resources.密码_显示;
                return;
            }
            // Hiding masks the box again only if it holds real input; a placeholder stays
            // readable.
            if (!this.tx_Password.Tag.ToString().Equals(this.tx_Password.Text))
            {
                this.tx_Password.PasswordChar = '*';
            }
            this.img_password.Image = Resources.密码_隐藏;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                // components holds designer-created components that need disposing along with the
                // form.
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lk_Rigister = new System.Windows.Forms.LinkLabel();
            this.lk_forgotPass = new System.Windows.Forms.LinkLabel();
            this.bt_Login = new System.Windows.Forms.Button();
            this.ck_RememberPass = new System.Windows.Forms.CheckBox();
            this.tx_Password = new System.Windows.Forms.TextBox();
            this.tx_Username = new System.Windows.Forms.TextBox();
            this.bt_min = new System.Windows.Forms.Button();
            this.bt_close = new System.Windows.Forms.Button();
            this.bt_about = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cb_Lang = new System.Windows.Forms.ComboBox();
            this.img_password = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_password)).BeginInit();
            this.SuspendLayout();
            // 
            // lk_Rigister
            // 
            this.lk_Rigister.AutoSize = true;
            this.lk_Rigister.Location = new System.Drawing.Point(882, 494);
            this.lk_Rigister.Name = "lk_Rigister";
            this.lk_Rigister.Size = new System.Drawing.Size(53, 12);
            this.lk_Rigister.TabIndex = 8;
            this.lk_Rigister.TabStop = true;
            this.lk_Rigister.Text = "Register";
            this.lk_Rigister.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lk_Rigister_LinkClicked);
            // 
            // lk_forgotPass
            // 
            this.lk_forgotPass.AutoSize = true;
            this.lk_forgotPass.Location = new System.Drawing.Point(882, 475);
            this.lk_forgotPass.Name = "lk_forgotPass";
            this.lk_forgotPass.Size = new System.Drawing.Size(41, 12);
            this.lk_forgotPass.TabIndex = 7;
            this.lk_forgotPass.TabStop = true;
            this.lk_forgotPass.Text = "Forget";
            this.lk_forgotPass.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lk_forgotPass_LinkClicked);
            // 
            // bt_Login
            // 
            this.bt_Login.BackColor = System.Drawing.Color.DimGray;
            this.bt_Login.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Login.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_Login.ForeColor = System.Drawing.Color.White;
            this.bt_Login.Location = new System.Drawing.Point(884, 516);
            this.bt_Login.Name = "bt_Login";
            this.bt_Login.Size = new System.Drawing.Size(190, 31);
            this.bt_Login.TabIndex = 6;
            this.bt_Login.Text = global::DataTransfer.Properties.Resources.btn_Login;
            this.bt_Login.UseVisualStyleBackColor = false;
            this.bt_Login.Click += new System.EventHandler(this.bt_Login_Click);
            // 
            // ck_RememberPass
            // 
            this.ck_RememberPass.AutoSize = true;
            this.ck_RememberPass.Location = new System.Drawing.Point(884, 454);
            this.ck_RememberPass.Name = "ck_RememberPass";
            this.ck_RememberPass.Size = new System.Drawing.Size(150, 16);
            this.ck_RememberPass.TabIndex = 5;
            this.ck_RememberPass.Text = global::DataTransfer.Properties.Resources.txt_RememberPassword;
            this.ck_RememberPass.UseVisualStyleBackColor = true;
            // 
            // tx_Password
            // 
            this.tx_Password.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tx_Password.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.tx_Password.Location = new System.Drawing.Point(884, 410);
            this.tx_Password.Name = "tx_Password";
            this.tx_Password.Size = new System.Drawing.Size(190, 29);
            this.tx_Password.TabIndex = 3;
            this.tx_Password.Tag = global::DataTransfer.Properties.Resources.txt_PleaseEnterPassword;
            this.tx_Password.Text = "Password.";
            this.tx_Password.Enter += new System.EventHandler(this.tx_Enter);
            this.tx_Password.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tx_Password_KeyUp);
            this.tx_Password.Leave += new System.EventHandler(this.tx_Leave);
            // 
            // tx_Username
            // 
            this.tx_Username.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tx_Username.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.tx_Username.Location = new System.Drawing.Point(884, 375);
            this.tx_Username.Name = "tx_Username";
            this.tx_Username.Size = new System.Drawing.Size(190, 29);
            this.tx_Username.TabIndex = 0;
            this.tx_Username.Tag = global::DataTransfer.Properties.Resources.txt_PleaseEnterUsername;
            this.tx_Username.Text = "Username.";
            this.tx_Username.Enter += new System.EventHandler(this.tx_Enter);
            this.tx_Username.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tx_Username_KeyUp);
            this.tx_Username.Leave += new System.EventHandler(this.tx_Leave);
            // 
            // bt_min
            // 
            this.bt_min.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_min.BackColor = System.Drawing.Color.Transparent;
            this.bt_min.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_min.FlatAppearance.BorderSize = 0;
            this.bt_min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_min.ForeColor = System.Drawing.Color.Black;
            this.bt_min.Image = global::DataTransfer.Properties.Resources.最小化_黑色;
            this.bt_min.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bt_min.Location = new System.Drawing.Point(1041, 0);
            this.bt_min.Name = "bt_min";
            this.bt_min.Size = new System.Drawing.Size(26, 26);
            this.bt_min.TabIndex = 4;
            this.bt_min.UseVisualStyleBackColor = false;
            this.bt_min.Click += new System.EventHandler(this.bt_minimiz_Click);
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_close.BackColor = System.Drawing.Color.Transparent;
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.ForeColor = System.Drawing.Color.Black;
            this.bt_close.Image = global::DataTransfer.Properties.Resources.关闭_黑色;
            this.bt_close.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bt_close.Location = new System.Drawing.Point(1068, 0);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(26, 26);
            this.bt_close.TabIndex = 3;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // bt_about
            // 
            this.bt_about.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_about.BackColor = System.Drawing.Color.Transparent;
            this.bt_about.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_about.FlatAppearance.BorderSize = 0;
            this.bt_about.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_about.ForeColor = System.Drawing.Color.Black;
            this.bt_about.Image = global::DataTransfer.Properties.Resources.问号_黑色;
            this.bt_about.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bt_about.Location = new System.Drawing.Point(1014, 0);
            this.bt_about.Name = "bt_about";
            this.bt_about.Size = new System.Drawing.Size(26, 26);
            this.bt_about.TabIndex = 5;
            this.bt_about.UseVisualStyleBackColor = false;
            this.bt_about.Visible = false;
            this.bt_about.Click += new System.EventHandler(this.bt_about_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 32.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(16, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(387, 104);
            this.label2.TabIndex = 6;
            this.label2.Text = "Refractometer\r\nMeasuringSoftware";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 32.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(16, 144);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 52);
            this.label3.TabIndex = 7;
            this.label3.Text = "PRO";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::DataTransfer.Properties.Resources.logo;
            this.pictureBox1.Location = new System.Drawing.Point(670, 32);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(404, 113);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // cb_Lang
            // 
            this.cb_Lang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Lang.FormattingEnabled = true;
            this.cb_Lang.Items.AddRange(new object[] {
            "English",
            "中文",
            "Deutsch",
            "Français",
            "Italiano",
            "Español",
            "Nederlands"});
            this.cb_Lang.Location = new System.Drawing.Point(914, 5);
            this.cb_Lang.Name = "cb_Lang";
            this.cb_Lang.Size = new System.Drawing.Size(93, 20);
            this.cb_Lang.TabIndex = 21;
            this.cb_Lang.SelectedIndexChanged += new System.EventHandler(this.cb_Lang_SelectedIndexChanged);
            // 
            // img_password
            // 
            this.img_password.Image = global::DataTransfer.Properties.Resources.密码_隐藏;
            this.img_password.Location = new System.Drawing.Point(1049, 413);
            this.img_password.Name = "img_password";
            this.img_password.Size = new System.Drawing.Size(24, 24);
            this.img_password.TabIndex = 22;
            this.img_password.TabStop = false;
            this.img_password.Click += new System.EventHandler(this.img_password_Click);
            // 
            // Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::DataTransfer.Properties.Resources.Login背景;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.img_password);
            this.Controls.Add(this.cb_Lang);
            this.Controls.Add(this.lk_Rigister);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lk_forgotPass);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.bt_Login);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ck_RememberPass);
            this.Controls.Add(this.bt_about);
            this.Controls.Add(this.tx_Password);
            this.Controls.Add(this.bt_min);
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.tx_Username);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = global::DataTransfer.Properties.Resources.bitbug_favicon;
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.Load += new System.EventHandler(this.Login_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_Title_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.p_Title_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.p_Title_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_password)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
