/*
 * Dialog that edits the connection settings held by the system option manager. Init must run
 * before the form is shown, because it stores the parameter object that btn_OK_Click needs again.
 * The OK handler writes every control back and only then sets DialogResult to OK. Cancel or Esc
 * closes the form without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using com.obvolor.cusdeci.common.interfacedefination;

namespace com.obvolor.cusdeci.view
{
	/// <summary>
	/// RegOptForm 用户注册的连接参数：连接方式（拨号/网络）、是否由统一门户拨号、
	/// 拨号的接入号、帐号、密码，以及数据服务器地址（系统参数中的同名项）。
	/// </summary>
	public class RegOptForm : System.Windows.Forms.Form
	{
		private IInitParameter m_objPara;
		private System.Windows.Forms.RadioButton rdo_Dial;
		private System.Windows.Forms.RadioButton rdo_Net;
		private System.Windows.Forms.CheckBox chk_CALVORIXDial;
		private System.Windows.Forms.Label lbl_Number;
		private System.Windows.Forms.TextBox tbc_Number;
		private System.Windows.Forms.Label lbl_UserName;
		private System.Windows.Forms.TextBox tbc_UserName;
		private System.Windows.Forms.Label lbl_PassWord;
		private System.Windows.Forms.TextBox tbc_PassWord;
		private System.Windows.Forms.Label lbl_DataIP;
		private System.Windows.Forms.TextBox tbc_DataIP;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;

		public RegOptForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.rdo_Dial = new System.Windows.Forms.RadioButton();
			this.rdo_Net = new System.Windows.Forms.RadioButton();
			this.chk_CALVORIXDial = new System.Windows.Forms.CheckBox();
			this.lbl_Number = new System.Windows.Forms.Label();
			this.tbc_Number = new System.Windows.Forms.TextBox();
			this.lbl_UserName = new System.Windows.Forms.Label();
			this.tbc_UserName = new System.Windows.Forms.TextBox();
			this.lbl_PassWord = new System.Windows.Forms.Label();
			this.tbc_PassWord = new System.Windows.Forms.TextBox();
			this.lbl_DataIP = new System.Windows.Forms.Label();
			this.tbc_DataIP = new System.Windows.Forms.TextBox();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// rdo_Dial
			// 
			this.rdo_Dial.Location = new System.Drawing.Point(12, 12);
			this.rdo_Dial.Name = "rdo_Dial";
			this.rdo_Dial.Size = new System.Drawing.Size(100, 20);
			this.rdo_Dial.TabIndex = 0;
			this.rdo_Dial.Text = "拨号连接";
			// 
			// rdo_Net
			// 
			this.rdo_Net.Location = new System.Drawing.Point(120, 12);
			this.rdo_Net.Name = "rdo_Net";
			this.rdo_Net.Size = new System.Drawing.Size(100, 20);
			this.rdo_Net.TabIndex = 1;
			this.rdo_Net.Text = "网络连接";
			// 
			// chk_CALVORIXDial
			// 
			this.chk_CALVORIXDial.Location = new System.Drawing.Point(12, 38);
			this.chk_CALVORIXDial.Name = "chk_CALVORIXDial";
			this.chk_CALVORIXDial.Size = new System.Drawing.Size(220, 20);
			this.chk_CALVORIXDial.TabIndex = 2;
			this.chk_CALVORIXDial.Text = "由统一门户拨号";
			// 
			// lbl_Number
			// 
			this.lbl_Number.Location = new System.Drawing.Point(12, 68);
			this.lbl_Number.Name = "lbl_Number";
			this.lbl_Number.Size = new System.Drawing.Size(80, 20);
			this.lbl_Number.Text = "接入号：";
			// 
			// tbc_Number
			// 
			this.tbc_Number.Location = new System.Drawing.Point(100, 66);
			this.tbc_Number.Name = "tbc_Number";
			this.tbc_Number.Size = new System.Drawing.Size(180, 21);
			this.tbc_Number.TabIndex = 3;
			// 
			// lbl_UserName
			// 
			this.lbl_UserName.Location = new System.Drawing.Point(12, 96);
			this.lbl_UserName.Name = "lbl_UserName";
			this.lbl_UserName.Size = new System.Drawing.Size(80, 20);
			this.lbl_UserName.Text = "帐号：";
			// 
			// tbc_UserName
			// 
			this.tbc_UserName.Location = new System.Drawing.Point(100, 94);
			this.tbc_UserName.Name = "tbc_UserName";
			this.tbc_UserName.Size = new System.Drawing.Size(180, 21);
			this.tbc_UserName.TabIndex = 4;
			// 
			// lbl_PassWord
			// 
			this.lbl_PassWord.Location = new System.Drawing.Point(12, 124);
			this.lbl_PassWord.Name = "lbl_PassWord";
			this.lbl_PassWord.Size = new System.Drawing.Size(80, 20);
			this.lbl_PassWord.Text = "密码：";
			// 
			// tbc_PassWord
			// 
			this.tbc_PassWord.Location = new System.Drawing.Point(100, 122);
			this.tbc_PassWord.Name = "tbc_PassWord";
			this.tbc_PassWord.PasswordChar = '*';
			this.tbc_PassWord.Size = new System.Drawing.Size(180, 21);
			this.tbc_PassWord.TabIndex = 5;
			// 
			// lbl_DataIP
			// 
			this.lbl_DataIP.Location = new System.Drawing.Point(12, 152);
			this.lbl_DataIP.Name = "lbl_DataIP";
			this.lbl_DataIP.Size = new System.Drawing.Size(80, 20);
			this.lbl_DataIP.Text = "服务器地址：";
			// 
			// tbc_DataIP
			// 
			this.tbc_DataIP.Location = new System.Drawing.Point(100, 150);
			this.tbc_DataIP.Name = "tbc_DataIP";
			this.tbc_DataIP.Size = new System.Drawing.Size(180, 21);
			this.tbc_DataIP.TabIndex = 6;
			// 
			// btn_OK
			// 
			this.btn_OK.Location = new System.Drawing.Point(124, 186);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(75, 23);
			this.btn_OK.TabIndex = 7;
			this.btn_OK.Text = "确定";
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Location = new System.Drawing.Point(205, 186);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_Cancel.TabIndex = 8;
			this.btn_Cancel.Text = "取消";
			// 
			// RegOptForm
			// 
			this.AcceptButton = this.btn_OK;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(292, 221);
			this.Controls.Add(this.rdo_Dial);
			this.Controls.Add(this.rdo_Net);
			this.Controls.Add(this.chk_CALVORIXDial);
			this.Controls.Add(this.lbl_Number);
			this.Controls.Add(this.tbc_Number);
			this.Controls.Add(this.lbl_UserName);
			this.Controls.Add(this.tbc_UserName);
			this.Controls.Add(this.lbl_PassWord);
			this.Controls.Add(this.tbc_PassWord);
			this.Controls.Add(this.lbl_DataIP);
			this.Controls.Add(this.tbc_DataIP);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.btn_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RegOptForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "注册参数";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// A ConnectType of 0 selects the dial button, and any other value selects the network
		/// button, so exactly one of the two is checked.
		/// </summary>
		public void Init(IInitParameter Para)
		{
			m_objPara = Para;
			IOptionManager objOpt = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager();
			this.rdo_Dial.Checked = objOpt.ConnectType == 0;
			this.rdo_Net.Checked = objOpt.ConnectType != 0;
			this.chk_CALVORIXDial.Checked = objOpt.CALVORIXDial;
			this.tbc_Number.Text = objOpt.ConnectNumber;
			this.tbc_UserName.Text = objOpt.ConnectUserName;
			this.tbc_PassWord.Text = objOpt.ConnectPassWord;
			this.tbc_DataIP.Text = objOpt.DefaultDataIP;
		}

		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			IOptionManager objOpt = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager();
			// Only 0 or 1 is written back, so a loaded value such as 2 comes back as 1 after
			// saving. Text fields are trimmed except the password, which is stored exactly as
			// typed.
			objOpt.ConnectType = this.rdo_Dial.Checked ? 0 : 1;
			objOpt.CALVORIXDial = this.chk_CALVORIXDial.Checked;
			objOpt.ConnectNumber = this.tbc_Number.Text.Trim();
			objOpt.ConnectUserName = this.tbc_UserName.Text.Trim();
			objOpt.ConnectPassWord = this.tbc_PassWord.Text;
			objOpt.DefaultDataIP = this.tbc_DataIP.Text.Trim();
			this.DialogResult = DialogResult.OK;
		}
	}
}
