/*
 * Parses a customs-declaration XML message once in the constructor and turns its sections into
 * pipe-delimited strings for the caller. The constructor stores the parsed document, the pre-entry
 * number and four CUSDECI attributes in fields that every getter then reads. GetCustomHeader
 * builds one string from TableHead. GetCustomList, GetContainerNumber and GetCertList build one
 * string per child of their list element, and each of those strings starts with the pre-entry
 * number and the row's zero-based position. All field text passes through GetValue, which turns a
 * missing node or a childless element into an empty field.
 */
using System;
using System.Xml;

namespace com.obvolor.cusdeci.logical.CustomDataManager
{
	/// <summary>
	/// 报文转对象
	/// </summary>
	public class XmDataObjects
	{
		private string m_strXml = "";
		private XmlDocument m_clsXD = null;
		/// <summary>
		/// Kept when PreEntryID is absent or parsing fails, so every row then begins with
		/// "999999|".
		/// </summary>
		private string m_strPreEntryID = "999999";

		/// <summary>
		/// These four stay empty unless the inner lookup below reaches them.
		/// </summary>
		private string m_strUserName = "";
		private string m_strEntryGroup = "";
		private string m_strTyper = "";
		private string m_strIsStatus = "";


		public XmDataObjects(string xml)
		{
			// The outer catch swallows load errors, leaving an empty document in which the getters
			// find no section and so return null.
			try
			{
				m_strXml = xml;
				m_clsXD = new XmlDocument();
				m_clsXD.LoadXml(xml);
				//获取预录入编码
				m_strPreEntryID = m_clsXD.SelectSingleNode("//PreEntryID ").FirstChild.Value.Trim().Trim();

				try
				{
					// The attributes are read in this order, and a missing one throws
					// NullReferenceException. That one and all later ones keep "", while earlier
					// ones keep the values already read.
					m_strUserName = ((XmlNode)m_clsXD.SelectSingleNode("//CUSDECI").Attributes["UserName"]).FirstChild.Value.Trim().Trim();
					m_strEntryGroup = ((XmlNode)m_clsXD.SelectSingleNode("//CUSDECI").Attributes["EntryGroup"]).FirstChild.Value.Trim().Trim();
					m_strTyper = ((XmlNode)m_clsXD.SelectSingleNode("//CUSDECI").Attributes["TypeER"]).FirstChild.Value.Trim().Trim();
					m_strIsStatus = ((XmlNode)m_clsXD.SelectSingleNode("//CUSDECI").Attributes["is_status"]).FirstChild.Value.Trim().Trim();
				}
				catch
				{

				}
			}
			catch
			{
			}
		}


		#region 得到表头
		/// <summary>
		/// 访方法 得到表头信息
		/// </summary>
		/// <returns></returns>
		public object[] GetCustomHeader()
		{
			try
			{
				// No TableHead means no header row at all, rather than a row of empty fields.
				XmlNode objTableHead = m_clsXD.SelectSingleNode("//TableHead");
				if (objTableHead == null)
				{
					return null;
				}

				// Builds a one-element array holding a single string whose fields are split by
				// position. The ie_flag path starts with "//", so it matches the first ie_flag
				// anywhere in the document, not only under TableHead. After the user name come the
				// current local time as "yyyy-MM-dd HH:mm:ss" and a constant 0. The "||" puts an
				// empty field between i_e_port and note_s.
				object[] ab =
					{
						(GetValue(objTableHead.SelectSingleNode("//ie_flag"))+"|"
						+ m_strPreEntryID +"|"
						+ GetValue(objTableHead.SelectSingleNode("customs_id"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("manual_no"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("contr_no"))+"|"

						+ GetValue(objTableHead.SelectSingleNode("i_e_date"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("d_date"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("trade_co"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("trade_name"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("owner_code"))+"|"

						+ GetValue(objTableHead.SelectSingleNode("owner_name"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("agent_code"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("agent_name"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("traf_mode"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("traf_name"))+"|"

						+ GetValue(objTableHead.SelectSingleNode("voyage_no"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("bill_no"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("trade_mode"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("cut_mode"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("in_ratio"))+"|"

						+ GetValue(objTableHead.SelectSingleNode("pay_way"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("lisence_no"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("trade_country"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("distinate_port"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("district_code"))+"|"

						+ GetValue(objTableHead.SelectSingleNode("appr_no"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("trans_mode"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("fee_mark"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("fee_rate"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("fee_curr"))+"|"

						+ GetValue(objTableHead.SelectSingleNode("insur_mark"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("insur_rate"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("insur_curr"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("other_mark"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("other_rate"))+"|"

						+ GetValue(objTableHead.SelectSingleNode("other_curr"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("pack_no"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("wrap_type"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("gross_wt"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("net_wt"))+"|"

						+ GetValue(objTableHead.SelectSingleNode("ex_source"))+"|"
						+ m_strTyper +"|"
						+ m_strEntryGroup +"|"
						+ m_strIsStatus +"|"
						+ m_strUserName +"|"

						+ DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +"|0|"
						+ GetValue(objTableHead.SelectSingleNode("RaDeclNo"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("RaManualNo"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("StoreNo"))+"|"
						+ GetValue(objTableHead.SelectSingleNode("PrdtID"))+"|"

						+ GetValue(objTableHead.SelectSingleNode("i_e_port"))+"||"
						+ GetValue(objTableHead.SelectSingleNode("note_s"))
						)
					};



				return ab;
			}
			catch (Exception ex)
			{
				// Any exception, such as one raised inside GetValue, yields null instead of a
				// partial row.
				string s = ex.Message;
				return null;
			}
		}


		#endregion

		#region 取商品表数据
		/// <summary>
		/// 访方法 得到商品表信息
		/// </summary>
		/// <returns></returns>
		public object[] GetCustomList()
		{
			// Unlike the header method there is no try here, so exceptions from GetValue reach the
			// caller.
			XmlNode objTableList = m_clsXD.SelectSingleNode("//TableLists");
			if (objTableList == null)
			{
				return null;
			}

			// The array is sized by ChildNodes.Count, so every child node gets a slot and an
			// index, not only element nodes.
			object[] ab = new object[objTableList.ChildNodes.Count];
			int intindex = 0;

			foreach (XmlNode objNode in objTableList.ChildNodes)
			{
				// With the default number, the first item begins "999999|0|" and the second begins
				// "999999|1|". Each row ends with today's date in the current culture's long
				// format and the literal "ABCD".
				string ac =
						(m_strPreEntryID +"|" + intindex + "|" 
						+ GetValue(objNode.SelectSingleNode("code_t"))+"|" 
						+ GetValue(objNode.SelectSingleNode("code_s "))+"|"
						+ GetValue(objNode.SelectSingleNode("g_name"))+"|"
						+ GetValue(objNode.SelectSingleNode("g_model"))+"|"
						+ GetValue(objNode.SelectSingleNode("qty_1"))+"|"
						+ GetValue(objNode.SelectSingleNode("g_unit"))+"|"
						+ GetValue(objNode.SelectSingleNode("decl_price"))+"|"
						+ GetValue(objNode.SelectSingleNode("trade_total"))+"|"
						+ GetValue(objNode.SelectSingleNode("trade_curr"))+"|"
						+ GetValue(objNode.SelectSingleNode("qty_conv"))+"|"
						+ GetValue(objNode.SelectSingleNode("unit_1"))+"|"
						+ GetValue(objNode.SelectSingleNode("ver_no"))+"|"
						+ GetValue(objNode.SelectSingleNode("prdt_no"))+"|"
						+ GetValue(objNode.SelectSingleNode("use_to"))+"|"
						+ GetValue(objNode.SelectSingleNode("origin_country"))+"|"
						+ GetValue(objNode.SelectSingleNode("contr_item"))+"|"
						+ GetValue(objNode.SelectSingleNode("qty_2"))+"|"
						+ GetValue(objNode.SelectSingleNode("unit_2"))+"|"
						+ GetValue(objNode.SelectSingleNode("duty_mode"))+"|"
						+ GetValue(objNode.SelectSingleNode("work_usd"))+"|"
						+ System.DateTime.Now.ToLongDateString() + "|ABCD"
						);



				ab[intindex] = ac;
				intindex++;
			}


			return ab;
		}
		#endregion

		#region 取报关单件数
		/// <summary>
		/// 访问方法 取报关单件数清单
		/// </summary>
		/// <returns></returns>
		public object[] GetContainerNumber()
		{
			// Same row pattern as the goods list, with three fields per container after the number
			// and index.
			XmlNode objTableList = m_clsXD.SelectSingleNode("//ContainerLists");
			if (objTableList == null)
			{
				return null;
			}

			object[] ab = new object[objTableList.ChildNodes.Count];
			int intindex = 0;

			foreach (XmlNode objNode in objTableList.ChildNodes)
			{
				// For example, the first container of entry "999999" becomes "999999|0|" followed
				// by container_no, container_model and container_wt.
				string ac =
						(m_strPreEntryID +"|" + intindex + "|" 
						+ GetValue(objNode.SelectSingleNode("container_no"))+"|" 
						+ GetValue(objNode.SelectSingleNode("container_model "))+"|"
						+ GetValue(objNode.SelectSingleNode("container_wt"))
						);

				ab[intindex] = ac;
				intindex++;
			}


			return ab;
		}
		#endregion

		#region 取报关单随附单证
		/// <summary>
		/// 访问方法 取报关单随附单证
		/// </summary>
		/// <returns></returns>
		public object[] GetCertList()
		{
			// Same pattern again, with docu_code and cert_code as the only data fields.
			XmlNode objTableList = m_clsXD.SelectSingleNode("//CertMarkLists");
			if (objTableList == null)
			{
				return null;
			}

			object[] ab = new object[objTableList.ChildNodes.Count];
			int intindex = 0;

			foreach (XmlNode objNode in objTableList.ChildNodes)
			{
				string ac =
						(m_strPreEntryID +"|" + intindex + "|" 
						+ GetValue(objNode.SelectSingleNode("docu_code"))+"|" 
						+ GetValue(objNode.SelectSingleNode("cert_code"))
						);

				ab[intindex] = ac;
				intindex++;
			}


			return ab;
		}
		#endregion

		/// <summary>
		/// 访问方法 取预录入编码
		/// </summary>
		/// <returns></returns>
		public string GetPreEntryID()
		{
			// Returns "999999" if the constructor could not read PreEntryID.
			return m_strPreEntryID;
		}


		/// <summary>
		/// 得到节点值
		/// </summary>
		/// <param name="objNode"></param>
		/// <returns></returns>
		private string GetValue(XmlNode objNode)
		{
			// A missing node and an empty element both give "", so a field stays in its position
			// in the row.
			if (objNode == null)
			{
				return "";
			}
			if (objNode.FirstChild == null)
			{
				return "";
			}

			// Only the first child's text is used, trimmed of surrounding whitespace. If that
			// child is an element, its Value is null and Trim throws NullReferenceException.
			return objNode.FirstChild.Value.Trim();
		}
	}
}
