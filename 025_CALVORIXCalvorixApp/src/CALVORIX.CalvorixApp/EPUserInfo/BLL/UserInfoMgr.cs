/*
 * Keeps the portal account in step between the service platform and the local database. The web
 * call always goes first, and local tables change only after the platform accepts. Registration
 * and update return the platform's user record. The caller passes that record to ProcessRegInfo or
 * ProcessUpdateRegInfo, which both rewrite the user row and the product rows. Local work runs
 * through Write, one transaction per call. Web exceptions become CalvorixException through
 * WebError.
 */
using System;
using System.Data.OleDb;
using System.Net;
using System.Net.NetworkInformation;
using System.Web.Services.Protocols;
using BellaLio.DAL;
using UserManager.WsRegMgr;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.EPUserInfo.DAL;
using com.obvolor.CALVORIX.EPUserInfo.Model;
using com.obvolor.CALVORIX.PluginManager.DAL;
using Product = com.obvolor.CALVORIX.PluginManager.Model.Product;

namespace com.obvolor.CALVORIX.EPUserInfo.BLL
{
	/// <summary>
	/// 门户帐号的注册、注销、更新和改口令：先经服务平台(WsRegMgr)，再写本地库的用户和产品表
	/// </summary>
	public class UserInfoMgr
	{
		/// <summary>门户本身的产品号</summary>
		private const string PRD_ID = "CALVORIX";

		/// <summary>
		/// One proxy per manager instance, reused by every call on it.
		/// </summary>
		private WsRegMgr ws = new WsRegMgr();

		/// <summary>
		/// 本机标识：第一块在用网卡的物理地址，没有网卡时用机器名
		/// </summary>
		public string GetComputerID()
		{
			foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
			{
				string mac = nic.GetPhysicalAddress().ToString();
				// Skips loopback interfaces and addresses that are empty or made only of zeros.
				if (nic.NetworkInterfaceType != NetworkInterfaceType.Loopback && mac.Length > 0 && mac.Trim('0').Length > 0)
					return mac;
			}
			return Environment.MachineName;
		}

		/// <summary>
		/// 注册：预注册取回用户资料，成功后正式注册
		/// </summary>
		public UserRegInfo RegisterUser(string userId, string pwd)
		{
			try
			{
				UserRegInfo r = ws.preRegister(userId, Encryptor.Encrypt(pwd, "<ENCRYPTION_KEY>"), PRD_ID);
				// Formal registration runs only when preregistration reports no error message.
				// Otherwise the preregistration result goes back unchanged, carrying its failInfo.
				if (r.failInfo == null || r.failInfo.errorMsg == null)
				{
					FailInfo f = ws.register(userId, Encryptor.Encrypt(pwd, "<ENCRYPTION_KEY>"), PRD_ID);
					// On both paths the returned failInfo is non-null, so callers can read
					// errorMsg directly.
					r.failInfo = f ?? new FailInfo();
				}
				return r;
			}
			catch (Exception e)
			{
				throw WebError(e);
			}
		}

		/// <summary>
		/// 取回服务平台上的最新用户资料
		/// </summary>
		public UserRegInfo UpdateUser(string userId, string pwd)
		{
			try
			{
				UserRegInfo r = ws.updateRegistration(userId, Encryptor.Encrypt(pwd, "<ENCRYPTION_KEY>"), PRD_ID);
				// As in registration, failInfo is filled in so callers can test errorMsg without a
				// null check.
				if (r.failInfo == null) r.failInfo = new FailInfo();
				return r;
			}
			catch (Exception e)
			{
				throw WebError(e);
			}
		}

		/// <summary>
		/// 把注册得到的用户资料和产品写入本地库
		/// </summary>
		public void ProcessRegInfo(UserRegInfo r, string pwd)
		{
			SaveRegInfo(r, pwd);
		}

		/// <summary>
		/// 用更新得到的用户资料和产品替换本地库中的
		/// </summary>
		public void ProcessUpdateRegInfo(UserRegInfo r, string pwd)
		{
			SaveRegInfo(r, pwd);
		}

		/// <summary>
		/// 注销：服务平台注销成功后清除本地用户资料和产品
		/// </summary>
		public void ProcessUnregInfo(string userId, string pwd)
		{
			FailInfo f;
			try
			{
				f = ws.unregister(userId, Encryptor.Encrypt(pwd, "<ENCRYPTION_KEY>"), PRD_ID);
			}
			catch (Exception e)
			{
				// A transport or SOAP error here is reported with a database-alter code, whereas
				// the other web calls go through WebError.
				throw new CalvorixException(ErrorCode.DB_OPERATION_ALTER_FAILED, "无法向服务平台提交注销:" + e.Message, LogFactory.logUserMgr, e);
			}
			if (f != null && f.errorMsg != null)
				throw new CalvorixException(ErrorCode.DB_OPERATION_ALTER_FAILED, f.errorMsg, LogFactory.logUserMgr);
			// Local rows are removed only after the platform confirms; the user row and the
			// product rows go in one transaction.
			Write(delegate(OleDbConnection con, OleDbTransaction trans)
			{
				new UserInfoDao(con, trans).Delete(userId);
				new ProductDao(con, trans).Delete(new object[] { ProductDao.COLS.UserId }, new object[] { userId });
			}, ErrorCode.ACCESS_UPDATE, "清除本地用户资料失败");
		}

		/// <summary>
		/// 修改口令：服务平台修改成功后更新本地口令
		/// </summary>
		public void ChangeUserPw(string userId, string oldPwd, string newPwd)
		{
			UserInfo user = null;
			// Reads the user inside a transaction, to get ContactPerson for the platform call and
			// the row to update afterwards.
			Write(delegate(OleDbConnection con, OleDbTransaction trans)
			{
				user = new UserInfoDao(con, trans).QueryById(userId);
			}, ErrorCode.DB_SELECT_ERROR, "读用户信息表失败");
			if (user == null)
				throw new CalvorixException(ErrorCode.DB_SELECT_ERROR, "本地不存在用户" + userId, LogFactory.logUserMgr);
			FailInfo f;
			try
			{
				f = ws.changePwd(userId, Encryptor.Encrypt(oldPwd, "<ENCRYPTION_KEY>"), Encryptor.Encrypt(newPwd, "<ENCRYPTION_KEY>"), user.ContactPerson);
			}
			catch (Exception e)
			{
				throw WebError(e);
			}
			if (f != null && f.errorMsg != null)
				throw new CalvorixException(ErrorCode.WEB_SERVICE_RUN_ERR, f.errorMsg, LogFactory.logUserMgr);
			// The stored password is encrypted the same way SaveRegInfo encrypts it.
			user.Pwd = Encryptor.Encrypt(newPwd, "<ENCRYPTION_KEY>");
			Write(delegate(OleDbConnection con, OleDbTransaction trans)
			{
				new UserInfoDao(con, trans).Update(user);
			}, ErrorCode.DB_UPDATE_ERROR, "写用户信息表失败");
		}

		private void SaveRegInfo(UserRegInfo r, string pwd)
		{
			Write(delegate(OleDbConnection con, OleDbTransaction trans)
			{
				UserInfoDao userDao = new UserInfoDao(con, trans);
				ProductDao prdDao = new ProductDao(con, trans);
				UserInfo user = new UserInfo();
				user.UserId = r.userId;
				user.Company = r.corpName;
				user.Addr = r.address;
				user.Phone = r.phone;
				user.ContactPerson = r.contactPerson;
				user.Pwd = Encryptor.Encrypt(pwd, "<ENCRYPTION_KEY>");
				// Delete then insert replaces any existing row for the user, which lets
				// registration and update share this code.
				userDao.Delete(r.userId);
				userDao.Insert(user);
				// Products are rebuilt from the platform list; a null list leaves the user with no
				// products.
				prdDao.Delete(new object[] { ProductDao.COLS.UserId }, new object[] { r.userId });
				foreach (UserPrdInfo info in r.userPrdArray ?? new UserPrdInfo[0])
				{
					Product prd = new Product();
					// The stored ProductID is encrypted, but the SubLogin lookup below uses the
					// plain prdId.
					prd.ProductID = Encryptor.Encrypt(info.prdId, "<DES_KEY>");
					prd.UserId = r.userId;
					prd.ProductName = info.prdName;
					prd.Category = info.prdCategory;
					prdDao.Insert(Enum.GetValues(typeof(ProductDao.COLS)), prd);
					// 每个产品一行子系统登录设置(MainFrame 的 SubLoginMgr 只修改已有的行)，已有的设置保留
					OleDbCommand cmd = new OleDbCommand("select count(*) from [SubLogin] where ProductID = ? and UserID = ?", con, trans);
					cmd.Parameters.Add(new OleDbParameter(null, info.prdId));
					cmd.Parameters.Add(new OleDbParameter(null, r.userId));
					if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
					{
						// The select's command object is reused, and its two parameters already
						// match the order of the insert's placeholders (ProductID, then UserID).
						cmd.CommandText = "insert into [SubLogin] (ProductID, LoginName, LoginPassword, UserID) values (?, '', '', ?)";
						cmd.ExecuteNonQuery();
					}
				}
			}, ErrorCode.ACCESS_UPDATE, "写本地用户资料失败");
		}

		private delegate void DbWork(OleDbConnection con, OleDbTransaction trans);

		// 在一个事务中访问本地库，出错时回滚并抛出指定错误代码的异常
		private void Write(DbWork work, ErrorCode code, string message)
		{
			using (OleDbConnection con = AccessHelper.GetConnection())
			{
				try
				{
					// A failure to open the connection is reported as a connection error, not with
					// the caller's code.
					con.Open();
				}
				catch (Exception e)
				{
					throw new CalvorixException(ErrorCode.ACCESS_CONNECTION, "无法打开数据库", LogFactory.logUserMgr, e);
				}
				OleDbTransaction trans = con.BeginTransaction();
				try
				{
					work(con, trans);
					trans.Commit();
				}
				catch (Exception e)
				{
					// Rollback runs before the rethrow, so a SaveRegInfo that fails partway leaves
					// no half-written user or products.
					trans.Rollback();
					// Any failure inside the work, whatever its type, is wrapped with the caller's
					// code and message.
					throw new CalvorixException(code, message, LogFactory.logUserMgr, e);
				}
			}
		}

		private static CalvorixException WebError(Exception e)
		{
			// A SOAP fault means the platform answered with an error; anything else is treated as
			// unreachable or timed out.
			if (e is SoapException)
				return new CalvorixException(ErrorCode.WEB_SERVICE_RUN_ERR, "服务平台访问失败:" + e.Message, LogFactory.logUserMgr, e);
			return new CalvorixException(ErrorCode.CONNECT_WEB_SERVICE_ERR, "无法连接服务平台或服务操作超时:" + e.Message, LogFactory.logUserMgr, e);
		}
	}
}
