/*
 * A fixed-size dialog that registers the user passed to Init with the online user service, then
 * records that user locally. Confirm first rejects a user already in the stored user list. It then
 * runs the dial step and the registration call each on a worker thread, pumping the UI loop until
 * the worker signals m_ResetEvent. On success it adds the returned user through the user manager,
 * appends a serialized copy to the options' user list and shows its details. Init must be called
 * before the dialog is used, since every handler reads m_objPara.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using com.obvolor.cusdeci.common.config;
using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.log;
using com.obvolor.cusdeci.view.utility;
using com.obvolor.cusdeci.UserService;
using EPControlLib;
namespace com.obvolor.cusdeci.view
{
	public class UserRegEx : Form
	{
	
		private System.Windows.Forms.Label lbl_UserName;
		private System.Windows.Forms.TextBox tbc_UserName;
		private System.Windows.Forms.Button btn_Parameter;
		private System.Windows.Forms.Button btn_Confirm;
		private System.Windows.Forms.Button btn_Cancel;
        private LinkLabel linkLabel1;
		/// <summary>
		/// Set only by Init; supplies option, communication, log and user-manager handlers to every
		/// handler.
		/// </summary>
		private IInitParameter m_objPara;
        private Splitter splitter1;
        private Splitter splitter2;
        private Splitter splitter3;
        private Splitter splitter4;
		private UserInfo m_objUser;
		/// <summary>
		/// m_tTemp, m_ResetEvent and m_bAbort are shared between the UI thread and the current
		/// worker so that Cancel can stop a wait in progress.
		/// </summary>
		private Thread m_tTemp = null;
		private ManualResetEvent m_ResetEvent = null;
		private bool m_bAbort = false;
		/// <summary>
		/// Created only by the manual dial branch of Dail, so it stays null when the external dial
		/// helper is used.
		/// </summary>
		private RasClient objDial;
		private UserOnLineService objService;
        private PictureBox pictureBox2;
        /// <summary>
        /// Holds the result of Reg; remains null if that call threw.
        /// </summary>
        private CfsUser objUser; 


		private System.ComponentModel.Container components = null;

		public UserRegEx()
		{

			InitializeComponent();
		}

		/// <summary>
		/// Write-only; it sets the read-only name box directly.
		/// </summary>
		public string Tbc_UserName
		{
			set
			{
				tbc_UserName.Text = value;
			}
		}

	
		/// <summary>
		/// The modem line is hung up here only when disposing and components is non-null.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
                if (objDial != null && objDial.Connected)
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserRegEx));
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
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // lbl_UserName
            // 
            this.lbl_UserName.Location = new System.Drawing.Point(8, 44);
            this.lbl_UserName.Name = "lbl_UserName";
            this.lbl_UserName.Size = new System.Drawing.Size(64, 23);
            this.lbl_UserName.TabIndex = 1;
            this.lbl_UserName.Text = "用户名";
            this.lbl_UserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbc_UserName
            // 
            this.tbc_UserName.Location = new System.Drawing.Point(56, 44);
            this.tbc_UserName.Name = "tbc_UserName";
            this.tbc_UserName.ReadOnly = true;
            this.tbc_UserName.Size = new System.Drawing.Size(240, 21);
            this.tbc_UserName.TabIndex = 2;
            this.tbc_UserName.Text = "";
            // 
            // btn_Parameter
            // 
            this.btn_Parameter.Location = new System.Drawing.Point(8, 72);
            this.btn_Parameter.Name = "btn_Parameter";
            this.btn_Parameter.TabIndex = 5;
            this.btn_Parameter.Text = "参数设置";
            this.btn_Parameter.Click += new System.EventHandler(this.btn_Parameter_Click);
            // 
            // btn_Confirm
            // 
            this.btn_Confirm.Location = new System.Drawing.Point(88, 72);
            this.btn_Confirm.Name = "btn_Confirm";
            this.btn_Confirm.TabIndex = 6;
            this.btn_Confirm.Text = "确定";
            this.btn_Confirm.Click += new System.EventHandler(this.btn_Confirm_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(168, 72);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.TabIndex = 7;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(248, 72);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(76, 23);
            this.linkLabel1.TabIndex = 8;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "帮助(H)";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // splitter1
            // 
            this.splitter1.Enabled = false;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 102);
            this.splitter1.TabIndex = 30;
            this.splitter1.TabStop = false;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Enabled = false;
            this.splitter2.Location = new System.Drawing.Point(4, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(302, 4);
            this.splitter2.TabIndex = 31;
            this.splitter2.TabStop = false;
            // 
            // splitter3
            // 
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter3.Enabled = false;
            this.splitter3.Location = new System.Drawing.Point(302, 4);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(4, 98);
            this.splitter3.TabIndex = 32;
            this.splitter3.TabStop = false;
            // 
            // splitter4
            // 
            this.splitter4.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter4.Enabled = false;
            this.splitter4.Location = new System.Drawing.Point(4, 4);
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(298, 4);
            this.splitter4.TabIndex = 33;
            this.splitter4.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(4, 8);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(298, 32);
            this.pictureBox2.TabIndex = 34;
            this.pictureBox2.TabStop = false;
            // 
            // UserRegEx
            // 
            this.AcceptButton = this.btn_Confirm;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(306, 102);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.splitter4);
            this.Controls.Add(this.splitter3);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Confirm);
            this.Controls.Add(this.btn_Parameter);
            this.Controls.Add(this.tbc_UserName);
            this.Controls.Add(this.lbl_UserName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserRegEx";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "帐号注册";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.UserRegForm_Closing);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs on a worker thread. It dials only when ConnectType is 0, either through the
		/// external helper or through a RasClient built from the configured number and credentials.
		/// Failures are caught by the outer catch, so Confirm carries on to the service step either
		/// way.
		/// </summary>
		private void Dail()
		{
			try
			{
				if (m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().ConnectType == 0)
				{
					try
					{
                        if (m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().CALVORIXDial)
                        {
                            if (!utility.utility.BeginDial())
                            {
                                throw new Exception("拨号失败!");
                            }
                        }
                        else
                        {
                            string strTelno = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().ConnectNumber;
                            string strUserName = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().ConnectUserName;
                            string strPassWord = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().ConnectPassWord;
                            objDial = new RasClient();
                            objDial.PhoneNumber = strTelno;
                            objDial.UserName = strUserName;
                            objDial.Password = strPassWord;
                            objDial.DialMode = RasDialMode.non;
                            objDial.Dial();
                        }
                        
					}
					catch
					{
						throw new Exception("拨号失败");
					}
				}
			}
            catch
            {
                
            }
			finally
			{
				// Always signalled, so the polling loop in Confirm ends even when dialing throws.
				m_ResetEvent.Set();
			}
		}


		/// <summary>
		/// Runs on a worker thread and stores the service's registered user in objUser; the finally
		/// releases the waiting UI loop.
		/// </summary>
		private void Reg()
		{
			try
			{
				objUser = objService.registerUser(m_objUser.UserId,m_objUser.CompanyId);
			}
			catch
			{
			}
			finally
			{
				m_ResetEvent.Set();
			}
		}




		/// <summary>
		/// Signalling the event ends Confirm's polling loop, and m_bAbort then makes Confirm return
		/// before its next step.
		/// </summary>
		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_bAbort = true;
			}
			catch{}
			finally
			{
				DialogResult = DialogResult.Cancel;
				if (m_ResetEvent!=null)
				{
					m_ResetEvent.Set();
				}
				if (m_tTemp!=null)
				{
					m_tTemp.Abort();
				}
			}
		}

		private void btn_Confirm_Click(object sender, System.EventArgs e)
		{
            
			try
			{
				this.Cursor = Cursors.WaitCursor;
				btn_Confirm.Enabled = false;
				IOptionManager m_objOpt = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager();
				ConfigCollection userCof = m_objOpt.UsersInfo;
				// Each stored entry is deserialized and its userName compared with the id given to
				// Init; a match cancels the dialog without contacting the service.
				foreach(ConfigItem i in userCof)
				{
					CfsUser user = SerializeDeseralizeManager.Deserialize(i.ConfigValue,typeof(CfsUser)) as CfsUser;
					if (user.userName ==m_objUser.UserId)
					{
                        MessageBox.Show("该用户已经注册");
						DialogResult = DialogResult.Cancel;
						return;
					}
				}
				m_ResetEvent = new ManualResetEvent(false);
				m_tTemp = new Thread(new ThreadStart(this.Dail));
				m_tTemp.Start();

				// WaitOne(0, true) only polls, and DoEvents keeps the form responsive so a Cancel
				// click can run while the worker is busy.
				while(!m_ResetEvent.WaitOne(0,true))
				{
					Application.DoEvents();
				}
				if (m_bAbort)
				{
					return;
				}
				
				try
				{
					string strUrl = "";
					// The service list is refreshed before the lookup; if the lookup returns null
					// or blank text, the configured DefaultDataIP is used instead.
					m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().RefeshService();
					strUrl = m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().getServiceUrl("/UserOnLineService");
					if (strUrl==null||strUrl.Trim()=="")
					{
						strUrl = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().DefaultDataIP;
					}
					objService = new UserOnLineService(strUrl);
				}
				catch
				{
				}
				
				if (objService==null)
				{
					MessageBox.Show("通关平台服务器停止,请稍后再试");
					DialogResult = DialogResult.No;
				}

				if (m_bAbort)
				{
					return;
				}

				m_ResetEvent = new ManualResetEvent(false);
				m_tTemp = new Thread(new ThreadStart(this.Reg));
				m_tTemp.Start();

				while(!m_ResetEvent.WaitOne(0,true))
				{
					Application.DoEvents();
				}
				// Null here means the service call failed or returned nothing.
				if (objUser==null)
				{
                    MessageBox.Show("注册用户失败");
                    m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Error("注册用户失败：返回空对象");
					return;
				}
				// The user is stored with a fixed value of 1 and the expiry formatted as
				// yyyy-MM-dd; a false result becomes an exception that is handled by the generic
				// catch below.
				if(!m_objPara.SystemService.GetBusinessHandler().GetUserManager().GetUserManage().UserAdd(
					   objUser.userName,
					   objUser.personalId,
					   objUser.accounts,
					   1,
					   objUser.empiredDate.ToString("yyyy-MM-dd") ,
					   objUser.memo,
					   objUser.category.categoryName,
					   objUser.password
					  ))
				{
					throw new Exception("数据库操作失败");
				}

				// Appending the serialized user and reassigning UsersInfo means the duplicate
				// check at the top finds this user next time.
				string strNewValue = SerializeDeseralizeManager.Serialize(objUser,typeof(CfsUser));
				ConfigItem newitem = new ConfigItem();
				newitem.ConfigValue = strNewValue;
				userCof.Add(newitem);
				m_objOpt.UsersInfo = userCof;

				DetailInfoForm frm = new DetailInfoForm();
				frm.Init(m_objPara,objUser.userName);
				frm.ShowDialog();
				DialogResult = DialogResult.OK;
			}
			catch(CusdeciException objEx)
			{
                MessageBox.Show("注册用户失败");
				objEx.Log();
			}
			catch(Exception objEx)
			{
                MessageBox.Show("注册用户失败");
				m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Error("注册用户失败",objEx);
            }
			finally
			{
                // Dial sessions are closed after every outcome, including an early return or a
                // failure.
                if (m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().CALVORIXDial)
                {
                    utility.utility.EndDial();
                }
                if (objDial != null && objDial.Connected)
                {
                    objDial.HangUp();
                    objDial.Dispose();
                }

				btn_Confirm.Enabled   = true;
				btn_Confirm.Select();
				this.Cursor = Cursors.Default;
			}
		}

		private void btn_Parameter_Click(object sender, System.EventArgs e)
		{
			RegOptForm frm = new RegOptForm();
			frm.Init(m_objPara);
			frm.ShowDialog();
		}
	
		/// <summary>
		/// Must be called before the dialog is shown; it also fills the read-only name box.
		/// </summary>
		public void Init(IInitParameter Para,UserInfo User)
		{
			m_objPara = Para;
			m_objUser = User;
			this.tbc_UserName.Text = User.UserId;
		}

	
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
            utility.utility.ShowHelp("注册.htm");
		}

		/// <summary>
		/// Ends any dial session when the form closes, mirroring Confirm's finally block.
		/// </summary>
		private void UserRegForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().CALVORIXDial)
			{
				utility.utility.EndDial();
			}
			if (objDial != null && objDial.Connected)
			{
				objDial.HangUp();
				objDial.Dispose();
			}
		}
	}
}
