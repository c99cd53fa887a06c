/*
 * Converts an attached-document XML fragment into a FormCertificate row and writes it through
 * FormCertificateDao, and can read all such rows back. The constructor sets the DAO's static
 * template path, which a DAO picks up when it is built. Insert uses the caller's connection and
 * transaction, while QueryAll opens and disposes its own.
 */
using System.Collections.Generic;
using com.obvolor.cusdeci.FormatConvert.DAL;
using com.obvolor.cusdeci.FormatConvert.Model;
using com.obvolor.BellaLio.Txt;
using System.Xml;

namespace com.obvolor.cusdeci.FormatConvert.BLL
{
	public class FormCertificateMgr
	{
		public string MyConnString;
		private com.obvolor.cusdeci.common.interfacedefination.IInitParameter m_objPara;
		public FormCertificateMgr( string myconnstring,com.obvolor.cusdeci.common.interfacedefination.IInitParameter Para )
		{
			MyConnString = myconnstring;
			m_objPara = Para;
			com.obvolor.cusdeci.FormatConvert.DAL.FormCertificateDao.templatePath = m_objPara.StartPath + "FCEtemp.txt";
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
				com.obvolor.cusdeci.FormatConvert.DAL.FormCertificateDao dao = new com.obvolor.cusdeci.FormatConvert.DAL.FormCertificateDao( conn );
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
			// Clearing the resolver stops LoadXml from fetching external DTDs or entities
			// referenced by the input.
			doc.XmlResolver = null;
			doc.LoadXml(MessHead);
			FormCertificate obj = new FormCertificate();
			// Each element must exist: SelectSingleNode returns null for a missing one, and the
			// InnerText access then throws, aborting the insert.
			obj.PRE_ENTRY_ID = doc.SelectSingleNode("//pre_entry_id").InnerText;//报关预录入统一编号
			obj.CERT_CODE = doc.SelectSingleNode("//cert_code").InnerText;//随附单证类别
			obj.DOCU_CODE = doc.SelectSingleNode("//docu_code").InnerText;//随附单证编号
			FormCertificateDao dao = new FormCertificateDao(conn, trans);
			dao.Insert(obj);
		}
	}
}
