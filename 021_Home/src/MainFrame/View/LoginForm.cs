/*
 * Shows the sign-in window. On load it fills the user-name list and, when the stored setting says
 * so, prefills the saved user and a masked password. It then checks the entered credentials and,
 * on success, opens the main frame. The real password is kept in Global.LoginInfo.Password, which
 * the password box's TextChanged handler overwrites on every change, so any code that writes the
 * mask into the box saves and restores that value around the write. The third failed check closes
 * the form, and closing it also closes the form given to the constructor.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;


namespace com.obvolor.CALVORIX.MainFrame.View
{
    public class LoginForm : System.Windows.Forms.Form
    {
        private Label lbl_UserName;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Reg;
        private System.Windows.Forms.TextBox txt_PassWord;
        private System.Windows.Forms.Label lbl_PassWord;
        private System.Windows.Forms.LinkLabel lkl_Help;
        private System.Windows.Forms.CheckBox chk_IsMaintain;
        /// <summary>
        /// Form passed to the constructor; LoginForm_Closed closes it whenever this form closes.
        /// </summary>
        private System.Windows.Forms.Form startform;
        private System.Windows.Forms.Label lbl_SaveFlag;
        private System.Windows.Forms.CheckBox chk_AutoLogin;
        private System.Windows.Forms.Label lbl_AutoLogin;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.ComboBox txt_UserName;

        /// <summary>
        /// Counts failed checks, with unknown user and wrong password sharing one counter; the
        /// third failure closes the form.
        /// </summary>
        byte failValidate = 0;
        /// <summary>
        /// Mirrors chk_IsMaintain and is stored through SetSaveFlag after a successful check.
        /// </summary>
        bool IsSave = true; //默认记住用户密码
        /// <summary>
        /// Drag state: true between a mouse press and release on the form background.
        /// </summary>
        bool IsFormDragging = false;
        /// <summary>
        /// Client-area point where the drag started; MouseMove subtracts it so the grabbed spot
        /// stays under the cursor.
        /// </summary>
        Point FormPoint = Point.Empty;
        /// <summary>
        /// Location recorded on the first load; later loads move the form back to it.
        /// </summary>
        Point startPoint = Point.Empty;

        public LoginForm(Form ff)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            this.startform = ff;
            // Runs after InitializeComponent because it sets BackgroundImage and Icon on the built
            // form.
            LoadIcon();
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
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Reg = new System.Windows.Forms.Button();
            this.txt_PassWord = new System.Windows.Forms.TextBox();
            this.lbl_PassWord = new System.Windows.Forms.Label();
            this.lbl_UserName = new System.Windows.Forms.Label();
            this.lkl_Help = new System.Windows.Forms.LinkLabel();
            this.chk_IsMaintain = new System.Windows.Forms.CheckBox();
            this.lbl_SaveFlag = new System.Windows.Forms.Label();
            this.chk_AutoLogin = new System.Windows.Forms.CheckBox();
            this.lbl_AutoLogin = new System.Windows.Forms.Label();
            this.txt_UserName = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_OK.Location = new System.Drawing.Point(260, 176);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(60, 24);
            this.btn_OK.TabIndex = 6;
            this.btn_OK.Text = "确定(&O)";
            this.btn_OK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Cancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.btn_Cancel.Location = new System.Drawing.Point(324, 176);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(60, 24);
            this.btn_Cancel.TabIndex = 7;
            this.btn_Cancel.Text = "取消(&C)";
            this.btn_Cancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btn_Reg
            // 
            this.btn_Reg.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Reg.Location = new System.Drawing.Point(196, 176);
            this.btn_Reg.Name = "btn_Reg";
            this.btn_Reg.Size = new System.Drawing.Size(60, 24);
            this.btn_Reg.TabIndex = 5;
            this.btn_Reg.Text = "注册(&R)";
            this.btn_Reg.Click += new System.EventHandler(this.btnReg_Click);
            // 
            // txt_PassWord
            // 
            this.txt_PassWord.Location = new System.Drawing.Point(248, 128);
            this.txt_PassWord.Name = "txt_PassWord";
            this.txt_PassWord.PasswordChar = '*';
            this.txt_PassWord.Size = new System.Drawing.Size(136, 21);
            this.txt_PassWord.TabIndex = 3;
            this.txt_PassWord.Text = "";
            this.txt_PassWord.TextChanged += new System.EventHandler(this.txt_PassWord_TextChanged);
            // 
            // lbl_PassWord
            // 
            this.lbl_PassWord.BackColor = System.Drawing.Color.Transparent;
            this.lbl_PassWord.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_PassWord.Location = new System.Drawing.Point(192, 132);
            this.lbl_PassWord.Name = "lbl_PassWord";
            this.lbl_PassWord.Size = new System.Drawing.Size(56, 16);
            this.lbl_PassWord.TabIndex = 2;
            this.lbl_PassWord.Text = "用户口令";
            this.lbl_PassWord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_UserName
            // 
            this.lbl_UserName.BackColor = System.Drawing.Color.Transparent;
            this.lbl_UserName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_UserName.Location = new System.Drawing.Point(192, 108);
            this.lbl_UserName.Name = "lbl_UserName";
            this.lbl_UserName.Size = new System.Drawing.Size(56, 16);
            this.lbl_UserName.TabIndex = 0;
            this.lbl_UserName.Text = "用户名称";
            this.lbl_UserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lkl_Help
            // 
            this.lkl_Help.BackColor = System.Drawing.Color.Transparent;
            this.lkl_Help.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lkl_Help.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.lkl_Help.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.lkl_Help.LinkColor = System.Drawing.Color.Black;
            this.lkl_Help.Location = new System.Drawing.Point(336, 208);
            this.lkl_Help.Name = "lkl_Help";
            this.lkl_Help.Size = new System.Drawing.Size(48, 16);
            this.lkl_Help.TabIndex = 8;
            this.lkl_Help.TabStop = true;
            this.lkl_Help.Text = "帮助(&H)";
            this.lkl_Help.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lkl_Help.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklabHelp_LinkClicked);
            // 
            // chk_IsMaintain
            // 
            this.chk_IsMaintain.BackColor = System.Drawing.Color.Transparent;
            this.chk_IsMaintain.Checked = true;
            this.chk_IsMaintain.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IsMaintain.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_IsMaintain.ForeColor = System.Drawing.Color.Black;
            this.chk_IsMaintain.Location = new System.Drawing.Point(196, 156);
            this.chk_IsMaintain.Name = "chk_IsMaintain";
            this.chk_IsMaintain.Size = new System.Drawing.Size(12, 12);
            this.chk_IsMaintain.TabIndex = 4;
            this.chk_IsMaintain.CheckedChanged += new System.EventHandler(this.chk_IsMaintain_CheckedChanged);
            // 
            // lbl_SaveFlag
            // 
            this.lbl_SaveFlag.BackColor = System.Drawing.Color.Transparent;
            this.lbl_SaveFlag.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_SaveFlag.Location = new System.Drawing.Point(208, 155);
            this.lbl_SaveFlag.Name = "lbl_SaveFlag";
            this.lbl_SaveFlag.Size = new System.Drawing.Size(92, 16);
            this.lbl_SaveFlag.TabIndex = 9;
            this.lbl_SaveFlag.Text = "记住输入的数据";
            this.lbl_SaveFlag.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chk_AutoLogin
            // 
            this.chk_AutoLogin.BackColor = System.Drawing.Color.Transparent;
            this.chk_AutoLogin.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_AutoLogin.ForeColor = System.Drawing.Color.Black;
            this.chk_AutoLogin.Location = new System.Drawing.Point(312, 156);
            this.chk_AutoLogin.Name = "chk_AutoLogin";
            this.chk_AutoLogin.Size = new System.Drawing.Size(12, 12);
            this.chk_AutoLogin.TabIndex = 10;
            // 
            // lbl_AutoLogin
            // 
            this.lbl_AutoLogin.BackColor = System.Drawing.Color.Transparent;
            this.lbl_AutoLogin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_AutoLogin.Location = new System.Drawing.Point(324, 156);
            this.lbl_AutoLogin.Name = "lbl_AutoLogin";
            this.lbl_AutoLogin.Size = new System.Drawing.Size(55, 16);
            this.lbl_AutoLogin.TabIndex = 11;
            this.lbl_AutoLogin.Text = "自动登录";
            this.lbl_AutoLogin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt_UserName
            // 
            this.txt_UserName.Location = new System.Drawing.Point(248, 104);
            this.txt_UserName.Name = "txt_UserName";
            this.txt_UserName.Size = new System.Drawing.Size(136, 20);
            this.txt_UserName.TabIndex = 12;
            // 
            // LoginForm
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(390, 237);
            this.ControlBox = false;
            this.Controls.Add(this.txt_UserName);
            this.Controls.Add(this.lbl_AutoLogin);
            this.Controls.Add(this.chk_AutoLogin);
            this.Controls.Add(this.lbl_SaveFlag);
            this.Controls.Add(this.chk_IsMaintain);
            this.Controls.Add(this.lkl_Help);
            this.Controls.Add(this.txt_PassWord);
            this.Controls.Add(this.lbl_PassWord);
            this.Controls.Add(this.lbl_UserName);
            this.Controls.Add(this.btn_Reg);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoginForm_MouseDown);
            this.Load += new System.EventHandler(this.frmLogin_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LoginForm_MouseUp);
            this.Closed += new System.EventHandler(this.LoginForm_Closed);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LoginForm_MouseMove);
            this.ResumeLayout(false);

        }
        #endregion

        private void frmLogin_Load(object sender, System.EventArgs e)
        {
            // Point.Empty is (0,0), so a form actually placed at the origin counts as not yet
            // recorded.
            if (startPoint.IsEmpty)
            {
                startPoint = this.Location;
            }
            else
            {
                this.Location = startPoint;
            }

            BLL.SysConfigMgr sysPath = new BLL.SysConfigMgr();
            BLL.UserConfigMgr user = new BLL.UserConfigMgr();
            ArrayList alist = user.GetUserList();
            txt_UserName.Items.Clear();
            foreach (string u in alist)
            {
                txt_UserName.Items.Add(u);
            }
            try
            {
                if (user.IsSavePSW())
                {
                    string temp = "";
                    chk_IsMaintain.Checked = true;
                    // After this call the stored user ID and password are read from
                    // Global.LoginInfo.
                    user.SetLoginInfo();
                    this.txt_UserName.Text = Global.LoginInfo.UserID;
                    temp =Global.LoginInfo.Password;//保存真实的用户密码

                    // Writing the mask raises TextChanged, which copies the asterisks into
                    // Global.LoginInfo.Password; temp holds the stored value so the next line can
                    // put it back, and validation then uses the stored password instead of the
                    // asterisks.
                    this.txt_PassWord.Text = "***************";
                    Global.LoginInfo.Password = temp;//恢复[保存真实的用户密码]
                }
                else
                {
                    this.chk_IsMaintain.Checked = false;
                    this.txt_UserName.Text = "";
                    this.txt_PassWord.Text = "";
                }
                // Set from system config in both branches, whether or not a password was saved.
                this.chk_AutoLogin.Checked = sysPath.IsAutoLogin();
            }
            catch (CalvorixCommon.CalvorixException ex)
            {
                ex.Log();
                MessageBox.Show("读取用户配置信息失败");
            }

        }

        #region 退出注册登录 重新载入窗体

        /// <summary>
        /// Repeats the frmLogin_Load sequence so the form can be refreshed without being recreated,
        /// and also resets StartPosition to CenterScreen.
        /// </summary>
        public void ReloadForm()
        {
            if (startPoint.IsEmpty)
            {
                startPoint = this.Location;
            }
            else
            {
                this.Location = startPoint;
            }
            this.StartPosition = FormStartPosition.CenterScreen;

            BLL.SysConfigMgr sysPath = new BLL.SysConfigMgr();
            BLL.UserConfigMgr user = new BLL.UserConfigMgr();
            ArrayList alist = user.GetUserList();
            txt_UserName.Items.Clear();
            foreach (string u in alist)
            {
                txt_UserName.Items.Add(u);
            }
            try
            {
                if (user.IsSavePSW())
                {
                    string temp = "";
                    chk_IsMaintain.Checked = true;
                    user.SetLoginInfo();
                    this.txt_UserName.Text = Global.LoginInfo.UserID;
                    temp = Global.LoginInfo.Password;//保存真实的用户密码

                    this.txt_PassWord.Text = "***************";
                    Global.LoginInfo.Password = temp;//恢复[保存真实的用户密码]
                }
                else
                {
                    this.chk_IsMaintain.Checked = false;
                    this.txt_UserName.Text = "";
                    this.txt_PassWord.Text = "";
                }
                this.chk_AutoLogin.Checked = sysPath.IsAutoLogin();
            }
            catch (CalvorixCommon.CalvorixException ex)
            {
                ex.Log();
                MessageBox.Show("读取用户配置信息失败");
            }
        }
        #endregion

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Ends the whole application, not just this form.
            Application.Exit();//退出应用程序
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            BLL.UserInfoMgr userinfo = new BLL.UserInfoMgr();

            // Only trailing spaces are trimmed: "bob  " becomes "bob", while leading spaces are
            // kept.
            txt_UserName.Text = txt_UserName.Text.TrimEnd();

            // Checks the box text, so a prefilled mask counts as a non-empty password.
            if (this.txt_UserName.Text.Length==0 || this.txt_PassWord.Text.Length == 0)
            {
                MessageBox.Show("用户名或口令不能为空！");
                this.txt_PassWord.Text = "";
                this.txt_UserName.Focus();
                return;
            }
            Global.LoginInfo.UserID =this.txt_UserName.Text;//给用户ID赋值
            IsSave = this.chk_IsMaintain.Checked;    

            Constants.UserType.ValidateResult validResult = Constants.UserType.ValidateResult.Succ;
            try
            {
                // Sends Global.LoginInfo.Password, not the box text. A prefilled mask therefore
                // still sends the saved password, and typed text reaches the global through
                // TextChanged.
                validResult = userinfo.ValidateUserInfo(Global.LoginInfo.UserID,Global.LoginInfo.Password);//保护真实用户口令不变
                switch (validResult)
                {
                    case Constants.UserType.ValidateResult.Succ:
                        BLL.UserConfigMgr usercfg = new BLL.UserConfigMgr();
                        usercfg.SetSaveFlag(IsSave);
                        BLL.SysConfigMgr sysconfig = new BLL.SysConfigMgr();
                        sysconfig.SetLastUser(Global.LoginInfo.UserID);
                        sysconfig.SetAutoLogin(Global.LoginInfo.UserID, this.chk_AutoLogin.Checked);
                        // Hides instead of closing, because closing would run LoginForm_Closed and
                        // close startform; the main frame is owned by this form and receives it.
                        this.Hide();
                        MainFrameForm mainframe = new MainFrameForm(this);
                        this.AddOwnedForm(mainframe);
                        mainframe.Show();
                        break;
                    case Constants.UserType.ValidateResult.NoUserID:
                        // For example, two wrong passwords followed by an unknown user reaches 3
                        // and closes the form.
                        failValidate++;
                        if (failValidate >= 3)
                        {
                            MessageBox.Show("超过3次验证错误，系统将自动关闭！！");
                            CalvorixCommon.LogFactory.logMain.Warn("非法用户试图更新用户信息！");
                            // Close raises Closed, which also closes startform.
                            this.Close();
                            return;
                        }
                        MessageBox.Show("不存在的用户名称！请重新输入！");
                        this.txt_PassWord.Text = "";
                        this.txt_UserName.Focus();
                        break;
                    case Constants.UserType.ValidateResult.WrongPSW:
                        failValidate++;
                        if (failValidate >= 3)
                        {
                            MessageBox.Show("超过3次验证错误，系统将自动关闭！！");
                            CalvorixCommon.LogFactory.logMain.Warn("非法用户试图更新用户信息！");
                            this.Close();
                            return;
                        }
                        this.txt_PassWord.Text = "";
                        MessageBox.Show("错误的用户密码！");
                        this.txt_PassWord.Focus();
                        break;
                    default:
                        break;
                }
            }
            catch (CalvorixCommon.CalvorixException ex)
            {
                ex.Log();
                MessageBox.Show("无法登陆:" + ex.Message);
            }
        }

        private void btnReg_Click(object sender, System.EventArgs e)
        {
            UserRegistrationForm usrreg = new UserRegistrationForm(this);
            // Modal, so this handler waits until the registration window closes.
            usrreg.ShowDialog();
        }

        private void btnConn_Click(object sender, System.EventArgs e)
        {
        }

        private void lnklabHelp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            HelpNavigator hn = HelpNavigator.Topic;
            try
            {
                // The help file path is built from the application base directory, and the last
                // argument picks a topic inside the .chm; any exception shows the error box.
                Help.ShowHelp(new Form(), AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "\\help\\HelpCALVORIX.chm", hn, "my%20htmlh\\C2-1.htm");
            }
            catch
            {
                MessageBox.Show("无法打开用户手册", "文件打开错误");
            }

        }

        private void lbl_Title_2_Click(object sender, System.EventArgs e)
        {
        }

        private void chk_IsMaintain_CheckedChanged(object sender, System.EventArgs e)
        {
            IsSave = chk_IsMaintain.Checked;
        }

        private void txt_PassWord_TextChanged(object sender, System.EventArgs e)
        {
            // Keeps the global password in step with every change to the box, including changes
            // made by code.
            Global.LoginInfo.Password = this.txt_PassWord.Text;
        }

        //加载图标
        private void LoadIcon()
        { 
            //添加从XMLPic中读取
            try
            {
                // Both images come from Config\pic under the application base, with file names
                // looked up in XmlPic.xml; if the background fails, the icon is not attempted.
                string PicPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "\\Config\\pic\\";
                //登录窗体背景
                string PicName = GetIconName("LoginForm");
                this.BackgroundImage = new Bitmap(PicPath + PicName);
                //运行窗体图标
                PicName = GetIconName("ClientIco");
                this.Icon = new System.Drawing.Icon(PicPath + PicName);

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                CalvorixCommon.LogFactory.logMain.Error(e.Message);
            }
        }

        /// <summary>
        /// Walks every node, remembering the last element name seen; each text node that follows an
        /// element named Ctrl sets the result, so the last match wins. For example,
        /// &lt;LoginForm&gt;bg.jpg&lt;/LoginForm&gt; yields "bg.jpg", and no match yields "".
        /// </summary>
        private string GetIconName(string Ctrl)
        {
            try
            {
                string strResult = "";
                string strName = "";
                XmlDocument xn = new XmlDocument();
                // A null resolver stops the loader from fetching external DTDs or entities.
                xn.XmlResolver = null;
                xn.Load(System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "\\Config\\xml\\XmlPic.xml");
                XmlNodeReader xnr = new XmlNodeReader(xn);

                while (xnr.Read())
                {
                    switch (xnr.NodeType)
                    {
                        case XmlNodeType.Element:
                            strName = xnr.Name;
                            break;
                        case XmlNodeType.Text:
                            if (strName == Ctrl)
                            {
                                strResult = xnr.Value;
                            }
                            break;
                        default:
                            break;
                    }
                }
                return strResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void LoginForm_Closed(object sender, System.EventArgs e)
        {
            this.startform.Close();
        }

        private void LoginForm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            IsFormDragging = true;
            FormPoint.X = e.X;
            FormPoint.Y = e.Y;
        }

        private void LoginForm_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            IsFormDragging = false;
        }

        private void LoginForm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (IsFormDragging)
            {
                Point point = PointToScreen(new Point(e.X, e.Y));
                // The window's top-left is moved to the cursor minus the press point, shifted up
                // by the border height. For example, with the cursor at screen (500,300), a press
                // at (10,20) and a border height of 1, Location becomes (490,279).
                point.Offset(FormPoint.X * -1, (FormPoint.Y + SystemInformation.BorderSize.Height) * -1);
                this.Location = point;
            }
        }

        /// <summary>
        /// Prefills the form from Global.RegLoginInfo and ticks both checkboxes; it does nothing
        /// when the registered user ID is empty.
        /// </summary>
        public void SetRegLogin()
        {
            if (Global.RegLoginInfo.UserID.Length > 0)
            {
                string temp = "";
                chk_IsMaintain.Checked = true;
                this.txt_UserName.Text = Global.RegLoginInfo.UserID;
                temp =Global.RegLoginInfo.Password;//保存真实的用户密码

                this.txt_PassWord.Text ="***************";
                // The mask written just before put asterisks into Global.LoginInfo.Password, so
                // this line replaces them with the registered password.
                Global.LoginInfo.Password = temp;//恢复[保存真实的用户密码]
                chk_AutoLogin.Checked = true;
            }
        }
    }
}
