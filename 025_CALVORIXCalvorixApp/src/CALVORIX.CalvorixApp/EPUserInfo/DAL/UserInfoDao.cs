/*
 * Reads, inserts and deletes rows of the [UserInfo] table through the base Dao, keyed on UserId
 * alone. The constructor gives the base the table name, the COLS and KEYS enums and the model's
 * matching enums, and each method passes the full enum value list, so the enums must match the
 * table's columns.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using BellaLio.DAL;
using BellaLio.Model;
using com.obvolor.CALVORIX.EPUserInfo.Model;

namespace com.obvolor.CALVORIX.EPUserInfo.DAL
{
	/// <summary>
	/// 本地用户信息表[UserInfo]的数据访问
	/// </summary>
	public class UserInfoDao : Dao
	{
		public enum KEYS
		{
			UserId
		}

		public enum COLS
		{
			UserId,
			Company,
			Addr,
			Phone,
			ContactPerson,
			Pwd
		}

		public UserInfoDao(OleDbConnection con, OleDbTransaction trans)
			: base(con, trans, "[UserInfo]", null, null, typeof(COLS), typeof(KEYS), typeof(UserInfo), typeof(UserInfo.COLS), typeof(UserInfo.KEYS))
		{
		}

		public UserInfo QueryById(string id)
		{
			IList list = base.Query(Enum.GetValues(DB_COLS_TYPE), true, Enum.GetValues(DB_KEYS_TYPE), new object[] { id }, null, null, null, false);
			// No match gives null, and only the first row is returned otherwise.
			return list.Count == 0 ? null : (UserInfo)list[0];
		}

		public void Insert(IModel model)
		{
			base.Insert(Enum.GetValues(DB_COLS_TYPE), model);
		}

		public void Delete(string id)
		{
			base.Delete(Enum.GetValues(DB_KEYS_TYPE), new object[] { id });
		}
	}
}
