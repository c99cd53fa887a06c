namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// IQPDataTransformationManager:进出境报检格式转换接口
    /// 所有格式需要交互的数据均需要经过IQPDataTransformationHandler
    /// IQPDataTransformationrHandler里面有版本切入点可以处理
	/// </summary>
	public interface IQPDataTransformationManager : ICUSDECIUnit
	{
		/// <summary>
		/// 根据资料类型获得相应数据导入导出处理工具
		/// </summary>
		/// <Param name="ID">资料类型</Param>
		/// <returns>数据导入、导出处理工具</returns>
		IQPDataTransformationHandler GetHandler(string ID);

		/// <summary>
		/// 获得默认数据导入导出处理工具
		/// </summary>
		/// <returns>默认数据导入、导出处理工具</returns>
		IQPDataTransformationHandler GetDefaultHandler();
	}
}
