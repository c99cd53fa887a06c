/*
 * Unit contract for list records: it adds, updates, deletes, queries, sends, prints and restores
 * data keyed by list ID, and returns receipts. SetSubProcessor accepts another
 * ICustomDataProcessor, so processors can be nested.
 */
using System.Data;
using System.Collections;
using com.obvolor.cusdeci.common.datatype;

namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// CustomDataManager 的摘要说明。
	/// </summary>
	public interface ICustomDataProcessor : ICUSDECIUnit
	{
		void SetSubProcessor(ICustomDataProcessor SubProcessor);
		bool                AddData(int listtype , string listdata);
		void                DeleteData(string listID);
		bool                UpdateData(string listID,string listdata);
		DataSet             QueryData(string Conditions);
		DataSet             QueryData();
		void                SendData(string listID);
		void                RestoreData();
		void                PrintData(string listdata , int receipttype) ;
		void                SendData(ArrayList list);
		DataSet             GetReceipt();

		void				PrintData(string  receiptdata);

	}
}
