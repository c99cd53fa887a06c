/*
 * Maintains rows of a company table through OleDb. Add, edit and delete run positional-parameter
 * commands on a connection the caller passes in. The existence check and both queries get their
 * own connection from the parameter object stored by Init, so Init must run before them. update
 * writes a caller's DataSet back through a caller's adapter. Failures are rethrown as
 * CusdeciException with a data error code and a Chinese message, except in Judge_Trade_co, which
 * rethrows the caught exception.
 */
using System;
using System.Data.OleDb;
using System.Data;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.log;


namespace com.obvolor.cusdeci.ParameterManager
{

	public class Company
	{

		/// <summary>
		/// Set by Init. Its system service's data access manager supplies the connections used by
		/// Judge_Trade_co and both Query overloads.
		/// </summary>
		private IInitParameter m_objPara;


		public void Init(IInitParameter Para)
		{
			m_objPara = Para;

		}

		public void add(string TRADE_CO,string Full_Co,string Taxy_Rg_No
			,OleDbConnection  Conn)
		{
			string strSql="";
			strSql="insert into company(trade_co,full_co,taxy_rg_no) values(?,?,?)";
			OleDbCommand oleCommand=Conn.CreateCommand();
			oleCommand.CommandType=CommandType.Text;
			oleCommand.CommandText=strSql;
			// OleDb binds parameters to the ? markers by position and ignores their names, so the
			// order of these calls must match the column list. Null arguments are stored as empty
			// strings.
			oleCommand.Parameters.AddWithValue("@trade_co",TRADE_CO ?? "");
			oleCommand.Parameters.AddWithValue("@full_co",Full_Co ?? "");
			oleCommand.Parameters.AddWithValue("@taxy_rg_no",Taxy_Rg_No ?? "");
			try
			{
				oleCommand.ExecuteNonQuery();
			}
			catch(Exception E)
			{
				throw new CusdeciException(ErrorCode.DATA_ADD_ERROR,"公司库添加出错"+E.Message,LogFactory.logMain);
			}
		}
		public void edit(string OldTrade_Co,string TRADE_CO,string Full_Co,string Taxy_Rg_No
			,OleDbConnection  Conn)
		{
			string strSql="";
			strSql="update company set trade_co=?,full_co=?,taxy_rg_no=?";
			strSql=strSql+" where trade_co=?";
			OleDbCommand oleCommand=Conn.CreateCommand();
			oleCommand.CommandType=CommandType.Text;
			oleCommand.CommandText=strSql;
			oleCommand.Parameters.AddWithValue("@trade_co",TRADE_CO ?? "");
			oleCommand.Parameters.AddWithValue("@full_co",Full_Co ?? "");
			oleCommand.Parameters.AddWithValue("@taxy_rg_no",Taxy_Rg_No ?? "");
			// The old code is added last because it binds to the fourth marker, the one in the
			// where clause. Moving it earlier would shift every value onto the wrong column.
			oleCommand.Parameters.AddWithValue("@old_trade_co",OldTrade_Co ?? "");
			try
			{
				oleCommand.ExecuteNonQuery();
			}
			catch(Exception E)
			{
				throw new CusdeciException(ErrorCode.DATA_ADD_ERROR,"公司库修改出错"+E,LogFactory.logMain);
			}

		}
		public void  delete(string TRADE_CO,OleDbConnection Conn)
		{
			string strSql="";
			strSql="delete from company where trade_co=?";
			OleDbCommand oleCommand=Conn.CreateCommand();
			oleCommand.CommandType=CommandType.Text;
			oleCommand.CommandText=strSql;
			oleCommand.Parameters.AddWithValue("@trade_co",TRADE_CO ?? "");
			try
			{
				oleCommand.ExecuteNonQuery();
			}
			catch(Exception E)
			{
				throw new CusdeciException(ErrorCode.DATA_ADD_ERROR,"公司库删除出错"+E,LogFactory.logMain);
			}
		}
		public void update(OleDbDataAdapter dataAdapter,DataSet ds,OleDbConnection Conn)
		{
			try
			{
				// Applies the pending row changes of the DataSet table named "Company" using the
				// adapter's own commands. The Conn argument is not used.
				dataAdapter.Update(ds,"Company");
				
			}
			catch(Exception E)
			{
				throw new CusdeciException(ErrorCode.DATA_ADD_ERROR,"公司库更新出错"+E,LogFactory.logMain);
			}
		}


		public bool Judge_Trade_co(string TRADE_CO)
		{
			try
			{
				OleDbConnection   taCon=null;
				taCon=m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.SYS_USR_DATASOURCE);
				DataSet ds=new DataSet();
				string str=
					"select * from company where TRADE_CO=?";
				OleDbDataAdapter	adapter = new OleDbDataAdapter(str,taCon);
				adapter.SelectCommand.Parameters.AddWithValue("@trade_co",TRADE_CO ?? "");
				adapter.Fill(ds,"company");
				// The table was filled as "company" but is read as "Company". This works because
				// DataSet table lookup falls back to a case-insensitive match when there is only
				// one candidate.
				if(ds.Tables["Company"].Rows.Count!=0)
				{
				
					return true;
				}
				else
				{
					return false;
				}
				

				
			}
			catch(Exception E)
			{
               throw E;
			}
		}

		public DataSet Query(string Condition)
		{
			string QueryStr="select TRADE_CO as 企业代码,FULL_CO as 企业名称,CO_OWNER as 企业性质,TAXY_RG_NO as 税务登记号 from company";
			string strSql="";
			// Condition is SQL text placed after "where". An empty string selects every row, with
			// the columns renamed to Chinese headers.
			if(Condition=="")
			{
				strSql="select TRADE_CO as 企业代码,FULL_CO as 企业名称,CO_OWNER as 企业性质,TAXY_RG_NO as 税务登记号 from company ";
			}
				
			else
			{
				strSql=QueryStr+" where "+Condition;
			}
			OleDbConnection sysConn=m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.SYS_USR_DATASOURCE);
			try
			{
				DataSet ds;
				// The data access manager's ExecuteNoneQuery returns the select's rows as a
				// DataSet.
				ds = m_objPara.SystemService.GetDataAccessManager().ExecuteNoneQuery(strSql,sysConn);
				return ds;
			}
			catch(Exception E)
			{
				
				throw new CusdeciException(ErrorCode.DATA_QUERY_ERROR,"公司库查询出错"+E,LogFactory.logMain);
			}

		}
		public DataSet Query()
		{
			// Unlike the filtered overload, this one leaves out CO_OWNER and sorts by TRADE_CO.
			string QueryStr="select TRADE_CO as 企业代码,FULL_CO as 企业名称,TAXY_RG_NO as 税务登记号 from company order by TRADE_CO";
			

			OleDbConnection sysConn=m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.SYS_USR_DATASOURCE);
			try
			{
				DataSet ds;
				ds = m_objPara.SystemService.GetDataAccessManager().ExecuteNoneQuery(QueryStr,sysConn);
			
				return ds;
			}
			catch(Exception E)
			{
				
				throw new CusdeciException(ErrorCode.DATA_QUERY_ERROR,"公司库查询出错"+E,LogFactory.logMain);
			}

		}
		

	

		

	}

}
