/*
 * Converts between QP XML messages and declaration data. GetData loads the message, lets
 * QPXMLDataObjects cut it into '|'-separated records, and fills one table of a new CustomData for
 * each kind of record. SetData hands the declaration straight to QPXMLDataObjects.GetQPData,
 * together with the parameters stored by Init.
 */
using System;
using System.Data;
using System.Xml;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.logical.CustomDataManager;

namespace com.obvolor.cusdeci.logical.QPDataTran
{
	/// <summary>
	/// 企普（QP）报文与报关单数据之间的转换：
	/// GetData 把企普 XML 报文（报关单及其回执 DEC_RESULT）按 QPXMLDataObjects 读成报关单数据集 CustomData；
	/// SetData 把报关单（表头行）按 QPXMLDataObjects.GetQPData 生成企普报文数据 DEC_DATA。
	/// </summary>
	public class QPDataTransformation : IQPDataTransformationHandler
	{
		private IInitParameter m_objPara;

		public string ID
		{
			get { return "QPDataTransformation"; }
		}

		public void Init(IInitParameter Para)
		{
			m_objPara = Para;
		}

		public object CUSDECIInvoke(string RsverID, object[] Parameter, bool LostFocus)
		{
			return null;
		}

		public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack)
		{
		}

		/// <summary>
		/// 企普 XML 报文（XmlDocument 或 XML 文本）转报关单数据集
		/// </summary>
		public object GetData(object Data)
		{
			XmlDocument xmlDoc = Data as XmlDocument;
			if (xmlDoc == null)
			{
				xmlDoc = new XmlDocument();
				// With no resolver, loading the text does not fetch external resources such as
				// DTDs.
				xmlDoc.XmlResolver = null;
				xmlDoc.LoadXml(Data.ToString());
			}
			QPXMLDataObjects objQP = new QPXMLDataObjects(xmlDoc);
			CustomData objData = new CustomData();
			AddRows(objData.Form_Head, objQP.GetCustomHeader());
			AddRows(objData.Form_List, objQP.GetCustomList());
			AddRows(objData.Cert_List, objQP.GetCertList());
			AddRows(objData.Container_number, objQP.GetContainerNumber());
			AddRows(objData.Customs_Result, objQP.GetResult());
			return objData;
		}

		/// <summary>
		/// 报关单（表头行）转企普报文数据
		/// </summary>
		public object SetData(object Data, string ICCardID, string Sign)
		{
			return QPXMLDataObjects.GetQPData(m_objPara, Data, false, ICCardID, Sign);
		}

		/// <summary>
		/// 以“|”分隔的记录加入表中
		/// </summary>
		private static void AddRows(DataTable Table, object[] Records)
		{
			if (Records == null)
			{
				return;
			}
			foreach (object objRecord in Records)
			{
				// Fields fill the columns in order, so "A|B|" gives "A", "B" and "". More fields
				// than the table has columns throws, and each record must be a string.
				Table.Rows.Add(((string)objRecord).Split('|'));
			}
		}
	}
}
