/*
 * Unit contract for property items keyed by type, value and mapping value. GetValue and
 * GetMappingValue look up in opposite directions within one type. SetConn hands in an
 * OleDbConnection, and ReleaseConn lets it go.
 */
using System.Data;
using System.Data.OleDb;

namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// IOdditionalManager 的摘要说明。
	/// </summary>
	public interface IOdditionalManager:ICUSDECIUnit
	{

		bool SetPropertyItem(string PropertyType,string PropertyValue,string PropertyMappingValue);
		DataSet GetPropertyItemsByType(string PropertyType);
		//根据类型和映射值获取关系值
		string GetValue(string PropertyType,string PropertyMappingValue);
		//根据类型和关系值获取映射值
		string GetMappingValue(string PropertyType,string PropertyValue);
		bool RemovePropertyItem(string PropertyType,string PropertyValue);

		void SetConn(OleDbConnection Conn);
		void ReleaseConn();
	}
}
