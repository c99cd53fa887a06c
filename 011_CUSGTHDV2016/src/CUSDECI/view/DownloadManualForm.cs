/*
 * Lets the user fetch a manual by number and trade code, replace the local copy with it, and view,
 * reload or delete that local copy. Every button goes through the Parameter property, which asks
 * m_objPara for the parameter manager on each use, so Init must run before any button is pressed.
 * ShowManual is the shared refresh: it clears the list, the list's Tag and the header label, then
 * refills them from QueryMnlRec. The list's Tag carries the shown manual number from ShowManual to
 * the OK handler, which copies it into ManualID.
 */
using System;
using System.Data;
using System.Windows.Forms;

using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;

namespace com.obvolor.cusdeci.view
{
	/// <summary>
	/// DownloadManualForm 手册下载窗口（NewListForm 的“手册下载”与数据菜单打开它）：
	/// 下载经参数管理 GetMnlHead（经 ContractDownService，手册号符合数据中心的下载模式时经 DCAProxyService 的 getEmsDownLoad），
	/// 由 InsertMnlRec 存入手册表 MNL_HD、MNL_IN、MNL_EX（先删除本地同号手册）；查询（QueryMnlRec）、删除（DelMnlRec）本地手册。
	/// 确定后 ManualID 为所显示手册的编号。
	/// </summary>
	public class DownloadManualForm : System.Windows.Forms.Form
	{
		private IInitParameter m_objPara;
		/// <summary>
		/// Stays empty until OK is pressed while a manual is shown; pressing OK with nothing shown
		/// keeps the earlier value.
		/// </summary>
		private string m_strManualID = "";
		private System.Windows.Forms.Label lbl_ManualNo;
		private System.Windows.Forms.TextBox txt_ManualNo;
		private System.Windows.Forms.Label lbl_TradeCo;
		private System.Windows.Forms.TextBox txt_TradeCo;
		private System.Windows.Forms.Label lbl_Head;
		private System.Windows.Forms.ListView lsv_Items;
		private System.Windows.Forms.Button btn_Download;
		private System.Windows.Forms.Button btn_Query;
		private System.Windows.Forms.Button btn_Delete;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;

		public DownloadManualForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lbl_ManualNo = new System.Windows.Forms.Label();
			this.txt_ManualNo = new System.Windows.Forms.TextBox();
			this.lbl_TradeCo = new System.Windows.Forms.Label();
			this.txt_TradeCo = new System.Windows.Forms.TextBox();
			this.lbl_Head = new System.Windows.Forms.Label();
			this.lsv_Items = new System.Windows.Forms.ListView();
			this.btn_Download = new System.Windows.Forms.Button();
			this.btn_Query = new System.Windows.Forms.Button();
			this.btn_Delete = new System.Windows.Forms.Button();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lbl_ManualNo.Location = new System.Drawing.Point(8, 12);
			this.lbl_ManualNo.Name = "lbl_ManualNo";
			this.lbl_ManualNo.Size = new System.Drawing.Size(90, 20);
			this.lbl_ManualNo.Text = "帐册/手册号：";
			this.txt_ManualNo.Location = new System.Drawing.Point(100, 10);
			this.txt_ManualNo.MaxLength = 12;
			this.txt_ManualNo.Name = "txt_ManualNo";
			this.txt_ManualNo.Size = new System.Drawing.Size(120, 21);
			this.lbl_TradeCo.Location = new System.Drawing.Point(232, 12);
			this.lbl_TradeCo.Name = "lbl_TradeCo";
			this.lbl_TradeCo.Size = new System.Drawing.Size(90, 20);
			this.lbl_TradeCo.Text = "经营单位编码：";
			this.txt_TradeCo.Location = new System.Drawing.Point(324, 10);
			this.txt_TradeCo.MaxLength = 10;
			this.txt_TradeCo.Name = "txt_TradeCo";
			this.txt_TradeCo.Size = new System.Drawing.Size(100, 21);
			this.lbl_Head.Location = new System.Drawing.Point(8, 40);
			this.lbl_Head.Name = "lbl_Head";
			this.lbl_Head.Size = new System.Drawing.Size(560, 20);
			this.lsv_Items.Columns.Add("类别", 60);
			this.lsv_Items.Columns.Add("序号", 50);
			this.lsv_Items.Columns.Add("商品编码", 90);
			this.lsv_Items.Columns.Add("商品名称", 150);
			this.lsv_Items.Columns.Add("规格型号", 90);
			this.lsv_Items.Columns.Add("批准数量", 80);
			this.lsv_Items.FullRowSelect = true;
			this.lsv_Items.GridLines = true;
			this.lsv_Items.Location = new System.Drawing.Point(8, 64);
			this.lsv_Items.Name = "lsv_Items";
			this.lsv_Items.Size = new System.Drawing.Size(564, 200);
			this.lsv_Items.View = System.Windows.Forms.View.Details;
			this.btn_Download.Location = new System.Drawing.Point(232, 274);
			this.btn_Download.Name = "btn_Download";
			this.btn_Download.Size = new System.Drawing.Size(60, 23);
			this.btn_Download.Text = "下载(&D)";
			this.btn_Download.Click += new System.EventHandler(this.btn_Download_Click);
			this.btn_Query.Location = new System.Drawing.Point(300, 274);
			this.btn_Query.Name = "btn_Query";
			this.btn_Query.Size = new System.Drawing.Size(60, 23);
			this.btn_Query.Text = "查询(&Q)";
			this.btn_Query.Click += new System.EventHandler(this.btn_Query_Click);
			this.btn_Delete.Location = new System.Drawing.Point(368, 274);
			this.btn_Delete.Name = "btn_Delete";
			this.btn_Delete.Size = new System.Drawing.Size(60, 23);
			this.btn_Delete.Text = "删除(&R)";
			this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
			this.btn_OK.Location = new System.Drawing.Point(444, 274);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(60, 23);
			this.btn_OK.Text = "确定(&O)";
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Location = new System.Drawing.Point(512, 274);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(60, 23);
			this.btn_Cancel.Text = "关闭(&C)";
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(580, 306);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lbl_ManualNo, this.txt_ManualNo, this.lbl_TradeCo, this.txt_TradeCo, this.lbl_Head, this.lsv_Items,
				this.btn_Download, this.btn_Query, this.btn_Delete, this.btn_OK, this.btn_Cancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DownloadManualForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "手册下载";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// 设置初始化参数
		/// </summary>
		public void Init(IInitParameter Para)
		{
			m_objPara = Para;
		}

		/// <summary>
		/// 下载的手册编号
		/// </summary>
		public string ManualID
		{
			get
			{
				return m_strManualID;
			}
		}

		private IParameterManager Parameter
		{
			// Resolved anew on every access, not cached; if Init was never called, m_objPara is
			// null and the first button click throws a NullReferenceException.
			get { return m_objPara.SystemService.GetBusinessHandler().GetParameterManager(); }
		}

		/// <summary>
		/// 下载手册并存入本地手册表
		/// </summary>
		private void btn_Download_Click(object sender, System.EventArgs e)
		{
			string strManualNo = this.txt_ManualNo.Text.Trim();
			try
			{
				object[] objMnl = Parameter.GetMnlHead(strManualNo, this.txt_TradeCo.Text.Trim());
				// Runs only after GetMnlHead has returned, so a failed fetch leaves the local
				// manual untouched; the old rows go before the new ones are inserted under the
				// same number.
				Parameter.DelMnlRec(strManualNo);
				// The fetched array is read as head, import items and export items at indexes 0, 1
				// and 2; any other layout fails a cast, and the catch below shows the error.
				Parameter.InsertMnlRec((Mnl_Hd_Rec)objMnl[0], (Mnl_Im_Rec[])objMnl[1], (Mnl_Ex_Rec[])objMnl[2]);
				// Redisplays from the local tables, not from objMnl, so the list shows what
				// InsertMnlRec actually stored.
				ShowManual(strManualNo);
				MessageBox.Show(this, "手册 " + strManualNo + " 下载成功！", "提醒您");
			}
			catch (Exception ex)
			{
				// Reached by a failure in any step above, including one in InsertMnlRec after
				// DelMnlRec has already run.
				MessageBox.Show(this, "手册下载失败：" + ex.Message, "提醒您");
			}
		}

		private void btn_Query_Click(object sender, System.EventArgs e)
		{
			// ShowManual returns false only when QueryMnlRec gives null; the list and header are
			// cleared in both cases.
			if (!ShowManual(this.txt_ManualNo.Text.Trim()))
			{
				MessageBox.Show(this, "本地没有手册 " + this.txt_ManualNo.Text.Trim() + "，请先下载！", "提醒您");
			}
		}

		private void btn_Delete_Click(object sender, System.EventArgs e)
		{
			// Exceptions here are not caught in this handler; after deleting, ShowManual refreshes
			// the view from what QueryMnlRec still returns.
			Parameter.DelMnlRec(this.txt_ManualNo.Text.Trim());
			ShowManual(this.txt_ManualNo.Text.Trim());
		}

		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			// Tag is null when ShowManual found nothing, so OK then closes without changing
			// ManualID.
			if (this.lsv_Items.Tag != null)
			{
				m_strManualID = this.lsv_Items.Tag.ToString();
			}
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// 显示本地手册（表头、料件、成品）；没有时清空并返回 false
		/// </summary>
		private bool ShowManual(string strManualNo)
		{
			this.lsv_Items.Items.Clear();
			// Reset before the query so a failed lookup leaves no stale number for the OK handler.
			this.lsv_Items.Tag = null;
			this.lbl_Head.Text = "";
			DataSet ds = Parameter.QueryMnlRec(strManualNo);
			if (ds == null)
			{
				return false;
			}
			// A non-null DataSet is taken to hold at least one MNL_HD row; only the first row is
			// shown.
			DataRow head = ds.Tables["MNL_HD"].Rows[0];
			this.lbl_Head.Text = "手册号：" + head["Wmanual_no"] + "  经营单位：" + head["Wtrade_co"] + " " + head["Wtrade_name"];
			// Stores the number read from MNL_HD, not the typed text, so ManualID is what the
			// local tables hold.
			this.lsv_Items.Tag = head["Wmanual_no"];
			foreach (DataRow row in ds.Tables["MNL_IN"].Rows)
			{
				// Fills the six list columns in header order; import items, tagged 料件, come before
				// the export items (成品) added below.
				this.lsv_Items.Items.Add(new ListViewItem(new string[] { "料件", row["Icontr_item"].ToString(), row["Icode_t"].ToString(), row["Ig_name"].ToString(), row["Ig_model"].ToString(), row["Iappr_qty"].ToString() }));
			}
			foreach (DataRow row in ds.Tables["MNL_EX"].Rows)
			{
				this.lsv_Items.Items.Add(new ListViewItem(new string[] { "成品", row["Econtr_item"].ToString(), row["Ecode_t"].ToString(), row["Eg_name"].ToString(), row["Eg_model"].ToString(), row["Eappr_qty"].ToString() }));
			}
			return true;
		}
	}
}
