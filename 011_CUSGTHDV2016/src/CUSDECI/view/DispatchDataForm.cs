/*
 * Lists each declaration in the working store with a status name and its latest customs receipt,
 * then sends the checked declarations or fetches new receipts. Init must run before the form
 * loads: it stores the parameter object, takes the send/receive manager and subscribes
 * DoWithMessage to its message event, which Closed undoes. FillList caches the queried DataSet in
 * m_objData and stores each row in its list item's Tag. Sending copies the checked rows into a
 * schema clone of that cache, and receiving passes an empty clone. Both refresh the communication
 * service first, choose the QP or plain call by the ProxySelf option, append progress to the
 * message box, and reload the list.
 */
using System;
using System.Data;
using System.Windows.Forms;

using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.log;
using com.obvolor.eportca;

namespace com.obvolor.cusdeci.view
{
	/// <summary>
	/// DispatchDataForm 数据收发：列出工作库中的报关单（状态及最近的海关回执），发送选中的报关单、接收海关回执。
	/// 收发由报关数据管理的收发管理（CustomSendRsvManager）完成，收发前由通讯管理刷新 FTP 及服务参数；
	/// 自理（系统参数 ProxySelf）走企普通道（SendQPData/GetQPData，报文以 IC 卡加签），否则走 EDI 通道（SendData/GetData）。
	/// 由报关单录入窗口（NewListForm）的“数据收发”按钮及主窗体的“数据”菜单打开。
	/// </summary>
	public class DispatchDataForm : System.Windows.Forms.Form
	{
		private IInitParameter m_objPara;
		private ICustomDataSendRsvProcessor m_objSendRsv;
		/// <summary>
		/// Set by FillList and null until a query succeeds; the send and receive handlers clone its
		/// schema.
		/// </summary>
		private DataSet m_objData;

		private System.Windows.Forms.ListView lvw_Data;
		private System.Windows.Forms.ColumnHeader col_ID;
		private System.Windows.Forms.ColumnHeader col_Status;
		private System.Windows.Forms.ColumnHeader col_Channel;
		private System.Windows.Forms.ColumnHeader col_Note;
		private System.Windows.Forms.ColumnHeader col_Date;
		private System.Windows.Forms.TextBox txt_Message;
		private System.Windows.Forms.Button btn_Send;
		private System.Windows.Forms.Button btn_Rsv;
		private System.Windows.Forms.Button btn_Close;
		private System.Windows.Forms.Button btn_Print;

		public DispatchDataForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lvw_Data = new System.Windows.Forms.ListView();
			this.col_ID = new System.Windows.Forms.ColumnHeader();
			this.col_Status = new System.Windows.Forms.ColumnHeader();
			this.col_Channel = new System.Windows.Forms.ColumnHeader();
			this.col_Note = new System.Windows.Forms.ColumnHeader();
			this.col_Date = new System.Windows.Forms.ColumnHeader();
			this.txt_Message = new System.Windows.Forms.TextBox();
			this.btn_Send = new System.Windows.Forms.Button();
			this.btn_Rsv = new System.Windows.Forms.Button();
			this.btn_Close = new System.Windows.Forms.Button();
			this.btn_Print = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lvw_Data
			// 
			this.lvw_Data.CheckBoxes = true;
			this.lvw_Data.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.col_ID,
			this.col_Status,
			this.col_Channel,
			this.col_Note,
			this.col_Date});
			this.lvw_Data.FullRowSelect = true;
			this.lvw_Data.Location = new System.Drawing.Point(12, 12);
			this.lvw_Data.Name = "lvw_Data";
			this.lvw_Data.Size = new System.Drawing.Size(600, 260);
			this.lvw_Data.TabIndex = 0;
			this.lvw_Data.View = System.Windows.Forms.View.Details;
			// 
			// col_ID
			// 
			this.col_ID.Text = "预录入编号";
			this.col_ID.Width = 150;
			// 
			// col_Status
			// 
			this.col_Status.Text = "状态";
			this.col_Status.Width = 70;
			// 
			// col_Channel
			// 
			this.col_Channel.Text = "回执通道";
			this.col_Channel.Width = 60;
			// 
			// col_Note
			// 
			this.col_Note.Text = "回执内容";
			this.col_Note.Width = 190;
			// 
			// col_Date
			// 
			this.col_Date.Text = "回执时间";
			this.col_Date.Width = 120;
			// 
			// txt_Message
			// 
			this.txt_Message.Location = new System.Drawing.Point(12, 280);
			this.txt_Message.Multiline = true;
			this.txt_Message.Name = "txt_Message";
			this.txt_Message.ReadOnly = true;
			this.txt_Message.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txt_Message.Size = new System.Drawing.Size(600, 90);
			this.txt_Message.TabIndex = 1;
			// 
			// btn_Send
			// 
			this.btn_Send.Location = new System.Drawing.Point(352, 380);
			this.btn_Send.Name = "btn_Send";
			this.btn_Send.Size = new System.Drawing.Size(80, 24);
			this.btn_Send.TabIndex = 2;
			this.btn_Send.Text = "发送(&S)";
			this.btn_Send.Click += new System.EventHandler(this.btn_Send_Click);
			// 
			// btn_Rsv
			// 
			this.btn_Rsv.Location = new System.Drawing.Point(442, 380);
			this.btn_Rsv.Name = "btn_Rsv";
			this.btn_Rsv.Size = new System.Drawing.Size(80, 24);
			this.btn_Rsv.TabIndex = 3;
			this.btn_Rsv.Text = "接收(&R)";
			this.btn_Rsv.Click += new System.EventHandler(this.btn_Rsv_Click);
			// 
			// btn_Close
			// 
			this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Close.Location = new System.Drawing.Point(532, 380);
			this.btn_Close.Name = "btn_Close";
			this.btn_Close.Size = new System.Drawing.Size(80, 24);
			this.btn_Close.TabIndex = 4;
			this.btn_Close.Text = "关闭(&C)";
			// 
			// btn_Print
			// 
			this.btn_Print.Location = new System.Drawing.Point(262, 380);
			this.btn_Print.Name = "btn_Print";
			this.btn_Print.Size = new System.Drawing.Size(80, 24);
			this.btn_Print.TabIndex = 5;
			this.btn_Print.Text = "打印(&P)";
			this.btn_Print.Click += new System.EventHandler(this.btn_Print_Click);
			// 
			// DispatchDataForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.btn_Close;
			this.ClientSize = new System.Drawing.Size(624, 416);
			this.Controls.Add(this.lvw_Data);
			this.Controls.Add(this.txt_Message);
			this.Controls.Add(this.btn_Send);
			this.Controls.Add(this.btn_Rsv);
			this.Controls.Add(this.btn_Close);
			this.Controls.Add(this.btn_Print);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DispatchDataForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "数据收发";
			this.Load += new System.EventHandler(this.DispatchDataForm_Load);
			this.Closed += new System.EventHandler(this.DispatchDataForm_Closed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// 初始化：取报关数据管理的收发管理，接收其收发消息
		/// </summary>
		public void Init(IInitParameter Para)
		{
			m_objPara = Para;
			m_objSendRsv = m_objPara.SystemService.GetBusinessHandler().GetCustomManager().GetSendRsvManager();
			m_objSendRsv.OnCustomDataSendRsvMessage += new EventCustomDataSendRsvMessage(DoWithMessage);
		}

		private void DispatchDataForm_Load(object sender, System.EventArgs e)
		{
			FillList();
		}

		private void DispatchDataForm_Closed(object sender, System.EventArgs e)
		{
			// A new delegate for the same target and method compares equal, so this removes the
			// handler added in Init.
			m_objSendRsv.OnCustomDataSendRsvMessage -= new EventCustomDataSendRsvMessage(DoWithMessage);
		}

		/// <summary>
		/// 列出工作库中的报关单及各自最近的回执
		/// </summary>
		private void FillList()
		{
			lvw_Data.Items.Clear();
			try
			{
				ConditionBuilder objCondition = new ConditionBuilder();
				// Restricts the query to the Form_Head table, which the loop below reads.
				objCondition.Table = "Form_Head";
				m_objData = m_objPara.SystemService.GetBusinessHandler().GetCustomManager().QueryWorking(objCondition);
				foreach (DataRow objRow in m_objData.Tables["Form_Head"].Rows)
				{
					string strID = objRow["pre_entry_id"].ToString();
					ListViewItem objItem = new ListViewItem(strID);
					objItem.SubItems.Add(GetStatusName(objRow["is_status"].ToString()));
					DataRow objResult = null;
					// One more query per declaration fetches all its receipts.
					foreach (DataRow objResultRow in m_objPara.SystemService.GetBusinessHandler().GetCustomManager().QueryWorkingResult(strID).Tables["Customs_Result"].Rows)
					{
						// Keeps the receipt with the greatest Notice_Date text by string
						// comparison, so the text must sort in time order, as zero-padded
						// year-month-day text does; on ties the first row read is kept.
						if (objResult == null || string.Compare(objResultRow["Notice_Date"].ToString(), objResult["Notice_Date"].ToString()) > 0)
						{
							objResult = objResultRow;
						}
					}
					// Blank cells when the declaration has no receipt.
					objItem.SubItems.Add(objResult == null ? "" : objResult["Channel"].ToString());
					objItem.SubItems.Add(objResult == null ? "" : objResult["Note"].ToString());
					objItem.SubItems.Add(objResult == null ? "" : objResult["Notice_Date"].ToString());
					// The row is kept in Tag so btn_Send_Click can import it without another
					// query.
					objItem.Tag = objRow;
					lvw_Data.Items.Add(objItem);
				}
			}
			catch (CusdeciException Ex)
			{
				MessageBox.Show("读取数据时发生错误: " + Ex.Message);
				Ex.Log();
			}
		}

		/// <summary>
		/// 单证状态的名称
		/// </summary>
		private static string GetStatusName(string Status)
		{
			// Codes "0" to "6" get names; any other value is shown as it is.
			switch (Status)
			{
				case "0":
					return "已保存";
				case "1":
					return "待发送";
				case "2":
					return "已发送";
				case "3":
					return "已入库";
				case "4":
					return "结关";
				case "5":
					return "暂存";
				case "6":
					return "退单";
				default:
					return Status;
			}
		}

		/// <summary>
		/// 是否自理（走企普通道）
		/// </summary>
		private bool IsQP()
		{
			return m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().ProxySelf == ProxySelf.Y;
		}

		/// <summary>
		/// 发送按钮：发送选中的报关单
		/// </summary>
		private void btn_Send_Click(object sender, System.EventArgs e)
		{
			// Clone copies the tables without rows; ImportRow copies each checked row in, leaving
			// the cache unchanged.
			DataSet objData = m_objData.Clone();
			foreach (ListViewItem objItem in lvw_Data.CheckedItems)
			{
				objData.Tables["Form_Head"].ImportRow((DataRow)objItem.Tag);
			}
			if (objData.Tables["Form_Head"].Rows.Count == 0)
			{
				MessageBox.Show("请选择要发送的报关单！");
				return;
			}
			try
			{
				m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().RefeshService();
				// The QP path passes SignData as the callback that signs each message.
				DataSet objSent = IsQP() ? m_objSendRsv.SendQPData(objData, new GetSign(SignData)) : m_objSendRsv.SendData(objData);
				foreach (DataRow objRow in objData.Tables["Form_Head"].Rows)
				{
					// A declaration counts as sent when the returned Form_Head holds its ID;
					// quotes are doubled for the filter syntax, so O'1 becomes 'O''1'.
					bool bSent = objSent.Tables["Form_Head"].Select("pre_entry_id = '" + objRow["pre_entry_id"].ToString().Replace("'", "''") + "'").Length > 0;
					DoWithMessage((bSent ? "已发送: " : "发送失败: ") + objRow["pre_entry_id"], "");
				}
			}
			catch (CusdeciException Ex)
			{
				MessageBox.Show("发送数据时发生错误: " + Ex.Message + (Ex.InnerException == null ? "" : "\n" + Ex.InnerException.Message));
				Ex.Log();
			}
			FillList();
		}

		/// <summary>
		/// 接收按钮：从 FTP 下载并读入海关回执；自理的企普回执（XML）随之读入
		/// </summary>
		private void btn_Rsv_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().RefeshService();
				// The plain receipts are always fetched and QP receipts are added on top, so two
				// plain and three QP receipts report five.
				int iCount = ShowReceipts(m_objSendRsv.GetData(m_objData.Clone()));
				if (IsQP())
				{
					iCount += ShowReceipts(m_objSendRsv.GetQPData(m_objData.Clone()));
				}
				DoWithMessage("接收完成，共 " + iCount + " 份回执", "");
			}
			catch (CusdeciException Ex)
			{
				MessageBox.Show("接收数据时发生错误: " + Ex.Message + (Ex.InnerException == null ? "" : "\n" + Ex.InnerException.Message));
				Ex.Log();
			}
			FillList();
		}

		/// <summary>
		/// 打印按钮：打印选中报关单最近回执的通知书
		/// </summary>
		private void btn_Print_Click(object sender, System.EventArgs e)
		{
			m_objPara.SystemService.GetBusinessHandler().GetFunctionAccessManager().GetUserRoleRight(m_objPara.SystemService.CurrentUser);
			// The current user's rights are fetched before FunctionData.ReturnPrint is read.
			if (!FunctionData.ReturnPrint)
			{
				MessageBox.Show("无此权限！");
				return;
			}
			foreach (ListViewItem objItem in lvw_Data.CheckedItems)
			{
				// SubItems[2] is the receipt channel and SubItems[4] the receipt time, because
				// subitem 0 is the ID itself.
				m_objPara.PrintCustomResult(objItem.Text, objItem.SubItems[2].Text, objItem.SubItems[4].Text);
			}
		}

		/// <summary>
		/// 显示接收的回执，返回其份数
		/// </summary>
		private int ShowReceipts(DataSet Receipts)
		{
			// Select with no filter returns every row as an array, whose length is the count
			// returned.
			DataRow[] arrRows = Receipts.Tables["Customs_Result"].Select();
			foreach (DataRow objRow in arrRows)
			{
				DoWithMessage("回执: " + objRow["Entry_ID"] + " " + objRow["Channel"] + " " + objRow["Note"], "");
			}
			return arrRows.Length;
		}

		/// <summary>
		/// 企普通道报文加签：以 IC 卡签名
		/// </summary>
		private void SignData(string String2Sign, out string Sign)
		{
			// strInfo carries the error text when blnSucced is false and the signature otherwise.
			Result objResult = m_objPara.EPortCAService.AchieveCALink("SIGNDATA", "TRUE", m_objPara.ICCardPassWord, String2Sign);
			if (!objResult.blnSucced)
			{
				throw new Exception("IC卡加签失败: " + objResult.strInfo);
			}
			Sign = objResult.strInfo;
		}

		/// <summary>
		/// 显示收发消息
		/// </summary>
		private void DoWithMessage(string Message, string Type)
		{
			// Each message is appended on its own line, after any earlier messages.
			txt_Message.AppendText(Message + "\r\n");
		}
	}
}
