/*
 * Reads and updates user records in the Access database through UserInfoDao, and checks a user ID
 * and password against the stored record. Each data method opens its own OleDbConnection inside a
 * using block, so the connection is disposed even when an exception leaves the block. No state is
 * shared between calls. Failures are rethrown as CalvorixException with the inner exception
 * attached: ACCESS_CONNECTION when opening fails, and ACCESS_QUERY or ACCESS_UPDATE when the DAO
 * call fails. ValidateUserInfo reuses QueryUserInfoByUserID rather than opening a connection
 * itself.
 */
using System;
using System.Data.OleDb;
using System.Collections;
using BellaLio.DAL;
using BellaLio.Model;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.MainFrame.Model;
using com.obvolor.CALVORIX.MainFrame.DAL;
using com.obvolor.CALVORIX.MainFrame.Constants;

namespace com.obvolor.CALVORIX.MainFrame.BLL
{
    public class UserInfoMgr
    {
        public IList QueryUserInfos()
        {
            using(OleDbConnection con = AccessHelper.GetConnection())
            {
                try
                {
                    con.Open();
                }
                catch(Exception e)
                {
                    // Open is wrapped on its own so that a connection failure gets its own error
                    // code instead of being reported as a failed read.
                    throw new CalvorixException(ErrorCode.ACCESS_CONNECTION, "无法打开数据库", LogFactory.logUserMgr, e);
                }

                UserInfoDao dao = new UserInfoDao(con);
                try
                {
                    IList userinfos = dao.QueryAll();
                    return userinfos;
                }
                catch(Exception e)
                {
                    throw new CalvorixException(ErrorCode.ACCESS_QUERY, "读用户信息表失败", LogFactory.logUserMgr, e);
                }
            }
        }

        public UserInfo QueryUserInfoByUserID(string UserID)
        {
            using(OleDbConnection con = AccessHelper.GetConnection())
            {
                try
                {
                    con.Open();
                }
                catch(Exception e)
                {
                    throw new CalvorixException(ErrorCode.ACCESS_CONNECTION, "无法打开数据库", LogFactory.logUserMgr, e);
                }

                UserInfoDao dao = new UserInfoDao(con);
                try
                {
                    IModel userinfo = dao.QueryById(UserID);
                    // A null result from the DAO casts to null, which ValidateUserInfo reads as an
                    // unknown user. A model of another type throws InvalidCastException here, and
                    // the catch turns it into ACCESS_QUERY.
                    return (UserInfo)userinfo;
                }
                catch(Exception e)
                {
					throw new CalvorixException(ErrorCode.ACCESS_QUERY, "读用户信息表失败", LogFactory.logUserMgr, e);
                }
            }
        }

		public UserType.ValidateResult ValidateUserInfo(string UserID, string Password)
		{
			UserInfo userinfo = QueryUserInfoByUserID(UserID);
			if(userinfo != null)
			{
				// The stored Pwd is decrypted and trimmed, then compared exactly and
				// case-sensitively. Only the stored side is trimmed, so input with a trailing
				// space returns WrongPSW, as does a null Password. Exceptions from the lookup or
				// from Decrypt propagate unchanged.
				string password = Encryptor.Decrypt(userinfo.Pwd, "ENCRYPTION_KEY_PLACEHOLDER").Trim();
				if(password.Equals(Password))			
					return UserType.ValidateResult.Succ;
				else
					return UserType.ValidateResult.WrongPSW;
			}
			else		
				return UserType.ValidateResult.NoUserID;
		}

        private void update(UserInfo userinfo)
        {
            using(OleDbConnection con = AccessHelper.GetConnection())
            {
                try
                {
                    con.Open();
                }
                catch(Exception e)
                {
                    throw new CalvorixException(ErrorCode.ACCESS_CONNECTION, "无法打开数据库", LogFactory.logUserMgr, e);
                }

                UserInfoDao dao = new UserInfoDao(con);
                try
                {
                    dao.Update(userinfo);
                }
                catch(Exception e)
                {
                    throw new CalvorixException(ErrorCode.ACCESS_UPDATE, "写用户信息表失败", LogFactory.logUserMgr, e);
                }
            }
        }
    }
}
