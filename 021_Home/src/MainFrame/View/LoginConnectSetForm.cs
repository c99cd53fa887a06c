/*
 * Lets the user pick between an existing network connection and dial-up, and stores the dial-up
 * phone number, user name and password in the shared DialInfo settings. On load the form fills its
 * controls from DialInfo and sets the mode from whether a number is saved there. Any change to a
 * radio button or text box turns on Apply. Apply checks the dial-up entries and writes them to
 * DialInfo. OK runs Apply through the button and closes the form only if the check passed.
 */
namespace com.obvolor.CALVORIX.MainFrame.View
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Security.Cryptography;
	using System.Data.SqlClient;
	using com.obvolor.CALVORIX.MainFrame.BLL;
	using DialInfo = com.obvolor.CALVORIX.MainFrame.Global.DialInfo;
	/// <summary>
	/// 登录连接属性设置窗口类
	/// </summary>
	public class LoginConnectSetForm : System.Windows.Forms.Form
	{
		#region 设计器生成的变量
		private System.Windows.Forms.GroupBox gpb_ConnectWay;
		private System.Windows.Forms.RadioButton rdb_Dial;
		private System.Windows.Forms.RadioButton rdb_LAN;
		private System.Windows.Forms.GroupBox gpb_ConnectSet;
		private System.Windows.Forms.TextBox txt_DialNum;
		private System.Windows.Forms.TextBox txt_PassWord;
		private System.Windows.Forms.Label lbl_PassWord;
		private System.Windows.Forms.TextBox txt_UserName;
		private System.Windows.Forms.Label lbl_UserName;
		private System.Windows.Forms.Label lbl_DialNum;
		private System.Windows.Forms.TabPage tbp_Connect;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.LinkLabel lkl_Help;
		private System.Windows.Forms.Button btn_Apply;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.TabControl tbc_LoginConnectSet;
		private System.Windows.Forms.HelpProvider hhp_LoginConnectSetForm;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region 自定义变量 

		//产生通讯方式,0:局域网；1：拨号上网
		private int netLoginType = 0;

		//拨号上网时的帐号、电话号码、密码
		private string dialID = "";
		private string dialNumber = "";
		private string dialPassword = "";

		//XML文件的更新方式
		private int updateType = 0;

		private int autoHide = 0;

		//通讯方式验证通过
		private bool validateInfoOK = true;

		#endregion

		#region 默认处理代码

		public LoginConnectSetForm()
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

		#endregion

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LoginConnectSetForm));
			this.gpb_ConnectWay = new System.Windows.Forms.GroupBox();
			this.rdb_Dial = new System.Windows.Forms.RadioButton();
			this.rdb_LAN = new System.Windows.Forms.RadioButton();
			this.gpb_ConnectSet = new System.Windows.Forms.GroupBox();
			this.txt_DialNum = new System.Windows.Forms.TextBox();
			this.txt_PassWord = new System.Windows.Forms.TextBox();
			this.lbl_PassWord = new System.Windows.Forms.Label();
			this.txt_UserName = new System.Windows.Forms.TextBox();
			this.lbl_UserName = new System.Windows.Forms.Label();
			this.lbl_DialNum = new System.Windows.Forms.Label();
			this.tbc_LoginConnectSet = new System.Windows.Forms.TabControl();
			this.tbp_Connect = new System.Windows.Forms.TabPage();
			this.btn_OK = new System.Windows.Forms.Button();
			this.lkl_Help = new System.Windows.Forms.LinkLabel();
			this.btn_Apply = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.hhp_LoginConnectSetForm = new System.Windows.Forms.HelpProvider();
			this.gpb_ConnectWay.SuspendLayout();
			this.gpb_ConnectSet.SuspendLayout();
			this.tbc_LoginConnectSet.SuspendLayout();
			this.tbp_Connect.SuspendLayout();
			this.SuspendLayout();
			// 
			// gpb_ConnectWay
			// 
			this.gpb_ConnectWay.Controls.AddRange(new Control[] {
                                                                    this.rdb_Dial,
                                                                    this.rdb_LAN});
			this.gpb_ConnectWay.FlatStyle = FlatStyle.System;
			this.gpb_ConnectWay.Location = new System.Drawing.Point(8, 8);
			this.gpb_ConnectWay.Name = "gpb_ConnectWay";
			this.gpb_ConnectWay.Size = new System.Drawing.Size(272, 48);
			this.gpb_ConnectWay.TabIndex = 1;
			this.gpb_ConnectWay.TabStop = false;
			this.gpb_ConnectWay.Text = "上网方式";
			// 
			// rdb_Dial
			// 
			this.rdb_Dial.FlatStyle = FlatStyle.System;
			this.rdb_Dial.Location = new System.Drawing.Point(136, 16);
			this.rdb_Dial.Name = "rdb_Dial";
			this.rdb_Dial.Size = new System.Drawing.Size(128, 24);
			this.rdb_Dial.TabIndex = 1;
			this.rdb_Dial.Text = "使用拨号连接(&P)";
			this.rdb_Dial.CheckedChanged += new System.EventHandler(this.rdb_Dial_CheckedChanged);
			// 
			// rdb_LAN
			// 
			this.rdb_LAN.FlatStyle = FlatStyle.System;
			this.rdb_LAN.Location = new System.Drawing.Point(16, 16);
			this.rdb_LAN.Name = "rdb_LAN";
			this.rdb_LAN.Size = new System.Drawing.Size(128, 24);
			this.rdb_LAN.TabIndex = 0;
			this.rdb_LAN.Text = "使用现有连接(&L)";
			this.rdb_LAN.CheckedChanged += new System.EventHandler(this.rdb_LAN_CheckedChanged);
			// 
			// gpb_ConnectSet
			// 
			this.gpb_ConnectSet.Controls.AddRange(new Control[] {
                                                                    this.txt_DialNum,
                                                                    this.txt_PassWord,
                                                                    this.lbl_PassWord,
                                                                    this.txt_UserName,
                                                                    this.lbl_UserName,
                                                                    this.lbl_DialNum});
			this.gpb_ConnectSet.FlatStyle = FlatStyle.System;
			this.gpb_ConnectSet.Location = new System.Drawing.Point(8, 64);
			this.gpb_ConnectSet.Name = "gpb_ConnectSet";
			this.gpb_ConnectSet.Size = new System.Drawing.Size(272, 128);
			this.gpb_ConnectSet.TabIndex = 1;
			this.gpb_ConnectSet.TabStop = false;
			this.gpb_ConnectSet.Text = "拨号参数";
			// 
			// txt_DialNum
			// 
			this.txt_DialNum.Location = new System.Drawing.Point(80, 16);
			this.txt_DialNum.Name = "txt_DialNum";
			this.txt_DialNum.Size = new System.Drawing.Size(176, 21);
			this.txt_DialNum.TabIndex = 1;
			this.txt_DialNum.Text = "";
			this.txt_DialNum.TextChanged += new System.EventHandler(this.txt_DialNum_TextChanged);
			// 
			// txt_PassWord
			// 
			this.txt_PassWord.Location = new System.Drawing.Point(80, 96);
			this.txt_PassWord.Name = "txt_PassWord";
			this.txt_PassWord.PasswordChar = '*';
			this.txt_PassWord.Size = new System.Drawing.Size(176, 21);
			this.txt_PassWord.TabIndex = 5;
			this.txt_PassWord.Text = "";
			this.txt_PassWord.TextChanged += new System.EventHandler(this.txt_PassWord_TextChanged);
			// 
			// lbl_PassWord
			// 
			this.lbl_PassWord.BackColor = System.Drawing.SystemColors.Control;
			this.lbl_PassWord.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbl_PassWord.Location = new System.Drawing.Point(8, 98);
			this.lbl_PassWord.Name = "lbl_PassWord";
			this.lbl_PassWord.Size = new System.Drawing.Size(56, 16);
			this.lbl_PassWord.TabIndex = 4;
			this.lbl_PassWord.Text = "用户口令";
			this.lbl_PassWord.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// txt_UserName
			// 
			this.txt_UserName.Location = new System.Drawing.Point(80, 56);
			this.txt_UserName.Name = "txt_UserName";
			this.txt_UserName.Size = new System.Drawing.Size(176, 21);
			this.txt_UserName.TabIndex = 3;
			this.txt_UserName.Text = "";
			this.txt_UserName.TextChanged += new System.EventHandler(this.txt_UserName_TextChanged);
			// 
			// lbl_UserName
			// 
			this.lbl_UserName.BackColor = System.Drawing.SystemColors.Control;
			this.lbl_UserName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbl_UserName.Location = new System.Drawing.Point(8, 58);
			this.lbl_UserName.Name = "lbl_UserName";
			this.lbl_UserName.Size = new System.Drawing.Size(56, 16);
			this.lbl_UserName.TabIndex = 2;
			this.lbl_UserName.Text = "用户名称";
			this.lbl_UserName.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lbl_DialNum
			// 
			this.lbl_DialNum.BackColor = System.Drawing.SystemColors.Control;
			this.lbl_DialNum.ImageAlign = ContentAlignment.MiddleRight;
			this.lbl_DialNum.Location = new System.Drawing.Point(8, 18);
			this.lbl_DialNum.Name = "lbl_DialNum";
			this.lbl_DialNum.Size = new System.Drawing.Size(56, 16);
			this.lbl_DialNum.TabIndex = 0;
			this.lbl_DialNum.Text = "电话号码";
			this.lbl_DialNum.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// tbc_LoginConnectSet
			// 
			this.tbc_LoginConnectSet.Controls.AddRange(new Control[] {
                                                                         this.tbp_Connect});
			this.tbc_LoginConnectSet.Location = new System.Drawing.Point(8, 8);
			this.tbc_LoginConnectSet.Name = "tbc_LoginConnectSet";
			this.tbc_LoginConnectSet.SelectedIndex = 0;
			this.tbc_LoginConnectSet.Size = new System.Drawing.Size(296, 224);
			this.tbc_LoginConnectSet.TabIndex = 0;
			// 
			// tbp_Connect
			// 
			this.tbp_Connect.BackColor = System.Drawing.SystemColors.Control;
			this.tbp_Connect.Controls.AddRange(new Control[] {
                                                                 this.gpb_ConnectWay,
                                                                 this.gpb_ConnectSet});
			this.tbp_Connect.Location = new System.Drawing.Point(4, 21);
			this.tbp_Connect.Name = "tbp_Connect";
			this.tbp_Connect.Size = new System.Drawing.Size(288, 199);
			this.tbp_Connect.TabIndex = 0;
			this.tbp_Connect.Text = "设置通讯方式";
			// 
			// btn_OK
			// 
			this.btn_OK.FlatStyle = FlatStyle.System;
			this.btn_OK.Location = new System.Drawing.Point(8, 240);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.TabIndex = 1;
			this.btn_OK.Text = "确定(&O)";
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// lkl_Help
			// 
			this.lkl_Help.FlatStyle = FlatStyle.System;
			this.lkl_Help.Location = new System.Drawing.Point(248, 243);
			this.lkl_Help.Name = "lkl_Help";
			this.lkl_Help.Size = new System.Drawing.Size(56, 16);
			this.lkl_Help.TabIndex = 4;
			this.lkl_Help.TabStop = true;
			this.lkl_Help.Text = "帮助(&H)";
			this.lkl_Help.TextAlign = ContentAlignment.MiddleCenter;
			this.lkl_Help.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lkl_Help_LinkClicked);
			// 
			// btn_Apply
			// 
			this.btn_Apply.Enabled = false;
			this.btn_Apply.FlatStyle = FlatStyle.System;
			this.btn_Apply.Location = new System.Drawing.Point(88, 240);
			this.btn_Apply.Name = "btn_Apply";
			this.btn_Apply.TabIndex = 2;
			this.btn_Apply.Text = "应用(&A)";
			this.btn_Apply.Click += new System.EventHandler(this.btn_Apply_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.FlatStyle = FlatStyle.System;
			this.btn_Cancel.Location = new System.Drawing.Point(168, 240);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.TabIndex = 3;
			this.btn_Cancel.Text = "取消(&C)";
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// hhp_LoginConnectSetForm
			// 
			this.hhp_LoginConnectSetForm.HelpNamespace = "E:\\VSnet2003\\Common7\\IDE\\help\\Help.chm";
			// 
			// LoginConnectSetForm
			// 
			this.AcceptButton = this.btn_OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(311, 271);
			this.Controls.AddRange(new Control[] {
                                                     this.tbc_LoginConnectSet,
                                                     this.lkl_Help,
                                                     this.btn_OK,
                                                     this.btn_Apply,
                                                     this.btn_Cancel});
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoginConnectSetForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "系统选项";
			this.Load += new System.EventHandler(this.LoginConnectSetForm_Load);
			this.gpb_ConnectWay.ResumeLayout(false);
			this.gpb_ConnectSet.ResumeLayout(false);
			this.tbc_LoginConnectSet.ResumeLayout(false);
			this.tbp_Connect.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region 窗口初始化 添加的窗体加载事件
		private void LoginConnectSetForm_Load(object sender, System.EventArgs e)
		{
			this.tbc_LoginConnectSet.SelectedTab = this.tbp_Connect;

			//初始化SysConfigMgr和UserConfigMgr实例
			UserConfigMgr userConfigMgrObj=new UserConfigMgr();
			SysConfigMgr sysConfigMgrObj=new SysConfigMgr();

			// The form starts in LAN mode. Checking rdb_LAN raises its CheckedChanged handler,
			// which keeps the dial group disabled.
			this.netLoginType = 0;
			this.gpb_ConnectSet.Enabled = false;
			this.rdb_LAN.Checked = true;
			// A saved phone number that is not blank is taken to mean dial-up is in use. Checking
			// rdb_Dial then raises its handler, which enables the dial-up group.
			if (DialInfo.DialNum.Trim().Length != 0)
			{
				this.txt_UserName.Text = DialInfo.DialUserName;
				this.txt_DialNum.Text = DialInfo.DialNum;
				this.txt_PassWord.Text = DialInfo.DialPassword;
			    this.rdb_Dial.Checked = true;
			}
	
			this.updateType = 1;
			this.autoHide = 0;
			// Filling the text boxes and checking the radio buttons above raise handlers that
			// enable Apply. Apply is turned off again here so a freshly opened form has nothing
			// pending.
			this.btn_Apply.Enabled = false;
		}

		#endregion

		#region 用户手册打开
		private void lkl_Help_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			//打开用户手册
			HelpNavigator helpNavigator=HelpNavigator.Topic;
			// ShowHelp gets a new, unshown Form as its owner. Any exception, such as a missing
			// help file, is reported in a message box instead.
			Form ownerForm=new Form();
				            			
			try
			{
				Help.ShowHelp(ownerForm,AppDomain.CurrentDomain.SetupInformation.ApplicationBase+"\\help\\HelpCALVORIX.chm",helpNavigator,"my%20htmlh/C2-6-1.htm");
			}
			catch
			{
				MessageBox.Show("无法打开用户手册", "文件打开错误");
			}
		}
		#endregion

		#region 网络连接方式中局域网设置选项选中状态改变时的事件操作
		private void rdb_LAN_CheckedChanged(object sender, System.EventArgs e)
		{
			this.btn_Apply.Enabled = true;
			this.gpb_ConnectSet.Enabled = false;
		}
		#endregion

		#region 网络连接方式中拨号上网选项选中状态改变时的事件操作
		private void rdb_Dial_CheckedChanged(object sender, System.EventArgs e)
		{
			this.btn_Apply.Enabled = true;
			this.gpb_ConnectSet.Enabled = true;
		}
		#endregion

		#region 电话号码输入内容改变时的事件操作
		//拨号参数文本框内容改变后，“应用”按钮可操作
		private void txt_DialNum_TextChanged(object sender, System.EventArgs e)
		{
			this.btn_Apply.Enabled = true;
		}

		#endregion

		#region 用户名称输入内容改变时的事件操作
		//拨号参数文本框内容改变后，“应用”按钮可操作
		private void txt_UserName_TextChanged(object sender, System.EventArgs e)
		{
			this.btn_Apply.Enabled = true;
		}
		#endregion

		#region 用户口令输入内容改变时的事件操作
		//拨号参数文本框内容改变后，“应用”按钮可操作
		private void txt_PassWord_TextChanged(object sender, System.EventArgs e)
		{
			this.btn_Apply.Enabled = true;
		}
		#endregion

		#region 确定按钮的处理
		//单击OK，应用及关闭当前窗口
		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			this.validateInfoOK = true;  //设置通讯方式参数正确
			// PerformClick has no effect on a disabled button, so Apply is enabled first. This
			// makes validation and saving run even when nothing was changed.
			this.btn_Apply.Enabled = true;
			this.btn_Apply.PerformClick();
			if(this.validateInfoOK)
			{
				Close();
			}
		}
		#endregion

		#region 取消按钮的处理
		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			//取消窗口
			Close();
		}

		#endregion

		#region 应用按钮的处理
		//单击“应用”，保存拨号信息
		private void btn_Apply_Click(object sender, System.EventArgs e)
		{
			// Only trailing whitespace is removed, so "  123  " becomes "  123". An entry of only
			// spaces becomes empty and fails the empty checks below. Writing the trimmed text back
			// raises TextChanged, which is why Apply is disabled after this point.
			this.txt_DialNum.Text = this.txt_DialNum.Text.TrimEnd();
			this.txt_PassWord.Text = this.txt_PassWord.Text.TrimEnd();
			this.txt_UserName.Text = this.txt_UserName.Text.TrimEnd();

			UserConfigMgr userConfigMgrObj=new UserConfigMgr();
			SysConfigMgr sysConfigMgrObj=new SysConfigMgr();

			// After a failed check Apply stays disabled until the user edits something, because
			// each edit enables it again.
			this.btn_Apply.Enabled = false;
			this.validateInfoOK = true;
			if (this.rdb_LAN.Checked)
			{
				this.netLoginType = 0;
			}
			else
			{
				this.netLoginType = 1;
			}
			if (this.rdb_Dial.Checked)
			{
				this.dialID = this.txt_UserName.Text;
				this.dialNumber = this.txt_DialNum.Text;
				this.dialPassword = this.txt_PassWord.Text;
				// The checks run in a fixed order: user name and password empty, then longer than
				// 50, then phone number empty, then longer than 50. Only the first failure is
				// reported. For example, a 51-character password is rejected before the number is
				// looked at.
				if (this.dialID.Length == 0 || this.dialPassword.Length == 0)
				{
					this.tbc_LoginConnectSet.SelectedTab = this.tbp_Connect;
					MessageBox.Show("用户名和密码不能为空！请输入！");
					this.txt_UserName.Focus();
					this.validateInfoOK = false;
					return;
				}
				if(this.dialID.Length > 50 || this.dialPassword.Length > 50)
				{
					MessageBox.Show("用户名和密码不能超过50位长！请重新输入");
					this.txt_UserName.Focus();
					this.validateInfoOK = false;
					return;
				}
				
				if (this.dialNumber.Length == 0)
				{
					this.tbc_LoginConnectSet.SelectedTab = this.tbp_Connect;
					MessageBox.Show("拨号号码不能为空！请输入！");
					this.txt_DialNum.Focus();
					this.validateInfoOK = false;
					return;
				}
				if(this.dialNumber.Length > 50)
				{
					MessageBox.Show("拨号号码不能超过50位长！请重新输入");
					this.txt_DialNum.Focus();
					this.validateInfoOK = false;
					return;
				}
				this.validateInfoOK = true;
			}
			if ((this.validateInfoOK))
			{
				// LAN mode clears all three DialInfo values. The next load then sees an empty
				// number and opens in LAN mode.
				if (this.rdb_LAN.Checked)
				{
				    DialInfo.DialNum="";
				    DialInfo.DialUserName="";
				    DialInfo.DialPassword="";
				}
				else
				{
				    // Stores the trimmed text the user sees, after all checks have passed.
				    DialInfo.DialNum=this.txt_DialNum.Text;
				    DialInfo.DialUserName=this.txt_UserName.Text;
				    DialInfo.DialPassword=this.txt_PassWord.Text;
				}
			}
		}
		#endregion
		
	}
}
