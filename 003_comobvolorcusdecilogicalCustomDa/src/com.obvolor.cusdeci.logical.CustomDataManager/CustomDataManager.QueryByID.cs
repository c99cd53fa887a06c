/*
 * Reads, deletes and updates the rows that belong to one pre-entry document in the work database.
 * The three Get…ByID list methods share one pattern. Each builds a SELECT whose condition comes
 * from ConditionBuilder, fills one table of a fresh CustomData, decrypts it through DataEncryptor
 * and returns that table's typed rows in an ArrayList. The delete and date-change methods instead
 * open the connection themselves and wrap their statements in one transaction. Every database
 * method depends on m_objDataAccessManager, which Init assigns, so Init has to run before any of
 * them.
 */
using System.Data;
using System.Collections;
using System.Data.OleDb;

using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.log;



namespace com.obvolor.cusdeci.logical.CustomDataManager
{
	/// <summary>
	/// CustomDataManager 的摘要说明。
	/// </summary>
	public partial class CustomDataManager : ICustomDataManager, IBackupManager, ICUSDECIUnit
	{
		#region 完成类的一些基础信息
		/// <summary>
		/// ID
		/// </summary>
		public string ID
		{
			get
			{
				// This fixed identifier is also built into the error messages thrown by
				// ChangeIEDate and ChangeDeclDate.
				return "CustomDataManager";
			}
		}

		#endregion

		#region 预录入单证相关函数
		/// <summary>
		/// 根据主单业务号 获得主单信息及表体信息
		/// </summary>
		public ArrayList GetContainerByID(string PreEntryID)
		{
			ArrayList retValue = new ArrayList();
			CustomData CD = new CustomData();
			/*
			 * 用工作库初始化conn
			 */
			OleDbConnection conn=m_objDataAccessManager.GetConnection(ConnType.Work);
			// Without a work connection the caller gets an empty list, not an exception.
			if (conn == null)
				return retValue;
			OleDbCommand com = new OleDbCommand();
			com.Connection=conn;

			OleDbDataAdapter da=new OleDbDataAdapter();
			da.SelectCommand=com;
			ConditionBuilder SC=new ConditionBuilder();
			string strConditon="";
			// Table and PreEntry are set before ToSqlString is called, and its output is appended
			// directly after the FROM clause, so it supplies the whole condition text.
			SC.Table="Container_number";
			SC.PreEntry=PreEntryID;
			strConditon=SC.ToSqlString();
			com.CommandText="SELECT Container_number.*  from Container_number "+
				strConditon;

			// Fill opens the closed connection itself and closes it again afterwards, which is why
			// this method never calls Open or Close.
			da.Fill(CD.Container_number);

			// DecryptData returns a dataset that replaces CD, so the loop below reads the
			// decrypted rows.
			CD=DataEncryptor.DecryptData(CD);

			// An empty result table gives an empty list, and each element is a typed
			// Container_numberRow.
			foreach(CustomData.Container_numberRow row in CD.Container_number)
			{
				retValue.Add(row);
			}
			return retValue;
		}

		/// <summary>
		/// Same pattern as GetContainerByID, applied to the Cert_List table.
		/// </summary>
		public ArrayList GetCertListByID(string PreEntryID)
		{
			ArrayList retValue = new ArrayList();
			CustomData CD = new CustomData();
			/*
			 * 用工作库初始化conn
			 */
			OleDbConnection conn=m_objDataAccessManager.GetConnection(ConnType.Work);
			if (conn == null)
				return retValue;
			OleDbCommand com = new OleDbCommand();
			com.Connection=conn;

			OleDbDataAdapter da=new OleDbDataAdapter();
			da.SelectCommand=com;
			ConditionBuilder SC=new ConditionBuilder();
			string strConditon="";
			SC.Table="Cert_List";
			SC.PreEntry=PreEntryID;
			strConditon=SC.ToSqlString();
			com.CommandText="SELECT Cert_List.*  from Cert_List "+
				strConditon;

			da.Fill(CD.Cert_List);
			CD=DataEncryptor.DecryptData(CD);
			foreach(CustomData.Cert_ListRow row in CD.Cert_List)
			{
				retValue.Add(row);
			}
			return retValue;
		}

		/// <summary>
		/// Same pattern as GetContainerByID, applied to the Customs_Result table.
		/// </summary>
		public ArrayList GetResultByID(string PreEntryID)
		{
			ArrayList retValue = new ArrayList();
			CustomData CD = new CustomData();
			/*
			 * 用工作库初始化conn
			 */
			OleDbConnection conn=m_objDataAccessManager.GetConnection(ConnType.Work);
			if (conn == null)
				return retValue;
			OleDbCommand com = new OleDbCommand();
			com.Connection=conn;

			OleDbDataAdapter da=new OleDbDataAdapter();
			da.SelectCommand=com;
			ConditionBuilder SC=new ConditionBuilder();
			string strConditon="";
			SC.Table="Customs_Result";
			SC.PreEntry=PreEntryID;
			strConditon=SC.ToSqlString();
			com.CommandText="SELECT Customs_Result.*  from Customs_Result "+
				strConditon;

			da.Fill(CD.Customs_Result);
			CD=DataEncryptor.DecryptData(CD);
			foreach(CustomData.Customs_ResultRow row in CD.Customs_Result)
			{
				retValue.Add(row);
			}
			return retValue;
		}

		/// <summary>
		/// 根据ID获取单据状态
		/// </summary>
		public string GetStatusByID(string strID)
		{
			try
			{
				// The result is cast to CustomData and only the first Form_Head row is read. If
				// there is no head row, the index throws, and that exception, like any other, is
				// turned into the empty string below.
				CustomData cdData=(CustomData)QueryWorkDataByID(strID);
				string strStatus="";
				strStatus=cdData.Form_Head[0].is_status;
				return strStatus;
			}
			catch
			{
				return "";
			}
		}

		#endregion 预录入单证相关函数

		/// <summary>
		/// 根据PreEntryID 删除整单相关信息
		/// </summary>
		private bool DeleteListByPreEntryID(string strID)
		{
			/*
			 * 用工作库初始化conn
			 */
			OleDbConnection conn=m_objDataAccessManager.GetConnection(ConnType.Work);
			if (conn == null)
				return false;
			// BeginTransaction needs an open connection, unlike the adapter-based reads above.
			conn.Open();

			OleDbTransaction odbTransaction=conn.BeginTransaction();

			try
			{
				// One builder is reused with PreEntry set once, and Table is changed before each
				// ToSqlString. Each DELETE therefore gets a condition built for its own table.
				ConditionBuilder cdb = new ConditionBuilder();
				cdb.PreEntry = strID;

				cdb.Table = "Form_List";
				string strDelFormList = "DELETE FROM Form_List "+ cdb.ToSqlString();

				cdb.Table = "Container_Number";
				string strDelContainerList = "DELETE FROM Container_Number " + cdb.ToSqlString();

				cdb.Table = "Cert_List";
				string strDelCertList = "DELETE FROM Cert_List  " + cdb.ToSqlString() ;

				OleDbCommand oleDbCmd = new OleDbCommand();
				oleDbCmd.Connection = conn;
				oleDbCmd.Transaction = odbTransaction;

				// All three deletes share one transaction. If any of them throws, all are rolled
				// back and false is returned, and finally closes the connection either way.
				oleDbCmd.CommandText = strDelFormList;
				oleDbCmd.ExecuteNonQuery();

				oleDbCmd.CommandText = strDelContainerList;
				oleDbCmd.ExecuteNonQuery();

				oleDbCmd.CommandText = strDelCertList;
				oleDbCmd.ExecuteNonQuery();

				odbTransaction.Commit();
				return true;
			}
			catch
			{
				odbTransaction.Rollback();
				return false;
			}
			finally
			{
				conn.Close();
			}
		}

		/// <summary>
		/// 修改出入境日期
		/// </summary>
		/// <param name="strID"></param>
		/// <param name="strDate"></param>
		public bool ChangeIEDate(string strID,string strDate)
		{
			/*
			 * 用工作库初始化conn
			 */
			OleDbConnection conn=m_objDataAccessManager.GetConnection(ConnType.Work);
			if (conn == null)
				return false;
			conn.Open();
			OleDbTransaction odbTransaction=conn.BeginTransaction();
			try
			{
				ConditionBuilder cdb=new ConditionBuilder();
				cdb.PreEntry=strID;
				// The new date is bound to the positional ? placeholder. OleDb matches parameters
				// by order, not by the @ name.
				string cmdText = "UPDATE Form_Head set i_e_date = ? "+cdb.ToSqlString();

				OleDbCommand com=new OleDbCommand();

				com.Connection=conn;
				com.Transaction=odbTransaction;
				com.CommandText=cmdText;
				// A null date is stored as an empty string rather than as a database null.
				com.Parameters.AddWithValue("@i_e_date", (object)strDate ?? "");
				com.ExecuteNonQuery();
				odbTransaction.Commit();
				return true;
			}
			catch
			{
				odbTransaction.Rollback();
				// Unlike DeleteListByPreEntryID, a failure here is rolled back and rethrown as
				// CusdeciException with the system log handler, not reported as false. The finally
				// block still closes the connection.
				throw new CusdeciException(ErrorCode.DataBase_Operation_Error,
					"修改"+ID+"单证状态信息错误",
					this.m_objPara.SystemService.GetUtilityHandler().GetLogHandler());				
			}
			finally
			{
				conn.Close();
			}
		}
		/// <summary>
		/// 修改报关日期
		/// </summary>
		/// <param name="strID"></param>
		/// <param name="strDate"></param>
		public bool ChangeDeclDate(string strID,string strDate)
		{
			/*
			 * 用工作库初始化conn
			 */
			OleDbConnection conn=m_objDataAccessManager.GetConnection(ConnType.Work);
			if (conn == null)
				return false;
			conn.Open();
			OleDbTransaction odbTransaction=conn.BeginTransaction();
			try
			{
				ConditionBuilder cdb=new ConditionBuilder();
				cdb.PreEntry=strID;
				// Same flow as ChangeIEDate, but it writes the D_Date column.
				string cmdText = "UPDATE Form_Head set D_Date = ? "+cdb.ToSqlString();

				OleDbCommand com=new OleDbCommand();

				com.Connection=conn;
				com.Transaction=odbTransaction;
				com.CommandText=cmdText;
				com.Parameters.AddWithValue("@D_Date", (object)strDate ?? "");
				com.ExecuteNonQuery();

				odbTransaction.Commit();

				return true;
			}
			catch
			{

				odbTransaction.Rollback();
				throw new CusdeciException(ErrorCode.DataBase_Operation_Error,
					"修改"+ID+"单证状态信息错误",
					this.m_objPara.SystemService.GetUtilityHandler().GetLogHandler());
			}
			finally
			{
				conn.Close();
			}
		}

		#region	 ICUSDECIUnit 接口
		public void Init(IInitParameter Para)
		{
			// m_objPara has to be assigned first, because every following line reads services from
			// it.
			m_objPara = Para;
			/*
			 * 初始化数据访问代理句柄
			 */
			this.m_objDataAccessManager=this.m_objPara.SystemService.GetDataAccessManager();
			// The send/receive manager is initialised with the same parameters, and
			// GetSendRsvManager hands out this instance.
			this.m_objCustomSendRsvManager = new CustomSendRsvManager();
			this.m_objCustomSendRsvManager.Init(m_objPara);
			DataEncryptor.Init(Para);
			// The page limit is taken from the system option manager's Top50 setting.
			this.m_strPageMax = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().Top50;
		}

		/// <summary>
		/// Both CUSDECIInvoke overloads do nothing, and the synchronous one always returns null.
		/// </summary>
		public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack)
		{
		}

		public object CUSDECIInvoke(string RsverID, object[] Parameter, bool LostFocus)
		{
			return null;
		}

		public ICustomDataSendRsvProcessor GetSendRsvManager()
		{
			return m_objCustomSendRsvManager;
		}

		/// <summary>
		/// 备份数据
		/// </summary>
		/// <param name="data">准备备份的数据</param>
		public void BackUpData(DataSet data)
		{
			// Backup and restore pass the dataset straight on to BackUpDataToBackDB and
			// RestoreDataFromBackDB.
			BackUpDataToBackDB(data);
		}

		/// <summary>
		/// 还原数据
		/// </summary>
		/// <param name="data">还原所用数据模板</param>
		public void RestoreData(DataSet data)
		{
			RestoreDataFromBackDB(data);
		}

		#endregion

		/// <summary>
		/// 获得限制条件
		/// </summary>
		private string GetUsrLimitQuery(string strAccountID)
		{
			return "";
		}

	}

}
