/*
 * Shows the stored registration details of one user. Init walks the system options' UsersInfo
 * entries in order, deserializes each value as a CfsUser and fills the label from the first entry
 * whose userName equals the given name, so later duplicates are ignored; with no match only the
 * name is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using com.obvolor.cusdeci.common.config;
using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.UserService;

namespace com.obvolor.cusdeci.view
{
	/// <summary>
	/// DetailInfoForm 注册成功后显示的用户详细信息（本机用户配置 UsersInfo 中该用户的注册信息）。
	/// </summary>
	public class DetailInfoForm : System.Windows.Forms.Form
	{
		private IInitParameter m_objPara;
		private System.Windows.Forms.Label lbl_Info;
		private System.Windows.Forms.Button btn_OK;

		public DetailInfoForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lbl_Info = new System.Windows.Forms.Label();
			this.btn_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbl_Info
			// 
			this.lbl_Info.Location = new System.Drawing.Point(12, 12);
			this.lbl_Info.Name = "lbl_Info";
			this.lbl_Info.Size = new System.Drawing.Size(300, 120);
			this.lbl_Info.TabIndex = 0;
			// 
			// btn_OK
			// 
			this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_OK.Location = new System.Drawing.Point(237, 140);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(75, 23);
			this.btn_OK.TabIndex = 1;
			this.btn_OK.Text = "确定";
			// 
			// DetailInfoForm
			// 
			this.AcceptButton = this.btn_OK;
			this.ClientSize = new System.Drawing.Size(324, 175);
			this.Controls.Add(this.lbl_Info);
			this.Controls.Add(this.btn_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DetailInfoForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "用户详细信息";
			this.ResumeLayout(false);
		}

		/// <param name="Para">初始化参数</param>
		/// <param name="UserName">注册的用户名</param>
		public void Init(IInitParameter Para, string UserName)
		{
			m_objPara = Para;
			foreach (ConfigItem item in m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().UsersInfo)
			{
				// The as cast turns a result of another type into null, and such entries are
				// skipped.
				CfsUser user = SerializeDeseralizeManager.Deserialize(item.ConfigValue, typeof(CfsUser)) as CfsUser;
				if (user != null && user.userName == UserName)
				{
					this.lbl_Info.Text = "用户名：" + user.userName + "\n"
						+ "身份证号：" + user.personalId + "\n"
						+ "帐号：" + user.accounts + "\n"
						+ "用户类型：" + (user.category == null ? "" : user.category.categoryName) + "\n"
						+ "有效期至：" + user.empiredDate.ToString("yyyy-MM-dd") + "\n"
						+ "备注：" + user.memo;
					return;
				}
			}
			this.lbl_Info.Text = "用户名：" + UserName;
		}
	}
}
