/*
 * Acts as the user-limit unit: it builds one group, one role and one user manager that share the
 * same init parameter, and hands them out through the getters. It also runs two queries of its own
 * through the RoleManage connection. The first decodes a user's role bitmask into permission flags
 * on FunctionData. The second lists the users who share a group with a given user.
 * Init(IInitParameter) must run before any other member, because the managers and the connection
 * source both come from m_objPara.
 */
using System;
using System.Data;
using System.Data.OleDb;

using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.log;
using com.obvolor.cusdeci.common.interfacedefination;

namespace com.obvolor.cusdeci.UserLimitManage
{
	/// <summary>
	/// UserLimitManager 的摘要说明。
	/// </summary>
	public class UserLimitManager:IUserRoleManager, ICUSDECIUnit
	{

		/// <summary>
		/// These stay null until Init runs, so the getters return null before that.
		/// </summary>
		private GroupManage m_objGroupManage = null;
		private RoleManage m_objRoleManage = null;
		private UserManage m_objUserManage = null;

		//定义对象访问类
		private IInitParameter m_objPara = null;

		//构造函数
		public UserLimitManager()
		{

		}

		#region "类初始化函数设置"
		/// <summary>
		/// 对象方法单元初始化函数
		/// </summary>
		private void Init()
		{
			
			m_objGroupManage = new GroupManage();
			m_objRoleManage = new RoleManage();
			m_objUserManage = new UserManage();
			
			// Each manager receives the same m_objPara that the public Init stored just before
			// this call.
			m_objGroupManage.Init(this.m_objPara);
			m_objRoleManage.Init(this.m_objPara);
			m_objUserManage.Init(this.m_objPara);

		}
		#endregion

		#region "初始化"
		/// <summary>
		/// 初始化函数
		/// </summary>
		/// <param name="Para"></param>
		public void Init(IInitParameter Para)
		{
			//初始化消息通道
			m_objPara = Para;
			// The parameter has to be stored before the private Init runs, since that method
			// passes m_objPara on to the three managers.
			Init();
		}

		#endregion
	
		#region "升海规范规定，验证用的几种方法"
		public string ID
		{
			get
			{
				return "UserLimitManager";
			}
		}

		/// <summary>
		/// The asynchronous invoke does nothing, so AsyCallBack is never called.
		/// </summary>
		public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack)
		{

		}

		/// <summary>
		/// This explicit interface form ignores its arguments and always returns null.
		/// </summary>
		object com.obvolor.cusdeci.common.interfacedefination.ICUSDECIUnit.CUSDECIInvoke(string RsverID, object[] Parameter, bool LostFocus)
		{
			return null;
		}
		#endregion

		#region "返回对象方法实例"
		//返回组管理类
		public IGroupManage GetGroupManage()
		{
			return this.m_objGroupManage;
		}
		//返回用户管理类
		public IUserManage GetUserManage()
		{
			return this.m_objUserManage;
		}
		//返回角色管理类
		public IRoleManage GetRoleManage()
		{
			return this.m_objRoleManage;
		}

		//当用户登陆时提示
		public FunctionData GetUserRoleRight(string UserName)
		{
			// The flags below are assigned through the type name FunctionData and not through
			// objFunction. The returned instance therefore carries none of them, and every caller
			// reads the values left by the latest call.
			FunctionData objFunction=new FunctionData();
            //判断用户权限
            string strSql;
            strSql = "select role_function,user_type from userinfo  inner join role  on userinfo.role_name=role.role_name " 
                     +" where userinfo.user_name=?";
            OleDbDataAdapter dataAdapter =new OleDbDataAdapter(strSql, m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.RoleManage));
            // OleDb binds parameters by position to the ?, so the name given here is not used to
            // match. A null user name is sent as an empty string.
            dataAdapter.SelectCommand.Parameters.AddWithValue("@user_name", UserName ?? string.Empty);
            DataSet ds=new DataSet();
            // RoleFun stays 0 when the query throws, finds no row or holds a non-numeric value. In
            // that case every flag below is set to false. User_Type keeps whatever value an
            // earlier call left in it.
            int RoleFun=0;
            try
            {
                dataAdapter.Fill(ds, "Role");
                // Only the first row is read, so if the join yields several rows the rest are
                // ignored.
                RoleFun=int.Parse(ds.Tables[0].Rows[0]["role_function"].ToString()); 
                //获取用户类型
                FunctionData.User_Type=ds.Tables[0].Rows[0]["user_type"].ToString();
            }
            catch
            {
            }

            // Each step tests the bit 2^n. For example, RoleFun = 13 (1 + 4 + 8) sets CusAdd,
            // CusDel and CusPrint to true and leaves CusEdit false.
            int TestFar=int.Parse(Math.Pow(2, 0).ToString());
            if ((RoleFun & TestFar) == 0)
            { FunctionData.CusAdd=false;}
            else
            {FunctionData.CusAdd=true;}

            TestFar=int.Parse(Math.Pow(2, 1).ToString());
            if ((RoleFun & TestFar) == 0)
            { FunctionData.CusEdit=false;}
            else
            {FunctionData.CusEdit=true;}

            TestFar=int.Parse(Math.Pow(2, 2).ToString());
            if ((RoleFun & TestFar) == 0)
            { FunctionData.CusDel=false;}
            else
            {FunctionData.CusDel=true;}
			
            TestFar=int.Parse(Math.Pow(2, 3).ToString());
            if ((RoleFun & TestFar) == 0)
            { FunctionData.CusPrint=false;}
            else
            {FunctionData.CusPrint=true;}

            TestFar=int.Parse(Math.Pow(2, 4).ToString());
            if ((RoleFun & TestFar) == 0)
            { FunctionData.ReturnPrint=false;}
            else
            {FunctionData.ReturnPrint=true;}

            TestFar=int.Parse(Math.Pow(2, 5).ToString());
            if ((RoleFun & TestFar) == 0)
            { FunctionData.CusQuery=false;}
            else
            {FunctionData.CusQuery=true;}

            TestFar=int.Parse(Math.Pow(2, 6).ToString());
            if ((RoleFun & TestFar) == 0)
            { FunctionData.CusStat=false;}
            else
            {FunctionData.CusStat=true;}

            TestFar=int.Parse(Math.Pow(2, 7).ToString());
            if ((RoleFun & TestFar) == 0)
            { FunctionData.MnlMaintain=false;}
            else
            {FunctionData.MnlMaintain=true;}

            TestFar=int.Parse(Math.Pow(2, 8).ToString());
            if ((RoleFun & TestFar) == 0)
            { FunctionData.ReturnQuery=false;}
            else
            {FunctionData.ReturnQuery=true;}

            TestFar=int.Parse(Math.Pow(2, 9).ToString());
            if ((RoleFun & TestFar) == 0)
            { FunctionData.ParaQuery=false;}
            else
            {FunctionData.ParaQuery=true;}

            TestFar=int.Parse(Math.Pow(2, 10).ToString());
            if ((RoleFun & TestFar) == 0)
            { FunctionData.CompanyMain=false;}
            else
            {FunctionData.CompanyMain=true;}

            TestFar=int.Parse(Math.Pow(2, 11).ToString());
            if ((RoleFun & TestFar) == 0)
            { FunctionData.BackUp=false;}
            else
            {FunctionData.BackUp=true;}

            TestFar=int.Parse(Math.Pow(2, 12).ToString());
            if ((RoleFun & TestFar) == 0)
            { FunctionData.LogQuery=false;}
            else
            {FunctionData.LogQuery=true;}

            TestFar=int.Parse(Math.Pow(2, 13).ToString());
            if ((RoleFun & TestFar) == 0)
            { FunctionData.UserLimitManage=false;}
            else
            {FunctionData.UserLimitManage=true;}

            TestFar=int.Parse(Math.Pow(2, 14).ToString());
            if ((RoleFun & TestFar) == 0)
            { FunctionData.FormSet=false;}
            else
            {FunctionData.FormSet=true;}

            TestFar=int.Parse(Math.Pow(2, 15).ToString());
            if ((RoleFun & TestFar) == 0)
            { FunctionData.DanDefault=false;}
            else
            {FunctionData.DanDefault=true;}

            TestFar=int.Parse(Math.Pow(2, 16).ToString());
            if ((RoleFun & TestFar) == 0)
            { FunctionData.FieldValue=false;}
            else
            {FunctionData.FieldValue=true;}

			TestFar=int.Parse(Math.Pow(2, 17).ToString());
			if ((RoleFun & TestFar) == 0)
			{ FunctionData.DataRS=false;}
			else
			{FunctionData.DataRS=true;}

			// Bit 18 is the last one tested, so the tested bits run from 0 to 18, nineteen in all.
			TestFar=int.Parse(Math.Pow(2, 18).ToString());
			if ((RoleFun & TestFar) == 0)
			{ FunctionData.ManuDownload=false;}
			else
			{FunctionData.ManuDownload=true;}

            // 524287 is 2^19 - 1, which means bits 0 through 18 are all set. Any role value with
            // extra higher bits fails this equality test, even if it holds every bit tested above.
            if (RoleFun == 524287)
            { FunctionData.IfAdmin = true; }
            else
            { FunctionData.IfAdmin = false; }

			return objFunction;
		}


		//用于获取特定用户的辖属范围
		public string[] GetGroupLimit(string user_name)
		{
            // There is no try block here, so connection and query errors reach the caller.
            OleDbConnection Conn = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.RoleManage);
			// The inner query finds the groups where this user has data_limit = 1. The outer query
			// then returns every distinct member of those groups, which includes the user.
			string strSql=" select distinct user_name from group_user where group_name in \t"
				+ "(select distinct group_name from group_user \t"
				+ "where user_name=? and data_limit=1) ";
            OleDbDataAdapter dataAdapter =new OleDbDataAdapter(strSql, Conn);
			dataAdapter.SelectCommand.Parameters.AddWithValue("@user_name", user_name ?? string.Empty);
			DataSet ds=new DataSet();
			dataAdapter.Fill(ds);
			int Rownum=ds.Tables[0].Rows.Count;
			// When there are no rows the result is an empty array, not null.
			string[] returnuserlist=new string[Rownum];
			for (int i=0;i<Rownum;i++)
			{
				returnuserlist[i]=ds.Tables[0].Rows[i]["user_name"].ToString();
			}
			return returnuserlist;
		}
		#endregion
		
	}
}
