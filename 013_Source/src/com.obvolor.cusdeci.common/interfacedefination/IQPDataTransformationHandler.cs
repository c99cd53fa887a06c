/*
 * Unit contract that converts between the system format and another format. GetData takes one
 * object, while SetData also takes an IC card ID and a signature string.
 */
using System;

namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// IQPDataTransformationHandler 的摘要说明。
	/// </summary>
	public interface IQPDataTransformationHandler: ICUSDECIUnit
	{
        #region 系统格式转跨境格式及跨境格式转系统格式
        Object GetData(Object Data);

        Object SetData(Object Data,string ICCardID,string Sign);
        #endregion
    }
}
