/*
 * Edits one stored external program (display name, start command and parameters) picked by its row
 * position in the parent list. On load the record is read and its id is looked up by name. Masking
 * hides the parameters behind asterisks, and the conseal flag tracks whether the box holds real
 * text: it starts at -1, is set from the record, becomes 1 when masked and 0 after any edit. On OK
 * the input is checked, saved, and copied back into the parent's list row.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.obvolor.CALVORIX.EPExtProcess.BLL;
using com.obvolor.CALVORIX.EPExtProcess.DAL;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.MainFrame.Global;

namespace com.obvolor.CALVORIX.MainFrame.View
{
	/// <summary>
	/// ExtProcessModifyForm 的摘要说明。
	/// </summary>
	public class ExtProcessModifyForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.TextBox txt_ExtProcessStart;
		private System.Windows.Forms.Label lbl_ExtProcessParam;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Button btn_OpenDialog;
		private System.Windows.Forms.TextBox txt_ExtProcessName;
		private System.Windows.Forms.Label lbl_ExtProcessStart;
		private System.Windows.Forms.Label lbl_ExtProcessName;
		private System.Windows.Forms.LinkLabel lkl_Help;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Holds the values being edited. While masked, its parameter field keeps the real text
		/// that the box no longer shows.
		/// </summary>
		Global.ExtProcess extp = new Global.ExtProcess("","","",0);
		ExtProcessForm form = null;
		/// <summary>
		/// Row position used both to pick the record from the query result and to update the
		/// parent's list row.
		/// </summary>
		int index = 0;
		int id = 0;
		/// <summary>
		/// Name as loaded, so keeping the name unchanged does not count as a duplicate.
		/// </summary>
		string name="";
		private System.Windows.Forms.TextBox txt_ExtProcessParam;
		private System.Windows.Forms.Button btn_Conseal;
		/// <summary>
		/// -1 until loaded, 1 when the box shows the mask, 0 when the box holds plain text typed by
		/// the user.
		/// </summary>
		int conseal=-1;

		public ExtProcessModifyForm( ExtProcessForm pform,int i)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			form =pform;
			index = i;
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

		#region 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.txt_ExtProcessStart = new System.Windows.Forms.TextBox();
			this.lbl_ExtProcessParam = new System.Windows.Forms.Label();
			this.btn_OK = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.btn_OpenDialog = new System.Windows.Forms.Button();
			this.txt_ExtProcessName = new System.Windows.Forms.TextBox();
			this.lbl_ExtProcessStart = new System.Windows.Forms.Label();
			this.lbl_ExtProcessName = new System.Windows.Forms.Label();
			this.lkl_Help = new System.Windows.Forms.LinkLabel();
			this.txt_ExtProcessParam = new System.Windows.Forms.TextBox();
			this.btn_Conseal = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_Cancel.Location = new System.Drawing.Point(128, 84);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(60, 25);
			this.btn_Cancel.TabIndex = 28;
			this.btn_Cancel.Text = "取消(&C)";
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// txt_ExtProcessStart
			// 
			this.txt_ExtProcessStart.Location = new System.Drawing.Point(64, 32);
			this.txt_ExtProcessStart.Name = "txt_ExtProcessStart";
			this.txt_ExtProcessStart.Size = new System.Drawing.Size(208, 21);
			this.txt_ExtProcessStart.TabIndex = 23;
			this.txt_ExtProcessStart.Text = "";
			// 
			// lbl_ExtProcessParam
			// 
			this.lbl_ExtProcessParam.Location = new System.Drawing.Point(-8, 58);
			this.lbl_ExtProcessParam.Name = "lbl_ExtProcessParam";
			this.lbl_ExtProcessParam.Size = new System.Drawing.Size(66, 16);
			this.lbl_ExtProcessParam.TabIndex = 25;
			this.lbl_ExtProcessParam.Text = "启动参数";
			this.lbl_ExtProcessParam.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btn_OK
			// 
			this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_OK.Location = new System.Drawing.Point(64, 84);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(60, 25);
			this.btn_OK.TabIndex = 27;
			this.btn_OK.Text = "确定(&O)";
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.RestoreDirectory = true;
			this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
			// 
			// btn_OpenDialog
			// 
			this.btn_OpenDialog.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_OpenDialog.Font = new System.Drawing.Font("宋体", 6F);
			this.btn_OpenDialog.Location = new System.Drawing.Point(276, 32);
			this.btn_OpenDialog.Name = "btn_OpenDialog";
			this.btn_OpenDialog.Size = new System.Drawing.Size(24, 20);
			this.btn_OpenDialog.TabIndex = 24;
			this.btn_OpenDialog.Text = "...";
			this.btn_OpenDialog.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btn_OpenDialog.Click += new System.EventHandler(this.btn_OpenDialog_Click);
			// 
			// txt_ExtProcessName
			// 
			this.txt_ExtProcessName.Location = new System.Drawing.Point(64, 8);
			this.txt_ExtProcessName.Name = "txt_ExtProcessName";
			this.txt_ExtProcessName.Size = new System.Drawing.Size(208, 21);
			this.txt_ExtProcessName.TabIndex = 21;
			this.txt_ExtProcessName.Text = "";
			// 
			// lbl_ExtProcessStart
			// 
			this.lbl_ExtProcessStart.Location = new System.Drawing.Point(-8, 34);
			this.lbl_ExtProcessStart.Name = "lbl_ExtProcessStart";
			this.lbl_ExtProcessStart.Size = new System.Drawing.Size(66, 16);
			this.lbl_ExtProcessStart.TabIndex = 22;
			this.lbl_ExtProcessStart.Text = "启动命令";
			this.lbl_ExtProcessStart.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbl_ExtProcessName
			// 
			this.lbl_ExtProcessName.Location = new System.Drawing.Point(-8, 10);
			this.lbl_ExtProcessName.Name = "lbl_ExtProcessName";
			this.lbl_ExtProcessName.Size = new System.Drawing.Size(66, 16);
			this.lbl_ExtProcessName.TabIndex = 20;
			this.lbl_ExtProcessName.Text = "显示名称";
			this.lbl_ExtProcessName.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lkl_Help
			// 
			this.lkl_Help.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.lkl_Help.Location = new System.Drawing.Point(224, 92);
			this.lkl_Help.Name = "lkl_Help";
			this.lkl_Help.Size = new System.Drawing.Size(48, 16);
			this.lkl_Help.TabIndex = 29;
			this.lkl_Help.TabStop = true;
			this.lkl_Help.Text = "帮助(&H)";
			this.lkl_Help.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.lkl_Help.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkl_Help_LinkClicked);
			// 
			// txt_ExtProcessParam
			// 
			this.txt_ExtProcessParam.Location = new System.Drawing.Point(64, 56);
			this.txt_ExtProcessParam.Name = "txt_ExtProcessParam";
			this.txt_ExtProcessParam.Size = new System.Drawing.Size(208, 21);
			this.txt_ExtProcessParam.TabIndex = 30;
			this.txt_ExtProcessParam.Text = "";
			this.txt_ExtProcessParam.TextChanged += new System.EventHandler(this.txt_ExtProcessParam_TextChanged);
			// 
			// btn_Conseal
			// 
			this.btn_Conseal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_Conseal.Location = new System.Drawing.Point(276, 56);
			this.btn_Conseal.Name = "btn_Conseal";
			this.btn_Conseal.Size = new System.Drawing.Size(40, 24);
			this.btn_Conseal.TabIndex = 31;
			this.btn_Conseal.Text = "掩码";
			this.btn_Conseal.Click += new System.EventHandler(this.btn_Conseal_Click);
			// 
			// ExtProcessModifyForm
			// 
			this.AcceptButton = this.btn_OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(318, 116);
			this.ControlBox = false;
			this.Controls.Add(this.btn_Conseal);
			this.Controls.Add(this.txt_ExtProcessParam);
			this.Controls.Add(this.txt_ExtProcessStart);
			this.Controls.Add(this.txt_ExtProcessName);
			this.Controls.Add(this.lbl_ExtProcessParam);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.btn_OpenDialog);
			this.Controls.Add(this.lbl_ExtProcessStart);
			this.Controls.Add(this.lbl_ExtProcessName);
			this.Controls.Add(this.lkl_Help);
			this.Controls.Add(this.btn_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ExtProcessModifyForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ExtProcessModifyForm";
			this.Load += new System.EventHandler(this.ExtProcessModifyForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void btn_OpenDialog_Click(object sender, System.EventArgs e)
		{
			openFileDialog1.FileName = txt_ExtProcessStart.Text;
			openFileDialog1.ShowDialog();		
		}

		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void ExtProcessModifyForm_Load(object sender, System.EventArgs e)
		{
			//显示该扩展程序的信息
			ExtProcessMgr extm = new ExtProcessMgr();
			// The record is taken by position, so this works only if the query returns rows in the
			// same order as the parent list.
			com.obvolor.CALVORIX.EPExtProcess.Model.ExtProcess epEp =(com.obvolor.CALVORIX.EPExtProcess.Model.ExtProcess) 
				extm.QueryExtProcessAll(LoginInfo.UserID)[index];
			extp.Name = epEp.Name;
			extp.Command = epEp.PathName;
			extp.Parameneters = epEp.Parameter;
			extp.IsConseal = epEp.IsConceal;

			txt_ExtProcessName.Text = extp.Name;
			name = extp.Name;
			txt_ExtProcessStart.Text = extp.Command;
			if(extp.IsConseal==1)
			{
				txt_ExtProcessParam.Text="*****";
			}
			else
				txt_ExtProcessParam.Text= extp.Parameneters;
			// Assigned only after the box is filled, so the TextChanged raised by filling it still
			// sees -1 and leaves the flag alone.
			conseal = extp.IsConseal;
			try
			{
				// If this fails the error is logged and id keeps its value of 0, which is later
				// passed to the update.
				id = extm.GetExtProcessId(txt_ExtProcessName.Text,LoginInfo.UserID);
			}
			catch(CalvorixException ate)
			{
				ate.Log();
				return;
			}
		}

		private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			txt_ExtProcessStart.Text = openFileDialog1.FileName;		
		}

		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			extp.Name = txt_ExtProcessName.Text.TrimEnd();
			//如果未经修改则保持原参数不变
			if(conseal==0)
			{
				extp.Parameneters= txt_ExtProcessParam.Text.TrimEnd();
			}
			extp.Command = txt_ExtProcessStart.Text.TrimEnd();

			if(extp.Name.Length>20)
			{
				MessageBox.Show("显示名称不能超过20位长！请重新输入"); 
				this.txt_ExtProcessName.Focus();
				return;
			}
			if(extp.Parameneters.Length>50)
			{
				MessageBox.Show("启动参数过不能超过50位！请重新输入"); 
				this.txt_ExtProcessParam.Focus();
				return;
			}

			ExtProcessMgr extProcessMgr = new ExtProcessMgr();
			try
			{
				//检查数据库是否已存在该名称
				bool used = extProcessMgr.IsNameHaveUsed(extp.Name,LoginInfo.UserID);
				
				// A name already in use is rejected only when it differs from the loaded name.
				if(used &&!extp.Name.Equals(name))
				{
					//数据库已存在该名称并且不为原来的名称
					MessageBox.Show("显示名称已存在，请重新输入！");
					this.txt_ExtProcessName.Focus();
				}
					//显示名称和启动命令是否已输入
				else if(extp.Name.Length>0 &&
					extp.Command.Length >0 )
				{
					extProcessMgr.UpdateExtProcess(extp.Name,extp.Command,extp.Parameneters,
						LoginInfo.UserID,id,conseal);
			
					// The list row gets the untrimmed box text, which is the asterisks when
					// masked.
					form.lsv_ExtProcess.Items[index].SubItems[0].Text= txt_ExtProcessName.Text;
					form.lsv_ExtProcess.Items[index].SubItems[1].Text= txt_ExtProcessStart.Text;
					form.lsv_ExtProcess.Items[index].SubItems[2].Text= txt_ExtProcessParam.Text;
					this.Close();
				}
				else
				{
					MessageBox.Show("请输入的显示名称和启动命令！");
					this.txt_ExtProcessName.Focus();
					return;
				}

			}
			catch(CalvorixException ate)
			{
				ate.Log();
				return;
			}
		}

		private void lkl_Help_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Form pform = new Form();
			HelpNavigator helpNavigator = HelpNavigator.Topic;
			
			try
			{
				Help.ShowHelp(pform, AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"\help\HelpCALVORIX.chm", 
								helpNavigator, "my%20htmlh/C2-6-3.htm");
			}
			catch
			{
				MessageBox.Show("无法打开用户手册","文件打开错误");
			}
		}

		private void btn_Conseal_Click(object sender, System.EventArgs e)
		{
			if(conseal==1)return;
			if(txt_ExtProcessParam.TextLength>0)
			{
				extp.Parameneters = txt_ExtProcessParam.Text;
				// Setting the mask raises TextChanged, which sets the flag to 0, so the flag is
				// set to 1 only after this line.
				txt_ExtProcessParam.Text ="*****";
				conseal=1;
			}
			else
			{
				MessageBox.Show("请输入参数");
				txt_ExtProcessParam.Focus();
			}
		}

		private void txt_ExtProcessParam_TextChanged(object sender, System.EventArgs e)
		{
			// Any edit after loading, including typing over the mask, marks the box as plain text
			// that OK will save.
			if(conseal!=-1)
				conseal = 0;
		}
	}
}
