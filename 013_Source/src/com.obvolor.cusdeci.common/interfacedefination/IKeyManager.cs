/*
 * Key manager that is itself a key processor, and also returns a default processor or a processor
 * chosen by ID.
 */
namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// IKeyManager 的摘要说明。
	/// </summary>
	public interface IKeyManager : IKeyProcessor , ICUSDECIUnit
	{
		
		IKeyProcessor GetDefaultProcessor();

		IKeyProcessor GetProcessorByID(string ID);
	}
}
