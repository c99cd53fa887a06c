/*
 * Unit contract for sending and receiving entry messages as DataSets. A GetSign delegate supplies
 * signatures to SendQPData, and the event reports messages as text plus a type string.
 */
using System.Data;
using System;

namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// ICusDataSendRsvManager 的摘要说明。
	/// </summary>
    public delegate void EventCustomDataSendRsvMessage(string Message, string Type);

    /// <summary>
    /// The signer receives the text to sign and returns the signature through the out parameter.
    /// </summary>
    public delegate void GetSign(string String2Sign, out string Sign);

    public interface ICustomDataSendRsvProcessor : ICUSDECIUnit
	{
		//发送并接收预录入报文
		System.Data.DataSet GetData(DataSet xml);

		//发送预录入报文
		System.Data.DataSet SendData(DataSet xml);

		//接收预录入报文
		System.Data.DataSet GetSendData(DataSet xml);

		//查询跨境检验检疫预录入报文
		System.Data.DataSet GetQPData(DataSet xml);

		//发送跨境检验检疫预录入报文
		System.Data.DataSet SendQPData(DataSet xml, GetSign SignMethod);

		//将预录入报文发送到某个签名模块
		void SetSubProcessor(ICustomDataSendRsvProcessor Processor);

		event EventCustomDataSendRsvMessage OnCustomDataSendRsvMessage;

        /// <summary>
        /// Exposed as a whole int array through a read/write property.
        /// </summary>
        int[] ResultStatic { get; set; }
	}

    public delegate void CheckResult(bool bResult, string Message);


}
