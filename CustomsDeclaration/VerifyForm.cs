/*
 * Shows one check run and reports the user's choice back to the caller. The constructors call
 * InitializeComponent before Fill, because Fill writes into lv_Error. Fill also sets
 * m_bFieldError, so the SaveSelect setter must be used after construction: it reads that flag to
 * enable or disable saving. After the dialog closes, the caller reads saveFlag, SaveSelect,
 * ErrName and ErrPost.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace com.obvolor.cusdeci.Controls.CustomsDeclaration
{
	/// <summary>
	/// 校验结果窗口（NewListForm 的校验、保存使用）：列出栏目校验（CustomsDeclaration.CheckValid）、
	/// 逻辑校验（CheckLogical）的错误与许可证提示（CheckLicense）。
	/// 保存时，栏目全部合法才可保存：saveFlag 为 1（保存并生成报文）或 -1（只保存），否则为 0；
	/// 双击一条错误则记下其控件与位置（ErrName、ErrPost）并关闭窗口，由调用者定位。
	/// </summary>
	public class VerifyForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// 保存的选择：1 保存并生成报文，0 只保存；为空时只校验不保存
		/// </summary>
		private string m_strSaveSelect = "";
		/// <summary>
		/// Both stay empty until a row is double-clicked or the return button picks the first row.
		/// </summary>
		private string m_strErrName = "";
		private string m_strErrPost = "";
		private string m_strStartPath = "";
		private bool m_bIsUpdate = false;
		private bool m_bIsKS = false;
		/// <summary>
		/// Set when CheckValid holds at least one row. Field errors block saving; logical errors do
		/// not.
		/// </summary>
		private bool m_bFieldError = false;

		/// <summary>
		/// 保存标志：1 保存并生成报文，-1 只保存，0 不保存（须修正）
		/// </summary>
		public int saveFlag = 0;

		private System.Windows.Forms.ListView lv_Error;
		private System.Windows.Forms.ColumnHeader col_Item;
		private System.Windows.Forms.ColumnHeader col_Error;
		private System.Windows.Forms.ColumnHeader col_Post;
		private System.Windows.Forms.TextBox txt_License;
		private System.Windows.Forms.Label lbl_License;
		private System.Windows.Forms.RadioButton rb_SaveSend;
		private System.Windows.Forms.RadioButton rb_SaveOnly;
		private System.Windows.Forms.Button btn_Save;
		private System.Windows.Forms.Button btn_Close;
		private System.Windows.Forms.LinkLabel lnk_Help;

		/// <summary>
		/// 校验
		/// </summary>
		/// <param name="CheckValid">栏目校验的错误</param>
		/// <param name="License">许可证提示</param>
		/// <param name="Logical">逻辑校验的错误</param>
		/// <param name="StartPath">插件目录</param>
		public VerifyForm(ArrayList CheckValid, string License, ArrayList Logical, string StartPath)
		{
			InitializeComponent();
			m_strStartPath = StartPath;
			Fill(CheckValid, License, Logical);
		}

		/// <summary>
		/// 校验并保存
		/// </summary>
		/// <param name="IsUpdate">是否修改已保存的单证</param>
		/// <param name="IsKS">是否快速申报版</param>
		public VerifyForm(ArrayList CheckValid, string License, ArrayList Logical, bool IsUpdate, string StartPath, bool IsKS)
			: this(CheckValid, License, Logical, StartPath)
		{
			m_bIsUpdate = IsUpdate;
			m_bIsKS = IsKS;
			// Replaces the default caption that InitializeComponent set.
			this.Text = IsUpdate ? "校验并保存修改的单证" : "校验并保存单证";
		}

		private void InitializeComponent()
		{
			this.lv_Error = new System.Windows.Forms.ListView();
			this.col_Item = new System.Windows.Forms.ColumnHeader();
			this.col_Error = new System.Windows.Forms.ColumnHeader();
			this.col_Post = new System.Windows.Forms.ColumnHeader();
			this.lbl_License = new System.Windows.Forms.Label();
			this.txt_License = new System.Windows.Forms.TextBox();
			this.rb_SaveSend = new System.Windows.Forms.RadioButton();
			this.rb_SaveOnly = new System.Windows.Forms.RadioButton();
			this.btn_Save = new System.Windows.Forms.Button();
			this.btn_Close = new System.Windows.Forms.Button();
			this.lnk_Help = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// lv_Error
			// 
			this.lv_Error.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.col_Item, this.col_Error, this.col_Post });
			this.lv_Error.FullRowSelect = true;
			this.lv_Error.Location = new System.Drawing.Point(8, 8);
			this.lv_Error.MultiSelect = false;
			this.lv_Error.Name = "lv_Error";
			this.lv_Error.Size = new System.Drawing.Size(520, 220);
			this.lv_Error.TabIndex = 0;
			this.lv_Error.View = System.Windows.Forms.View.Details;
			this.lv_Error.DoubleClick += new System.EventHandler(this.lv_Error_DoubleClick);
			this.col_Item.Text = "栏目";
			this.col_Item.Width = 100;
			this.col_Error.Text = "错误信息";
			this.col_Error.Width = 320;
			this.col_Post.Text = "位置";
			this.col_Post.Width = 80;
			// 
			// lbl_License / txt_License
			// 
			this.lbl_License.Location = new System.Drawing.Point(8, 236);
			this.lbl_License.Name = "lbl_License";
			this.lbl_License.Size = new System.Drawing.Size(80, 20);
			this.lbl_License.Text = "许可证：";
			this.txt_License.Location = new System.Drawing.Point(88, 234);
			this.txt_License.Multiline = true;
			this.txt_License.Name = "txt_License";
			this.txt_License.ReadOnly = true;
			this.txt_License.Size = new System.Drawing.Size(440, 40);
			this.txt_License.TabIndex = 1;
			// 
			// rb_SaveSend / rb_SaveOnly
			// 
			this.rb_SaveSend.Location = new System.Drawing.Point(8, 282);
			this.rb_SaveSend.Name = "rb_SaveSend";
			this.rb_SaveSend.Size = new System.Drawing.Size(130, 20);
			this.rb_SaveSend.Text = "保存并生成报文";
			this.rb_SaveOnly.Location = new System.Drawing.Point(140, 282);
			this.rb_SaveOnly.Name = "rb_SaveOnly";
			this.rb_SaveOnly.Size = new System.Drawing.Size(100, 20);
			this.rb_SaveOnly.Text = "只保存";
			// 
			// btn_Save
			// 
			this.btn_Save.Location = new System.Drawing.Point(356, 280);
			this.btn_Save.Name = "btn_Save";
			this.btn_Save.Size = new System.Drawing.Size(84, 23);
			this.btn_Save.TabIndex = 2;
			this.btn_Save.Text = "保存(&S)";
			this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
			// 
			// btn_Close
			// 
			this.btn_Close.Location = new System.Drawing.Point(444, 280);
			this.btn_Close.Name = "btn_Close";
			this.btn_Close.Size = new System.Drawing.Size(84, 23);
			this.btn_Close.TabIndex = 3;
			this.btn_Close.Text = "返回(&R)";
			this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// lnk_Help
			// 
			this.lnk_Help.Location = new System.Drawing.Point(284, 284);
			this.lnk_Help.Name = "lnk_Help";
			this.lnk_Help.Size = new System.Drawing.Size(60, 16);
			this.lnk_Help.Text = "帮助(&H)";
			this.lnk_Help.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_Help_LinkClicked);
			// 
			// VerifyForm
			// 
			this.AcceptButton = this.btn_Save;
			this.CancelButton = this.btn_Close;
			this.ClientSize = new System.Drawing.Size(536, 312);
			this.Controls.Add(this.lv_Error);
			this.Controls.Add(this.lbl_License);
			this.Controls.Add(this.txt_License);
			this.Controls.Add(this.rb_SaveSend);
			this.Controls.Add(this.rb_SaveOnly);
			this.Controls.Add(this.lnk_Help);
			this.Controls.Add(this.btn_Save);
			this.Controls.Add(this.btn_Close);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VerifyForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "校验结果";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// 列出错误：栏目校验（栏目、错误信息、位置、控件名），逻辑校验（位置、编号、错误信息）
		/// </summary>
		private void Fill(ArrayList CheckValid, string License, ArrayList Logical)
		{
			if (CheckValid != null)
			{
				// Each row is added as it stands, so it must already carry four subitems: column,
				// message, position and control name. The control name in subitem 3 is what
				// ErrName later returns.
				foreach (ListViewItem item in CheckValid)
				{
					lv_Error.Items.Add(item);
					m_bFieldError = true;
				}
			}
			if (Logical != null)
			{
				foreach (ListViewItem item in Logical)
				{
					// Logical rows arrive as position, number, message and are reordered into the
					// field-row layout with an empty control name. For example, {"表头","3","msg"}
					// becomes {"逻辑校验3","msg","表头",""}.
					ListViewItem objItem = new ListViewItem(new string[] { "逻辑校验" + item.SubItems[1].Text, item.SubItems[2].Text, item.SubItems[0].Text, "" });
					lv_Error.Items.Add(objItem);
				}
			}
			// Bare line feeds become CR-LF so the multiline TextBox shows the line breaks.
			txt_License.Text = License == null ? "" : License.Trim().Replace("\n", "\r\n");
			if (lv_Error.Items.Count == 0)
			{
				// The placeholder row has an empty control name, so returning from it gives an
				// empty ErrName.
				lv_Error.Items.Add(new ListViewItem(new string[] { "", "校验通过", "", "" }));
			}
		}

		/// <summary>
		/// 保存的选择（1 保存并生成报文，0 只保存）；空为只校验
		/// </summary>
		public string SaveSelect
		{
			get
			{
				return m_strSaveSelect;
			}
			set
			{
				// Null counts as empty. Any value other than "1", including empty, checks
				// rb_SaveOnly.
				m_strSaveSelect = value == null ? "" : value;
				bool bSave = m_strSaveSelect.Length > 0;
				rb_SaveSend.Visible = rb_SaveOnly.Visible = btn_Save.Visible = bSave;
				rb_SaveSend.Checked = m_strSaveSelect == "1";
				rb_SaveOnly.Checked = m_strSaveSelect != "1";
				// Disabled only when there are field errors, regardless of logical errors.
				btn_Save.Enabled = !m_bFieldError;
				btn_Close.Text = bSave ? "返回(&R)" : "关闭(&C)";
			}
		}

		/// <summary>
		/// 选中的错误所在的控件名
		/// </summary>
		public string ErrName
		{
			get
			{
				return m_strErrName;
			}
		}

		/// <summary>
		/// 选中的错误的位置（表头、表体-n…）
		/// </summary>
		public string ErrPost
		{
			get
			{
				return m_strErrPost;
			}
		}

		private void btn_Save_Click(object sender, System.EventArgs e)
		{
			// Field errors still stop the save even if this handler is reached.
			if (m_bFieldError)
			{
				return;
			}
			// Records the choice, so SaveSelect reports "1" or "0" after the form closes.
			m_strSaveSelect = rb_SaveSend.Checked ? "1" : "0";
			saveFlag = rb_SaveSend.Checked ? 1 : -1;
			this.Close();
		}

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			saveFlag = 0;
			// When no row was double-clicked, the first row becomes the error to locate; the count
			// check skips rows without a control-name subitem.
			if (m_strErrName.Length == 0 && lv_Error.Items.Count > 0 && lv_Error.Items[0].SubItems.Count > 3)
			{
				//返回修改时定位到第一个错误
				m_strErrName = lv_Error.Items[0].SubItems[3].Text;
				m_strErrPost = lv_Error.Items[0].SubItems[2].Text;
			}
			this.Close();
		}

		private void lv_Error_DoubleClick(object sender, System.EventArgs e)
		{
			// Rows with fewer than four subitems cannot be located and are ignored.
			if (lv_Error.SelectedItems.Count == 0 || lv_Error.SelectedItems[0].SubItems.Count < 4)
			{
				return;
			}
			m_strErrName = lv_Error.SelectedItems[0].SubItems[3].Text;
			m_strErrPost = lv_Error.SelectedItems[0].SubItems[2].Text;
			saveFlag = 0;
			this.Close();
		}

		private void lnk_Help_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Opens the check topic of the CHM manual in the help folder under the plugin
				// folder. Any exception shows a message instead.
				Help.ShowHelp(this, m_strStartPath + "\\help\\HelpCUSDECI.chm", HelpNavigator.Topic, "PortHelp/htmls/校验.htm");
			}
			catch
			{
				MessageBox.Show("无法打开用户手册", "文件打开错误");
			}
		}
	}
}
