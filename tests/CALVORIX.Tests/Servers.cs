using System.IO;
using System.Windows.Forms;
using CalvorixServer;

namespace CALVORIX.Tests
{
	/// <summary>The stand-in servers on the port of the tests' config, with data the test writes.</summary>
	public static class Servers
	{
		public static readonly string Data = Path.Combine(Application.StartupPath, "ServerData");

		public static Store Start(Accounts accounts)
		{
			if (Directory.Exists(Data)) Directory.Delete(Data, true);
			Store store = new Store(Data);
			store.Save("accounts.xml", accounts);
			Program.Start(18480, Data);
			return store;
		}

		public static Accounts OneAccount(string user, string pwd, bool registered, params string[] products)
		{
			Account a = new Account();
			a.UserId = user;
			a.Pwd = pwd;
			a.CorpName = "上海报关公司";
			a.Address = "上海市浦东新区";
			a.Phone = "021-58880000";
			a.ZipCode = "200120";
			a.ContactPerson = "张三";
			a.Registered = registered;
			foreach (string p in products)
			{
				Product prd = new Product();
				prd.PrdId = p;
				prd.PrdName = p + "申报系统";
				prd.PrdCategory = "报关业务";
				a.Products.Add(prd);
			}
			Accounts accounts = new Accounts();
			accounts.List.Add(a);
			return accounts;
		}
	}
}
