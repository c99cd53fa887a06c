using System;

namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// IDataImportExportHandler 的摘要说明。
	/// </summary>
	public interface IDataImportExportHandler : ICUSDECIUnit
	{
		/// <summary>
		/// 导入数据处理
		/// </summary>
		/// <param name="Data"></param>
		object ImportToSystem(object Data,object Type);
		/// <summary>
		/// Takes the same Data/Type pair as ImportToSystem, but runs in the opposite direction.
		/// </summary>
		object ExportFromSystem(object Data ,object Type);



	}
}
