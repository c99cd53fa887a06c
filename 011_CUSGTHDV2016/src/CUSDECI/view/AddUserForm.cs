/*
 * Collects a new local user's name, password, ID number, account, expiry date and remark, and on
 * OK hands them to the user manager reached through the parameter object given to Init. Init must
 * run before OK is pressed, because the click handler dereferences that object. Checks stop at the
 * first failure with a message and focus on the offending box, and only a successful add closes
 * the dialog with OK; Cancel closes through the button's preset result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using com.obvolor.cusdeci.common.interfacedefination;

namespace com.obvolor.cusdeci.view
{
	/// <summary>
	/// AddUserForm 增加本机用户（报关单正式版由 Admin 登录时代替网上注册）：
	/// 用户名、密码、身份证号、帐号、有效期和备注写入用户表。
	/// </summary>
	public class AddUserForm : System.Windows.Forms.Form
	{
		private IInitParameter m_objPara;
		private System.Windows.Forms.Label lbl_UserName;
		private System.Windows.Forms.TextBox tbc_UserName;
		private System.Windows.Forms.Label lbl_PassWord;
		private System.Windows.Forms.TextBox tbc_PassWord;
		private System.Windows.Forms.Label lbl_PassWord2;
		private System.Windows.Forms.TextBox tbc_PassWord2;
		private System.Windows.Forms.Label lbl_IDCard;
		private System.Windows.Forms.TextBox tbc_IDCard;
		private System.Windows.Forms.Label lbl_Account;
		private System.Windows.Forms.TextBox tbc_Account;
		private System.Windows.Forms.Label lbl_ValidTime;
		private System.Windows.Forms.DateTimePicker dtp_ValidTime;
		private System.Windows.Forms.Label lbl_Remark;
		private System.Windows.Forms.TextBox tbc_Remark;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;

		public AddUserForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lbl_UserName = new System.Windows.Forms.Label();
			this.tbc_UserName = new System.Windows.Forms.TextBox();
			this.lbl_PassWord = new System.Windows.Forms.Label();
			this.tbc_PassWord = new System.Windows.Forms.TextBox();
			this.lbl_PassWord2 = new System.Windows.Forms.Label();
			this.tbc_PassWord2 = new System.Windows.Forms.TextBox();
			this.lbl_IDCard = new System.Windows.Forms.Label();
			this.tbc_IDCard = new System.Windows.Forms.TextBox();
			this.lbl_Account = new System.Windows.Forms.Label();
			this.tbc_Account = new System.Windows.Forms.TextBox();
			this.lbl_ValidTime = new System.Windows.Forms.Label();
			this.dtp_ValidTime = new System.Windows.Forms.DateTimePicker();
			this.lbl_Remark = new System.Windows.Forms.Label();
			this.tbc_Remark = new System.Windows.Forms.TextBox();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// 标签
			// 
			this.lbl_UserName.Location = new System.Drawing.Point(12, 14);
			this.lbl_UserName.Size = new System.Drawing.Size(80, 20);
			this.lbl_UserName.Text = "用户名：";
			this.lbl_PassWord.Location = new System.Drawing.Point(12, 42);
			this.lbl_PassWord.Size = new System.Drawing.Size(80, 20);
			this.lbl_PassWord.Text = "密码：";
			this.lbl_PassWord2.Location = new System.Drawing.Point(12, 70);
			this.lbl_PassWord2.Size = new System.Drawing.Size(80, 20);
			this.lbl_PassWord2.Text = "确认密码：";
			this.lbl_IDCard.Location = new System.Drawing.Point(12, 98);
			this.lbl_IDCard.Size = new System.Drawing.Size(80, 20);
			this.lbl_IDCard.Text = "身份证号：";
			this.lbl_Account.Location = new System.Drawing.Point(12, 126);
			this.lbl_Account.Size = new System.Drawing.Size(80, 20);
			this.lbl_Account.Text = "帐号：";
			this.lbl_ValidTime.Location = new System.Drawing.Point(12, 154);
			this.lbl_ValidTime.Size = new System.Drawing.Size(80, 20);
			this.lbl_ValidTime.Text = "有效期至：";
			this.lbl_Remark.Location = new System.Drawing.Point(12, 182);
			this.lbl_Remark.Size = new System.Drawing.Size(80, 20);
			this.lbl_Remark.Text = "备注：";
			// 
			// 输入框
			// 
			this.tbc_UserName.Location = new System.Drawing.Point(100, 12);
			this.tbc_UserName.Name = "tbc_UserName";
			this.tbc_UserName.Size = new System.Drawing.Size(180, 21);
			this.tbc_UserName.TabIndex = 0;
			this.tbc_PassWord.Location = new System.Drawing.Point(100, 40);
			this.tbc_PassWord.Name = "tbc_PassWord";
			this.tbc_PassWord.PasswordChar = '*';
			this.tbc_PassWord.Size = new System.Drawing.Size(180, 21);
			this.tbc_PassWord.TabIndex = 1;
			this.tbc_PassWord2.Location = new System.Drawing.Point(100, 68);
			this.tbc_PassWord2.Name = "tbc_PassWord2";
			this.tbc_PassWord2.PasswordChar = '*';
			this.tbc_PassWord2.Size = new System.Drawing.Size(180, 21);
			this.tbc_PassWord2.TabIndex = 2;
			this.tbc_IDCard.Location = new System.Drawing.Point(100, 96);
			this.tbc_IDCard.Name = "tbc_IDCard";
			this.tbc_IDCard.Size = new System.Drawing.Size(180, 21);
			this.tbc_IDCard.TabIndex = 3;
			this.tbc_Account.Location = new System.Drawing.Point(100, 124);
			this.tbc_Account.Name = "tbc_Account";
			this.tbc_Account.Size = new System.Drawing.Size(180, 21);
			this.tbc_Account.TabIndex = 4;
			this.dtp_ValidTime.Location = new System.Drawing.Point(100, 152);
			this.dtp_ValidTime.Name = "dtp_ValidTime";
			this.dtp_ValidTime.Size = new System.Drawing.Size(180, 21);
			this.dtp_ValidTime.TabIndex = 5;
			this.tbc_Remark.Location = new System.Drawing.Point(100, 180);
			this.tbc_Remark.Name = "tbc_Remark";
			this.tbc_Remark.Size = new System.Drawing.Size(180, 21);
			this.tbc_Remark.TabIndex = 6;
			// 
			// btn_OK
			// 
			this.btn_OK.Location = new System.Drawing.Point(124, 214);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(75, 23);
			this.btn_OK.TabIndex = 7;
			this.btn_OK.Text = "确定";
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Location = new System.Drawing.Point(205, 214);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_Cancel.TabIndex = 8;
			this.btn_Cancel.Text = "取消";
			// 
			// AddUserForm
			// 
			this.AcceptButton = this.btn_OK;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(292, 249);
			this.Controls.Add(this.lbl_UserName);
			this.Controls.Add(this.tbc_UserName);
			this.Controls.Add(this.lbl_PassWord);
			this.Controls.Add(this.tbc_PassWord);
			this.Controls.Add(this.lbl_PassWord2);
			this.Controls.Add(this.tbc_PassWord2);
			this.Controls.Add(this.lbl_IDCard);
			this.Controls.Add(this.tbc_IDCard);
			this.Controls.Add(this.lbl_Account);
			this.Controls.Add(this.tbc_Account);
			this.Controls.Add(this.lbl_ValidTime);
			this.Controls.Add(this.dtp_ValidTime);
			this.Controls.Add(this.lbl_Remark);
			this.Controls.Add(this.tbc_Remark);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.btn_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddUserForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "增加用户";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public void Init(IInitParameter Para)
		{
			m_objPara = Para;
		}

		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			// A blank or whitespace-only name is rejected; the trimmed name is what gets stored.
			if (this.tbc_UserName.Text.Trim() == "")
			{
				MessageBox.Show("请输入用户名", "提醒您");
				this.tbc_UserName.Select();
				return;
			}
			// Exact, untrimmed comparison, so two empty boxes pass.
			if (this.tbc_PassWord.Text != this.tbc_PassWord2.Text)
			{
				MessageBox.Show("两次输入的密码不一致", "提醒您");
				this.tbc_PassWord2.Select();
				return;
			}
			// The expiry goes as a date-only string, and the constant 1 and empty string are
			// passed as they stand.
			if (!m_objPara.SystemService.GetBusinessHandler().GetUserManager().GetUserManage().UserAdd(
				this.tbc_UserName.Text.Trim(),
				this.tbc_IDCard.Text.Trim(),
				this.tbc_Account.Text.Trim(),
				1,
				this.dtp_ValidTime.Value.ToString("yyyy-MM-dd"),
				this.tbc_Remark.Text.Trim(),
				"",
				this.tbc_PassWord.Text))
			{
				MessageBox.Show("增加用户失败", "提醒您");
				return;
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
