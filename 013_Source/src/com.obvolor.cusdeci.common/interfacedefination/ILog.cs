namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// ILog 日志工厂的标志接口（LogFactory 实现它）。
	/// 日志本身是 log4net 的 ILog：LogFactory.logMain，由 IUtilityManager.GetLogHandler() 返回。
	/// </summary>
	public interface ILog
	{
	}
}
