/*
 * A modal WinForms dialog that registers a user account. Init must supply the parameter object
 * before use, since every handler, including Closing, reaches settings through it. On confirm, the
 * form validates the two text boxes and rejects a name already in the stored user list. It then
 * may dial a connection on a worker thread, finds the service URL and calls registerUser on a
 * second worker thread. Finally it stores the result in the database and the serialized user list
 * and shows details. Each worker signals a ManualResetEvent while the UI thread pumps messages, so
 * Cancel can set m_bAbort and abort the current worker mid-wait.
 */
namespace com.obvolor.cusdeci.view
{
	using System;
	using System.Threading;
	using System.Windows.Forms;
	using System.Drawing;
	using System.ComponentModel;
	/// <summary>
	/// UserRegForm 的摘要说明。
	/// </summary>
	public class UserRegForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lbl_UserName;
		private System.Windows.Forms.TextBox tbc_UserName;
		private System.Windows.Forms.Button btn_Parameter;
		private System.Windows.Forms.Button btn_Confirm;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.LinkLabel linkLabel1;
		/// <summary>
		/// Set only by Init; the handlers dereference it without a null check.
		/// </summary>
		private com.obvolor.cusdeci.common.interfacedefination.IInitParameter m_objPara;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.Splitter splitter3;
		private System.Windows.Forms.Splitter splitter4;
		private com.obvolor.cusdeci.common.datatype.UserInfo m_objUser;
		/// <summary>
		/// Holds whichever worker runs now, dial or register; Cancel aborts this one.
		/// </summary>
		private System.Threading.Thread m_tTemp;
		/// <summary>
		/// Recreated unsignaled before each worker starts; each worker sets it in finally.
		/// </summary>
		private System.Threading.ManualResetEvent m_ResetEvent;
		/// <summary>
		/// Created only on the system-dial path; hung up in confirm's finally, Closing and Dispose.
		/// </summary>
		private EPControlLib.RasClient objDial;
		private com.obvolor.cusdeci.UserService.UserOnLineService objService;
		private System.Windows.Forms.TextBox txtCompanyID;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Result of registerUser; stays null if that call throws.
		/// </summary>
		private com.obvolor.cusdeci.UserService.CfsUser objUser;
		/// <summary>
		/// Set by Cancel and checked after each wait loop to stop the confirm flow.
		/// </summary>
		private bool m_bAbort=false;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UserRegForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
		/// <summary>
		/// Returns the registered CfsUser, not the text box; null until registration succeeds.
		/// </summary>
		public com.obvolor.cusdeci.UserService.CfsUser Tbc_UserName
		{
			get
			{
				return objUser;
			}
		}
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				if (objDial != null && objDial.Connected )
				{
					objDial.HangUp();
					objDial.Dispose();
				}
				components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserRegForm));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lbl_UserName = new System.Windows.Forms.Label();
			this.tbc_UserName = new System.Windows.Forms.TextBox();
			this.btn_Parameter = new System.Windows.Forms.Button();
			this.btn_Confirm = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.splitter3 = new System.Windows.Forms.Splitter();
			this.splitter4 = new System.Windows.Forms.Splitter();
			this.txtCompanyID = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(4, 4);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(294, 32);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// lbl_UserName
			// 
			this.lbl_UserName.Location = new System.Drawing.Point(8, 44);
			this.lbl_UserName.Name = "lbl_UserName";
			this.lbl_UserName.Size = new System.Drawing.Size(64, 23);
			this.lbl_UserName.TabIndex = 1;
			this.lbl_UserName.Text = "用户名";
			this.lbl_UserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbc_UserName
			// 
			this.tbc_UserName.Location = new System.Drawing.Point(68, 44);
			this.tbc_UserName.MaxLength = 20;
			this.tbc_UserName.Name = "tbc_UserName";
			this.tbc_UserName.Size = new System.Drawing.Size(224, 21);
			this.tbc_UserName.TabIndex = 0;
			this.tbc_UserName.Text = "";
			// 
			// btn_Parameter
			// 
			this.btn_Parameter.Location = new System.Drawing.Point(8, 94);
			this.btn_Parameter.Name = "btn_Parameter";
			this.btn_Parameter.TabIndex = 2;
			this.btn_Parameter.Text = "参数设置";
			this.btn_Parameter.Click += new System.EventHandler(this.btn_Parameter_Click);
			// 
			// btn_Confirm
			// 
			this.btn_Confirm.Location = new System.Drawing.Point(88, 94);
			this.btn_Confirm.Name = "btn_Confirm";
			this.btn_Confirm.TabIndex = 3;
			this.btn_Confirm.Text = "确定";
			this.btn_Confirm.Click += new System.EventHandler(this.btn_Confirm_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Location = new System.Drawing.Point(168, 94);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.TabIndex = 4;
			this.btn_Cancel.Text = "取消";
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// linkLabel1
			// 
			this.linkLabel1.Location = new System.Drawing.Point(248, 94);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(76, 23);
			this.linkLabel1.TabIndex = 5;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "帮助(H)";
			this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// splitter1
			// 
			this.splitter1.Enabled = false;
			this.splitter1.Location = new System.Drawing.Point(0, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(4, 122);
			this.splitter1.TabIndex = 30;
			this.splitter1.TabStop = false;
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter2.Enabled = false;
			this.splitter2.Location = new System.Drawing.Point(4, 0);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(298, 4);
			this.splitter2.TabIndex = 31;
			this.splitter2.TabStop = false;
			// 
			// splitter3
			// 
			this.splitter3.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter3.Enabled = false;
			this.splitter3.Location = new System.Drawing.Point(298, 4);
			this.splitter3.Name = "splitter3";
			this.splitter3.Size = new System.Drawing.Size(4, 118);
			this.splitter3.TabIndex = 32;
			this.splitter3.TabStop = false;
			// 
			// splitter4
			// 
			this.splitter4.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter4.Enabled = false;
			this.splitter4.Location = new System.Drawing.Point(4, 36);
			this.splitter4.Name = "splitter4";
			this.splitter4.Size = new System.Drawing.Size(294, 4);
			this.splitter4.TabIndex = 33;
			this.splitter4.TabStop = false;
			// 
			// txtCompanyID
			// 
			this.txtCompanyID.Location = new System.Drawing.Point(68, 65);
			this.txtCompanyID.MaxLength = 50;
			this.txtCompanyID.Name = "txtCompanyID";
			this.txtCompanyID.Size = new System.Drawing.Size(224, 21);
			this.txtCompanyID.TabIndex = 1;
			this.txtCompanyID.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(7, 65);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 23);
			this.label1.TabIndex = 34;
			this.label1.Text = "公司编码";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// UserRegForm
			// 
			this.AcceptButton = this.btn_Confirm;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(302, 122);
			this.ControlBox = false;
			this.Controls.Add(this.txtCompanyID);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.splitter4);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.splitter3);
			this.Controls.Add(this.splitter2);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_Confirm);
			this.Controls.Add(this.btn_Parameter);
			this.Controls.Add(this.tbc_UserName);
			this.Controls.Add(this.lbl_UserName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserRegForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "帐号注册";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.UserRegForm_Closing);
			this.ResumeLayout(false);

		}
		#endregion
		
	//拔号操作
	private void Dail()
	{
		try
		{
			//判断是否进行拔号
			if(m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().ConnectType==0)
			{
				// Reached only when ConnectType is 0; any other value skips dialing and just
				// signals the event.
				string strPhone="";
				string strUserName="";
				string strPassWord="";
				try
				{
					//自助拔号
					bool bEPCFdial=m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().CALVORIXDial;
					// When set, the helper's BeginDial does the dialing and a false result becomes
					// an exception. Otherwise a RAS client is built from the stored number and
					// credentials.
					if(bEPCFdial)
					{	
						if(!utility.utility.BeginDial())
						{
							throw(new Exception("拨号失败!"));
						}
					}
						//系统自带拔号
					else
					{
						strPhone=m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().ConnectNumber;
						strUserName=this.m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().ConnectUserName;
						strPassWord=this.m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().ConnectPassWord;
						objDial=new EPControlLib.RasClient();
						objDial.PhoneNumber=strPhone;
						objDial.UserName=strUserName;
						objDial.Password=strPassWord;
						objDial.DialMode=EPControlLib.RasDialMode.NEW_DialMode;
						objDial.Dial();
					}
				}	
				catch
				{
					throw(new Exception("拨号失败"));
				}
			}
		}
		catch
		{
		}
		finally
		{
			// Runs on every path, including the swallowed failures above, so the confirm handler's
			// wait loop always ends.
			this.m_ResetEvent.Set();  
		}
	}
	/*	注册用户
	 */
		private void Reg()
		{
			try
			{
				// Any exception, including a missing objService, is swallowed, leaving objUser
				// unset; confirm then reports failure.
				objUser=objService.registerUser(this.tbc_UserName.Text.Trim(),txtCompanyID.Text.Trim());
			}
			catch
			{
			}
			finally
			{
				this.m_ResetEvent.Set();
			}
		}
		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Setting DialogResult in finally closes the modal dialog. Signalling the event
				// lets a pending wait loop exit and see m_bAbort.
				m_bAbort=true;
			}
			catch
			{
			}
			finally
			{
				this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				if (m_ResetEvent!=null)
				{
					m_ResetEvent.Set();
				}
				if (this.m_tTemp!=null)
				{
					this.m_tTemp.Abort();
				}
			}

		}

		private void btn_Confirm_Click(object sender, System.EventArgs e)
		{
			// Both fields are required after trimming; each failure focuses the empty box and
			// stops.
			if(this.tbc_UserName.Text.Trim()=="")
			{
				MessageBox.Show("请输入用户名称");
				this.tbc_UserName.Focus();
				return;
			}
			if(this.txtCompanyID.Text.Trim()=="")
			{
				MessageBox.Show("请输入公司编码");
				this.txtCompanyID.Focus();
				return;
			}
			try
			{
				this.Cursor=Cursors.WaitCursor;
				//暂时不允许其它操作
				this.btn_Confirm.Enabled=false;
				#region 检测本单位，是否已经申请过证书
				com.obvolor.cusdeci.common.interfacedefination.IOptionManager objManager=this.m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager();
				com.obvolor.cusdeci.common.datatype.ConfigCollection listUser=objManager.UsersInfo;
				com.obvolor.cusdeci.UserService.CfsUser objTemp;
				foreach(com.obvolor.cusdeci.common.datatype.ConfigItem objItem in listUser)
				{
					
					// Each stored entry is a serialized CfsUser. The exact, case-sensitive name
					// match ends the dialog with Cancel.
					objTemp=com.obvolor.cusdeci.common.config.SerializeDeseralizeManager.Deserialize(objItem.ConfigValue,typeof(com.obvolor.cusdeci.UserService.CfsUser)) as com.obvolor.cusdeci.UserService.CfsUser;
					if(objTemp.userName==this.tbc_UserName.Text.Trim())
					{
						MessageBox.Show("该用户已经注册");
						this.DialogResult=DialogResult.Cancel;
						return;
					}
				}
				#endregion

				//拔号
				m_ResetEvent=new System.Threading.ManualResetEvent(false);
				m_tTemp=new Thread(new ThreadStart(this.Dail));
				m_tTemp.Start();
				// WaitOne(0,true) polls without blocking, and DoEvents keeps the form responsive,
				// so the Cancel button can run during the wait.
				while(!m_ResetEvent.WaitOne(0,true))
				{
					System.Windows.Forms.Application.DoEvents();					
				}
				if (m_bAbort)
				{
					return;
				}
				try
				{
					// The service list is refreshed before lookup. An empty or null URL falls back
					// to the configured DefaultDataIP.
					this.m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().RefeshService();
					string strIP="";
					strIP=this.m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().getServiceUrl("/UserOnLineService");
					if(strIP==null||strIP.Trim()=="")
					{
						strIP=m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().DefaultDataIP;
					}
					objService=new com.obvolor.cusdeci.UserService.UserOnLineService (strIP);
				}
				catch
				{
				}
				if(objService==null)
				{
					MessageBox.Show("通关平台服务器停止,请稍后再试");
					// Setting DialogResult closes the modal dialog once this handler returns.
					this.DialogResult=DialogResult.Abort;
				}
				if (m_bAbort)
				{
					return;
				}

				//发送申请证书的请求
				m_ResetEvent=new System.Threading.ManualResetEvent(false);
				m_tTemp=new Thread(new ThreadStart(this.Reg));
				m_tTemp.Start();
				while(!m_ResetEvent.WaitOne(0,true))
				{
					System.Windows.Forms.Application.DoEvents();					
				}
				if(objUser==null)
				{
					MessageBox.Show("注册用户失败");
					this.m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Error("注册用户失败：返回空对象");				
					return;
				}
				//写入数据库
				if(!this.m_objPara.SystemService.GetBusinessHandler().GetUserManager().GetUserManage().UserAdd(objUser.userName,objUser.personalId,objUser.accounts,1,objUser.empiredDate.ToString("yyyy-MM-dd"),objUser.memo,objUser.category.categoryName,objUser.password))
				{
					// A false result is turned into an exception so the generic catch below
					// reports and logs it, and the user list is left unchanged.
					throw(new Exception("数据库操作失败"));
				}
				//序列化成字符串
				string strValue=com.obvolor.cusdeci.common.config.SerializeDeseralizeManager.Serialize(objUser,typeof(com.obvolor.cusdeci.UserService.CfsUser));
				//更新ini
				com.obvolor.cusdeci.common.datatype.ConfigItem objTemp1=new com.obvolor.cusdeci.common.datatype.ConfigItem();
				objTemp1.ConfigValue=strValue;
				listUser.Add(objTemp1);
				// The appended list is assigned back so the option manager stores it; later
				// duplicate checks read this list.
				objManager.UsersInfo=listUser;
				//打开详细信息
				DetailInfoForm objDetail=new DetailInfoForm();
				objDetail.Init(this.m_objPara,objUser.userName);
				objDetail.ShowDialog();
				this.DialogResult=DialogResult.OK;
			}
			catch(com.obvolor.cusdeci.common.log.CusdeciException e1)
			{
				MessageBox.Show("注册用户失败");
				// CusdeciException logs itself; other exceptions go to the log handler below.
				e1.Log();
			}
			catch(Exception e1)
			{
				MessageBox.Show("注册用户失败");
				this.m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Error("注册用户失败",e1);				
			}
			finally
			{
				//先挂断电话
			
				if(this.m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().CALVORIXDial)
				{
					// Connections are released here on success, failure or abort, before the
					// button is re-enabled.
					utility.utility.EndDial();
				}
				if (this.objDial!=null && this.objDial.Connected )
				{
					objDial.HangUp();
					objDial.Dispose();
				}
				this.btn_Confirm.Enabled=true;
				this.btn_Confirm.Select();
				this.Cursor=Cursors.Default;
			}
		}

		private void btn_Parameter_Click(object sender, System.EventArgs e)
		{
			RegOptForm objRegOpt=new RegOptForm();
			objRegOpt.Init(m_objPara);
			objRegOpt.ShowDialog();
		}
		/// <summary>
		/// Must be called before the form is shown.
		/// </summary>
		public void Init(com.obvolor.cusdeci.common.interfacedefination.IInitParameter Para)
		{
			this.m_objPara=Para;
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			utility.utility.ShowHelp("注册.htm");
		
		}

		private void UserRegForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Repeats the hang-up so closing the dialog any other way still drops the connection.
			if(this.m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().CALVORIXDial)
			{
				utility.utility.EndDial();
			}
			if (this.objDial!=null && this.objDial.Connected )
			{
				objDial.HangUp();
				objDial.Dispose();
			}
		}
	}
}
