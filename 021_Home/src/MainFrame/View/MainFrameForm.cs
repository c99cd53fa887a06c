/*
 * Hosts plugin subsystems as MDI children of one portal window. Each open child gets a tab in
 * tbc_SysForm and a matching item under mnu_Window, and the active child's toolbar and status
 * panel are swapped into the frame. Load runs a blocking progress dialog, builds the Outlook bar
 * from pluginmgr, applies pending plugin updates through commitCol and rollbackCol, then shows the
 * window maximized with the console open and may start a background auto-update. The update
 * callbacks share the finished and inthread flags with timer1, timer2 and label1 to drive the
 * status text and a blinking notice. Menu handlers set closeStyle before calling Close, and
 * MainFrameForm_Closing reads it to decide what happens next.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;

using Outlookbar;
using EPControlLib;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.PluginManager;

namespace com.obvolor.CALVORIX.MainFrame.View
{
	/// <summary>
	/// 门户框架窗体
	/// </summary>
	public class MainFrameForm : System.Windows.Forms.Form{
		
        private System.Windows.Forms.MainMenu mainMenu1;			// 主菜单
		private System.Windows.Forms.Panel  pnl_Toolbar;			// 工具栏面板
		private System.Windows.Forms.Panel  pnl_StatusBar;			// 状态栏面板
		public  System.Windows.Forms.Panel  pnl_OutlookBar;			// OutlookBar面板
		private System.Windows.Forms.Panel  pnl_TabControl;			// TabControl面板
		private System.Windows.Forms.StatusBar sab_MainFrame;		// 状态栏
		private System.Windows.Forms.StatusBarPanel sab_pnl_UserName;	// 状态栏—用户门户帐号
		private System.Windows.Forms.StatusBarPanel sab_pnl_Info;	// 状态栏—信息
		private Outlookbar.OutlookBar outlookBar_SubSys;			// 子系统Outlookbar
		private Outlookbar.OutlookBarCategory olb_cat_Console;		// 控制中心
		private Outlookbar.OutlookBarCategory olb_cat_ExtProcess;	// 外挂程序
		/// <summary>
		/// Each TabPage's Tag holds either "Console" or the plugin id taken from the Outlook bar
		/// button's Tag, and every lookup between tabs, plugins and forms compares against
		/// Tag.ToString().
		/// </summary>
		private System.Windows.Forms.TabControl tbc_SysForm;		// TabControl
		private System.Windows.Forms.MenuItem menuItem23;		// -
		private System.Windows.Forms.MenuItem menuItem25;		// -
		/// <summary>
		/// The first four items of this menu are fixed (three layout commands and a separator). One
		/// item is appended per open tab, so tab index i corresponds to menu index i + 4 in
		/// CleanMdiRef, MdiActived and mnu_temp_Click.
		/// </summary>
		private System.Windows.Forms.MenuItem mnu_Window;		// 菜单—窗口
		private System.Windows.Forms.MenuItem mnu_Help;			// 菜单—帮助
		private System.Windows.Forms.MenuItem submnu_CascadeFrm;	// 菜单—层叠
		private System.Windows.Forms.MenuItem submnu_VersionInfo;	// 菜单—版本信息
		private System.Windows.Forms.MenuItem submnu_About;	    // 菜单—关于
		private System.Windows.Forms.MenuItem submnu_HoriWin;  	// 菜单—水平平铺
		private System.Windows.Forms.MenuItem submnu_UserManual;	// 菜单—用户手册
		private System.Windows.Forms.MenuItem submnu_VertWin;		// 菜单—垂直平铺
        private System.Windows.Forms.ToolBar tbr_MainFrame;			// 工具栏
		private System.Windows.Forms.Splitter splitter1;		// 分割条
		private System.Windows.Forms.ImageList imageList1;		// 工具栏图片
		private System.Windows.Forms.ImageList imageList2;		// Outlookbar图片
		private System.Windows.Forms.ToolBarButton toolBarButton1;	// 工具栏按钮
		private System.Windows.Forms.ToolBarButton toolBarButton2;	// 工具栏按钮
		private System.Windows.Forms.ToolBarButton toolBarButton3;	// 工具栏按钮
		private System.Windows.Forms.ToolBarButton toolBarButton4;	// 工具栏按钮
		private System.Windows.Forms.ToolBarButton toolBarButton5;	// 工具栏按钮
		private System.Windows.Forms.ToolBarButton toolBarButton6;	// 工具栏按钮
        

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Filled by PluginUpdate with versions that failed to apply; Load then passes it to
		/// UpdateMgr.RollbackUpdatePlugin when it is not empty.
		/// </summary>
		private EPUpdate.BLL.VersionCollector rollbackCol = new EPUpdate.BLL.VersionCollector();
		/// <summary>
		/// Filled by PluginUpdate with versions that applied without error; Load then passes it to
		/// UpdateMgr.CommitUpdatePlugin when it is not empty.
		/// </summary>
		private EPUpdate.BLL.VersionCollector commitCol = new EPUpdate.BLL.VersionCollector();
		/// <summary>
		/// Holds whichever toolbar currently sits in pnl_Toolbar, so MdiActived and CleanMdiRef can
		/// remove it before another one is added. It starts as an empty Control so the first Remove
		/// has an object to pass.
		/// </summary>
		private Control tbr_TempToolBar = new Control();
		/// <summary>
		/// 0 means the Outlook bar panel collapses to 1 pixel and the mouse handlers switch it
		/// between 1 and 100 pixels; any other value leaves the panel at 100. The value is loaded
		/// from user config in InitializeMainFrame.
		/// </summary>
		private int autoHide = 0;
		/// <summary>
		/// Enabled in the designer with the default interval; each tick writes the current time
		/// into sab_pnl_Info, but only while inthread is -1.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private StatusBarPanel statusBarPanel1;
		private ImageList imageList3;
        private Label label1;
        /// <summary>
        /// Ticks every 250 ms and alternates label1's image while inthread is 1, which makes the
        /// finished-update notice blink.
        /// </summary>
        private System.Windows.Forms.Timer timer2;

		/// <summary>
		/// Only reads and writes the flag. Setting it does not resize the panel; the mouse enter
		/// and leave handlers pick up the new value the next time they run.
		/// </summary>
		public int AutoHide
		{
			get
			{
				return autoHide;
			}
			set
			{
				autoHide = value;
			}
		}

		/// <summary>
		/// Read by MainFrameForm_Closing to choose between relogin, exit and unregister. Every
		/// handled branch sets it back to Cancel, so a value set by a menu handler applies to one
		/// close attempt only. A title-bar close therefore arrives as Cancel and gets the exit
		/// confirmation.
		/// </summary>
		private MainFrame.Constants.UserType.CloseSytle closeStyle = MainFrame.Constants.UserType.CloseSytle.Cancel;
        public MainFrame.Constants.UserType.CloseSytle CloseStyle
        {
            get
            {
                return closeStyle;
            }
            set
            {
                closeStyle = value;
            }
        }

		/// <summary>
		/// The login form passed to the constructor; the relogin and unregister branches of
		/// MainFrameForm_Closing reload it and show it again.
		/// </summary>
		private LoginForm form = null;
		private ProgressingForm progform = null;
		
		/// <summary>
		/// Central plugin registry. It supplies InfoList and ExtList for the Outlook bar, resolves
		/// tab tags to plugin forms, and runs, updates and cleans up plugins.
		/// </summary>
		public PluginManager.PluginManager pluginmgr = new PluginManager.PluginManager();
        private IMainHandleManager IMainHandlerMgr = new IMainHandleManager();

		/// <summary>
		/// Created in InitializeMainFrame and passed to the console and to every plugin run, so
		/// that a child reports its activation back to MdiActived.
		/// </summary>
		private PlugInterface.DelegateMdiActived delegateMdiActived = null;
		/// <summary>
		/// Stage of the auto-update. -1 means not started, 0 means the connection failed, 1
		/// started, 2 requesting, 3 downloading and 4 ended. label1_Click passes it to UpdateForm.
		/// </summary>
		private int finished = -1;
		/// <summary>
		/// Raised in autoupdate_OnEndUpdateProc after a successful or up-to-date update; its
		/// handler sets inthread to 1, which makes the notice label blink and become clickable.
		/// </summary>
		private event LoadedEventHandler UpdateEnded;
		/// <summary>
		/// Created in InitializeMainFrame and passed with delegateMdiActived, so that a closing
		/// child calls CleanMdiRef to remove its tab and menu item.
		/// </summary>
		private PlugInterface.DelegateMdiClosed delegateMdiClosed = null;
		/// <summary>
		/// Owner of sab_pnl_Info. -1 is idle and timer1 shows the clock; 0 means an update is
		/// running and writes the status text; 1 means an update has ended and label1 is waiting
		/// for a click.
		/// </summary>
		private int inthread = -1;
		/// <summary>
		/// The worker thread returned by UpdateMgr.Start; MainFrameForm_Closed aborts it if it is
		/// still running or suspended.
		/// </summary>
		private Thread thread = null;
		private ContextMenu contextMenu1;
		private MenuItem menuItem1;
		private MenuItem menuItem2;
		private StatusBarPanel sab_pnl_Company;
		private MenuItem mnu_System;
		private MenuItem submnu_ChangePSW;
		private MenuItem menuItem7;
		private MenuItem submnu_ReLogin;
		private MenuItem menuItem9;
		private MenuItem submnu_itm_Exit;
        /// <summary>
        /// Dial-up client. AutoUpdate fills it from Global.DialInfo and dials only when the user's
        /// net login type is 1, and autoupdate_OnEndUpdateProc hangs it up when the update ends.
        /// </summary>
        private RasClient rasClient1;

		public MainFrameForm(LoginForm ownerform)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Runs after InitializeComponent, so the title and icon read from XmlPic.xml replace
			// the values set by the designer.
			LoadIcon();
			form = ownerform;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components such as the timers and image lists were created with this.components as
			// their container, so disposing the container releases them too.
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainFrameForm));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnu_System = new System.Windows.Forms.MenuItem();
            this.submnu_ChangePSW = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.submnu_ReLogin = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.submnu_itm_Exit = new System.Windows.Forms.MenuItem();
            this.mnu_Help = new System.Windows.Forms.MenuItem();
            this.submnu_UserManual = new System.Windows.Forms.MenuItem();
            this.menuItem25 = new System.Windows.Forms.MenuItem();
            this.submnu_VersionInfo = new System.Windows.Forms.MenuItem();
            this.submnu_About = new System.Windows.Forms.MenuItem();
            this.mnu_Window = new System.Windows.Forms.MenuItem();
            this.submnu_CascadeFrm = new System.Windows.Forms.MenuItem();
            this.submnu_VertWin = new System.Windows.Forms.MenuItem();
            this.submnu_HoriWin = new System.Windows.Forms.MenuItem();
            this.menuItem23 = new System.Windows.Forms.MenuItem();
            this.pnl_Toolbar = new System.Windows.Forms.Panel();
            this.tbr_MainFrame = new System.Windows.Forms.ToolBar();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton5 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton6 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnl_StatusBar = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.imageList3 = new System.Windows.Forms.ImageList(this.components);
            this.sab_MainFrame = new System.Windows.Forms.StatusBar();
            this.sab_pnl_UserName = new System.Windows.Forms.StatusBarPanel();
            this.sab_pnl_Company = new System.Windows.Forms.StatusBarPanel();
            this.sab_pnl_Info = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
            this.pnl_OutlookBar = new System.Windows.Forms.Panel();
            this.outlookBar_SubSys = new Outlookbar.OutlookBar();
            this.olb_cat_Console = new Outlookbar.OutlookBarCategory();
            this.olb_cat_ExtProcess = new Outlookbar.OutlookBarCategory();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.pnl_TabControl = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.tbc_SysForm = new System.Windows.Forms.TabControl();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.rasClient1 = new EPControlLib.RasClient();
            this.pnl_Toolbar.SuspendLayout();
            this.pnl_StatusBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sab_pnl_UserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sab_pnl_Company)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sab_pnl_Info)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            this.pnl_OutlookBar.SuspendLayout();
            this.pnl_TabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnu_System,
            this.mnu_Help,
            this.mnu_Window});
            // 
            // mnu_System
            // 
            this.mnu_System.Index = 0;
            this.mnu_System.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.submnu_ChangePSW,
            this.menuItem7,
            this.submnu_ReLogin,
            this.menuItem9,
            this.submnu_itm_Exit});
            this.mnu_System.MergeType = System.Windows.Forms.MenuMerge.Remove;
            this.mnu_System.Text = "系统(&S)";
            // 
            // submnu_ChangePSW
            // 
            this.submnu_ChangePSW.Index = 0;
            this.submnu_ChangePSW.Text = "口令在线修改...";
            this.submnu_ChangePSW.Click += new System.EventHandler(this.submnu_ChangePSW_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 1;
            this.menuItem7.Text = "-";
            // 
            // submnu_ReLogin
            // 
            this.submnu_ReLogin.Index = 2;
            this.submnu_ReLogin.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
            this.submnu_ReLogin.Text = "重新登录";
            this.submnu_ReLogin.Click += new System.EventHandler(this.submnu_ReLogin_Click);
            // 
            // menuItem9
            // 
            this.menuItem9.Index = 3;
            this.menuItem9.Text = "-";
            // 
            // submnu_itm_Exit
            // 
            this.submnu_itm_Exit.Index = 4;
            this.submnu_itm_Exit.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            this.submnu_itm_Exit.Text = "系统退出";
            this.submnu_itm_Exit.Click += new System.EventHandler(this.submnu_itm_Exit_Click);
            // 
            // mnu_Help
            // 
            this.mnu_Help.Index = 1;
            this.mnu_Help.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.submnu_UserManual,
            this.menuItem25,
            this.submnu_VersionInfo,
            this.submnu_About});
            this.mnu_Help.MergeType = System.Windows.Forms.MenuMerge.Remove;
            this.mnu_Help.Text = "帮助(&H)";
            // 
            // submnu_UserManual
            // 
            this.submnu_UserManual.Index = 0;
            this.submnu_UserManual.Shortcut = System.Windows.Forms.Shortcut.F1;
            this.submnu_UserManual.Text = "用户手册...";
            this.submnu_UserManual.Click += new System.EventHandler(this.submnu_UserManual_Click);
            // 
            // menuItem25
            // 
            this.menuItem25.Index = 1;
            this.menuItem25.Text = "-";
            // 
            // submnu_VersionInfo
            // 
            this.submnu_VersionInfo.Index = 2;
            this.submnu_VersionInfo.Text = "查看版本信息...";
            this.submnu_VersionInfo.Click += new System.EventHandler(this.submnu_VersionInfo_Click);
            // 
            // submnu_About
            // 
            this.submnu_About.Index = 3;
            this.submnu_About.Text = "关于...";
            this.submnu_About.Click += new System.EventHandler(this.submnu_About_Click);
            // 
            // mnu_Window
            // 
            this.mnu_Window.Index = 2;
            this.mnu_Window.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.submnu_CascadeFrm,
            this.submnu_VertWin,
            this.submnu_HoriWin,
            this.menuItem23});
            this.mnu_Window.MergeOrder = 101;
            this.mnu_Window.Text = "窗口(&W)";
            // 
            // submnu_CascadeFrm
            // 
            this.submnu_CascadeFrm.Index = 0;
            this.submnu_CascadeFrm.Text = "层叠";
            this.submnu_CascadeFrm.Click += new System.EventHandler(this.submnu_CascadeFrm_Click);
            // 
            // submnu_VertWin
            // 
            this.submnu_VertWin.Index = 1;
            this.submnu_VertWin.Text = "垂直平铺";
            this.submnu_VertWin.Click += new System.EventHandler(this.submnu_VertWin_Click);
            // 
            // submnu_HoriWin
            // 
            this.submnu_HoriWin.Index = 2;
            this.submnu_HoriWin.Text = "水平平铺";
            this.submnu_HoriWin.Click += new System.EventHandler(this.submnu_HoriWin_Click);
            // 
            // menuItem23
            // 
            this.menuItem23.Index = 3;
            this.menuItem23.Text = "-";
            // 
            // pnl_Toolbar
            // 
            this.pnl_Toolbar.Controls.Add(this.tbr_MainFrame);
            this.pnl_Toolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Toolbar.Location = new System.Drawing.Point(0, 0);
            this.pnl_Toolbar.Name = "pnl_Toolbar";
            this.pnl_Toolbar.Size = new System.Drawing.Size(792, 36);
            this.pnl_Toolbar.TabIndex = 0;
            // 
            // tbr_MainFrame
            // 
            this.tbr_MainFrame.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbr_MainFrame.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButton1,
            this.toolBarButton5,
            this.toolBarButton6,
            this.toolBarButton2,
            this.toolBarButton3,
            this.toolBarButton4});
            this.tbr_MainFrame.DropDownArrows = true;
            this.tbr_MainFrame.ImageList = this.imageList1;
            this.tbr_MainFrame.Location = new System.Drawing.Point(0, 0);
            this.tbr_MainFrame.Name = "tbr_MainFrame";
            this.tbr_MainFrame.ShowToolTips = true;
            this.tbr_MainFrame.Size = new System.Drawing.Size(792, 36);
            this.tbr_MainFrame.TabIndex = 0;
            this.tbr_MainFrame.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.tbr_MainFrame.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbr_MainFrame_ButtonClick);
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.ImageIndex = 0;
            this.toolBarButton1.Text = "连接网络";
            this.toolBarButton1.Visible = false;
            // 
            // toolBarButton5
            // 
            this.toolBarButton5.ImageIndex = 3;
            this.toolBarButton5.Text = "系统选项";
            // 
            // toolBarButton6
            // 
            this.toolBarButton6.ImageIndex = 4;
            this.toolBarButton6.Text = "系统更新";
            // 
            // toolBarButton2
            // 
            this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButton3
            // 
            this.toolBarButton3.ImageIndex = 1;
            this.toolBarButton3.Text = "用户手册";
            // 
            // toolBarButton4
            // 
            this.toolBarButton4.ImageIndex = 2;
            this.toolBarButton4.Text = "退出";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(24, 24);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnl_StatusBar
            // 
            this.pnl_StatusBar.Controls.Add(this.label1);
            this.pnl_StatusBar.Controls.Add(this.sab_MainFrame);
            this.pnl_StatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_StatusBar.Location = new System.Drawing.Point(0, 517);
            this.pnl_StatusBar.Name = "pnl_StatusBar";
            this.pnl_StatusBar.Size = new System.Drawing.Size(792, 28);
            this.pnl_StatusBar.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.ImageList = this.imageList3;
            this.label1.Location = new System.Drawing.Point(769, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 20);
            this.label1.TabIndex = 0;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // imageList3
            // 
            this.imageList3.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList3.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
            this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // sab_MainFrame
            // 
            this.sab_MainFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sab_MainFrame.Location = new System.Drawing.Point(0, 0);
            this.sab_MainFrame.Name = "sab_MainFrame";
            this.sab_MainFrame.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.sab_pnl_UserName,
            this.sab_pnl_Company,
            this.sab_pnl_Info,
            this.statusBarPanel1});
            this.sab_MainFrame.ShowPanels = true;
            this.sab_MainFrame.Size = new System.Drawing.Size(792, 28);
            this.sab_MainFrame.SizingGrip = false;
            this.sab_MainFrame.TabIndex = 0;
            // 
            // sab_pnl_UserName
            // 
            this.sab_pnl_UserName.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.sab_pnl_UserName.Width = 10;
            // 
            // sab_pnl_Company
            // 
            this.sab_pnl_Company.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.sab_pnl_Company.Width = 10;
            // 
            // sab_pnl_Info
            // 
            this.sab_pnl_Info.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.sab_pnl_Info.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.sab_pnl_Info.Width = 742;
            // 
            // statusBarPanel1
            // 
            this.statusBarPanel1.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
            this.statusBarPanel1.Width = 30;
            // 
            // pnl_OutlookBar
            // 
            this.pnl_OutlookBar.Controls.Add(this.outlookBar_SubSys);
            this.pnl_OutlookBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_OutlookBar.Location = new System.Drawing.Point(0, 36);
            this.pnl_OutlookBar.Name = "pnl_OutlookBar";
            this.pnl_OutlookBar.Size = new System.Drawing.Size(150, 481);
            this.pnl_OutlookBar.TabIndex = 2;
            // 
            // outlookBar_SubSys
            // 
            this.outlookBar_SubSys.BackColor = System.Drawing.SystemColors.ControlDark;
            this.outlookBar_SubSys.Categories.Add(this.olb_cat_Console);
            this.outlookBar_SubSys.Categories.Add(this.olb_cat_ExtProcess);
            this.outlookBar_SubSys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outlookBar_SubSys.ImageList = this.imageList2;
            this.outlookBar_SubSys.Location = new System.Drawing.Point(0, 0);
            this.outlookBar_SubSys.Name = "outlookBar_SubSys";
            this.outlookBar_SubSys.SelectedCategory = this.olb_cat_Console;
            this.outlookBar_SubSys.Size = new System.Drawing.Size(150, 481);
            this.outlookBar_SubSys.TabIndex = 0;
            this.outlookBar_SubSys.ButtonClick += new Outlookbar.OutlookBar.ButtonClickEventHandler(this.outlookBar_SubSys_ButtonClick);
            this.outlookBar_SubSys.MouseEnter += new System.EventHandler(this.outlookBar_SubSys_MouseEnter);
            this.outlookBar_SubSys.MouseLeave += new System.EventHandler(this.outlookBar_SubSys_MouseLeave);
            // 
            // olb_cat_Console
            // 
            this.olb_cat_Console.Text = "控制中心";
            // 
            // olb_cat_ExtProcess
            // 
            this.olb_cat_ExtProcess.Text = "外挂系统";
            // 
            // imageList2
            // 
            this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList2.ImageSize = new System.Drawing.Size(48, 48);
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnl_TabControl
            // 
            this.pnl_TabControl.Controls.Add(this.splitter1);
            this.pnl_TabControl.Controls.Add(this.tbc_SysForm);
            this.pnl_TabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_TabControl.Location = new System.Drawing.Point(150, 36);
            this.pnl_TabControl.Name = "pnl_TabControl";
            this.pnl_TabControl.Size = new System.Drawing.Size(642, 24);
            this.pnl_TabControl.TabIndex = 3;
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Enabled = false;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(642, 1);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // tbc_SysForm
            // 
            this.tbc_SysForm.ContextMenu = this.contextMenu1;
            this.tbc_SysForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbc_SysForm.Location = new System.Drawing.Point(0, 0);
            this.tbc_SysForm.Name = "tbc_SysForm";
            this.tbc_SysForm.SelectedIndex = 0;
            this.tbc_SysForm.Size = new System.Drawing.Size(642, 24);
            this.tbc_SysForm.TabIndex = 0;
            this.tbc_SysForm.SelectedIndexChanged += new System.EventHandler(this.tbc_SysForm_SelectedIndexChanged);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem2});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "关闭";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "关闭全部";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 250;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // rasClient1
            // 
            this.rasClient1.AcceptPausedStates = false;
            this.rasClient1.CallBackNumber = "";
            this.rasClient1.DialMode = EPControlLib.RasDialMode.WaitForDialTone;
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
            // MainFrameForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(792, 545);
            this.Controls.Add(this.pnl_TabControl);
            this.Controls.Add(this.pnl_OutlookBar);
            this.Controls.Add(this.pnl_StatusBar);
            this.Controls.Add(this.pnl_Toolbar);
            this.IsMdiContainer = true;
            this.Menu = this.mainMenu1;
            this.Name = "MainFrameForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "海关通关申报系统";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainFrameForm_Closing);
            this.Load += new System.EventHandler(this.MainFrameForm_Load);
            this.Closed += new System.EventHandler(this.MainFrameForm_Closed);
            this.pnl_Toolbar.ResumeLayout(false);
            this.pnl_StatusBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sab_pnl_UserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sab_pnl_Company)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sab_pnl_Info)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            this.pnl_OutlookBar.ResumeLayout(false);
            this.pnl_TabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        #region "菜单TOOLBAR OPEN DOC"

        private bool loaded = false;   // Mono 重建窗体句柄(改 ShowInTaskbar)后会再次触发 Load
        private bool mainFrameUpdated = false;   // 门户框架已更新，程序将重新启动(见 PluginUpdate)
        /// <summary>
        /// The first call performs the whole startup sequence: plugin manager setup, a blocking
        /// progress dialog, building the frame, applying pending updates, showing the window,
        /// opening the console and then AutoUpdate. The wait cursor set here stays until the window
        /// is shown.
        /// </summary>
        private void MainFrameForm_Load(object sender, System.EventArgs e)
        {
            if (loaded) return;
            loaded = true;
            // IMainHandlerMgr is initialized with pluginmgr here and then assigned back to
            // pluginmgr.IMHandlerMgr a few lines later, before the progress dialog receives
            // pluginmgr.
            IMainHandlerMgr.Init(pluginmgr);
            MainFrame.BLL.UserConfigMgr configMgr = new MainFrame.BLL.UserConfigMgr();
            // A net login type of 0 means no dial-up, so all three dial fields are set to empty
            // strings instead of being read from config.
            int type = configMgr.GetNetLoginType(MainFrame.Global.LoginInfo.UserID);
            MainFrame.Global.DialInfo.DialUserName = type == 0 ? "" : configMgr.GetDialID(MainFrame.Global.LoginInfo.UserID);
            MainFrame.Global.DialInfo.DialNum = type == 0 ? "" : configMgr.GetDialNumber(MainFrame.Global.LoginInfo.UserID);
            MainFrame.Global.DialInfo.DialPassword = type == 0 ? "" : configMgr.GetDialPassword(MainFrame.Global.LoginInfo.UserID);
            pluginmgr.IMHandlerMgr = IMainHandlerMgr;
            progform = new ProgressingForm(pluginmgr);
            this.Cursor = Cursors.WaitCursor;
            // ShowDialog blocks until the progress form closes. InitializeMainFrame reads
            // pluginmgr.InfoList and ExtList, so it must run after this call.
            progform.ShowDialog();
            InitializeMainFrame();
            EPUpdate.BLL.UpdateMgr mgr = new EPUpdate.BLL.UpdateMgr();
            try
            {
                // BeginUpdatePlugin yields the pending versions, and PluginUpdate sorts each one
                // into commitCol or rollbackCol. That is why the two counts can only be checked
                // after it returns.
                PluginUpdate(mgr.BeginUpdatePlugin());
                if (rollbackCol.Count > 0)
                {
                    mgr.RollbackUpdatePlugin(rollbackCol);
                }
                if (commitCol.Count > 0)
                {
                    mgr.CommitUpdatePlugin(commitCol);
                }
            }
            catch (CalvorixException calvorixEx)
            {
                MessageBox.Show("更新配置时发生错误:" + calvorixEx.Message);
                calvorixEx.Log();
            }
            catch (Exception ex)
            {
                MessageBox.Show("更新配置时发生错误:" + ex.Message);
                CalvorixException logEx = new CalvorixException(ErrorCode.Plugin_Update_Error, ex.Message, LogFactory.logMain);
                logEx.Log();
            }
            if (mainFrameUpdated) return;   // 门户框架已更新，程序已重新启动
            this.Cursor = Cursors.Default;
            // The designer starts the form minimized and hidden from the taskbar; it becomes
            // visible and maximized only after initialization and updates have finished.
            this.ShowInTaskbar = true;
            this.WindowState = FormWindowState.Maximized;
            // Categories[0] is still the console category, because RefreshProduct inserts new
            // categories before the last one. The console button is the first button added to it,
            // so this click opens the console tab.
            outlookBar_SubSys_ButtonClick(this, new OutlookBarButtonClickEventArgs(outlookBar_SubSys.Categories[0].Buttons[0]));
            // If the console category also holds a button tagged with the banner id, that button
            // is clicked as well. It opens as a further tab and ends up selected.
            foreach (OutlookBarButton olbBtn in outlookBar_SubSys.Categories[0].Buttons)
            {
                if (olbBtn.Tag.ToString() == "CALVORIXBanner")
                {
                    outlookBar_SubSys_ButtonClick(this, new OutlookBarButtonClickEventArgs(olbBtn));
                    break;
                }
            }
            this.Refresh();
            // Runs last, so the window is already on screen when the update connection starts; its
            // progress appears in the status bar.
            AutoUpdate();
        }

        #region "HELP"
        private void submnu_About_Click(object sender, System.EventArgs e)
        {
            AboutForm aboutform = new AboutForm();
            aboutform.ShowDialog();
        }
        private void submnu_VersionInfo_Click(object sender, System.EventArgs e)
        {
            ProductVersionForm versionform = new ProductVersionForm(pluginmgr);
            versionform.ShowDialog();
        }
        /// <summary>
        /// Opens the compiled help file in the help folder under the application base directory at
        /// a fixed topic. Any exception, such as a missing file, is reduced to a message box.
        /// </summary>
        private void submnu_UserManual_Click(object sender, System.EventArgs e)
        {
            HelpNavigator helpdisplayer = HelpNavigator.Topic;

            try
            {
                Form owner = new Form();
                Help.ShowHelp(owner, AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "\\help\\HelpCALVORIX.chm", helpdisplayer, "my%20htmlh/I1-1.htm");
            }
            catch
            {
                MessageBox.Show("无法打开用户手册", "文件打开错误");
            }
        }
        #endregion

        #region "SYSTEM"
        /// <summary>
        /// Setting Close before Close() makes MainFrameForm_Closing ask for exit confirmation and
        /// then close the owner form as well.
        /// </summary>
        private void submnu_itm_Exit_Click(object sender, System.EventArgs e)
        {
            closeStyle = MainFrame.Constants.UserType.CloseSytle.Close;
            this.Close();
        }
        /// <summary>
        /// Declared internal, so other types in the assembly can call it too; the dialog receives
        /// this form.
        /// </summary>
        internal void submnu_SysOpt_Click(object sender, System.EventArgs e)
        {
            SystemOptionForm sysOptionform = new SystemOptionForm(this);
            sysOptionform.ShowDialog();
        }
        /// <summary>
        /// After the dialog closes, RefreshExtProcess rebuilds the external-program buttons from
        /// pluginmgr.ExtList, so changes made in the dialog show up immediately.
        /// </summary>
        internal void submnu_ExtProOpt_Click(object sender, System.EventArgs e)
        {
            ExtProcessForm extProcessForm = new ExtProcessForm(pluginmgr.ExtList);
            extProcessForm.ShowDialog();
            RefreshExtProcess();
        }
        /// <summary>
        /// The dialog gets this form. If it left closeStyle at UnReg, Close() reopens the login
        /// form without asking, because the UnReg branch of MainFrameForm_Closing shows no prompt.
        /// </summary>
        internal void submnu_UnregAccount_Click(object sender, System.EventArgs e)
        {
            UserUnRegForm unReg = new UserUnRegForm(this);
            unReg.ShowDialog();
            if (closeStyle == MainFrame.Constants.UserType.CloseSytle.UnReg) this.Close();   // 注销成功(见 UnRegInfoForm)
        }
        internal void submnu_UpdateAccount_Click(object sender, System.EventArgs e)
        {
            // The dialog receives the portal user id and password held in Global.LoginInfo.
            UpdateInfoForm updInfo = new UpdateInfoForm(MainFrame.Global.LoginInfo.UserID, MainFrame.Global.LoginInfo.Password);
            updInfo.ShowDialog();
        }
        internal void submnu_UpdateSystem_Click(object sender, System.EventArgs e)
        {
            UpdateForm updateform = new UpdateForm(pluginmgr);
            updateform.ShowDialog();
        }
        private void submnu_ChangePSW_Click(object sender, System.EventArgs e)
        {
            ChangePSWForm passWordForm = new ChangePSWForm();
            passWordForm.ShowDialog();
        }
        internal void submnu_SubLoginOpt_Click(object sender, System.EventArgs e)
        {
            SubLoginForm sublogin = new SubLoginForm(pluginmgr);
            sublogin.ShowDialog();
        }

        #endregion

        #region "WINDOW"
        /// <summary>
        /// LayoutMdi only moves the MDI child windows; the tabs and the Window menu items are left
        /// as they are.
        /// </summary>
        private void submnu_CascadeFrm_Click(object sender, System.EventArgs e)
        {
            this.LayoutMdi(System.Windows.Forms.MdiLayout.Cascade);
        }
        private void submnu_VertWin_Click(object sender, System.EventArgs e)
        {
            this.LayoutMdi(System.Windows.Forms.MdiLayout.TileVertical);
        }
        private void submnu_HoriWin_Click(object sender, System.EventArgs e)
        {
            this.LayoutMdi(System.Windows.Forms.MdiLayout.TileHorizontal);
        }
        #endregion

        #region "窗体初始化"

        private void InitializeMainFrame()
        {
            try
            {
                // 100 is the expanded width that outlookBar_SubSys_MouseEnter and MouseLeave
                // compare against, so these values must change together.
                pnl_OutlookBar.Width = 100;
                sab_pnl_UserName.Width = 120;
                sab_pnl_UserName.Text = "门户帐号: " + MainFrame.Global.LoginInfo.UserID;
                MainFrame.BLL.UserInfoMgr info = new MainFrame.BLL.UserInfoMgr();
                // The company name shown in the status bar is taken from the user record looked up
                // by the portal user id.
                sab_pnl_Company.Text = "企业名称: " + info.QueryUserInfoByUserID(MainFrame.Global.LoginInfo.UserID).Company;

                MainFrame.BLL.UserConfigMgr autoHideMgr = new MainFrame.BLL.UserConfigMgr();
                autoHide = autoHideMgr.IsAutoHide(MainFrame.Global.LoginInfo.UserID);

                // With auto-hide active, the bar starts collapsed to a 1-pixel strip; hovering
                // over it expands it.
                if (autoHide == 0)
                {
                    pnl_OutlookBar.Width = 1;
                }

                delegateMdiActived = new PlugInterface.DelegateMdiActived(MdiActived);
                delegateMdiClosed = new PlugInterface.DelegateMdiClosed(CleanMdiRef);

                // The tag "Console" is the value outlookBar_SubSys_ButtonClick,
                // MainFrameForm_Closing and the tab lookups test for. ImageIndex 1 refers to
                // imageList2.
                OutlookBarButton btn_console = new OutlookBarButton();
                btn_console.Text = "控制台";
                btn_console.Tag = "Console";
                btn_console.ImageIndex = 1;
                olb_cat_Console.Buttons.Add(btn_console);

                // RefreshProduct must run first. RefreshExtProcess removes every image past index
                // InfoList.Count + 2, so the plugin icons have to be appended before the
                // external-program icons.
                RefreshProduct();
                RefreshExtProcess();

            }
            catch (CALVORIX.CalvorixCommon.CalvorixException calvorixEx)
            {
                calvorixEx.Log();
                MessageBox.Show(calvorixEx.Message + "系统初始化错误，程序将自动关闭");
                Application.Exit();
            }
            catch (Exception ex)
            {
                LogFactory.logMain.Error(ex.Message);
                MessageBox.Show(ex.Message + "系统初始化错误，程序将自动关闭");
                Application.Exit();
            }
        }

        #endregion

        #region "事件OutlookBar"

        /// <summary>
        /// 用户点击OutlookBar事件的触发事件
        /// </summary>
        /// <param name="sender">事件触发源</param>
        /// <param name="e">触发事件时传递的参数</param>
        private void outlookBar_SubSys_ButtonClick(object sender, Outlookbar.OutlookBarButtonClickEventArgs e)
        {
            // Dispatches on the clicked button's category. The external category launches a
            // program. Any other category either opens or focuses the console, or signs in to a
            // plugin and creates its tab, or just focuses the tab that already exists.
            this.Cursor = Cursors.WaitCursor;
            // -1 means no matching tab was found. The console path stores the found tab's index
            // here, while the plugin path only sets it to 1.
            int existnum = -1;

            switch (e.Button.Category.Text)
            {
                // Matches the Text given to olb_cat_ExtProcess in the designer; the button's text
                // is the external program's name.
                case "外挂系统":
                    CALVORIX.EPExtProcess.BLL.ExtProcessMgr mgr = new CALVORIX.EPExtProcess.BLL.ExtProcessMgr();
                    try
                    {
                        mgr.StartExtProcess(e.Button.Text, MainFrame.Global.LoginInfo.UserID);
                        this.Cursor = Cursors.Default;
                    }
                    catch (CalvorixException calvorixEx)
                    {
                        this.Cursor = Cursors.Default;
                        calvorixEx.Log();
                        MessageBox.Show("外挂" + e.Button.Text + "启动失败");
                    }
                    break;
                default:
                    {
                        #region "DEAL CONSOLE"
                        // The console test uses the selected category's text, while the switch
                        // above uses the clicked button's own category.
                        string strToCat = outlookBar_SubSys.SelectedCategory.Text;
                        string strToBtn = e.Button.Text;

                        // 点击打开控制中心，需要进行特殊处理
                        if (strToCat.Equals("控制中心") && strToBtn.Equals("控制台"))
                        {
                            foreach (TabPage tp in tbc_SysForm.TabPages)
                            {
                                if (tp.Tag.ToString() == "Console")
                                {
                                    existnum = tbc_SysForm.TabPages.IndexOf(tp);
                                }
                            }
                            // The console tab and its Window menu item are added in step, which
                            // keeps tab i aligned with menu item i + 4.
                            if (existnum < 0)
                            {
                                MainConsole mc = new MainConsole(this);

                                // Gives the console the same activation and close callbacks as the
                                // plugins, so it takes part in toolbar switching and tab cleanup.
                                mc.SetDelegate(delegateMdiActived, delegateMdiClosed);

                                TabPage tbp_Console = new TabPage("控制台");
                                tbp_Console.Tag = "Console";
                                tbc_SysForm.TabPages.Add(tbp_Console);
                                MenuItem menuItem_Console = new MenuItem("控制台");
                                menuItem_Console.Click += new System.EventHandler(this.mnu_temp_Click);
                                menuItem_Console.Checked = true;
                                this.mnu_Window.MenuItems.Add(menuItem_Console);
                                pluginmgr.AddConsole(mc);
                                mc.MdiParent = this;
                                mc.Show();
                                // The tab is added before the form is shown. Selecting the last
                                // tab raises SelectedIndexChanged, which looks up the form by the
                                // "Console" tag and activates it.
                                tbc_SysForm.SelectedIndex = tbc_SysForm.TabCount - 1;
                            }
                            else
                            {
                                // Focusing an existing console checks only the menu item whose
                                // text is the console name and selects the tab by its text.
                                foreach (MenuItem curMenu in mnu_Window.MenuItems)
                                {
                                    if (curMenu.Text.Equals("控制台"))
                                    {
                                        curMenu.Checked = true;
                                    }
                                    else
                                    {
                                        curMenu.Checked = false;
                                    }
                                }
                                foreach (TabPage curTp in tbc_SysForm.TabPages)
                                {
                                    if (curTp.Text.Equals("控制台"))
                                    {
                                        tbc_SysForm.SelectedTab = curTp;
                                    }
                                }
                            }
                            this.Cursor = Cursors.Default;
                            return;
                        }
                        #endregion

                        #region "DEAL OTHER"

                        // The plugin instance is resolved from the button Tag, which
                        // RefreshProduct set to the plugin's PPath. On failure, break leaves the
                        // switch and the cursor is reset at its end.
                        PlugInterface.IPlugin ami = null;
                        try
                        {
                            // 获取所要登录的子系统的实例
                            ami = (PlugInterface.IPlugin)pluginmgr.PlugInMgr_GetProductObjectByID(e.Button.Tag.ToString());
                        }
                        catch (CalvorixException calvorixEx)
                        {
                            this.Cursor = Cursors.Default;
                            calvorixEx.Log();
                            MessageBox.Show("获取插件信息时发生错误: " + calvorixEx.Message);
                            break;
                        }
                        catch (Exception ex)
                        {
                            this.Cursor = Cursors.Default;
                            LogFactory.logMain.Error(ex.Message);
                            MessageBox.Show("获取插件信息时发生错误: " + ex.Message);
                            break;
                        }

                        // 判断该子系统的实例是否已经存在,存在则跳转不存在则登录
                        foreach (TabPage tp in tbc_SysForm.TabPages)
                        {
                            if (tp.Tag.ToString() == e.Button.Tag.ToString())
                            {
                                existnum = 1;
                                break;
                            }
                        }

                        if (existnum < 0)
                        {
                            MainFrame.BLL.SubLoginMgr subLoginMgr = new MainFrame.BLL.SubLoginMgr();
                            try
                            {
                                // Loads the user's stored sub-logins and picks the one for this
                                // plugin's id.
                                System.Collections.IList subLoginInfoCol = subLoginMgr.QueryByUserID(MainFrame.Global.LoginInfo.UserID);
                                MainFrame.Global.SubLogin tempsubLoginInfo = subLoginMgr.GetSubLoginInfo(subLoginInfoCol, e.Button.Tag.ToString());
                                // If no sub-login is stored for this plugin, so both UserID and
                                // Password are empty, the portal account's credentials are used
                                // instead.
                                if (tempsubLoginInfo.UserID.Length == 0 && tempsubLoginInfo.Password.Length == 0)
                                {
                                    tempsubLoginInfo.UserID = MainFrame.Global.LoginInfo.UserID;
                                    tempsubLoginInfo.Password = MainFrame.Global.LoginInfo.Password;
                                }
                                
                                #region "SUBLOGIN"
                                // -1 means the credentials were rejected and a warning is shown. 0
                                // ends the click silently without creating a tab. Any other value
                                // continues and opens the subsystem.
                                int iRVal = pluginmgr.SubLogin(ami, tempsubLoginInfo.UserID, tempsubLoginInfo.Password);

                                if (iRVal == -1)
                                {
                                    LogFactory.logMain.Warn("登录子系统" + strToBtn + "失败");
                                    MessageBox.Show("验证信息错误，不能登录子系统");
                                    // This break inside the try leaves the switch; the finally
                                    // block still runs first and resets the cursor.
                                    break;
                                }
                                else if (iRVal == 0)
                                {
                                    break;
                                }
                                else
                                {
                                    #endregion

                                    #region "INIT SUBSYSTEM AND CREATE TABPAGE"
                                    // The tab and menu item are created before Run, so that
                                    // MdiActived, if called while Run shows the plugin, can find
                                    // the tab by its Tag.
                                    this.Cursor = Cursors.WaitCursor;
                                    TabPage cursubsys = new TabPage(strToBtn);
                                    cursubsys.Tag = e.Button.Tag;
                                    tbc_SysForm.TabPages.Add(cursubsys);
                                    MenuItem subsysmnu = new MenuItem(strToBtn);
                                    subsysmnu.Click += new System.EventHandler(this.mnu_temp_Click);
                                    subsysmnu.Checked = true;
                                    this.mnu_Window.MenuItems.Add(subsysmnu);
                                    if (tempsubLoginInfo.UserID == null)
                                    {
                                        tempsubLoginInfo.UserID = MainFrame.Global.LoginInfo.UserID;
                                        tempsubLoginInfo.Password = MainFrame.Global.LoginInfo.Password;
                                    }

                                    try
                                    {
                                        // Run receives the frame and both callbacks; it is the
                                        // plugin manager's entry point for starting the subsystem
                                        // inside this window.
                                        pluginmgr.Run(this, ami, delegateMdiActived, delegateMdiClosed);
                                    }
                                    catch (CalvorixException calvorixEx)
                                    {
                                        // When Run fails, the tab and menu item added for it are
                                        // removed again, so tab i and menu item i + 4 stay
                                        // aligned. The exception then goes to the outer catch,
                                        // which logs it and shows it.
                                        tbc_SysForm.TabPages.Remove(cursubsys);
                                        mnu_Window.MenuItems.Remove(subsysmnu);
                                        throw calvorixEx;
                                    }

                                    tbc_SysForm.SelectedTab = cursubsys;
                                }
                                #endregion
                            }
                            catch (CalvorixException calvorixEx)
                            {
                                calvorixEx.Log();
                                MessageBox.Show(calvorixEx.Message);
                            }
                            finally
                            {
                                this.Cursor = Cursors.Default;
                            }
                        }
                        else
                        {

                            #region "JUST ACTIVITE IT"

                            // The tab was found by its Tag above, but it is focused here by
                            // matching the button text against menu and tab text.
                            foreach (MenuItem curMenu in mnu_Window.MenuItems)
                            {
                                if (curMenu.Text.Equals(strToBtn))
                                {
                                    curMenu.Checked = true;
                                }
                                else
                                {
                                    curMenu.Checked = false;
                                }
                            }
                            foreach (TabPage curTp in tbc_SysForm.TabPages)
                            {
                                if (curTp.Text.Equals(strToBtn))
                                {
                                    tbc_SysForm.SelectedTab = curTp;
                                }
                            }
                            #endregion
                        }
                        #endregion
                    }
                    break;
            }
            // Every path through the switch that does not return ends here with the default
            // cursor.
            this.Cursor = Cursors.Default;
        }

        private void outlookBar_SubSys_MouseEnter(object sender, System.EventArgs e)
        {
            if (autoHide == 0)
            {
                // Only an exact width of 1 counts as collapsed. For example, a panel at 1 pixel
                // becomes 100 pixels on mouse enter, and MouseLeave later takes it back to 1.
                if (pnl_OutlookBar.Size.Width == 1)
                {
                    pnl_OutlookBar.Width = 100;
                }
            }
        }

        private void outlookBar_SubSys_MouseLeave(object sender, System.EventArgs e)
        {
            if (autoHide == 0)
            {
                // Collapses only from exactly 100 pixels, the width set in InitializeMainFrame and
                // in MouseEnter.
                if (pnl_OutlookBar.Size.Width == 100)
                {
                    pnl_OutlookBar.Width = 1;
                }
            }
        }
        #endregion

        #region "CLOSING"
        private void MainFrameForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // While any tab other than the console is open, closing is cancelled silently; every
            // subsystem has to be closed first.
            foreach (TabPage tabPage in tbc_SysForm.TabPages)
            {
                if (tabPage.Tag.ToString() != "Console")
                {
                    e.Cancel = true;
                    return;
                }
            }
            switch (closeStyle)
            {
                case MainFrame.Constants.UserType.CloseSytle.Relog:
                    // Relogin asks for confirmation, then reloads and shows the login form before
                    // this window closes.
                    if (MessageBox.Show(this, "请问您是否确定重新登录", "重新登录", MessageBoxButtons.OKCancel).Equals(DialogResult.OK))
                    {
                        form.ReloadForm();
                        form.Show();
                        e.Cancel = false;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                    // Resetting to Cancel means the next close attempt, for example from the title
                    // bar, is treated as a plain exit request.
                    closeStyle = MainFrame.Constants.UserType.CloseSytle.Cancel;
                    break;
                case MainFrame.Constants.UserType.CloseSytle.Close:
                    if (MessageBox.Show(this, "请问您是否确定退出系统", "确定离开", MessageBoxButtons.OKCancel).Equals(DialogResult.OK))
                    {
                        // Confirming an exit also closes the owner form, so the whole application
                        // goes down and not just this window.
                        this.Owner.Close();
                        e.Cancel = false;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                    closeStyle = MainFrame.Constants.UserType.CloseSytle.Cancel;
                    break;
                // The default value, reached through the title-bar close button; it behaves the
                // same way as the explicit exit command.
                case MainFrame.Constants.UserType.CloseSytle.Cancel:
                    if (MessageBox.Show(this, "请问您是否确定退出系统", "确定离开", MessageBoxButtons.OKCancel).Equals(DialogResult.OK))
                    {
                        this.Owner.Close();
                        e.Cancel = false;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                    closeStyle = MainFrame.Constants.UserType.CloseSytle.Cancel;
                    break;
                // Unregistering returns to the login form without a confirmation prompt.
                case MainFrame.Constants.UserType.CloseSytle.UnReg:
                    form.ReloadForm();
                    form.Show();
                    e.Cancel = false;
                    closeStyle = MainFrame.Constants.UserType.CloseSytle.Cancel;
                    break;
                default:
                    e.Cancel = false;
                    break;
            }
        }
        #endregion

        #region "外挂程序刷新操作"
        /// <summary>
        /// 刷新外挂程序列表
        /// </summary>
        public void RefreshExtProcess()
        {
            // Keeps the first InfoList.Count + 2 images and removes the rest. For example, with 3
            // plugins, images 0 to 4 stay and index 5 is removed repeatedly until the count is 5.
            // This drops the icons from the previous external-program list.
            while (imageList2.Images.Count > (pluginmgr.InfoList.Count + 2))
            {
                imageList2.Images.RemoveAt(pluginmgr.InfoList.Count + 2);
            }

            olb_cat_ExtProcess.Buttons.Clear();

            foreach (string Ext in pluginmgr.ExtList)
            {
                // Each ExtList entry is split at the first '|' into the display name and the file
                // path that the icon is read from.
                string[] sa = Ext.Split(new Char[] { '|'}, 2);

                OutlookBarButton olbBtn = new OutlookBarButton();
                olbBtn.Text = sa[0];
                IntPtr ip = ExtIcon.GetExtIcon(this.Handle, sa[1]);
                // A zero handle means no icon could be obtained, and the button falls back to
                // image 0.
                if (ip != new IntPtr(0) )
                {
                    System.Drawing.Icon tempIcon = System.Drawing.Icon.FromHandle(ip);
                    imageList2.Images.Add(tempIcon.ToBitmap());
                    // The icon was just appended, so its index is the last position in the list.
                    olbBtn.ImageIndex = imageList2.Images.Count - 1;
                }
                else
                {
                    olbBtn.ImageIndex = 0;
                }
                olb_cat_ExtProcess.Buttons.Add(olbBtn);
            }
        }
        #endregion

        #region "子系统刷新操作"

        /// <summary>
        /// Turns each plugin in InfoList into an Outlook bar button grouped by its TypeName. If
        /// anything fails for one plugin, the empty catch skips that plugin and the loop moves on.
        /// </summary>
        private void RefreshProduct()
        {
            // 如果查询内存对象列表得到的结果不为空,则读取子系统列表并刷新
            if (pluginmgr.InfoList.Count > 0)
            {
                foreach (PluginManager.Global.PluginInfo plugininfo in pluginmgr.InfoList)
                {
                    try
                    {
                        // Service plugins that report IsIconVisible as false get no button.
                        if (pluginmgr.GetExistPluginByID(plugininfo.PPath).PluginBaseType
                            == PlugInterface.PluginType.ServicePluginBase &&
                            (pluginmgr.GetExistPluginByID(plugininfo.PPath)
                            as PlugInterface.IPluginType.IServicePluginBase).IsIconVisible == false)
                        {
                            continue;
                        }

                        #region "NEW BUTTON"
                        OutlookBarButton cursttbtn = new OutlookBarButton();
                        cursttbtn.Text = plugininfo.Name;
                        // The Tag carries PPath; outlookBar_SubSys_ButtonClick later uses it as
                        // the plugin id for lookups and for the tab tag.
                        cursttbtn.Tag = plugininfo.PPath;
                        // Without a PlugIcon, no image is added and the button keeps its default
                        // ImageIndex.
                        if (plugininfo.PlugIcon != null)
                        {
                            imageList2.Images.Add(plugininfo.PlugIcon.ToBitmap());
                            cursttbtn.ImageIndex = imageList2.Images.Count - 1;
                        }
                        #endregion

                        OutlookBarCategory exsitCat = null;
                        foreach (OutlookBarCategory cat in outlookBar_SubSys.Categories)
                        {
                            if (plugininfo.TypeName.Equals(cat.Text))
                            {
                                exsitCat = cat;
                                break;
                            }
                        }

                        if (exsitCat == null)
                        {
                            OutlookBarCategory tempCat = new OutlookBarCategory();
                            tempCat.Text = plugininfo.TypeName;
                            // New categories go in just before the last one, which keeps the
                            // external-program category at the end and console at index 0. For
                            // example, [console, external] becomes [console, new, external].
                            outlookBar_SubSys.Categories.Insert(outlookBar_SubSys.Categories.Count - 1, tempCat);
                            tempCat.Buttons.Add(cursttbtn);
                        }
                        else
                        {
                            exsitCat.Buttons.Add(cursttbtn);
                        }
                    }
                    catch { }
                }
            }
        }

        #endregion

        private void tbr_MainFrame_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {

            // The switch uses the button's position in tbr_MainFrame.Buttons. 0 is the hidden
            // connect button and 3 is the separator, and both do nothing. 1 opens options, 2 opens
            // updates, 4 opens the manual and 5 exits.
            switch (tbr_MainFrame.Buttons.IndexOf(e.Button))
            {
                case 0:
                    break;
                case 1:		//Sys Option
                    SystemOptionForm sysOptionform = new SystemOptionForm(this);
                    sysOptionform.ShowDialog();
                    break;
                case 2:     //Sys Update
                    UpdateForm updateform = new UpdateForm(pluginmgr);
                    updateform.ShowDialog();
                    break;
                case 3:
                    break;
                case 4:
                    submnu_UserManual.PerformClick();
                    break;
                case 5:		//Exit
                    // Going through the menu item's PerformClick means the exit sets closeStyle to
                    // Close in the same way the menu command does.
                    submnu_itm_Exit.PerformClick();
                    break;
            }
        }

        /// <summary>
        /// 删除使用proxy方式使用com对象的com对象引用，辅助垃圾回收
        /// </summary>
        /// <param name="o">调用com对象</param>
        public void CleanMdiRef(object o)
        {
            // Called through delegateMdiClosed when a child closes. It drops the child's status
            // panel and toolbar, removes its tab and menu item, releases the plugin reference and
            // then reapplies the state of the tab that is now selected. Any exception is
            // swallowed.
            try
            {
                System.Windows.Forms.Form fo = (System.Windows.Forms.Form)o;
                string Key = (o as CALVORIX.PlugInterface.IPlugin).ID;

                // Reading Panels[4] succeeds only when a plugin status panel was inserted, which
                // makes five panels instead of four. For example, [user, company, plugin, info,
                // clock] has an index 4, so the plugin panel at index 2 is removed. With four
                // panels the read throws and nothing is removed.
                bool existtaddcol = true;
                try
                {
                    string chktxt = sab_MainFrame.Panels[4].Text;
                    if (chktxt == "")
                    {
                        existtaddcol = true;
                    }
                }
                catch
                {
                    existtaddcol = false;
                }
                if (existtaddcol)
                {
                    sab_MainFrame.Panels.RemoveAt(2);
                }

                // The frame toolbar area is emptied and collapsed to height 0; MdiActived restores
                // it to 36 when the next form is shown.
                pnl_Toolbar.Controls.Remove(tbr_TempToolBar);
                pnl_Toolbar.Height = 0;

                int index = -1;
                foreach (System.Windows.Forms.TabPage tp in tbc_SysForm.TabPages)
                {
                    if (tp.Tag.ToString() == Key)
                    {
                        index = tbc_SysForm.TabPages.IndexOf(tp);
                        break;
                    }
                }
                // A child without a matching tab has nothing left to remove here.
                if (index < 0)
                {
                    return;
                }
                // The menu item is removed before its tab, while the index is still valid. For
                // example, tab index 1 maps to menu item 5.
                mnu_Window.MenuItems.RemoveAt(index + 4);
                tbc_SysForm.TabPages.RemoveAt(index);

                pluginmgr.CleanRefProduct(Key);
                tbc_SysForm_SelectedIndexChanged(this, EventArgs.Empty);   // 所显示的窗体重设工具栏、状态栏(移去所选页而序号未变时 Mono 不引发此事件)
            }
            catch
            {
            }
        }


        /// <summary>
        /// 委托回调，mdi激活调用函数
        /// </summary>
        /// <param name="o">调用com对象</param>
        public void MdiActived(object o)
        {
            // Runs when a child becomes active, either through the delegate or directly from
            // tbc_SysForm_SelectedIndexChanged. It selects the child's tab, checks its menu item,
            // and installs that child's toolbar and status panel in the frame.
            try
            {
                CALVORIX.PlugInterface.IPlugin ami = (o as CALVORIX.PlugInterface.IPlugin);
                string Key = ami.ID;

                int index = -1;
                foreach (System.Windows.Forms.TabPage tp in tbc_SysForm.TabPages)
                {
                    if (tp.Tag.ToString() == Key)
                    {
                        index = tbc_SysForm.TabPages.IndexOf(tp);
                        break;
                    }
                }
                // Changing SelectedIndex raises SelectedIndexChanged, which calls MdiActived again
                // for the same form. On that nested call the indexes already match, so this step
                // is skipped.
                if (tbc_SysForm.SelectedIndex != index)
                {
                    tbc_SysForm.SelectedIndex = index;
                }
                foreach (System.Windows.Forms.MenuItem curMenu in mnu_Window.MenuItems)
                {
                    // Only the menu item at tab index + 4 is checked, so the four fixed items
                    // always end up unchecked.
                    if (curMenu.Index == index + 4)
                    {
                        curMenu.Checked = true;
                    }
                    else
                    {
                        curMenu.Checked = false;
                    }
                }

                // Uses the same Panels[4] probe as CleanMdiRef. When an extra plugin panel is
                // present, the bar is rebuilt with only the four frame panels in their original
                // order.
                bool existtaddcol = true;
                try
                {
                    string chktxt = sab_MainFrame.Panels[4].Text;
                    if (chktxt == "")
                    {
                        existtaddcol = true;
                    }
                }
                catch
                {
                    existtaddcol = false;
                }
                if (existtaddcol)
                {
                    sab_MainFrame.Panels.Clear();
                    sab_MainFrame.Panels.Add(sab_pnl_UserName);
                    sab_MainFrame.Panels.Add(sab_pnl_Company);
                    sab_MainFrame.Panels.Add(sab_pnl_Info);
                    sab_MainFrame.Panels.Add(statusBarPanel1);
                }

                pnl_Toolbar.Controls.Remove(tbr_TempToolBar);

                // The console tab uses the frame's own toolbar. Any other child supplies its own
                // toolbar and status panel, and any exception raised while fetching them is
                // ignored.
                if (tbc_SysForm.TabPages[index].Text.Equals("控制台"))
                {
                    tbr_TempToolBar = tbr_MainFrame;
                }
                else
                {
                    try
                    {
                        tbr_TempToolBar = pluginmgr.GetExistPluginByID(Key).GetToolControl();
                        StatusBarPanel sabp = pluginmgr.GetExistPluginByID(Key).GetStatusControl();
                        sabp.BorderStyle = StatusBarPanelBorderStyle.Sunken;
                        sabp.AutoSize = StatusBarPanelAutoSize.Contents;
                        // The plugin's panel is inserted at index 2, between company and info,
                        // only when it has text. An empty panel adds nothing, and the bar keeps
                        // its four panels.
                        if (sabp.Text.Length > 0)
                        {
                            sab_MainFrame.Panels.Insert(2, sabp);
                        }
                    }
                    catch
                    {
                    }
                }
                // A plugin that returns no toolbar leaves the toolbar area as it was and skips the
                // height and docking below.
                if (tbr_TempToolBar == null)
                {
                    return;
                }
                // 36 is the designer height of pnl_Toolbar, restoring the area that CleanMdiRef
                // collapsed to 0.
                pnl_Toolbar.Height = 36;
                pnl_Toolbar.Controls.Add(tbr_TempToolBar);
                tbr_TempToolBar.Dock = DockStyle.Top;	//Mono：ToolBar 以 Fill 停靠于高度不同的面板时无休止地重排，界面不再绘制
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void tbc_SysForm_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The guard skips the lookup when no tabs are left, for example after the last one was
            // removed.
            if (tbc_SysForm.TabCount > 0)
            {
                // The selected tab's Tag is the plugin id or "Console", and the plugin manager
                // resolves it to the hosted form.
                string Key = tbc_SysForm.TabPages[tbc_SysForm.SelectedIndex].Tag.ToString();
                System.Windows.Forms.Form selform = pluginmgr.PlugInMgr_GetProductObjectByID(Key) as System.Windows.Forms.Form;
                // Mono：关闭(隐藏)后再显示的 MDI 子窗体已排在最前，却仍压在其它子窗体下，Activate 不再把它提上来(先置后)；
                // 激活已有句柄的子窗体也常不引发 Activated：工具栏、状态栏按所显示的窗体设置
                selform?.SendToBack();
                selform?.Activate();
                if (selform != null) MdiActived(selform);
            }
        }

        private void mnu_temp_Click(object sender, System.EventArgs e)
        {
            // Clicking a dynamic Window item checks only that item, then selects tab Index - 4.
            // For example, the item at Index 6 selects tab 2, and the SelectedIndexChanged that
            // follows activates the form.
            System.Windows.Forms.MenuItem cursubmnu = (System.Windows.Forms.MenuItem)sender;

            foreach (System.Windows.Forms.MenuItem curMenu in mnu_Window.MenuItems)
            {
                if (curMenu.Equals(cursubmnu))
                {
                    curMenu.Checked = true;
                }
                else
                {
                    curMenu.Checked = false;
                }
            }
            tbc_SysForm.SelectedIndex = cursubmnu.Index - 4;
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // The status panel shows the clock only while no update owns it, that is while
            // inthread is -1.
            if (inthread == -1)
            {
                sab_pnl_Info.Text = DateTime.Now.ToString();
            }
        }
        /// <summary>
        /// 更新插件
        /// </summary>
        /// <param name="verCol"></param>
        private void PluginUpdate(EPUpdate.BLL.VersionCollector verCol)
        {
            // Resets the restart flag and both collectors, then copies the computer id, user id
            // and password from the pending set into both, so a later commit or rollback carries
            // the same identity.
            mainFrameUpdated = false;
            commitCol.Clear();
            rollbackCol.Clear();
            commitCol.ComputerId = rollbackCol.ComputerId = verCol.ComputerId;
            commitCol.UserId = rollbackCol.UserId = verCol.UserId;
            commitCol.Password = rollbackCol.Password = verCol.Password;
            EPUpdate.Model.PrdVersion tempPrdVersion;
            for (int i = 0; i < verCol.Count; i++)
            {
                // A new PrdVersion is prepared first, so if GetPrdVersion throws, the loop
                // continues with that empty object instead of the previous item.
                tempPrdVersion = new EPUpdate.Model.PrdVersion();
                try
                {
                    tempPrdVersion = verCol.GetPrdVersion(i);
                }
                catch { }
                try
                {
                    // The product id that marks the portal framework itself goes through
                    // MainFrameUpdate and forces a restart. Any other id is updated as a plugin by
                    // its id.
                    if (tempPrdVersion.PrdId.Equals("CALVORIX"))
                    {
                        mainFrameUpdated = true;
                        pluginmgr.MainFrameUpdate();
                        commitCol.Add(tempPrdVersion);
                    }
                    else
                    {
                        pluginmgr.Update(tempPrdVersion.PrdId);
                        commitCol.Add(tempPrdVersion);
                    }
                }
                catch (CalvorixException calvorixEx)
                {
                    calvorixEx.Log();
                    // A failed version is queued for rollback instead of commit.
                    rollbackCol.Add(tempPrdVersion);
                    if (tempPrdVersion.PrdId.Equals("CALVORIX"))
                    {
                        foreach (EPUpdate.Model.Unit unit in tempPrdVersion.UnitList)
                        {
                            try
                            {
                                // For a failed framework update, every unit that has a .bak copy
                                // next to its client file is copied back into the startup folder
                                // under its file name, overwriting the file there.
                                if (File.Exists(unit.CltFilePathName + ".bak"))
                                {
                                    File.Copy(unit.CltFilePathName + ".bak", CalvorixCommon.GlobalVariables.startupPath + "\\" + unit.FileName,true);
                                }
                            }
                            catch (Exception ex)
                            {
                                CalvorixException calvorixEx1 = new CalvorixException(ErrorCode.Upd_Common, ex.Message, LogFactory.logMain);
                                calvorixEx1.Log();
                            }
                        }
                    }
                }
            }
            // After a framework update, the global mutex field is replaced, a new process of the
            // entry assembly is started, and this thread's exit is posted with BeginInvoke so that
            // Load can return first.
            if (mainFrameUpdated)
            {
                MessageBox.Show(this, "门户框架已经被更新，将被重新启动！");
                GlobalVariables.m_mtxCheckOtherInstantce = new Mutex(false, "");
                Process.Start(Assembly.GetEntryAssembly().Location);
                // 见 autoupdate_OnEndUpdateProc；在载入(登录窗体的 Show)结束后才结束：载入中释放窗体，Show 会接着用已释放的窗体
                BeginInvoke(new MethodInvoker(Application.ExitThread));
            }
        }

        /// <summary>
        /// 自动更新
        /// </summary>
        private void AutoUpdate()
        {
            // Update type 2 means update after an interval, type 1 means update automatically, and
            // any other value does nothing. Only CalvorixException is caught at this outer level.
            try
            {
                MainFrame.BLL.UserConfigMgr cfgMgr = new MainFrame.BLL.UserConfigMgr();
                int type = cfgMgr.GetUpdateType(MainFrame.Global.LoginInfo.UserID);

                //如果设置为有一定间隔时间的自动更新，则更新提示检查是否已经超过该间隔时间
                if (type == 2)
                {
                    MainFrame.BLL.SysConfigMgr sysConfigMgr = new MainFrame.BLL.SysConfigMgr();
                    DateTime lastUpdDate = sysConfigMgr.QuerySysConfig().LastUpdateDate;
                    // Compares whole days from the last update date to today. For example, a last
                    // update 10 days ago with an interval of 7 gives 10 >= 7, so type becomes 1
                    // and the update runs.
                    TimeSpan timeSpan = DateTime.Now.Date - lastUpdDate;
                    if (timeSpan.Days >= sysConfigMgr.GetInterval()) //判断是否超过指定天数
                    {
                        type = 1;
                    }
                }

                //如果设置为自动更新
                if (type == 1)
                {
                    // From here the status panel belongs to the update, and timer1 stops writing
                    // the clock.
                    inthread = 0;
                    sab_pnl_Info.Text = "正在连接服务平台";
                    try
                    {
                        MainFrame.BLL.UserConfigMgr userConfigMgr = new MainFrame.BLL.UserConfigMgr();
                        int netLoginType = userConfigMgr.GetNetLoginType(MainFrame.Global.LoginInfo.UserID);
                        //如果需要拨号则拨号
                        if (netLoginType == 1)
                        {
                            if (!rasClient1.Connected)
                            {
                                rasClient1.UserName = MainFrame.Global.DialInfo.DialUserName;
                                rasClient1.Password = MainFrame.Global.DialInfo.DialPassword;
                                rasClient1.PhoneNumber = MainFrame.Global.DialInfo.DialNum;
                                // Dials only when no connection is already up; any result other
                                // than ERROR_SUCCESS becomes an exception and is reported by the
                                // catch below.
                                RasError error = rasClient1.Dial();
                                if (!error.Equals(RasError.ERROR_SUCCESS))
                                {
                                    throw new Exception("拨号时发生错误:" + error.ToString("G"));	//连接失败
                                }
                            }
                        }
                        EPUpdate.WebService.WsUpdateMgr testMgr = new EPUpdate.WebService.WsUpdateMgr();
                        bool err = false;
                        // The service connection is tested once. On failure the proxy is switched
                        // and one more test is made, and a second failure reaches the catch blocks
                        // below.
                        try
                        {
                            testMgr.testConn();
                        }
                        catch
                        {
                            err = true;
                        }
                        if (err)
                        {
                            //如果连接服务器不成功，则代理（DNS）可能有误，随机切换代理后再次尝试
                            GetIp.ChangeIP();
                            testMgr = new EPUpdate.WebService.WsUpdateMgr();
                            testMgr.testConn();
                        }
                    }
                    catch (CalvorixException calvorixEx)
                    {
                        // On a connection failure, finished becomes 0, the message is shown and
                        // inthread goes back to -1 so the clock resumes; no update is started.
                        finished = 0;
                        MessageBox.Show("连接服务平台失败:" + calvorixEx.Message);
                        inthread = -1;
                        return;
                    }
                    catch (Exception ex)
                    {
                        finished = 0;
                        MessageBox.Show("连接服务平台失败:" + ex.Message);
                        inthread = -1;
                        return;
                    }
                    // The five handlers are attached before Start, so no progress event from the
                    // worker thread is missed.
                    EPUpdate.BLL.UpdateMgr mgr = new EPUpdate.BLL.UpdateMgr();
                    mgr.OnBeginDownload += new EPUpdate.Events.DownloadBeginEventHandler(autoupdate_OnBeginDownload);
                    mgr.OnCollectVersion += new EPUpdate.Events.CollectVersionEventHandler(autoupdate_OnCollectVersion);
                    mgr.OnEndDownload += new EPUpdate.Events.DownloadEndEventHandler(autoupdate_OnEndDownload);
                    mgr.OnEndUpdateProc += new EPUpdate.Events.EndUpdateProcEventHandler(autoupdate_OnEndUpdateProc);
                    mgr.OnStatusChanged += new EPUpdate.Events.StatusChangedEventHandler(autoupdate_OnStatusChanged);
                    finished = 1;
                    CALVORIX.EPUserInfo.BLL.UserInfoMgr userInfoMgr = new CALVORIX.EPUserInfo.BLL.UserInfoMgr();
                    // Start returns the worker thread, which is kept so Closed can abort it. The
                    // password is sent encrypted with the common Encryptor, together with the
                    // computer id.
                    thread = mgr.Start(MainFrame.Global.LoginInfo.UserID, CalvorixCommon.Encryptor.Encrypt(MainFrame.Global.LoginInfo.Password, "YOUR_DES_KEY"), userInfoMgr.GetComputerID());
                }
            }
            catch (CalvorixException calvorixEx)
            {
                calvorixEx.Log();
                MessageBox.Show(calvorixEx.Message);
            }
        }

        /// <summary>
        /// 开始下载事件触发
        /// </summary>
        /// <param name="unit">传入的unit</param>
        private void autoupdate_OnBeginDownload(EPUpdate.Model.Unit unit)
        {
            sab_pnl_Info.Text = "正在下载" + unit.UnitName + "...";
        }

        /// <summary>
        /// 开始收集版本信息
        /// </summary>
        /// <param name="verCol">传入的版本信息集合</param>
        private void autoupdate_OnCollectVersion(ref EPUpdate.BLL.VersionCollector verCol)
        {
            // Rebuilds verCol from scratch with the user's identity, one entry per plugin and then
            // one entry for the framework. Any failure writes the error to the status panel and
            // returns before isEndCollectVersion is set.
            sab_pnl_Info.Text = "正在收集用户信息";
            verCol.Clear();
            CALVORIX.EPUserInfo.BLL.UserInfoMgr userInfoMgr = new CALVORIX.EPUserInfo.BLL.UserInfoMgr();
            try
            {
                verCol.ComputerId = userInfoMgr.GetComputerID();
                verCol.UserId = MainFrame.Global.LoginInfo.UserID;
                verCol.Password = CalvorixCommon.Encryptor.Encrypt(MainFrame.Global.LoginInfo.Password, "YOUR_DES_KEY");
            }
            catch (CalvorixException calvorixEx)
            {
                calvorixEx.Log();
                sab_pnl_Info.Text = "收集用户信息时发生错误:" + calvorixEx.Message;
                return;
            }

            for (int i = 0; i < pluginmgr.InfoList.Count; i++)
            {
                try
                {
                    // Each plugin's versions are fetched by its PPath and copied into a PrdVersion
                    // with one Unit for each UnitInfo, keeping only the name and version.
                    ProductInfo pi = pluginmgr.CollectVersions((pluginmgr.InfoList[i] as PluginManager.Global.PluginInfo).PPath);

                    EPUpdate.Model.PrdVersion prdTemp = new EPUpdate.Model.PrdVersion();
                    prdTemp.PrdName = pi.Name;
                    prdTemp.UnitList = new ArrayList();
                    prdTemp.PrdId = pi.ID;
                    prdTemp.PrdVerNo = pi.Ver;

                    foreach (object utemp in pi.UnitList)
                    {
                        UnitInfo unitTemp = (UnitInfo)utemp;
                        EPUpdate.Model.Unit unitProcess = new EPUpdate.Model.Unit();
                        unitProcess.UnitName = unitTemp.Name;
                        unitProcess.VersionNo = unitTemp.Ver;
                        prdTemp.UnitList.Add(unitProcess);
                    }
                    verCol.Add(prdTemp);
                }
                catch (CalvorixException calvorixEx)
                {
                    calvorixEx.Log();
                    sab_pnl_Info.Text = "收集用户信息时发生错误:" + calvorixEx.Message;
                    return;
                }
            }

            // 门户框架的版本在插件循环外收集一次(原在循环内：没有插件时不收集，有几个插件就重复几次)
            try
            {
                EPUpdate.Model.PrdVersion mainPrdTemp = new EPUpdate.Model.PrdVersion();
                ProductInfo mainPi = pluginmgr.GetVerseionOfMainFrame();
                MainFrame.BLL.SysConfigMgr sysConfigMgr = new MainFrame.BLL.SysConfigMgr();
                // The framework's LUPTime is set from the stored last update date in short date
                // format before its version is copied.
                mainPi.LUPTime = sysConfigMgr.GetLastUpdateDate().ToShortDateString();
                mainPrdTemp.PrdName = mainPi.Name;
                mainPrdTemp.UnitList = new ArrayList();
                mainPrdTemp.PrdId = mainPi.ID;
                mainPrdTemp.PrdVerNo = mainPi.Ver;
                foreach (object utemp in mainPi.UnitList)
                {
                    UnitInfo unitTemp = (UnitInfo)utemp;
                    EPUpdate.Model.Unit unitProcess = new EPUpdate.Model.Unit();
                    unitProcess.UnitName = unitTemp.Name;
                    unitProcess.VersionNo = unitTemp.Ver;
                    mainPrdTemp.UnitList.Add(unitProcess);
                }
                verCol.Add(mainPrdTemp);
            }
            catch (CalvorixException calvorixEx)
            {
                calvorixEx.Log();
                sab_pnl_Info.Text = "收集用户信息时发生错误:" + calvorixEx.Message;
                return;
            }

            // The flag is set only when both the plugin entries and the framework entry were
            // collected without error.
            GlobalVariables.isEndCollectVersion = true;
        }

        /// <summary>
        /// 下载完成触发
        /// </summary>
        /// <param name="unit">传入的unit</param>
        private void autoupdate_OnEndDownload(EPUpdate.Model.Unit unit)
        {
            sab_pnl_Info.Text = "" + unit.UnitName + "下载完毕";
            try
            {
                // The two framework DLLs are copied into the startup folder as soon as they have
                // downloaded, matching the file name without regard to case. For example,
                // "MAINFRAME.DLL" matches. Other units are left where they were downloaded.
                if (unit.FileName.ToLower().Equals("MainFrame.dll".ToLower()))
                {
                    File.Copy(unit.CltFilePathName, CalvorixCommon.GlobalVariables.startupPath + "\\" + unit.FileName, true);
                }
                if (unit.FileName.ToLower().Equals("PluginManager.dll".ToLower()))
                {
                    File.Copy(unit.CltFilePathName, CalvorixCommon.GlobalVariables.startupPath + "\\" + unit.FileName, true);
                }
            }
            catch (Exception ex)
            {
                CalvorixException calvorixEx = new CalvorixException(ErrorCode.Upd_Common, ex.Message, LogFactory.logMain);
                calvorixEx.Log();
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 更新结束触发
        /// </summary>
        private void autoupdate_OnEndUpdateProc(CalvorixException calvorixEx)
        {
            // Mono: 更新线程上关闭窗体(Application.Exit)会与界面线程死锁，转到界面线程执行
            if (InvokeRequired)
            {
                if (!IsDisposed) Invoke(new EPUpdate.Events.EndUpdateProcEventHandler(autoupdate_OnEndUpdateProc), calvorixEx);
                return;
            }
            // The dial-up connection opened by AutoUpdate is closed whatever the outcome.
            if (rasClient1.Connected)
            {
                rasClient1.HangUp();
            }
            // A null exception means success: the update date is stored and the user is offered an
            // immediate restart.
            if (calvorixEx == null)
            {
                MessageBox.Show("更新成功！要更新配置必须重新启动应用门户");
                sab_pnl_Info.Text = "更新成功！要更新配置必须重新启动应用门户";
                try
                {
                    MainFrame.BLL.SysConfigMgr sysConfigMgr = new MainFrame.BLL.SysConfigMgr();
                    sysConfigMgr.SetLastUpdateDate();
                }
                catch (CalvorixException calvorixEx1)
                {
                    calvorixEx1.Log();
                }
                if (MessageBox.Show(this, "是否要立即重新启动本系统以更新相应配置？", "重新启动", MessageBoxButtons.OKCancel).Equals(DialogResult.OK))
                {
                    GlobalVariables.m_mtxCheckOtherInstantce = new Mutex(false, "");
                    Process.Start(Assembly.GetEntryAssembly().Location);
                    Cls();
                    // .NET 2.0 起 Application.Exit 会引发各窗体的 Closing(1.1 不引发)：主窗口要问是否退出，控制台取消关闭只隐藏，
                    // 退出就被取消，旧实例留下。ExitThread 像 1.1 的 Exit 那样不经 Closing 关闭窗体、结束消息循环
                    Application.ExitThread();
                }
                // If the user declines the restart, finished becomes 4 and UpdateEnded sets
                // inthread to 1, so the notice label starts blinking.
                finished = 4;
                UpdateEnded += new LoadedEventHandler(MainFrameForm_UpdateEnded);
                UpdateEnded();
            }
            else if (calvorixEx.ErrorCode.Equals(ErrorCode.Upd_Up_To_Date))
            {
                // The up-to-date case counts as success: its message is shown in the status panel
                // and the update date is stored, without a restart prompt.
                sab_pnl_Info.Text = calvorixEx.Message;
                try
                {
                    MainFrame.BLL.SysConfigMgr sysConfigMgr = new MainFrame.BLL.SysConfigMgr();
                    sysConfigMgr.SetLastUpdateDate();
                }
                catch (CalvorixException calvorixEx1)
                {
                    calvorixEx1.Log();
                }
                finished = 4;
                UpdateEnded += new LoadedEventHandler(MainFrameForm_UpdateEnded);
                UpdateEnded();
            }
            else
            {
                MessageBox.Show("自动更新时发生错误:" + calvorixEx.Message);
                calvorixEx.Log();
                // On any other error, inthread goes back to -1 so the clock resumes; finished
                // keeps its last stage.
                inthread = -1;
            }
        }

        /// <summary>
        /// 状态改变触发
        /// </summary>
        /// <param name="status">传入的状态</param>
        private void autoupdate_OnStatusChanged(EPUpdate.Constants.ProgressStatus status)
        {
            // Collecting only changes the text; Requring and Downloading also move finished to 2
            // and 3, so a click on the notice opens UpdateForm at the right stage.
            switch (status)
            {
                case EPUpdate.Constants.ProgressStatus.Collecting:
                    {
                        sab_pnl_Info.Text = "开始收集用户信息";
                        break;
                    }
                case EPUpdate.Constants.ProgressStatus.Requring:
                    {
                        sab_pnl_Info.Text = "正在提交用户信息";
                        finished = 2;
                        break;
                    }
                case EPUpdate.Constants.ProgressStatus.Downloading:
                    {
                        sab_pnl_Info.Text = "开始下载更新";
                        finished = 3;
                        break;
                    }
            }
        }

        private void label1_Click(object sender, System.EventArgs e)
        {
            // Works only after an update has ended. It stops the blinking, hides the label, gives
            // the clock back to timer1, and then opens UpdateForm at the recorded stage.
            if (inthread == 1)
            {
                UpdateForm updForm = new UpdateForm(pluginmgr, finished);
                inthread = -1;
                timer2.Enabled = false;
                label1.Visible = false;
                updForm.ShowDialog();
            }
        }

        private void timer2_Tick(object sender, System.EventArgs e)
        {
            if (inthread == 1)
            {
                // Alternates between images 0 and 1 of imageList3. Starting from -1, the sequence
                // is 0, 1, 0, and so on.
                label1.ImageIndex = (label1.ImageIndex + 1) % 2;
            }
        }

        private void MainFrameForm_UpdateEnded()
        {
            inthread = 1;
        }

        private void LoadIcon()
        {
            try
            {
                // The icon file name and the window title both come from XmlPic.xml. If either
                // step throws, the error is shown and logged, and the designer values that were
                // not yet replaced stay in place.
                string path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "\\Config\\pic\\";
                string PicName = GetIconName( "ClientIco");
                string winname = GetIconName("WindowName");
                this.Text = winname;
                this.Icon = new System.Drawing.Icon(path + PicName);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                LogFactory.logMain.Error(err.Message);
            }
        }
        private string GetIconName(string Ctrl)
        {
            try
            {
                // Walks every node, remembering the name of the last element seen, and takes the
                // text of any element named Ctrl. If the name appears more than once, the last
                // match wins; if it is absent, the result is an empty string.
                string Ctrlname = "";
                string Ctrlstr = "";
                System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
                // With no resolver, the loader does not fetch external resources referenced by the
                // document.
                xmldoc.XmlResolver = null;
                xmldoc.Load(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "\\Config\\xml\\XmlPic.xml");
                System.Xml.XmlNodeReader xmlReader = new System.Xml.XmlNodeReader(xmldoc);
                while (xmlReader.Read())
                {
                    switch (xmlReader.NodeType)
                    {
                        case System.Xml.XmlNodeType.Element:
                            Ctrlstr = xmlReader.Name;
                            break;
                        case System.Xml.XmlNodeType.Text:
                            if (Ctrlstr == Ctrl)
                            {
                                Ctrlname = xmlReader.Value;
                            }
                            break;
                    }
                }
                return Ctrlname;
            }
            catch (Exception ex)
            {
                // Any load or parse error goes back to the caller; LoadIcon catches it.
                throw ex;
            }
        }
        private void Cls()
        {
            try
            {
                // Clears the handler pool, then forces two collections and waits for finalizers.
                // Errors are ignored, so it can run on both the restart and the close paths.
                IMainHandlerMgr.ClearPool();
                System.GC.Collect();
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
            catch { }
        }
        private void MainFrameForm_Closed(object sender, System.EventArgs e)
        {
            try
            {
                // Releases resources, then aborts the update worker if it is still running or
                // suspended, so it does not outlive the window.
                Cls();
                if (thread != null)
                {
                    if (thread.ThreadState == System.Threading.ThreadState.Running || thread.ThreadState == System.Threading.ThreadState.Suspended)
                    {
                        thread.Abort();
                    }
                }
            }
            catch
            {
            }
        }

        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            // Closes the form behind the selected tab; that form's close callback, CleanMdiRef,
            // then removes the tab and its menu item.
            int selIndex = tbc_SysForm.SelectedIndex;
            System.Windows.Forms.Form selform = (pluginmgr.PlugInMgr_GetProductObjectByID(tbc_SysForm.TabPages[selIndex].Tag.ToString()) as System.Windows.Forms.Form);
            selform.Close();
        }

        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            // Closes each tab's form in turn. When a close removes its tab, the next tab moves
            // down into the same index, so id stays and size shrinks. When the tab remains, as
            // when a close is cancelled, id advances. For example, [console, A, B] where the
            // console stays ends with one tab.
            int id = 0;
            int size = tbc_SysForm.TabPages.Count;
            while (id < size)
            {
                System.Windows.Forms.Form selform = (pluginmgr.PlugInMgr_GetProductObjectByID(tbc_SysForm.TabPages[id].Tag.ToString()) as System.Windows.Forms.Form);
                selform.Close();
                if (tbc_SysForm.TabPages.Count < size)
                {
                    size = tbc_SysForm.TabPages.Count;
                }
                else
                {
                    id++;
                }
            }
        }

        private void submnu_ReLogin_Click(object sender, System.EventArgs e)
        {
            // Setting Relog before Close() makes MainFrameForm_Closing ask whether to log in again
            // and, if confirmed, reopen the login form.
            closeStyle = MainFrame.Constants.UserType.CloseSytle.Relog;
            this.Close();
        }
		#endregion
    }
}
