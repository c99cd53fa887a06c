using System;

namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// IPrintManager 打印管理类
	/// </summary>
	public interface IPrintManager : ICUSDECIUnit
	{
		/// <summary>
		/// 打印数据处理
		/// </summary>
		/// <param name="Data">打印数据源</param>
		/// <param name="ShowPreview">打印预览</param>
		void PrintData(string Data, bool ShowPreview);

		/// <summary>
		/// 打印数据处理
		/// </summary>
		/// <param name="Type">打印数据类型</param>
		/// <param name="ShowPreview">打印预览</param>
		void PrintData(int Type, bool ShowPreview);
	}
}
