using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using CalvorixServer;
using com.obvolor.CALVORIX.CalvorixCommon;

namespace CALVORIX.Tests
{
	/// <summary>The stand-in servers on a free port, which the program's GetIp is pointed at, with data the test writes.</summary>
	public static class Servers
	{
		public static readonly string Data = Path.Combine(Application.StartupPath, "ServerData");

		public static Store Start(Accounts accounts)
		{
			// The data folder is emptied so no file of an earlier test is served.
			if (Directory.Exists(Data)) Directory.Delete(Data, true);
			Store store = new Store(Data);
			store.Save("accounts.xml", accounts);
			// Port 0 lets the system pick a free port. The listener is stopped at once so the
			// server can bind that port.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			// The server starts first, then the client settings are pointed at its port.
			Program.Start(port, Data);
			// the setting CalvorixServer, as if it named this port (tests of several checkouts run side by side)
			typeof(GetIp).GetField("servers", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new string[] { "127.0.0.1:" + port });
			// and CUSDECI's setting cfsRequestUrl (its UserOnLineService)
			string conf = Path.Combine(Application.StartupPath, "Plugin/CUSDECI/Conf/SystemParameterConfig");
			// The config file is rewritten in place, so the port replaces 8480 only where the file
			// still holds 8480.
			File.WriteAllText(conf, File.ReadAllText(conf).Replace("127.0.0.1:8480/", "127.0.0.1:" + port + "/"));
			return store;
		}

		/// <summary>a unit of a release, its file written into the server's files/</summary>
		public static ReleaseUnit Unit(Store store, string name, string ver, int optType, string dir, string file, byte[] content)
		{
			// The files/ folder under the store must already exist, because File.WriteAllBytes
			// creates no folder.
			File.WriteAllBytes(Path.Combine(Path.Combine(store.Folder, "files"), file), content);
			ReleaseUnit u = new ReleaseUnit();
			u.UnitName = name;
			u.UnitVer = ver;
			u.OptType = optType;
			u.Dir = dir;
			u.File = file;
			return u;
		}

		/// <summary>a release of the product in updates.xml</summary>
		public static void Offer(Store store, string prdId, string ver, params ReleaseUnit[] units)
		{
			// Loading, adding and saving lets several Offer calls add up in one updates.xml.
			Updates updates = store.Load<Updates>("updates.xml");
			Release r = new Release();
			r.PrdId = prdId;
			r.PrdVer = ver;
			// Product A with ver 1 gives the id "A-1".
			r.PrdVerId = prdId + "-" + ver;
			r.Units.AddRange(units);
			updates.List.Add(r);
			store.Save("updates.xml", updates);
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
