/*
 * Shows a fixed-size about box with the portal name and the running assembly's version. Its OK
 * button is also the accept button and closes the dialog.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace com.obvolor.CALVORIX.MainFrame.View
{
	/// <summary>
	/// 关于：门户名称和版本
	/// </summary>
	public class AboutForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lbl_Name;
		private System.Windows.Forms.Label lbl_Version;
		private System.Windows.Forms.Button btn_OK;

		public AboutForm()
		{
			InitializeComponent();
			this.lbl_Version.Text = "版本 " + Assembly.GetExecutingAssembly().GetName().Version;
		}

		private void InitializeComponent()
		{
			this.lbl_Name = new System.Windows.Forms.Label();
			this.lbl_Version = new System.Windows.Forms.Label();
			this.btn_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbl_Name
			// 
			this.lbl_Name.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
			this.lbl_Name.Location = new System.Drawing.Point(16, 20);
			this.lbl_Name.Name = "lbl_Name";
			this.lbl_Name.Size = new System.Drawing.Size(280, 24);
			this.lbl_Name.Text = "CALVORIX 统一门户";
			// 
			// lbl_Version
			// 
			this.lbl_Version.Location = new System.Drawing.Point(16, 56);
			this.lbl_Version.Name = "lbl_Version";
			this.lbl_Version.Size = new System.Drawing.Size(280, 20);
			// 
			// btn_OK
			// 
			this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_OK.Location = new System.Drawing.Point(220, 92);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(76, 24);
			this.btn_OK.Text = "确定(&O)";
			// 
			// AboutForm
			// 
			this.AcceptButton = this.btn_OK;
			this.ClientSize = new System.Drawing.Size(312, 128);
			this.Controls.Add(this.lbl_Name);
			this.Controls.Add(this.lbl_Version);
			this.Controls.Add(this.btn_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "关于";
			this.ResumeLayout(false);
		}
	}
}
