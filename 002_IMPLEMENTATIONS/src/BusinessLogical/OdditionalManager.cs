/*
 * Keeps a two-way lookup in the Odditional table, where each PropertyType pairs a PropertyValue
 * with a PropertyMappingValue, and reads it in either direction. Every public call builds its
 * command through CreateCommand. That uses the connection handed in by SetConn, or else asks the
 * data access manager from Init for a WorkingDB connection, so Init must run before any call made
 * without SetConn. Writes go through Execute and reads through Query. Both bind their values as
 * positional OleDb parameters, with null bound as an empty string.
 */
using System;
using System.Data;
using System.Data.OleDb;

using com.obvolor.cusdeci.common.interfacedefination;

namespace com.obvolor.cusdeci.logical
{
	/// <summary>
	/// OdditionalManager 报关单附加属性：工作库 Odditional 表中按类型（PropertyType，如 QPEBook、SeqNo、DeclNo、QPExported）
	/// 记录的 关系值（PropertyValue，预录入编号）→ 映射值（PropertyMappingValue）。
	/// 连接由调用者 SetConn 给出，用完 ReleaseConn；未给出时使用工作库连接。
	/// </summary>
	public class OdditionalManager : IOdditionalManager, ICUSDECIUnit
	{
		private IInitParameter m_objPara;
		/// <summary>
		/// Connection supplied by the caller; while it is null, each command fetches a
		/// working-database connection instead.
		/// </summary>
		private OleDbConnection m_Conn = null;

		public OdditionalManager()
		{
		}

		#region IOdditionalManager 成员

		public void SetConn(OleDbConnection Conn)
		{
			m_Conn = Conn;
		}

		public void ReleaseConn()
		{
			// Closes the connection handed in by SetConn, so the caller should not reuse it.
			// Clearing the field sends later calls back to the working-database connection.
			if (m_Conn != null)
			{
				m_Conn.Close();
			}
			m_Conn = null;
		}

		public bool SetPropertyItem(string PropertyType, string PropertyValue, string PropertyMappingValue)
		{
			try
			{
				// Replacing is done as a delete followed by an insert of the same type/value pair,
				// so this method leaves one row per pair. The two statements run as separate
				// commands with no transaction around them.
				Execute("DELETE FROM Odditional WHERE PropertyType = ? AND PropertyValue = ?", PropertyType, PropertyValue);
				Execute("INSERT INTO Odditional(PropertyType, PropertyValue, PropertyMappingValue) VALUES (?, ?, ?)",
					PropertyType, PropertyValue, PropertyMappingValue);
				return true;
			}
			catch
			{
				// Any error is reported only as false; the exception itself is dropped.
				return false;
			}
		}

		public DataSet GetPropertyItemsByType(string PropertyType)
		{
			return Query("SELECT PropertyType, PropertyValue, PropertyMappingValue FROM Odditional WHERE PropertyType = ?", PropertyType);
		}

		//根据类型和映射值获取关系值
		public string GetValue(string PropertyType, string PropertyMappingValue)
		{
			DataSet ds = Query("SELECT PropertyValue FROM Odditional WHERE PropertyType = ? AND PropertyMappingValue = ?",
				PropertyType, PropertyMappingValue);
			// No match gives an empty string, so a missing row looks the same as a stored empty
			// value. When several rows match, the first row returned is used.
			if (ds.Tables[0].Rows.Count == 0)
			{
				return "";
			}
			return ds.Tables[0].Rows[0]["PropertyValue"].ToString();
		}

		//根据类型和关系值获取映射值
		public string GetMappingValue(string PropertyType, string PropertyValue)
		{
			DataSet ds = Query("SELECT PropertyMappingValue FROM Odditional WHERE PropertyType = ? AND PropertyValue = ?",
				PropertyType, PropertyValue);
			if (ds.Tables[0].Rows.Count == 0)
			{
				return "";
			}
			return ds.Tables[0].Rows[0]["PropertyMappingValue"].ToString();
		}

		public bool RemovePropertyItem(string PropertyType, string PropertyValue)
		{
			try
			{
				Execute("DELETE FROM Odditional WHERE PropertyType = ? AND PropertyValue = ?", PropertyType, PropertyValue);
				return true;
			}
			catch
			{
				return false;
			}
		}

		#endregion

		#region 数据库操作

		private OleDbCommand CreateCommand(string Sql, string[] Values)
		{
			OleDbConnection Conn = m_Conn;
			if (Conn == null)
			{
				Conn = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.WorkingDB);
			}
			OleDbCommand cmd = new OleDbCommand(Sql, Conn);
			for (int i = 0; i < Values.Length; i++)
			{
				// OleDb binds by position, matching each ? in order; the names p0, p1 and so on
				// are only labels. A null value is bound as an empty string.
				cmd.Parameters.AddWithValue("p" + i, Values[i] == null ? "" : Values[i]);
			}
			return cmd;
		}

		private void Execute(string Sql, params string[] Values)
		{
			OleDbCommand cmd = CreateCommand(Sql, Values);
			// The connection is opened only if it is not already open, and only a connection
			// opened here is closed afterwards. A connection kept open through SetConn stays open
			// after the call.
			bool bOpened = cmd.Connection.State != ConnectionState.Open;
			if (bOpened)
			{
				cmd.Connection.Open();
			}
			try
			{
				cmd.ExecuteNonQuery();
			}
			finally
			{
				if (bOpened)
				{
					cmd.Connection.Close();
				}
			}
		}

		private DataSet Query(string Sql, params string[] Values)
		{
			DataSet ds = new DataSet();
			// The data adapter's Fill opens a closed connection and closes it again itself, so no
			// explicit Open is needed. Results land in a table named Odditional, which the lookups
			// read as Tables[0].
			OleDbDataAdapter adapter = new OleDbDataAdapter(CreateCommand(Sql, Values));
			adapter.Fill(ds, "Odditional");
			return ds;
		}

		#endregion

		#region ICUSDECIUnit 成员

		public void Init(IInitParameter Para)
		{
			m_objPara = Para;
		}

		public string ID
		{
			get
			{
				return "OdditionalManager";
			}
		}

		public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack)
		{
		}

		public object CUSDECIInvoke(string RsverID, object[] Parameter, bool LostFocus)
		{
			return null;
		}

		#endregion
	}
}
