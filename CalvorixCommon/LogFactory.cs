/*
 * Holds the named log4net loggers of the portal's modules and sets log4net up once at start.
 */
using System.IO;
using log4net;
using log4net.Config;

namespace com.obvolor.CALVORIX.CalvorixCommon
{
	/// <summary>
	/// 各模块的日志，由 Config\log4net.config 配置
	/// </summary>
	public class LogFactory
	{
		public static readonly ILog logMain = LogManager.GetLogger("MainFrame");
		public static readonly ILog logUserMgr = LogManager.GetLogger("UserManager");
		public static readonly ILog logPluginMgr = LogManager.GetLogger("PluginManager");
		public static readonly ILog logUpdate = LogManager.GetLogger("EPUpdate");
		public static readonly ILog logExtProcessMgr = LogManager.GetLogger("ExtProcess");

		/// <summary>
		/// 读取日志配置
		/// </summary>
		public static void Init(string configFile)
		{
			// With the file present, log4net is configured from it and reloaded when it changes;
			// otherwise BasicConfigurator sends output to the console.
			if (File.Exists(configFile))
				XmlConfigurator.ConfigureAndWatch(new FileInfo(configFile));
			else
				BasicConfigurator.Configure();
		}
	}
}
