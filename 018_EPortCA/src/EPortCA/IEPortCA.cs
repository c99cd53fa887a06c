namespace com.obvolor.eportca.interfacedefination
{
	/// <summary>
	/// IEPortCA 的摘要说明。
	/// </summary>
	public interface IEPortCA
	{
		//初始化
		Result Init();

		//串的解析并处理
		Result AchieveCALink(params string[] LinkString);

		//资源释放	
		Result release();

	}
}
