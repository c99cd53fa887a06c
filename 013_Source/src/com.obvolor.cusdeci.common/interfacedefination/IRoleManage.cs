/*
 * Role maintenance contract laid out like IGroupManage but with an extra role-function string. It
 * adds and edits rows in a caller's DataSet, deletes by integer position, persists through an
 * adapter, checks a role ID or name through the Judge methods, and queries roles.
 */
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System;

namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// IRoleManage 的摘要说明。
	/// </summary>
	public interface IRoleManage
	{
		void add(String Role_ID, String Role_Name,String Role_Function,DataSet ds);
		void edit(String Role_ID,String Role_Name,String Role_Function,DataSet ds,int  i);
		void delete(int i,DataSet ds);
		void update(OleDbDataAdapter dataAdapter,DataSet ds,OleDbConnection Conn);
		bool Judge_Role( string roleID );
		bool Judge_RoleName(string  role_name);
		DataSet Query();
	}
}
