/*
 * Converts a container XML fragment into a FormContainer row written through FormContainerDao, and
 * reads all such rows back. The constructor must run before a DAO is created, because it sets the
 * DAO's shared static template path. Insert works inside the caller's connection and transaction.
 */
using System.Collections.Generic;
using com.obvolor.cusdeci.FormatConvert.DAL;
using com.obvolor.cusdeci.FormatConvert.Model;
using com.obvolor.BellaLio.Txt;
using System.Xml;

namespace com.obvolor.cusdeci.FormatConvert.BLL
{
	public class FormContainerMgr
	{
		public string MyConnString;
		private com.obvolor.cusdeci.common.interfacedefination.IInitParameter m_objPara;
		public FormContainerMgr( string myconnstring,com.obvolor.cusdeci.common.interfacedefination.IInitParameter Para )
		{
			MyConnString = myconnstring;
			m_objPara = Para;
			com.obvolor.cusdeci.FormatConvert.DAL.FormContainerDao.templatePath = m_objPara.StartPath + "FCOtemp.txt";
		}

		/// <summary>
		/// 获取所有信息
		/// </summary>
		/// <returns></returns>
		public System.Collections.IList QueryAll()
		{
			using( com.obvolor.BellaLio.Txt.TxtConnection conn = new com.obvolor.BellaLio.Txt.TxtConnection( MyConnString ) )
			{
				conn.Open();
				com.obvolor.cusdeci.FormatConvert.DAL.FormContainerDao dao = new com.obvolor.cusdeci.FormatConvert.DAL.FormContainerDao( conn );
				return dao.QueryAll();
			}
		}

		/// <summary>
		/// 插入
		/// </summary>
		/// <returns></returns>
		public void Insert(string MessHead, TxtConnection conn, TxtTransaction trans)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(MessHead);
			FormContainer obj = new FormContainer();
			// The '//' path finds the element anywhere in the document and the first match wins. A
			// missing element throws when InnerText is read.
			obj.PRE_ENTRY_ID = doc.SelectSingleNode("//pre_entry_id").InnerText;//报关预录入统一编号
			obj.CONTAINER_ID = doc.SelectSingleNode("//container_id").InnerText;//集装箱号
			// An empty container_wt becomes 0. Any other text goes to double.Parse under the
			// current culture, so whitespace or non-numeric text throws FormatException.
			if (doc.SelectSingleNode("//container_wt").InnerText == "")
			{
				obj.CONTAINER_WT = 0;//集装箱自重
			}
			else
			{
				obj.CONTAINER_WT = double.Parse(doc.SelectSingleNode("//container_wt").InnerText);//集装箱自重
			}
            FormContainerDao dao = new FormContainerDao(conn, trans);
			dao.Insert(obj);
		}
	}
}
