/*
 * Maps a message-header XML fragment onto a MessageHead row and writes it through MessageHeadDao
 * on the caller's connection and transaction. QueryAll reads all rows back on its own connection.
 * The constructor sets the DAO's static template path first, so DAOs created later pick it up.
 * Insert writes the row and then makes two further InsertHead calls in a fixed order.
 */
using System.Collections.Generic;
using com.obvolor.cusdeci.FormatConvert.DAL;
using com.obvolor.cusdeci.FormatConvert.Model;
using System.Collections;
using System.Xml;
using com.obvolor.BellaLio.Txt;

namespace com.obvolor.cusdeci.FormatConvert.BLL
{
	public class MessageHeadMgr
	{
		public string MyConnString;
		private com.obvolor.cusdeci.common.interfacedefination.IInitParameter m_objPara;
        public MessageHeadMgr(string myconnstring, com.obvolor.cusdeci.common.interfacedefination.IInitParameter Para)
		{
			MyConnString = myconnstring;
			m_objPara = Para;
			com.obvolor.cusdeci.FormatConvert.DAL.MessageHeadDao.templatePath = m_objPara.StartPath + "MHeadTemp.txt";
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
				com.obvolor.cusdeci.FormatConvert.DAL.MessageHeadDao dao = new com.obvolor.cusdeci.FormatConvert.DAL.MessageHeadDao( conn );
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
			// With no resolver, external DTDs or entities named in the message are not loaded.
			doc.XmlResolver = null;
			doc.LoadXml(MessHead);
			MessageHead obj = new MessageHead();
			// All fourteen fields, the signature ones included, are copied as raw text with no
			// parsing. From here, only a missing element can fail, because InnerText then throws
			// on null.
			obj.MESSAGE_TYPE = doc.SelectSingleNode("//message_type").InnerText;//报文类别
			obj.FILE_NAME = doc.SelectSingleNode("//file_name").InnerText;//报文文件名
			obj.SENDER_ID = doc.SelectSingleNode("//sender_id").InnerText;//发送方标识
			obj.RECEIVER_ID = doc.SelectSingleNode("//receiver_id").InnerText;//接收方标识
			obj.SEND_DATE = doc.SelectSingleNode("//send_date").InnerText;//发送日期
			obj.SEND_TIME = doc.SelectSingleNode("//send_time").InnerText;//发送时间
			obj.VERSION = doc.SelectSingleNode("//version").InnerText;//版本号
			obj.MESSREF_NO = doc.SelectSingleNode("//messref_no").InnerText;//发送方报文编号
			obj.APPLICATION_ID = doc.SelectSingleNode("//application_id").InnerText;//设备编码
			obj.DELIMITER = doc.SelectSingleNode("//delimiter").InnerText;//分隔符标识
			obj.SIGN_TYPE = doc.SelectSingleNode("//sign_type").InnerText;//签名值类型
			obj.NOTES = doc.SelectSingleNode("//notes").InnerText;//附注
			obj.SIGN_SIZE = doc.SelectSingleNode("//sign_size").InnerText;//签名值长度
			obj.HASH_SIGN = doc.SelectSingleNode("//hash_sign").InnerText;//签名值
			MessageHeadDao dao = new MessageHeadDao(conn, trans);
			dao.Insert(obj);
            // These calls run only after the row insert succeeds, ELEMENT before HASH_SIGN. An
            // exception from Insert skips both.
            dao.InsertHead("ELEMENT", 22);
            dao.InsertHead("HASH_SIGN", 22);
		}
    }
}
