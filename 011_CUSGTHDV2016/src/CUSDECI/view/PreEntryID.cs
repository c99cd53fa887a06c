/*
 * Modal dialog that asks for an entry number of at most 18 characters. The caller fills
 * lbl_CheckInfo before showing it and reads textBox1 itself after OK or Enter; Esc gives Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.obvolor.cusdeci.view
{
	/// <summary>
	/// PreEntryID 输入报关单预录入编号的对话框（导入企普报文时使用）：
	/// 调用者在 lbl_CheckInfo 中写提示，确定后从 textBox1 取输入的编号。
	/// </summary>
	public class PreEntryID : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Label lbl_CheckInfo;
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;

		public PreEntryID()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lbl_CheckInfo = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbl_CheckInfo
			// 
			this.lbl_CheckInfo.Location = new System.Drawing.Point(12, 12);
			this.lbl_CheckInfo.Name = "lbl_CheckInfo";
			this.lbl_CheckInfo.Size = new System.Drawing.Size(320, 48);
			this.lbl_CheckInfo.TabIndex = 0;
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(12, 66);
			this.textBox1.MaxLength = 18;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(320, 21);
			this.textBox1.TabIndex = 1;
			// 
			// btn_OK
			// 
			this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_OK.Location = new System.Drawing.Point(176, 98);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(75, 23);
			this.btn_OK.TabIndex = 2;
			this.btn_OK.Text = "确定";
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Location = new System.Drawing.Point(257, 98);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_Cancel.TabIndex = 3;
			this.btn_Cancel.Text = "取消";
			// 
			// PreEntryID
			// 
			this.AcceptButton = this.btn_OK;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(344, 133);
			this.Controls.Add(this.lbl_CheckInfo);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.btn_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PreEntryID";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "输入预录入编号";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
