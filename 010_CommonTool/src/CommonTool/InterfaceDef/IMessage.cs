namespace com.obvolor.CALVORIX.CommonTool.InterfaceDef
{
	/// <summary>
	/// IMessage 接口用于各种操作类完成消息和进\度条更新定义，由操作类调用，应用层实现
	/// </summary>
	public interface IMessage
	{
		void MessageIn(string Message);
	}
}
