/*
 * Maps one goods-line XML fragment onto a FormList row and writes it through FormListDao using the
 * caller's connection and transaction. QueryAll reads all rows back on a connection it opens and
 * disposes. The constructor sets FormListDao's shared static template path, so it must run before
 * a DAO is built. Text fields are copied as they are, numeric ones are parsed, and the record
 * number is zero-padded.
 */
using System;
using System.Collections.Generic;
using com.obvolor.cusdeci.FormatConvert.DAL;
using com.obvolor.cusdeci.FormatConvert.Model;
using System.Collections;
using System.Xml;
using com.obvolor.BellaLio.Txt;
using com.obvolor.BellaLio;

namespace com.obvolor.cusdeci.FormatConvert.BLL
{
	public class FormListMgr
	{
		public string MyConnString;
		private com.obvolor.cusdeci.common.interfacedefination.IInitParameter m_objPara;
		public FormListMgr( string myconnstring,com.obvolor.cusdeci.common.interfacedefination.IInitParameter Para )
		{
			MyConnString = myconnstring;
			m_objPara = Para;
			com.obvolor.cusdeci.FormatConvert.DAL.FormListDao.templatePath = m_objPara.StartPath + "FLtemp.txt";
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
				com.obvolor.cusdeci.FormatConvert.DAL.FormListDao dao = new com.obvolor.cusdeci.FormatConvert.DAL.FormListDao( conn );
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
			// With a null resolver, LoadXml will not fetch external DTDs or entities from the
			// message.
			doc.LoadXml(MessHead);
			FormList obj = new FormList();
			// Lookups with '//' take the first matching element anywhere in the document, and a
			// missing element throws on InnerText.
			obj.PRE_ENTRY_ID = doc.SelectSingleNode("//pre_entry_id").InnerText;//报关预录入统一编号
			// G_NO has no empty check, so an empty or non-integer g_no throws, unlike the double
			// fields below that default to 0.
			obj.G_NO = int.Parse(doc.SelectSingleNode("//g_no").InnerText);//商品序号
			obj.CODE_TS = doc.SelectSingleNode("//code_ts").InnerText;//编码
			obj.CLASS_MARK = doc.SelectSingleNode("//class_mark").InnerText;//自动分类标志
			obj.G_NAME = doc.SelectSingleNode("//g_name").InnerText;//商品名称
			obj.G_MODEL = doc.SelectSingleNode("//g_model").InnerText;//商品规格型号
			obj.ORIGIN_COUNTRY = doc.SelectSingleNode("//origin_country").InnerText;//原产国(地区)
			string contrItem = doc.SelectSingleNode("//contr_item").InnerText;
			int num;
			// CONTR_ITEM keeps empty input as empty. Otherwise the text must parse as an int and
			// is padded to nine digits: "12" becomes "000000012" and "-5" becomes "-000000005",
			// while "1.5" throws.
			if (contrItem.Equals(""))
			{
				obj.CONTR_ITEM = "";//备案序号
			}
			else
			{
				obj.CONTR_ITEM = doc.SelectSingleNode("//contr_item").InnerText;//备案序号
				num = int.Parse(obj.CONTR_ITEM);
				obj.CONTR_ITEM = num.ToString("000000000");
			}
			// Every double field uses the same rule: empty gives 0, and anything else goes to
			// double.Parse under the current culture, which throws on non-numeric text.
			if (doc.SelectSingleNode("//g_qty").InnerText == "")
			{
				obj.G_QTY = 0;//数量
			}
			else
			{
				obj.G_QTY = double.Parse(doc.SelectSingleNode("//g_qty").InnerText);//数量
			}
			obj.G_UNIT = doc.SelectSingleNode("//g_unit").InnerText;//计量单位
			if (doc.SelectSingleNode("//qty_1").InnerText == "")
			{
				obj.QTY_1 = 0;//第一计量单位数量
			}
			else
			{
				obj.QTY_1 = double.Parse(doc.SelectSingleNode("//qty_1").InnerText);//第一计量单位数量
			}
			obj.UNIT_1 = doc.SelectSingleNode("//unit_1").InnerText;//第一计量单位
			if (doc.SelectSingleNode("//qty_2").InnerText == "")
			{
				obj.QTY_2 = 0;//第二计量单位数量
			}
			else
			{
				obj.QTY_2 = double.Parse(doc.SelectSingleNode("//qty_2").InnerText);//第二计量单位数量
			}
			obj.UNIT_2 = doc.SelectSingleNode("//unit_2").InnerText;//第二计量单位
			obj.TRADE_CURR = doc.SelectSingleNode("//trade_curr").InnerText;//交易币制
			if (doc.SelectSingleNode("//decl_price").InnerText == "")
			{
				obj.DECL_PRICE = 0;//申报单价
			}
			else
			{
				obj.DECL_PRICE = double.Parse(doc.SelectSingleNode("//decl_price").InnerText);//申报单价
			}
			if (doc.SelectSingleNode("//decl_total").InnerText == "")
			{
				obj.DECL_TOTAL = 0;//申报合价
			}
			else
			{
				obj.DECL_TOTAL = double.Parse(doc.SelectSingleNode("//decl_total").InnerText);//申报合价
			}
			obj.USE_TO = doc.SelectSingleNode("//use_to").InnerText;//用途
			obj.DUTY_MODE = doc.SelectSingleNode("//duty_mode").InnerText;//征法
			if (doc.SelectSingleNode("//work_usd").InnerText == "")
			{
				obj.WORK_USD = 0;//加工费
			}
			else
			{
				obj.WORK_USD = double.Parse(doc.SelectSingleNode("//work_usd").InnerText);//加工费
			}
			obj.PRDT_NO = doc.SelectSingleNode("//prdt_no").InnerText;//产品代码
			obj.GOODS_ID = doc.SelectSingleNode("//goods_id").InnerText;//业务层商品序号
			// The DAO is built on the caller's connection and transaction, so the row goes out
			// with the caller's other inserts rather than through a connection of its own.
			FormListDao dao = new FormListDao(conn, trans);
			dao.Insert(obj);
		}
	}
}
