/*
 * Runs an online account deregistration as a three-step dialog: connect to the service platform,
 * clear user data, then report completion, marking each list row with an image as it passes or
 * fails. The constructor stores the credentials and the parent main form, and loads a side picture
 * whose file name comes from an XML config. The first activation runs Info, which dials if needed,
 * tests the host, deregisters and deletes the configs, writing progress to the status panel. The
 * close button reads that status text to decide whether to close the main form as well, and
 * closing the dialog hangs up any dial-up connection.
 */
using com.obvolor.CALVORIX.EPUserInfo.BLL;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.EPUpdate.WebService;
using com.obvolor.CALVORIX.MainFrame.Constants;
using com.obvolor.CALVORIX.MainFrame.BLL;
using com.obvolor.CALVORIX.MainFrame.Global;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace com.obvolor.CALVORIX.MainFrame.View
{
	using UserInfoMgr = com.obvolor.CALVORIX.EPUserInfo.BLL.UserInfoMgr;
	/// <summary>
	/// UnRegInfo 的摘要说明。
	/// </summary>
	public class UnRegInfoForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Zero until the first activation, then set to 1 so later Activated events do not run the
		/// deregistration again.
		/// </summary>
		private int i=0;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.Splitter splitter3;
		private System.Windows.Forms.Splitter splitter4;
		private System.Windows.Forms.Splitter splitter5;
		private System.Windows.Forms.PictureBox pic_Left;
		private System.Windows.Forms.Panel pnl_Sta;
		private System.Windows.Forms.Button btn_Close;
		private System.Windows.Forms.StatusBar sab_Info;
		private System.Windows.Forms.TabControl tbc_Sta;
		private System.Windows.Forms.ListView lsv_RegInfo;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.TabPage tbp_UnRegInfo;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.StatusBarPanel stb_pnl_info;
		private System.Windows.Forms.ToolTip toolTip1;
		private EPControlLib.RasClient rasClient1;//拨号登录
		private string LoginName="";
		private string PassWord = "";
		private event LoadedEventHandler FormLoaded;			//窗口装载事件
		/// <summary>
		/// Parent main form; on success its close style is set and it is closed.
		/// </summary>
		private MainFrameForm form=null;

		public UnRegInfoForm(string logName,string passWord,MainFrameForm pform)
		{
			// 必需的 Windows 窗体设计器支持
			InitializeComponent();
			LoadIcon();
			LoginName=logName;
			PassWord = passWord;
			form=pform;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 此方法是图形化窗口设计器中所使用的加载方式，
		/// 不可以使用代码编辑器修改这些方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("连接服务平台", 0);
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("清除用户资料", 0);
			System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("完成所有任务", 0);
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UnRegInfoForm));
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.splitter3 = new System.Windows.Forms.Splitter();
			this.splitter4 = new System.Windows.Forms.Splitter();
			this.pic_Left = new System.Windows.Forms.PictureBox();
			this.splitter5 = new System.Windows.Forms.Splitter();
			this.pnl_Sta = new System.Windows.Forms.Panel();
			this.btn_Close = new System.Windows.Forms.Button();
			this.sab_Info = new System.Windows.Forms.StatusBar();
			this.stb_pnl_info = new System.Windows.Forms.StatusBarPanel();
			this.tbc_Sta = new System.Windows.Forms.TabControl();
			this.tbp_UnRegInfo = new System.Windows.Forms.TabPage();
			this.lsv_RegInfo = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.rasClient1 = new EPControlLib.RasClient();
			this.pnl_Sta.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.stb_pnl_info)).BeginInit();
			this.tbc_Sta.SuspendLayout();
			this.tbp_UnRegInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitter1
			// 
			this.splitter1.Enabled = false;
			this.splitter1.Location = new System.Drawing.Point(0, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(4, 266);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter2.Enabled = false;
			this.splitter2.Location = new System.Drawing.Point(4, 0);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(450, 4);
			this.splitter2.TabIndex = 2;
			this.splitter2.TabStop = false;
			// 
			// splitter3
			// 
			this.splitter3.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter3.Enabled = false;
			this.splitter3.Location = new System.Drawing.Point(450, 4);
			this.splitter3.Name = "splitter3";
			this.splitter3.Size = new System.Drawing.Size(4, 262);
			this.splitter3.TabIndex = 3;
			this.splitter3.TabStop = false;
			// 
			// splitter4
			// 
			this.splitter4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter4.Enabled = false;
			this.splitter4.Location = new System.Drawing.Point(4, 262);
			this.splitter4.Name = "splitter4";
			this.splitter4.Size = new System.Drawing.Size(446, 4);
			this.splitter4.TabIndex = 4;
			this.splitter4.TabStop = false;
			// 
			// pic_Left
			// 
			this.pic_Left.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pic_Left.Dock = System.Windows.Forms.DockStyle.Left;
			this.pic_Left.Location = new System.Drawing.Point(4, 4);
			this.pic_Left.Name = "pic_Left";
			this.pic_Left.Size = new System.Drawing.Size(96, 258);
			this.pic_Left.TabIndex = 5;
			this.pic_Left.TabStop = false;
			// 
			// splitter5
			// 
			this.splitter5.Enabled = false;
			this.splitter5.Location = new System.Drawing.Point(100, 4);
			this.splitter5.Name = "splitter5";
			this.splitter5.Size = new System.Drawing.Size(4, 258);
			this.splitter5.TabIndex = 6;
			this.splitter5.TabStop = false;
			// 
			// pnl_Sta
			// 
			this.pnl_Sta.Controls.Add(this.btn_Close);
			this.pnl_Sta.Controls.Add(this.sab_Info);
			this.pnl_Sta.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnl_Sta.Location = new System.Drawing.Point(104, 4);
			this.pnl_Sta.Name = "pnl_Sta";
			this.pnl_Sta.Size = new System.Drawing.Size(346, 32);
			this.pnl_Sta.TabIndex = 7;
			// 
			// btn_Close
			// 
			this.btn_Close.Enabled = false;
			this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_Close.Location = new System.Drawing.Point(264, 4);
			this.btn_Close.Name = "btn_Close";
			this.btn_Close.Size = new System.Drawing.Size(75, 22);
			this.btn_Close.TabIndex = 1;
			this.btn_Close.Text = "关闭(&O)";
			this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// sab_Info
			// 
			this.sab_Info.Dock = System.Windows.Forms.DockStyle.None;
			this.sab_Info.Location = new System.Drawing.Point(8, 4);
			this.sab_Info.Name = "sab_Info";
			this.sab_Info.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						this.stb_pnl_info});
			this.sab_Info.ShowPanels = true;
			this.sab_Info.Size = new System.Drawing.Size(248, 22);
			this.sab_Info.SizingGrip = false;
			this.sab_Info.TabIndex = 0;
			// 
			// stb_pnl_info
			// 
			this.stb_pnl_info.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.stb_pnl_info.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.stb_pnl_info.Width = 248;
			// 
			// tbc_Sta
			// 
			this.tbc_Sta.Controls.Add(this.tbp_UnRegInfo);
			this.tbc_Sta.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbc_Sta.Location = new System.Drawing.Point(104, 36);
			this.tbc_Sta.Name = "tbc_Sta";
			this.tbc_Sta.SelectedIndex = 0;
			this.tbc_Sta.Size = new System.Drawing.Size(346, 226);
			this.tbc_Sta.TabIndex = 8;
			// 
			// tbp_UnRegInfo
			// 
			this.tbp_UnRegInfo.Controls.Add(this.lsv_RegInfo);
			this.tbp_UnRegInfo.Location = new System.Drawing.Point(4, 21);
			this.tbp_UnRegInfo.Name = "tbp_UnRegInfo";
			this.tbp_UnRegInfo.Size = new System.Drawing.Size(338, 201);
			this.tbp_UnRegInfo.TabIndex = 0;
			this.tbp_UnRegInfo.Text = "账号在线注销";
			// 
			// lsv_RegInfo
			// 
			this.lsv_RegInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.columnHeader1});
			this.lsv_RegInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lsv_RegInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lsv_RegInfo.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																						listViewItem1,
																						listViewItem2,
																						listViewItem3});
			this.lsv_RegInfo.Location = new System.Drawing.Point(0, 0);
			this.lsv_RegInfo.Name = "lsv_RegInfo";
			this.lsv_RegInfo.Size = new System.Drawing.Size(338, 201);
			this.lsv_RegInfo.SmallImageList = this.imageList1;
			this.lsv_RegInfo.TabIndex = 1;
			this.lsv_RegInfo.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 100;
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// rasClient1
			// 
			this.rasClient1.AcceptPausedStates = false;
			this.rasClient1.CallBackNumber = "";
			this.rasClient1.DialMode = EPControlLib.RasDialMode.AllUsers;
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
			// UnRegInfoForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(454, 266);
			this.ControlBox = false;
			this.Controls.Add(this.tbc_Sta);
			this.Controls.Add(this.pnl_Sta);
			this.Controls.Add(this.splitter5);
			this.Controls.Add(this.pic_Left);
			this.Controls.Add(this.splitter4);
			this.Controls.Add(this.splitter3);
			this.Controls.Add(this.splitter2);
			this.Controls.Add(this.splitter1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "UnRegInfoForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "账号在线注销";
			this.Closed += new System.EventHandler(this.UnRegInfoForm_Closed);
			this.Activated += new System.EventHandler(this.UnRegInfoForm_Activated);
			this.pnl_Sta.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.stb_pnl_info)).EndInit();
			this.tbc_Sta.ResumeLayout(false);
			this.tbp_UnRegInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 关闭方法
		private void btn_Close_Click(object sender, System.EventArgs e)
		{

			// Info writes "注销成功" only at the end of its success path, so this check depends on
			// that exact text and both strings must change together.
			if(this.stb_pnl_info.Text.Equals("注销成功"))
			{
				form.CloseStyle = UserType.CloseSytle.UnReg;
				form.Close();
				this.Close();   // Mono: 有模式对话框时主窗口不关闭，先关对话框，由 UserUnRegForm 和主窗口接着关
				//改变主窗口关闭样式
			}
			else
			{
				this.Close();
			}
		}
		#endregion

		#region 窗口激活方法
		private void UnRegInfoForm_Activated(object sender, System.EventArgs e)
		{
			// Activated fires each time the dialog regains focus, so this guard makes Info run
			// only once.
			if(i==0)
			{
				i=1;
				//装载正式方法
				FormLoaded += new LoadedEventHandler(Info);

				//执行方法
				FormLoaded();
			}
		}
		#endregion

		/// <summary>
		/// Runs synchronously on the UI thread, so each stage calls Refresh to repaint the row
		/// images and status text before the next blocking call. Every early return re-enables the
		/// close button, which starts disabled, and restores the cursor.
		/// </summary>
		private void Info()
		{
			this.Cursor = Cursors.WaitCursor;
			UserInfoMgr m_obj = new UserInfoMgr();
			this.stb_pnl_info.Text = "正在连接服务平台";
			// Row 0 is the connect step; image index 1 is set when a step starts or passes, and
			// index 2 when it fails.
			this.lsv_RegInfo.Items[0].ImageIndex = 1;
			this.Refresh();

			try
			{
				//拨号
				UserConfigMgr usermgr = new UserConfigMgr();
				int loginType = usermgr.GetNetLoginType(this.LoginName);
				// Dials only for login type 1 when not already connected, using the credentials
				// from DialInfo; any result other than Success is thrown and handled by the
				// generic catch below.
				if(loginType == 1 && !this.rasClient1.Connected)
				{
					rasClient1.UserName = DialInfo.DialUserName;
					rasClient1.Password = DialInfo.DialPassword;
					rasClient1.PhoneNumber = DialInfo.DialNum;
					EPControlLib.RasError error = rasClient1.Dial();
					if(!error.Equals(EPControlLib.RasError.Success))
					{
						throw new Exception("拨号时发生错误:" + error.ToString("G"));
					}
				}

				//验证主机
				WsUpdateMgr m_upobj = new WsUpdateMgr();
				bool err=false;
				// A first failed host test is swallowed. The host is then switched with
				// GetIp.ChangeIP and both managers are rebuilt before one retry, whose failure
				// falls through to the outer handlers.
				try
				{
					m_upobj.testConn();
				}
				catch
				{
					err=true;
				}

				if(err)
				{
					GetIp.ChangeIP();
					m_obj = new UserInfoMgr();
					m_upobj = new WsUpdateMgr();
					m_upobj.testConn();
				}
			}
			catch(CalvorixException  pex)
			{
				pex.Log();
				this.lsv_RegInfo.Items[0].ImageIndex = 2;
				this.stb_pnl_info.ToolTipText = this.stb_pnl_info.Text = pex.Message;
				this.Refresh();
				this.btn_Close.Enabled = true;
				this.Cursor = Cursors.Default;
				return;
			}
			catch(Exception e)
			{
				// Non-platform errors, dial failures among them, show a fixed message instead of
				// the exception text and are not logged.
				this.lsv_RegInfo.Items[0].ImageIndex = 2;
				this.stb_pnl_info.ToolTipText = this.stb_pnl_info.Text = "连接服务平台失败";
				this.Refresh();
				this.btn_Close.Enabled = true;
				this.Cursor = Cursors.Default;
				return;
			}

			this.stb_pnl_info.Text = "正在清除用户资料";

			try
			{
				// Deregisters on the server first; the local user config and system config are
				// deleted only if that call returns without throwing.
				m_obj.ProcessUnregInfo(LoginInfo.UserID, this.PassWord);
				UserConfigMgr userConfigMgr = new UserConfigMgr();
				userConfigMgr.DeleteUserConfig(LoginInfo.UserID);
				SysConfigMgr sysConfigMgr = new SysConfigMgr();
				sysConfigMgr.DeleteConfig();
			}
			catch(CalvorixException pex)
			{
				pex.Log();
				this.lsv_RegInfo.Items[1].ImageIndex = 2;
				this.stb_pnl_info.ToolTipText = pex.Message;
				// DB_OPERATION_ALTER_FAILED is reported as a submit error, and every other
				// platform error as a clear-data error.
				if(pex.ErrorCode.Equals(ErrorCode.DB_OPERATION_ALTER_FAILED))
				{
					this.stb_pnl_info.Text = "提交用户资料发生错误";
				}
				else
				{
					this.stb_pnl_info.Text = "清除用户资料发生错误";
				}
				this.btn_Close.Enabled = true;
				this.Cursor = Cursors.Default;
				this.Refresh();
				return;
			}

			// Success marks rows 1 and 2 and writes the status text that btn_Close_Click checks.
			this.lsv_RegInfo.Items[1].ImageIndex = 1;
			this.Refresh();
			this.lsv_RegInfo.Items[2].ImageIndex = 1;
			this.stb_pnl_info.ToolTipText = this.stb_pnl_info.Text = "注销成功";
			this.Refresh();
			this.btn_Close.Enabled = true;
			this.Cursor = Cursors.Default;
		}


		#region 加载图片
		private void LoadIcon()
		{
			try
			{
				// Pictures live under Config\pic beneath the application base. A failure to read
				// the name or load the bitmap is shown in a message box and logged.
				string WindowsPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"\Config\pic\";
				string Left = GetIconName("LeftImg");
				this.pic_Left.Image = new Bitmap(WindowsPath+ Left);
			}
			catch(Exception pex)
			{
				MessageBox.Show(pex.Message);
				LogFactory.logMain.Error(pex.Message);
			}		
		}
		#endregion


		#region 从XML读取图片名称(返回图片名称)
		/// <summary>
		/// Walks XmlPic.xml node by node and remembers the name of the latest element. Each text
		/// node read while that name equals Ctrl overwrites the result, so the last match wins, and
		/// an empty string is returned when nothing matches.
		/// </summary>
		private string GetIconName(string Ctrl)
		{
			try
			{
				string Iconfilename="";		//返回字符串
				string aa="";
				XmlDocument xDoc = new XmlDocument();
				xDoc.XmlResolver = null;
				//装载XML文档
				xDoc.Load(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"\Config\xml\XmlPic.xml");
			
				XmlNodeReader xNode = new XmlNodeReader(xDoc);
				while(xNode.Read())
				{
					switch(xNode.NodeType)
					{
						case XmlNodeType.Element:
							aa=xNode.Name;
							break;
						case XmlNodeType.Text:
							if(aa==Ctrl)
							{
								Iconfilename=xNode.Value;
							}
							break;
					}
				}
				return Iconfilename;
			}
			catch(Exception pex)
			{
				throw pex;
			}
			
		}
		#endregion

		private void UnRegInfoForm_Closed(object sender, System.EventArgs e)
		{
			// Hangs up only when connected, which covers a dial made in Info however the dialog
			// was closed.
			if(this.rasClient1.Connected)
			{
				this.rasClient1.HangUp();
			}
		}
	}
}
