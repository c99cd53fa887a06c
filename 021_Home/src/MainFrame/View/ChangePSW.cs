/*
 * A password-change dialog for the logged-in user. OK first checks the entered fields locally,
 * then checks the old password through UserInfoMgr.ValidateUserInfo. On success it may dial a
 * remote-access link, depending on the user's network login type, and probes the update web
 * service. If that probe fails, it retries once after GetIp.ChangeIP. It then calls ChangeUserPw
 * and stores the new password in LoginInfo. Wrong-password results are counted, and the third one
 * exits the application; any open dial-up link is hung up on each error path and when the form
 * closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using com.obvolor.CALVORIX.MainFrame.Constants;
using com.obvolor.CALVORIX.MainFrame.Global;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.EPUpdate.WebService;
using com.obvolor.CALVORIX.MainFrame.BLL;

namespace com.obvolor.CALVORIX.MainFrame.View
{
	/// <summary>
	/// ChangePSW 的摘要说明。
	/// </summary>
	public class ChangePSWForm :  System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lbl_PSW2;
		private System.Windows.Forms.Label lbl_PSW1;
		private System.Windows.Forms.TextBox txt_PSW2;
		private System.Windows.Forms.TextBox txt_PSW1;
		private System.Windows.Forms.TextBox txt_PassWord;
		private System.Windows.Forms.TextBox txt_UserName;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Label lal_PassWord;
		private System.Windows.Forms.Label la_UserName;
		private System.Windows.Forms.LinkLabel lkl_Help;
		private System.Windows.Forms.StatusBar sab_ChangePSW;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// Dialed only when the user's network login type is 1 and no link is already up; whoever
		/// connects it relies on the error paths or the Closed handler to hang it up.
		/// </summary>
		private EPControlLib.RasClient rasClient1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 用户密码验证失败的次数,如果该值超过3,系统将自动记录相关信息,并退出。
		/// </summary>
		private int failValidate = 0;

		public ChangePSWForm()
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
			this.components = new System.ComponentModel.Container();
			this.lbl_PSW2 = new System.Windows.Forms.Label();
			this.lbl_PSW1 = new System.Windows.Forms.Label();
			this.txt_PSW2 = new System.Windows.Forms.TextBox();
			this.txt_PSW1 = new System.Windows.Forms.TextBox();
			this.txt_PassWord = new System.Windows.Forms.TextBox();
			this.txt_UserName = new System.Windows.Forms.TextBox();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.btn_OK = new System.Windows.Forms.Button();
			this.lal_PassWord = new System.Windows.Forms.Label();
			this.la_UserName = new System.Windows.Forms.Label();
			this.lkl_Help = new System.Windows.Forms.LinkLabel();
			this.sab_ChangePSW = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.rasClient1 = new EPControlLib.RasClient();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			this.SuspendLayout();
			// 
			// lbl_PSW2
			// 
			this.lbl_PSW2.Location = new System.Drawing.Point(0, 86);
			this.lbl_PSW2.Name = "lbl_PSW2";
			this.lbl_PSW2.Size = new System.Drawing.Size(56, 16);
			this.lbl_PSW2.TabIndex = 4;
			this.lbl_PSW2.Text = "再次输入";
			this.lbl_PSW2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbl_PSW1
			// 
			this.lbl_PSW1.Location = new System.Drawing.Point(0, 62);
			this.lbl_PSW1.Name = "lbl_PSW1";
			this.lbl_PSW1.Size = new System.Drawing.Size(56, 16);
			this.lbl_PSW1.TabIndex = 2;
			this.lbl_PSW1.Text = "新口令";
			this.lbl_PSW1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_PSW2
			// 
			this.txt_PSW2.Location = new System.Drawing.Point(72, 84);
			this.txt_PSW2.Name = "txt_PSW2";
			this.txt_PSW2.PasswordChar = '*';
			this.txt_PSW2.Size = new System.Drawing.Size(208, 21);
			this.txt_PSW2.TabIndex = 5;
			this.txt_PSW2.Text = "";
			// 
			// txt_PSW1
			// 
			this.txt_PSW1.Location = new System.Drawing.Point(72, 60);
			this.txt_PSW1.Name = "txt_PSW1";
			this.txt_PSW1.PasswordChar = '*';
			this.txt_PSW1.Size = new System.Drawing.Size(208, 21);
			this.txt_PSW1.TabIndex = 3;
			this.txt_PSW1.Text = "";
			// 
			// txt_PassWord
			// 
			this.txt_PassWord.Location = new System.Drawing.Point(72, 36);
			this.txt_PassWord.Name = "txt_PassWord";
			this.txt_PassWord.PasswordChar = '*';
			this.txt_PassWord.Size = new System.Drawing.Size(208, 21);
			this.txt_PassWord.TabIndex = 1;
			this.txt_PassWord.Text = "";
			// 
			// txt_UserName
			// 
			this.txt_UserName.Location = new System.Drawing.Point(72, 12);
			this.txt_UserName.Name = "txt_UserName";
			this.txt_UserName.ReadOnly = true;
			this.txt_UserName.Size = new System.Drawing.Size(208, 21);
			this.txt_UserName.TabIndex = 10;
			this.txt_UserName.Text = "";
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_Cancel.Location = new System.Drawing.Point(136, 112);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(60, 25);
			this.btn_Cancel.TabIndex = 7;
			this.btn_Cancel.Text = "取消(&C)";
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// btn_OK
			// 
			this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_OK.Location = new System.Drawing.Point(72, 112);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(60, 25);
			this.btn_OK.TabIndex = 6;
			this.btn_OK.Text = "确定(&O)";
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// lal_PassWord
			// 
			this.lal_PassWord.Location = new System.Drawing.Point(0, 38);
			this.lal_PassWord.Name = "lal_PassWord";
			this.lal_PassWord.Size = new System.Drawing.Size(56, 16);
			this.lal_PassWord.TabIndex = 0;
			this.lal_PassWord.Text = "旧口令";
			this.lal_PassWord.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// la_UserName
			// 
			this.la_UserName.Location = new System.Drawing.Point(0, 14);
			this.la_UserName.Name = "la_UserName";
			this.la_UserName.Size = new System.Drawing.Size(56, 16);
			this.la_UserName.TabIndex = 9;
			this.la_UserName.Text = "用户名";
			this.la_UserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lkl_Help
			// 
			this.lkl_Help.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lkl_Help.Location = new System.Drawing.Point(232, 120);
			this.lkl_Help.Name = "lkl_Help";
			this.lkl_Help.Size = new System.Drawing.Size(48, 16);
			this.lkl_Help.TabIndex = 8;
			this.lkl_Help.TabStop = true;
			this.lkl_Help.Text = "帮助(&H)";
			this.lkl_Help.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lkl_Help.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkl_Help_LinkClicked);
			// 
			// sab_ChangePSW
			// 
			this.sab_ChangePSW.Location = new System.Drawing.Point(0, 142);
			this.sab_ChangePSW.Name = "sab_ChangePSW";
			this.sab_ChangePSW.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																							 this.statusBarPanel1});
			this.sab_ChangePSW.ShowPanels = true;
			this.sab_ChangePSW.Size = new System.Drawing.Size(288, 22);
			this.sab_ChangePSW.SizingGrip = false;
			this.sab_ChangePSW.TabIndex = 23;
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanel1.Width = 288;
			// 
			// rasClient1
			// 
			this.rasClient1.AcceptPausedStates = false;
			this.rasClient1.CallBackNumber = "";
			this.rasClient1.DialMode = EPControlLib.RasDialMode.NoUser;
			this.rasClient1.Domain = "";
			this.rasClient1.EntryName = "";
			this.rasClient1.HangUpOnDestroy = true;
			this.rasClient1.IgnoreModemSpeaker = false;
			this.rasClient1.IgnoreSoftwareCompression = false;
			this.rasClient1.Password = "";
			this.rasClient1.PhoneNumber = "";
			this.rasClient1.SetModemSpeaker = true;
			this.rasClient1.SetSoftwareCompression = false;
			this.rasClient1.UsePrefixSuffix = false;
			this.rasClient1.UserName = "";
			// 
			// ChangePSWForm
			// 
			this.AcceptButton = this.btn_OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(288, 164);
			this.ControlBox = false;
			this.Controls.Add(this.lbl_PSW2);
			this.Controls.Add(this.lbl_PSW1);
			this.Controls.Add(this.txt_PSW2);
			this.Controls.Add(this.txt_PSW1);
			this.Controls.Add(this.txt_PassWord);
			this.Controls.Add(this.txt_UserName);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.lal_PassWord);
			this.Controls.Add(this.la_UserName);
			this.Controls.Add(this.lkl_Help);
			this.Controls.Add(this.sab_ChangePSW);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "ChangePSWForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "在线口令修改";
			this.Load += new System.EventHandler(this.ChangePSWForm_Load);
			this.Closed += new System.EventHandler(this.ChangePSWForm_Closed);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void ChangePSWForm_Load(object sender, System.EventArgs e)
		{
			// The user name is filled from the session and the box is read-only, so only the
			// current user's password can be changed here.
			txt_UserName.Text = LoginInfo.UserID;
			txt_PassWord.Focus();
		}

		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			//创建用户资料维护业务类对象
			UserInfoMgr obl = new UserInfoMgr();

			// 去除输入字符串末尾的空格
			txt_PSW1.Text = txt_PSW1.Text.TrimEnd();
			// Only the new passwords are trimmed, and this happens before the checks below, so a
			// new password of only spaces counts as empty; the old password is sent exactly as
			// typed.
			txt_PSW2.Text = txt_PSW2.Text.TrimEnd();
			//进行用户口令更新操作
			if (txt_PassWord.Text.Length==0)
			{				
				MessageBox.Show("口令不能为空！");
				txt_PassWord.Focus();
				txt_PassWord.Text = txt_PSW1.Text = txt_PSW2.Text = "" ;
				return;
			}
			// Both new entries must be non-empty and identical, compared case-sensitively. On
			// failure only the new fields are cleared, keeping the old password.
			if((txt_PSW1.TextLength == 0) || ( txt_PSW2.TextLength==0 )||(!txt_PSW1.Text.Equals(txt_PSW2.Text)))
			{
				MessageBox.Show("新口令输入错误！请重新输入！");
				txt_PSW1.Focus();
				txt_PSW1.Text = txt_PSW2.Text = ""; 
				return;
			}
			//控制口令的长度
			if(txt_PSW1.TextLength > 20)
			{
				// Runs after the match check and counts trimmed characters: 20 characters pass, 21
				// are rejected.
				MessageBox.Show("新口令不能超过20位长！请重新输入！");
				txt_PSW1.Focus();
				txt_PSW1.Text = txt_PSW2.Text = ""; 
				return;
			}

			//创建用户资料维护的返回结果对象
			UserType.ValidateResult result = UserType.ValidateResult.Succ ;
			
			//调用用户资料维护业务类的验证用户资料方法验证
			try 
			{
				// Errors here are logged and shown in the status bar only; they return before the
				// switch, so they do not count as a failed attempt.
				result = obl.ValidateUserInfo( LoginInfo.UserID , txt_PassWord.Text ) ;
			}
			catch (CalvorixException calvorixEx) 
			{
				calvorixEx.Log();		
				statusBarPanel1.Text = "验证用户资料时发生错误";
				statusBarPanel1.ToolTipText = calvorixEx.Message;
				return;
			}
			
			// Only Succ, WrongPSW and NoUserID are handled; any other result leaves the form
			// unchanged.
			switch (result)
			{
				case UserType.ValidateResult.Succ:
				{
					//验证用户资料成功时，修改此用户的口令

                    this.Cursor = Cursors.WaitCursor;
					//创建更新用户资料的业务类


                    EPUserInfo.BLL.UserInfoMgr objMgr = new EPUserInfo.BLL.UserInfoMgr();

                    statusBarPanel1.Text = "正在连接服务平台";
                    try
                    {

                        UserConfigMgr mgr1 = new UserConfigMgr();
						int Type = mgr1.GetNetLoginType(LoginInfo.UserID);
						if(Type == 1 )
						{
							if(!rasClient1.Connected)
							{	
								//创建远程拨号用户名 远程拨号密码。
							
							
								rasClient1.UserName =  DialInfo.DialUserName;  
								rasClient1.Password = DialInfo.DialPassword;  
								//创建电话号码
							
								rasClient1.PhoneNumber = DialInfo.DialNum;
								//以上对象是net远程拨号接口
								//拨号连接
								EPControlLib.RasError Rasdial = rasClient1.Dial();
								// Any dial result other than NO_ERROR becomes a plain Exception,
								// which the second catch below handles by hanging up and restoring
								// the cursor.
								if(!Rasdial.Equals(EPControlLib.RasError.NO_ERROR))
								{
									throw new Exception("拨号时发生错误:" + Rasdial.ToString("G"));
								}
							
							}
						}
                        CALVORIX.EPUpdate.WebService.WsUpdateMgr objdata = new CALVORIX.EPUpdate.WebService.WsUpdateMgr();
                        bool Isfalse = false;
                        try
                        {
                            objdata.testConn(); 
                        }
                        catch
                        {
                            //URL解析失败 ,修改配置文件后重新初始化预处理URL
                            Isfalse= true;
                        }
                        // Both service objects are rebuilt after ChangeIP so they are created
                        // after the address change. The second testConn is not guarded, so a
                        // repeat failure goes to the outer catch blocks.
                        if(Isfalse==true)
                        {
                            CalvorixCommon.GetIp.ChangeIP();
                            objMgr = new com.obvolor.CALVORIX.EPUserInfo.BLL.UserInfoMgr();
                            objdata = new EPUpdate.WebService.WsUpdateMgr();
                            objdata.testConn(); 
                        }
                    }
                    catch (CalvorixException ex)
                    {
                        statusBarPanel1.ToolTipText = ex.Message ;
                        statusBarPanel1.Text = "连接服务平台失败" ;
						// Dropping any link opened above and resetting the cursor leaves the
						// dialog open for another try.
						if(rasClient1.Connected)
						{
							rasClient1.HangUp();	
						}
						this.Cursor = Cursors.Default;
                        return;
                    }
                    catch (Exception ex)
                    {
                        statusBarPanel1.ToolTipText = ex.Message ;
                        statusBarPanel1.Text = "连接服务平台失败" ;
						if(rasClient1.Connected)
						{
							rasClient1.HangUp();	
						}
						this.Cursor = Cursors.Default;
						return;
                    }

                    try
                    {
                        objMgr.ChangeUserPw(LoginInfo.UserID, txt_PassWord.Text, txt_PSW1.Text);
                    }
                    catch (CalvorixException ex)
                    {
                        // Only these two error codes change the status text; for other codes it
                        // still reads "正在连接服务平台", with the message in the tooltip.
                        if (ex.ErrorCode.Equals(ErrorCode.DB_SELECT_ERROR))
                        {
                            statusBarPanel1.Text = "验证用户资料时发生错误";
                        }
                        else if (ex.ErrorCode.Equals(ErrorCode.DB_UPDATE_ERROR))
                        {
                            statusBarPanel1.Text = "更新用户资料时发生错误";
                        }
                        statusBarPanel1.ToolTipText = ex.Message;
                        ex.Log();
						if(rasClient1.Connected)
						{
							rasClient1.HangUp();	
						}
						this.Cursor = Cursors.Default;
                        return;
                    }
				
					// Runs only after ChangeUserPw returned without throwing.
					LoginInfo.Password = txt_PSW1.Text;   // 本次登录后面访问服务平台(更新帐号、系统更新)用新口令
					this.Cursor = Cursors.Default;
                    statusBarPanel1.ToolTipText = "更新成功！";
                    statusBarPanel1.Text = "更新成功！";
					MessageBox.Show("密码修改成功");
					// Closing here leaves any dial-up link up; the Closed handler hangs it up.
					this.Close();
					break;
				}
				case UserType.ValidateResult.WrongPSW:
				case UserType.ValidateResult.NoUserID:
				{
					// The counter lives as long as the form, so failures add up across clicks: the
					// first two only clear the fields, and the third logs a warning and exits the
					// whole application.
					failValidate++;
					MessageBox.Show("错误的用户密码！");
					txt_PassWord.Text = txt_PSW1.Text = txt_PSW2.Text = "" ;
					txt_PassWord.Focus();
					if (failValidate >= 3)
					{
						MessageBox.Show("超过3次验证错误，系统将自动关闭！！");				
						CalvorixCommon.LogFactory.logMain.Warn("非法用户试图更新用户信息！");
						Application.Exit();
					}
					break;
				}
			}
		
		}

		private void lkl_Help_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// A new Form serves as the help owner. The manual is found under the application
				// base folder, and any failure to open it shows a message instead of throwing.
				Help.ShowHelp(new Form(), AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "\\help\\HelpCALVORIX.chm",
					HelpNavigator.Topic, "my%20htmlh/C2-4-1.htm");
			}
			catch
			{
				MessageBox.Show("无法打开用户手册", "文件打开错误");
			}
		}

		private void ChangePSWForm_Closed(object sender, System.EventArgs e)
		{
			// Runs on every close path, including Cancel and success, so no dial-up link outlives
			// the dialog.
			if(rasClient1.Connected)
			{
				rasClient1.HangUp();	
			}
		}
	}
}
