using System.Threading;

namespace com.obvolor.CALVORIX.CalvorixCommon
{
	/// <summary>
	/// 门户框架的全局变量
	/// </summary>
	public class GlobalVariables
	{
		/// <summary>程序目录(末尾不带 \)</summary>
		public static string startupPath = "";
		/// <summary>只允许运行一个实例</summary>
		public static Mutex m_mtxCheckOtherInstantce = null;
		/// <summary>插件是否已报告完版本</summary>
		public static volatile bool isEndCollectVersion = false;
		/// <summary>插件是否已更新完</summary>
		public static volatile bool isEndPluginsUpdate = false;
	}
}
