/*
 * Runs the sign-in dialog: on load it fills the title, home page link, version label and last
 * login id, and keeps the Login button enabled only while a login id is typed. A login attempt
 * logs out any current session, makes a new client for WinFmApp.WSUrl.Url, checks that the service
 * answers, then calls Login and acts on the returned update message. Only a signed-in user whose
 * login is not diverted to an update is published to WinFmApp.ClientBizLogic, with the id and
 * service URL saved to ClientConfig. The update paths launch UpdateClient.exe elevated, passing
 * this program's file name and the update URL.
 */
namespace Evrinia.SimpleVC.ClientApp
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Resources;
    using System.Windows.Forms;

    using TorsaRen.Extend;
    using Evrinia.SimpleVC.Model;
    

    public class LoginFm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Button LoginBtn;
        private System.Windows.Forms.TextBox PasswordTb;
        private System.Windows.Forms.TextBox LoginIdTb;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox AutoOpenCb;
        private System.Windows.Forms.Button UserRegBtn;
        private System.Windows.Forms.Button LostPasswordBtn;
        private Label label1;
        private Label label4;
        private Label AppVersionLab;
        private Button CheckUpdateBtn;
        private LinkLabel HomePageLink;
        /// <summary>
        /// Counts Login calls made by this form instance and is never reset; a failed login on the
        /// third or later call closes the dialog.
        /// </summary>
        private int loginCount;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        public LoginFm()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.CancelBtn = new System.Windows.Forms.Button();
            this.LoginBtn = new System.Windows.Forms.Button();
            this.PasswordTb = new System.Windows.Forms.TextBox();
            this.LoginIdTb = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.AutoOpenCb = new System.Windows.Forms.CheckBox();
            this.UserRegBtn = new System.Windows.Forms.Button();
            this.LostPasswordBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.AppVersionLab = new System.Windows.Forms.Label();
            this.CheckUpdateBtn = new System.Windows.Forms.Button();
            this.HomePageLink = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(322, 161);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(58, 24);
            this.CancelBtn.TabIndex = 4;
            this.CancelBtn.Text = "取消";
            // 
            // LoginBtn
            // 
            this.LoginBtn.Location = new System.Drawing.Point(258, 161);
            this.LoginBtn.Name = "LoginBtn";
            this.LoginBtn.Size = new System.Drawing.Size(58, 24);
            this.LoginBtn.TabIndex = 3;
            this.LoginBtn.Text = "登录";
            this.LoginBtn.Click += new System.EventHandler(this.LoginBtn_Click);
            // 
            // PasswordTb
            // 
            this.PasswordTb.Location = new System.Drawing.Point(93, 92);
            this.PasswordTb.Name = "PasswordTb";
            this.PasswordTb.PasswordChar = '*';
            this.PasswordTb.Size = new System.Drawing.Size(187, 21);
            this.PasswordTb.TabIndex = 1;
            this.PasswordTb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PasswordTb_KeyDown);
            // 
            // LoginIdTb
            // 
            this.LoginIdTb.Location = new System.Drawing.Point(93, 52);
            this.LoginIdTb.Name = "LoginIdTb";
            this.LoginIdTb.Size = new System.Drawing.Size(187, 21);
            this.LoginIdTb.TabIndex = 0;
            this.LoginIdTb.TextChanged += new System.EventHandler(this.LoginIdTb_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "口　令：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "登录名：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AutoOpenCb
            // 
            this.AutoOpenCb.AutoSize = true;
            this.AutoOpenCb.Checked = true;
            this.AutoOpenCb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AutoOpenCb.Location = new System.Drawing.Point(93, 132);
            this.AutoOpenCb.Name = "AutoOpenCb";
            this.AutoOpenCb.Size = new System.Drawing.Size(144, 16);
            this.AutoOpenCb.TabIndex = 2;
            this.AutoOpenCb.Text = "自动打开前次排课方案";
            this.AutoOpenCb.UseVisualStyleBackColor = true;
            // 
            // UserRegBtn
            // 
            this.UserRegBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UserRegBtn.ForeColor = System.Drawing.Color.Blue;
            this.UserRegBtn.Location = new System.Drawing.Point(295, 50);
            this.UserRegBtn.Name = "UserRegBtn";
            this.UserRegBtn.Size = new System.Drawing.Size(85, 24);
            this.UserRegBtn.TabIndex = 5;
            this.UserRegBtn.Text = "注册新用户";
            this.UserRegBtn.Click += new System.EventHandler(this.UserRegBtn_Click);
            // 
            // LostPasswordBtn
            // 
            this.LostPasswordBtn.Location = new System.Drawing.Point(295, 90);
            this.LostPasswordBtn.Name = "LostPasswordBtn";
            this.LostPasswordBtn.Size = new System.Drawing.Size(85, 24);
            this.LostPasswordBtn.TabIndex = 6;
            this.LostPasswordBtn.Text = "忘记帐号";
            this.LostPasswordBtn.Click += new System.EventHandler(this.LostPasswordBtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(23, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(232, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "本软件网络注册，请保证网络畅通";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(23, 198);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(173, 14);
            this.label4.TabIndex = 0;
            this.label4.Text = "登录出错请点\"检查更新\"";
            // 
            // AppVersionLab
            // 
            this.AppVersionLab.AutoSize = true;
            this.AppVersionLab.Location = new System.Drawing.Point(111, 167);
            this.AppVersionLab.Name = "AppVersionLab";
            this.AppVersionLab.Size = new System.Drawing.Size(53, 12);
            this.AppVersionLab.TabIndex = 13;
            this.AppVersionLab.Text = "程序版本";
            this.AppVersionLab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CheckUpdateBtn
            // 
            this.CheckUpdateBtn.Location = new System.Drawing.Point(23, 161);
            this.CheckUpdateBtn.Name = "CheckUpdateBtn";
            this.CheckUpdateBtn.Size = new System.Drawing.Size(72, 24);
            this.CheckUpdateBtn.TabIndex = 14;
            this.CheckUpdateBtn.Text = "检查更新";
            this.CheckUpdateBtn.Click += new System.EventHandler(this.CheckUpdateBtn_Click);
            // 
            // HomePageLink
            // 
            this.HomePageLink.AutoSize = true;
            this.HomePageLink.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold);
            this.HomePageLink.Location = new System.Drawing.Point(23, 223);
            this.HomePageLink.Name = "HomePageLink";
            this.HomePageLink.Size = new System.Drawing.Size(135, 14);
            this.HomePageLink.TabIndex = 7;
            this.HomePageLink.TabStop = true;
            this.HomePageLink.Text = "http://HomePage/";
            this.HomePageLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.HomePageLink_LinkClicked);
            // 
            // LoginFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 252);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.PasswordTb);
            this.Controls.Add(this.LoginBtn);
            this.Controls.Add(this.CheckUpdateBtn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.AutoOpenCb);
            this.Controls.Add(this.AppVersionLab);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.UserRegBtn);
            this.Controls.Add(this.HomePageLink);
            this.Controls.Add(this.LoginIdTb);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.LostPasswordBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.Load += new System.EventHandler(this.LoginFm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LoginFm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The title, link and version come from shared app info; no value is kept on the form.
        /// </summary>
        private void LoginFm_Load(object sender, EventArgs e)
        {
            this.Text = WinFmApp.ClientAppInfo.ProductName + "--登录";
            HomePageLink.Text = Model.K12Common.Config.WebServerUrl;
            AppVersionLab.Text = "程序版本：" + WinFmApp.ClientAppInfo.ProductVersion;

            // The id saved by the last successful login is restored here, so a returning user only
            // types the password.
            LoginIdTb.Text = WinFmApp.ClientConfig.ReadString("AppConfig", "LastLoginId", null);
            LoginIdTb.KeyDown += new KeyEventHandler(ExControlTab.EnterKeyDownToNextTab);
            // Setting Text raises TextChanged only when the text changes, so with no saved id the
            // button state is set here explicitly.
            SetControlsEnabled();
        }

        private void SetControlsEnabled()
        {
            // A whitespace-only id such as "   " trims to empty and leaves Login disabled.
            LoginBtn.Enabled = !string.IsNullOrEmpty(LoginIdTb.Text.Trim());
        }

        /// <summary>
        /// 登录系统
        /// </summary>
        private void LoginBtn_Click(object sender, System.EventArgs e)
        {
            // The previous session is cleared before connecting, so if this attempt fails or goes
            // to an update, WinFmApp.ClientBizLogic stays null.
            if (WinFmApp.ClientBizLogic != null)
            {
                WinFmApp.ClientBizLogic.Logout();
                WinFmApp.ClientBizLogic = null;
            }
            // The busy cursor covers only the connection check; finally restores it on the early
            // return or an exception, and Login below runs with the default cursor.
            Cursor.Current = Cursors.AppStarting;
            IClientBizLogic bizLogic;
            try
            {
                bizLogic = WinFmApp.GetClientBizLogic(WinFmApp.WSUrl.Url);
                var connInfo = bizLogic.GetServiceInfo();
                // A null Key means the service could not be reached; Text carries the reason shown
                // to the user.
                if (connInfo.Key == null)
                {
                    ExUI.ShowErrInfo("连接失败，信息：" + connInfo.Text);
                    return;
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            var result = bizLogic.Login(WinFmApp.ClientAppInfo, LoginIdTb.Text.Trim(), PasswordTb.Text);
            // Counted after every Login call, successful or not, including calls that end in a
            // forced update.
            loginCount++;
            // An IsMust update state is handled before User is looked at, so the updater starts
            // and login stops even if a user came back.
            if (result.Message != null && result.Message.UpdateState == UpdateState.IsMust)
            {
                ExUI.ShowErrInfo(result.Message.Content);
                this.CheckUpdateBtn_Click(null, null);
                return;
            }
            if (result.User == null)
            {
                ExUI.ShowErrInfo("登录失败" + (result.Message == null ? null : "，信息：" + result.Message.Content));
                // Closing here leaves DialogResult not set to OK, so the caller sees the login as
                // not completed.
                if (loginCount >= 3)
                    this.Close();

                return;
            }
            // For a signed-in user, Suggest offers an update, and declining it lets the login go
            // on. Any other state only shows the message and may open its URL.
            if (result.Message != null)
            {
                if (result.Message.UpdateState == UpdateState.Suggest)
                {
                    // If the user declines, control falls through and the login completes
                    // normally.
                    if (WinFmApp.Confirm(result.Message.Content + "，是否现在更新？"))
                    {
                        this.CheckUpdateBtn_Click(null, null);
                        return;
                    }
                }
                else
                {
                    ExUI.ShowInfo(result.Message.Content);
                    if (!string.IsNullOrEmpty(result.Message.URL))
                    {
                        Uri messageUri;
                        // Only absolute http or https addresses are opened in the browser; any
                        // other URL is ignored after the message is shown.
                        if (Uri.TryCreate(result.Message.URL, UriKind.Absolute, out messageUri)
                            && (messageUri.Scheme == Uri.UriSchemeHttp || messageUri.Scheme == Uri.UriSchemeHttps))
                            System.Diagnostics.Process.Start(messageUri.AbsoluteUri);
                    }
                }
            }

            // The session is published only after every early return above has been passed.
            WinFmApp.ClientBizLogic = bizLogic;
            WinFmApp.ClientConfig.WriteString("AppConfig", "LastLoginId", LoginIdTb.Text.Trim(), null);

            if (WinFmApp.ClientBizLogic.ServiceUrl != null)
                WinFmApp.ClientConfig.WriteString("AppConfig", "VCWSUrl", WinFmApp.ClientBizLogic.ServiceUrl);

            // DialogResult is set to OK before Close so a caller using ShowDialog receives OK, and
            // IsReloadScene carries the check box choice to it.
            this.DialogResult = DialogResult.OK;
            WinFmApp.IsReloadScene = AutoOpenCb.Checked;
            this.Close();
        }

        private void LoginIdTb_TextChanged(object sender, EventArgs e)
        {
            SetControlsEnabled();
        }

        private void LostPasswordBtn_Click(object sender, EventArgs e)
        {
            EvriniaInfoShowFm fm = new EvriniaInfoShowFm();
            fm.ShowDialog();
            fm.Dispose();
        }

        /// <summary>
        /// The connection is checked the same way as in login before the registration form opens.
        /// That form can start the updater through its CheckUpdate event. On OK, the new login id
        /// is put in the box, and TextChanged then enables Login.
        /// </summary>
        private void UserRegBtn_Click(object sender, EventArgs e)
        {
            IClientBizLogic bizLogic = WinFmApp.GetClientBizLogic(WinFmApp.WSUrl.Url);
            var connInfo = bizLogic.GetServiceInfo();
            if (connInfo.Key == null)
            {
                ExUI.ShowErrInfo("连接失败，信息：" + connInfo.Text);
                return;
            }
            var fm = new CustomerRegFm();
            fm.CheckUpdate += CheckUpdateBtn_Click;
            if (fm.ShowDialog() == DialogResult.OK)
                LoginIdTb.Text = fm.Value.LoginId;
        }

        private void HomePageLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(Model.K12Common.Config.WebServerUrl);
        }

        /// <summary>
        /// Enter in the password box acts as a click on Login; other keys are ignored.
        /// </summary>
        private void PasswordTb_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;
            ExControl.ControlClick(LoginBtn);
        }

        /// <summary>
        /// KeyPreview is on, so F1 reaches this handler wherever focus is and opens WSUrlViewFm
        /// modally.
        /// </summary>
        private void LoginFm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                new WSUrlViewFm().ShowDialog();
        }

        /// <summary>
        /// Neither argument is read, which lets LoginBtn_Click and the registration form call it
        /// with nulls.
        /// </summary>
        private void CheckUpdateBtn_Click(object sender, EventArgs e)
        {
            Update(WinFmApp.ClientAppInfo.ProductUpdateUrl);
        }

        /// <summary>
        /// Builds the arguments as the exe file name, a space, then the URL; for example, a client
        /// started as Client.exe gets "Client.exe " followed by the URL. Verb runas asks Windows
        /// for elevation. Any exception from Process.Start, such as a missing UpdateClient.exe or a
        /// refused elevation prompt, is shown with the file path.
        /// </summary>
        private void Update(string url)
        {
            string fileName = Application.StartupPath + "\\UpdateClient.exe";
            string filePath = Application.ExecutablePath;

            string exeName = Path.GetFileName(filePath);

            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(fileName);
            info.Arguments = exeName + " " + url;
            info.Verb = "runas";
            try
            {
                System.Diagnostics.Process.Start(info);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("启动自动更新程序失败\r\n" + fileName + ":\r\n" + ex.Message, this.Text);
            }
        }


    }
}
