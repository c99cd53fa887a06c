namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// IDataImportExportManager 导入导出管理类
	/// </summary>
	public interface IDataImportExportManager : ICUSDECIUnit
	{
		/// <summary>
		/// 根据资料类型获得相应数据导入导出处理工具
		/// </summary>
		/// <Param name="ID">资料类型</Param>
		/// <returns>数据导入、导出处理工具</returns>
		IDataImportExportHandler GetHandler(string ID);

		/// <summary>
		/// 获得默认数据导入导出处理工具
		/// </summary>
		/// <returns>默认数据导入、导出处理工具</returns>
		IDataImportExportHandler GetDefaultHandler();
	}
}
