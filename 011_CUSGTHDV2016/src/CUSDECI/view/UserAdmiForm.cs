/*
 * A three-tab dialog edits roles, groups and users, and each tab reloads its own data when
 * selected. The Role tab stores the checked leaves of a function tree as one integer bit mask, one
 * bit per leaf. The Group tab edits group rows and lists each group's members. The User tab
 * assigns a user a role and a set of groups, each with a flag for access to other members. The
 * fields ds, dataAdapter and Conn are replaced by whichever load method ran last, so handlers on
 * one tab rely on that tab's load having filled ds. Role, group and user-role names are stored
 * encoded: they are decoded with GetString after loading and encoded with SetString before writing
 * or querying.
 */
namespace com.obvolor.cusdeci.view
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using com.obvolor.cusdeci;
	using com.obvolor.cusdeci.common.interfacedefination;
	using com.obvolor.cusdeci.common.log;
	using com.obvolor.cusdeci.controls;
	using com.obvolor.cusdeci.view.utility;
	
	public class UserAdmiForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.LinkLabel linkLabel2;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Button btn_Exit;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TextBox tbc_role_ID;
		private System.Windows.Forms.TextBox tbc_Role_Name;
		private System.Windows.Forms.TreeView ttp_Role_Function;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button btn_rolenext;
		private System.Windows.Forms.Button btn_roledel;
		private System.Windows.Forms.Button btn_roleedit;
		private System.Windows.Forms.Button btn_roleadd;
		private System.Windows.Forms.Button btn_groupnext;
		private System.Windows.Forms.Button btn_grouppre;
		private System.Windows.Forms.Button btn_groupdel;
		private System.Windows.Forms.Button btn_groupedit;
		private System.Windows.Forms.Button btn_groupadd;
		private System.Windows.Forms.Button btn_userpre;
		private System.Windows.Forms.Button btn_usersave;
		/// <summary>
		/// Shared by all three tabs: RoleBegin, GroupBegin and userbegin each replace the DataSet,
		/// adapter, connection and command builder with ones for their own table.
		/// </summary>
		private System.Data.DataSet ds;
		private OleDbDataAdapter dataAdapter;
		private OleDbConnection Conn;
		private OleDbCommandBuilder commandBuild;
		private com.obvolor.cusdeci.controls.CusdeciDataGrid dataGrid1;
		private com.obvolor.cusdeci.controls.CusdeciDataGrid dataGrid2;
		private System.Windows.Forms.TextBox tbc_GroupName;
		private System.Windows.Forms.TextBox tbc_GroupID;
		private com.obvolor.cusdeci.controls.CusdeciDataGrid dataGrid3;
		private System.Windows.Forms.ComboBox cbo_Role_Name;
		private System.Windows.Forms.TextBox tbc_User_Name;
		private System.Windows.Forms.TextBox tbc_Account;
		private System.Windows.Forms.TextBox tbc_ID_Card;
		private System.Windows.Forms.TreeView ttp_Group;
		private System.Windows.Forms.ListBox lst_user;
		private System.Windows.Forms.TextBox tbc_Remark;
		private System.Windows.Forms.TextBox tbc_Limit_Sign;
		private System.Windows.Forms.TextBox tbc_Valid_Time;
        /// <summary>
        /// Set by Init; every data load reaches the connection and the cryptography processor
        /// through it.
        /// </summary>
        private com.obvolor.cusdeci.common.interfacedefination.IInitParameter m_objPara;
        /// <summary>
        /// Obtained in Init from the business handler; supplies the role, group and user managers
        /// used by the add, edit, delete and save handlers.
        /// </summary>
        private com.obvolor.cusdeci.common.interfacedefination.IUserRoleManager m_objUserRoleManage;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only builds the controls. Init supplies the services that RoleBegin (run from the Load
		/// handler) uses, so Init is called before the form is shown.
		/// </summary>
		public UserAdmiForm()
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
			// Disposes designer components only when called from Dispose(), not from the
			// finalizer.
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
			this.panel1 = new System.Windows.Forms.Panel();
			this.linkLabel2 = new System.Windows.Forms.LinkLabel();
			this.btn_Exit = new System.Windows.Forms.Button();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.label15 = new System.Windows.Forms.Label();
			this.ttp_Role_Function = new System.Windows.Forms.TreeView();
			this.tbc_Role_Name = new System.Windows.Forms.TextBox();
			this.tbc_role_ID = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dataGrid1 = new com.obvolor.cusdeci.controls.CusdeciDataGrid();
			this.panel5 = new System.Windows.Forms.Panel();
			this.btn_rolenext = new System.Windows.Forms.Button();
			this.btn_roledel = new System.Windows.Forms.Button();
			this.btn_roleedit = new System.Windows.Forms.Button();
			this.btn_roleadd = new System.Windows.Forms.Button();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.panel8 = new System.Windows.Forms.Panel();
			this.dataGrid2 = new com.obvolor.cusdeci.controls.CusdeciDataGrid();
			this.label3 = new System.Windows.Forms.Label();
			this.lst_user = new System.Windows.Forms.ListBox();
			this.tbc_GroupName = new System.Windows.Forms.TextBox();
			this.tbc_GroupID = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.panel9 = new System.Windows.Forms.Panel();
			this.btn_groupnext = new System.Windows.Forms.Button();
			this.btn_grouppre = new System.Windows.Forms.Button();
			this.btn_groupdel = new System.Windows.Forms.Button();
			this.btn_groupedit = new System.Windows.Forms.Button();
			this.btn_groupadd = new System.Windows.Forms.Button();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.panel10 = new System.Windows.Forms.Panel();
			this.ttp_Group = new System.Windows.Forms.TreeView();
			this.dataGrid3 = new com.obvolor.cusdeci.controls.CusdeciDataGrid();
			this.label7 = new System.Windows.Forms.Label();
			this.tbc_User_Name = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cbo_Role_Name = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.tbc_Remark = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.tbc_Limit_Sign = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.tbc_Account = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.tbc_Valid_Time = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.tbc_ID_Card = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.panel11 = new System.Windows.Forms.Panel();
			this.btn_userpre = new System.Windows.Forms.Button();
			this.btn_usersave = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.panel1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			this.panel5.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.panel8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).BeginInit();
			this.panel9.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.panel10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid3)).BeginInit();
			this.panel11.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.linkLabel2);
			this.panel1.Controls.Add(this.btn_Exit);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 428);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(486, 26);
			this.panel1.TabIndex = 0;
			// 
			// linkLabel2
			// 
			this.linkLabel2.Location = new System.Drawing.Point(396, 4);
			this.linkLabel2.Name = "linkLabel2";
			this.linkLabel2.Size = new System.Drawing.Size(52, 16);
			this.linkLabel2.TabIndex = 30;
			this.linkLabel2.TabStop = true;
			this.linkLabel2.Text = "帮助(&H)";
			this.linkLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
			// 
			// btn_Exit
			// 
			this.btn_Exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btn_Exit.Location = new System.Drawing.Point(204, 2);
			this.btn_Exit.Name = "btn_Exit";
			this.btn_Exit.TabIndex = 29;
			this.btn_Exit.Text = "退出(&Q)";
			this.btn_Exit.Click += new System.EventHandler(this.button30_Click);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Location = new System.Drawing.Point(4, 21);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(478, 403);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "角色设置";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.panel4);
			this.groupBox1.Controls.Add(this.panel5);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(478, 403);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.checkBox1);
			this.panel4.Controls.Add(this.label15);
			this.panel4.Controls.Add(this.ttp_Role_Function);
			this.panel4.Controls.Add(this.tbc_Role_Name);
			this.panel4.Controls.Add(this.tbc_role_ID);
			this.panel4.Controls.Add(this.label2);
			this.panel4.Controls.Add(this.label1);
			this.panel4.Controls.Add(this.dataGrid1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(3, 17);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(350, 383);
			this.panel4.TabIndex = 1;
			// 
			// checkBox1
			// 
			this.checkBox1.Location = new System.Drawing.Point(76, 64);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(56, 21);
			this.checkBox1.TabIndex = 19;
			this.checkBox1.Text = "全选";
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(12, 64);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(60, 21);
			this.label15.TabIndex = 18;
			this.label15.Text = "功能名称:";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ttp_Role_Function
			// 
			this.ttp_Role_Function.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right))); 
			this.ttp_Role_Function.CheckBoxes = true;
			this.ttp_Role_Function.ImageIndex = -1;
			this.ttp_Role_Function.ItemHeight = 14;
			this.ttp_Role_Function.Location = new System.Drawing.Point(8, 94);
			this.ttp_Role_Function.Name = "ttp_Role_Function";
			this.ttp_Role_Function.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
																																									 new System.Windows.Forms.TreeNode("制单", new System.Windows.Forms.TreeNode[] {
																																																																										new System.Windows.Forms.TreeNode("报关单录入"),
																																																																										new System.Windows.Forms.TreeNode("报关单修改"),
																																																																										new System.Windows.Forms.TreeNode("报关单删除"),
																																																																										new System.Windows.Forms.TreeNode("报关单打印"),
																																																																										new System.Windows.Forms.TreeNode("回执打印")}),
																																									 new System.Windows.Forms.TreeNode("数据管理", new System.Windows.Forms.TreeNode[] {
																																																																											new System.Windows.Forms.TreeNode("报关单查询"),
																																																																											new System.Windows.Forms.TreeNode("报关单统计"),
																																																																											new System.Windows.Forms.TreeNode("手册维护"),
																																																																											new System.Windows.Forms.TreeNode("回执查询"),
																																																																											new System.Windows.Forms.TreeNode("参数库查询"),
																																																																											new System.Windows.Forms.TreeNode("公司库维护"),
																																																																											new System.Windows.Forms.TreeNode("数据备份与恢复"),
																																																																											new System.Windows.Forms.TreeNode("日志查询")}),
																																									 new System.Windows.Forms.TreeNode("系统设置", new System.Windows.Forms.TreeNode[] {
																																																																											new System.Windows.Forms.TreeNode("用户权限管理"),
																																																																											new System.Windows.Forms.TreeNode("界面定制"),
																																																																											new System.Windows.Forms.TreeNode("报关单默认值设置"),
																																																																											new System.Windows.Forms.TreeNode("报关单字段属性设置")}),
																																									 new System.Windows.Forms.TreeNode("在线操作", new System.Windows.Forms.TreeNode[] {
																																																																												new System.Windows.Forms.TreeNode("数据收发"),
																																																																												new System.Windows.Forms.TreeNode("手册下载")})});
			this.ttp_Role_Function.SelectedImageIndex = -1;
			this.ttp_Role_Function.Size = new System.Drawing.Size(332, 164);
			this.ttp_Role_Function.TabIndex = 17;
			this.ttp_Role_Function.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
			// 
			// tbc_Role_Name
			// 
			this.tbc_Role_Name.Location = new System.Drawing.Point(76, 36);
			this.tbc_Role_Name.Name = "tbc_Role_Name";
			this.tbc_Role_Name.Size = new System.Drawing.Size(264, 21);
			this.tbc_Role_Name.TabIndex = 9;
			this.tbc_Role_Name.Text = "";
			// 
			// tbc_role_ID
			// 
			this.tbc_role_ID.Location = new System.Drawing.Point(76, 8);
			this.tbc_role_ID.Name = "tbc_role_ID";
			this.tbc_role_ID.Size = new System.Drawing.Size(264, 21);
			this.tbc_role_ID.TabIndex = 8;
			this.tbc_role_ID.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 36);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 21);
			this.label2.TabIndex = 7;
			this.label2.Text = "角色名称:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 21);
			this.label1.TabIndex = 6;
			this.label1.Text = "角色ID:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dataGrid1
			// 
			this.dataGrid1.AllowSorting = false;
			this.dataGrid1.CaptionVisible = false;
			this.dataGrid1.DataMember = "";
			this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid1.Location = new System.Drawing.Point(8, 270);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.ReadOnly = true;
			this.dataGrid1.RowHeadersVisible = false;
			this.dataGrid1.Size = new System.Drawing.Size(332, 102);
			this.dataGrid1.TabIndex = 10;
			this.dataGrid1.Navigate += new System.Windows.Forms.NavigateEventHandler(this.dataGrid1_Navigate);
			this.dataGrid1.Click += new System.EventHandler(this.dataGrid1_Click);
			this.dataGrid1.CurrentCellChanged += new System.EventHandler(this.dataGrid1_CurrentCellChanged);
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.btn_rolenext);
			this.panel5.Controls.Add(this.btn_roledel);
			this.panel5.Controls.Add(this.btn_roleedit);
			this.panel5.Controls.Add(this.btn_roleadd);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel5.Location = new System.Drawing.Point(353, 17);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(122, 383);
			this.panel5.TabIndex = 0;
			this.panel5.Paint += new System.Windows.Forms.PaintEventHandler(this.panel5_Paint);
			// 
			// btn_rolenext
			// 
			this.btn_rolenext.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btn_rolenext.Location = new System.Drawing.Point(24, 182);
			this.btn_rolenext.Name = "btn_rolenext";
			this.btn_rolenext.TabIndex = 9;
			this.btn_rolenext.Text = "下一步";
			this.btn_rolenext.Click += new System.EventHandler(this.button5_Click);
			// 
			// btn_roledel
			// 
			this.btn_roledel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btn_roledel.Location = new System.Drawing.Point(24, 124);
			this.btn_roledel.Name = "btn_roledel";
			this.btn_roledel.TabIndex = 7;
			this.btn_roledel.Text = "删除";
			this.btn_roledel.Click += new System.EventHandler(this.btn_roledel_Click);
			// 
			// btn_roleedit
			// 
			this.btn_roleedit.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btn_roleedit.Location = new System.Drawing.Point(24, 66);
			this.btn_roleedit.Name = "btn_roleedit";
			this.btn_roleedit.TabIndex = 6;
			this.btn_roleedit.Text = "修改";
			this.btn_roleedit.Click += new System.EventHandler(this.btn_roleedit_Click);
			// 
			// btn_roleadd
			// 
			this.btn_roleadd.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btn_roleadd.Location = new System.Drawing.Point(24, 8);
			this.btn_roleadd.Name = "btn_roleadd";
			this.btn_roleadd.TabIndex = 5;
			this.btn_roleadd.Text = "新增";
			this.btn_roleadd.Click += new System.EventHandler(this.btn_roleadd_Click);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.groupBox3);
			this.tabPage3.Location = new System.Drawing.Point(4, 21);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(478, 403);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "组设置";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.panel8);
			this.groupBox3.Controls.Add(this.panel9);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox3.Location = new System.Drawing.Point(0, 0);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(478, 403);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.dataGrid2);
			this.panel8.Controls.Add(this.label3);
			this.panel8.Controls.Add(this.lst_user);
			this.panel8.Controls.Add(this.tbc_GroupName);
			this.panel8.Controls.Add(this.tbc_GroupID);
			this.panel8.Controls.Add(this.label4);
			this.panel8.Controls.Add(this.label5);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel8.Location = new System.Drawing.Point(3, 17);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(350, 383);
			this.panel8.TabIndex = 1;
			// 
			// dataGrid2
			// 
			this.dataGrid2.AllowSorting = false;
			this.dataGrid2.CaptionVisible = false;
			this.dataGrid2.DataMember = "";
			this.dataGrid2.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid2.Location = new System.Drawing.Point(4, 208);
			this.dataGrid2.Name = "dataGrid2";
			this.dataGrid2.ReadOnly = true;
			this.dataGrid2.RowHeadersVisible = false;
			this.dataGrid2.Size = new System.Drawing.Size(336, 166);
			this.dataGrid2.TabIndex = 23;
			this.dataGrid2.Navigate += new System.Windows.Forms.NavigateEventHandler(this.dataGrid2_Navigate);
			this.dataGrid2.Click += new System.EventHandler(this.dataGrid2_Click);
			this.dataGrid2.CurrentCellChanged += new System.EventHandler(this.dataGrid2_CurrentCellChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 64);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(60, 22);
			this.label3.TabIndex = 22;
			this.label3.Text = "用户名:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lst_user
			// 
			this.lst_user.ItemHeight = 12;
			this.lst_user.Location = new System.Drawing.Point(76, 64);
			this.lst_user.Name = "lst_user";
			this.lst_user.Size = new System.Drawing.Size(264, 136);
			this.lst_user.TabIndex = 21;
			// 
			// tbc_GroupName
			// 
			this.tbc_GroupName.Location = new System.Drawing.Point(76, 36);
			this.tbc_GroupName.Name = "tbc_GroupName";
			this.tbc_GroupName.Size = new System.Drawing.Size(264, 21);
			this.tbc_GroupName.TabIndex = 14;
			this.tbc_GroupName.Text = "";
			// 
			// tbc_GroupID
			// 
			this.tbc_GroupID.Location = new System.Drawing.Point(76, 8);
			this.tbc_GroupID.Name = "tbc_GroupID";
			this.tbc_GroupID.Size = new System.Drawing.Size(264, 21);
			this.tbc_GroupID.TabIndex = 13;
			this.tbc_GroupID.Text = "";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 36);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(60, 21);
			this.label4.TabIndex = 12;
			this.label4.Text = "组名称:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12, 8);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(60, 21);
			this.label5.TabIndex = 11;
			this.label5.Text = "组ID:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel9
			// 
			this.panel9.Controls.Add(this.btn_groupnext);
			this.panel9.Controls.Add(this.btn_grouppre);
			this.panel9.Controls.Add(this.btn_groupdel);
			this.panel9.Controls.Add(this.btn_groupedit);
			this.panel9.Controls.Add(this.btn_groupadd);
			this.panel9.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel9.Location = new System.Drawing.Point(353, 17);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(122, 383);
			this.panel9.TabIndex = 0;
			this.panel9.Paint += new System.Windows.Forms.PaintEventHandler(this.panel9_Paint);
			// 
			// btn_groupnext
			// 
			this.btn_groupnext.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btn_groupnext.Location = new System.Drawing.Point(24, 236);
			this.btn_groupnext.Name = "btn_groupnext";
			this.btn_groupnext.TabIndex = 21;
			this.btn_groupnext.Text = "下一步";
			this.btn_groupnext.Click += new System.EventHandler(this.button12_Click);
			// 
			// btn_grouppre
			// 
			this.btn_grouppre.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btn_grouppre.Location = new System.Drawing.Point(24, 178);
			this.btn_grouppre.Name = "btn_grouppre";
			this.btn_grouppre.TabIndex = 20;
			this.btn_grouppre.Text = "上一步";
			this.btn_grouppre.Click += new System.EventHandler(this.button13_Click);
			// 
			// btn_groupdel
			// 
			this.btn_groupdel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btn_groupdel.Location = new System.Drawing.Point(24, 124);
			this.btn_groupdel.Name = "btn_groupdel";
			this.btn_groupdel.TabIndex = 18;
			this.btn_groupdel.Text = "删除";
			this.btn_groupdel.Click += new System.EventHandler(this.btn_groupdel_Click);
			// 
			// btn_groupedit
			// 
			this.btn_groupedit.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btn_groupedit.Location = new System.Drawing.Point(24, 66);
			this.btn_groupedit.Name = "btn_groupedit";
			this.btn_groupedit.TabIndex = 17;
			this.btn_groupedit.Text = "修改";
			this.btn_groupedit.Click += new System.EventHandler(this.btn_groupedit_Click);
			// 
			// btn_groupadd
			// 
			this.btn_groupadd.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btn_groupadd.Location = new System.Drawing.Point(24, 8);
			this.btn_groupadd.Name = "btn_groupadd";
			this.btn_groupadd.TabIndex = 16;
			this.btn_groupadd.Text = "新增";
			this.btn_groupadd.Click += new System.EventHandler(this.btn_groupadd_Click);
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.groupBox4);
			this.tabPage4.Location = new System.Drawing.Point(4, 21);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(478, 403);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "用户信息";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.panel10);
			this.groupBox4.Controls.Add(this.panel11);
			this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox4.Location = new System.Drawing.Point(0, 0);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(478, 403);
			this.groupBox4.TabIndex = 2;
			this.groupBox4.TabStop = false;
			// 
			// panel10
			// 
			this.panel10.Controls.Add(this.ttp_Group);
			this.panel10.Controls.Add(this.dataGrid3);
			this.panel10.Controls.Add(this.label7);
			this.panel10.Controls.Add(this.tbc_User_Name);
			this.panel10.Controls.Add(this.label6);
			this.panel10.Controls.Add(this.cbo_Role_Name);
			this.panel10.Controls.Add(this.label13);
			this.panel10.Controls.Add(this.tbc_Remark);
			this.panel10.Controls.Add(this.label12);
			this.panel10.Controls.Add(this.tbc_Limit_Sign);
			this.panel10.Controls.Add(this.label11);
			this.panel10.Controls.Add(this.tbc_Account);
			this.panel10.Controls.Add(this.label10);
			this.panel10.Controls.Add(this.tbc_Valid_Time);
			this.panel10.Controls.Add(this.label9);
			this.panel10.Controls.Add(this.tbc_ID_Card);
			this.panel10.Controls.Add(this.label8);
			this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel10.Location = new System.Drawing.Point(3, 17);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(350, 383);
			this.panel10.TabIndex = 1;
			// 
			// ttp_Group
			// 
			this.ttp_Group.CheckBoxes = true;
			this.ttp_Group.ImageIndex = -1;
			this.ttp_Group.Location = new System.Drawing.Point(76, 206);
			this.ttp_Group.Name = "ttp_Group";
			this.ttp_Group.SelectedImageIndex = -1;
			this.ttp_Group.Size = new System.Drawing.Size(264, 66);
			this.ttp_Group.TabIndex = 33;
			// 
			// dataGrid3
			// 
			this.dataGrid3.AllowSorting = false;
			this.dataGrid3.CaptionVisible = false;
			this.dataGrid3.DataMember = "";
			this.dataGrid3.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid3.Location = new System.Drawing.Point(4, 278);
			this.dataGrid3.Name = "dataGrid3";
			this.dataGrid3.ReadOnly = true;
			this.dataGrid3.RowHeadersVisible = false;
			this.dataGrid3.Size = new System.Drawing.Size(336, 100);
			this.dataGrid3.TabIndex = 32;
			this.dataGrid3.Navigate += new System.Windows.Forms.NavigateEventHandler(this.dataGrid3_Navigate);
			this.dataGrid3.Click += new System.EventHandler(this.dataGrid3_Click);
			this.dataGrid3.CurrentCellChanged += new System.EventHandler(this.dataGrid3_CurrentCellChanged);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(12, 204);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(60, 22);
			this.label7.TabIndex = 31;
			this.label7.Text = "组名称:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbc_User_Name
			// 
			this.tbc_User_Name.Enabled = false;
			this.tbc_User_Name.Location = new System.Drawing.Point(76, 8);
			this.tbc_User_Name.Name = "tbc_User_Name";
			this.tbc_User_Name.Size = new System.Drawing.Size(264, 21);
			this.tbc_User_Name.TabIndex = 29;
			this.tbc_User_Name.Text = "";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(12, 8);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(60, 21);
			this.label6.TabIndex = 28;
			this.label6.Text = "用户名:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbo_Role_Name
			// 
			this.cbo_Role_Name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_Role_Name.ItemHeight = 12;
			this.cbo_Role_Name.Location = new System.Drawing.Point(76, 36);
			this.cbo_Role_Name.Name = "cbo_Role_Name";
			this.cbo_Role_Name.Size = new System.Drawing.Size(264, 20);
			this.cbo_Role_Name.TabIndex = 27;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(12, 176);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(60, 21);
			this.label13.TabIndex = 26;
			this.label13.Text = "备注:";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbc_Remark
			// 
			this.tbc_Remark.Enabled = false;
			this.tbc_Remark.Location = new System.Drawing.Point(76, 176);
			this.tbc_Remark.Name = "tbc_Remark";
			this.tbc_Remark.Size = new System.Drawing.Size(264, 21);
			this.tbc_Remark.TabIndex = 25;
			this.tbc_Remark.Text = "";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(12, 120);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(60, 21);
			this.label12.TabIndex = 23;
			this.label12.Text = "权限标志:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbc_Limit_Sign
			// 
			this.tbc_Limit_Sign.Enabled = false;
			this.tbc_Limit_Sign.Location = new System.Drawing.Point(76, 120);
			this.tbc_Limit_Sign.Name = "tbc_Limit_Sign";
			this.tbc_Limit_Sign.Size = new System.Drawing.Size(264, 21);
			this.tbc_Limit_Sign.TabIndex = 22;
			this.tbc_Limit_Sign.Text = "";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(12, 36);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(60, 21);
			this.label11.TabIndex = 21;
			this.label11.Text = "角色名称:";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbc_Account
			// 
			this.tbc_Account.Enabled = false;
			this.tbc_Account.Location = new System.Drawing.Point(76, 92);
			this.tbc_Account.Name = "tbc_Account";
			this.tbc_Account.Size = new System.Drawing.Size(264, 21);
			this.tbc_Account.TabIndex = 20;
			this.tbc_Account.Text = "";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(12, 92);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(60, 21);
			this.label10.TabIndex = 19;
			this.label10.Text = "费收帐号:";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbc_Valid_Time
			// 
			this.tbc_Valid_Time.Enabled = false;
			this.tbc_Valid_Time.Location = new System.Drawing.Point(76, 148);
			this.tbc_Valid_Time.Name = "tbc_Valid_Time";
			this.tbc_Valid_Time.Size = new System.Drawing.Size(264, 21);
			this.tbc_Valid_Time.TabIndex = 18;
			this.tbc_Valid_Time.Text = "";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(12, 148);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(60, 21);
			this.label9.TabIndex = 17;
			this.label9.Text = "有效期:";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbc_ID_Card
			// 
			this.tbc_ID_Card.Enabled = false;
			this.tbc_ID_Card.Location = new System.Drawing.Point(76, 64);
			this.tbc_ID_Card.Name = "tbc_ID_Card";
			this.tbc_ID_Card.Size = new System.Drawing.Size(264, 21);
			this.tbc_ID_Card.TabIndex = 16;
			this.tbc_ID_Card.Text = "";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(12, 64);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(60, 21);
			this.label8.TabIndex = 15;
			this.label8.Text = "身份证号:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel11
			// 
			this.panel11.Controls.Add(this.btn_userpre);
			this.panel11.Controls.Add(this.btn_usersave);
			this.panel11.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel11.Location = new System.Drawing.Point(353, 17);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(122, 383);
			this.panel11.TabIndex = 0;
			this.panel11.Paint += new System.Windows.Forms.PaintEventHandler(this.panel11_Paint);
			// 
			// btn_userpre
			// 
			this.btn_userpre.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btn_userpre.Location = new System.Drawing.Point(20, 68);
			this.btn_userpre.Name = "btn_userpre";
			this.btn_userpre.TabIndex = 20;
			this.btn_userpre.Text = "上一步";
			this.btn_userpre.Click += new System.EventHandler(this.button19_Click);
			// 
			// btn_usersave
			// 
			this.btn_usersave.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btn_usersave.Location = new System.Drawing.Point(20, 10);
			this.btn_usersave.Name = "btn_usersave";
			this.btn_usersave.TabIndex = 19;
			this.btn_usersave.Text = "保存";
			this.btn_usersave.Click += new System.EventHandler(this.btn_usersave_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.ItemSize = new System.Drawing.Size(60, 17);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(486, 428);
			this.tabControl1.TabIndex = 1;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// UserAdmiForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(486, 454);
			this.ControlBox = false;
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "UserAdmiForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "用户权限管理";
			this.Load += new System.EventHandler(this.UserAdmiForm_Load);
			this.panel1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			this.panel5.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).EndInit();
			this.panel9.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid3)).EndInit();
			this.panel11.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Stores the parameter object and resolves the user-role manager from it once, so later
		/// handlers do not look it up again.
		/// </summary>
		public void Init(com.obvolor.cusdeci.common.interfacedefination.IInitParameter Para)
		{
            m_objPara = Para;
            m_objUserRoleManage = m_objPara.SystemService.GetBusinessHandler().GetUserManager();
		}

		private void button30_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Moves from the Role tab to the Group tab. The tab change raises SelectedIndexChanged,
		/// which runs GroupBegin.
		/// </summary>
		private void button5_Click(object sender, System.EventArgs e)
		{
			this.tabControl1.SelectedIndex=1;
		}
		/// <summary>
		/// Selects the Role tab, which reloads roles through tabControl1_SelectedIndexChanged.
		/// </summary>
		private void button6_Click(object sender, System.EventArgs e)
		{
			this.tabControl1.SelectedIndex=0;
		}
		/// <summary>
		/// Selects the User tab, which reloads users, groups and role names.
		/// </summary>
		private void button11_Click(object sender, System.EventArgs e)
		{
			this.tabControl1.SelectedIndex=2;
		}

	
		/// <summary>
		/// Group tab "previous" button: returns to the Role tab.
		/// </summary>
		private void button13_Click(object sender, System.EventArgs e)
		{
			this.tabControl1.SelectedIndex=0;
		}

		/// <summary>
		/// Group tab "next" button: moves to the User tab.
		/// </summary>
		private void button12_Click(object sender, System.EventArgs e)
		{
			this.tabControl1.SelectedIndex=2;
		}

		/// <summary>
		/// User tab "previous" button: returns to the Group tab.
		/// </summary>
		private void button19_Click(object sender, System.EventArgs e)
		{
			this.tabControl1.SelectedIndex=1;
		}

		/// <summary>
		/// Sets only the top-level category nodes. treeView1_AfterCheck then copies each parent's
		/// state down to its leaves.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			foreach(TreeNode node in this.ttp_Role_Function.Nodes)
			{
				node.Checked=checkBox1.Checked;		
			}
		}

		/// <summary>
		/// Cascades a parent's check state to its children. Leaves return at once, so setting a
		/// leaf programmatically (as Grid1Changed does) does not recurse.
		/// </summary>
		private void treeView1_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if (e.Node.Nodes.Count==0)
			{
				return;
			}
			foreach(TreeNode node in e.Node.Nodes)
			{
				node.Checked = e.Node.Checked;
			}	
		}

		/// <summary>
		/// Adds a role after checking that neither field is empty and that neither the ID nor the
		/// name already exists. The permission mask comes from GetLimit and is passed as a decimal
		/// string. The grid is then reloaded and the inputs cleared.
		/// </summary>
		private void btn_roleadd_Click(object sender, System.EventArgs e)
		{
			if((tbc_role_ID.Text=="")||(tbc_Role_Name.Text==""))
			{
				MessageBox.Show("角色ID或角色名称不能为空");
				return;
			}
            if (m_objUserRoleManage.GetRoleManage().Judge_Role(tbc_role_ID.Text))
			{
				MessageBox.Show("角色ID重复,不能添加");
				return ;
			}
            if (m_objUserRoleManage.GetRoleManage().Judge_RoleName(tbc_Role_Name.Text))
			{
				MessageBox.Show("角色名称重复，不能添加");
				return ;
			}

			int intLimit=this.GetLimit();
            m_objUserRoleManage.GetRoleManage().add(tbc_role_ID.Text, tbc_Role_Name.Text, "" + intLimit, ds);
			this.RoleBegin();

			roleset_clear();
		}

		/// <summary>
		/// Unlike add, an empty field returns silently. The duplicate checks run only when the ID
		/// or name differs from the selected row, so saving a role unchanged is allowed.
		/// </summary>
		private void btn_roleedit_Click(object sender, System.EventArgs e)
		{
			if((tbc_role_ID.Text=="")||(tbc_Role_Name.Text==""))
			{
				return;
			}
			if(dataGrid1.CurrentRowIndex==-1) 
			{
				return;
			}
			if(tbc_role_ID.Text != ds.Tables["Role"].Rows[dataGrid1.CurrentRowIndex]["角色ID"].ToString() && m_objUserRoleManage.GetRoleManage().Judge_Role(tbc_role_ID.Text))
			{
				MessageBox.Show("角色ID重复，不能修改");
				return;
			}
			if(tbc_Role_Name.Text !=ds.Tables["Role"].Rows[dataGrid1.CurrentRowIndex]["角色名称"].ToString() && m_objUserRoleManage.GetRoleManage().Judge_RoleName(tbc_Role_Name.Text))
			{
				MessageBox.Show("角色名称重复，不能修改");
				return;
			}
			int intLimit=this.GetLimit();
			int intRow=dataGrid1.CurrentRowIndex;
            // The row is identified by its 序号 column (ObjectID), not by the grid index, when
            // passed to edit.
            m_objUserRoleManage.GetRoleManage().edit(tbc_role_ID.Text, tbc_Role_Name.Text, "" + intLimit, ds, (int)ds.Tables["Role"].Rows[intRow]["序号"]);
			this.RoleBegin();
		}

		private void panel5_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		/// <summary>
		/// Shows the Role tab's data on open. SelectedIndexChanged does not fire for the initial
		/// tab.
		/// </summary>
		private void UserAdmiForm_Load(object sender, System.EventArgs e)
		{
			this.RoleBegin();

		}

		private void btn_rolesave_Click(object sender, System.EventArgs e)
		{

		}

		private void ttp_Role_SelectedIndexChanged(object sender, System.EventArgs e)
		{
	
		}

		private void ttp_Role_DoubleClick(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Deletes the selected role by its 序号 after a Yes/No confirmation, then reloads. The
		/// inputs are cleared whether or not the user confirmed.
		/// </summary>
		private void btn_roledel_Click(object sender, System.EventArgs e)
		{
			if(dataGrid1.CurrentRowIndex==-1) 
			{
				return;
			}
			
			DialogResult dr=MessageBox.Show(this,"确定要删除吗?","确认", MessageBoxButtons.YesNo);
			if(dr==DialogResult.Yes)
			{

                IRoleManage roleManage = m_objUserRoleManage.GetRoleManage();
                roleManage.delete((int)ds.Tables["Role"].Rows[dataGrid1.CurrentRowIndex]["序号"], ds);
				this.RoleBegin();
			}

			roleset_clear();
		}

		/// <summary>
		/// Builds the role's permission mask by walking every leaf in tree order across all
		/// categories. The counter j keeps running across parents, so leaf j maps to bit 2^j. With
		/// 5, 8, 4 and 2 leaves, the bits run 0 to 18. For example, checking the first leaf of the
		/// first category (j=0) and the first leaf of the second (j=5) gives 1 + 32 = 33.
		/// </summary>
		private int GetLimit()
		{
			bool yes=true;
			int intLimit=0;
			int intSum=0;
			int j=0;
			foreach(TreeNode node in this.ttp_Role_Function.Nodes)
			{
				foreach(TreeNode childNode in node.Nodes)
				{
					bool check=childNode.Checked;
					if(check==yes)
					{
						// Math.Pow returns a double. It is formatted as a string and parsed back
						// to int, which works because every power up to 2^18 prints as a whole
						// number.
						intLimit=int.Parse(""+Math.Pow(2,(double)j));
						intSum=intSum+intLimit;
					}
					j=j+1;
				}
			}

			return intSum;
		}

		private void dataGrid1_Navigate(object sender, System.Windows.Forms.NavigateEventArgs ne)
		{

		}
	

		/// <summary>
		/// Loads the selected role row into the inputs and decodes its mask back into leaf checks,
		/// using the same leaf order and bit numbering as GetLimit. Any failure, such as no current
		/// row or a non-numeric mask, is ignored.
		/// </summary>
		private void Grid1Changed()
		{
			try
			{
				int i=this.dataGrid1.CurrentRowIndex;
				tbc_role_ID.Text=ds.Tables["Role"].Rows[i]["角色ID"].ToString();
				// The role with ID Admin cannot be edited or deleted from this form. Both buttons
				// are disabled while it is selected.
				if(tbc_role_ID.Text=="Admin")
				{
					this.btn_roleedit.Enabled=false;
					this.btn_roledel.Enabled=false;
				}
				else
				{
					this.btn_roleedit.Enabled=true;
					this.btn_roledel.Enabled=true;
				}
				this.tbc_role_ID.Text=ds.Tables["Role"].Rows[i]["角色ID"].ToString();
				this.tbc_Role_Name.Text=ds.Tables["Role"].Rows[i]["角色名称"].ToString();
				int p= int.Parse(ds.Tables["Role"].Rows[i]["功能名称"].ToString());
				int j=0;
				// A zero mask unchecks every leaf and returns early. The general loop below would
				// produce the same result.
				if(p==0)
				{
					foreach(TreeNode node in this.ttp_Role_Function.Nodes)
					{
						foreach(TreeNode childNode in node.Nodes)
						{
							childNode.Checked=false;
						}
					}
					return;
				}
				foreach(TreeNode node in this.ttp_Role_Function.Nodes)
				{
					foreach(TreeNode childNode in node.Nodes)
					{
						int result=int.Parse(""+Math.Pow(2,(double)j));
						// Worked case: with p=33, j=0 tests 33&1 (checked), j=1 tests 33&2
						// (unchecked), and j=5 tests 33&32 (checked).
						if((p & result)==0)
						{
							childNode.Checked=false;
							
						}
						else
						{
							childNode.Checked=true;
						}
						j=j+1;
					}
				}

			}
			catch
			{
			}
		}
		private void dataGrid1_Click(object sender, System.EventArgs e)
		{
			this.Grid1Changed();

		}

		private void groupBox1_Enter(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Each tab reloads from the database when selected, replacing the shared ds. This keeps
		/// the edit handlers on that tab pointed at their own table.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(tabControl1.SelectedIndex)
			{
				case 0:				//角色维护
                    RoleBegin();
					break;
				case 1:				//小组维护
                    GroupBegin();
					break;
				// The User tab needs user rows, the group tree and the role list. userbegin fills
				// ds, and the two Init methods use their own temporary DataSets.
				case 2:				//用户维护
                    userbegin();
                    GroupNameInit();
                    Role_NameInit();
					break;
			}
		}

		/// <summary>
		/// Validates and checks for duplicates, then adds the row to ds through the group manager.
		/// Every group name in ds is re-encoded before the adapter writes the table. Names were
		/// decoded on load, so all rows are encoded together. GroupBegin then reloads and decodes
		/// again.
		/// </summary>
		private void btn_groupadd_Click(object sender, System.EventArgs e)
		{
			if(tbc_GroupID.Text==""||tbc_GroupName.Text=="")
			{
				MessageBox.Show("组ID或组名称不能为空");
				return;
			}

            IGroupManage group = m_objUserRoleManage.GetGroupManage();

			if(group.Judge_GroupID(this.tbc_GroupID.Text))
			{
				MessageBox.Show("组ID重复，不能添加");
				return;
			}

			if(group.Judge_GroupName(tbc_GroupName.Text))
			{
				MessageBox.Show("组名称重复，不能添加");
				return;
			}
            group.add(tbc_GroupID.Text, tbc_GroupName.Text, ds);

			IDataCryptography processor=m_objPara.SystemService.GetUtilityHandler().GetDataCrytographyManager().GetDefaultProcessor();
			// With no cryptography processor, the method returns before anything is written.
			if (processor == null) return;
			for(int i=0; i<ds.Tables["GroupInfo"].Rows.Count;i++)
			{
				ds.Tables["GroupInfo"].Rows[i]["组名称"] = processor.SetString(ds.Tables["GroupInfo"].Rows[i]["组名称"].ToString());
			}
			
			try
			{
                group.update(dataAdapter, ds, Conn);
				GroupBegin();
			}
			catch(CusdeciException ex)
			{
				GroupBegin();
				MessageBox.Show(ex.Message);
				// ok, log it!
				ex.Log();
			}
			
			groupset_clear();
		}

		/// <summary>
		/// Queries groupinfo with Chinese column aliases that the other handlers index by. The
		/// command builder derives insert, update and delete commands from this select, and
		/// group.update uses them. The table is filled as "groupinfo" and read as "GroupInfo".
		/// DataSet table lookup falls back to a case-insensitive match, so both names refer to the
		/// same table.
		/// </summary>
		private void GroupBegin()
		{
			try
			{
                groupset_clear();
                ds = new System.Data.DataSet();
				Conn=this.m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.Local);
				string sqlstr="select ObjectID as 序号,Group_ID as 组ID,Group_Name as 组名称 from groupinfo";
				dataAdapter=new OleDbDataAdapter(sqlstr,Conn);
				commandBuild=new OleDbCommandBuilder(dataAdapter);
				dataAdapter.Fill(ds,"groupinfo");
				dataAdapter.InsertCommand = commandBuild.GetInsertCommand();
				dataAdapter.UpdateCommand = commandBuild.GetUpdateCommand();
				dataAdapter.DeleteCommand = commandBuild.GetDeleteCommand();

				IDataCryptography processor=this.m_objPara.SystemService.GetUtilityHandler().GetDataCrytographyManager().GetDefaultProcessor();
				// Without a processor, the method returns before binding, so the grid keeps its
				// previous source.
				if (processor == null) return;
				for(int i=0; i<ds.Tables["GroupInfo"].Rows.Count;i++)
				{
					ds.Tables["GroupInfo"].Rows[i]["组名称"] = processor.GetString(ds.Tables["GroupInfo"].Rows[i]["组名称"].ToString());
				}

				dataGrid2.DataSource=ds.Tables["groupinfo"];
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same pattern as GroupBegin, for the role table. The 功能名称 column holds the integer
		/// permission mask that GetLimit and Grid1Changed encode and decode.
		/// </summary>
		private void RoleBegin()
		{
			try
			{
                roleset_clear();
                ds = new System.Data.DataSet();
                Conn = this.m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.Local);
				string sqlstr="select ObjectID as 序号,role_ID as 角色ID,Role_Name as 角色名称,Role_Function as 功能名称 from role";
				dataAdapter=new OleDbDataAdapter(sqlstr,Conn);
				commandBuild=new OleDbCommandBuilder(dataAdapter);
				dataAdapter.Fill(ds,"Role");
				dataAdapter.InsertCommand = commandBuild.GetInsertCommand();
				dataAdapter.UpdateCommand = commandBuild.GetUpdateCommand();
				dataAdapter.DeleteCommand = commandBuild.GetDeleteCommand();

				IDataCryptography processor=this.m_objPara.SystemService.GetUtilityHandler().GetDataCrytographyManager().GetDefaultProcessor();
				if (processor == null) return;
				for(int i=0; i<ds.Tables["Role"].Rows.Count;i++)
				{
					ds.Tables["Role"].Rows[i]["角色名称"] = processor.GetString(ds.Tables["Role"].Rows[i]["角色名称"].ToString());
				}

				this.dataGrid1.DataSource=ds.Tables["Role"];
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Loads user rows for the User tab grid. The CASE expression turns limit_sign into 启用
		/// (enabled) for 1 and 禁用 (disabled) for 0; any other value yields NULL. Only the role name
		/// is decoded, so Grid3Changed can display the other columns directly.
		/// </summary>
		private void userbegin()
		{
			try
			{
                userset_clear();
                ds = new System.Data.DataSet();
                Conn = this.m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.Local);

				string sqlstr="select objectID as 序号,user_name as 用户名,ID_Card as 身份证号,Account as 费收帐号,case when limit_sign=1 then '启用' when limit_sign=0 then '禁用' end  as 权限标志,valid_time as 有效期,Remark as 备注,Role_Name as 角色名称 from userinfo";

				dataAdapter=new OleDbDataAdapter(sqlstr,Conn);
				commandBuild=new OleDbCommandBuilder(dataAdapter);
				dataAdapter.Fill(ds,"userinfo");
				dataAdapter.InsertCommand = commandBuild.GetInsertCommand();
				dataAdapter.UpdateCommand = commandBuild.GetUpdateCommand();
				dataAdapter.DeleteCommand = commandBuild.GetDeleteCommand();

				IDataCryptography processor=this.m_objPara.SystemService.GetUtilityHandler().GetDataCrytographyManager().GetDefaultProcessor();
				if (processor == null) return;
				for(int i=0; i<ds.Tables["userinfo"].Rows.Count;i++)
				{
					ds.Tables["userinfo"].Rows[i]["角色名称"] = processor.GetString(ds.Tables["userinfo"].Rows[i]["角色名称"].ToString());
				}

				this.dataGrid3.DataSource=ds.Tables["userinfo"];
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
	
		/// <summary>
		/// Rebuilds the group tree from a separate query, so the shared ds is not touched. Each
		/// group node gets one child whose check marks access to the group's other members.
		/// btn_usersave_Click and Grid3Changed read that child as Nodes[0] or FirstNode.
		/// </summary>
		private void GroupNameInit()
		{
			try
			{
                groupset_clear();
                ttp_Group.Nodes.Clear();
                System.Data.DataSet temp = new System.Data.DataSet();
                OleDbConnection Conn1 = this.m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.Local);
				string sqlstr="select Group_Name from groupinfo";
				OleDbDataAdapter adapter=new OleDbDataAdapter(sqlstr,Conn1);
				adapter.Fill(temp,"groupinfo");

				IDataCryptography processor=this.m_objPara.SystemService.GetUtilityHandler().GetDataCrytographyManager().GetDefaultProcessor();
				if(processor==null) return;

				for(int count=0;count<temp.Tables[0].Rows.Count;count++)
				{
					temp.Tables[0].Rows[count]["Group_Name"]=processor.GetString(temp.Tables[0].Rows[count]["Group_Name"].ToString());
				}
				for(int count=0;count<temp.Tables[0].Rows.Count;count++)
				{
					ttp_Group.Nodes.Add(temp.Tables[0].Rows[count]["Group_Name"].ToString());
					// Indexing Nodes[count] relies on the tree having been cleared above, so node
					// positions match row positions.
					ttp_Group.Nodes[count].Nodes.Add("具有访问该组其他成员权限");
				}

			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);	
			}
		}




		/// <summary>
		/// Fills the role drop-down with decoded role names and appends an empty entry at the end.
		/// </summary>
		private void Role_NameInit()
		{
			try
			{
				cbo_Role_Name.Items.Clear();
                System.Data.DataSet temp = new System.Data.DataSet();
                OleDbConnection Conn1 = this.m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.Local);
				string sqlstr="select role_name from role";
				OleDbDataAdapter adapter=new OleDbDataAdapter(sqlstr,Conn1);
				adapter.Fill(temp,"Role");

				IDataCryptography processor=this.m_objPara.SystemService.GetUtilityHandler().GetDataCrytographyManager().GetDefaultProcessor();
				if(processor == null) return;
				
				for(int count=0; count<temp.Tables[0].Rows.Count;count++)
				{
					string roleName = processor.GetString(temp.Tables["Role"].Rows[count]["Role_Name"].ToString());
					this.cbo_Role_Name.Items.Add(roleName);
				}
				this.cbo_Role_Name.Items.Add("");
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);	
			}
		}

		/// <summary>
		/// Mirrors the role edit rules: empty fields are rejected, and the duplicate checks apply
		/// only to changed values. The group manager receives the grid row index rather than an
		/// ObjectID. Names are re-encoded before the update, as in add.
		/// </summary>
		private void btn_groupedit_Click(object sender, System.EventArgs e)
		{
			if(tbc_GroupID.Text==""||tbc_GroupName.Text=="")
			{
				MessageBox.Show("组ID或组名称不能为空");
				return;
			}
			if(dataGrid2.CurrentRowIndex==-1) 
			{
				return;
			}

            IGroupManage group = m_objUserRoleManage.GetGroupManage();

			if(tbc_GroupID.Text != ds.Tables["groupinfo"].Rows[dataGrid2.CurrentRowIndex]["组ID"].ToString() && group.Judge_GroupID(tbc_GroupID.Text))
			{
				MessageBox.Show("组ID重复，不能修改");
				return;
			}

			if(tbc_GroupName.Text != ds.Tables["groupinfo"].Rows[dataGrid2.CurrentRowIndex]["组名称"].ToString() && group.Judge_GroupName(tbc_GroupName.Text))
			{
				MessageBox.Show("组名称重复，不能修改");
				return;
			}
			group.edit(tbc_GroupID.Text, tbc_GroupName.Text, ds, dataGrid2.CurrentRowIndex);
			IDataCryptography processor=m_objPara.SystemService.GetUtilityHandler().GetDataCrytographyManager().GetDefaultProcessor();
			if (processor == null) return;

			for(int i=0; i<ds.Tables["GroupInfo"].Rows.Count;i++)
			{
				ds.Tables["GroupInfo"].Rows[i]["组名称"] = processor.SetString(ds.Tables["GroupInfo"].Rows[i]["组名称"].ToString());
			}
			
			try
			{
				group.update(dataAdapter, ds, Conn);
				GroupBegin();
			}
			catch(CusdeciException ex)
			{
				GroupBegin();
				MessageBox.Show(ex.Message);
				ex.Log();
			}
		}

		/// <summary>
		/// Encodes all names first so the remaining rows are written back encoded, then deletes the
		/// selected row by grid index and updates. Fields are cleared only on the confirmed path.
		/// </summary>
		private void btn_groupdel_Click(object sender, System.EventArgs e)
		{
			if(dataGrid2.CurrentRowIndex==-1) 
			{
				return;
			}
			
			DialogResult dr=MessageBox.Show(this,"确定要删除吗?","确认",MessageBoxButtons.YesNo);
			if(dr==DialogResult.Yes)
			{
                IGroupManage group = m_objUserRoleManage.GetGroupManage();
                IDataCryptography processor = m_objPara.SystemService.GetUtilityHandler().GetDataCrytographyManager().GetDefaultProcessor();
				if (processor == null) return;
				for(int i=0; i<ds.Tables["GroupInfo"].Rows.Count;i++)
				{
					ds.Tables["GroupInfo"].Rows[i]["组名称"] = processor.SetString(ds.Tables["GroupInfo"].Rows[i]["组名称"].ToString());
				}

                group.delete(dataGrid2.CurrentRowIndex, ds);


				try
				{
					group.update(dataAdapter, ds, Conn);
					GroupBegin();
				}
				catch(CusdeciException ex)
				{
					GroupBegin();
					MessageBox.Show(ex.Message);
					ex.Log();
				}

				groupset_clear();
			}

		}

		private void btn_groupsave_Click(object sender, System.EventArgs e)
		{
		}

		private void dataGrid2_Navigate(object sender, System.Windows.Forms.NavigateEventArgs ne)
		{

		}

		private void dataGrid1_CurrentCellChanged(object sender, System.EventArgs e)
		{
			Grid1Changed();
		}

		/// <summary>
		/// Shows the selected group and its members. The decoded name from the grid is re-encoded
		/// to match the stored form in group_user, and is passed as a positional OleDb parameter.
		/// Any exception, including a missing processor, leaves the list as it was.
		/// </summary>
		private void Grid2Changed()
		{
			try
			{
				tbc_GroupID.Text=ds.Tables["GroupInfo"].Rows[dataGrid2.CurrentRowIndex]["组ID"].ToString();
				tbc_GroupName.Text=ds.Tables["GroupInfo"].Rows[dataGrid2.CurrentRowIndex]["组名称"].ToString();

				OleDbConnection Conn1=this.m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.Local);

				string groupName=m_objPara.SystemService.GetUtilityHandler().GetDataCrytographyManager().GetDefaultProcessor().SetString(tbc_GroupName.Text);
				string sqlstr="select * from group_user where group_name=?";
				OleDbDataAdapter adapter=new OleDbDataAdapter(sqlstr,Conn1);
				adapter.SelectCommand.Parameters.AddWithValue("group_name", groupName);

				System.Data.DataSet temp = new System.Data.DataSet();
				adapter.Fill(temp,"group_user");
				lst_user.Items.Clear();

				for(int count=0;count<temp.Tables["group_user"].Rows.Count;count++)
				{
					lst_user.Items.Add(temp.Tables["group_user"].Rows[count]["User_Name"].ToString());
				}
			}
			catch
			{
			}

		}

		private void dataGrid2_CurrentCellChanged(object sender, System.EventArgs e)
		{
			Grid2Changed();

		}

		private void panel9_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

		private void dataGrid3_CurrentCellChanged(object sender, System.EventArgs e)
		{
			Grid3Changed();

		}	

		private void dataGrid3_Navigate(object sender, System.Windows.Forms.NavigateEventArgs ne)
		{

		}

		/// <summary>
		/// Saves the selected user's role and group memberships. A user must be selected from the
		/// grid and a non-empty role chosen.
		/// </summary>
		private void btn_usersave_Click(object sender, System.EventArgs e)
		{
			if (this.tbc_User_Name.Text=="")
			{
				MessageBox.Show("请先选择用户");
				return;
			}
			if (this.cbo_Role_Name.Text=="")
			{
				MessageBox.Show("请先选择角色");
				return;
			}
			int intNumber=0;
			// The first pass counts checked groups so both arrays can be sized exactly.
			foreach(TreeNode node in this.ttp_Group.Nodes)
			{
				if(node.Checked)
				{
					intNumber=intNumber+1;
				}
			}

			int []data_limit=new int[intNumber];
			string []group_name=new string[intNumber];
			int i=0;
			// group_name and data_limit are parallel arrays. Entry i holds the i-th checked group
			// and 1 or 0 depending on its access child.
			for(int j=0;j<this.ttp_Group.Nodes.Count;j++)
			{
				if(this.ttp_Group.Nodes[j].Checked)
				{
					group_name[i]=this.ttp_Group.Nodes[j].Text;
					if(this.ttp_Group.Nodes[j].Nodes[0].Checked)
					{
						data_limit[i]=1;
					}
					else
					{
						data_limit[i]=0;
					}
					i=i+1;
				}
			}

			IDataCryptography processor=m_objPara.SystemService.GetUtilityHandler().GetDataCrytographyManager().GetDefaultProcessor();
			if (processor == null) return;
			// Names in the tree are decoded, so they are encoded back before the user manager
			// stores them.
			for(int k=0; k<group_name.Length; k++)
			{
				group_name[k] = processor.SetString(group_name[k]);
			}


            IUserManage user = m_objUserRoleManage.GetUserManage();

			try
			{
                user.RoleUser_Deal(tbc_User_Name.Text, this.cbo_Role_Name.Text, group_name, data_limit);
			}
			catch(CusdeciException ex)
			{
				// On failure, the user grid is reloaded before the message. In both cases the
				// inputs are cleared and the role selection reset afterward.
				userbegin();
				MessageBox.Show(ex.Message);
				// ok, log it
				ex.Log();
			}
			userset_clear();
			this.cbo_Role_Name.SelectedIndex=-1;
		}

		/// <summary>
		/// Unchecking only the top-level nodes is enough: AfterCheck cascades each parent's state
		/// to its leaves.
		/// </summary>
		private void roleset_clear()
		{
			this.tbc_role_ID.Clear();
			this.tbc_Role_Name.Clear();
			foreach(TreeNode node in this.ttp_Role_Function.Nodes)
			{
				node.Checked = false;
			}
		}

		private void groupset_clear()
		{
			this.tbc_GroupID.Clear();
			this.tbc_GroupName.Clear();
			this.lst_user.Items.Clear();


		}

		/// <summary>
		/// Both the group node and its access child are unchecked, because ttp_Group has no
		/// AfterCheck handler to cascade the change.
		/// </summary>
		private void userset_clear()
		{
			this.tbc_User_Name.Clear();
			this.tbc_ID_Card.Clear();
			this.tbc_Account.Clear();
			this.tbc_Limit_Sign.Clear();
			this.tbc_Valid_Time.Clear();
			this.tbc_Remark.Clear();
			foreach(TreeNode node in this.ttp_Group.Nodes)
			{
				node.Checked=false;
				node.FirstNode.Checked=false;
			}


		}

		private void panel11_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

		private void linkLabel2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the help page through the shared utility helper.
			utility.utility.ShowHelp("用户权限管理.htm");
		}

		private void dataGrid2_Click(object sender, System.EventArgs e)
		{
			Grid2Changed();
		}

		/// <summary>
		/// Shows the selected user's details, role and group memberships. All group checks are
		/// reset first so a previous user's selection does not carry over. The Admin user's role
		/// and groups are locked.
		/// </summary>
		private void Grid3Changed()
		{
			try
			{
				foreach(TreeNode  node in ttp_Group.Nodes)
				{
					node.Checked = false;
					node.FirstNode.Checked =false;
				}

				int i;
				i = this.dataGrid3.CurrentRowIndex;
				this.tbc_User_Name.Text=this.ds.Tables["userinfo"].Rows[i]["用户名"].ToString();
				if(this.tbc_User_Name.Text=="Admin")
				{
					this.cbo_Role_Name.Enabled=false;
					this.ttp_Group.Enabled=false;

				}
				else
				{
					this.cbo_Role_Name.Enabled=true;
					this.ttp_Group.Enabled=true;
				}
				tbc_ID_Card.Text=this.ds.Tables["UserInfo"].Rows[i]["身份证号"].ToString();
				tbc_Account.Text=this.ds.Tables["UserInfo"].Rows[i]["费收帐号"].ToString();
				tbc_Limit_Sign.Text=this.ds.Tables["UserInfo"].Rows[i]["权限标志"].ToString();
				tbc_Valid_Time.Text=this.ds.Tables["UserInfo"].Rows[i]["有效期"].ToString();
				tbc_Remark.Text=this.ds.Tables["UserInfo"].Rows[i]["备注"].ToString();
				
				System.Data.DataSet tempSet=new System.Data.DataSet();
				// The role name is re-read from userinfo by user name, not taken from the grid
				// row. The decoded value is matched against the drop-down items, and an unmatched
				// or missing role leaves the text empty.
				string sqlstr="select * from userinfo where user_name=?";				

				OleDbConnection Conn1=this.m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.Local);

				OleDbDataAdapter adapter=new OleDbDataAdapter(sqlstr,Conn1);
				adapter.SelectCommand.Parameters.AddWithValue("user_name", this.tbc_User_Name.Text);
				adapter.Fill(tempSet,"userinfo");

				IDataCryptography processor=this.m_objPara.SystemService.GetUtilityHandler().GetDataCrytographyManager().GetDefaultProcessor();
				if (processor == null) return;
				if(tempSet.Tables[0].Rows.Count!=0)
				{
					tempSet.Tables[0].Rows[0]["Role_Name"]=processor.GetString(tempSet.Tables[0].Rows[0]["Role_Name"].ToString());
					this.cbo_Role_Name.Text=string.Empty;
					foreach(string str in cbo_Role_Name.Items)
					{
						if(str == tempSet.Tables[0].Rows[0]["Role_Name"].ToString())
						{
							this.cbo_Role_Name.Text=str;
							break;
						}
					}
				}
				else
				{
					this.cbo_Role_Name.Text=string.Empty;
				}
				
				sqlstr="select * from group_user where user_name=?";

				adapter=new OleDbDataAdapter(sqlstr,Conn1);	
				adapter.SelectCommand.Parameters.AddWithValue("user_name", this.tbc_User_Name.Text);
				tempSet=new System.Data.DataSet();
				adapter.Fill(tempSet,"group_user");
				if(tempSet.Tables[0].Rows.Count!=0)
				{
					// For each group node, the membership rows are scanned. A matching name checks
					// the node, sets its access child from data_limit parsed as a boolean, and
					// stops. Each non-matching row before that unchecks the node, so only a match
					// leaves it checked.
					foreach(TreeNode node in this.ttp_Group.Nodes)
					{
						for(int h=0;h<tempSet.Tables[0].Rows.Count;h++)
						{
							if(node.Text==processor.GetString(tempSet.Tables[0].Rows[h]["group_name"].ToString()))
							{
								node.Checked=true;
								string result=tempSet.Tables[0].Rows[h]["data_limit"].ToString();
								if(bool.Parse(result))
								{
									node.Nodes[0].Checked=true;
									break;
								}
								else
								{
									node.Nodes[0].Checked=false;
									break;
								}

							}
							else
							{
								node.Checked=false;
								node.Nodes[0].Checked=false;
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				// Unlike the other loaders, the full exception text is shown, not just its
				// message.
				MessageBox.Show(""+ex);
			}
		}

		private void dataGrid3_Click(object sender, System.EventArgs e)
		{
			Grid3Changed();
		}
	}
}
