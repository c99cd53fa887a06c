/*
 * Collects a display name, start command and optional start parameter for a new external program,
 * checks them, stores them through ExtProcessMgr for the logged-in user, and appends a matching
 * row to the list view of the ExtProcessForm passed to the constructor. Masking moves the typed
 * parameter into param and shows asterisks in the box. Any later edit of the box clears the mask
 * flag, so OK reads the box again. The file picker and the command box pass the path both ways.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.obvolor.CALVORIX.EPExtProcess.Model;
using com.obvolor.CALVORIX.EPExtProcess.BLL;


namespace com.obvolor.CALVORIX.MainFrame.View
{
	/// <summary>
	/// FrmExtProcessAdd 的摘要说明。
	/// </summary>
	public class ExtProcessAddForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btn_Cancel;//取消该动作
		private System.Windows.Forms.Button btn_OK;//确定按纽
		private System.Windows.Forms.TextBox txt_ExtProcessStart;//启动命令
		private System.Windows.Forms.Label lbl_ExtProcessParam;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;//打开对话框
		private System.Windows.Forms.Button btn_OpenDialog;//打开对话框按纽
		private System.Windows.Forms.TextBox txt_ExtProcessName;//外挂程序显示名称
		private System.Windows.Forms.Label lbl_ExtProcessStart;
		private System.Windows.Forms.Label lbl_ExtProcessName;
		private System.Windows.Forms.LinkLabel lkl_Help;//设置帮助按钮
		/// <summary>
		/// 所打开的那个窗体
		/// </summary>
		ExtProcessForm form=null;
		/// <summary>
		/// Mask flag saved with the record: 0 while the parameter box holds the real value, 1 after
		/// masking replaced it with asterisks.
		/// </summary>
		int conseal=0;
		/// <summary>
		/// Parameter value that gets saved; while masked it keeps the text captured at masking
		/// time, since the box then shows only asterisks.
		/// </summary>
		string param="";
		private System.Windows.Forms.TextBox txt_ExtProcessParam;//输入外部进程的参数
		private System.Windows.Forms.Button btn_Conseal;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;


		/// <summary>
		/// 构造函数
		/// </summary>
		public ExtProcessAddForm(ExtProcessForm pform)
		{
			InitializeComponent();
			//初始化pform中所传进来的对象
			form=pform;
		}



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
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.btn_OK = new System.Windows.Forms.Button();
			this.txt_ExtProcessStart = new System.Windows.Forms.TextBox();
			this.lbl_ExtProcessParam = new System.Windows.Forms.Label();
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
			this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_Cancel.Location = new System.Drawing.Point(136, 84);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(60, 25);
			this.btn_Cancel.TabIndex = 18;
			this.btn_Cancel.Text = "取消(&C)";
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// btn_OK
			// 
			this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_OK.Location = new System.Drawing.Point(72, 84);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(60, 25);
			this.btn_OK.TabIndex = 17;
			this.btn_OK.Text = "确定(&O)";
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// txt_ExtProcessStart
			// 
			this.txt_ExtProcessStart.Location = new System.Drawing.Point(72, 32);
			this.txt_ExtProcessStart.Name = "txt_ExtProcessStart";
			this.txt_ExtProcessStart.Size = new System.Drawing.Size(208, 21);
			this.txt_ExtProcessStart.TabIndex = 13;
			this.txt_ExtProcessStart.Text = "";
			// 
			// lbl_ExtProcessParam
			// 
			this.lbl_ExtProcessParam.Location = new System.Drawing.Point(0, 58);
			this.lbl_ExtProcessParam.Name = "lbl_ExtProcessParam";
			this.lbl_ExtProcessParam.Size = new System.Drawing.Size(66, 16);
			this.lbl_ExtProcessParam.TabIndex = 15;
			this.lbl_ExtProcessParam.Text = "启动参数";
			this.lbl_ExtProcessParam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.RestoreDirectory = true;
			this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
			// 
			// btn_OpenDialog
			// 
			this.btn_OpenDialog.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_OpenDialog.Font = new System.Drawing.Font("宋体", 6F);
			this.btn_OpenDialog.Location = new System.Drawing.Point(284, 32);
			this.btn_OpenDialog.Name = "btn_OpenDialog";
			this.btn_OpenDialog.Size = new System.Drawing.Size(24, 20);
			this.btn_OpenDialog.TabIndex = 14;
			this.btn_OpenDialog.Text = "...";
			this.btn_OpenDialog.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btn_OpenDialog.Click += new System.EventHandler(this.btn_OpenDialog_Click);
			// 
			// txt_ExtProcessName
			// 
			this.txt_ExtProcessName.Location = new System.Drawing.Point(72, 8);
			this.txt_ExtProcessName.Name = "txt_ExtProcessName";
			this.txt_ExtProcessName.Size = new System.Drawing.Size(208, 21);
			this.txt_ExtProcessName.TabIndex = 11;
			this.txt_ExtProcessName.Text = "";
			// 
			// lbl_ExtProcessStart
			// 
			this.lbl_ExtProcessStart.Location = new System.Drawing.Point(0, 34);
			this.lbl_ExtProcessStart.Name = "lbl_ExtProcessStart";
			this.lbl_ExtProcessStart.Size = new System.Drawing.Size(66, 16);
			this.lbl_ExtProcessStart.TabIndex = 12;
			this.lbl_ExtProcessStart.Text = "启动命令";
			this.lbl_ExtProcessStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbl_ExtProcessName
			// 
			this.lbl_ExtProcessName.Location = new System.Drawing.Point(0, 10);
			this.lbl_ExtProcessName.Name = "lbl_ExtProcessName";
			this.lbl_ExtProcessName.Size = new System.Drawing.Size(66, 16);
			this.lbl_ExtProcessName.TabIndex = 10;
			this.lbl_ExtProcessName.Text = "显示名称";
			this.lbl_ExtProcessName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lkl_Help
			// 
			this.lkl_Help.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lkl_Help.Location = new System.Drawing.Point(232, 92);
			this.lkl_Help.Name = "lkl_Help";
			this.lkl_Help.Size = new System.Drawing.Size(48, 16);
			this.lkl_Help.TabIndex = 19;
			this.lkl_Help.TabStop = true;
			this.lkl_Help.Text = "帮助(&H)";
			this.lkl_Help.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lkl_Help.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkl_Help_LinkClicked);
			// 
			// txt_ExtProcessParam
			// 
			this.txt_ExtProcessParam.Location = new System.Drawing.Point(72, 56);
			this.txt_ExtProcessParam.Name = "txt_ExtProcessParam";
			this.txt_ExtProcessParam.Size = new System.Drawing.Size(208, 21);
			this.txt_ExtProcessParam.TabIndex = 20;
			this.txt_ExtProcessParam.Text = "";
			this.txt_ExtProcessParam.TextChanged += new System.EventHandler(this.txt_ExtProcessParam_TextChanged);
			// 
			// btn_Conseal
			// 
			this.btn_Conseal.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_Conseal.Location = new System.Drawing.Point(284, 56);
			this.btn_Conseal.Name = "btn_Conseal";
			this.btn_Conseal.Size = new System.Drawing.Size(40, 24);
			this.btn_Conseal.TabIndex = 32;
			this.btn_Conseal.Text = "掩码";
			this.btn_Conseal.Click += new System.EventHandler(this.btn_Conseal_Click);
			// 
			// ExtProcessAddForm
			// 
			this.AcceptButton = this.btn_OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(326, 116);
			this.ControlBox = false;
			this.Controls.Add(this.btn_Conseal);
			this.Controls.Add(this.txt_ExtProcessParam);
			this.Controls.Add(this.txt_ExtProcessStart);
			this.Controls.Add(this.txt_ExtProcessName);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.lbl_ExtProcessParam);
			this.Controls.Add(this.btn_OpenDialog);
			this.Controls.Add(this.lbl_ExtProcessStart);
			this.Controls.Add(this.lbl_ExtProcessName);
			this.Controls.Add(this.lkl_Help);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ExtProcessAddForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "外挂系统设置";
			this.Load += new System.EventHandler(this.ExtProcessAddForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			//关闭该窗体
			this.Close();
		}

		private void btn_OpenDialog_Click(object sender, System.EventArgs e)
		{
			//打开文件对话框,点击初始化
			openFileDialog1.FileName=txt_ExtProcessStart.Text;
			// The dialog result is not checked here; a chosen path reaches the command box through
			// openFileDialog1_FileOk.
			openFileDialog1.ShowDialog();
		}

		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			//取消输入值尾部的空格
			txt_ExtProcessName.Text=txt_ExtProcessName.Text.TrimEnd();
			//只有不需要掩码的时候才可以获得参数
			if(conseal==0)
				param=txt_ExtProcessParam.Text.TrimEnd();
			txt_ExtProcessStart.Text=txt_ExtProcessStart.Text.TrimEnd();
			//参数的长度检测
			if(txt_ExtProcessName.TextLength>20)
			{
				//如果名称长度超过20提示重新输入
				MessageBox.Show("显示名称不能超过20位长！请重新输入");
				txt_ExtProcessName.Focus();
				return;
			}
			// Measures param rather than the box, so a masked parameter is checked by its real
			// text, not by the five asterisks.
			if(param.Length>50)
			{
				//如果参数长度超过50提示重新输入
				MessageBox.Show("启动参数过不能超过50位！请重新输入");
				txt_ExtProcessParam.Focus();
				return;
			}

			ExtProcessMgr extmgr=new ExtProcessMgr();
			try
			{
				//判断名字是否已存在
				bool blnIsNameExists=extmgr.IsNameHaveUsed(txt_ExtProcessName.Text, com.obvolor.CALVORIX.MainFrame.Global.LoginInfo.UserID);

				// The uniqueness query runs before the emptiness test, so a blank name or command
				// is reported only when no entry with that name is found.
				if(blnIsNameExists==true)
				{
					MessageBox.Show("显示名称已存在，请重新输入！");
					txt_ExtProcessName.Focus();
				}
				else if (txt_ExtProcessName.TextLength > 0 && txt_ExtProcessStart.TextLength > 0)
				{
					//保存外挂设置到数据库
					extmgr.InsertExtProcess(txt_ExtProcessName.Text,txt_ExtProcessStart.Text,param,com.obvolor.CALVORIX.MainFrame.Global.LoginInfo.UserID,conseal);
					ListViewItem itm;
					string[]  subItms;
					subItms=new string[3];
					subItms[0]=txt_ExtProcessName.Text;
					subItms[1]=txt_ExtProcessStart.Text;
					// Takes the box text, so a masked entry shows asterisks in the list, the same
					// way ExtProcessForm shows concealed parameters on load.
					subItms[2]=txt_ExtProcessParam.Text;
					itm=new ListViewItem(subItms);
					form.lsv_ExtProcess.Items.Add( itm);

					this.Close();
				}
				else
				{
					MessageBox.Show("请输入的显示名称和启动命令！");
					txt_ExtProcessName.Focus();
				}
			}
			catch(com.obvolor.CALVORIX.CalvorixCommon.CalvorixException calvorixEx)
			{
				// Only CalvorixException is caught; it is logged and the dialog stays open with
				// its input.
				calvorixEx.Log();
			}
		}


		private void ExtProcessAddForm_Load(object sender, System.EventArgs e)
		{
		
		}

		private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//将选择的文件名给启动命令文本框
			txt_ExtProcessStart.Text=openFileDialog1.FileName;
		}

		private void lkl_Help_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			
			HelpNavigator helpNavigator =HelpNavigator.Topic;  			
			try
			{
				// Opens the help file in the help folder under the application base directory at a
				// fixed topic; any exception shows a message instead.
				Help.ShowHelp(new Form(),AppDomain.CurrentDomain.SetupInformation.ApplicationBase+"\\help\\HelpCALVORIX.chm", helpNavigator, "my%20htmlh/C2-6-3.htm");
			}  
			catch  
			{  
				MessageBox.Show("无法打开用户手册","文件打开错误");
			}
		}

		private void btn_Conseal_Click(object sender, System.EventArgs e)
		{
			if(conseal==1)
				return;
			if(this.txt_ExtProcessParam.TextLength>0)
			{

				param=this.txt_ExtProcessParam.Text;
				// Setting the asterisks fires txt_ExtProcessParam_TextChanged, which resets
				// conseal to 0, so conseal must be set to 1 after this line or the mask would be
				// lost.
				this.txt_ExtProcessParam.Text="*****";
				conseal=1;

			}
			else
			{
				MessageBox.Show("请输入参数");
				this.txt_ExtProcessParam.Focus();
				return;
			}
		}

		private void txt_ExtProcessParam_TextChanged(object sender, System.EventArgs e)
		{
			// Any edit, including retyping after masking, returns the flag to 0 so that OK reads
			// the new box text; a value of -1 is left as it is.
			if(conseal!=-1)
			{
				conseal=0;
			}
		}
	}
}
