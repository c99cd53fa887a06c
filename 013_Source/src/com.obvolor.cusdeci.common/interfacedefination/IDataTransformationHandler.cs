/*
 * Unit contract that converts data in both directions; GetData and SetData each take an untyped
 * data object and an untyped type.
 */
using System;

namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// IDataTransformationHandler 的摘要说明。
	/// </summary>
	public interface IDataTransformationHandler:ICUSDECIUnit
	{
		object GetData(object Data,object Type);

		object SetData(object Data,object Type);

	}
}
