/*
 * A business function described by two string properties: a name and an access value.
 */
namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// 用户信息IBusinessFunctionData 的摘要说明。
	/// </summary>
	public interface IBusinessFunctionData
	{
		string Name{get;set;}
		string Accessible{get;set;}
	}
}
