/*
 * Runs a text file of SQL statements against an OLE DB database as a single transaction. Update
 * pulls a connection string out of the destination path with GetConnectionString. ExeSql then
 * reads the whole file, splits it on semicolons and runs each non-blank piece on one open
 * connection. It commits only after the last piece succeeds, and Init keeps no state.
 */
using System;
using System.Data.OleDb;
using System.IO;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.EPUpdate.Model;

namespace com.obvolor.CALVORIX.EPUpdate.BLL.Updater
{
	public class ExecSqlUpdater :IUpdater
	{

		public ExecSqlUpdater()
		{		
		}

		#region IUpdater 成员

		public void Init(Unit unit)
		{
			
		}

		public void Update(string srcPath, string destPath)
		{		
			ExeSql(srcPath, GetConnectionString(destPath));		
		}
		#endregion


		private string GetConnectionString(string str)
		{
			// Only checks that "Provider=" appears, and anything in front of it is dropped on the
			// next line.
			if (str.IndexOf("Provider=") < 0) //简单判断
			{
				throw new CalvorixException(ErrorCode.UpdateExecSqlError, "可更新单元中带数据库连接字符串的CltPath有误：" + str, LogFactory.logUpdate);
			}		
			str = str.Substring(str.IndexOf("Provider="));			
			str = str.Substring(0, str.Length - str.Substring(str.LastIndexOf("\\")).Length);
			return str;
		}

		private void ExeSql(string srcTxtPath, string connInfo)
		{
			StreamReader sr=null;
			try
			{
				sr = new StreamReader(srcTxtPath);
				string str=sr.ReadToEnd();
				int nStart=0, nEnd=0, size=str.Length;
				using (OleDbConnection myConn = new OleDbConnection(connInfo))
				{
					myConn.Open();
					using (OleDbTransaction myTran = myConn.BeginTransaction())
					{
						// For "A;" (size 2), "A" runs and nStart becomes 2. The empty last piece
						// is then skipped, and nEnd of -1 ends the loop.
						while (nStart<=size && nEnd > -1) 
						{
							nEnd=str.IndexOf(";", nStart);
							string sqlStmt=(nEnd==-1) 
								?str.Substring(nStart)
								:str.Substring(nStart,nEnd-nStart);
							if (sqlStmt.Trim().Length!=0)
							{
								OleDbCommand myCmd = new OleDbCommand(sqlStmt,myConn,myTran);
								myCmd.ExecuteNonQuery();
							}
							nStart=nEnd+1;
						}
						// An exception before this point leaves the transaction uncommitted when
						// it is disposed, so no statement from the file is kept.
						myTran.Commit();
					}
				}
			}
			catch (CalvorixException ex)
			{
				throw ex;
			}
			catch (Exception ex)
			{
				throw new CalvorixException(ErrorCode.UpdateExecSqlError, "系统执行可更新单元SQL文件出错：" + srcTxtPath, LogFactory.logUpdate, ex);
			}
			finally
			{
				if(sr!=null)
				{
					sr.Close();
				}
			}
		}
	}
}
