#region 功能描述
/*
功能描述：    子系统登录模块数据业务类
*/
#endregion

using System;
using System.Collections;

using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.MainFrame.Global;
using com.obvolor.CALVORIX.MainFrame.DAL;
using com.obvolor.CALVORIX.MainFrame.Model;
using BellaLio.DAL;
using BellaLio.Model;

namespace com.obvolor.CALVORIX.MainFrame.BLL
{
	/// <summary>
	/// 子系统登录模块数据业务类。
	/// </summary>
	public class SubLoginMgr
	{
		/// <summary>
		/// 按用户ID查找子系统
		/// </summary>
		/// <param name="UserID">用户ID</param>
		/// <returns>子系统列表</returns>
		public IList QueryByUserID(string UserID)
		{
			// Opens a dedicated connection for this query only; the list is obtained from the DAO
			// while that connection is open.
			using(OleDbConnection conn = AccessHelper.GetConnection() )
			{
				try
				{
					conn.Open();
				}
				catch(Exception e)
				{
					throw new CalvorixException(
						ErrorCode.UNABLE_TO_OPEN,
						"无法打开数据库",            
						LogFactory.logUserMgr,
						e);
				}
				SubLoginDao dao = new SubLoginDao(conn);

				try   
				{
					// Fetches the sub-system login entries stored for one user ID. A
					// CalvorixException from the DAO is rethrown as is, and any other failure
					// becomes FAIL_TO_QUERY_SUBLOGIN.
					IList l = dao.QueryByIds(UserID);
					return l;
				}
				catch(CalvorixException ee)
				{
					throw ee;
				}
				catch(Exception e)
				{
					throw new CalvorixException(
						ErrorCode.FAIL_TO_QUERY_SUBLOGIN,
						"读子系统登录表失败",            
						LogFactory.logUserMgr,
						e);
				}
			}	
		}

		/// <summary>
		/// 获得子系统登录信息
		/// </summary>
		/// <param name="list">子系统列表</param>
		/// <param name="str">子系统ID</param>
		public Global.SubLogin GetSubLoginInfo(IList list,string str)
		{
			// Works only on a list fetched earlier, for example by QueryByUserID, and does no
			// database access of its own.
			if(null!=list)
			{
				// Starts from a fresh Model.SubLogin, so if no entry matches, the result is built
				// from that object's default field values.
				Model.SubLogin sublogin=new Model.SubLogin();
				// Scans the whole list, and when several entries share the product ID the last
				// match wins. Every element must be a Model.SubLogin or the cast throws.
				foreach(object obj in list)
				{
					Model.SubLogin s=(Model.SubLogin)obj;
					if(s.ProductID.Equals(str))
					{
						sublogin=s;
					}
				}
				try
				{
					// The stored password is decrypted with Encryptor. A null stored password
					// becomes an empty string and is not decrypted.
					Global.SubLogin pro = new Global.SubLogin(sublogin.ProductID,sublogin.LoginName,
						sublogin.LoginPassword==null?"":Encryptor.Decrypt(sublogin.LoginPassword,"<ENCRYPTION_KEY>")
							);
					return pro;
				}
				catch(CalvorixException e)
				{
					throw e;
				}
			}
			else
			{ 
				Global.SubLogin pro = new Global.SubLogin(null,"","");	//无子系统登录信息：空用户名口令（调用者取门户帐号）
				return pro;
			}
		}

		/// <summary>
		/// 设置子系统登录信息
		/// </summary>
		/// <param name="UserID">用户名</param>
		/// <param name="sublogin">存储子系统登录信息</param>
		/// <param name="pname">子系统ID</param>
		public void SetSubLoginInfo(string UserID, Global.SubLogin sublogin,string pname)
		{
			// Rewrites the login name and password of one existing sub-system entry for the user;
			// a missing entry is reported as an error and never inserted.
			using(OleDbConnection conn = AccessHelper.GetConnection() )
			{
				try
				{
					conn.Open();
				}
				catch(Exception e)
				{
					throw new CalvorixException(
						ErrorCode.UNABLE_TO_OPEN,
						"无法打开数据库",            
						LogFactory.logUserMgr,
						e);
				}
				Model.SubLogin subloginupdate=new Model.SubLogin();
				SubLoginDao dao = new SubLoginDao(conn);

				try   
				{
					// Finds the index of the entry whose ProductID equals pname. With duplicates
					// the last index is kept, so matches at 0 and 2 leave tmp = 2.
					IList list = dao.QueryByIds(UserID);
					int tmp = -1;
					foreach(Model.SubLogin s in list )
					{
						if(s.ProductID.Equals(pname))
						{
							tmp=list.IndexOf(s);	
						}	
					}
					// tmp stays -1 only when nothing matched. That error is raised as
					// FAIL_TO_QUERY_SUBLOGIN and passes through the CalvorixException catch
					// unchanged.
					if(tmp ==-1)
						throw new CalvorixException(ErrorCode.FAIL_TO_QUERY_SUBLOGIN,"读子系统登录表失败",LogFactory.logUserMgr,new Exception("子系统不存在"));
					else
						subloginupdate=(Model.SubLogin)list[tmp];
				}
				catch(CalvorixException ee)
				{
					throw ee;
				}
				catch(Exception e)
				{
					throw new CalvorixException(
						ErrorCode.FAIL_TO_QUERY_SUBLOGIN,
						"读子系统登录表失败",            
						LogFactory.logUserMgr,
						e);
				}
				try
				{
					// The UserID of Global.SubLogin carries the sub-system login name, which is
					// copied into LoginName before the write.
					subloginupdate.LoginName =sublogin.UserID;
					subloginupdate.LoginPassword=sublogin.Password;
					// Writes only the LoginName and LoginPassword columns of the row selected by
					// its ID. The password is encrypted here, so callers pass it as plain text.
					dao.Update(new object[]{Model.SubLogin.COLS.LoginName,Model.SubLogin.COLS.LoginPassword},
						new object[]{subloginupdate.LoginName,Encryptor.Encrypt(subloginupdate.LoginPassword,"<ENCRYPTION_KEY>")},
						new object[]{Model.SubLogin.COLS.ID},
						new object[]{subloginupdate.ID});
				}
				catch(CalvorixException ee)
				{
					throw ee;
				}
				catch(Exception e)
				{
					throw new CalvorixException(
						ErrorCode.FAIL_TO_WRITE_SUBLOGIN,
						"写子系统登录表失败",            
						LogFactory.logUserMgr,
						e);
				}
				
			}	
		}
	}
}
