/*
 * Loads data-access handler plugins from the DataAccessPool folder and picks a default handler
 * using the SystemParameterConfig file under Conf. It also builds OLE DB connections whose strings
 * come from that config or from the system option manager. Connections of the three static kinds
 * are cached per kind and closed by the finalizer; every other kind gets a new connection on each
 * call. SQL runs through the nested DataAgent, and Init must run before any other member.
 */
using System;
using System.Data;
using System.Reflection;
using System.IO;
using System.Collections;

using System.Data.OleDb;

using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.config;


namespace com.obvolor.cusdeci.data
{

	/// <summary>
	/// DataAccessManager 的摘要说明。
	/// </summary>
	public class DataAccessManager:IDataAccessAgent
	{
		IDataAccessHandler	m_DefaultProcessor;
		CUSDECICollection	m_arrProcessorPool;
		IInitParameter		m_objPara;
		string				m_strConfig = "SystemParameterConfig";
		string				m_strDefaultProcessorID = "";
		DataAgent			m_objDataProcessor;

		/// <summary>
		/// Holds ConnData entries, at most one per ConnType name, because GetConnection looks an
		/// entry up first and adds one only on a miss.
		/// </summary>
		private System.Collections.ArrayList m_ConnPool = new System.Collections.ArrayList();

		private class ConnData
		{
			public OleDbConnection OleConn;
			public string ID;
		}
		public DataAccessManager()
		{
		}

		/// <summary>
		/// Closes each cached connection when the object is collected. An exception from any Close
		/// ends the loop early, and the pool is cleared either way.
		/// </summary>
		~DataAccessManager()
		{

			if(null != m_ConnPool)
			{
				try
				{
					foreach(DataAccessManager.ConnData c in m_ConnPool)
					{
						if(null != c)
						{c.OleConn.Close();}
					}
				}
				catch{}

				m_ConnPool.Clear();
				m_ConnPool = null;
			}
		}

		private void Init()
		{
			m_strConfig = m_objPara.StartPath+"Conf\\"+m_strConfig;
			m_arrProcessorPool = new CUSDECICollection();

			m_objDataProcessor = new DataAgent();

			// The pool is filled before ReadConfig so that the configured default ID can be looked
			// up in it.
			FillPool();
			ReadConfig();
		}

		private void ReadConfig()
		{
			CConfig config = new CConfig(m_strConfig);
			config.Open();
			if(config.HaveProPerty("DefaultProcessor"))
			{
				m_strDefaultProcessorID = config.GetProperty("DefaultProcessor");
			}

			// An ID from the config wins. Without one, the first loaded handler becomes the
			// default: with no DefaultProcessor property and a pool of [X, Y], X is chosen. With
			// an empty pool, the default stays null.
			if(m_strDefaultProcessorID.Trim() != "")
			{
				m_DefaultProcessor = m_arrProcessorPool.GetICUSDECIUnitByID(m_strDefaultProcessorID) as IDataAccessHandler;
			}
			else
			{
				if(m_arrProcessorPool.Count > 0)
				{
					m_DefaultProcessor = m_arrProcessorPool[0] as IDataAccessHandler;
				}
			}
			config.Close();
		}
	
		private void FillPool()
		{
			string strDllDir = m_objPara.StartPath+"DataAccessPool\\";
			DirectoryInfo dir = new DirectoryInfo(strDllDir);
			if(dir.Exists)
			{
				foreach(FileInfo fl in dir.GetFiles())
				{
					try
					{
						IDataAccessHandler obj = LoadProcessor(strDllDir+fl.Name);
						if(obj != null)
						{
							m_arrProcessorPool.Add(obj);
						}
					}
					catch
					{
						continue;
					}
				}
			}
		}

		private IDataAccessHandler LoadProcessor(string strPath)
		{
			Assembly assembly = Assembly.LoadFile(strPath);
			System.Type[] types = assembly.GetTypes();
			System.Type type = null;
			bool bFind = false;
			foreach(Type t in types)
			{
				foreach(Type tInter in t.GetInterfaces())
				{
					// Matched by interface simple name, and the first matching type is
					// instantiated. If nothing matches, type stays null and CreateInstance throws,
					// so FillPool skips the file.
					if(tInter.Name == typeof(IDataAccessHandler).Name)
					{
						type = t;
						bFind = true;
						break;
					}
				}

				if(bFind)
				{
					break;
				}
			}

			IDataAccessHandler obj = assembly.CreateInstance(type.FullName) as IDataAccessHandler;
			return obj;
		}


		public IDataAccessHandler GetDefaultDataAccessHadnler()
		{
			return m_DefaultProcessor;
		}

		public IDataAccessHandler GetDataAccessHandlerByID(string strID)
		{
			return m_arrProcessorPool.GetICUSDECIUnitByID(strID) as IDataAccessHandler;
		}

		public OleDbConnection GetConnection(ConnType conn)
		{
			OleDbConnection ObjDataBase = null;

			// A cached connection is returned as it is, open or closed.
			ObjDataBase = GetConnObject(conn);

			if(ObjDataBase != null)
			{
				return ObjDataBase;
			}

			CConfig config = new CConfig(m_strConfig);
			try
			{
				config.Open();
				
				//建立与数据库的连接
				string strServer = "";
				OleDbConnection pOleConnection = null;
				// All three static kinds read the same AccessBackup property. WorkingAndParaDB
				// uses the parameter string when PrdtType is 1 and the company string otherwise.
				switch(conn)
				{
					case ConnType.StaticDB:
						strServer = config.GetProperty("AccessBackup");
						break;
					case ConnType.StaticBackUp:
						strServer = config.GetProperty("AccessBackup");
						break;
					case ConnType.StaticTable:
						strServer = config.GetProperty("AccessBackup");
						break;
					case ConnType.BackUpDB:
						strServer = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().BackupString;
						break;
					case ConnType.ParaDB:
						strServer = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().ParaString;
						break;
					case ConnType.WorkingDB:
						strServer = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().WorkingString;
						break;
					case ConnType.WorkingAndParaDB:
						if(m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().PrdtType == 1)//报关单
						{
							strServer = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().ParaString;
						}
						else
						{
							strServer = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().CompanyString;
						}
						break;

				}

				// The connection is created but not opened. DataAgent.ExecuteNoneQuery opens it
				// when needed, while UpdateData needs it to be open already.
				pOleConnection = new OleDbConnection(strServer);

				// Only StaticDB, StaticBackUp and StaticTable are cached; the caller must close
				// the connection returned for any other kind.
				if((conn != ConnType.WorkingDB) && (conn != ConnType.WorkingAndParaDB) && (conn != ConnType.ParaDB) && (conn != ConnType.BackUpDB))
				{
					DataAccessManager.ConnData c = new ConnData();
					c.ID = conn.ToString();
					c.OleConn = pOleConnection;
					m_ConnPool.Add(c);
				}
				return pOleConnection;
			}
			catch
			{
				// Any failure, such as a malformed connection string, returns null instead of
				// throwing.
				return null;
			}
			finally
			{
				config.Close();
			}
		}

		public string GenerateWorkingDBString()
		{
			System.Diagnostics.ProcessStartInfo psi = new 
				System.Diagnostics.ProcessStartInfo();
			// Opens the .udl file with its shell handler and blocks until that program exits, then
			// reads the saved file back.
			psi.FileName = m_objPara.StartPath+"Conf/workconn.udl";
			psi.UseShellExecute = true;
			System.Diagnostics.Process p = System.Diagnostics.Process.Start(psi);
			p.WaitForExit(); 
			//取填写后的文件 
			int ln = 0;  
			string fulltxt = "";
			System.IO.StreamReader sr =new System.IO.StreamReader(psi.FileName);
			try
			{
				// The assignment runs before the counter check, so the loop stops after the third
				// line. ln goes 0, 1, 2 over lines one and two, then line three is read and ln <=
				// 1 fails. A .udl file keeps its connection string on that third line; with fewer
				// lines, null is returned.
				while ((fulltxt = sr.ReadLine()) != null && ln <= 1)  
				{
					ln++; 
				}
				return fulltxt;
			}
			catch
			{
				return null;
			}
			finally
			{
				sr.Close();
			}
		}
		public string GenerateParaDBString()
		{
			System.Diagnostics.ProcessStartInfo psi = new 
				System.Diagnostics.ProcessStartInfo();
			// This path is relative, so it resolves against the process's current directory rather
			// than the start path; backupconn.udl below is handled the same way.
			psi.FileName = "paraconn.udl";
			psi.UseShellExecute = true;
			System.Diagnostics.Process p = System.Diagnostics.Process.Start(psi);
			p.WaitForExit(); 
			//取填写后的文件 
			int ln = 0;  
			string fulltxt = "";
			System.IO.StreamReader sr =new System.IO.StreamReader("paraconn.udl");
			try
			{
				while ((fulltxt = sr.ReadLine()) != null && ln <= 1)  
				{
					ln++; 
				}
				return fulltxt;
			}
			catch
			{
				return null;
			}
			finally
			{
				sr.Close();
			}
		}

		public string GenerateBackUpDBString()
		{
			System.Diagnostics.ProcessStartInfo psi = new 
				System.Diagnostics.ProcessStartInfo();
			psi.FileName = "backupconn.udl";
			psi.UseShellExecute = true;
			System.Diagnostics.Process p = System.Diagnostics.Process.Start(psi);
			p.WaitForExit(); 
			//取填写后的文件 
			int ln = 0;  
			string fulltxt = "";
			System.IO.StreamReader sr =new System.IO.StreamReader("backupconn.udl");
			try
			{
				while ((fulltxt = sr.ReadLine()) != null && ln <= 1)  
				{
					ln++; 
				}
				return fulltxt;
			}
			catch
			{
				return null;
			}
			finally
			{
				sr.Close();
			}
		}

		//This methond is used to run the no data return sql commands. for example: Create, Alter, Insert command.
		public DataSet ExecuteNoneQuery(string sqlCommand, OleDbConnection Conn)
		{
			// Fills and returns a DataSet, so a statement that returns rows hands them back in its
			// tables.
			return m_objDataProcessor.ExecuteNoneQuery(sqlCommand, Conn);

		}

		//This method is used to update data in database. Update, Delete command can be used.
		public void UpdateData(string UpdateCommand, OleDbConnection Conn, OleDbTransaction Trans)
		{

			// Runs inside the caller's transaction.
			m_objDataProcessor.UpdateData(UpdateCommand, Conn, Trans);
		}

		#region ICUSDECIUnit 成员

		public void Init(IInitParameter Para)
		{
			m_objPara = Para;
			Init();
		}

		public string ID
		{
			get
			{
				return "DataAccessManager";
			}
		}

		public void CUSDECIInvoke(
			string RsverID,
			object[] Parameter,
			IAsyCallBack AsyCallBack
			)
		{
		}

		public object CUSDECIInvoke(
			string RsverID,
			object[] Parameter,
			bool LostFocus
			)
		{
			return null;
		}

		#endregion

		/// <summary>
		/// Compares against the enum name that GetConnection stored as ID, and returns the first
		/// match or null.
		/// </summary>
		private OleDbConnection GetConnObject(ConnType conn)
		{
			foreach(DataAccessManager.ConnData c in m_ConnPool)
			{
				if(c.ID == conn.ToString())
				{
					return c.OleConn;
				}
			}

			return null;
		}

		private class DataAgent
		{
			private IDataAccessHandler IDataAcce;

			public DataSet ExecuteNoneQuery(string sqlCommand, OleDbConnection Conn)
			{
				try
				{
					DataSet ds = new DataSet();
					// Opens a closed connection and leaves it open after the fill, so closing it
					// is up to the caller.
					if(Conn.State != ConnectionState.Open)
					{
						Conn.Open();
					}
					OleDbCommand cmd = new OleDbCommand(sqlCommand, Conn);
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = sqlCommand;
					OleDbDataAdapter adapter = new OleDbDataAdapter();
					adapter.SelectCommand = cmd;
					adapter.Fill(ds);
					return ds;
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}

			public void SetProcessor(IDataAccessHandler Processor)
			{
				IDataAcce = Processor;
			}

			public void UpdateData(string UpdateCommand, OleDbConnection Conn, OleDbTransaction Trans)
			{
				try
				{
					// The command is created from the connection and joined to the caller's
					// transaction, which must belong to that connection.
					OleDbCommand cmd = Conn.CreateCommand();
					cmd.Transaction = Trans;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = UpdateCommand;
					cmd.ExecuteNonQuery();
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
		}
	}
}
