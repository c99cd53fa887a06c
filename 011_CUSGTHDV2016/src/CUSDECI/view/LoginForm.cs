/*
 * A login dialog that checks a user name and password, optionally checks an IC card password, and
 * publishes the signed-in user to the shared system service. Init must be called before the form
 * is shown, because every handler reads m_objPara and the card service it supplies, and several
 * controls start disabled until Init enables them. btn_Login_Click does the work: it finds the
 * user in the stored user list, validates the password, checks the card, and for product type 1
 * registers the session with the single-online monitor. It then sets DialogResult to OK. Login
 * runs the same path from code, and closing the form releases the card if it was opened.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.obvolor.cusdeci.common.config;
using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.UserService;
using System.Net.NetworkInformation;
using com.obvolor.eportca.interfacedefination;
using com.obvolor.cusdeci.view.utility;
using com.obvolor.eportca;

namespace com.obvolor.cusdeci.view
{
    /// <summary>
    /// 用户登录窗口，完成用户登录功能 
    /// </summary>
    public class LoginForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btn_Reset;
        private System.Windows.Forms.GroupBox gpb_User;
        private System.Windows.Forms.Button btn_Register;
        private System.Windows.Forms.Button btn_Login;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.LinkLabel lkl_Help;
        /// <summary>
        /// 主过程的接口指针。
        /// </summary>
        private IInitParameter m_objPara;

        private TextBox tbc_UserName;
        private Label lbl_UserName;
        private TextBox tbc_Password;
        private Label lbl_Password;
        private Label label1;
        private TextBox tbc_ICPassword;
        /// <summary>
        /// 智能卡驱动接口。
        /// </summary>
        private IEPortCA MyCpuCard;
        /// <summary>
        /// 判断此次登录是重新登录还是第一次登录  激活
        /// </summary>
        private bool m_bRelog = false;
        /// <summary>
        /// Single-online key of the session being replaced. It is computed only when m_bRelog is
        /// true and is compared with the new key so the monitor logon can be skipped.
        /// </summary>
        private string m_strKey = "";
        private TextBox textBox1;
        private TextBox textBox2;
        private Label label2;
        private Label label3;
        private Label label4;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// 设置是否插入并验证IC卡成功
        /// </summary>
        private bool m_bCardInited = false;
        /// <summary>
        /// LoginForm 构造函数。
        /// </summary>
        public LoginForm()
        {
            //
            // Windows 窗体设计器支持所必需的。
            //
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_Reset = new System.Windows.Forms.Button();
            this.gpb_User = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbc_ICPassword = new System.Windows.Forms.TextBox();
            this.tbc_Password = new System.Windows.Forms.TextBox();
            this.lbl_Password = new System.Windows.Forms.Label();
            this.tbc_UserName = new System.Windows.Forms.TextBox();
            this.lbl_UserName = new System.Windows.Forms.Label();
            this.btn_Register = new System.Windows.Forms.Button();
            this.btn_Login = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.lkl_Help = new System.Windows.Forms.LinkLabel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.gpb_User.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Reset
            // 
            this.btn_Reset.Location = new System.Drawing.Point(264, 24);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.TabIndex = 6;
            this.btn_Reset.Text = "重置";
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // gpb_User
            // 
            this.gpb_User.Controls.Add(this.label1);
            this.gpb_User.Controls.Add(this.tbc_ICPassword);
            this.gpb_User.Controls.Add(this.tbc_Password);
            this.gpb_User.Controls.Add(this.lbl_Password);
            this.gpb_User.Controls.Add(this.tbc_UserName);
            this.gpb_User.Controls.Add(this.lbl_UserName);
            this.gpb_User.Controls.Add(this.btn_Reset);
            this.gpb_User.Location = new System.Drawing.Point(8, 4);
            this.gpb_User.Name = "gpb_User";
            this.gpb_User.Size = new System.Drawing.Size(344, 122);
            this.gpb_User.TabIndex = 0;
            this.gpb_User.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 23);
            this.label1.TabIndex = 4;
            this.label1.Text = "IC卡口令";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbc_ICPassword
            // 
            this.tbc_ICPassword.Location = new System.Drawing.Point(86, 88);
            this.tbc_ICPassword.MaxLength = 8;
            this.tbc_ICPassword.Name = "tbc_ICPassword";
            this.tbc_ICPassword.PasswordChar = '*';
            this.tbc_ICPassword.Size = new System.Drawing.Size(176, 21);
            this.tbc_ICPassword.TabIndex = 5;
            this.tbc_ICPassword.Text = "";
            // 
            // tbc_Password
            // 
            this.tbc_Password.Enabled = false;
            this.tbc_Password.Location = new System.Drawing.Point(86, 56);
            this.tbc_Password.Name = "tbc_Password";
            this.tbc_Password.PasswordChar = '*';
            this.tbc_Password.Size = new System.Drawing.Size(176, 21);
            this.tbc_Password.TabIndex = 3;
            this.tbc_Password.Text = "";
            // 
            // lbl_Password
            // 
            this.lbl_Password.Location = new System.Drawing.Point(9, 55);
            this.lbl_Password.Name = "lbl_Password";
            this.lbl_Password.Size = new System.Drawing.Size(68, 23);
            this.lbl_Password.TabIndex = 2;
            this.lbl_Password.Text = "口令";
            // 
            // tbc_UserName
            // 
            this.tbc_UserName.Location = new System.Drawing.Point(86, 24);
            this.tbc_UserName.Name = "tbc_UserName";
            this.tbc_UserName.Size = new System.Drawing.Size(176, 21);
            this.tbc_UserName.TabIndex = 1;
            this.tbc_UserName.Text = "";
            // 
            // lbl_UserName
            // 
            this.lbl_UserName.Location = new System.Drawing.Point(10, 24);
            this.lbl_UserName.Name = "lbl_UserName";
            this.lbl_UserName.Size = new System.Drawing.Size(68, 23);
            this.lbl_UserName.TabIndex = 0;
            this.lbl_UserName.Text = "用户名";
            // 
            // btn_Register
            // 
            this.btn_Register.Location = new System.Drawing.Point(10, 136);
            this.btn_Register.Name = "btn_Register";
            this.btn_Register.TabIndex = 1;
            this.btn_Register.Text = "注册";
            this.btn_Register.Click += new System.EventHandler(this.btn_Register_Click);
            // 
            // btn_Login
            // 
            this.btn_Login.Enabled = false;
            this.btn_Login.Location = new System.Drawing.Point(98, 136);
            this.btn_Login.Name = "btn_Login";
            this.btn_Login.TabIndex = 2;
            this.btn_Login.Text = "登录";
            this.btn_Login.Click += new System.EventHandler(this.btn_Login_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(186, 136);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // lkl_Help
            // 
            this.lkl_Help.Location = new System.Drawing.Point(274, 136);
            this.lkl_Help.Name = "lkl_Help";
            this.lkl_Help.Size = new System.Drawing.Size(80, 23);
            this.lkl_Help.TabIndex = 4;
            this.lkl_Help.TabStop = true;
            this.lkl_Help.Text = "帮助(H)";
            this.lkl_Help.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lkl_Help.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkl_Help_LinkClicked);
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(76, 236);
            this.textBox1.Name = "textBox1";
            this.textBox1.TabIndex = 6;
            this.textBox1.Text = "60";
            // 
            // textBox2
            // 
            this.textBox2.Enabled = false;
            this.textBox2.Location = new System.Drawing.Point(240, 236);
            this.textBox2.Name = "textBox2";
            this.textBox2.TabIndex = 7;
            this.textBox2.Text = "120";
            // 
            // label2
            // 
            this.label2.Enabled = false;
            this.label2.Location = new System.Drawing.Point(10, 236);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 23);
            this.label2.TabIndex = 8;
            this.label2.Text = "刷新时间";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Enabled = false;
            this.label3.Location = new System.Drawing.Point(178, 236);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 23);
            this.label3.TabIndex = 9;
            this.label3.Text = "过期时间";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(-8, 166);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(376, 2);
            this.label4.TabIndex = 10;
            // 
            // radioButton1
            // 
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(10, 170);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabIndex = 11;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "使用现有配置";
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(154, 170);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(186, 24);
            this.radioButton2.TabIndex = 11;
            this.radioButton2.Text = "使用最近一次成功登录的配置";
            // 
            // LoginForm
            // 
            this.AcceptButton = this.btn_Login;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(358, 196);
            this.ControlBox = false;
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.lkl_Help);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Login);
            this.Controls.Add(this.btn_Register);
            this.Controls.Add(this.gpb_User);
            this.Controls.Add(this.radioButton2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.LoginForm_Closing);
            this.gpb_User.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
       
        #region Usbkey状态判断

        /// <summary>
        /// 当点击检测Key时触发的事件处理。
        /// </summary>
        private void btn_UsbKey_Click(object sender, System.EventArgs e)
        {
            string strLogID = "";

            // If the UserInfo constructor below throws, this default instance is the one published
            // to the system service.
            UserInfo userInfo = new UserInfo();
            try
            {
                //获取UsbKey用户信息
                userInfo = new UserInfo(strLogID);
            }
            catch
            {
            }

            // 将当前用户信息传递给servicemanager
            m_objPara.SystemService.CurrentUserInfo = userInfo;
            // The user id comes from whichever UserInfo survived the try block above.
            m_objPara.SystemService.CurrentUser = userInfo.UserId;
        }

        #endregion

        /// <summary>
        /// 注册新用户。
        /// </summary>
        private void btn_Register_Click(object sender, System.EventArgs e)
        {
          
            // Only product type 1, when the current user is "Admin" and JSTPro is "1", opens
            // AddUserForm and returns. Every other combination falls through to the ordinary
            // registration form.
            if (m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().PrdtType == 1)
            {
                if ("Admin" == m_objPara.SystemService.CurrentUser)
                {
                    if (m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().JSTPro == "1")
                    {
                        using (AddUserForm form = new AddUserForm())
                        {
                            form.Init(m_objPara);
                           
                            // The using block disposes the form once its modal dialog closes.
                            form.ShowDialog();
                        }
                        return;
                    }
                }
            }
          
            UserRegForm objUserForm = new UserRegForm();
            // Init must run before ShowDialog so the registration form has the parameter object.
            objUserForm.Init(m_objPara);


            objUserForm.ShowDialog();

        }

        /// <summary>
        /// 重置界面。
        /// </summary>
        private void btn_Reset_Click(object sender, System.EventArgs e)
        {
            //USBKEY中没有合法的用户，因此提供手工输入用户口令的方式来进行登录。
            tbc_UserName.Enabled = true;
            // The password box starts disabled in the designer, so reset turns on manual entry for
            // both fields.
            tbc_Password.Enabled = true;
            //清空用户口令
            tbc_UserName.Text = "";
            tbc_Password.Text = "";
            tbc_ICPassword.Text = "";

            // Login also starts disabled in the designer. It is re-enabled here and made the
            // Enter-key target again.
            btn_Reset.Enabled = true;
            btn_Login.Enabled = true;
            this.AcceptButton = btn_Login;
            tbc_UserName.Focus();
        }

        /// <summary>
        /// 取消，退出登录。
        /// </summary>
        private void btn_Cancel_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult on a modal form closes it. The designer also gives this button
            // DialogResult Cancel and makes it the form's CancelButton.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 主过程接口指针初始化。
        /// </summary>
        /// <param name="Para">主过程的接口指针</param>
        public void Init(IInitParameter Para)
        {
            // Enables the controls the designer created disabled, so the form is usable only after
            // this call.
            tbc_Password.ReadOnly = false;
            tbc_Password.Enabled = true;
            tbc_UserName.ReadOnly = false;
            tbc_UserName.Enabled = true;
            btn_Login.Enabled = true;
            this.m_objPara = Para;
            // The card service is kept for strCheckICPassWord and released in LoginForm_Closing.
            MyCpuCard = Para.EPortCAService;
        }
        #region 检查ic卡密码
        /// <summary>
        /// Returns an empty string on success, or when the user agrees to continue without a card.
        /// Otherwise it returns the message to show. For example, an empty IC password followed by
        /// OK clears ICCode and ICCardPassWord and returns an empty string, while Cancel returns a
        /// prompt and focuses the box.
        /// </summary>
        private string strCheckICPassWord()
        {
            string strErrorInfo = string.Empty;
            
            string strPWD = string.Empty;
            if (tbc_ICPassword.Text.Trim().Length == 0)
            {
                if (MessageBox.Show(this, "如果不插卡或不输入IC卡密码,在申报时将无法获得报关员号，是否继续？", "提醒您", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    m_objPara.ICCode = string.Empty;
                    m_objPara.ICCardPassWord = string.Empty;
                    return string.Empty;
                }
                else
                {
                    strErrorInfo = "请输入IC卡密码";
                    tbc_ICPassword.Focus();
                    return strErrorInfo;
                }
            }

            try
            {
                MyCpuCard.Init();
                // The flag is set only after Init returns, so the closing handler releases only a
                // card that was opened.
                m_bCardInited = true;
                strPWD = tbc_ICPassword.Text.ToString();
                // The password is verified first, then reused to read the card code. ICCode and
                // ICCardPassWord change only when both calls succeed.
                Result resVerify = MyCpuCard.AchieveCALink("VERIFYPASSWD", strPWD);
                if (resVerify.blnSucced)
                {
                    strErrorInfo = "";
                    Result resCardCode = MyCpuCard.AchieveCALink("GETICCODE", strPWD);
                    if (resCardCode.blnSucced)
                    {
                        m_objPara.ICCode = resCardCode.strInfo;
                        m_objPara.ICCardPassWord = strPWD;
                    }
                    else
                    {
                        strErrorInfo = "获取卡号失败: " + resCardCode.strInfo;
                    }
                }
                else
                {
                    strErrorInfo = "密码验证失败: " + resVerify.strInfo;
                }
            }
            catch (Exception ex)
            {
                // If Init succeeded before the failure, m_bCardInited is already true and the card
                // is still released on close.
                strErrorInfo = "检查用户IC卡密码时发生错误：" + ex.Message + "，请插入卡，并重新EPCF程序！";
                return strErrorInfo;
            }
           return strErrorInfo;

        }

        #endregion
        /// <summary>
        /// 是否给入为重新登录
        /// </summary>
        public bool Relog
        {
            set
            {
                // This property is write-only and is read at the start of btn_Login_Click, so it
                // must be set before the login button runs.
                m_bRelog = value; 
                                     
            }
        }
        /// <summary>
        /// 以给定的用户名口令登录（同“登录”按钮），成功为 true；不成功时清空，等待输入
        /// </summary>
        public bool Login(string UserName, string Password)
        {
            // Fills the fields and calls the login handler directly, so any message boxes it
            // raises still appear. Success is judged only by the DialogResult the handler sets.
            tbc_UserName.Text = UserName;
            tbc_Password.Text = Password;
            btn_Login_Click(btn_Login, EventArgs.Empty);
            if (this.DialogResult != DialogResult.OK)
            {
                tbc_UserName.Text = tbc_Password.Text = "";
            }
            return this.DialogResult == DialogResult.OK;
        }
        private void btn_Login_Click(object sender, System.EventArgs e)
        {
            if (m_bRelog)
            {
                // CurrentUser still holds the previous user here, so the key identifies the old
                // session. The format is CALVORIX UserID + "CUSDECI" + user name.
                m_strKey = m_objPara.CALVORIXService.GetCALVORIXUserInfo().UserID + "CUSDECI" + m_objPara.SystemService.CurrentUser;
                // Keys are cut to 32 characters. For example, a 20-character UserID, the 7
                // characters of "CUSDECI" and a 10-character name give 37 characters, and the
                // first 32 are kept.
                if (m_strKey.Length > 32)
                {
                    m_strKey = m_strKey.Substring(0, 32);
                }
            }
            try
            {
                if (radioButton2.Checked)
                {
                    // A failure to load the last settings is ignored, and login continues with the
                    // current configuration.
                    utility.utility.LoadLastSetting();
                }
            }
            catch
            {
            }
            IOptionManager objOptionManager = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager();
            ConfigCollection configCollection = objOptionManager.UsersInfo;

            bool isExsit = false;
            string strErrorInfo = string.Empty;          
            CfsUser objUserInfo=null;
            // Every stored user is deserialized and compared with the typed name. There is no
            // break, so with duplicate names the last match wins.
            foreach (ConfigItem configItem in configCollection)
            {
                CfsUser user = SerializeDeseralizeManager.Deserialize(configItem.ConfigValue, typeof(CfsUser)) as CfsUser;
                if (user.userName == tbc_UserName.Text)
                {
                    isExsit = true;
                    objUserInfo = user;                                                             
                }
            }
            // For product type 1, local users skip the registration check. A CfsUser with empty
            // account and company codes replaces any match found above.
            if (m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().PrdtType == 1 && m_objPara.CheckIsLocalUser(tbc_UserName.Text))
            {
                objUserInfo = new CfsUser();
                objUserInfo.accounts = "";
                objUserInfo.companyCode = "";
                objUserInfo.userName = tbc_UserName.Text;
            }
            else
            {
                if (!isExsit)
                {
                    MessageBox.Show("请先注册该用户");
                    btn_Register.Focus();
                    return;
                }
            }
           

            try
            {
                // If UserValidate throws, the outer catch shows the same message as a rejected
                // password.
                if (m_objPara.SystemService.GetBusinessHandler().GetUserManager().GetUserManage().UserValidate(tbc_UserName.Text, tbc_Password.Text))
                {
                    strErrorInfo = string.Empty;                   

                    // The card is checked only after the password has been accepted.
                    strErrorInfo= strCheckICPassWord();               
                    if (strErrorInfo.Length == 0)
                    {
                        try
                        {
                            if (m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().PrdtType == 1)
                            {
                                #region 启动监控
                                com.obvolor.CALVORIX.CommonTool.SingleOnline.SingleOnlinePara singleOnlineParas = new com.obvolor.CALVORIX.CommonTool.SingleOnline.SingleOnlinePara();
                                // Monitor settings: the database URL comes from WorkingString,
                                // TimeOut is DateTime zero plus 12 seconds, and at most 20 users
                                // are allowed.
                                singleOnlineParas.DBUrl = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().WorkingString;
                                singleOnlineParas.TimeOut = new DateTime(0);
                                singleOnlineParas.TimeOut = singleOnlineParas.TimeOut.AddSeconds(12);
                                singleOnlineParas.MaxUSer = 20;
                                m_objPara.EPSO.Init(singleOnlineParas);

                                string asNetAdr = utility.utility.GetComputerID();
                                int backParam = 0;

                                string key = "";
                                // Uses the same format as m_strKey but with the newly typed,
                                // trimmed name, so the keys match only when the same user logs in
                                // again.
                                key = m_objPara.CALVORIXService.GetCALVORIXUserInfo().UserID + "CUSDECI" + tbc_UserName.Text.Trim();
                                if (key.Length > 32)
                                {
                                    key = key.Substring(0, 32);
                                }

                                // When the keys match, the existing monitor session is kept and no
                                // new logon is made.
                                if (key != m_strKey)
                                {
                                    backParam = m_objPara.EPSO.Logon(key, asNetAdr);
                                    // DealWithLogonResult interprets the return code. On false the
                                    // handler returns with the dialog still open and no user
                                    // published.
                                    if (!utility.utility.DealWithLogonResult(backParam))
                                    {
                                        return;
                                    }
                                    if (m_bRelog)
                                    {
                                        // The old session is logged out only after the new logon
                                        // has succeeded.
                                        m_objPara.EPSO.LogOut(m_strKey, asNetAdr);
                                    }
                                    m_objPara.SysTimer.Enabled = true;
                                }
                                #endregion
                            }
                            else
                            {
                                // Products other than type 1 do not use the monitor timer.
                                m_objPara.SysTimer.Enabled = false;
                            }
                        }
                        catch
                        {
                            // Any failure while starting the monitor aborts quietly, and the
                            // dialog stays open.
                            return;
                        }
                        // The current user is published only after the password, card and monitor
                        // steps have all passed.
                        m_objPara.SystemService.CurrentUser = tbc_UserName.Text;
                        m_objPara.SystemService.CurrentUserPwd = tbc_Password.Text;
                        
                        UserInfo currentUserInfo = new UserInfo();
                        
                        // objUserInfo is non-null here because an unknown user either returned
                        // early or was built in the local-user branch.
                        currentUserInfo.Account = objUserInfo.accounts;
                        currentUserInfo.CompanyId = objUserInfo.companyCode;
                        currentUserInfo.UserId = objUserInfo.userName;

                        m_objPara.SystemService.CurrentUserInfo = currentUserInfo;
                        try
                        {
                            // The parent-user string is split on '|', and its second field
                            // replaces the account. For example, "P01|ACC01" gives account
                            // "ACC01". Any failure leaves the account taken from CfsUser.
                            string[] parentUser = m_objPara.SystemService.GetBusinessHandler().GetUserManager().GetUserManage().GetParentUser(m_objPara.SystemService.CurrentUser).Split('|');
                            m_objPara.SystemService.CurrentUserInfo.Account = parentUser[1];
                        }
                        catch
                        {
                        }

                        // Setting OK closes the modal dialog and is the value Login checks.
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        // A card error is shown, and the dialog stays open for another attempt.
                        MessageBox.Show(strErrorInfo);
                    }
                }
                else
                {
                    MessageBox.Show("请输入合法的用户名口令");
                    tbc_Password.Focus();
                }
            }
            catch
            {
                MessageBox.Show("请输入合法的用户名口令");
                return;
            }
           
        }

        private void lkl_Help_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            string a_strHelpFile = @"登录.htm";

            // The page name is passed to the shared help helper, which locates and shows it.
            utility.utility.ShowHelp(a_strHelpFile);
        }

        private void LoginForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Release runs only when the card was opened in strCheckICPassWord and a card service
            // exists.
            if (m_bCardInited && MyCpuCard != null)
            {
                MyCpuCard.release();
            }
        }
    }
}
