/*
 * Pairs ADCommParaBase settings with an IMessage handler, so one object can pass both to an
 * initializing operation.
 */
using com.obvolor.CALVORIX.CommonTool.DataAssembleDeassemble.Utility;

namespace com.obvolor.CALVORIX.CommonTool.InterfaceDef
{
	/// <summary>
	/// IADInitPara 接口用于数据拼装拆分操作初始化参数定义
	/// </summary>
	public interface IADInitPara
	{
		ADCommParaBase CommPara{get;}

		IMessage MessageHandler{get;}
	}
}
