// Stand-in server: CUSDECI's online user registration UserOnLineService (/calvorix/UserOnLineService),
// with the method and parameter names of the client proxy com.obvolor.cusdeci.UserService.UserOnLineService.
// registerUser(user name, company code) answers the user of cfsusers.xml with that name and company code
// (its CfsUser: password, accounts, type, expiry), or nothing when there is none.
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CalvorixServer
{
	/// <summary>cfsusers.xml: the CUSDECI users the service registers, with plain passwords</summary>
	[XmlRoot("CfsUsers")]
	public class CfsUsers
	{
		[XmlElement("CfsUser")]
		public List<CfsAccount> List = new List<CfsAccount>();
	}

	public class CfsAccount
	{
		[XmlAttribute] public string UserName;
		[XmlAttribute] public string CompanyCode;
		[XmlAttribute] public string Pwd;
		[XmlAttribute] public string PersonalId = "";
		[XmlAttribute] public string Accounts = "";
		/// <summary>the user type (全部, 有纸, 无纸)</summary>
		[XmlAttribute] public string Category = "全部";
		/// <summary>valid until, yyyy-MM-dd</summary>
		[XmlAttribute] public string ValidTo = "2099-12-31";
		[XmlAttribute] public string Memo = "";
	}

	// the types on the wire, as the proxy declares them
	[SoapType("UserCategory", "java:com.obvolor.cusdeci.cfs.hibernate.pomap")]
	public class UserCategory
	{
		public string categoryName;
	}

	[SoapType("CfsUser", "java:com.obvolor.cusdeci.cfs.hibernate.pomap")]
	public class CfsUser
	{
		public UserCategory category;
		public string accounts;
		public DateTime empiredDate;
		public string personalId;
		public string userName;
		public string memo;
		public string password;
		public string companyCode;
	}

	public class UserOnLineService
	{
		private readonly Store store;

		public UserOnLineService(Store store)
		{
			this.store = store;
		}

		public CfsUser registerUser(string @string, string string0)
		{
			CfsAccount a = store.Load<CfsUsers>("cfsusers.xml").List.Find(u => u.UserName == @string && u.CompanyCode == string0);
			if (a == null) return null;
			CfsUser user = new CfsUser();
			user.userName = a.UserName;
			user.companyCode = a.CompanyCode;
			user.password = a.Pwd;
			user.personalId = a.PersonalId;
			user.accounts = a.Accounts;
			user.category = new UserCategory();
			user.category.categoryName = a.Category;
			user.empiredDate = DateTime.ParseExact(a.ValidTo, "yyyy-MM-dd", null);
			user.memo = a.Memo;
			return user;
		}
	}
}
