/*
 * Lets the logged-in user, whose ID is shown read-only, confirm unregistration by typing the
 * password again. btn_OK_Click checks the password through UserInfoMgr. On success it opens
 * UnRegInfoForm with the MainFrameForm from the constructor, and this form closes only if that
 * form's CloseStyle has become UnReg. Every wrong password raises failValidate, and the third one
 * exits the whole application. A CalvorixException from validation is logged and its message
 * shown, leaving the form open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.MainFrame.Global;
using com.obvolor.CALVORIX.MainFrame.Constants;
using com.obvolor.CALVORIX.MainFrame.BLL;

namespace com.obvolor.CALVORIX.MainFrame.View
{
	/// <summary>
	/// 提供用户注销功能
	/// </summary>
	public class UserUnRegForm : System.Windows.Forms.Form
	{
		#region 窗体类变量定义区
		private System.Windows.Forms.LinkLabel lnklabHelp;
		private System.Windows.Forms.TextBox txt_PassWord;
		private System.Windows.Forms.TextBox txt_UserName;
		private System.Windows.Forms.Label lal_PassWord;
		private System.Windows.Forms.Label lal_UserName;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.Button btn_OK;
		/// <summary>
		/// Never reset while this form instance lives, so wrong passwords from separate clicks add
		/// up toward the limit of 3.
		/// </summary>
		private int failValidate=0;//验证错误次数		
		private MainFrameForm form=null;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion 窗体类变量定义区
		#region 窗体类默认方法
		/// <summary>
		/// 构造函数
		/// </summary>
		public UserUnRegForm(MainFrameForm pform)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// Needed twice: it is passed to UnRegInfoForm, and its CloseStyle is read after that
			// dialog closes.
			this.form =pform;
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
		#endregion 窗体类默认方法
		#region Windows窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.lnklabHelp = new System.Windows.Forms.LinkLabel();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.btn_OK = new System.Windows.Forms.Button();
			this.txt_PassWord = new System.Windows.Forms.TextBox();
			this.txt_UserName = new System.Windows.Forms.TextBox();
			this.lal_PassWord = new System.Windows.Forms.Label();
			this.lal_UserName = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lnklabHelp
			// 
			this.lnklabHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lnklabHelp.Location = new System.Drawing.Point(256, 68);
			this.lnklabHelp.Name = "lnklabHelp";
			this.lnklabHelp.Size = new System.Drawing.Size(48, 16);
			this.lnklabHelp.TabIndex = 4;
			this.lnklabHelp.TabStop = true;
			this.lnklabHelp.Text = "帮助(&H)";
			this.lnklabHelp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lnklabHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklabHelp_LinkClicked);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_Cancel.Location = new System.Drawing.Point(164, 64);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(80, 25);
			this.btn_Cancel.TabIndex = 3;
			this.btn_Cancel.Text = "取消(&C)";
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// btn_OK
			// 
			this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_OK.Location = new System.Drawing.Point(72, 64);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(80, 25);
			this.btn_OK.TabIndex = 2;
			this.btn_OK.Text = "确定(&O)";
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// txt_PassWord
			// 
			this.txt_PassWord.Location = new System.Drawing.Point(72, 36);
			this.txt_PassWord.Name = "txt_PassWord";
			this.txt_PassWord.PasswordChar = '*';
			this.txt_PassWord.Size = new System.Drawing.Size(232, 21);
			this.txt_PassWord.TabIndex = 1;
			this.txt_PassWord.Text = "";
			// 
			// txt_UserName
			// 
			this.txt_UserName.Location = new System.Drawing.Point(72, 8);
			this.txt_UserName.Name = "txt_UserName";
			this.txt_UserName.ReadOnly = true;
			this.txt_UserName.Size = new System.Drawing.Size(232, 21);
			this.txt_UserName.TabIndex = 19;
			this.txt_UserName.Text = "";
			// 
			// lal_PassWord
			// 
			this.lal_PassWord.Location = new System.Drawing.Point(8, 38);
			this.lal_PassWord.Name = "lal_PassWord";
			this.lal_PassWord.Size = new System.Drawing.Size(56, 16);
			this.lal_PassWord.TabIndex = 0;
			this.lal_PassWord.Text = "用户口令";
			this.lal_PassWord.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lal_UserName
			// 
			this.lal_UserName.Location = new System.Drawing.Point(8, 10);
			this.lal_UserName.Name = "lal_UserName";
			this.lal_UserName.Size = new System.Drawing.Size(56, 16);
			this.lal_UserName.TabIndex = 18;
			this.lal_UserName.Text = "用户名称";
			this.lal_UserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// UserUnRegForm
			// 
			this.AcceptButton = this.btn_OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(312, 94);
			this.Controls.Add(this.lnklabHelp);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.txt_PassWord);
			this.Controls.Add(this.txt_UserName);
			this.Controls.Add(this.lal_PassWord);
			this.Controls.Add(this.lal_UserName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserUnRegForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "用户注销";
			this.Load += new System.EventHandler(this.UserUnRegForm_Load);
			this.ResumeLayout(false);

		}
		#endregion Windows窗体设计器生成的代码
		#region 窗体控件事件
		/// <summary>
		/// 设置通讯参数
		/// </summary>
		private void btnConn_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// 取消用户注册
		/// </summary>
		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void UserUnRegForm_Load(object sender, System.EventArgs e)
		{
			// The name comes from LoginInfo and the box is read-only, so the user only types the
			// password.
			this.txt_UserName.Text=LoginInfo.UserID;
			this.txt_PassWord.Text="";
		}

		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			// Only the password is trimmed; the read-only name is used as loaded.
			this.txt_PassWord.Text=this.txt_PassWord.Text.TrimEnd();
			if(this.txt_UserName.TextLength==0||this.txt_PassWord.TextLength==0)
			{
				MessageBox.Show("用户名或口令不能为空！");
				return;
			}

			try
			{
				// The initial Succ is always overwritten by ValidateUserInfo, because if that call
				// throws, the method returns before the switch.
				UserType.ValidateResult result=UserType.ValidateResult.Succ;
				//检查用户
				UserInfoMgr userMgr = new UserInfoMgr();
				try 
				{
					// Validation uses LoginInfo.UserID directly; it holds the same value that was
					// copied into the name box on load.
					result=userMgr.ValidateUserInfo(LoginInfo.UserID, this.txt_PassWord.Text);
				}//try
				catch(CalvorixException ce) 
				{
					ce.Log();
					MessageBox.Show(ce.Message);
					return;
				}//catch


				// Any result other than Succ or WrongPSW leaves the form open without a message.
				switch (result) 
				{
					case UserType.ValidateResult.Succ: 
					{
						UnRegInfoForm frmInfo = new UnRegInfoForm(this.txt_UserName.Text,this.txt_PassWord.Text,form);
						frmInfo.ShowDialog();
						// If UnRegInfoForm did not set CloseStyle to UnReg, this form stays open
						// and the user can try again.
						if (form.CloseStyle == UserType.CloseSytle.UnReg) this.Close();   // 注销成功(见 UnRegInfoForm)
						break;
					}
					case UserType.ValidateResult.WrongPSW: 
					{
						failValidate++;
						MessageBox.Show("错误的用户密码！");
						// Example: the first and second wrong passwords only show the error; the
						// third makes failValidate 3, shows the shutdown notice, logs a warning
						// and calls Application.Exit.
						if(failValidate>=3)
						{
							MessageBox.Show("超过3次验证错误，系统将自动关闭！！");
							LogFactory.logMain.Warn("非法用户试图更新用户信息！");
							Application.Exit();
						}
						break;
					}
				}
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
				// Same help mechanism as the registration form, opening a different topic in the
				// same help file.
				Help.ShowHelp(pform,System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "\\help\\HelpCALVORIX.chm",helpNavigator,@"my%20htmlh/C2-5-2.htm");
			}
			catch
			{
				MessageBox.Show("无法打开用户手册", "文件打开错误");
			}
		}
		#endregion 窗体控件事件
	}
}
