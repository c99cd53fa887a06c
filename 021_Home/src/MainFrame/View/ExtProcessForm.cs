/*
 * Lists the logged-in user's external programs, loaded through ExtProcessMgr when the form loads,
 * with concealed parameters shown as asterisks. Adding opens ExtProcessAddForm, which appends its
 * new row straight into the public lsv_ExtProcess. Modifying opens ExtProcessModifyForm with the
 * focused row index. Deleting removes the selected rows from the store, keyed by display name, and
 * from the list. On close the rows are written back into the caller's ArrayList.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.obvolor.CALVORIX.MainFrame.Global;
using System.Xml.Serialization;
using com.obvolor.CALVORIX.EPExtProcess.Model;
using com.obvolor.CALVORIX.EPExtProcess.BLL;

namespace com.obvolor.CALVORIX.MainFrame.View
{
	using ExtProcess = com.obvolor.CALVORIX.EPExtProcess.Model.ExtProcess;
	/// <summary>
	/// FrmExtProcess 的摘要说明。
	/// </summary>
	public class ExtProcessForm : System.Windows.Forms.Form
	{
		#region 控件
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		public System.Windows.Forms.ListView lsv_ExtProcess;
		private System.Windows.Forms.ColumnHeader col_ExtProcessStart;
		private System.Windows.Forms.ColumnHeader col_ExtProcessName;
		private System.Windows.Forms.Button btn_Delete;
		private System.Windows.Forms.Button btn_Add;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.Button btn_Modify;
		private System.Windows.Forms.LinkLabel lkl_Help;
		#endregion
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// 构造函数
		/// </summary>
		public ExtProcessForm(ArrayList ExtList)
		{
			InitializeComponent();
			// Keeps the caller's list reference, so the entries rebuilt in btn_Cancel_Click are
			// visible to whoever created this form.
			extlist=ExtList;
		}
		private System.Windows.Forms.ColumnHeader col_ExtProcessParam;
		/// <summary>
		/// FrmExtProcess 中存储外挂启动命令的表
		/// </summary>
		ArrayList extlist=new ArrayList();

		#region Dispose方法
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
		#endregion

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.col_ExtProcessStart = new System.Windows.Forms.ColumnHeader();
			this.col_ExtProcessParam = new System.Windows.Forms.ColumnHeader();
			this.col_ExtProcessName = new System.Windows.Forms.ColumnHeader();
			this.btn_Delete = new System.Windows.Forms.Button();
			this.btn_Add = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.btn_Modify = new System.Windows.Forms.Button();
			this.lkl_Help = new System.Windows.Forms.LinkLabel();
			this.lsv_ExtProcess = new System.Windows.Forms.ListView();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// col_ExtProcessStart
			// 
			this.col_ExtProcessStart.Text = "启动命令";
			this.col_ExtProcessStart.Width = 133;
			// 
			// col_ExtProcessParam
			// 
			this.col_ExtProcessParam.Text = "启动参数";
			this.col_ExtProcessParam.Width = 162;
			// 
			// col_ExtProcessName
			// 
			this.col_ExtProcessName.Text = "显示名称";
			this.col_ExtProcessName.Width = 136;
			// 
			// btn_Delete
			// 
			this.btn_Delete.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_Delete.Location = new System.Drawing.Point(196, 8);
			this.btn_Delete.Name = "btn_Delete";
			this.btn_Delete.Size = new System.Drawing.Size(60, 25);
			this.btn_Delete.TabIndex = 13;
			this.btn_Delete.Text = "删除(&D)";
			this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
			// 
			// btn_Add
			// 
			this.btn_Add.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_Add.Location = new System.Drawing.Point(68, 8);
			this.btn_Add.Name = "btn_Add";
			this.btn_Add.Size = new System.Drawing.Size(60, 25);
			this.btn_Add.TabIndex = 12;
			this.btn_Add.Text = "增加(&A)";
			this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_Cancel.Location = new System.Drawing.Point(260, 8);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(60, 25);
			this.btn_Cancel.TabIndex = 10;
			this.btn_Cancel.Text = "关闭(&C)";
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// btn_Modify
			// 
			this.btn_Modify.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_Modify.Location = new System.Drawing.Point(132, 8);
			this.btn_Modify.Name = "btn_Modify";
			this.btn_Modify.Size = new System.Drawing.Size(60, 25);
			this.btn_Modify.TabIndex = 9;
			this.btn_Modify.Text = "修改(&M)";
			this.btn_Modify.Click += new System.EventHandler(this.btn_Modify_Click);
			// 
			// lkl_Help
			// 
			this.lkl_Help.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lkl_Help.Location = new System.Drawing.Point(324, 12);
			this.lkl_Help.Name = "lkl_Help";
			this.lkl_Help.Size = new System.Drawing.Size(48, 16);
			this.lkl_Help.TabIndex = 11;
			this.lkl_Help.TabStop = true;
			this.lkl_Help.Text = "帮助(&H)";
			this.lkl_Help.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lkl_Help.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkl_Help_LinkClicked);
			// 
			// lsv_ExtProcess
			// 
			this.lsv_ExtProcess.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.col_ExtProcessName,
																							  this.col_ExtProcessStart,
																							  this.col_ExtProcessParam});
			this.lsv_ExtProcess.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lsv_ExtProcess.FullRowSelect = true;
			this.lsv_ExtProcess.GridLines = true;
			this.lsv_ExtProcess.Location = new System.Drawing.Point(0, 0);
			this.lsv_ExtProcess.Name = "lsv_ExtProcess";
			this.lsv_ExtProcess.Size = new System.Drawing.Size(438, 232);
			this.lsv_ExtProcess.TabIndex = 8;
			this.lsv_ExtProcess.View = System.Windows.Forms.View.Details;
			this.lsv_ExtProcess.DoubleClick += new System.EventHandler(this.lsv_ExtProcess_DoubleClick);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lsv_ExtProcess);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(438, 232);
			this.panel1.TabIndex = 14;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.btn_Add);
			this.panel2.Controls.Add(this.btn_Modify);
			this.panel2.Controls.Add(this.btn_Delete);
			this.panel2.Controls.Add(this.lkl_Help);
			this.panel2.Controls.Add(this.btn_Cancel);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 192);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(438, 40);
			this.panel2.TabIndex = 15;
			// 
			// ExtProcessForm
			// 
			this.AcceptButton = this.btn_Cancel;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(438, 232);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExtProcessForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "外挂系统设置";
			this.Load += new System.EventHandler(this.ExtProcessForm_Load);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			// Clearing first makes the caller's list match the rows exactly, with nothing left
			// over from before.
			extlist.Clear();
			//将本页中的显示命令和启动命令存到表中，传给父窗体
			foreach(ListViewItem itm in lsv_ExtProcess.Items)
			{
				// Joins display name and start command with a vertical bar: a row "Calc" with
				// command "calc.exe" becomes "Calc|calc.exe"; the parameter column is left out.
				extlist.Add( itm.SubItems[0].Text+"|"+itm.SubItems[1].Text);
			}
			//关闭该窗体
			this.Close();
		}

		private void btn_Add_Click(object sender, System.EventArgs e)
		{
			//调出增加页面
			ExtProcessAddForm frm=new ExtProcessAddForm(this);
			frm.ShowDialog();
		}

		private void btn_Modify_Click(object sender, System.EventArgs e)
		{

			// Zero selected rows asks for a selection, exactly one opens the modify dialog, and
			// two or more are refused.
			if(lsv_ExtProcess.SelectedItems.Count<=1  )
			{	
				if(lsv_ExtProcess.SelectedItems.Count==1)
				{
					ListViewItem item=lsv_ExtProcess.FocusedItem;
	
					//调出修改页面
					ExtProcessModifyForm frm=new ExtProcessModifyForm(this,lsv_ExtProcess.FocusedItem.Index);
					frm.ShowDialog();

				}
				else
					MessageBox.Show("请选择要进行修改的外挂系统！");
			}
			else
				MessageBox.Show("不能同时修改多个外挂系统设置！");

		}

		private void lsv_ExtProcess_DoubleClick(object sender, System.EventArgs e)
		{
			// Sends a double click through the Modify button so the same selection checks apply.
			btn_Modify.PerformClick();
		}

		private void ExtProcessForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				ExtProcessMgr extmgr=new ExtProcessMgr();
				// This local name hides the extlist field, so loading fills only the list view and
				// leaves the caller's list untouched.
				System.Collections.IList extlist=extmgr.QueryExtProcessAll(com.obvolor.CALVORIX.MainFrame.Global.LoginInfo.UserID);
				foreach(Object extentity in extlist)
				{
					ExtProcess ext=(ExtProcess)extentity;
					ListViewItem itm;
					string[]  subItms;
					subItms=new string[3];
					subItms[0]=ext.Name;
					subItms[1]=ext.PathName;
					// An IsConceal value of 1 shows asterisks; any other value shows the stored
					// parameter.
					subItms[2]=ext.IsConceal!=1?ext.Parameter:"*****";
					itm=new ListViewItem(subItms);
					lsv_ExtProcess.Items.Add( itm);
				}
			}
			catch(com.obvolor.CALVORIX.CalvorixCommon.CalvorixException calvorixEx)
			{
				calvorixEx.Log();
			}

		}

		private void btn_Delete_Click(object sender, System.EventArgs e)
		{
			if(lsv_ExtProcess.SelectedItems.Count>=1)
			{
				if(MessageBox.Show(this,"确定删除所选定的外挂设置？","删除设置",MessageBoxButtons.OKCancel).Equals(DialogResult.OK))
				{
					ExtProcessMgr extmgr=new ExtProcessMgr();

					foreach(ListViewItem itm in lsv_ExtProcess.SelectedItems)
					{
						try
						{
							// Rows are deleted by their first-column display name for the current
							// user; if one delete throws CalvorixException, it is logged, that row
							// stays in the list and the loop goes on.
							extmgr.DeleteExtProcess(itm.SubItems[0].Text,LoginInfo.UserID);
							lsv_ExtProcess.Items.Remove(itm);
						}
						catch(com.obvolor.CALVORIX.CalvorixCommon.CalvorixException calvorixEx)
						{
							calvorixEx.Log();
						}
					}
				}
			}
			else
				MessageBox.Show("请选择要删除的外挂系统！");
		}

		private void lkl_Help_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			
			HelpNavigator helpNavigator =HelpNavigator.Topic;  			
			try
			{
				// Opens the same help topic as ExtProcessAddForm; any exception shows an error
				// message.
				Help.ShowHelp(new Form(),AppDomain.CurrentDomain.SetupInformation.ApplicationBase+"\\help\\HelpCALVORIX.chm", helpNavigator, "my%20htmlh/C2-6-3.htm");
			}  
			catch  
			{  
				MessageBox.Show("无法打开用户手册","文件打开错误");
			}
		}
	}
}
