/*
 * Holds a user's ID, account and company ID, which are parsed from or written as one
 * pipe-separated string.
 */
using System;

namespace com.obvolor.cusdeci.common.datatype
{
	/// <summary>
	/// 封装用户信息，之间从UserID数据集获取信息较复杂，故我们自己进行封装，方便相关操作
	/// </summary>
	public class UserInfo
	{
		private String userId="";
		private String account ="";
		private String companyId="";
		public UserInfo()
		{
		
		}
		//由账中心返回的带‘|’分隔的连接信息构造UserInfo对象

		public UserInfo(String strUserInfo)
		{
			try
			{
				// Fewer than three parts throws IndexOutOfRangeException, which the empty catch
				// swallows. For example, "u1|acc" sets userId and account but leaves companyId as
				// "", and null input leaves all three fields empty.
				String[] strTmp = strUserInfo.Split('|');
				this.userId = strTmp[0];
				this.account = strTmp[1];
				this.companyId = strTmp[2];
			}
			catch
			{}							
		}
		public String UserId
		{
			set
			{
				this.userId = value;
			}
			get
			{
				return this.userId;
			}
		}
		public String Account
		{
			set
			{
				this.account = value;
			}
			get
			{
				return this.account;
			}
		}
		public String CompanyId
		{
			set
			{
				this.companyId = value;
			}
			get
			{
				return this.companyId;
			}

		}
		public override string ToString()
		{
			// Adds a trailing pipe, for example "u1|acc|c9|"; parsing that string back still takes
			// only the first three parts.
			return userId+"|"
			+account+"|"
			+companyId+"|";
		}

	}
}
