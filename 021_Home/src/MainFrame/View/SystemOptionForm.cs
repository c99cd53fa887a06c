/*
 * An options dialog that loads per-user connection, update and side-panel settings, plus a system
 * auto-login flag, from UserConfigMgr and SysConfigMgr when it opens, and writes them back when
 * Apply runs. Each change handler enables the Apply button and may enable or disable a dependent
 * group. As a result, Apply stays disabled until something changes after loading. OK force-enables
 * Apply, runs its handler through PerformClick, and closes only if the shared validateInfoOK flag
 * stayed true. A successful Apply also copies the dial credentials into DialInfo and resizes the
 * main form's outlook panel.
 */
using System;
using System.Drawing;
using com.obvolor.CALVORIX.MainFrame;
using com.obvolor.CALVORIX.MainFrame.Global;
using com.obvolor.CALVORIX.MainFrame.BLL;
using com.obvolor.CALVORIX.CalvorixCommon;
using System.ComponentModel;
using System.Windows.Forms;

namespace com.obvolor.CALVORIX.MainFrame.View
{
	/// <summary>
	/// 参数设置
	/// </summary>
	public class SystemOptionForm : System.Windows.Forms.Form
	{

		#region 成员变量

	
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
		private System.Windows.Forms.TabControl tbc_SystemOption;
		private System.Windows.Forms.TabPage tbp_Connect;
		private System.Windows.Forms.TabPage tbp_Update;
		private System.Windows.Forms.RadioButton rdb_ManualUpdate;
		private System.Windows.Forms.RadioButton rdb_AutoUpdate;
		private System.Windows.Forms.TabPage tbp_AutoHide;
		private System.Windows.Forms.GroupBox gpb_AutoHide;
		private System.Windows.Forms.CheckBox chk_AutoHide;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.LinkLabel lkl_Help;
		private System.Windows.Forms.Button btn_Apply;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.GroupBox gpb_UpdateSet;
		private System.Windows.Forms.NumericUpDown nud_UpdateInterval;
		private System.Windows.Forms.Label lbl_day;
		private System.Windows.Forms.Label lbl_UpdateInterval;
		private System.Windows.Forms.RadioButton rdb_UpdateByDate;
		private System.Windows.Forms.RadioButton rdb_ASALogIn;
		private System.Windows.Forms.GroupBox gpb_UpdateWay;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chk_AutoLogin;
	
		/// <summary>
		/// Main form whose pnl_OutlookBar width and AutoHide value Apply rewrites. It is set only
		/// by the constructor and is not checked for null.
		/// </summary>
		private MainFrameForm mainform = null;
		/// <summary>
		/// The _net login type.
		/// </summary>
		private int netLoginType = 0;
		/// <summary>
		/// The _dial ID.
		/// </summary>
		private String dialID = "";
		/// <summary>
		/// The _dial phone number.
		/// </summary>
		private String dialNumber = "";
		/// <summary>
		/// The _dial password.
		/// </summary>
		private String dialPassword = "";
		/// <summary>
		/// The _update type.
		/// </summary>
		private int updateType = 0;

        /// <summary>
        /// Inverted relative to chk_AutoHide: 0 means the box is checked (panel width 1), 1 means
        /// unchecked (panel width 100).
        /// </summary>
        private int autoHide = 0;
        /// <summary>
        /// Cleared by btn_Apply_Click when a dial-setting check fails. btn_OK_Click reads it after
        /// PerformClick to decide whether to close.
        /// </summary>
        private bool validateInfoOK = true;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        #endregion

        #region 方法

		/// <summary>
		/// Initializes a new instance of the <see cref="com.obvolor.CALVORIX.MainFrame.View.SystemOptionForm"/> class.
		/// </summary>
		/// <param name="form">The form.</param>
        public SystemOptionForm(MainFrameForm form)
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			// Only btn_Apply_Click uses the main form; the Load handler does not touch it.
			mainform = form;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer-created components are released only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// 参数设置 - 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SystemOptionForm));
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
            this.tbc_SystemOption = new System.Windows.Forms.TabControl();
            this.tbp_Connect = new System.Windows.Forms.TabPage();
            this.tbp_Update = new System.Windows.Forms.TabPage();
            this.gpb_UpdateSet = new System.Windows.Forms.GroupBox();
            this.nud_UpdateInterval = new System.Windows.Forms.NumericUpDown();
            this.lbl_day = new System.Windows.Forms.Label();
            this.lbl_UpdateInterval = new System.Windows.Forms.Label();
            this.rdb_UpdateByDate = new System.Windows.Forms.RadioButton();
            this.rdb_ASALogIn = new System.Windows.Forms.RadioButton();
            this.gpb_UpdateWay = new System.Windows.Forms.GroupBox();
            this.rdb_ManualUpdate = new System.Windows.Forms.RadioButton();
            this.rdb_AutoUpdate = new System.Windows.Forms.RadioButton();
            this.tbp_AutoHide = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chk_AutoLogin = new System.Windows.Forms.CheckBox();
            this.gpb_AutoHide = new System.Windows.Forms.GroupBox();
            this.chk_AutoHide = new System.Windows.Forms.CheckBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.lkl_Help = new System.Windows.Forms.LinkLabel();
            this.btn_Apply = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.gpb_ConnectWay.SuspendLayout();
            this.gpb_ConnectSet.SuspendLayout();
            this.tbc_SystemOption.SuspendLayout();
            this.tbp_Connect.SuspendLayout();
            this.tbp_Update.SuspendLayout();
            this.gpb_UpdateSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_UpdateInterval)).BeginInit();
            this.gpb_UpdateWay.SuspendLayout();
            this.tbp_AutoHide.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gpb_AutoHide.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpb_ConnectWay
            // 
            this.gpb_ConnectWay.Controls.Add(this.rdb_Dial);
            this.gpb_ConnectWay.Controls.Add(this.rdb_LAN);
            this.gpb_ConnectWay.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gpb_ConnectWay.Location = new System.Drawing.Point(8, 8);
            this.gpb_ConnectWay.Name = "gpb_ConnectWay";
            this.gpb_ConnectWay.Size = new System.Drawing.Size(272, 48);
            this.gpb_ConnectWay.TabIndex = 1;
            this.gpb_ConnectWay.TabStop = false;
            this.gpb_ConnectWay.Text = "上网方式";
            // 
            // rdb_Dial
            // 
            this.rdb_Dial.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rdb_Dial.Location = new System.Drawing.Point(136, 16);
            this.rdb_Dial.Name = "rdb_Dial";
            this.rdb_Dial.Size = new System.Drawing.Size(128, 24);
            this.rdb_Dial.TabIndex = 1;
            this.rdb_Dial.Text = "使用拨号连接(&P)";
            this.rdb_Dial.CheckedChanged += new System.EventHandler(this.rdb_Dial_CheckedChanged);
            // 
            // rdb_LAN
            // 
            this.rdb_LAN.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rdb_LAN.Location = new System.Drawing.Point(16, 16);
            this.rdb_LAN.Name = "rdb_LAN";
            this.rdb_LAN.Size = new System.Drawing.Size(128, 24);
            this.rdb_LAN.TabIndex = 0;
            this.rdb_LAN.Text = "使用现有连接(&L)";
            this.rdb_LAN.CheckedChanged += new System.EventHandler(this.rdb_LAN_CheckedChanged);
            // 
            // gpb_ConnectSet
            // 
            this.gpb_ConnectSet.Controls.Add(this.txt_DialNum);
            this.gpb_ConnectSet.Controls.Add(this.txt_PassWord);
            this.gpb_ConnectSet.Controls.Add(this.lbl_PassWord);
            this.gpb_ConnectSet.Controls.Add(this.txt_UserName);
            this.gpb_ConnectSet.Controls.Add(this.lbl_UserName);
            this.gpb_ConnectSet.Controls.Add(this.lbl_DialNum);
            this.gpb_ConnectSet.FlatStyle = System.Windows.Forms.FlatStyle.System;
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
            this.lbl_PassWord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.lbl_UserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DialNum
            // 
            this.lbl_DialNum.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_DialNum.Location = new System.Drawing.Point(8, 18);
            this.lbl_DialNum.Name = "lbl_DialNum";
            this.lbl_DialNum.Size = new System.Drawing.Size(56, 16);
            this.lbl_DialNum.TabIndex = 0;
            this.lbl_DialNum.Text = "电话号码";
            this.lbl_DialNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbc_SystemOption
            // 
            this.tbc_SystemOption.Controls.Add(this.tbp_Connect);
            this.tbc_SystemOption.Controls.Add(this.tbp_AutoHide);
            this.tbc_SystemOption.Controls.Add(this.tbp_Update);
            this.tbc_SystemOption.HotTrack = true;
            this.tbc_SystemOption.Location = new System.Drawing.Point(8, 8);
            this.tbc_SystemOption.Name = "tbc_SystemOption";
            this.tbc_SystemOption.SelectedIndex = 0;
            this.tbc_SystemOption.Size = new System.Drawing.Size(296, 224);
            this.tbc_SystemOption.TabIndex = 0;
            this.tbc_SystemOption.SelectedIndexChanged += new System.EventHandler(this.tbc_SystemOption_SelectedIndexChanged);
            // 
            // tbp_Connect
            // 
            this.tbp_Connect.BackColor = System.Drawing.SystemColors.Control;
            this.tbp_Connect.Controls.Add(this.gpb_ConnectWay);
            this.tbp_Connect.Controls.Add(this.gpb_ConnectSet);
            this.tbp_Connect.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbp_Connect.Location = new System.Drawing.Point(4, 21);
            this.tbp_Connect.Name = "tbp_Connect";
            this.tbp_Connect.Size = new System.Drawing.Size(288, 199);
            this.tbp_Connect.TabIndex = 0;
            this.tbp_Connect.Text = "设置通讯方式";
            // 
            // tbp_Update
            // 
            this.tbp_Update.BackColor = System.Drawing.SystemColors.Control;
            this.tbp_Update.Controls.Add(this.gpb_UpdateSet);
            this.tbp_Update.Controls.Add(this.gpb_UpdateWay);
            this.tbp_Update.Location = new System.Drawing.Point(4, 21);
            this.tbp_Update.Name = "tbp_Update";
            this.tbp_Update.Size = new System.Drawing.Size(288, 199);
            this.tbp_Update.TabIndex = 1;
            this.tbp_Update.Text = "设置更新方式";
            // 
            // gpb_UpdateSet
            // 
            this.gpb_UpdateSet.Controls.Add(this.nud_UpdateInterval);
            this.gpb_UpdateSet.Controls.Add(this.lbl_day);
            this.gpb_UpdateSet.Controls.Add(this.lbl_UpdateInterval);
            this.gpb_UpdateSet.Controls.Add(this.rdb_UpdateByDate);
            this.gpb_UpdateSet.Controls.Add(this.rdb_ASALogIn);
            this.gpb_UpdateSet.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gpb_UpdateSet.Location = new System.Drawing.Point(8, 64);
            this.gpb_UpdateSet.Name = "gpb_UpdateSet";
            this.gpb_UpdateSet.Size = new System.Drawing.Size(272, 128);
            this.gpb_UpdateSet.TabIndex = 1;
            this.gpb_UpdateSet.TabStop = false;
            this.gpb_UpdateSet.Text = "更新参数";
            // 
            // nud_UpdateInterval
            // 
            this.nud_UpdateInterval.Location = new System.Drawing.Point(144, 94);
            this.nud_UpdateInterval.Maximum = new System.Decimal(new int[] {
                                                                               2147483647,
                                                                               0,
                                                                               0,
                                                                               0});
            this.nud_UpdateInterval.Name = "nud_UpdateInterval";
            this.nud_UpdateInterval.Size = new System.Drawing.Size(64, 21);
            this.nud_UpdateInterval.TabIndex = 3;
            this.nud_UpdateInterval.Value = new System.Decimal(new int[] {
                                                                             1,
                                                                             0,
                                                                             0,
                                                                             0});
            this.nud_UpdateInterval.ValueChanged += new System.EventHandler(this.nud_UpdateInterval_ValueChanged);
            // 
            // lbl_day
            // 
            this.lbl_day.Location = new System.Drawing.Point(224, 96);
            this.lbl_day.Name = "lbl_day";
            this.lbl_day.Size = new System.Drawing.Size(40, 16);
            this.lbl_day.TabIndex = 4;
            this.lbl_day.Text = "天";
            this.lbl_day.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_UpdateInterval
            // 
            this.lbl_UpdateInterval.Location = new System.Drawing.Point(16, 96);
            this.lbl_UpdateInterval.Name = "lbl_UpdateInterval";
            this.lbl_UpdateInterval.Size = new System.Drawing.Size(120, 16);
            this.lbl_UpdateInterval.TabIndex = 2;
            this.lbl_UpdateInterval.Text = "设置更新时间间隔为";
            // 
            // rdb_UpdateByDate
            // 
            this.rdb_UpdateByDate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rdb_UpdateByDate.Location = new System.Drawing.Point(16, 64);
            this.rdb_UpdateByDate.Name = "rdb_UpdateByDate";
            this.rdb_UpdateByDate.TabIndex = 1;
            this.rdb_UpdateByDate.Text = "定时更新(&T)";
            this.rdb_UpdateByDate.CheckedChanged += new System.EventHandler(this.rdb_UpdateByDate_CheckedChanged);
            // 
            // rdb_ASALogIn
            // 
            this.rdb_ASALogIn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rdb_ASALogIn.Location = new System.Drawing.Point(16, 32);
            this.rdb_ASALogIn.Name = "rdb_ASALogIn";
            this.rdb_ASALogIn.Size = new System.Drawing.Size(184, 24);
            this.rdb_ASALogIn.TabIndex = 0;
            this.rdb_ASALogIn.Text = "每次登录系统后(&P)";
            this.rdb_ASALogIn.CheckedChanged += new System.EventHandler(this.rdb_ASALogIn_CheckedChanged);
            // 
            // gpb_UpdateWay
            // 
            this.gpb_UpdateWay.Controls.Add(this.rdb_ManualUpdate);
            this.gpb_UpdateWay.Controls.Add(this.rdb_AutoUpdate);
            this.gpb_UpdateWay.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gpb_UpdateWay.Location = new System.Drawing.Point(8, 8);
            this.gpb_UpdateWay.Name = "gpb_UpdateWay";
            this.gpb_UpdateWay.Size = new System.Drawing.Size(272, 48);
            this.gpb_UpdateWay.TabIndex = 0;
            this.gpb_UpdateWay.TabStop = false;
            this.gpb_UpdateWay.Text = "更新方式";
            // 
            // rdb_ManualUpdate
            // 
            this.rdb_ManualUpdate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rdb_ManualUpdate.Location = new System.Drawing.Point(136, 16);
            this.rdb_ManualUpdate.Name = "rdb_ManualUpdate";
            this.rdb_ManualUpdate.TabIndex = 1;
            this.rdb_ManualUpdate.Text = "手动更新(&M)";
            this.rdb_ManualUpdate.CheckedChanged += new System.EventHandler(this.rdb_ManualUpdate_CheckedChanged);
            // 
            // rdb_AutoUpdate
            // 
            this.rdb_AutoUpdate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rdb_AutoUpdate.Location = new System.Drawing.Point(16, 16);
            this.rdb_AutoUpdate.Name = "rdb_AutoUpdate";
            this.rdb_AutoUpdate.TabIndex = 0;
            this.rdb_AutoUpdate.Text = "自动更新(&A)";
            this.rdb_AutoUpdate.CheckedChanged += new System.EventHandler(this.rdb_AutoUpdate_CheckedChanged);
            // 
            // tbp_AutoHide
            // 
            this.tbp_AutoHide.BackColor = System.Drawing.SystemColors.Control;
            this.tbp_AutoHide.Controls.Add(this.groupBox1);
            this.tbp_AutoHide.Controls.Add(this.gpb_AutoHide);
            this.tbp_AutoHide.Location = new System.Drawing.Point(4, 21);
            this.tbp_AutoHide.Name = "tbp_AutoHide";
            this.tbp_AutoHide.Size = new System.Drawing.Size(288, 199);
            this.tbp_AutoHide.TabIndex = 2;
            this.tbp_AutoHide.Text = "设置界面风格";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chk_AutoLogin);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(8, 64);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(272, 48);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "自动登录";
            // 
            // chk_AutoLogin
            // 
            this.chk_AutoLogin.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_AutoLogin.Location = new System.Drawing.Point(16, 16);
            this.chk_AutoLogin.Name = "chk_AutoLogin";
            this.chk_AutoLogin.TabIndex = 1;
            this.chk_AutoLogin.Text = "自动登录(&L)";
            this.chk_AutoLogin.CheckedChanged += new System.EventHandler(this.chk_AutoLogin_CheckedChanged);
            // 
            // gpb_AutoHide
            // 
            this.gpb_AutoHide.Controls.Add(this.chk_AutoHide);
            this.gpb_AutoHide.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gpb_AutoHide.Location = new System.Drawing.Point(8, 8);
            this.gpb_AutoHide.Name = "gpb_AutoHide";
            this.gpb_AutoHide.Size = new System.Drawing.Size(272, 48);
            this.gpb_AutoHide.TabIndex = 0;
            this.gpb_AutoHide.TabStop = false;
            this.gpb_AutoHide.Text = "子系统面板";
            // 
            // chk_AutoHide
            // 
            this.chk_AutoHide.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_AutoHide.Location = new System.Drawing.Point(16, 16);
            this.chk_AutoHide.Name = "chk_AutoHide";
            this.chk_AutoHide.TabIndex = 0;
            this.chk_AutoHide.Text = "自动隐藏(&U)";
            this.chk_AutoHide.CheckedChanged += new System.EventHandler(this.chk_AutoHide_CheckedChanged);
            // 
            // btn_OK
            // 
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_OK.Location = new System.Drawing.Point(8, 240);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "确定(&O)";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // lkl_Help
            // 
            this.lkl_Help.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lkl_Help.Location = new System.Drawing.Point(248, 243);
            this.lkl_Help.Name = "lkl_Help";
            this.lkl_Help.Size = new System.Drawing.Size(56, 16);
            this.lkl_Help.TabIndex = 4;
            this.lkl_Help.TabStop = true;
            this.lkl_Help.Text = "帮助(&H)";
            this.lkl_Help.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lkl_Help.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkl_Help_LinkClicked);
            // 
            // btn_Apply
            // 
            this.btn_Apply.Enabled = false;
            this.btn_Apply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Apply.Location = new System.Drawing.Point(88, 240);
            this.btn_Apply.Name = "btn_Apply";
            this.btn_Apply.TabIndex = 2;
            this.btn_Apply.Text = "应用(&A)";
            this.btn_Apply.Click += new System.EventHandler(this.btn_Apply_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Cancel.Location = new System.Drawing.Point(168, 240);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = "取消(&C)";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // SystemOptionForm
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(311, 271);
            this.Controls.Add(this.tbc_SystemOption);
            this.Controls.Add(this.lkl_Help);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Apply);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemOptionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "系统选项";
            this.Load += new System.EventHandler(this.SystemOptionForm_Load);
            this.gpb_ConnectWay.ResumeLayout(false);
            this.gpb_ConnectSet.ResumeLayout(false);
            this.tbc_SystemOption.ResumeLayout(false);
            this.tbp_Connect.ResumeLayout(false);
            this.tbp_Update.ResumeLayout(false);
            this.gpb_UpdateSet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_UpdateInterval)).EndInit();
            this.gpb_UpdateWay.ResumeLayout(false);
            this.tbp_AutoHide.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.gpb_AutoHide.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// 打开该窗体时触发该事件
		/// </summary>
		/// <param name="sender">控件</param>
		/// <param name="e">参数</param>
		private void SystemOptionForm_Load(object sender, System.EventArgs e)
		{
			// The connection tab is shown first every time the dialog loads.
			tbc_SystemOption.SelectedTab = tbp_Connect;

			UserConfigMgr mgr = new UserConfigMgr();
			SysConfigMgr scmgr = new SysConfigMgr();
			try
			{
				// Setting these Checked and Text values fires the change handlers, which enable
				// Apply; the reset at the end of this block undoes that.
				chk_AutoLogin.Checked = scmgr.IsAutoLogin();
				txt_UserName.Text = mgr.GetDialID(LoginInfo.UserID);
				txt_DialNum.Text = mgr.GetDialNumber(LoginInfo.UserID);
				txt_PassWord.Text = mgr.GetDialPassword(LoginInfo.UserID);
				// The loaded dial values are cached so Apply saves them unchanged when the
				// existing-connection option is selected.
				dialID = txt_UserName.Text;
				dialNumber = txt_DialNum.Text;
				dialPassword = txt_PassWord.Text;

                // NumericUpDown rejects a value outside 0 to Int32.MaxValue with
                // ArgumentOutOfRangeException, which the CalvorixException catch below does not
                // handle.
                nud_UpdateInterval.Value = scmgr.GetInterval();

                // 获取网络登录方式
				netLoginType = mgr.GetNetLoginType(LoginInfo.UserID);
				// 0 selects the existing connection and disables the dial-parameter group. Any
				// other value selects dial-up.
				if ( netLoginType == 0 )
				{
					gpb_ConnectSet.Enabled = false;
					rdb_LAN.Checked = true;
				}
				else
				{
					gpb_ConnectSet.Enabled = true;
					rdb_Dial.Checked = true;
				}

				// 获取自动升级方式
				updateType = mgr.GetUpdateType(LoginInfo.UserID);
				// 0 = manual, 1 = automatic at each login, 2 = automatic on a day interval. Any
				// other value leaves the update radios as the designer set them.
				if ( updateType == 0 )
				{
					gpb_UpdateSet.Enabled = false;
					rdb_ManualUpdate.Checked = true;
					// A login-time choice is preselected even for manual updates, so the
					// sub-choice is already set if the user later switches to automatic.
					rdb_ASALogIn.Checked = true;
					nud_UpdateInterval.Enabled = false;
				}
				else if ( updateType == 1 )
				{
					gpb_UpdateSet.Enabled = true;
					rdb_AutoUpdate.Checked = true;
					rdb_ASALogIn.Checked = true;
					nud_UpdateInterval.Enabled = false;
				}
				else if ( updateType == 2 )
				{
					gpb_UpdateSet.Enabled = true;
					rdb_AutoUpdate.Checked = true;
					rdb_UpdateByDate.Checked = true;
					nud_UpdateInterval.Enabled = true;
				}

				// autoHide 0 checks the box; every other value clears it.
				autoHide = mgr.IsAutoHide(LoginInfo.UserID);
				if ( autoHide == 0 )
					chk_AutoHide.Checked = true;
				else
					chk_AutoHide.Checked = false;

				// Done last, after all loading, so the dialog opens with nothing pending.
				btn_Apply.Enabled = false;

			}
			catch(CalvorixException calvorixE)
			{
				// Controls filled before the failing call keep their loaded values.
				calvorixE.Log();	
				MessageBox.Show(calvorixE.Message);
			}
		}

		/// <summary>
		/// 帮助链接
		/// </summary>
		/// <param name="sender">lkl_Help</param>
		/// <param name="e">HelpCommand</param>
		private void lkl_Help_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HelpNavigator hepnav = HelpNavigator.Topic;
			try
			{
				Form helpform = new Form();
				// Opens a topic inside the compiled help file in the help folder under the
				// application base directory, with a new hidden Form as owner. Any exception is
				// reported as a file-open error.
				Help.ShowHelp(helpform, System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "\\help\\HelpCALVORIX.chm", hepnav, "my%20htmlh/C2-6-1.htm");
			}
			catch
			{
				MessageBox.Show("无法打开用户手册", "文件打开错误");
			}
		}

		/// <summary>
		/// 设置侧边栏自动隐藏
		/// </summary>
		/// <param name="sender">chk_AutoHide</param>
		/// <param name="e">EventArgs</param>
		private void chk_AutoHide_CheckedChanged(object sender, System.EventArgs e)
		{
			btn_Apply.Enabled = true;
		}

		/// <summary>
		/// 设置自动更新
		/// </summary>
		/// <param name="sender">rdb_AutoUpdate</param>
		/// <param name="e">EventArgs</param>
		private void rdb_AutoUpdate_CheckedChanged(object sender, System.EventArgs e)
		{
			// Switching between the two update radios fires both handlers, so the manual handler's
			// disable and this enable always end in a consistent state.
			btn_Apply.Enabled = true;
			gpb_UpdateSet.Enabled = true;
		}

		/// <summary>
		/// 设置手动更新
		/// </summary>
		/// <param name="sender">rdb_ManualUpdate</param>
		/// <param name="e">EventArgs</param>
		private void rdb_ManualUpdate_CheckedChanged(object sender, System.EventArgs e)
		{
			btn_Apply.Enabled = true;
			gpb_UpdateSet.Enabled = false;
		}
		
		/// <summary>
		/// 设置系统登录时启动更新
		/// </summary>
		/// <param name="sender">rdb_ASALogIn</param>
		/// <param name="e">EventArgs</param>
		private void rdb_ASALogIn_CheckedChanged(object sender, System.EventArgs e)
		{
			btn_Apply.Enabled = true;
			// The day interval is meaningful only for timed updates, so it is locked for
			// login-time updates.
			nud_UpdateInterval.Enabled = false;
		}

		/// <summary>
		/// 设置定时自动更新
		/// </summary>
		/// <param name="sender">rdb_UpdateByDate</param>
		/// <param name="e">EventArgs</param>
		private void rdb_UpdateByDate_CheckedChanged(object sender, System.EventArgs e)
		{
			btn_Apply.Enabled = true;
			nud_UpdateInterval.Enabled = true;
		}

		/// <summary>
		/// 设置更新间隔
		/// </summary>
		/// <param name="sender">nud_UpdateInterval</param>
		/// <param name="e">EventArgs</param>
		private void nud_UpdateInterval_ValueChanged(object sender, System.EventArgs e)
		{
			btn_Apply.Enabled = true;
		}

		/// <summary>
		/// 设置外网访问
		/// </summary>
		/// <param name="sender">rdb_LAN</param>
		/// <param name="e">EventArgs</param>
		private void rdb_LAN_CheckedChanged(object sender, System.EventArgs e)
		{
			btn_Apply.Enabled = true;
			// Dial parameters are irrelevant for an existing connection, so the group is greyed
			// out but its text is kept.
			gpb_ConnectSet.Enabled = false;
		}

		/// <summary>
		/// 设置拨号上网
		/// </summary>
		/// <param name="sender">rdb_Dial</param>
		/// <param name="e">EventArgs</param>
		private void rdb_Dial_CheckedChanged(object sender, System.EventArgs e)
		{
			btn_Apply.Enabled = true;
			gpb_ConnectSet.Enabled = true;
		}

		/// <summary>
		/// 拨号号码设置
		/// </summary>
		/// <param name="sender">txt_DialNum</param>
		/// <param name="e">EventArgs</param>
		private void txt_DialNum_TextChanged(object sender, System.EventArgs e)
		{
			btn_Apply.Enabled = true;
		}

		/// <summary>
		/// 用户名称设置
		/// </summary>
		/// <param name="sender">txt_UserName</param>
		/// <param name="e">EventArgs</param>
		private void txt_UserName_TextChanged(object sender, System.EventArgs e)
		{
			btn_Apply.Enabled = true;
		}

		/// <summary>
		/// 用户口令设置
		/// </summary>
		/// <param name="sender">txt_PassWord</param>
		/// <param name="e">EventArgs</param>
		private void txt_PassWord_TextChanged(object sender, System.EventArgs e)
		{
			btn_Apply.Enabled = true;
		}

		/// <summary>
		/// OK按钮
		/// </summary>
		/// <param name="sender">btn_OK</param>
		/// <param name="e">EventArgs</param>
		private void btn_OK_Click(object sender, System.EventArgs e)
		{
            validateInfoOK = true;
			// Button.PerformClick does nothing while the button is disabled, so Apply is enabled
			// first to make sure the save runs even when nothing changed.
			btn_Apply.Enabled = true;
			btn_Apply.PerformClick();
            // Only validation failures clear the flag. If saving throws a CalvorixException, the
            // flag stays true and the dialog still closes.
            if (validateInfoOK)
                Close();
		}

		/// <summary>
		/// 取消按钮
		/// </summary>
		/// <param name="sender">btn_Cancel</param>
		/// <param name="e">EventArgs</param>
		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// 应用按钮
		/// </summary>
		/// <param name="sender">btn_Apply</param>
		/// <param name="e">EventArgs</param>
		private void btn_Apply_Click(object sender, System.EventArgs e)
		{
			UserConfigMgr mgr = new UserConfigMgr();
			SysConfigMgr scmgr = new SysConfigMgr();
			// Disabled up front. Only the save-error path below re-enables it.
			btn_Apply.Enabled = false;
			validateInfoOK = true;

			if ( rdb_LAN.Checked == true )
				netLoginType = 0;
			else
				netLoginType = 1;
			if ( rdb_Dial.Checked == true )
			{
				// Only trailing whitespace is removed, and the trimmed text is written back to the
				// boxes before it is cached.
				txt_DialNum.Text = txt_DialNum.Text.TrimEnd();
				txt_PassWord.Text = txt_PassWord.Text.TrimEnd();
				txt_UserName.Text = txt_UserName.Text.TrimEnd();
				dialID = txt_UserName.Text;
				dialNumber = txt_DialNum.Text;
				dialPassword = txt_PassWord.Text;
				// Checks run in this order: empty name or password, either longer than 50, empty
				// number, number longer than 50. Only the first failure is reported; for example,
				// a 51-character name with an empty number reports the length error. Each failure
				// returns before anything is saved.
				if(dialID.Length == 0 || dialPassword.Length == 0)
				{
					tbc_SystemOption.SelectedTab = tbp_Connect;
					MessageBox.Show("用户名和密码不能为空！请输入！");
					txt_UserName.Focus();
                    validateInfoOK = false;
					return ;
				}
				else if(dialID.Length > 50 || dialPassword.Length > 50)
				{
					MessageBox.Show("用户名和密码不能超过50位长！请重新输入");
					txt_UserName.Focus();
                    validateInfoOK = false;
					return;
				}
				else if(dialNumber.Length == 0)
				{
					tbc_SystemOption.SelectedTab = tbp_Connect;
					MessageBox.Show("拨号号码不能为空！请输入！");
					txt_DialNum.Focus();
                    validateInfoOK = false;
					return;
				}
				else if(dialNumber.Length > 50)
				{
					MessageBox.Show("拨号号码不能超过50位长！请重新输入");
					txt_DialNum.Focus();
                    validateInfoOK = false;
					return;
				}
                validateInfoOK = true;

			}

			// If automatic is chosen but neither sub-radio is checked, updateType keeps its
			// previous value.
			if ( rdb_AutoUpdate.Checked == true )
			{
				if ( rdb_ASALogIn.Checked == true )
					updateType = 1;
				else if ( rdb_UpdateByDate.Checked == true )
					updateType = 2;
			}
			else
				updateType = 0;
			if ( chk_AutoHide.Checked == true )
				autoHide = 0;
			else
				autoHide = 1;

            // Every failing check above returned early, so this is true whenever execution reaches
            // here.
            if (validateInfoOK)
            {
                try
                {
                    // The interval is stored only for timed updates. The decimal-to-int cast fits
                    // because the control's maximum is Int32.MaxValue.
                    if (updateType == 2)
                    {
                        scmgr.SetUpdateInterval((int)nud_UpdateInterval.Value);
                    }
                    scmgr.SetAutoLogin(LoginInfo.UserID, chk_AutoLogin.Checked);
                    // When the existing connection is selected, dialID, dialNumber and
                    // dialPassword still hold the values loaded or last applied, so the stored
                    // dial settings are not erased.
                    mgr.SetUserConfig(LoginInfo.UserID, netLoginType, dialID, dialNumber, dialPassword, updateType, autoHide);
                    // DialInfo is updated only after both saves succeed, because an exception
                    // above skips these lines.
                    DialInfo.DialNum = dialNumber;
                    DialInfo.DialPassword = dialPassword;
                    DialInfo.DialUserName = dialID;
                    if (autoHide == 0)
                    {
                        // Width 1 collapses the panel for auto-hide; width 100 shows it.
                        mainform.pnl_OutlookBar.Width = 1;
                        mainform.AutoHide = 0;
                    }
                    else
                    {
                        mainform.pnl_OutlookBar.Width = 100;
                        mainform.AutoHide = 1;
                    }
                }
                catch (CalvorixException calvorixE)
                {
                    calvorixE.Log();	
                    MessageBox.Show(calvorixE.Message);
                    // Apply is re-enabled so the user can retry the save.
                    btn_Apply.Enabled = true;
                }
            }
		}

		/// <summary>
		/// TabPage选择时触发事件
		/// </summary>
		/// <param name="sender">tbc_SystemOption</param>
		/// <param name="e">EventArgs</param>
		private void tbc_SystemOption_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// 设置系统登录时启动自动登录
		/// </summary>
		/// <param name="sender">chk_AutoLogin</param>
		/// <param name="e">EventArgs</param>
		private void chk_AutoLogin_CheckedChanged(object sender, System.EventArgs e)
		{
			// Auto-login is saved through SysConfigMgr during Apply, separately from the per-user
			// settings.
			btn_Apply.Enabled = true;
		}

        #endregion 


	}
}
