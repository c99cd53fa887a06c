/*
 * Group maintenance contract that works on a caller's DataSet. add and edit take a group ID and
 * name, edit and delete take an integer position, update persists changes through an
 * OleDbDataAdapter, and the Judge methods return bool for a given group ID or name.
 */
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System;

namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// IGroupManage 的摘要说明。
	/// </summary>
	public interface IGroupManage
	{
		void add(String Group_ID,String Group_Name,DataSet ds);
		void edit(String Group_ID,String Group_Name,DataSet ds,int  i);
		void delete(int i,DataSet ds);
		void update(OleDbDataAdapter dataAdapter,DataSet ds,OleDbConnection Conn);
		bool Judge_GroupID( string Group_ID );
		bool Judge_GroupName( string Group_Name);

	}
}
