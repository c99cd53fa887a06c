/*
 * Lists customs declarations from the working store, the backup store or both, filtered by the
 * typed pre-entry number, and acts on the rows the user checks. Init must run before any button is
 * used, because it stores the parameter object through which every handler reaches the business
 * layer. Each action collects the checked IDs through CheckedIDs and calls the custom data manager
 * or the backup manager. A CusdeciException is shown in a message box and logged, and Query always
 * runs again afterwards so the list shows the new state.
 */
using System;
using System.Data;
using System.Windows.Forms;

using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.log;

namespace com.obvolor.cusdeci.view
{
	/// <summary>
	/// DataManageForm 数据管理（数据菜单）：按预录入编号查询工作库、备份库或全部的报关单
	/// （报关数据管理的 QueryWorking、QueryBackup、QueryWorkingandBackup）；对勾选的报关单
	/// 删除、恢复、清除（DeleteCustomByID、RestoreCustomByID、ClearCustomByID），
	/// 备份到备份库、从备份库还原（备份管理 IBackupManager 的 BackUpData、RestoreData，只备份结关的报关单）。
	/// </summary>
	public class DataManageForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Null until Init runs; every handler dereferences it.
		/// </summary>
		private IInitParameter m_objPara;

		private System.Windows.Forms.Label lbl_PreEntryID;
		private System.Windows.Forms.TextBox txt_PreEntryID;
		private System.Windows.Forms.ComboBox cbo_DataBase;
		private System.Windows.Forms.Button btn_Query;
		private System.Windows.Forms.ListView lvw_Data;
		private System.Windows.Forms.ColumnHeader col_PreEntryID;
		private System.Windows.Forms.ColumnHeader col_TradeName;
		private System.Windows.Forms.ColumnHeader col_Status;
		private System.Windows.Forms.ColumnHeader col_DelFlag;
		private System.Windows.Forms.ColumnHeader col_CreateDate;
		private System.Windows.Forms.Button btn_Delete;
		private System.Windows.Forms.Button btn_Restore;
		private System.Windows.Forms.Button btn_Clear;
		private System.Windows.Forms.Button btn_BackUp;
		private System.Windows.Forms.Button btn_RestoreBackUp;
		private System.Windows.Forms.Button btn_Close;

		public DataManageForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lbl_PreEntryID = new System.Windows.Forms.Label();
			this.txt_PreEntryID = new System.Windows.Forms.TextBox();
			this.cbo_DataBase = new System.Windows.Forms.ComboBox();
			this.btn_Query = new System.Windows.Forms.Button();
			this.lvw_Data = new System.Windows.Forms.ListView();
			this.col_PreEntryID = new System.Windows.Forms.ColumnHeader();
			this.col_TradeName = new System.Windows.Forms.ColumnHeader();
			this.col_Status = new System.Windows.Forms.ColumnHeader();
			this.col_DelFlag = new System.Windows.Forms.ColumnHeader();
			this.col_CreateDate = new System.Windows.Forms.ColumnHeader();
			this.btn_Delete = new System.Windows.Forms.Button();
			this.btn_Restore = new System.Windows.Forms.Button();
			this.btn_Clear = new System.Windows.Forms.Button();
			this.btn_BackUp = new System.Windows.Forms.Button();
			this.btn_RestoreBackUp = new System.Windows.Forms.Button();
			this.btn_Close = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbl_PreEntryID / txt_PreEntryID / cbo_DataBase / btn_Query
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
			this.cbo_DataBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_DataBase.Items.AddRange(new object[] { "工作库", "备份库", "全部" });
			this.cbo_DataBase.Location = new System.Drawing.Point(256, 10);
			this.cbo_DataBase.Name = "cbo_DataBase";
			this.cbo_DataBase.Size = new System.Drawing.Size(90, 20);
			this.cbo_DataBase.TabIndex = 1;
			this.btn_Query.Location = new System.Drawing.Point(354, 9);
			this.btn_Query.Name = "btn_Query";
			this.btn_Query.Size = new System.Drawing.Size(75, 23);
			this.btn_Query.TabIndex = 2;
			this.btn_Query.Text = "查询(&Q)";
			this.btn_Query.Click += new System.EventHandler(this.btn_Query_Click);
			// 
			// lvw_Data
			// 
			this.lvw_Data.CheckBoxes = true;
			this.lvw_Data.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.col_PreEntryID, this.col_TradeName, this.col_Status, this.col_DelFlag, this.col_CreateDate });
			this.lvw_Data.FullRowSelect = true;
			this.lvw_Data.Location = new System.Drawing.Point(8, 40);
			this.lvw_Data.Name = "lvw_Data";
			this.lvw_Data.Size = new System.Drawing.Size(560, 240);
			this.lvw_Data.TabIndex = 3;
			this.lvw_Data.View = System.Windows.Forms.View.Details;
			this.col_PreEntryID.Text = "预录入编号";
			this.col_PreEntryID.Width = 150;
			this.col_TradeName.Text = "经营单位";
			this.col_TradeName.Width = 160;
			this.col_Status.Text = "状态";
			this.col_Status.Width = 50;
			this.col_DelFlag.Text = "已删除";
			this.col_DelFlag.Width = 50;
			this.col_CreateDate.Text = "创建日期";
			this.col_CreateDate.Width = 130;
			// 
			// btn_Delete / btn_Restore / btn_Clear / btn_BackUp / btn_RestoreBackUp / btn_Close
			// 
			this.btn_Delete.Location = new System.Drawing.Point(8, 288);
			this.btn_Delete.Name = "btn_Delete";
			this.btn_Delete.Size = new System.Drawing.Size(75, 23);
			this.btn_Delete.TabIndex = 4;
			this.btn_Delete.Text = "删除(&D)";
			this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
			this.btn_Restore.Location = new System.Drawing.Point(89, 288);
			this.btn_Restore.Name = "btn_Restore";
			this.btn_Restore.Size = new System.Drawing.Size(75, 23);
			this.btn_Restore.TabIndex = 5;
			this.btn_Restore.Text = "恢复(&R)";
			this.btn_Restore.Click += new System.EventHandler(this.btn_Restore_Click);
			this.btn_Clear.Location = new System.Drawing.Point(170, 288);
			this.btn_Clear.Name = "btn_Clear";
			this.btn_Clear.Size = new System.Drawing.Size(75, 23);
			this.btn_Clear.TabIndex = 6;
			this.btn_Clear.Text = "清除(&L)";
			this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
			this.btn_BackUp.Location = new System.Drawing.Point(251, 288);
			this.btn_BackUp.Name = "btn_BackUp";
			this.btn_BackUp.Size = new System.Drawing.Size(75, 23);
			this.btn_BackUp.TabIndex = 7;
			this.btn_BackUp.Text = "备份(&B)";
			this.btn_BackUp.Click += new System.EventHandler(this.btn_BackUp_Click);
			this.btn_RestoreBackUp.Location = new System.Drawing.Point(332, 288);
			this.btn_RestoreBackUp.Name = "btn_RestoreBackUp";
			this.btn_RestoreBackUp.Size = new System.Drawing.Size(75, 23);
			this.btn_RestoreBackUp.TabIndex = 8;
			this.btn_RestoreBackUp.Text = "还原(&T)";
			this.btn_RestoreBackUp.Click += new System.EventHandler(this.btn_RestoreBackUp_Click);
			this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Close.Location = new System.Drawing.Point(493, 288);
			this.btn_Close.Name = "btn_Close";
			this.btn_Close.Size = new System.Drawing.Size(75, 23);
			this.btn_Close.TabIndex = 9;
			this.btn_Close.Text = "关闭(&C)";
			// 
			// DataManageForm
			// 
			this.AcceptButton = this.btn_Query;
			this.CancelButton = this.btn_Close;
			this.ClientSize = new System.Drawing.Size(576, 320);
			this.Controls.Add(this.lbl_PreEntryID);
			this.Controls.Add(this.txt_PreEntryID);
			this.Controls.Add(this.cbo_DataBase);
			this.Controls.Add(this.btn_Query);
			this.Controls.Add(this.lvw_Data);
			this.Controls.Add(this.btn_Delete);
			this.Controls.Add(this.btn_Restore);
			this.Controls.Add(this.btn_Clear);
			this.Controls.Add(this.btn_BackUp);
			this.Controls.Add(this.btn_RestoreBackUp);
			this.Controls.Add(this.btn_Close);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DataManageForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "数据管理";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// 设置初始化参数，列出工作库的单证
		/// </summary>
		public void Init(IInitParameter Para)
		{
			m_objPara = Para;
			// Index 0 is the working store, so the first query, run next, lists the working store.
			cbo_DataBase.SelectedIndex = 0;
			Query();
		}

		/// <summary>
		/// 按预录入编号查询所选的库（工作库、备份库、全部）
		/// </summary>
		private void Query()
		{
			// The list is cleared before the try, so a failed query leaves it empty.
			lvw_Data.Items.Clear();
			try
			{
				ConditionBuilder objCondition = new ConditionBuilder();
				objCondition.Like = true;
				// The trimmed text is passed as the pre-entry condition with Like set on the
				// condition.
				objCondition.PreEntry = txt_PreEntryID.Text.Trim();
				ICustomDataManager objManager = m_objPara.SystemService.GetBusinessHandler().GetCustomManager();
				DataSet ds;
				// Index 1 is the backup store and 2 is both; any other index, including -1, falls
				// through to the working store.
				if (cbo_DataBase.SelectedIndex == 1)
				{
					ds = objManager.QueryBackup(objCondition);
				}
				else if (cbo_DataBase.SelectedIndex == 2)
				{
					ds = objManager.QueryWorkingandBackup(objCondition);
				}
				else
				{
					ds = objManager.QueryWorking(objCondition);
				}
				foreach (DataRow row in ds.Tables["Form_Head"].Rows)
				{
					// The first column holds pre_entry_id, which CheckedIDs later reads back
					// through the item's Text; del_flag "1" shows as 是 and any other value shows
					// blank.
					lvw_Data.Items.Add(new ListViewItem(new string[] {
						row["pre_entry_id"].ToString(), row["trade_name"].ToString(), row["is_status"].ToString(),
						row["del_flag"].ToString() == "1" ? "是" : "", row["create_date"].ToString() }));
				}
			}
			catch (CusdeciException Ex)
			{
				MessageBox.Show("查询数据时发生错误: " + Ex.Message);
				Ex.Log();
			}
		}

		private void btn_Query_Click(object sender, System.EventArgs e)
		{
			Query();
		}

		/// <summary>
		/// 勾选的报关单的预录入编号
		/// </summary>
		private string[] CheckedIDs()
		{
			// Returns the checked IDs in checked order, for example three IDs for three checked
			// rows; with none checked it shows the prompt and returns an empty array, so callers'
			// loops do nothing.
			string[] ids = new string[lvw_Data.CheckedItems.Count];
			for (int i = 0; i < ids.Length; i++)
			{
				ids[i] = lvw_Data.CheckedItems[i].Text;
			}
			if (ids.Length == 0)
			{
				MessageBox.Show("请选择单证！");
			}
			return ids;
		}

		private void btn_Delete_Click(object sender, System.EventArgs e)
		{
			// The current user's rights are fetched before FunctionData.CusDel is read.
			m_objPara.SystemService.GetBusinessHandler().GetFunctionAccessManager().GetUserRoleRight(m_objPara.SystemService.CurrentUser);
			if (!FunctionData.CusDel)
			{
				MessageBox.Show("无此权限！");
				return;
			}
			try
			{
				// If one ID throws, the IDs after it are skipped, but those already processed stay
				// changed.
				foreach (string id in CheckedIDs())
				{
					m_objPara.SystemService.GetBusinessHandler().GetCustomManager().DeleteCustomByID(id);
				}
			}
			catch (CusdeciException Ex)
			{
				MessageBox.Show("删除数据时发生错误: " + Ex.Message);
				Ex.Log();
			}
			// Runs even after an error so the list matches the store.
			Query();
		}

		private void btn_Restore_Click(object sender, System.EventArgs e)
		{
			try
			{
				foreach (string id in CheckedIDs())
				{
					m_objPara.SystemService.GetBusinessHandler().GetCustomManager().RestoreCustomByID(id);
				}
			}
			catch (CusdeciException Ex)
			{
				MessageBox.Show("恢复数据时发生错误: " + Ex.Message);
				Ex.Log();
			}
			Query();
		}

		private void btn_Clear_Click(object sender, System.EventArgs e)
		{
			m_objPara.SystemService.GetBusinessHandler().GetFunctionAccessManager().GetUserRoleRight(m_objPara.SystemService.CurrentUser);
			if (!FunctionData.CusDel)
			{
				MessageBox.Show("无此权限！");
				return;
			}
			try
			{
				foreach (string id in CheckedIDs())
				{
					m_objPara.SystemService.GetBusinessHandler().GetCustomManager().ClearCustomByID(id);
				}
			}
			catch (CusdeciException Ex)
			{
				MessageBox.Show("清除数据时发生错误: " + Ex.Message);
				Ex.Log();
			}
			Query();
		}

		/// <summary>
		/// 备份（Type 1：取自工作库）或还原（Type 2：取自备份库）勾选的报关单
		/// </summary>
		private void BackUpOrRestore(int Type)
		{
			// The current user's rights are fetched before FunctionData.BackUp is read.
			m_objPara.SystemService.GetBusinessHandler().GetFunctionAccessManager().GetUserRoleRight(m_objPara.SystemService.CurrentUser);
			if (!FunctionData.BackUp)
			{
				MessageBox.Show("无此权限！");
				return;
			}
			string[] ids = CheckedIDs();
			// CheckedIDs has already shown the prompt, so this just stops.
			if (ids.Length == 0)
			{
				return;
			}
			try
			{
				ConditionBuilder objCondition = new ConditionBuilder();
				// IDs are joined with "|", so {"A","B"} becomes "A|B".
				objCondition.PreEntryIDCollection = string.Join("|", ids);
				// Type tells the query which store to read the selected declarations from.
				DataSet objData = m_objPara.SystemService.GetBusinessHandler().GetCustomManager().QueryWorkingForBackUpMoudle(objCondition, Type);
				IBackupManager objBackup = m_objPara.SystemService.GetBusinessHandler().GetBackupManager();
				// Only 1 backs up; any other value restores.
				if (Type == 1)
				{
					objBackup.BackUpData(objData);
				}
				else
				{
					objBackup.RestoreData(objData);
				}
			}
			catch (CusdeciException Ex)
			{
				MessageBox.Show((Type == 1 ? "备份" : "还原") + "数据时发生错误: " + Ex.Message);
				Ex.Log();
			}
			Query();
		}

		private void btn_BackUp_Click(object sender, System.EventArgs e)
		{
			BackUpOrRestore(1);
		}

		private void btn_RestoreBackUp_Click(object sender, System.EventArgs e)
		{
			BackUpOrRestore(2);
		}
	}
}
