/*
 * Runs a one-time online account refresh when the form first becomes active and shows its progress
 * as four steps in a list view. Info connects to the service (dialling first when the user's login
 * type needs it), submits the stored login name and password, applies the returned registration
 * data, and then fills a user-details tab. Each step marks its list item with image index 1 on
 * success or 2 on failure and updates the status panel. The close button stays disabled until Info
 * stops, on any handled path. Closing the form hangs up any dial-up connection still open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using com.obvolor.CALVORIX.EPUpdate.WebService;
using com.obvolor.CALVORIX.MainFrame.BLL;

using com.obvolor.CALVORIX.CalvorixCommon;

namespace com.obvolor.CALVORIX.MainFrame.View
{
	public class UpdateInfoForm : System.Windows.Forms.Form
    {
        #region 定义变量

        /// <summary>
        /// The four disabled splitters dock to the form edges and act only as fixed spacing.
        /// </summary>
        private System.Windows.Forms.Splitter splitter4;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pnl_Sta;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.StatusBar sab_Info;
        private System.Windows.Forms.Splitter splitter5;
        private System.Windows.Forms.PictureBox pic_Left;
        private System.Windows.Forms.TabControl tbc_Info;
        private System.Windows.Forms.TabPage tbp_RegInfo;
        private System.Windows.Forms.ListView lsv_RegInfo;
        private System.Windows.Forms.TabPage tbp_Info;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// First-activation flag: 0 until UpdateInfoForm_Activated has run Info once.
        /// </summary>
        private int i = 0;
        private event LoadedEventHandler FormLoaded;
        /*登录信息(登录名和密码)*/
        private string LoginName = "";
        /// <summary>
        /// Login name and password come from the constructor; Info passes them to UpdateUser and
        /// ProcessUpdateRegInfo.
        /// </summary>
        private string PassWord = "";
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Dial-up client used by Info when the login type is 1; UpdateInfoForm_Closed hangs it up.
        /// </summary>
        private EPControlLib.RasClient rasClient1;
        private System.Windows.Forms.StatusBarPanel stb_pnl_info;
        #endregion 定义变量结束

        #region       重载构造函数
        /// <summary>
        /// 重载构造函数
        /// </summary>
        public UpdateInfoForm(string logName, string passWord)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // LoadIcon only sets the left picture and does not use the credentials, so it can run
            // before they are stored.
            LoadIcon();
            /*登录信息(登录名和密码)*/
            LoginName = logName;
            PassWord = passWord;
        }
        #endregion 重载构造函数结束
        #region         Dispose
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// Only managed components are released here, and only on an explicit Dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion
        #region   InitializeComponent

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
			"连接服务平台"}, 0);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {
			"提交用户信息"}, 0);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
			"更新用户资料"}, 0);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new string[] {
			"完成所有任务"}, 0);
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UpdateInfoForm));
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnl_Sta = new System.Windows.Forms.Panel();
            this.btn_Close = new System.Windows.Forms.Button();
            this.sab_Info = new System.Windows.Forms.StatusBar();
            this.stb_pnl_info = new System.Windows.Forms.StatusBarPanel();
            this.splitter5 = new System.Windows.Forms.Splitter();
            this.pic_Left = new System.Windows.Forms.PictureBox();
            this.tbc_Info = new System.Windows.Forms.TabControl();
            this.tbp_RegInfo = new System.Windows.Forms.TabPage();
            this.lsv_RegInfo = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tbp_Info = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.label8 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.rasClient1 = new EPControlLib.RasClient();
            this.pnl_Sta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stb_pnl_info)).BeginInit();
            this.tbc_Info.SuspendLayout();
            this.tbp_RegInfo.SuspendLayout();
            this.tbp_Info.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitter4
            // 
            this.splitter4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter4.Enabled = false;
            this.splitter4.Location = new System.Drawing.Point(4, 264);
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(444, 4);
            this.splitter4.TabIndex = 7;
            this.splitter4.TabStop = false;
            // 
            // splitter3
            // 
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter3.Enabled = false;
            this.splitter3.Location = new System.Drawing.Point(448, 4);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(4, 264);
            this.splitter3.TabIndex = 6;
            this.splitter3.TabStop = false;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Enabled = false;
            this.splitter2.Location = new System.Drawing.Point(4, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(448, 4);
            this.splitter2.TabIndex = 5;
            this.splitter2.TabStop = false;
            // 
            // splitter1
            // 
            this.splitter1.Enabled = false;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 268);
            this.splitter1.TabIndex = 4;
            this.splitter1.TabStop = false;
            // 
            // pnl_Sta
            // 
            this.pnl_Sta.Controls.Add(this.btn_Close);
            this.pnl_Sta.Controls.Add(this.sab_Info);
            this.pnl_Sta.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Sta.Location = new System.Drawing.Point(104, 4);
            this.pnl_Sta.Name = "pnl_Sta";
            this.pnl_Sta.Size = new System.Drawing.Size(344, 32);
            this.pnl_Sta.TabIndex = 10;
            // 
            // btn_Close
            // 
            this.btn_Close.Enabled = false;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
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
            // splitter5
            // 
            this.splitter5.Enabled = false;
            this.splitter5.Location = new System.Drawing.Point(100, 4);
            this.splitter5.Name = "splitter5";
            this.splitter5.Size = new System.Drawing.Size(4, 260);
            this.splitter5.TabIndex = 9;
            this.splitter5.TabStop = false;
            // 
            // pic_Left
            // 
            this.pic_Left.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pic_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.pic_Left.Location = new System.Drawing.Point(4, 4);
            this.pic_Left.Name = "pic_Left";
            this.pic_Left.Size = new System.Drawing.Size(96, 260);
            this.pic_Left.TabIndex = 8;
            this.pic_Left.TabStop = false;
            // 
            // tbc_Info
            // 
            this.tbc_Info.Controls.Add(this.tbp_RegInfo);
            this.tbc_Info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbc_Info.Location = new System.Drawing.Point(104, 36);
            this.tbc_Info.Name = "tbc_Info";
            this.tbc_Info.SelectedIndex = 0;
            this.tbc_Info.Size = new System.Drawing.Size(344, 228);
            this.tbc_Info.TabIndex = 11;
            // 
            // tbp_RegInfo
            // 
            this.tbp_RegInfo.Controls.Add(this.lsv_RegInfo);
            this.tbp_RegInfo.Location = new System.Drawing.Point(4, 21);
            this.tbp_RegInfo.Name = "tbp_RegInfo";
            this.tbp_RegInfo.Size = new System.Drawing.Size(336, 203);
            this.tbp_RegInfo.TabIndex = 0;
            this.tbp_RegInfo.Text = "账号在线更新";
            // 
            // lsv_RegInfo
            // 
            this.lsv_RegInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1});
            this.lsv_RegInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsv_RegInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lsv_RegInfo.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
			listViewItem1,
			listViewItem4,
			listViewItem5,
			listViewItem7});
            this.lsv_RegInfo.Location = new System.Drawing.Point(0, 0);
            this.lsv_RegInfo.Name = "lsv_RegInfo";
            this.lsv_RegInfo.Size = new System.Drawing.Size(336, 203);
            this.lsv_RegInfo.SmallImageList = this.imageList1;
            this.lsv_RegInfo.TabIndex = 0;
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
            // tbp_Info
            // 
            this.tbp_Info.Controls.Add(this.label7);
            this.tbp_Info.Controls.Add(this.label2);
            this.tbp_Info.Controls.Add(this.label6);
            this.tbp_Info.Controls.Add(this.label5);
            this.tbp_Info.Controls.Add(this.label3);
            this.tbp_Info.Controls.Add(this.label4);
            this.tbp_Info.Controls.Add(this.listBox1);
            this.tbp_Info.Controls.Add(this.label8);
            this.tbp_Info.Location = new System.Drawing.Point(4, 21);
            this.tbp_Info.Name = "tbp_Info";
            this.tbp_Info.Size = new System.Drawing.Size(336, 203);
            this.tbp_Info.TabIndex = 2;
            this.tbp_Info.Text = "用户信息";
            this.tbp_Info.Visible = false;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(136, 32);
            this.label7.TabIndex = 25;
            this.label7.Text = "联系人    ";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(160, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(168, 32);
            this.label2.TabIndex = 24;
            this.label2.Text = "邮政编码  ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(200, 32);
            this.label6.TabIndex = 23;
            this.label6.Text = "电话号码  ";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(160, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(168, 32);
            this.label5.TabIndex = 22;
            this.label5.Text = "公司名称  ";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(312, 32);
            this.label3.TabIndex = 21;
            this.label3.Text = "公司地址  ";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(136, 32);
            this.label4.TabIndex = 20;
            this.label4.Text = "可访问子系统列表";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // listBox1
            // 
            this.listBox1.BackColor = System.Drawing.SystemColors.Control;
            this.listBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(16, 136);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(320, 60);
            this.listBox1.TabIndex = 19;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(136, 32);
            this.label8.TabIndex = 18;
            this.label8.Text = "用户名称  ";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // rasClient1
            // 
            this.rasClient1.AcceptPausedStates = false;
            this.rasClient1.CallBackNumber = "";
            this.rasClient1.DialMode = EPControlLib.RasDialMode.NoPrompt;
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
            // UpdateInfoForm
            // 
            this.AcceptButton = this.btn_Close;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(452, 268);
            this.ControlBox = false;
            this.Controls.Add(this.tbc_Info);
            this.Controls.Add(this.pnl_Sta);
            this.Controls.Add(this.splitter5);
            this.Controls.Add(this.pic_Left);
            this.Controls.Add(this.splitter4);
            this.Controls.Add(this.splitter3);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.splitter1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "UpdateInfoForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "账号在线更新";
            this.Closed += new System.EventHandler(this.UpdateInfoForm_Closed);
            this.Activated += new System.EventHandler(this.UpdateInfoForm_Activated);
            this.pnl_Sta.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stb_pnl_info)).EndInit();
            this.tbc_Info.ResumeLayout(false);
            this.tbp_RegInfo.ResumeLayout(false);
            this.tbp_Info.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion         

        /// <summary>
        /// The control box is turned off, so this button is the user's way out, and Info enables it
        /// once it stops.
        /// </summary>
        private void btn_Close_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void UpdateInfoForm_Activated(object sender, System.EventArgs e)
        {
            // Activated fires each time the form regains focus, so the flag keeps the network work
            // to the first activation only.
            if(i==0)
            {
                i=1;
                FormLoaded += new LoadedEventHandler(Info);
                // Info runs synchronously on the UI thread, so the explicit Refresh calls inside
                // it are what repaint the progress between steps.
                FormLoaded();
            }
        }

        private void Info()
        {
            this.Cursor=Cursors.WaitCursor;
            UserManager.WsRegMgr.UserRegInfo regInfo = new UserManager.WsRegMgr.UserRegInfo();
            EPUserInfo.BLL.UserInfoMgr userInfo = new com.obvolor.CALVORIX.EPUserInfo.BLL.UserInfoMgr();
            this.lsv_RegInfo.Items[0].ImageIndex = 1;
            this.stb_pnl_info.Text = "正在连接服务平台";
            this.Refresh();

            #region 如果是拨号,则拨号上网

            // Dial-up errors and connection-test errors both land in the catches below, which mark
            // step 0 with image index 2, enable closing and stop.
            try
            {
                //登录模块对象，以取得用户登录方式
                UserConfigMgr loginMgr = new UserConfigMgr();
                int intNetLoginType = loginMgr.GetNetLoginType(this.LoginName);
                //如果为拨号上网且尚未连接，则先拨号
                if ((intNetLoginType) == 1 && !rasClient1.Connected)
                {
                    rasClient1.UserName=Global.DialInfo.DialUserName;
                    rasClient1.Password=Global.DialInfo.DialPassword;
                    rasClient1.PhoneNumber=Global.DialInfo.DialNum; //设置拨号号码
                    EPControlLib.RasError err= rasClient1.Dial(); //拨号
                    if(!err.Equals(EPControlLib.RasError.Success))
                    {
                        // A failed dial raises a plain Exception, so it goes to the general catch,
                        // which does not log.
                        throw new Exception("拨号时发生错误:" + err.ToString("G"));
                    }
                }
                //测试是否能上网
                WsUpdateMgr ws=new WsUpdateMgr();
                bool isErr=false;
                // The first connection test failure is swallowed and triggers one retry after
                // GetIp.ChangeIP, with fresh UserInfoMgr and WsUpdateMgr objects. A second failure
                // is not caught here and reaches the catches below.
                try
                {
                    ws.testConn();
                }
                catch
                {
                    isErr=true;
                }
                if (isErr)
                {
                    GetIp.ChangeIP();
                    userInfo = new com.obvolor.CALVORIX.EPUserInfo.BLL.UserInfoMgr();
                    ws = new WsUpdateMgr();
                    ws.testConn();
                }
            }
            catch(CalvorixException err)
            {
                // Only CalvorixException is logged; the general catch below shows the message but
                // skips logging.
                err.Log();
                this.lsv_RegInfo.Items[0].ImageIndex = 2;
                this.stb_pnl_info.ToolTipText = err.Message;
                this.stb_pnl_info.Text = "连接服务平台失败";
                this.Refresh();
                this.btn_Close.Enabled = true;
                this.Cursor=Cursors.Default;
                return;
            }
            catch(Exception err)
            {
                this.lsv_RegInfo.Items[0].ImageIndex = 2;
                this.stb_pnl_info.ToolTipText = err.Message;
                this.stb_pnl_info.Text = "连接服务平台失败";
                this.Refresh();
                this.btn_Close.Enabled = true;
                this.Cursor=Cursors.Default;
                return;
            }

            #endregion 拨号程序能正常解析WEBSERVER的IP

            #region 提交获取用户信息
            // Only CalvorixException is handled here; any other exception from UpdateUser leaves
            // Info and reaches the Activated handler.
            try
            {
                this.stb_pnl_info.Text = "正在提交用户信息";
                this.Refresh();
                regInfo = userInfo.UpdateUser(LoginName,PassWord);
                this.lsv_RegInfo.Items[1].ImageIndex = 1;
                this.Refresh();
            }
            catch (CalvorixException err)
            {
                err.Log();
                this.lsv_RegInfo.Items[1].ImageIndex = 2;
                this.stb_pnl_info.ToolTipText = err.Message;
                this.stb_pnl_info.Text = "提交用户信息失败";
                this.Refresh();
                this.btn_Close.Enabled = true;
                this.Cursor=Cursors.Default;
                return;
            }
            #endregion 获取用户信息结束

            #region 获取用户配置文件,并更新
            // A null errorMsg in failInfo is taken as success. Otherwise the server's message goes
            // straight into the status text and the update stops.
            if (regInfo.failInfo.errorMsg == null)
            {
                this.stb_pnl_info.Text = "正在下载用户资料";
                this.lsv_RegInfo.Items[2].ImageIndex = 1;
                this.Refresh();
                try
                {
                    userInfo.ProcessUpdateRegInfo(regInfo,this.PassWord);
                }
                catch(CalvorixException err)
                {
                    err.Log();
                    this.lsv_RegInfo.Items[3].ImageIndex = 2;
                    this.stb_pnl_info.ToolTipText = err.Message;
                    this.stb_pnl_info.Text = "下载用户资料失败";
                    this.Refresh();
                    this.btn_Close.Enabled = true;
                    this.Cursor=Cursors.Default;
                    return;
                }
            }
            else
            {
                this.lsv_RegInfo.Items[2].ImageIndex = 2;
                this.stb_pnl_info.Text = regInfo.failInfo.errorMsg;
                this.Refresh();
                this.btn_Close.Enabled = true;
                this.Cursor=Cursors.Default;
                return;
            }
            #endregion 获取并刷新用户资料结束
            
            // The labels below are only filled after every step has succeeded.
            this.stb_pnl_info.ToolTipText = this.stb_pnl_info.Text = "更新成功";
            this.lsv_RegInfo.Items[3].ImageIndex = 1;
            this.Refresh();
            this.btn_Close.Enabled = true;
            this.Cursor=Cursors.Default;

            
            // Each label already holds a caption, so the value is appended to it; running this
            // twice would append it twice.
            label8.Text=label8.Text+regInfo.userId;
            label5.Text=label5.Text+regInfo.corpName;
            label3.Text=label3.Text+regInfo.address;
            label6.Text=label6.Text+regInfo.phone;
            label7.Text=label7.Text+regInfo.contactPerson;
            label2.Text=label2.Text+regInfo.zipCode;
            // With no product array the list box stays empty, but the user-details tab is still
            // added.
            if(regInfo.userPrdArray != null)
            {
                for (int i = 0; i < regInfo.userPrdArray.Length; i++)
                {
                    listBox1.Items.Add(regInfo.userPrdArray[i].prdName);
                }
                
            }
            else
            {
                // The user-details tab is not in tbc_Info at design time; adding it here is what
                // makes it appear.
                this.tbc_Info.Controls.Add(this.tbp_Info);
                return;
            }
            this.tbc_Info.Controls.Add(this.tbp_Info);

        }

        /// <summary>
        /// 读取图标
        /// </summary>
        private void LoadIcon()
        {
            try
            {
                // Image files are looked up under Config\pic beneath the application base
                // directory.
                string path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase+ "\\Config\\pic\\";
                // The file name comes from XmlPic.xml under the LeftImg key. Any failure,
                // including a missing file or entry, is reported in a message box and logged, and
                // the picture stays empty.
                this.pic_Left.Image = new Bitmap(path + GetIconName("LeftImg"));
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                LogFactory.logMain.Error(err.Message);
            }
        }

        /// <summary>
        /// 返回XML配置文件对应的图标文件名
        /// </summary>
        private string GetIconName(string Ctrl)
        {
            try
            {
                string strName = "";
                string strTemp = "";
                // XmlResolver is set to null, so external resources referenced by the file are not
                // resolved while it loads.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(AppDomain.CurrentDomain.SetupInformation.ApplicationBase+ "\\Config\\xml\\XmlPic.xml");
                XmlNodeReader temp = new XmlNodeReader(xmlDoc);
                // The reader remembers the name of the last element it opened and keeps the text
                // of any element named Ctrl. With several matches the last one wins, and with none
                // the result is an empty string.
                while (temp.Read())
                {
                    switch (temp.NodeType)
                    {
                        case XmlNodeType.Element:
                            strTemp = temp.Name;
                            break;
                        case XmlNodeType.Text:
                            if (strTemp == Ctrl)
                            {
                                strName = temp.Value;
                            }
                            break;
                    }
                }
                return strName;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        private void UpdateInfoForm_Closed(object sender, System.EventArgs e)
        {
            // This drops a dial-up connection that Info made or found open; rasClient1 also has
            // HangUpOnDestroy set.
            if(this.rasClient1.Connected)
            {
                this.rasClient1.HangUp();
            }
        }

	}
}
