// Stand-in server: starts the portal services on 127.0.0.1.
//   mono CalvorixServer.exe [port] [data folder]   (defaults: 8480, ./data)
using System;
using System.IO;
using System.Threading;

namespace CalvorixServer
{
	public class Program
	{
		/// <summary>the services on http://127.0.0.1:port/calvorix/, data in folder</summary>
		public static SoapHost Start(int port, string folder)
		{
			Store store = new Store(folder);
			SoapHost host = new SoapHost("http://127.0.0.1:" + port + "/", Path.Combine(folder, "files"));
			host.Add("WsRegMgr", new WsRegMgr(store));
			host.Add("WsUpdateMgr", new WsUpdateMgr(store));
			host.Add("ParaDownService", new ParaDownService(store));
			host.Add("UserOnLineService", new UserOnLineService(store));
			host.Add("DCAProxyService", new DCAProxyService(store));
			host.Add("ContractDownService", new ContractDownService(store));
			host.Start();
			return host;
		}

		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 8480;
			string folder = Path.GetFullPath(args.Length > 1 ? args[1] : "data");
			try
			{
				Start(port, folder);
			}
			catch (System.Net.Sockets.SocketException e)
			{
				// the start command starts the servers each time; one left running from before still serves
				Console.WriteLine("port " + port + " is taken (" + e.Message + "); a stand-in server started earlier may still run there");
				return;
			}
			Console.WriteLine("CALVORIX stand-in servers on http://127.0.0.1:" + port + "/calvorix/, data in " + folder);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
