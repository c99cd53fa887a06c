/*
 * Unit contract that backs up and restores data passed in as a DataSet.
 */
using System.Data;

namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// 备份Mannger
	/// </summary>
	public interface IBackupManager:ICUSDECIUnit
	{
		void BackUpData(DataSet data);
		void RestoreData(DataSet data);

	}
}
