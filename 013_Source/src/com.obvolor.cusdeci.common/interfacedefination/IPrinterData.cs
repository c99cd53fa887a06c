namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	///Printer数据打印输出处理的定义类
	/// </summary>
	public interface IPrinterData : ICUSDECIUnit
	{
		/// <summary>
		/// 获得打印模板数据源
		/// </summary>
		string  GetPrintDataSource();
				
		/// <summary>
		/// 获得打印模板样式
		/// </summary>
		string  GetPrintDataStyle();

		/// <summary>
		/// 获得加工后的打印数据
		/// </summary>
		object GetPrintData();
	}
}
