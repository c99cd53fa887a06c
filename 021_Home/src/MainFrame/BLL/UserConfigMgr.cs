#region 功能描述
/*
功能描述：    用户配置模块数据业务类
*/
#endregion

using System;
using System.Collections;

using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.MainFrame.DAL;
using com.obvolor.CALVORIX.MainFrame.Model;
using BellaLio.DAL;
using BellaLio.Model;

namespace com.obvolor.CALVORIX.MainFrame.BLL
{
	/// <summary>
	/// 用户配置模块数据业务类。
	/// </summary>
	public class UserConfigMgr
	{
		/// <summary>
		/// 按用户ID查找用户配置,并构建UserConfig对象
		/// </summary>
		/// <param name="UserID">用户ID</param>
		/// <returns>UserConfig对象</returns>
		public object QueryUserConfig(string UserID)
		{
			// Returns the DAO result typed as object, and callers cast it to UserConfig. A
			// CalvorixException passes through, and other failures are wrapped as
			// FAIL_TO_QUERY_SYSCONFIG.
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
				UserConfigDao dao = new UserConfigDao(conn);

				try   
				{
					// IsSavePSW, SetSaveFlag and DeleteUserConfig test this result for null, while
					// the single-field getters below use it directly.
					IModel m = dao.QueryById(UserID);
					return m;
				}
				catch(CalvorixException ee)
				{
					throw ee;
				}
				catch(Exception e)
				{
					throw new CalvorixException(
						ErrorCode.FAIL_TO_QUERY_SYSCONFIG,
						"读系统配置表失败",            
						LogFactory.logUserMgr,
						e);
				}
			}	

		}

		/// <summary>
		/// 检查是否保存密码
		/// </summary>
		/// <returns>是否保存密码</returns>
		public bool IsSavePSW()
		{
			// The flag is read for the last user recorded in SysConfig, not for the user currently
			// held in LoginInfo.
			SysConfigMgr sysconmgr = new SysConfigMgr();
			try
			{
				string lastuser = sysconmgr.GetLastUserID();
				if(null != lastuser)
				{
					UserConfig userconfig = (UserConfig)QueryUserConfig(lastuser);
					// Only a stored SavePwdFlag of exactly 1 counts as saved. A missing user
					// config, or any other value such as 0 or 2, gives false.
					if(null != userconfig && userconfig.SavePwdFlag == 1)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			catch(CalvorixException e)
			{
				throw e;
			}
			catch(Exception e)
			{
				throw new CalvorixException(
					ErrorCode.FAIL_TO_WRITE_SYSCONFIG,
					"写系统配置表失败",            
					LogFactory.logUserMgr,
					e);
			}

		}

		/// <summary>
		/// 设置登录信息
		/// </summary>
		public void SetLoginInfo()
		{
			// Fills the global LoginInfo with the user ID and decrypted password of the last user
			// recorded in SysConfig.
			SysConfigMgr sysconfmgr = new SysConfigMgr();
			try
			{
				string userid = sysconfmgr.GetLastUserID();
				// No null checks are made here. If the config or the user info comes back null,
				// the member access throws, and the generic catch wraps it as
				// FAIL_TO_QUERY_SYSCONFIG.
				UserConfig userconfig = (UserConfig)QueryUserConfig(userid);
				UserInfoMgr usermgr = new UserInfoMgr();
				// The UserID taken from the user config selects the account in UserInfoMgr, and
				// that account's stored Pwd is decrypted with Encryptor.
				UserInfo user = usermgr.QueryUserInfoByUserID(userconfig.UserID);

				com.obvolor.CALVORIX.MainFrame.Global.LoginInfo.UserID = user.UserId;
				com.obvolor.CALVORIX.MainFrame.Global.LoginInfo.Password = Encryptor.Decrypt(user.Pwd,"<ENCRYPTION_KEY>");
			}
			catch(CalvorixException e)
			{
				throw e;
			}
			catch(Exception e)
			{
				throw new CalvorixException(
					ErrorCode.FAIL_TO_QUERY_SYSCONFIG,
					"读系统配置表失败",            
					LogFactory.logUserMgr,
					e);
			}
		}

		/// <summary>
		/// 写保存密码标志
		/// </summary>
		/// <param name="IsSave">是否保存</param>
		public void SetSaveFlag(bool IsSave)
		{
			try
			{
				// Works on the user currently held in the global LoginInfo, so LoginInfo.UserID
				// has to be set before this is called.
				UserConfig userconfig = (UserConfig)QueryUserConfig(com.obvolor.CALVORIX.MainFrame.Global.LoginInfo.UserID);
				if(userconfig!=null)
				{
					if(IsSave)
					{
						userconfig.SavePwdFlag = 1;
					}
					else
					{
						userconfig.SavePwdFlag = 0;
					}

					update(userconfig);
				}
				else
				{
					// A missing config is created with NetLoginType 0, empty dial fields,
					// UpdateType 0 and AutoHide 1, and InsertUserConfig also sets SavePwdFlag to
					// 1.
					InsertUserConfig(com.obvolor.CALVORIX.MainFrame.Global.LoginInfo.UserID,0,"","","",0,1);
					// The repeated call queries the row just inserted and takes the update branch,
					// storing 0. With IsSave true, no second call is made because the insert
					// already stored 1.
					if(!IsSave)
						SetSaveFlag(IsSave);   // 新插入的用户配置默认保存密码，用户未选“记住”时改回
				}
			}
			catch(CalvorixException e)
			{
				throw e;
			}
			catch(Exception e)
			{
				throw new CalvorixException(
					ErrorCode.FAIL_TO_WRITE_SYSCONFIG,
					"写用户配置表失败",            
					LogFactory.logUserMgr,
					e);
			}
		}

		/// <summary>
		/// 修改系统设置表
		/// </summary>
		/// <param name="userconfig">修改后的用户设置</param>
		private void update(UserConfig userconfig)
		{
			// Writes the whole UserConfig object on a new connection. Any failure, including a
			// CalvorixException, is rethrown as FAIL_TO_WRITE_SYSCONFIG.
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
				UserConfigDao dao = new UserConfigDao(conn);

				try   
				{
					dao.Update(userconfig);
				}
				catch(Exception e)
				{
					throw new CalvorixException(
						ErrorCode.FAIL_TO_WRITE_SYSCONFIG,
						"写用户配置表失败",            
						LogFactory.logUserMgr,
						e);
				}
			}
		}

		/// <summary>
		/// 得到所选用户的登录方式
		/// </summary>
		/// <param name="UserID">所选用户</param>
		/// <returns>登录方式</returns>
		public int GetNetLoginType(string UserID)
		{
			// Each getter runs a full query to read one field and casts without a null check, so
			// if the query yields null the field access throws instead of returning a default.
			UserConfig uc = (UserConfig)QueryUserConfig(UserID);
			return uc.NetLoginType;
		}

		/// <summary>
		/// 得到拨号名
		/// </summary>
		/// <param name="UserID">所选用户</param>
		/// <returns>拨号名</returns>
		public string GetDialID(string UserID)
		{
			UserConfig uc = (UserConfig)QueryUserConfig(UserID);
			return uc.DialID;
		}

		/// <summary>
		/// 得到拨号号码
		/// </summary>
		/// <param name="UserID">所选用户</param>
		/// <returns>拨拨号号码</returns>
		public string GetDialNumber(string UserID)
		{
			UserConfig uc = (UserConfig)QueryUserConfig(UserID);
			return uc.DialNumber;
		}

		/// <summary>
		/// 得到拨号密码
		/// </summary>
		/// <param name="UserID">所选用户</param>
		/// <returns>拨号密码</returns>
		public string GetDialPassword(string UserID)
		{
			UserConfig uc = (UserConfig)QueryUserConfig(UserID);
			return uc.DialPassword;
		}

		/// <summary>
		/// 得到连接重试次数
		/// </summary>
		/// <param name="UserID">所选用户</param>
		/// <returns>连接重试次数</returns>
		public int GetRetryTimes(string UserID)
		{
			UserConfig uc = (UserConfig)QueryUserConfig(UserID);
			return uc.RetryTimes;
		}

		/// <summary>
		/// 得到每次重试时间
		/// </summary>
		/// <param name="UserID">所选用户</param>
		/// <returns>每次重试时间</returns>
		public int GetRetryInterval(string UserID)
		{
			UserConfig uc = (UserConfig)QueryUserConfig(UserID);
			return uc.RetryInterval;
		}

		/// <summary>
		/// 得到更新方式
		/// </summary>
		/// <param name="UserID">所选用户</param>
		/// <returns>更新方式</returns>
		public int GetUpdateType(string UserID)
		{
			UserConfig uc = (UserConfig)QueryUserConfig(UserID);
			return uc.UpdateType;
		}

		/// <summary>
		/// 得到是否自动隐藏
		/// </summary>
		/// <param name="UserID">所选用户</param>
		/// <returns>是否自动隐藏</returns>
		public int IsAutoHide(string UserID)
		{
			// AutoHide is returned as its stored int, not turned into a bool. The config row
			// created by SetSaveFlag holds 1.
			UserConfig uc = (UserConfig)QueryUserConfig(UserID);
			return uc.AutoHide;
		}

		/// <summary>
		/// 修改系统设置
		/// </summary>
		/// <param name="UserID">所选用户</param>
		/// <param name="NetLoginType">用户登录方式</param>
		/// <param name="DialID">拨号名</param>
		/// <param name="DialNumber">拨号号码</param>
		/// <param name="DialPassword">拨号密码</param>
		/// <param name="UpdateType">更新方式</param>
		/// <param name="AutoHide">是否自动隐藏</param>
		public void SetUserConfig(string UserID, int NetLoginType, string DialID, string DialNumber, string DialPassword, int UpdateType, int AutoHide)
		{
			// Reads the existing row and overwrites only the editable fields, so SavePwdFlag,
			// RetryTimes and RetryInterval keep their stored values. Unlike SetSaveFlag, there is
			// no insert path.
			UserConfig uc = (UserConfig)QueryUserConfig(UserID);
			uc.NetLoginType = NetLoginType;
			uc.DialID = DialID;
			uc.DialNumber = DialNumber;
			uc.DialPassword = DialPassword;
			uc.UpdateType = UpdateType;
			uc.AutoHide = AutoHide;
			try
			{
				// Only the write is inside the try. Failures from the query and the assignments
				// above propagate exactly as they were raised.
				update(uc);
			}
			catch(CalvorixException e)
			{
				throw e;
			}
			catch(Exception e)
			{
				throw new CalvorixException(
					ErrorCode.FAIL_TO_WRITE_SYSCONFIG,
					"写系统配置表失败",            
					LogFactory.logUserMgr,
					e);
			}
		}

		/// <summary>
		/// 插入用户配置
		/// </summary>
		/// <param name="UserID">用户ID</param>
		/// <param name="NetLoginType">网络登录方式</param>
		/// <param name="DialID">拨号名</param>
		/// <param name="DialNumber">拨号号码</param>
		/// <param name="DialPassword">拨号密码</param>
		/// <param name="UpdateType">更新方式</param>
		/// <param name="AutoHide">是否自动隐藏</param>
		public void InsertUserConfig(string UserID, int NetLoginType, string DialID, string DialNumber, string DialPassword, int UpdateType, int AutoHide)
		{

			// Builds the row from the parameters. SavePwdFlag is always set to 1, and RetryTimes
			// and RetryInterval are not set here.
			UserConfig uc = new UserConfig();
			uc.UserID = UserID;
			uc.NetLoginType = NetLoginType;
			uc.DialID = DialID;
			uc.DialNumber = DialNumber;
			uc.DialPassword = DialPassword;
			uc.UpdateType = UpdateType;
			uc.AutoHide = AutoHide;
			uc.SavePwdFlag = 1;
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
				UserConfigDao dao = new UserConfigDao(conn);

				try   
				{
					// No existence check is made before inserting, and a failing insert is wrapped
					// as FAIL_TO_WRITE_SYSCONFIG.
					dao.Insert(uc);
				}
				catch(Exception e)
				{
					throw new CalvorixException(
						ErrorCode.FAIL_TO_WRITE_SYSCONFIG,
						"写系统配置表失败",            
						LogFactory.logUserMgr,
						e);
				}
			}	
		}

		/// <summary>
		/// 获得用户的列表集合
		/// </summary>
		/// <returns>列表集合</returns>
		public ArrayList GetUserList()
		{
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
				UserConfigDao dao = new UserConfigDao(conn);

				try   
				{
					ArrayList al = new ArrayList();
					// Collects only the UserID of each stored config, in the order QueryAll
					// returns them. An empty table gives an empty list.
					foreach(UserConfig u in dao.QueryAll())
					{
						al.Add(u.UserID);
					}
					return al;
				}
				catch(Exception e)
				{
					throw new CalvorixException(
						ErrorCode.FAIL_TO_WRITE_SYSCONFIG,
						"写系统配置表失败",            
						LogFactory.logUserMgr,
						e);
				}
			}	
		}

		/// <summary>
		/// 根据USerID删除用户设置
		/// </summary>
		/// <param name="UserID">用户ID</param>
		public void DeleteUserConfig(string UserID)
		{
			// The row is looked up first so that a missing user returns quietly without calling
			// Delete. This query opens and closes its own connection before the one below is
			// opened.
			UserConfig uc = (UserConfig)QueryUserConfig(UserID);

			if(uc == null)
				return;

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
				UserConfigDao dao = new UserConfigDao(conn);

				try   
				{
					// Deletes by the UserID read back from the stored row.
					dao.Delete(uc.UserID);
				}
				catch(Exception e)
				{
					throw new CalvorixException(
						ErrorCode.FAIL_TO_WRITE_SYSCONFIG,
						"写系统配置表失败",            
						LogFactory.logUserMgr,
						e);
				}
			}	
		}
	}
}
