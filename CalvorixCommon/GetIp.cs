/*
 * Keeps a lazily read list of server addresses and an index into it; Ip gives the current entry
 * trimmed, and ChangeIP moves to the next entry and wraps around.
 */
using System.Configuration;

namespace com.obvolor.CALVORIX.CalvorixCommon
{
	/// <summary>
	/// 服务平台地址。设置 CalvorixServer 列出一个或多个地址(主机:端口，用 ; 分隔)，
	/// 连接失败时 ChangeIP 换用下一个。
	/// </summary>
	public class GetIp
	{
		private static string[] servers;
		private static int current = 0;

		private static string[] Servers
		{
			get
			{
				if (servers == null)
				{
					string setting = ConfigurationManager.AppSettings["CalvorixServer"];
					servers = (setting == null || setting.Trim().Length == 0 ? "127.0.0.1" : setting)
						.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
				}
				return servers;
			}
		}

		public static string Ip
		{
			get { return Servers[current].Trim(); }
		}

		public static void ChangeIP()
		{
			// With three servers the index goes 0, 1, 2, 0.
			current = (current + 1) % Servers.Length;
		}
	}
}
