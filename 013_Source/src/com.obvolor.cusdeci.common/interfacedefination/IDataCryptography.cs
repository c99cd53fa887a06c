namespace com.obvolor.cusdeci.common.interfacedefination
{
    /// <summary>
	/// IDataCryptography  数据加密、解密处理的定义类
	/// </summary>
	public interface IDataCryptography : ICUSDECIUnit
	{
        /// <summary>
        /// 数据解密处理
        /// </summary>
        /// <param name="Data">待解密数据</param>
        /// <returns>解密后数据</returns>
        string GetString(string Data);

        /// <summary>
        /// 数据加密
        /// </summary>
        /// <param name="Data">待加密数据</param>
        /// <returns>加密后数据</returns>
        string SetString(string Data);

        /// <summary>
        /// 整数解密
        /// </summary>
        /// <param name="iData">待解密数据</param>
        /// <returns>解密后数据</returns>
        int GetInt(int iData);

        /// <summary>
        /// 整数加密
        /// </summary>
        /// <param name="iData">待加密数据</param>
        /// <returns>加密后数据</returns>
        int SetInt(int iData);
    }
}
