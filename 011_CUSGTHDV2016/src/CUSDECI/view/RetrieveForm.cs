/*
 * Lists working-store documents of one import/export type whose pre-entry number matches the typed
 * text, and on OK loads the chosen document's message XML. Init stores the parameters and runs the
 * first Query; each Query rebuilds the list from the Form_Head table that QueryWorking returns.
 * The OK handler takes the pre-entry number from the selected row's first cell, fetches the XML by
 * that number, and sets gotit and DialogResult only after LoadXml succeeds.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;

using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;

namespace com.obvolor.cusdeci.view
{
	/// <summary>
	/// RetrieveForm 查找工作库中的单证（NewListForm 的查找）：按单证类型（进出口标志）与预录入编号查询，
	/// 确定后 gotit 为真，id 为选中单证的预录入编号，CustomData 为其报文。
	/// </summary>
	public class RetrieveForm : System.Windows.Forms.Form
	{
		private IInitParameter m_objPara;
		/// <summary>
		/// 进出口标志（ie_flag），空为全部
		/// </summary>
		private string m_strFlag = "";
		/// <summary>
		/// Starts as an empty document, so CustomData is never null even when nothing was chosen.
		/// </summary>
		private XmlDocument m_xmlCustomData = new XmlDocument();

		/// <summary>
		/// 是否选中了单证
		/// </summary>
		public bool gotit = false;
		/// <summary>
		/// 选中单证的预录入编号
		/// </summary>
		public string id = "";

		private System.Windows.Forms.Label lbl_PreEntryID;
		private System.Windows.Forms.TextBox txt_PreEntryID;
		private System.Windows.Forms.Button btn_Query;
		private System.Windows.Forms.ListView lv_Result;
		private System.Windows.Forms.ColumnHeader col_PreEntryID;
		private System.Windows.Forms.ColumnHeader col_TradeName;
		private System.Windows.Forms.ColumnHeader col_Status;
		private System.Windows.Forms.ColumnHeader col_CreateDate;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;

		/// <param name="flag">进出口标志（ie_flag），空为全部</param>
		public RetrieveForm(string flag)
		{
			InitializeComponent();
			// A null flag is stored as empty, the value the field comment treats as all types.
			m_strFlag = flag == null ? "" : flag;
		}

		/// <summary>
		/// Enter runs the query, since AcceptButton is btn_Query; double-clicking a result row goes
		/// to the OK handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbl_PreEntryID = new System.Windows.Forms.Label();
			this.txt_PreEntryID = new System.Windows.Forms.TextBox();
			this.btn_Query = new System.Windows.Forms.Button();
			this.lv_Result = new System.Windows.Forms.ListView();
			this.col_PreEntryID = new System.Windows.Forms.ColumnHeader();
			this.col_TradeName = new System.Windows.Forms.ColumnHeader();
			this.col_Status = new System.Windows.Forms.ColumnHeader();
			this.col_CreateDate = new System.Windows.Forms.ColumnHeader();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbl_PreEntryID / txt_PreEntryID / btn_Query
			// 
			this.lbl_PreEntryID.Location = new System.Drawing.Point(8, 12);
			this.lbl_PreEntryID.Name = "lbl_PreEntryID";
			this.lbl_PreEntryID.Size = new System.Drawing.Size(76, 20);
			this.lbl_PreEntryID.Text = "预录入编号";
			this.txt_PreEntryID.Location = new System.Drawing.Point(88, 10);
			this.txt_PreEntryID.MaxLength = 18;
			this.txt_PreEntryID.Name = "txt_PreEntryID";
			this.txt_PreEntryID.Size = new System.Drawing.Size(160, 21);
			this.txt_PreEntryID.TabIndex = 0;
			this.btn_Query.Location = new System.Drawing.Point(256, 9);
			this.btn_Query.Name = "btn_Query";
			this.btn_Query.Size = new System.Drawing.Size(75, 23);
			this.btn_Query.TabIndex = 1;
			this.btn_Query.Text = "查询(&Q)";
			this.btn_Query.Click += new System.EventHandler(this.btn_Query_Click);
			// 
			// lv_Result
			// 
			this.lv_Result.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.col_PreEntryID, this.col_TradeName, this.col_Status, this.col_CreateDate });
			this.lv_Result.FullRowSelect = true;
			this.lv_Result.HideSelection = false;
			this.lv_Result.Location = new System.Drawing.Point(8, 40);
			this.lv_Result.MultiSelect = false;
			this.lv_Result.Name = "lv_Result";
			this.lv_Result.Size = new System.Drawing.Size(480, 220);
			this.lv_Result.TabIndex = 2;
			this.lv_Result.View = System.Windows.Forms.View.Details;
			this.lv_Result.DoubleClick += new System.EventHandler(this.btn_OK_Click);
			this.col_PreEntryID.Text = "预录入编号";
			this.col_PreEntryID.Width = 140;
			this.col_TradeName.Text = "经营单位";
			this.col_TradeName.Width = 160;
			this.col_Status.Text = "状态";
			this.col_Status.Width = 40;
			this.col_CreateDate.Text = "创建日期";
			this.col_CreateDate.Width = 130;
			// 
			// btn_OK / btn_Cancel
			// 
			this.btn_OK.Location = new System.Drawing.Point(332, 268);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(75, 23);
			this.btn_OK.TabIndex = 3;
			this.btn_OK.Text = "确定(&O)";
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Location = new System.Drawing.Point(413, 268);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_Cancel.TabIndex = 4;
			this.btn_Cancel.Text = "取消(&C)";
			// 
			// RetrieveForm
			// 
			this.AcceptButton = this.btn_Query;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(496, 300);
			this.Controls.Add(this.lbl_PreEntryID);
			this.Controls.Add(this.txt_PreEntryID);
			this.Controls.Add(this.btn_Query);
			this.Controls.Add(this.lv_Result);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.btn_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RetrieveForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "查找单证";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// 设置初始化参数，列出该类型的单证
		/// </summary>
		public void Init(IInitParameter Para)
		{
			m_objPara = Para;
			// Query reads m_objPara, so rows appear only once Init is called; the constructor
			// queries nothing.
			Query();
		}

		/// <summary>
		/// 选中单证的报文
		/// </summary>
		public XmlDocument CustomData
		{
			get
			{
				return m_xmlCustomData;
			}
		}

		private void Query()
		{
			// Cleared before the try, so a failed query leaves an empty list.
			lv_Result.Items.Clear();
			try
			{
				ConditionBuilder objCondition = new ConditionBuilder();
				objCondition.Like = true;
				objCondition.Type = m_strFlag;
				objCondition.PreEntry = txt_PreEntryID.Text.Trim();
				DataSet ds = m_objPara.SystemService.GetBusinessHandler().GetCustomManager().QueryWorking(objCondition);
				foreach (DataRow row in ds.Tables["Form_Head"].Rows)
				{
					// Cells follow the header order: pre-entry number, trade name, status,
					// creation date.
					lv_Result.Items.Add(new ListViewItem(new string[] {
						row["pre_entry_id"].ToString(), row["trade_name"].ToString(),
						row["is_status"].ToString(), row["create_date"].ToString() }));
				}
			}
			catch (com.obvolor.cusdeci.common.log.CusdeciException Ex)
			{
				// Only CusdeciException is handled here; Ex.Log records it after the message;
				// other exceptions leave Query to its caller.
				MessageBox.Show("查询数据时发生错误: " + Ex.Message);
				Ex.Log();
			}
		}

		private void btn_Query_Click(object sender, System.EventArgs e)
		{
			Query();
		}

		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			if (lv_Result.SelectedItems.Count == 0)
			{
				MessageBox.Show("请选择单证！");
				return;
			}
			try
			{
				// An item's Text is its first cell, the pre_entry_id that Query put there.
				id = lv_Result.SelectedItems[0].Text;
				// A fresh document per attempt: if LoadXml throws, CustomData is empty rather than
				// the previous choice, while id already holds the new number.
				m_xmlCustomData = new XmlDocument();
				m_xmlCustomData.LoadXml(m_objPara.SystemService.GetBusinessHandler().GetCustomManager().GetCustomDataByPrentryID(id));
				// Set only after the load succeeds, so a failed read leaves gotit false and the
				// dialog open.
				gotit = true;
				this.DialogResult = DialogResult.OK;
			}
			catch (com.obvolor.cusdeci.common.log.CusdeciException Ex)
			{
				MessageBox.Show("读取数据时发生错误: " + Ex.Message);
				Ex.Log();
			}
		}
	}
}
