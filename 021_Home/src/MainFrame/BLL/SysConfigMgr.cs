#region 功能描述
/*
功能描述：    系统配置模块数据业务类
*/
#endregion

using System;

using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.MainFrame.DAL;
using com.obvolor.CALVORIX.MainFrame.Model;
using BellaLio.DAL;
using BellaLio.Model;

namespace com.obvolor.CALVORIX.MainFrame.BLL
{
	/// <summary>
	/// 系统配置模块数据业务类。
	/// </summary>
	public class SysConfigMgr
	{
		/// <summary>
		/// 查询系统配置表,并构建SysConfig对象
		/// </summary>
		/// <returns>SysConfig对象</returns>
		public SysConfig QuerySysConfig()
		{
			// Configuration is held as one row: the first row from QueryAll is used and any
			// further rows are ignored.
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
				SysConfigDao dao = new SysConfigDao(conn);

				try   
				{
					System.Collections.IList list = dao.QueryAll();
					// An empty table yields null, and every caller in this class treats null as no
					// configuration stored yet.
					if(list.Count > 0)
					{
						SysConfig sc = (SysConfig)list[0];
						return sc;
					}

					return null;
				}
				catch(Exception e)
				{
					// Every exception here is wrapped as FAIL_TO_QUERY_SYSCONFIG, including a
					// CalvorixException from the DAO, because there is no pass-through catch.
					throw new CalvorixException(
						ErrorCode.FAIL_TO_QUERY_SYSCONFIG,
						"读系统配置表失败",            
						LogFactory.logUserMgr,
						e);
				}
			}	

		}

		/// <summary>
		/// 得到上次登录的用户ID
		/// </summary>
		/// <returns>上次登录的用户ID</returns>
		public string GetLastUserID()
		{
			// Each getter reads the table again through QuerySysConfig, so it returns the stored
			// value and opens a new connection on each call.
			SysConfig sc = QuerySysConfig();
			if(null != sc)
				return sc.LastUser;

			return null;
		}

		/// <summary>
		/// 得到自动检查更新间隔
		/// </summary>
		/// <returns>自动检查更新间隔</returns>
		public int GetInterval()
		{
			SysConfig sc = QuerySysConfig();
			if(null != sc)
				return sc.UpdateInterval;

			// With no configuration row, the interval defaults to 0.
			return 0;
		}

		/// <summary>
		/// 设置上次登录用户ID
		/// </summary>
		/// <param name="UserID">用户ID</param>
		public void SetLastUser(string UserID)
		{

			// If a row exists, only its LastUser column is rewritten. Otherwise a new row holding
			// just LastUser is inserted.
			SysConfig sc = QuerySysConfig();
			if(null != sc)
			{
				sc.LastUser = UserID;
				UpdateLastUser(sc);
				return;
			}

			sc = new SysConfig();
			sc.LastUser = UserID;
			insert(sc);
		}

		/// <summary>
		/// 设置上次登录用户ID和是否自动登录
		/// </summary>
		/// <param name="UserID">用户ID</param>
		/// <param name="IsAutoLogin">是否自动登录</param>
		public void SetAutoLogin(string UserID, bool IsAutoLogin)
		{
			SysConfig sc = QuerySysConfig();
			if(null != sc)
			{
				sc.LastUser = UserID;
				// The flag is stored as an int, with true as 1 and false as 0. IsAutoLogin reads
				// any non-zero value as true.
				sc.AutoLogin = (IsAutoLogin ? 1 : 0);
				// Unlike SetLastUser, this path writes the whole row through update, so every
				// field that was loaded is written back.
				update(sc);
				return;
			}
			
			sc = new SysConfig();
			sc.LastUser = UserID;
			sc.AutoLogin = (IsAutoLogin ? 1 : 0);
			insert(sc);
		}

		/// <summary>
		/// Stores today's date with the time part removed. When no configuration row exists,
		/// nothing is written.
		/// </summary>
		public void SetLastUpdateDate()
		{
			SysConfig sc = QuerySysConfig();
			if(sc != null)
			{
				sc.LastUpdateDate = System.DateTime.Now.Date;
				update(sc);
			}
            
		}

		public DateTime GetLastUpdateDate()
		{
			SysConfig sc = QuerySysConfig();
			if(sc != null)
				return sc.LastUpdateDate;

			// Without a stored row, today's date is returned, so callers see the last update as
			// having happened today.
			return System.DateTime.Now.Date;
		}

		/// <summary>
		/// 修改
		/// </summary>
		private void update(SysConfig syscon)
		{
			// Writes the full SysConfig object through the DAO's Update on a fresh connection. Any
			// failure becomes FAIL_TO_WRITE_SYSCONFIG.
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
				SysConfigDao dao = new SysConfigDao(conn);

				try   
				{
					dao.Update(syscon);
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

		private void UpdateLastUser(SysConfig syscon)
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
				SysConfigDao dao = new SysConfigDao(conn);

				try   
				{
					// Sets only the LastUser column. The condition-column list is empty and the
					// condition values are null, so no row key is passed to the DAO.
					dao.Update(
						new object[] { SysConfig.COLS.LastUser },
						new object[] { syscon.LastUser },
						new object[] { },
						null);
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
		/// 插入
		/// </summary>
		private SysConfig insert(SysConfig syscon)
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
				SysConfigDao dao = new SysConfigDao(conn);

				try   
				{
					// Returns the same object it was given once the DAO insert succeeds.
					dao.Insert(syscon);
					return syscon;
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
		/// 设置自动更新时间
		/// </summary>
		/// <param name="updateinterval">自动更新时间</param>
		public void SetUpdateInterval(int updateinterval)
		{
			// Uses the same insert-or-update pattern as SetAutoLogin, but the update runs inline
			// on its own connection instead of through update.
			SysConfig sc = QuerySysConfig();
			if(null == sc)
			{
				sc = new SysConfig();
				sc.UpdateInterval = updateinterval;
				insert(sc);
				return;
			}
			sc.UpdateInterval = updateinterval;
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
				SysConfigDao dao = new SysConfigDao(conn);

				try
				{
					dao.Update(sc);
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
		/// 删除系统设置
		/// </summary>
		public void DeleteConfig()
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
				SysConfigDao dao = new SysConfigDao(conn);
                
				// The row is read through QuerySysConfig, which opens a second connection of its
				// own. If there is no row, the method returns without deleting.
				SysConfig sc = QuerySysConfig();

				if(null == sc)
					return;

				try   
				{
					// The row is deleted by its LastUser value, and a CalvorixException from the
					// DAO passes through unchanged.
					dao.Delete(sc.LastUser);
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
		}

		/// <summary>
		/// 检查是否自动启动
		/// </summary>
		public bool IsAutoLogin()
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
				try
				{
					// The answer comes from QuerySysConfig, and a missing row counts as auto-login
					// being off.
					SysConfig sc = QuerySysConfig();
					if(sc != null)
						return (sc.AutoLogin == 0 ? false : true);

					return false;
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
	}
}
