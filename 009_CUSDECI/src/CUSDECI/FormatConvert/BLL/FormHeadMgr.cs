/*
 * Maps a declaration-header XML fragment onto a FormHead row and writes it through FormHeadDao
 * inside the caller's connection and transaction. QueryAll reads every stored header on a
 * connection it opens itself. The constructor sets FormHeadDao's static template path, so it must
 * run before any DAO is built. Insert copies text fields as they are, turns the numeric ones into
 * doubles with an empty-means-zero rule, and gives the other-charge rate a fixed-width signed text
 * form.
 */
using System.Collections.Generic;
using com.obvolor.cusdeci.FormatConvert.DAL;
using com.obvolor.cusdeci.FormatConvert.Model;
using System.Collections;
using System.Xml;
using com.obvolor.BellaLio.Txt;
using com.obvolor.BellaLio;

namespace com.obvolor.cusdeci.FormatConvert.BLL
{
	public class FormHeadMgr
	{
		public string MyConnString;
		private com.obvolor.cusdeci.common.interfacedefination.IInitParameter m_objPara;
		public FormHeadMgr( string myconnstring,com.obvolor.cusdeci.common.interfacedefination.IInitParameter Para )
		{
			MyConnString = myconnstring;
			m_objPara = Para;
			// This value is shared and static: every FormHeadDao built after this point uses the
			// path set by the most recently constructed FormHeadMgr.
			com.obvolor.cusdeci.FormatConvert.DAL.FormHeadDao.templatePath = m_objPara.StartPath + "FMtemp.txt";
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
				com.obvolor.cusdeci.FormatConvert.DAL.FormHeadDao dao = new com.obvolor.cusdeci.FormatConvert.DAL.FormHeadDao( conn );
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
			// A null resolver keeps LoadXml from loading external DTDs or entities named in the
			// message.
			doc.XmlResolver = null;
			doc.LoadXml(MessHead);
			FormHead obj = new FormHead();
			// Lookups use '//' and take the first matching element anywhere in the document. Every
			// element read below must be present, because a null node makes InnerText throw.
			obj.PRE_ENTRY_ID = doc.SelectSingleNode("//pre_entry_id").InnerText;//报关预录入统一编号
			obj.ENTRY_TYPE = doc.SelectSingleNode("//entry_type").InnerText;//报关单类型
			obj.ENTRY_ID = doc.SelectSingleNode("//entry_id").InnerText;//海关统一编号
			obj.I_E_FLAG = doc.SelectSingleNode("//i_e_flag").InnerText;//进出口标志(进口：“I” 出口：“E”)
			obj.DECL_PORT = doc.SelectSingleNode("//decl_port").InnerText;//申报地海关
			obj.I_E_PORT = doc.SelectSingleNode("//i_e_port").InnerText;//进(出)口岸
			// Dates are copied as raw text, with no parsing or format check.
			obj.I_E_DATE = doc.SelectSingleNode("//i_e_date").InnerText;//进(出)口日期
			obj.D_DATE = doc.SelectSingleNode("//d_date").InnerText;//申报日期
			obj.DESTINATION_PORT = doc.SelectSingleNode("//destination_port").InnerText;//启运地/货物目的地
			obj.TRAF_MODE = doc.SelectSingleNode("//traf_mode").InnerText;//运输方式
			obj.TRAF_NAME = doc.SelectSingleNode("//traf_name").InnerText;//运输工具编号
			obj.VOYAGE_NO = doc.SelectSingleNode("//voyage_no").InnerText;//航次号
			obj.BILL_NO = doc.SelectSingleNode("//bill_no").InnerText;//提运单编号
			obj.TRADE_CO = doc.SelectSingleNode("//trade_co").InnerText;//收、发货单位编码
			obj.TRADE_NAME = doc.SelectSingleNode("//trade_name").InnerText;//收、发货单位名称
			obj.CO_OWNER = doc.SelectSingleNode("//co_owner").InnerText;
			obj.OWNER_CODE = doc.SelectSingleNode("//owner_code").InnerText;//经营单位编码
			obj.OWNER_NAME = doc.SelectSingleNode("//owner_name").InnerText;//经营单位名称
			obj.DISTRICT_CODE = doc.SelectSingleNode("//district_code").InnerText;//境内目的地/境内货源地
			obj.AGENT_CODE = doc.SelectSingleNode("//agent_code").InnerText;//申报单位编码
			obj.AGENT_NAME = doc.SelectSingleNode("//agent_name").InnerText;//申报单位名称
			obj.CONTR_NO = doc.SelectSingleNode("//contr_no").InnerText;//贸易合同协议号
			// Numeric fields follow one rule: empty text gives 0, otherwise double.Parse runs
			// under the current culture. For example, "1.5" gives 1.5, while "abc" throws
			// FormatException and aborts the whole insert.
			if (doc.SelectSingleNode("//in_ratio").InnerText == "")
			{
				obj.IN_RATIO = 0;//征税比例
			}
			else
			{
				obj.IN_RATIO = double.Parse(doc.SelectSingleNode("//in_ratio").InnerText);//征税比例
			}
			obj.TRADE_COUNTRY = doc.SelectSingleNode("//trade_country").InnerText;//贸易国度
			obj.TRADE_MODE = doc.SelectSingleNode("//trade_mode").InnerText;//贸易方式
			obj.CUT_MODE = doc.SelectSingleNode("//cut_mode").InnerText;//征免性质
			obj.TRANS_MODE = doc.SelectSingleNode("//trans_mode").InnerText;//成交方式
			if (doc.SelectSingleNode("//container_no").InnerText == "")
			{
				obj.CONTAINER_NO = 0;//集装箱个数
			}
			else
			{
				obj.CONTAINER_NO = double.Parse(doc.SelectSingleNode("//container_no").InnerText);//集装箱个数
			}
			obj.PAY_WAY = doc.SelectSingleNode("//pay_way").InnerText;//征免方式
			obj.FEE_MARK = doc.SelectSingleNode("//fee_mark").InnerText;//运费标志
			obj.FEE_CURR = doc.SelectSingleNode("//fee_curr").InnerText;//运费币制
			if (doc.SelectSingleNode("//fee_rate").InnerText == "")
			{
				obj.FEE_RATE = 0;//运费率/单价/总价
			}
			else
			{
				obj.FEE_RATE = double.Parse(doc.SelectSingleNode("//fee_rate").InnerText);//运费率/单价/总价
			}
			obj.INSUR_MARK = doc.SelectSingleNode("//insur_mark").InnerText;//保费标志
			obj.INSUR_CURR = doc.SelectSingleNode("//insur_curr").InnerText;//保费币制
			if (doc.SelectSingleNode("//insur_rate").InnerText == "")
			{
				obj.INSUR_RATE = 0;//保费率
			}
			else
			{
				obj.INSUR_RATE = double.Parse(doc.SelectSingleNode("//insur_rate").InnerText);//保费率
			}
			obj.OTHER_MARK = doc.SelectSingleNode("//other_mark").InnerText;//杂费标志
			obj.OTHER_CURR = doc.SelectSingleNode("//other_curr").InnerText;//杂费币制
			// OTHER_RATE stays a string. Empty input gets the zero value already padded to the
			// fixed layout, which matches what a parsed 0 produces below.
			if (doc.SelectSingleNode("//other_rate").InnerText=="")
			{
				obj.OTHER_RATE = "+000000000000.0000000";//杂费率/单价/总价
			}
			else
			{
				obj.OTHER_RATE = doc.SelectSingleNode("//other_rate").InnerText;//杂费率/单价/总价
				// The rate is parsed only to choose the sign and reformat it. Exponent text is
				// accepted, so "1e3" becomes "+000000001000.0000000".
				double otherRate = double.Parse(obj.OTHER_RATE);
				if (double.Parse(obj.OTHER_RATE) < 0)
				{
                    // With a single format section, .NET adds the minus sign in front itself and
                    // the leading '#' adds nothing. So -3.5 becomes "-000000000003.5000000", the
                    // same 21 characters as the positive form.
                    obj.OTHER_RATE = otherRate.ToString("#000000000000.0000000");
                }
				else
				{
                    // '+' is a literal in a custom format, so 3.5 becomes "+000000000003.5000000".
                    // Values are rounded to seven decimals, and an integer part longer than twelve
                    // digits widens the string.
                    obj.OTHER_RATE = otherRate.ToString("+000000000000.0000000");
                }
			}
			if (doc.SelectSingleNode("//pack_no").InnerText == "")
			{
				obj.PACK_NO = 0;//件数
			}
			else
			{
				obj.PACK_NO = double.Parse(doc.SelectSingleNode("//pack_no").InnerText);//件数
			}

			if (doc.SelectSingleNode("//gross_wt").InnerText == "")
			{
				obj.GROSS_WT = 0;//毛重
			}
			else
			{
				obj.GROSS_WT = double.Parse(doc.SelectSingleNode("//gross_wt").InnerText);//毛重
			}

			if (doc.SelectSingleNode("//net_wt").InnerText == "")
			{
				obj.NET_WT = 0;//净重
			}
			else
			{
				obj.NET_WT = double.Parse(doc.SelectSingleNode("//net_wt").InnerText);//净重
			}
			obj.WRAP_TYPE = doc.SelectSingleNode("//wrap_type").InnerText;//包装种类
			obj.LICENSE_NO = doc.SelectSingleNode("//license_no").InnerText;//许可证编号
			obj.APPR_NO = doc.SelectSingleNode("//appr_no").InnerText;//批准文号
			obj.MANUAL_NO = doc.SelectSingleNode("//manual_no").InnerText;//备案号
			obj.RELATIVE_ID = doc.SelectSingleNode("//relative_id").InnerText;//关联报关单编号
			obj.RELATIVE_MANUAL_NO = doc.SelectSingleNode("//relative_manual_no").InnerText;//关联备案号
			obj.BONDED_NO = doc.SelectSingleNode("//bonded_no").InnerText;//保税/监管场所
			obj.CUSTOMS_FIELD = doc.SelectSingleNode("//customs_field").InnerText;//海关监管场地
			obj.EDI_ID = doc.SelectSingleNode("//edi_id").InnerText;//报关标志
			obj.EDI_REMARK = doc.SelectSingleNode("//edi_remark").InnerText;//备注
			obj.PARTENER_ID = doc.SelectSingleNode("//partener_id").InnerText;//申报人标识
			obj.P_DATE = doc.SelectSingleNode("//p_date").InnerText;//报关单填制日期录入日期
			obj.TYPIST_NO = doc.SelectSingleNode("//typist_no").InnerText;//报关单录入员
			obj.DECLARE_NO = doc.SelectSingleNode("//declare_no").InnerText;//报关员及申报单位
			obj.BP_NO = doc.SelectSingleNode("//bp_no").InnerText;//报关员 备案编号
			obj.NOTE_S = doc.SelectSingleNode("//note_s").InnerText;//特殊关系确认
			// The DAO is built on the caller's connection and transaction rather than a new one,
			// so this row is written alongside the caller's other inserts.
			FormHeadDao dao = new FormHeadDao(conn, trans);
			dao.Insert(obj);
		}
    }
}
