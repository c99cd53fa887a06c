/*
 * Modal prompt for one line of text: the constructor applies title, prompt, length limit and
 * default once InitializeComponent has built the controls, Enter and Esc map to OK and Cancel, and
 * InputInfo reads the box afterwards.
 */
using System;
using System.Windows.Forms;

namespace com.obvolor.cusdeci.view
{
	/// <summary>
	/// InputBox 输入一项文字的对话框（保存单证时输入清单暂存号、报关员号）：
	/// 确定后 DialogResult 为 OK，InputInfo 为输入的文字。
	/// </summary>
	public class InputBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lbl_Prompt;
		private System.Windows.Forms.TextBox txt_Input;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;

		/// <param name="Title">标题</param>
		/// <param name="Prompt">提示</param>
		/// <param name="Default">缺省值</param>
		/// <param name="MaxLength">最大长度</param>
		public InputBox(string Title, string Prompt, string Default, int MaxLength)
		{
			InitializeComponent();
			this.Text = Title;
			this.lbl_Prompt.Text = Prompt;
			// MaxLength limits only what the user types; a longer default assigned on the next
			// line is kept whole.
			this.txt_Input.MaxLength = MaxLength;
			this.txt_Input.Text = Default;
		}

		private void InitializeComponent()
		{
			this.lbl_Prompt = new System.Windows.Forms.Label();
			this.txt_Input = new System.Windows.Forms.TextBox();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lbl_Prompt.Location = new System.Drawing.Point(12, 12);
			this.lbl_Prompt.Name = "lbl_Prompt";
			this.lbl_Prompt.Size = new System.Drawing.Size(300, 20);
			this.txt_Input.Location = new System.Drawing.Point(12, 36);
			this.txt_Input.Name = "txt_Input";
			this.txt_Input.Size = new System.Drawing.Size(300, 21);
			this.txt_Input.TabIndex = 0;
			this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_OK.Location = new System.Drawing.Point(156, 68);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(75, 23);
			this.btn_OK.TabIndex = 1;
			this.btn_OK.Text = "确定";
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Location = new System.Drawing.Point(237, 68);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_Cancel.TabIndex = 2;
			this.btn_Cancel.Text = "取消";
			this.AcceptButton = this.btn_OK;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(324, 101);
			this.Controls.Add(this.lbl_Prompt);
			this.Controls.Add(this.txt_Input);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.btn_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InputBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// 输入的文字
		/// </summary>
		public string InputInfo
		{
			get
			{
				// Returns the text whichever button closed the dialog; callers check DialogResult
				// first.
				return this.txt_Input.Text;
			}
		}
	}
}
