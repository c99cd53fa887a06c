/*
 * Converts customs declaration data between an XML document and pipe-separated text, and builds a
 * DEC_DATA dataset from stored declaration rows. The constructor wraps an XmlDocument and caches
 * the bill sequence number, pre-entry id and EDI remark. GetCustomHeader, GetCustomList,
 * GetContainerNumber, GetCertList and GetResult each read one section of that document and flatten
 * each record into a "|"-separated string, using the cached pre-entry id where they need it. The
 * static GetQPData works in the other direction. It loads header, list, container, certificate and
 * optional result rows through the business handlers of the parameter object and fills a DEC_DATA
 * dataset. Private helpers map the declaration type codes "0" to "7" to I/E flags, entry types,
 * partner ids and EDI remarks, and cut text to a byte budget.
 */
using System;
using System.Xml;
using System.Text;

namespace com.obvolor.cusdeci.logical.CustomDataManager
{
	/// <summary>
	/// 用于启运地委托海关协同单一现场数据采集系统将报关单数据到XML数据接口
	/// </summary>
	public class QPXMLDataObjects
	{
		/// <summary>
		/// XML数据文档
		/// </summary>
		private System.Xml.XmlDocument m_clsXD = null;
		/// <summary>
		/// 报关单海关关联号
		/// </summary>
		private string m_strPreEntryID = "999999";
		/// <summary>
		/// 数据录入人名
		/// </summary>
		private string m_strUserName = "";
		/// <summary>
		/// 作业组
		/// </summary>
		private string m_strEntryGroup = "";
		/// <summary>
		/// 数据录入人代码
		/// </summary>
		private string m_strTyper = "";
		/// <summary>
		/// 报关类型
		/// </summary>
		private string m_strIsStatus = "";
		/// <summary>
		/// 关连背书单据序号
		/// </summary>
		private string m_strBillSeqNo = "";
		/// <summary>
		/// 备注，标识报关单类型
		/// </summary>
		private string m_strediremark = "";
		/// <summary>
		/// 从XML报关单文档中初始化数据对象实例
		/// </summary>
		/// <param name="xml">XML报关单文档</param>
		public QPXMLDataObjects(XmlDocument xml)
		{
			// The outer catch is empty, and each field also has its own try. A missing node
			// therefore empties only that field, and construction never throws.
			try
			{				
				//设置当前的XML数据文档
				this.m_clsXD = xml;
				try
				{
					// SelectSingleNode returns null for a missing node, so the member access
					// throws and the catch stores "". This field is trimmed; the two InnerText
					// reads below are not.
					this.m_strBillSeqNo = this.m_clsXD.SelectSingleNode("//BILL_SEQ_NO").FirstChild.Value.Trim();
				}
				catch
				{
					this.m_strBillSeqNo = "";
				}
				try
				{
					// The "999999" default never survives construction: the field gets either the
					// node text or "", even when the document itself is null.
					this.m_strPreEntryID = this.m_clsXD.SelectSingleNode("//PRE_ENTRY_ID").InnerText;
				}
				catch
				{
					this.m_strPreEntryID = "";
				}
				try
				{
					this.m_strediremark = this.m_clsXD.SelectSingleNode("//EDI_REMARK").InnerText;
					// A remark with 'S' at index 7 sets the typer to "1". Index 7 is the position
					// SEDIRemark overwrites, so a remark written by GetQPData with the S mark
					// comes back here as typer "1", which GetCustomHeader then emits.
					if (this.m_strediremark.Length >= 8 && this.m_strediremark[7] == 'S')
					{
						this.m_strTyper = "1";
					}
				}
				catch
				{
					// The typer keeps its "" default on this path, because it is assigned only
					// after the remark is read.
					this.m_strediremark = "";
				}

			}
			catch
			{
			}
		}
		/// <summary>
		/// 获取XML单证文档中的报关单表头数据
		/// </summary>
		/// <returns>报关单表头数据内容文本字符串</returns>
		public object[] GetCustomHeader()
		{
			// Any exception while building, including a null document, ends at the catch and
			// returns null.
			try
			{
				//查找当前XML报关单文档中的表头信息，获取XML表头节点列表
				XmlNode xmlh = this.m_clsXD.SelectSingleNode("//FORM_HEAD");
				// A missing FORM_HEAD also gives null, so callers cannot tell an absent header
				// from a failure.
				if (xmlh == null)
				{
					return null;
				}
				//表头数据对象内容，用一个多元素元素数据表示
				object[] header = new object[1];
				// The string built below holds the type code, the pre-entry id twice, the header
				// fields, and I_E_DATE and D_DATE reformatted by Get10LenTime. It also holds the
				// typer, the empty entry group, the constant "5", the user name, the current time,
				// the constant "0", more fields, an empty column and NOTE_S.
				string iEFlag = "";
				int baseFlag = 0;
				int iFlag = 0;
				// ENTRY_TYPE is looked up relative to FORM_HEAD, while I_E_FLAG below uses "//"
				// and searches the whole document.
				string ieFlag = this.GetValue(xmlh.SelectSingleNode("ENTRY_TYPE"));
				//如果标志为“W”，表示为转关，则加入4的偏移量
				if(ieFlag == "W")
				{
					baseFlag = 4;
				}
				// The type code is the I/E base plus the transit offset. Example: ENTRY_TYPE "W"
				// with I_E_FLAG "I" gives 1+4 = "5"; "E" without "W" gives "0". Any other flag
				// leaves the code "". Only 0, 1, 4 and 5 can be produced, so codes 2, 3, 6 and 7
				// from GetQPData come back as 0, 1, 4 and 5.
				switch(this.GetValue(xmlh.SelectSingleNode("//I_E_FLAG")))
				{
					case "I":
						iFlag = 1 + baseFlag;
						iEFlag = iFlag.ToString();
						break;
					case "E":
						iFlag = 0 + baseFlag;
						iEFlag = iFlag.ToString();
						break;
				}
				//按照报关单的报文格式用“|”连字符，生成对象的文本格式内容
				header[0] = iEFlag + "|" + this.m_strPreEntryID + "|" + this.m_strPreEntryID + "|" 
					+ this.GetValue(xmlh.SelectSingleNode("MANUAL_NO")) + "|" + this.GetValue(xmlh.SelectSingleNode("CONTR_NO"))  + "|"
					+ Get10LenTime(this.GetValue(xmlh.SelectSingleNode("I_E_DATE")))  + "|" + Get10LenTime(this.GetValue(xmlh.SelectSingleNode("D_DATE"))) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("TRADE_CO")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("TRADE_NAME")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("OWNER_CODE")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("OWNER_NAME")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("AGENT_CODE")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("AGENT_NAME")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("TRAF_MODE")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("TRAF_NAME")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("VOYAGE_NO")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("BILL_NO")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("TRADE_MODE")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("CUT_MODE")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("IN_RATIO")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("PAY_WAY")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("LICENSE_NO")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("TRADE_COUNTRY")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("DESTINATION_PORT")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("DISTRICT_CODE")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("APPR_NO")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("TRANS_MODE")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("FEE_MARK")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("FEE_RATE")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("FEE_CURR")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("INSUR_MARK")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("INSUR_RATE")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("INSUR_CURR")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("OTHER_MARK")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("OTHER_RATE")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("OTHER_CURR")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("PACK_NO")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("WRAP_TYPE")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("GROSS_WT")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("NET_WT")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("CONTAINER_NO")) + "|"
					+ this.m_strTyper + "|"
					+ this.m_strEntryGroup + "|" //暂时为空
					+ "5" + "|"
					+ this.m_strUserName + "|"
					+ System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "|"
					+ "0" + "|"

					+ this.GetValue(xmlh.SelectSingleNode("RELATIVE_ID")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("RELATIVE_MANUAL_NO")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("BONDED_NO")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("CUSTOMS_FIELD")) + "|"
					+ this.GetValue(xmlh.SelectSingleNode("I_E_PORT")) + "|"
					+ "|"
					+ this.GetValue(xmlh.SelectSingleNode("NOTE_S"));
				//返回获取的获取对象数据
				return header;
			}
			catch
			{
				// Returns the same null as a missing header.
				return null;
			}
		}
		/// <summary>
		/// 获取XML报关单文档中的报关单表体数据
		/// </summary>
		/// <returns>获取的报关单表体数据文本字符串</returns>
		public object[] GetCustomList()
		{
			//查找当前XML文档中的表体节点
            System.Xml.XmlNodeList xmll = this.m_clsXD.SelectNodes("//FORM_LIST");
			// Unlike the header, this method has no try, so a null document throws to the caller.
			// A document without FORM_LIST nodes yields a zero-length array.
			if(xmll == null)
			{
				return null;
			}
			//表体数据位表头数据中的1个元素的形式表示
			object[] list = new object[xmll.Count];
			// Row numbers written here start at 0. GetQPData writes g_no plus one.
			for(int i = 0;i < xmll.Count; i++)
			{
				XmlNode xmlli = xmll[i];
				//生成商品编码
				string CODE_TS = "";
				string CODE_T = "";
				string CODE_S = "";
				// Splits the ten-digit commodity code. Example: "8471300000" gives CODE_T
				// "84713000" and CODE_S "00", which becomes "". A code shorter than 8 characters
				// leaves both parts empty, and one of 8 or 9 characters leaves CODE_S empty. This
				// undoes GetQPData, which joins code_t with a code_s padded to "00".
				CODE_TS = this.GetValue(xmlli.SelectSingleNode("CODE_TS"));
				if(CODE_TS.Length >= 8)
				{
					CODE_T = CODE_TS.Substring(0, 8);
				}
				if(CODE_TS.Length >= 10)
				{
					CODE_S = CODE_TS.Substring(8, 2);
				}
				// An additional code of "00" or two spaces counts as none and is emitted as an
				// empty field.
				if(CODE_S == "00" || CODE_S == "  ")
				{
					CODE_S = "";
				}
				//按照报关单表体数据的定义，使用“|”符号连接变量生成文本格式字符串内容
				list[i] = this.m_strPreEntryID + "|" + i + "|"
					+ CODE_T + "|"
					+ CODE_S + "|"
					+ this.GetValue(xmlli.SelectSingleNode("G_NAME")) + "|"
					+ this.GetValue(xmlli.SelectSingleNode("G_MODEL")) + "|"
					+ this.GetValue(xmlli.SelectSingleNode("G_QTY")) + "|"
					+ this.GetValue(xmlli.SelectSingleNode("G_UNIT"))+ "|"
					+ this.GetValue(xmlli.SelectSingleNode("DECL_PRICE")) + "|"
					+ this.GetValue(xmlli.SelectSingleNode("DECL_TOTAL")) + "|"
					+ this.GetValue(xmlli.SelectSingleNode("TRADE_CURR")) + "|"
					+ this.GetValue(xmlli.SelectSingleNode("QTY_1")) + "|"
					+ this.GetValue(xmlli.SelectSingleNode("UNIT_1")) + "|"
					+ this.GetValue(xmlli.SelectSingleNode("PRDT_NO")) + "|"
					+ this.GetValue(xmlli.SelectSingleNode("GOODS_ID")) + "|"
					+ this.GetValue(xmlli.SelectSingleNode("USE_TO")) + "|"
					+ this.GetValue(xmlli.SelectSingleNode("ORIGIN_COUNTRY")) + "|"
					+ this.GetValue(xmlli.SelectSingleNode("CONTR_ITEM")) + "|"
					+ this.GetValue(xmlli.SelectSingleNode("QTY_2")) + "|"
					+ this.GetValue(xmlli.SelectSingleNode("UNIT_2")) + "|"
					+ this.GetValue(xmlli.SelectSingleNode("DUTY_MODE")) + "|"
					+ this.GetValue(xmlli.SelectSingleNode("WORK_USD")) + "|"
					+ System.DateTime.Now.ToLongDateString() + "|"
					+ "ABCD";
			}
			//返回表体数据内容
			return list;
		}
		/// <summary>
		/// 获取报关单表头中的箱信息
		/// </summary>
		/// <returns>箱信息</returns>
		public object[] GetContainerNumber()
		{
			//查找当前XML文档中的集装箱节点信息
            System.Xml.XmlNodeList xmll = this.m_clsXD.SelectNodes("//FORM_CONTAINER");
			// As with the list, a null document throws here, and a document with no containers
			// yields a zero-length array.
			if(xmll == null)
			{
				return null;
			}
			//生成箱信息对象，使用多元素数组的形式
			object[] list = new object[xmll.Count];
			for(int i = 0;i < xmll.Count; i++)
			{
				XmlNode xmli = xmll[i];
				string ctype = "";
				// Maps "L" to "2" and "S" to "1", the reverse of GetQPData's "1" to "S" and "2" to
				// "L". Any other non-empty value passes through unchanged.
				ctype = this.GetValue(xmli.SelectSingleNode("CONTAINER_TYPE"));
				if(ctype.Length > 0)
				{
					if(ctype == "L")
					{
						ctype = "2";
					}
					else if(ctype == "S")
					{
						ctype = "1";
					}
				}
				//使用文本格式内容表达的箱信息对象数据
				list[i] = this.m_strPreEntryID + "|" + i + "|"
					+ this.GetValue(xmli.SelectSingleNode("CONTAINER_ID")) + "|"
					+ ctype + "|"
					+ this.GetValue(xmli.SelectSingleNode("CONTAINER_WT"));
			}
			//返回获取的箱信息内容
			return list;
		}
		/// <summary>
		/// 获取单证文档信息
		/// </summary>
		/// <returns>单证列表信息</returns>
		public object[] GetCertList()
		{
			//查找XML文档中的单证数据信息（单证备案清单）
            System.Xml.XmlNodeList xmll = this.m_clsXD.SelectNodes("//FORM_CERTIFICATE");
			if(xmll == null)
			{
				return null;
			}
			//生成单证数据对象内容，使用多元素数组对象
			object[] list = new object[xmll.Count];
			// Each row is "preEntryId|index|DOCU_CODE|CERT_CODE", with the index starting at 0.
			for(int i = 0;i < xmll.Count; i++)
			{
				XmlNode xmli = xmll[i];
				//使用“|”生成分割的文本字符串数据
				list[i] = this.m_strPreEntryID + "|" + i + "|"
					+ this.GetValue(xmli.SelectSingleNode("DOCU_CODE")) + "|"	
					+ this.GetValue(xmli.SelectSingleNode("CERT_CODE"));
			}
			//返回单证数据对象内容
			return list;
		}
		/// <summary>
		/// 获取报关单表头中的审核结果
		/// </summary>
		/// <returns>报关单表头中的审核结果</returns>
		public object[] GetResult()
		{
			//数据中是否存在审核结果的信息
			XmlNode xmlr = this.m_clsXD.SelectSingleNode("//DEC_RESULT");
			// Only the first DEC_RESULT node is read, so the result is at most one string, while
			// GetQPData may add several result rows.
			if(xmlr == null)
			{
				return null;
			}
			//生成审核结果数据对象，使用多元素的数值
			object[] header = new object[1];
			//获取审核结果数据文本字符串，使用“|”标记之间的内容
			header[0] = this.GetValue(xmlr.SelectSingleNode("SEQ_NO")) + "|"
				+ this.GetValue(xmlr.SelectSingleNode("ENTRY_ID")) + "|"
				+ this.GetValue(xmlr.SelectSingleNode("NOTICE_DATE")) + "|"
				+ this.GetValue(xmlr.SelectSingleNode("CHANNEL")) + "|"
				+ this.GetValue(xmlr.SelectSingleNode("NOTE")) + "|"
				+ this.GetValue(xmlr.SelectSingleNode("DECL_PORT")) + "|"
				+ this.GetValue(xmlr.SelectSingleNode("AGENT_NAME")) + "|"
				+ this.GetValue(xmlr.SelectSingleNode("DECLARE_NO")) + "|"
				+ this.GetValue(xmlr.SelectSingleNode("TRADE_CO")) + "|"
				+ this.GetValue(xmlr.SelectSingleNode("CUSTOMS_FIELD")) + "|"
				+ this.GetValue(xmlr.SelectSingleNode("BONDED_NO")) + "|"
				+ this.GetValue(xmlr.SelectSingleNode("I_E_DATE")) + "|"
				+ this.GetValue(xmlr.SelectSingleNode("PACK_NO")) + "|"
				+ this.GetValue(xmlr.SelectSingleNode("BILL_NO")) + "|"
				+ this.GetValue(xmlr.SelectSingleNode("TRAF_MODE")) + "|"
				+ this.GetValue(xmlr.SelectSingleNode("VOYAGE_NO")) + "|"
				+ this.GetValue(xmlr.SelectSingleNode("NET_WT")) + "|"
				+ this.GetValue(xmlr.SelectSingleNode("GROSS_WT")) + "|"
				+ this.GetValue(xmlr.SelectSingleNode("D_DATE"));
			//返回报关单审核结果
			return header;
		}
		/// <summary>
		/// 获取报关单的预录入单号(海关关联号)
		/// </summary>
		/// <returns>预录入单号</returns>
		public string GetPreEntryID()
		{
			// Returns the value cached by the constructor, which is "" when PRE_ENTRY_ID was
			// absent.
			return this.m_strPreEntryID;
		}
		/// <summary>
		/// 从XML节点中获取的节点数据内容值
		/// </summary>
		/// <param name="objNode">XML节点列表</param>
		/// <returns>字符串返回值类型</returns>
		private string GetValue(XmlNode objNode)
		{
			//判断节点数据是否为空指针，
			if(objNode == null)
			{
				// A missing node becomes "", so optional fields do not break the concatenations
				// above.
				return "";
			}
			//判断节点是否为空指针
			if(objNode.FirstChild == null)
			{
				// An element with no children, such as an empty tag, also gives "". Otherwise only
				// the first child's value is used, trimmed: " 12 " becomes "12".
				return "";
			}
			//返回获取的数据值，去除空格
			return objNode.FirstChild.Value.Trim();
		}
		/// <summary>
		/// 生成QP的报文
		/// </summary>
		/// <param name="m_objPara"></param>
		/// <param name="FormHead"></param>
		/// <param name="NeedResult"></param>
		/// <returns></returns>
		public static object GetQPData(com.obvolor.cusdeci.common.interfacedefination.IInitParameter m_objPara, object FormHead, bool NeedResult,string ICCardID, string Sign)
		{
			// FormHead must be a Form_HeadRow, because the cast result is used as the key for
			// every lookup that follows.
			CustomData.Form_HeadRow Head = FormHead as CustomData.Form_HeadRow;
			// This CustomCode value is replaced a few lines below before it is ever used.
			string SenderID = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().CustomCode;
			System.Collections.ArrayList Lists = m_objPara.SystemService.GetBusinessHandler().GetCustomManager().GetFormListByID(Head.customs_id);
			System.Collections.ArrayList Containers = m_objPara.SystemService.GetBusinessHandler().GetCustomManager().GetContainerByID(Head.customs_id);
			System.Collections.ArrayList CertLists = m_objPara.SystemService.GetBusinessHandler().GetCustomManager().GetCertListByID(Head.customs_id);
			System.Collections.ArrayList Results = null;
			// Results stays null unless NeedResult is set. The same flag guards the loop that
			// reads Results near the end.
			if(NeedResult)
				Results = m_objPara.SystemService.GetBusinessHandler().GetCustomManager().GetResultByID(Head.customs_id);

			// The sender id is the first four characters of customs_id, so customs_id must be at
			// least four characters long.
			SenderID = Head.customs_id.Substring(0,4);
			// PreID becomes the last column of the FORM_HEAD row.
			string PreID = m_objPara.SystemService.GetBusinessHandler().GetCustomManager().GetPreIDbyEDIID(Head.customs_id);
			//定义数据接口对应的报文格式数据
			com.obvolor.cusdeci.common.datatype.DEC_DATA m_clsDataSet = new com.obvolor.cusdeci.common.datatype.DEC_DATA();
			//增加接口数据对应的版本号
			m_clsDataSet.INTERFACE_VERSION.AddINTERFACE_VERSIONRow("V2.0");
			//增加单证风险参数
			m_clsDataSet.FORM_RISK.AddFORM_RISKRow("","","","");
			// The connection is handed to the additional manager before the GetMappingValue
			// lookups below and released right after the DeclNo lookup. Those lookups must stay
			// between SetConn and ReleaseConn.
			OleDbConnection m_Conn = m_objPara.SystemService.GetDataAccessManager().GetConnection(com.obvolor.cusdeci.common.interfacedefination.ConnType.SELFDATADBCONNECTION);
			m_objPara.SystemService.GetBusinessHandler().GetOdditionalManager().SetConn(m_Conn);
			string SeqNo = string.Empty;
			// When the "QPEBook" mapping is "1", the sign row uses the mapped "SeqNo"; otherwise
			// it uses customs_id itself.
			if(m_objPara.SystemService.GetBusinessHandler().GetOdditionalManager().GetMappingValue("QPEBook",Head.customs_id).Trim() =="1")
				SeqNo = m_objPara.SystemService.GetBusinessHandler().GetOdditionalManager().GetMappingValue("SeqNo",Head.customs_id);
			else
				SeqNo = Head.customs_id;

            string DeclNo = string.Empty;
            // With the KSDPro option "2", the declaration number comes from the "DeclNo" mapping,
            // otherwise from the parameter object. It is written to both FORM_HEAD and
            // FORM_FREETXT.
            if (m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().KSDPro == "2")
            {
                DeclNo = m_objPara.SystemService.GetBusinessHandler().GetOdditionalManager().GetMappingValue("DeclNo",Head.customs_id);
            }
            else
            {
                DeclNo = m_objPara.DeclNo;
            }
			m_objPara.SystemService.GetBusinessHandler().GetOdditionalManager().ReleaseConn();
			//增加报文签章数据
			
			DateTime time = DateTime.Now;
			// The millisecond suffix is characters 1 and 2 of a three-digit millisecond, for
			// example 457 gives "57" and 5 gives "005", which gives "05". It is computed before
			// `time` is reused for the date parsing below.
			string Mill = time.ToString("yyyyMMddHHmmmss") + time.Millisecond.ToString("000").Substring(1,2);
			m_clsDataSet.FORM_SIGN.AddFORM_SIGNRow("1",ICCardID,"","C",SeqNo,Sign,Mill);
			string TransID = "";
			string i_e_Date = "";
			string Decl_Date = "";
			string print_date ="";
			int ContainerCount = 0;
			
			string FeeRate = "",InsureRate = "",OtherRate = "";
			int PackNo = 0;
			string ent_type = string.Empty;
			// Types "0" to "3" are entry type "0" and "4" to "7" are "W", which matches the offset
			// of 4 in GetCustomHeader. Any other value leaves the entry type "".
			switch(Head.ie_flag)
			{
				case "0":
				case "1":
				case "2":
				case "3":
					ent_type = "0";
					break;
				case "4":
				case "5":
				case "6":
				case "7":
					ent_type = "W";
					break;
			}
			TransID = Head.customs_id;
			// Dates are parsed with DateTime.Parse under the current culture and rewritten as
			// yyyyMMdd. Blank dates stay "", and an unparsable date throws out of this method.
			if(Head.i_e_date.Trim() != "")
			{
				time = System.DateTime.Parse(Head.i_e_date);
				i_e_Date = time.ToString("yyyyMMdd");
			}
			if(Head.d_date.Trim() != "")
			{
				time = System.DateTime.Parse(Head.d_date);
				Decl_Date = time.ToString("yyyyMMdd");
			}
			if(Head.print_date.Trim() != "")
			{
				time = System.DateTime.Parse(Head.print_date);
				print_date = time.ToString("yyyyMMdd");;
			}
			//获取集装箱数量
			foreach(CustomData.Container_numberRow Container in Containers)
			{	
				// Container model "1" counts as 1 and "2" counts as 2. For example, two "1" rows
				// and one "2" row give 4. An exception on a row stops the count, and the sum so
				// far is kept.
				try
				{
					if(Container.container_model.Trim() != "")
					{
						if(Container.container_model.Trim() == "1")
							ContainerCount += 1;
						if(Container.container_model.Trim() == "2")
							ContainerCount += 2;
					}	
				}
				catch{break;}
			}
			//获取运费，保费，杂费费率
			FeeRate = Head.fee_rate;
			InsureRate = Head.insur_rate;
			OtherRate = Head.other_rate;

			// A pack count that fails to parse stays 0.
			try
			{
                PackNo = int.Parse(Head.pack_no);
			}
			catch{}
			// Clamps the pack count to the range 0 to 999999999 so its text has at most nine
			// digits.
			if(PackNo >= 1000000000)
				PackNo = 999999999;
			else if(PackNo <0)
				PackNo = 0;


			// When type_er is "1", SEDIRemark puts 'S' at index 7 of the 32-character remark. The
			// constructor reads that 'S' back as typer "1".
			string ediremark = GetEDIRemark(Head.ie_flag);
			if(CheckEdiRemarkS(Head.type_er.Trim()))
			ediremark = SEDIRemark(ediremark);
			// The parent user string must contain at least two "|"-separated parts. The group is
			// the partner id followed by the first two parts.
			string userpath = m_objPara.SystemService.GetBusinessHandler().GetUserManager().GetUserManage().GetParentUser(m_objPara.SystemService.CurrentUser);
			string[] userpaths = userpath.Split('|');	
			string group = GetEDIPartenerID(Head.ie_flag) + userpaths[0] + userpaths[1];
			// note_s is cut to at most 255 bytes and written back into the caller's row.
			Head.note_s = CNSubString(Head.note_s,255);
			// The column after trade_name is the sixth character of trade_co, so trade_co needs at
			// least six characters.
			m_clsDataSet.FORM_HEAD.AddFORM_HEADRow(TransID, ent_type, GetIE_Flag(Head.ie_flag), SenderID,
					Head.i_e_port, i_e_Date, Decl_Date, Head.distinate_port, Head.traf_mode, Head.traf_name,
					Head.voyage_no, Head.bill_no, Head.trade_co, Head.trade_name,Head.trade_co.Substring(5,1),
					Head.owner_code, Head.owner_name, Head.district_code,
					Head.agent_code, Head.agent_name, Head.contr_no, Head.in_ratio,
					Head.trade_country, Head.trade_mode, Head.cut_mode, Head.trans_mode,
					ContainerCount.ToString(),
					Head.pay_way, Head.fee_mark, Head.fee_curr, FeeRate, Head.insur_mark, Head.insur_curr, InsureRate,
					Head.other_mark, Head.other_curr, OtherRate, PackNo.ToString(),
					Head.gross_wt, Head.net_wt, Head.wrap_type, Head.lisence_no, Head.appr_no,
					Head.manual_no, Head.RaDeclNo, Head.RaManualNo, Head.StoreNo, Head.PrdtID, "1", ediremark, print_date, ICCardID, DeclNo, "",Head.note_s,"1", group, PreID);
			
			//获取表体信息
			foreach(CustomData.Form_ListRow List in Lists)
			{
				// Stored item numbers are shifted up by one, so 0 becomes "1". An unparsable g_no
				// is emitted as "0".
				int iGNo = 0;
				try
				{
					iGNo = int.Parse(List.g_no);
					iGNo++;
				}
				catch{}
				// Pads the additional code to two digits: "" becomes "00" and "5" becomes "05". A
				// longer value is used untrimmed, so code_t plus CodeS rebuilds a code such as
				// "8471300000".
				string CodeS = "";
				if(List.code_s.Trim() == "")
				{
					CodeS = "00";
				}
				else if(List.code_s.Trim().Length == 1)
				{
					CodeS = "0" + List.code_s.Trim(); 
				}
				else
				{
					CodeS = List.code_s;
				}
				
				// Name and model are cut to 50 bytes in place on the source row.
				List.g_name = CNSubString(List.g_name,50);
				List.g_model = CNSubString(List.g_model,50);
				
				m_clsDataSet.FORM_LIST.AddFORM_LISTRow(iGNo.ToString(), List.code_t + CodeS, 
                    List.g_name, List.g_model, List.origin_country,
					List.contr_item, List.qty_1, List.g_unit,
					List.qty_conv, List.unit_1,
					List.qty_2, List.unit_2,
					List.trade_curr, List.decl_price,
					List.trade_total, List.use_to, List.duty_mode,
					List.work_usd,
					List.ver_no, List.prdt_no);
			}
			//获取集装箱信息
			foreach(CustomData.Container_numberRow Container in Containers)
			{
				// Model "1" is sent as "S" and "2" as "L"; any other model gives an empty type.
				string ContainerType = "";
				switch(Container.container_model)
				{
					case "1":
						ContainerType = "S";
						break;
					case "2":
						ContainerType = "L";
						break;
				}
				m_clsDataSet.FORM_CONTAINER.AddFORM_CONTAINERRow(Container.container_no,
					ContainerType ,Container.container_wt);
			}
			//获取单证信息
			foreach(CustomData.Cert_ListRow CertRow in CertLists)
			{
				m_clsDataSet.FORM_CERTIFICATE.AddFORM_CERTIFICATERow(
					CertRow.docu_code,CertRow.cert_code);
			}
			// Exactly one free-text row is added per call, holding the same DeclNo that was
			// written to the header.
			m_clsDataSet.FORM_FREETXT.AddFORM_FREETXTRow(Head.RaDeclNo,Head.RaManualNo,Head.StoreNo,Head.PrdtID,DeclNo,"");
			//如果返填审批信息
			if(NeedResult)
			{
				foreach(CustomData.Customs_ResultRow ResultRow in Results)
				{
					// Every result row takes the header's pre_entry_id as its first column, in
					// place of a value from the result row.
					m_clsDataSet.DEC_RESULT.AddDEC_RESULTRow(Head.pre_entry_id,ResultRow.Entry_ID,
						ResultRow.Notice_Date,ResultRow.Channel,ResultRow.Note,ResultRow.Decl_Port,
						ResultRow.Agent_Name,ResultRow.Declare_No,ResultRow.Trade_Co,
						ResultRow.Customs_Field,ResultRow.Bonded_No,ResultRow.I_E_Date,
						ResultRow.Pack_No,ResultRow.Bill_No,ResultRow.Traf_Mode,
						ResultRow.Voyage_No,ResultRow.Net_WT,ResultRow.Cross_WT,
						ResultRow.D_Date);
				}
			}

			// The filled dataset is returned typed as object.
			return m_clsDataSet;
		}

        /// <summary>
		/// 根据报关单类型获取协议中的代理企业代码
		/// </summary>
		/// <param name="strType">报关单类型标志</param>
		/// <returns>代理企业代码</returns>
		private static string GetEDIPartenerID(string strType)
		{
			// Types "0" to "3" map to one constant and "4" to "7" to another; any other value
			// gives "".
			string strString = "";
			switch(strType)
			{
				case "0":
					strString = "CNC22001";
				break;
				case "1":
					strString = "CNC22001";
				break;
				case "2":
					strString = "CNC22001";
				break;
				case "3":
					strString = "CNC22001";
				break;
				case "4":
					strString = "CNC22003";
				break;
				case "5":
					strString = "CNC22003";
				break;
				case "6":
					strString = "CNC22003";
				break;
				case "7":
					strString = "CNC22003";
				break;
			}
			return strString;
		}
		/// <summary>
		/// 根据报关单类型生成EDI备考内容
		/// </summary>
		/// <param name="strType">报关单类型</param>
		/// <returns>EDI备考内容</returns>
		private static string GetEDIRemark(string strType)
		{
			// Each case builds a 32-character remark: one leading character plus 31 more. Types 2,
			// 3, 6 and 7 carry 'C' at index 6, and types 6 and 7 also carry 'W' at index 0.
			// Unknown types give "".
			string strString = "";
			switch(strType)
			{
				case "0":
					strString = " " + new string(' ',31);
				break;
				case "1":
					strString = " " + new string(' ',31);
				break;
				case "2":
					strString = " " + new string(' ',5) + "C" + new string(' ',25);
				break;
				case "3":
					strString = " " + new string(' ',5) + "C" + new string(' ',25);
				break;
				case "4":
					strString = " " + new string(' ',31);
				break;
				case "5":
					strString = " " + new string(' ',31);
				break;
				case "6":
					strString = "W" + new string(' ',5) + "C" + new string(' ',25);
				break;
				case "7":
					strString = "W" + new string(' ',5) + "C" + new string(' ',25);
				break;
			}
			return strString;
		}
		/// <summary>
		/// 设置报文对应的EDI备考内容的电子标识为电子审批类型为手册电子
		/// </summary>
		/// <param name="strEDIRemark">EDI备考内容</param>
		/// <returns>EDI备考</returns>
		private static string SEDIRemark(string strEDIRemark)
		{
			// Keeps characters 0 to 6 and 8 to 31 and puts 'S' at index 7. The input needs at
			// least 32 characters, and anything past index 31 is dropped.
			string str1 = strEDIRemark.Substring(0,7);
			string str2 = strEDIRemark.Substring(8,24);
			return str1 + "S" + str2;
		}
		/// <summary>
		/// 根据进出境标志生成适应以“I”、“E”表示的进出境标志
		/// </summary>
		/// <param name="Flag">进出境标志</param>
		/// <returns>“I”、“E”进出境标志</returns>
		private static string GetIE_Flag(string Flag)
		{
			// Even codes "0" to "6" give "E" and odd codes "1" to "7" give "I"; any other value
			// gives "".
			string strString = "";
			switch(Flag)
			{
				case "0":
					strString = "E";
					break;
				case "1":
					strString = "I";
					break;
				case "2":
					strString = "E";
					break;
				case "3":
					strString = "I";
					break;
				case "4":
					strString = "E";
					break;
				case "5":
					strString = "I";
					break;
				case "6":
					strString = "E";
					break;
				case "7":
					strString = "I";
					break;
			}
			return strString;
		}
		/// <summary>
		/// 根据报关单的日期时间标志生成时间对象
		/// </summary>
		/// <param name="strDate">时间</param>
		/// <returns></returns>
		private static System.DateTime GetDateTime(string strDate)
		{
			// Expects the digits of year, month and day at positions 0 to 7, one skipped character
			// at 8, then hour, minute and second at 9 to 14. Two more digits at 15 and 16 become
			// milliseconds from 0 to 99. The string therefore needs at least 17 characters.
			int iYear = int.Parse(strDate.Substring(0,4));
			int iMonth = int.Parse(strDate.Substring(4,2));
			int iDay = int.Parse(strDate.Substring(6,2));
			int iHour = int.Parse(strDate.Substring(9,2));
			int iMinute = int.Parse(strDate.Substring(11,2));
			int iSecond = int.Parse(strDate.Substring(13,2));
			int imSecond = int.Parse(strDate.Substring(15,2));
			System.DateTime time = new System.DateTime(iYear,iMonth,iDay,iHour,iMinute,iSecond,imSecond);
			return time;
		}
		/// <summary>
		/// 检查录入类型是否要求EDI备考以S标识
		/// </summary>
		/// <param name="Typer">录入类型</param>
		/// <returns>类型为“1”时返回true</returns>
		private static bool CheckEdiRemarkS(string Typer)
		{
			// Only the exact value "1" returns true; the caller trims before calling.
			bool bool1 = false;
			switch(Typer)
			{
				case "1":
					bool1 = true;
					break;
			}
			return bool1;
		}
		/// <summary>
		/// 将时间转换为10位数长度的格式
		/// </summary>
		/// <param name="time">要转换的时间</param>
		/// <returns>转换的时间</returns>
		private string Get10LenTime(string time)
		{
			// Turns the first eight characters yyyyMMdd into yyyy-MM-dd and ignores any characters
			// after them.
			string strTime = "";
			try
			{
				if(time != "")
				{
					strTime = strTime + time.Substring(0,4) + "-" + time.Substring(4,2) + "-" + time.Substring(6,2);
				}
			}
			catch
			{
				// Input shorter than eight characters makes Substring throw, so it becomes ""
				// here.
				strTime = "";
			}
			return strTime;
		}
		/// <summary>
		/// 根据截取长度产生新字符串
		/// </summary>
		/// <param name="stringToSub">源字符串</param>
		/// <param name="length">截取长度</param>
		/// <returns>新字符串</returns>
		private static string CNSubString(string stringToSub,int length)
		{
			// Grows the prefix one character at a time and measures it in the system default
			// encoding. It stops at the first prefix longer than the limit and returns the longest
			// prefix that fits. Example: with a limit of 5 and "AB" followed by two double-byte
			// characters, "AB" plus one character is 4 bytes and adding the second gives 6, so the
			// result is "AB" plus one character.
			string resultStr=string.Empty;
			for(int i=1;i<=stringToSub.Length;i++)
			{
				string tempStr=stringToSub.Substring(0,i);
				byte[] encodedBytes = System.Text.Encoding.Default.GetBytes(tempStr);
				if(encodedBytes.Length>length)
				{
					break;
				}
				resultStr=tempStr;
			}
			return resultStr;
		}
	}
}
