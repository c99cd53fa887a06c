namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// IDataCryptographyMgr 数据加密、解密处理工具管理类
	/// </summary>
	public interface IDataCryptographyMgr : ICUSDECIUnit
	{
		/// <summary>
		/// 根据资料类型获得相应数据加密、解密处理工具
		/// </summary>
		/// <Param name="ID">资料类型</Param>
		/// <returns>数据加密、解密处理工具</returns>
		IDataCryptography GetProcessor(string ID);

		/// <summary>
		/// 获得默认数据加密、解密处理工具
		/// </summary>
		/// <returns>默认数据加密、解密处理工具</returns>
		IDataCryptography GetDefaultProcessor();
	}
}
