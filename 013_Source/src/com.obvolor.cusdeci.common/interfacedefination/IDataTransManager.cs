/*
 * Unit contract that hands out transformation handlers, either by string ID or a default one.
 */
namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// IDataTransManager 的摘要说明。
	/// </summary>
	public interface IDataTransManager : ICUSDECIUnit
	{
		IDataTransformationHandler GetHandler(string ID);
		IDataTransformationHandler GetDefaultHandler();
	}

}
