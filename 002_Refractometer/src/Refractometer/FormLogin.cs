/*
 * A login window with two full-size views that take turns: the login panel and an account group
 * used for registering or resetting a password. isRegister records which of the two the account
 * group is serving. It is read both when a verification code is requested and when the form is
 * submitted. A successful login that has not passed its trial end copies the admin flag and shows
 * a loading notice. The form then hides itself and opens the main window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Globalization;
using Refractometer.GlobalClass;
using Refractometer.Views;

namespace Refractometer
{
    /// <summary>
    /// 登录窗体:登录(试用期已结束的账号不能登录)、注册账号、忘记密码;登录成功后打开主窗体
    /// </summary>
    public class FormLogin : BaseForm
    {
        //true:注册账号,false:忘记密码
        private bool isRegister;

        public FormLogin()
        {
            InitializeComponent();
            // Runs in the constructor, so it has already happened before any handler below calls
            // the helper.
            RefractometerHelper.Init();
        }

        private void btn_Login_Click(object sender, EventArgs e)
        {
            string account = tb_Account.Text.Trim();
            // The account is trimmed but the password is compared as typed, so a password of
            // spaces counts as entered.
            if (account == "" || tb_Password.Text == "")
            {
                ShowMessage("请输入账号和密码");
                return;
            }
            // On failure the server's message is shown as is. On success, expirationTime may be
            // null, which means no trial end.
            if (!RefractometerHelper.PostLogin(account, tb_Password.Text, out string message, out DateTime? expirationTime))
            {
                ShowMessage(message);
                return;
            }
            //试用期已结束
            if (expirationTime.HasValue && expirationTime.Value < DateTime.Now)
            {
                // The server accepted the login, but an expiration earlier than the local clock
                // still blocks it. The time is shown to the minute.
                ShowMessage(string.Format(MultiLanguage.ToMultiLanguage("试用期已于{0}结束，无法登录"), expirationTime.Value.ToString("yyyy-MM-dd HH:mm")));
                return;
            }
            // Reads GlobalParaMeter.userinfo, so that record must already hold the logged-in user
            // once PostLogin has succeeded.
            GlobalParaMeter.IsAdmin = GlobalParaMeter.userinfo.is_admin;
            //主窗体加载完成后关闭加载提示
            ShowLoading(this, "加载中");
            // The form is hidden, not closed, so this instance stays alive while the main window
            // runs.
            Hide();
            new FormMother().Show();
        }

        /// <summary>
        /// Switches to the account view in register or reset mode and clears input left from an
        /// earlier attempt. Enter then submits instead of logging in.
        /// </summary>
        private void ShowAccountPanel(bool register)
        {
            isRegister = register;
            grp_Account.Text = MultiLanguage.ToMultiLanguage(register ? "注册账号" : "忘记密码");
            tb_Target.Text = tb_Code.Text = tb_NewPassword.Text = "";
            pnl_Login.Visible = false;
            grp_Account.Visible = true;
            AcceptButton = btn_Submit;
        }

        private void lnk_Register_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowAccountPanel(true);
        }

        private void lnk_Forget_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowAccountPanel(false);
        }

        private void btn_Back_Click(object sender, EventArgs e)
        {
            grp_Account.Visible = false;
            pnl_Login.Visible = true;
            AcceptButton = btn_Login;
        }

        private void btn_GetCode_Click(object sender, EventArgs e)
        {
            string target = tb_Target.Text.Trim();
            bool ok;
            string message;
            // The phone check comes first, so a value that passes both checks goes by SMS. Each of
            // the four helper calls depends on the mode and on the type of target.
            if (RefractometerHelper.IsMobilePhone(target))
            {
                ok = isRegister ? RefractometerHelper.GetSmsVerificationCodeForRegister(target, out message) : RefractometerHelper.GetSmsVerificationCodeForResetPassword(target, out message);
            }
            else if (RefractometerHelper.IsMail(target))
            {
                ok = isRegister ? RefractometerHelper.GetMailVerificationCodeForRegister(target, out message) : RefractometerHelper.GetMailVerificationCodeForResetPassword(target, out message);
            }
            else
            {
                ShowMessage("请输入正确的手机号或邮箱");
                return;
            }
            // The helper's own message is shown only when sending fails.
            ShowMessage(ok ? "验证码已发送" : message);
        }

        /// <summary>
        /// Checks run in order: target format, code present, then password strength. Only then is
        /// the server called. Registration uses one call for phone and mail, while a reset picks
        /// its call by isPhone.
        /// </summary>
        private void btn_Submit_Click(object sender, EventArgs e)
        {
            string target = tb_Target.Text.Trim();
            bool isPhone = RefractometerHelper.IsMobilePhone(target);
            if (!isPhone && !RefractometerHelper.IsMail(target))
            {
                ShowMessage("请输入正确的手机号或邮箱");
                return;
            }
            if (tb_Code.Text.Trim() == "")
            {
                ShowMessage("请输入验证码");
                return;
            }
            if (!RefractometerHelper.ValidatePassword(tb_NewPassword.Text))
            {
                ShowMessage("密码须包含大写字母、小写字母、数字、符号中的至少两种");
                return;
            }
            bool ok;
            string message;
            if (isRegister)
                ok = RefractometerHelper.PostRegister(target, tb_Code.Text.Trim(), tb_NewPassword.Text, out message);
            else if (isPhone)
                ok = RefractometerHelper.PutResetPasswordByPhone(target, tb_Code.Text.Trim(), tb_NewPassword.Text, out message);
            else
                ok = RefractometerHelper.PutResetPasswordByEmail(target, tb_Code.Text.Trim(), tb_NewPassword.Text, out message);
            if (!ok)
            {
                ShowMessage(message);
                return;
            }
            ShowMessage(isRegister ? "注册成功" : "密码已重置");
            // The account box is prefilled with the registered or reset target, and the old
            // password is cleared, ready for a fresh login.
            tb_Account.Text = target;
            tb_Password.Text = "";
            // Reuses the back handler to show the login panel again and make the login button the
            // Enter target once more.
            btn_Back_Click(sender, e);
        }

        #region 窗体设计器生成的代码
        private Panel pnl_Login;
        private Label lb_Title;
        private Label lb_Account;
        private TextBox tb_Account;
        private Label lb_Password;
        private TextBox tb_Password;
        private Button btn_Login;
        private LinkLabel lnk_Register;
        private LinkLabel lnk_Forget;
        private GroupBox grp_Account;
        private Label lb_Target;
        private TextBox tb_Target;
        private Label lb_Code;
        private TextBox tb_Code;
        private Button btn_GetCode;
        private Label lb_NewPassword;
        private TextBox tb_NewPassword;
        private Button btn_Submit;
        private Button btn_Back;

        /// <summary>
        /// Both the login panel and the account group fill the whole window. The group starts
        /// hidden, and the handlers above switch between the two by setting Visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_Login = new Panel();
            this.lb_Title = new Label();
            this.lb_Account = new Label();
            this.tb_Account = new TextBox();
            this.lb_Password = new Label();
            this.tb_Password = new TextBox();
            this.btn_Login = new Button();
            this.lnk_Register = new LinkLabel();
            this.lnk_Forget = new LinkLabel();
            this.grp_Account = new GroupBox();
            this.lb_Target = new Label();
            this.tb_Target = new TextBox();
            this.lb_Code = new Label();
            this.tb_Code = new TextBox();
            this.btn_GetCode = new Button();
            this.lb_NewPassword = new Label();
            this.tb_NewPassword = new TextBox();
            this.btn_Submit = new Button();
            this.btn_Back = new Button();
            this.pnl_Login.SuspendLayout();
            this.grp_Account.SuspendLayout();
            this.SuspendLayout();
            // pnl_Login
            this.pnl_Login.Controls.AddRange(new Control[] { this.lb_Title, this.lb_Account, this.tb_Account, this.lb_Password, this.tb_Password, this.btn_Login, this.lnk_Register, this.lnk_Forget });
            this.pnl_Login.Dock = DockStyle.Fill;
            this.pnl_Login.Name = "pnl_Login";
            this.lb_Title.Font = new Font(this.Font.FontFamily, 16F, FontStyle.Bold);
            this.lb_Title.Location = new Point(20, 20);
            this.lb_Title.Name = "lb_Title";
            this.lb_Title.Size = new Size(360, 36);
            this.lb_Title.Text = "折光仪";
            this.lb_Title.TextAlign = ContentAlignment.MiddleCenter;
            this.lb_Account.Location = new Point(30, 80);
            this.lb_Account.Name = "lb_Account";
            this.lb_Account.Size = new Size(90, 24);
            this.lb_Account.Text = "账号";
            this.lb_Account.TextAlign = ContentAlignment.MiddleRight;
            this.tb_Account.Location = new Point(130, 80);
            this.tb_Account.Name = "tb_Account";
            this.tb_Account.Size = new Size(220, 24);
            this.lb_Password.Location = new Point(30, 120);
            this.lb_Password.Name = "lb_Password";
            this.lb_Password.Size = new Size(90, 24);
            this.lb_Password.Text = "密码";
            this.lb_Password.TextAlign = ContentAlignment.MiddleRight;
            this.tb_Password.Location = new Point(130, 120);
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.Size = new Size(220, 24);
            this.tb_Password.UseSystemPasswordChar = true;
            this.btn_Login.Location = new Point(130, 165);
            this.btn_Login.Name = "btn_Login";
            this.btn_Login.Size = new Size(220, 32);
            this.btn_Login.Text = "登录";
            this.btn_Login.Click += new EventHandler(this.btn_Login_Click);
            this.lnk_Register.Location = new Point(130, 210);
            this.lnk_Register.Name = "lnk_Register";
            this.lnk_Register.Size = new Size(105, 22);
            this.lnk_Register.Text = "注册账号";
            this.lnk_Register.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnk_Register_LinkClicked);
            this.lnk_Forget.Location = new Point(245, 210);
            this.lnk_Forget.Name = "lnk_Forget";
            this.lnk_Forget.Size = new Size(105, 22);
            this.lnk_Forget.Text = "忘记密码";
            this.lnk_Forget.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnk_Forget_LinkClicked);
            // grp_Account
            this.grp_Account.Controls.AddRange(new Control[] { this.lb_Target, this.tb_Target, this.lb_Code, this.tb_Code, this.btn_GetCode, this.lb_NewPassword, this.tb_NewPassword, this.btn_Submit, this.btn_Back });
            this.grp_Account.Dock = DockStyle.Fill;
            this.grp_Account.Name = "grp_Account";
            this.grp_Account.Text = "注册账号";
            this.grp_Account.Visible = false;
            this.lb_Target.Location = new Point(10, 40);
            this.lb_Target.Name = "lb_Target";
            this.lb_Target.Size = new Size(110, 24);
            this.lb_Target.Text = "手机号/邮箱";
            this.lb_Target.TextAlign = ContentAlignment.MiddleRight;
            this.tb_Target.Location = new Point(130, 40);
            this.tb_Target.Name = "tb_Target";
            this.tb_Target.Size = new Size(220, 24);
            this.lb_Code.Location = new Point(10, 80);
            this.lb_Code.Name = "lb_Code";
            this.lb_Code.Size = new Size(110, 24);
            this.lb_Code.Text = "验证码";
            this.lb_Code.TextAlign = ContentAlignment.MiddleRight;
            this.tb_Code.Location = new Point(130, 80);
            this.tb_Code.Name = "tb_Code";
            this.tb_Code.Size = new Size(100, 24);
            this.btn_GetCode.Location = new Point(240, 78);
            this.btn_GetCode.Name = "btn_GetCode";
            this.btn_GetCode.Size = new Size(110, 28);
            this.btn_GetCode.Text = "获取验证码";
            this.btn_GetCode.Click += new EventHandler(this.btn_GetCode_Click);
            this.lb_NewPassword.Location = new Point(10, 120);
            this.lb_NewPassword.Name = "lb_NewPassword";
            this.lb_NewPassword.Size = new Size(110, 24);
            this.lb_NewPassword.Text = "密码";
            this.lb_NewPassword.TextAlign = ContentAlignment.MiddleRight;
            this.tb_NewPassword.Location = new Point(130, 120);
            this.tb_NewPassword.Name = "tb_NewPassword";
            this.tb_NewPassword.Size = new Size(220, 24);
            this.tb_NewPassword.UseSystemPasswordChar = true;
            this.btn_Submit.Location = new Point(130, 165);
            this.btn_Submit.Name = "btn_Submit";
            this.btn_Submit.Size = new Size(105, 32);
            this.btn_Submit.Text = "确定";
            this.btn_Submit.Click += new EventHandler(this.btn_Submit_Click);
            this.btn_Back.Location = new Point(245, 165);
            this.btn_Back.Name = "btn_Back";
            this.btn_Back.Size = new Size(105, 32);
            this.btn_Back.Text = "返回";
            this.btn_Back.Click += new EventHandler(this.btn_Back_Click);
            // FormLogin
            this.AcceptButton = this.btn_Login;
            this.ClientSize = new Size(400, 260);
            this.Controls.Add(this.grp_Account);
            this.Controls.Add(this.pnl_Login);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.pnl_Login.ResumeLayout(false);
            this.pnl_Login.PerformLayout();
            this.grp_Account.ResumeLayout(false);
            this.grp_Account.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
