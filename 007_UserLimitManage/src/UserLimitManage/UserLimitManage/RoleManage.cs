/*
 * Maintains the role table. add, edit and delete run SQL directly against the database on a
 * connection from the object stored by Init, and add and edit encrypt the role name with the
 * default processor before writing it. update instead saves changes staged in a caller's DataSet,
 * in one transaction on the caller's connection. Query returns every role, and the two Judge
 * methods report whether an ID or an encrypted name is already stored, so Init must run before any
 * method except update.
 */
using System;
using System.Data;
using System.Data.OleDb;
using com.obvolor.cusdeci.common.log;
using com.obvolor.cusdeci.common.interfacedefination;

namespace com.obvolor.cusdeci.UserLimitManage
{
	/// <summary>
	/// 角色管理类
	/// </summary>
	public class RoleManage:IRoleManage
	{
		//定义对象访问类
		private IInitParameter m_objPara = null;
		//Init初始化消息通道函数
		public void Init(IInitParameter Para)
		{
			// Every method except update gets its connection through this object, and add, edit
			// and Judge_RoleName also get their cryptography processor from it.
			m_objPara = Para;
		}
		#region "对角色表进行添加、修改、删除及查询数据库中所有信息操作"
		/// <summary>
		/// 用于增加角色表
		/// </summary>
		/// <param name="Role_ID">角色ID</param>
		/// <param name="Role_Name">角色名称</param>
		/// <param name="Role_Function">角色权限</param>
		/// <param name="ds">要操作的DataSet</param>
		public void add(string Role_ID,string Role_Name, string Role_Function, DataSet ds)
		{
            // The connection is opened before the try, and the finally closes it on every path,
            // including the early return below.
            OleDbConnection Conn = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.RoleManage);
			Conn.Open();
			try
			{
                IDataCryptography dataCryptographyManager = m_objPara.SystemService.GetUtilityHandler().GetDataCrytographyManager().GetDefaultProcessor();
                if (dataCryptographyManager == null)
				{
					// Without a processor, the method returns silently and no row is inserted.
					return;
				}
                Role_Name = dataCryptographyManager.SetString(Role_Name);
				string StrCmd = "insert into  role( Role_ID,Role_Name,Role_Function) " 
					+ " values(?,?,?)";
				OleDbCommand cmd = Conn.CreateCommand();
				cmd.CommandText = StrCmd;
				// OleDb binds parameters by position, so they must be added in the same order as
				// the ? marks. A null value is stored as an empty string.
				cmd.Parameters.AddWithValue("@Role_ID", Role_ID ?? string.Empty);
				cmd.Parameters.AddWithValue("@Role_Name", Role_Name ?? string.Empty);
				cmd.Parameters.AddWithValue("@Role_Function", Role_Function ?? string.Empty);
				cmd.ExecuteNonQuery();
			}
			catch
			{
				throw;
			}
			finally
			{
				Conn.Close();
			}

		}
		/// <summary>
		/// 用于修改角色表
		/// </summary>
		/// <param name="Role_ID">角色ID</param>
		/// <param name="Role_Name">角色名称</param>
		/// <param name="Role_Function">角色权限</param>
		/// <param name="ds">要操作的DataSet</param>
		/// <param name="i">要更改的第i行</param>
		public void edit(string Role_ID,string Role_Name, string Role_Function,DataSet ds,int i)
		{
            OleDbConnection Conn = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.RoleManage);
			Conn.Open();
			try
			{
                IDataCryptography dataCryptographyManager = m_objPara.SystemService.GetUtilityHandler().GetDataCrytographyManager().GetDefaultProcessor();
                if (dataCryptographyManager == null)
				{
					// Returns without updating anything when no processor is available.
					return;
				}
                Role_Name = dataCryptographyManager.SetString(Role_Name);
				// i is matched against the ObjectID column, not a row position. Because it is an
				// int, it is formatted as plain digits; for example, i = 7 gives "where
				// ObjectID=7".
				string StrCmd = "update Role set Role_ID=?" 
					+ " , Role_Name = ?" 
					+ " , Role_Function = ?" 
					+ " where ObjectID=" + i;
				OleDbCommand cmd = Conn.CreateCommand();
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = StrCmd;
				cmd.Parameters.AddWithValue("@Role_ID", Role_ID ?? string.Empty);
				cmd.Parameters.AddWithValue("@Role_Name", Role_Name ?? string.Empty);
				cmd.Parameters.AddWithValue("@Role_Function", Role_Function ?? string.Empty);
				cmd.ExecuteNonQuery();
			}
			catch
			{
				throw;
			}
			finally
			{
				Conn.Close();
			}
		}
		/// <summary>
		/// 用于删除第i行角色表
		/// </summary>
		/// <param name="i">要删除的行数</param>
		/// <param name="ds">你要操作的数据集</param>
		public void delete(int i, DataSet ds)
		{
            OleDbConnection Conn = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.RoleManage);
			try
			{
				// As in edit, i picks the row by ObjectID. The connection is opened just before
				// executing and closed on both the success path and the failure path.
				string StrCmd = "delete Role where ObjectID = " + i;
				OleDbCommand cmd = Conn.CreateCommand();
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = StrCmd;
				Conn.Open();
				cmd.ExecuteNonQuery();
				Conn.Close();
			}
			catch
			{
				Conn.Close();
				throw;
			}
		}
		/// <summary>
		/// 用于更新角色表的DataAdapter对象
		/// </summary>
		/// <param name="dataAdapter">要更新的dataAdapter对象</param>
		/// <param name="ds">要更新的数据</param>
		/// <param name="Conn">数据库连接</param>
        public void update(OleDbDataAdapter dataAdapter, DataSet ds, OleDbConnection Conn)
		{
			Conn.Open();
			OleDbTransaction myTrans = Conn.BeginTransaction();
			// All three adapter commands must be set. Sharing one transaction makes the Update on
			// the "Role" table all-or-nothing.
			dataAdapter.InsertCommand.Transaction = myTrans;
			dataAdapter.UpdateCommand.Transaction = myTrans;
			dataAdapter.DeleteCommand.Transaction = myTrans;
			try
			{
			
				dataAdapter.Update(ds, "Role");
				myTrans.Commit();
				Conn.Close();
			}
			catch(Exception e)
			{
				// A failed Update rolls back every staged change and is rethrown as a
				// CusdeciException that carries the original message.
				myTrans.Rollback();
				Conn.Close();
				throw new CusdeciException(ErrorCode.UserLimitManage_m10, "更新角色表出错" + e.Message, LogFactory.logMain);

			}
		}
		/// <summary>
		/// 用于查询数据库中所有角色信息
		/// </summary>
		/// <returns>返回所有角色信息</returns>
		public DataSet Query()
		{
            OleDbConnection Conn = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.RoleManage);
			Conn.Open();
			DataSet ds=new DataSet();
			// The columns are renamed to the headers 角色ID, 角色名称 and 功能名称. Names written by add or
			// edit come back in encrypted form, since nothing here decrypts them.
			string sqlStr = "select role_ID as 角色ID,Role_Name as 角色名称,Role_Function as 功能名称 from role";
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter(sqlStr, Conn);
			try
			{
				// Because no table name is given, Fill puts the rows in a table named "Table".
				dataAdapter.Fill(ds);
				return ds;
			}
			catch
			{
				// Any fill error is replaced by this exception without its original message. The
				// finally still closes the connection, also after the return above.
				throw new CusdeciException(ErrorCode.UserLimitManage_R01, "获取角色表的所有信息出错", LogFactory.logMain);
			}
			finally
			{
				Conn.Close();
			}
			
		}
		#endregion
		#region "判断RoleID、RoleName是否在数据库中"
		/// <summary>
		/// 判断角色ID是否在数据库中
		/// </summary>
		/// <param name="roleID">要判断的角色ID</param>
		/// <returns>布尔值</returns>
		public bool Judge_Role(string roleID)
		{
            OleDbConnection Conn = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.RoleManage);
			Conn.Open();
			DataSet ds=new DataSet();
			string sqlStr = "select * from role where Role_ID=?";
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter(sqlStr, Conn);
			dataAdapter.SelectCommand.Parameters.AddWithValue("@Role_ID", roleID ?? string.Empty);
			try
			{
				dataAdapter.Fill(ds,"Role");
			}
			finally
			{
				Conn.Close();
			}
			// Returns true as soon as one or more rows match. A null ID is searched as an empty
			// string.
			if(ds.Tables["Role"].Rows.Count == 0)
				return false;
			else
				return true;
		}
		/// <summary>
		/// 判断角色名称是否在数据库中
		/// </summary>
		/// <param name="role_name">要判断的角色名称</param>
		/// <returns>布尔值</returns>
		public bool Judge_RoleName(string role_name)
		{
            IDataCryptography dataCryptographyManager = m_objPara.SystemService.GetUtilityHandler().GetDataCrytographyManager().GetDefaultProcessor();
            if (dataCryptographyManager == null)
			{
				// Without a processor the name cannot be encrypted for the lookup, so false is
				// returned without querying. In this case false does not show that the name is
				// absent.
				return false;
			}
            // add and edit store names encrypted, so the lookup uses the encrypted form.
            role_name = dataCryptographyManager.SetString(role_name);
            OleDbConnection Conn = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.RoleManage);
			Conn.Open();
			DataSet ds=new DataSet();
			string sqlStr = "select * from role where Role_Name=?";
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter(sqlStr, Conn);
			dataAdapter.SelectCommand.Parameters.AddWithValue("@Role_Name", role_name ?? string.Empty);
			try
			{
				dataAdapter.Fill(ds,"Role");
			}
			finally
			{
				Conn.Close();
			}
			if(ds.Tables["Role"].Rows.Count == 0)
				return false;
			else
				return true;
		}
		#endregion
	
	}
}
