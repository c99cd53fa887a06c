/*
 * Does the same as IADInitPara for message sending and receiving, but carries a CommParaBase.
 */
using com.obvolor.CALVORIX.CommonTool.SendRsv.Utility;

namespace com.obvolor.CALVORIX.CommonTool.InterfaceDef
{
	/// <summary>
	/// IInitPara 接口用于报文收发操作初始化参数定义
	/// </summary>
	public interface IInitPara
	{
		CommParaBase CommPara{get;}

		IMessage MessageHandler{get;}
	}
}
