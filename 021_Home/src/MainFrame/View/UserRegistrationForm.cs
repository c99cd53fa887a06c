/*
 * Collects a user name and password for registration, checks them locally, and stores them in the
 * shared RegLoginInfo. It then shows RegInfoForm modally and, once that dialog returns, calls
 * SetRegLogin on the LoginForm given to the constructor and closes. Loading the form blanks
 * RegLoginInfo and DialInfo so that values from an earlier attempt do not carry over. The side
 * buttons open the connection settings dialog and a help topic.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.MainFrame.Global;
using com.obvolor.CALVORIX.MainFrame.Constants;


namespace com.obvolor.CALVORIX.MainFrame.View
{
	/// <summary>
	/// 提供用户添加(注册)功能
	/// </summary>
	public class UserRegistrationForm : System.Windows.Forms.Form
	{
		#region 本地默认变量
		private System.Windows.Forms.LinkLabel lnklabHelp;
		private System.Windows.Forms.Button btn_Conn;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.TextBox txt_PassWord;
		private System.Windows.Forms.TextBox txt_UserName;
		private System.Windows.Forms.Label lal_PassWord;
		private System.Windows.Forms.Label la_UserName;
		private int failValidate=0;
		private LoginForm loginform;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion 本地默认变量

		#region 窗体类默认方法
		/// <summary>
		/// 构造函数
		/// </summary>
		public UserRegistrationForm(LoginForm logForm)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Kept so that btn_OK_Click can notify the login form after the registration dialog
			// returns.
			this.loginform = logForm;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose, not from the
			// finalizer; base.Dispose runs in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion 窗体类默认方法
		#region Windows窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{			
			this.lnklabHelp = new System.Windows.Forms.LinkLabel();
			this.btn_Conn = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.btn_OK = new System.Windows.Forms.Button();
			this.txt_PassWord = new System.Windows.Forms.TextBox();
			this.txt_UserName = new System.Windows.Forms.TextBox();
			this.lal_PassWord = new System.Windows.Forms.Label();
			this.la_UserName = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lnklabHelp
			// 
			this.lnklabHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lnklabHelp.Location = new System.Drawing.Point(260, 68);
			this.lnklabHelp.Name = "lnklabHelp";
			this.lnklabHelp.Size = new System.Drawing.Size(48, 16);
			this.lnklabHelp.TabIndex = 17;
			this.lnklabHelp.TabStop = true;
			this.lnklabHelp.Text = "帮助(&H)";
			this.lnklabHelp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lnklabHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklabHelp_LinkClicked);
			// 
			// btn_Conn
			// 
			this.btn_Conn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_Conn.Location = new System.Drawing.Point(4, 64);
			this.btn_Conn.Name = "btn_Conn";
			this.btn_Conn.Size = new System.Drawing.Size(80, 25);
			this.btn_Conn.TabIndex = 14;
			this.btn_Conn.Text = "通讯设置(&S)";
			this.btn_Conn.Click += new System.EventHandler(this.btn_Conn_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_Cancel.Location = new System.Drawing.Point(176, 64);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(80, 25);
			this.btn_Cancel.TabIndex = 16;
			this.btn_Cancel.Text = "取消(&C)";
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// btn_OK
			// 
			this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_OK.Location = new System.Drawing.Point(88, 64);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(80, 25);
			this.btn_OK.TabIndex = 15;
			this.btn_OK.Text = "确定(&O)";
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// txt_PassWord
			// 
			this.txt_PassWord.Location = new System.Drawing.Point(72, 36);
			this.txt_PassWord.Name = "txt_PassWord";
			this.txt_PassWord.PasswordChar = '*';
			this.txt_PassWord.Size = new System.Drawing.Size(232, 21);
			this.txt_PassWord.TabIndex = 12;
			this.txt_PassWord.Text = "";
			// 
			// txt_UserName
			// 
			this.txt_UserName.Location = new System.Drawing.Point(72, 8);
			this.txt_UserName.Name = "txt_UserName";
			this.txt_UserName.Size = new System.Drawing.Size(232, 21);
			this.txt_UserName.TabIndex = 10;
			this.txt_UserName.Text = "";
			// 
			// lal_PassWord
			// 
			this.lal_PassWord.Location = new System.Drawing.Point(8, 38);
			this.lal_PassWord.Name = "lal_PassWord";
			this.lal_PassWord.Size = new System.Drawing.Size(56, 16);
			this.lal_PassWord.TabIndex = 11;
			this.lal_PassWord.Text = "用户口令";
			this.lal_PassWord.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// la_UserName
			// 
			this.la_UserName.Location = new System.Drawing.Point(8, 10);
			this.la_UserName.Name = "la_UserName";
			this.la_UserName.Size = new System.Drawing.Size(56, 16);
			this.la_UserName.TabIndex = 9;
			this.la_UserName.Text = "用户名称";
			this.la_UserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// UserRegistrationForm
			// 
			this.AcceptButton = this.btn_OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(312, 94);
			this.Controls.Add(this.lnklabHelp);
			this.Controls.Add(this.btn_Conn);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.txt_PassWord);
			this.Controls.Add(this.txt_UserName);
			this.Controls.Add(this.lal_PassWord);
			this.Controls.Add(this.la_UserName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserRegistrationForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "用户注册";
			this.Load += new System.EventHandler(this.UserRegistrationForm_Load);
			this.ResumeLayout(false);

		}
		#endregion Windows窗体设计器生成的代码
		#region 窗体控件事件
		/// <summary>
		/// 设置通讯
		/// </summary>
		private void btn_Conn_Click(object sender, System.EventArgs e)
		{
			LoginConnectSetForm frmSetCommn = new LoginConnectSetForm();
			// Shown modally, so this form waits until the settings dialog closes.
			frmSetCommn.ShowDialog();
		}

		/// <summary>
		/// 注册取消
		/// </summary>
		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// 注册确认
		/// </summary>
		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			// Only trailing whitespace is removed, and the result is written back into the box:
			// "abc  " becomes "abc", but " abc" keeps its leading space.
			this.txt_UserName.Text = this.txt_UserName.Text.TrimEnd();
			this.txt_PassWord.Text = this.txt_PassWord.Text.TrimEnd();
			if(this.txt_UserName.TextLength==0||this.txt_PassWord.TextLength==0)
			{
				MessageBox.Show("用户名或口令不能为空！");
				return;
			}

			// The length is checked after trimming, so 20 characters followed by spaces pass and
			// 21 characters fail; only the password box is cleared and the name is kept.
			if(this.txt_PassWord.TextLength>20)
			{
				MessageBox.Show("口令不能超过20位长！请重新输入！");
				this.txt_PassWord.Text = "";
				return;
			}

			try
			{
				RegInfoForm frmInfo = new RegInfoForm(this.txt_UserName.Text,this.txt_PassWord.Text);
				// The credentials are stored before the dialog opens, so RegInfoForm and
				// SetRegLogin both find them in RegLoginInfo.
				RegLoginInfo.UserID=this.txt_UserName.Text;
				RegLoginInfo.Password=this.txt_PassWord.Text;
				frmInfo.ShowDialog();
				// Runs after ShowDialog returns, whatever result the dialog closed with.
				this.loginform.SetRegLogin();
				this.Close();
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// 帮助
		/// </summary>
		private void lnklabHelp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HelpNavigator helpNavigator=HelpNavigator.Topic;
			Form pform = new Form();
			
			try
			{
				// pform is a new Form that is never shown and serves only as the help window's
				// parent; the help file path is built from the application base directory, and any
				// exception from ShowHelp leads to the message box.
				Help.ShowHelp(pform,System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "\\help\\HelpCALVORIX.chm",helpNavigator,@"my%20htmlh/C2-1-1.htm");
			}
			catch
			{
				MessageBox.Show("无法打开用户手册", "文件打开错误");
			}
		}

		private void UserRegistrationForm_Load(object sender, System.EventArgs e)
		{
			// Cleared on every load, so name, password and dial values from a previous use of
			// these shared holders are not reused.
			RegLoginInfo.UserID=RegLoginInfo.Password="";
			DialInfo.DialUserName="";
			DialInfo.DialPassword="";
			DialInfo.DialNum="";
		}
		#endregion 窗体控件事件

	}
}
