/*
 * Keeps user-group records in step between a caller's DataSet and the GroupInfo table in the
 * database. add, edit and delete change only the "GroupInfo" table in the DataSet, and nothing
 * reaches the database until update saves those staged changes in one transaction on the caller's
 * connection. The two Judge methods query the database directly, using a connection taken from the
 * object stored by Init, so Init must run before them.
 */
using System;
using System.Data;
using System.Data.OleDb;
using com.obvolor.cusdeci.common.log;
using com.obvolor.cusdeci.common.interfacedefination;

namespace com.obvolor.cusdeci.UserLimitManage
{
	/// <summary>
	/// 用户组管理类
	/// </summary>
	public class GroupManage:IGroupManage
	{
		//定义对象访问类
		private IInitParameter m_objPara = null;
		//Init初始化消息通道函数
		public void Init(IInitParameter Para)
		{
			// Only Judge_GroupID and Judge_GroupName read their connection and cryptography
			// processor through this object.
			m_objPara = Para;
		}

	
		#region "对用户组表进行添加、修改、删除操作"
		/// <summary>
		/// 用于增加用户组表
		/// </summary>
		/// <param name="Group_ID">用户组ID</param>
		/// <param name="Group_Name">用户组名称</param>
		/// <param name="ds">要操作的DataSet</param>
		public void add(string Group_ID,string Group_Name, DataSet ds)
		{
			// The DataSet must already hold a "GroupInfo" table with the columns 组ID and 组名称. The
			// new row is marked Added and is written only by a later update call.
			DataRow NewRow = ds.Tables["GroupInfo"].NewRow();
            NewRow["组ID"] = Group_ID;
			NewRow["组名称"] = Group_Name;
			ds.Tables["GroupInfo"].Rows.Add(NewRow);
		}
		/// <summary>
		/// 用于修改用户组表
		/// </summary>
		/// <param name="Group_ID">用户组ID</param>
		/// <param name="Group_Name">用户组名称</param>
		/// <param name="ds">要操作的DataSet</param>
		/// <param name="i">要更改的第i行</param>
		public void edit(string Group_ID,string Group_Name, DataSet ds,int i)
		{
			// i is a position in the Rows collection, not a key, so it must lie between 0 and
			// Rows.Count - 1.
			ds.Tables["GroupInfo"].Rows[i]["组ID"] = Group_ID;
			ds.Tables["GroupInfo"].Rows[i]["组名称"] = Group_Name;
		}
		/// <summary>
		/// 用于删除第i行用户组表
		/// </summary>
		/// <param name="i">要删除的行数</param>
		/// <param name="ds">你要操作的DAtaSet</param>
		public void delete(int i, DataSet ds)
		{
			// A loaded row stays in the collection, marked Deleted, until its changes are
			// accepted, so later indices keep their positions. A row added since the last accept
			// is removed at once.
			ds.Tables["GroupInfo"].Rows[i].Delete();
		}
		/// <summary>
		/// 用于更新用户组表的DataAdapter对象
		/// </summary>
		/// <param name="dataAdapter">要更新的dataAdapter对象</param>
		/// <param name="ds">要更新的数据</param>
		/// <param name="Conn">数据库连接</param>
        public void update(OleDbDataAdapter dataAdapter, DataSet ds, OleDbConnection Conn)
		{
			Conn.Open();
			OleDbTransaction myTrans = Conn.BeginTransaction();
			// The adapter must have its insert, update and delete commands set. Binding all three
			// to one transaction makes the whole Update commit or roll back together.
			dataAdapter.InsertCommand.Transaction = myTrans;
			dataAdapter.UpdateCommand.Transaction = myTrans;
			dataAdapter.DeleteCommand.Transaction = myTrans;
			try
			{
			
				dataAdapter.Update(ds, "GroupInfo");
				myTrans.Commit();
				Conn.Close();
			}
			catch(Exception e)
			{
				// On any failure the whole batch is undone, and the error is rethrown with the
				// original message appended.
				myTrans.Rollback();
				Conn.Close();
				throw new CusdeciException(ErrorCode.UserLimitManage_m11, "更新组数据出错" + e.Message, LogFactory.logMain);
			}
		}

		#endregion
		#region "判断GroupID、GroupName是否在数据库中"
		/// <summary>
		/// 判断用户组ID是否在数据库中
		/// </summary>
		/// <param name="Group_ID">要判断的用户组ID</param>
		/// <returns>布尔值</returns>
		public bool Judge_GroupID(string Group_ID)
		{
            OleDbConnection Conn = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.RoleManage);
			Conn.Open();
			DataSet ds=new DataSet();
			string sqlStr = "select * from GroupInfo where Group_ID=?";
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter(sqlStr, Conn);
			// OleDb binds parameters by position, not by name. A null ID is searched as an empty
			// string.
			dataAdapter.SelectCommand.Parameters.AddWithValue("@Group_ID", Group_ID ?? string.Empty);
			try { dataAdapter.Fill(ds,"GroupInfo"); } finally { Conn.Close(); }
			if(ds.Tables["GroupInfo"].Rows.Count == 0)
				return false;
			else
				return true;
		}
		/// <summary>
		/// 判断用户组名称是否在数据库中
		/// </summary>
		/// <param name="Group_Name">要判断的用户组名称</param>
		/// <returns>布尔值</returns>
		public bool Judge_GroupName(string Group_Name)
		{
			//组名称加密保存（UserAdmiForm），以加密后的名称查找
			IDataCryptography dataCryptographyManager = m_objPara.SystemService.GetUtilityHandler().GetDataCrytographyManager().GetDefaultProcessor();
			// When no processor is returned, the plain name is searched instead.
			if (dataCryptographyManager != null)
			{
				Group_Name = dataCryptographyManager.SetString(Group_Name);
			}
            OleDbConnection Conn = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.RoleManage);
			Conn.Open();
			DataSet ds=new DataSet();
			string sqlStr = "select * from GroupInfo where Group_Name=?";
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter(sqlStr, Conn);
			dataAdapter.SelectCommand.Parameters.AddWithValue("@Group_Name", Group_Name ?? string.Empty);
			try { dataAdapter.Fill(ds,"GroupInfo"); } finally { Conn.Close(); }
			if(ds.Tables["GroupInfo"].Rows.Count == 0)
				return false;
			else
				return true;
		}

		#endregion
		
	}
}
