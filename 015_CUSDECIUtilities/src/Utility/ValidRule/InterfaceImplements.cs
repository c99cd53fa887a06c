/*
 * Runs a local check over a whole customs declaration XML message and reports which fields fail.
 * After Init supplies the parameters and the validation manager, CheckValid(string) parses the
 * message, caches its head, list, container and certificate elements, picks a value reader from
 * the root Option attribute and sets the import/export flag from ie_flag. InnerCheckValid then
 * fetches named rules from the manager, binds this instance to each one as its ITxtValue, and
 * turns each rule's '|'-separated status tokens into ListViewItem rows. DealWithList joins the row
 * labels into ErrorString. m_Doc is cleared afterwards, so GetTxtValue answers only while a check
 * is running.
 */
namespace com.obvolor.cusdeci.utility.validation.rule
{
	using System;
	using System.Data;
	using System.Xml;
	using System.Security.Cryptography;
	using System.Windows.Forms;
	using System.Collections;

	using com.obvolor.cusdeci.common.interfacedefination;
	using com.obvolor.cusdeci.common.log;
	
	/// <summary>
	/// 表头本地检测的实现
	/// </summary>
	public class HolCheck : IValidatingRule, ITxtValue, ICUSDECIUnit
	{
		/// <summary>
		/// 初始化参数
		/// </summary>
		private IInitParameter para;

		/// <summary>
		/// 校验管理类
		/// </summary>
		private IValidationManager vp;

		/// <summary>
		/// 报文根节点
		/// </summary>
		private XmlDocument m_Doc;
		/// <summary>
		/// 报文根节点指针
		/// </summary>
		XmlElement xmlElemRoot;
		/// <summary>
		/// 表头节点指针
		/// </summary>
		XmlElement xmlElemHead;
		/// <summary>
		/// 表体节点指针
		/// </summary>
		XmlElement xmlElemLists;
		/// <summary>
		/// 集装信息指针
		/// </summary>
		XmlElement xmlContainers;
		/// <summary>
		/// 随附单证指针
		/// </summary>
		XmlElement xmlCertMarks;
		/// <summary>
		/// 代理代码方法
		/// </summary>
		private delegate string GetXmlNodeValue(XmlNode Node);
		/// <summary>
		/// 代理指针
		/// </summary>
		GetXmlNodeValue GetValue;
		/// <summary>
		/// 进出口标志
		/// </summary>
		private string flag = string.Empty;
		/// <summary>
		/// 错误信息
		/// </summary>
		private string	m_strError = string.Empty;
		/// <summary>
		/// Does no setup. Init must run before CheckValid(string), because the checks dereference
		/// vp and para, and only Init assigns them.
		/// </summary>
		public HolCheck()
		{
		}

		#region 未转换时的节点值获取方法
		/// <summary>
		/// 未转换时的节点值获取方法
		/// </summary>
		/// <param name="objNode"></param>
		/// <returns></returns>
		private string GetValueWithoutConvert(XmlNode objNode)
		{
			// Returns the trimmed text of the node's first child, or "" when there is nothing to
			// read. For example, <g_no> 3 </g_no> gives "3". If the first child is an element
			// rather than text, its Value is null and Trim throws; the catch turns that into "" as
			// well.
			try
			{
				string strValue = "";
				// A null node is the usual result when SelectSingleNode finds no child with the
				// requested name, so a missing field reads the same as an empty one.
				if(objNode==null)
				{
					return strValue;
				}
				if(objNode.FirstChild==null)
				{
					return strValue;
				}

				// Text made only of whitespace trims to "" and so leaves strValue at its empty
				// default.
				if(objNode.FirstChild.Value.Trim()!="")
				{
					strValue = objNode.FirstChild.Value.Trim();
				}
				return strValue;
			}
			catch
			{
				return "";
			}
		}
		#endregion

		#region 转换过的值获取方法
		/// <summary>
		/// 转换过的值获取方法
		/// </summary>
		/// <param name="objNode"></param>
		/// <returns></returns>
		private string GetValueWithConvert(XmlNode objNode)
		{
			// Works the same way as GetValueWithoutConvert, including returning "" on null, a
			// missing child or an exception, but also decodes XML name escapes in the text.
			try
			{
				string strValue = "";
				if(objNode==null)
				{
					return strValue;
				}
				if(objNode.FirstChild==null)
				{
					return strValue;
				}

				if(objNode.FirstChild.Value.Trim()!="")
				{
					// XmlConvert.DecodeName turns _xHHHH_ escape sequences back into characters;
					// for example "A_x0020_B" becomes "A B". Text without such sequences passes
					// through unchanged.
					strValue = System.Xml.XmlConvert.DecodeName(objNode.FirstChild.Value.Trim());
				}
				return strValue;
			}
			catch
			{
				return "";
			}
		}
		#endregion

		/// <summary>
		/// 对表头以及表体进行本地检测
		/// </summary>
		/// <returns>返回错误信息的链表</returns>
		private ArrayList InnerCheckValid()
		{
			// Each failing field adds one ListViewItem to res, with four strings: the field label,
			// the message, the location ("表头", "表体-n", "集装箱-n" or "随附单证-n"), and the name of the
			// input control. The check does not stop at the first failure.
			ArrayList res = new ArrayList();
			IValidatingRule CheckRule = null;
			// One shared message buffer serves every block. Each block empties it after adding a
			// row, so messages from one field do not carry into the next field's row.
			string strError = "";

			try
			{
				#region 对表头预录入编号进行本地检测
				#region 获取实现预录入编号检测算法的检测者
				// If GetRule returns null, the SetBindingTxt call that follows throws
				// NullReferenceException. The outer catch rethrows it as CusdeciException, and
				// CheckValid(string) then returns false.
				CheckRule = vp.GetRule("CheckPreEntryID");
				#endregion
				#region 将原始报文中对应的控件的值传递给检测者
				// Head-field rules are called with no argument. The only input they are handed
				// here is this instance as ITxtValue, and its GetTxtValue(CheckerID) serves head
				// values from m_Doc while it is loaded.
				CheckRule.SetBindingTxt(this);
				#endregion
				#region 状态检查
				if (false == CheckRule.CheckValid())
				{
					// ErrorString holds status tokens separated by '|'. Each token with a case
					// appends its message and unknown tokens are ignored, so "9998|0001" produces
					// the empty-value message followed by the length message.
					string[] strStatus = CheckRule.ErrorString.Split('|');
					foreach (string s in strStatus)
					{
						switch (s)
						{
							case "9998":
								strError += "预录入编号不能为空！";
								break;
							case "0000":
								strError += "非法的预录入编号！";
								break;
							case "0001":
								strError += "预录入编号位数不是9位或18位！";
								break;
							case "0002":
								strError += "此预录入编号已经被使用！";
								break;
							// Token 0003 adds no text. A failure that reports only 0003 therefore
							// leaves strError empty, and no row is added for the pre-entry number.
							case "0003":
								break;
							case "0004":
								// Token 0004 reports the range on the first two digits in opposite
								// directions: below 50 when flag is 进, and 50 or above otherwise,
								// including when flag is empty.
								if ("进" == flag)
									strError += "预录入编号第1,2位应该<50！";
								else
									strError += "预录入编号第1,2位应该>=50！";
								break;
							default:
								break;
						}
					}
					// A rule can fail without producing a row. This happens when none of its
					// tokens map to a message.
					if (strError.Length > 0)
					{
						// The fourth string is the control name that identifies which head input
						// the row refers to.
						ListViewItem item1 = new ListViewItem(new string[]{"预录入编号", strError, "表头",  "txt_pre_entry_id"});
						res.Add(item1);
						strError = "";
					}
				}
				#endregion
				#endregion

				#region 对进/出口口岸进行本地检测
				#region 获取实现进/出口口岸检测算法的检测者
				CheckRule = vp.GetRule("CheckIEPort");
				#endregion
				#region 将原始报文中对应的控件的值传递给检测者
				CheckRule.SetBindingTxt(this);
				#endregion
				#region 状态检查
				if (false == CheckRule.CheckValid())
				{
					string[] strStatus = CheckRule.ErrorString.Split('|');
					foreach (string s in strStatus)
					{
						switch (s)
						{
							case "9998":
								strError += "口岸代码不能为空！";
								break;
							case "0000":
								strError += "非法关别代码！";
								break;
							case "0002":
								strError += "参数库中没有此代码！";
								break;
							default:
								break;
						}
					}
					if (strError.Length > 0)
					{
						ListViewItem item1 = new ListViewItem(new string[]{"进/出口口岸", strError, "表头",  "txt_i_e_port"});
						res.Add(item1);
						strError = "";
					}
				}
				#endregion
				#endregion

				#region 对进/出口日期进行本地检测
				#region 获取实现进/出口日期检测算法的检测者
				CheckRule = vp.GetRule("CheckIEDate");
				#endregion
				#region 将原始报文中对应的控件的值传递给检测者
				CheckRule.SetBindingTxt(this);
				#endregion
				#region 状态检查
				if (false == CheckRule.CheckValid())
				{
					string[] strStatus = CheckRule.ErrorString.Split('|');
					foreach (string s in strStatus)
					{
						switch (s)
						{
							case "9998":
								strError += "日期不能为空！";
								break;
							case "0000":
								strError += "日期格式不正确！\n（正确格式: YYYY-MM-DD）";
								break;
							default:
								break;
						}
					}
					if (strError.Length > 0)
					{
						ListViewItem item1 = new ListViewItem(new string[]{"进/出口日期", strError, "表头",  "txt_i_e_date"});
						res.Add(item1);
						strError = "";
					}
				}
				#endregion
				#endregion

				#region 对经营单位代码进行本地检测
				#region 获取实现经营单位代码检测算法的检测者
				CheckRule = vp.GetRule("CheckTradeCo");
				#endregion
				#region 将原始报文中对应的控件的值传递给检测者
				CheckRule.SetBindingTxt(this);
				#endregion
				#region 状态检查
				if (false == CheckRule.CheckValid())
				{
					string[] strStatus = CheckRule.ErrorString.Split('|');
					foreach (string s in strStatus)
					{
						switch (s)
						{
							case "9998":
								strError += "经营单位代码不能为空！";
								break;
							case "0000":
								// This case assigns rather than appends, so for "9998|0000" only
								// the 0000 message remains. Several later blocks assign in the
								// same way, and in those blocks the last assigning token wins.
								strError = "非法的经营单位代码！";
								break;
							case "0002":
								strError += "不存在的经营单位代码！";
								break;
							case "0003":
								strError += "此单位没有申报权！";
								break;
							default:
								break;
						}
					}
					if (strError.Length > 0)
					{
						ListViewItem item1 = new ListViewItem(new string[]{"经营单位代码", strError, "表头",  "txt_trade_co"});
						res.Add(item1);
						strError = "";
					}
				}
				#endregion
				#endregion

				#region 对经营单位名称进行本地检测
				#region 获取实现经营单位名称检测算法的检测者
				CheckRule = vp.GetRule("CheckTradeName");
				#endregion
				#region 将原始报文中对应的控件的值传递给检测者
				CheckRule.SetBindingTxt(this);
				#endregion
				#region 状态检查
				if (false == CheckRule.CheckValid())
				{
					string[] strStatus = CheckRule.ErrorString.Split('|');
					foreach (string s in strStatus)
					{
						switch (s)
						{
							case "9998":
								strError += "经营单位名称不能为空！";
								break;
							case "0002":
								strError = "不存在的经营单位名称！";
								break;
							default:
								break;
						}
					}
					if (strError.Length > 0)
					{
						ListViewItem item1 = new ListViewItem(new string[]{"经营单位名称", strError, "表头",  "txt_trade_name"});
						res.Add(item1);
						strError = "";
					}
				}
				#endregion
				#endregion

				#region 对运输方式代码进行本地检测
				#region 获取实现运输方式代码检测算法的检测者
				CheckRule = vp.GetRule("CheckTrafMode");
				#endregion
				#region 将原始报文中对应的控件的值传递给检测者
				CheckRule.SetBindingTxt(this);
				#endregion
				#region 状态检查
				if (false == CheckRule.CheckValid())
				{
					string[] strStatus = CheckRule.ErrorString.Split('|');
					foreach (string s in strStatus)
					{
						switch (s)
						{
							case "9998":
								strError += "运输方式代码不能为空！";
								break;
							case "0000":
								strError = "非法的运输方式代码！";
								break;
							case "0002":
								strError += "运输方式代码不存在！";
								break;
							default:
								break;
						}
					}
					if (strError.Length > 0)
					{
						ListViewItem item1 = new ListViewItem(new string[]{"运输方式", strError, "表头",  "txt_traf_mode"});
						res.Add(item1);
						strError = "";
					}
				}
				#endregion
				#endregion

				#region 对货主单位代码进行本地检测
				#region 获取实现货主单位代码检测算法的检测者
				CheckRule = vp.GetRule("CheckOwnerCode");
				#endregion
				#region 将原始报文中对应的控件的值传递给检测者
				CheckRule.SetBindingTxt(this);
				#endregion
				#region 状态检查
				if (false == CheckRule.CheckValid())
				{
					string[] strStatus = CheckRule.ErrorString.Split('|');
					foreach (string s in strStatus)
					{
						switch (s)
						{
							case "9998":
								strError += "货主单位代码不能为空！";
								break;
							case "0000":
								strError = "非法的货主单位代码！";
								break;
							case "0002":
								strError += "不存在的货主单位代码！";
								break;
							default:
								break;
						}
					}
					if (strError.Length > 0)
					{
						ListViewItem item1 = new ListViewItem(new string[]{"货主单位代码", strError, "表头",  "txt_owner_code"});
						res.Add(item1);
						strError = "";
					}
				}
				#endregion
				#endregion

				#region 对货主单位名称进行本地检测
				#region 获取实现货主单位名称检测算法的检测者
				CheckRule = vp.GetRule("CheckOwnName");
				#endregion
				#region 将原始报文中对应的控件的值传递给检测者
				CheckRule.SetBindingTxt(this);
				#endregion
				#region 状态检查
				if (false == CheckRule.CheckValid())
				{
					string[] strStatus = CheckRule.ErrorString.Split('|');
					foreach (string s in strStatus)
					{
						switch (s)
						{
							case "9998":
								strError += "货主单位名称不能为空！";
								break;
							case "0002":
								strError += "不存在的货主单位名称！";
								break;
							default:
								break;
						}
					}
					if (strError.Length > 0)
					{
						ListViewItem item1 = new ListViewItem(new string[]{"货主单位名称", strError, "表头",  "txt_owner_name"});
						res.Add(item1);
						strError = "";
					}
				}
				#endregion
				#endregion

				#region 对申报单位代码进行本地检测
				#region 获取实现申报单位代码检测算法的检测者
				CheckRule = vp.GetRule("CheckAgentCode");
				#endregion
				#region 将原始报文中对应的控件的值传递给检测者
				CheckRule.SetBindingTxt(this);
				#endregion
				#region 状态检查
				if (false == CheckRule.CheckValid())
				{
					string[] strStatus = CheckRule.ErrorString.Split('|');
					foreach (string s in strStatus)
					{
						switch (s)
						{
							case "9998":
								strError += "申报单位代码不能为空！";
								break;
							case "0000":
								strError = "非法的申报单位代码！";
								break;
							case "0002":
								strError += "不存在的申报单位代码！";
								break;
							default:
								break;
						}
					}
					if (strError.Length > 0)
					{
						ListViewItem item1 = new ListViewItem(new string[]{"申报单位代码", strError, "表头",  "txt_agent_code"});
						res.Add(item1);
						strError = "";
					}
				}
				#endregion
				#endregion

				#region 对申报单位名称进行本地检测
				#region 获取实现申报单位名称检测算法的检测者
				CheckRule = vp.GetRule("CheckAgentName");
				#endregion
				#region 将原始报文中对应的控件的值传递给检测者
				CheckRule.SetBindingTxt(this);
				#endregion
				#region 状态检查
				if (false == CheckRule.CheckValid())
				{
					string[] strStatus = CheckRule.ErrorString.Split('|');
					foreach (string s in strStatus)
					{
						switch (s)
						{
							case "9998":
								strError += "申报单位名称不能为空！";
								break;
							case "0002":
								strError = "不存在的申报单位名称！";
								break;
							default:
								break;
						}
					}
					if (strError.Length > 0)
					{
						ListViewItem item1 = new ListViewItem(new string[]{"申报单位名称", strError, "表头",  "txt_agent_name"});
						res.Add(item1);
						strError = "";
					}
				}
				#endregion
				#endregion

				#region 对监管方式代码进行本地检测
				#region 获取实现监管方式代码检测算法的检测者
				CheckRule = vp.GetRule("CheckTradeMode");
				#endregion
				#region 将原始报文中对应的控件的值传递给检测者
				CheckRule.SetBindingTxt(this);
				#endregion
				#region 状态检查
				if (false == CheckRule.CheckValid())
				{
					string[] strStatus = CheckRule.ErrorString.Split('|');
					foreach (string s in strStatus)
					{
						switch (s)
						{
							case "9998":
								strError += "监管方式代码不能为空！";
								break;
							case "0000":
								strError = "非法的监管方式代码！\n";
								break;
							case "0002":
								strError += "监管方式代码不存在！";
								break;
							default:
								break;
						}
					}
					if (strError.Length > 0)
					{
						ListViewItem item1 = new ListViewItem(new string[]{"监管方式", strError, "表头",  "txt_trade_mode"});
						res.Add(item1);
						strError = "";
					}
				}
				#endregion
				#endregion

				#region 对征免性质代码进行本地检测
				#region 获取实现征免性质代码检测算法的检测者
				CheckRule = vp.GetRule("CheckCutMode");
				#endregion
				#region 将原始报文中对应的控件的值传递给检测者
				CheckRule.SetBindingTxt(this);
				#endregion
				#region 状态检查
				if (false == CheckRule.CheckValid())
				{
					string[] strStatus = CheckRule.ErrorString.Split('|');
					foreach (string s in strStatus)
					{
						switch (s)
						{
							case "9998":
								strError += "征免性质代码不能为空！";
								break;
							case "0000":
								strError = "非法的征免性质代码！\n";
								break;
							case "0002":
								strError += "征免性质代码不存在！";
								break;
							default:
								break;
						}
					}
					if (strError.Length > 0)
					{
						ListViewItem item1 = new ListViewItem(new string[]{"征免性质", strError, "表头",  "txt_cut_mode"});
						res.Add(item1);
						strError = "";
					}
				}
				#endregion
				#endregion

				#region 对征税比例进行本地检测
				// 征税比例 is checked only when flag is 进. The else branch, the 结汇方式 check, runs for 出
				// and also when flag is still empty.
				if( flag == "进" )
				{
					#region 获取实现征税比例检测算法的检测者
					CheckRule = vp.GetRule("CheckInRatio");
					#endregion
					#region 将原始报文中对应的控件的值传递给检测者
					CheckRule.SetBindingTxt(this);
					#endregion
					#region 状态检查
					if (false == CheckRule.CheckValid())
					{
						string[] strStatus = CheckRule.ErrorString.Split('|');
						foreach (string s in strStatus)
						{
							switch (s)
							{
								case "9998":
									strError += "征税比例不能为空！";
									break;
								case "0000":
									strError = "征税比例输入错误！\n";
									break;
								default:
									break;
							}
						}
						if (strError.Length > 0)
						{
							ListViewItem item1 = new ListViewItem(new string[]{"征税比例", strError, "表头",  "txt_in_ratio"});
							res.Add(item1);
							strError = "";
						}
					}
					#endregion
				}
				#endregion
				#region 对结汇方式代码进行本地检测
				else
				{
					#region 获取实现结汇方式代码检测算法的检测者
					CheckRule = vp.GetRule("CheckPayWay");
					#endregion
					#region 将原始报文中对应的控件的值传递给检测者
					CheckRule.SetBindingTxt(this);
					#endregion
					#region 状态检查
					if (false == CheckRule.CheckValid())
					{
						string[] strStatus = CheckRule.ErrorString.Split('|');
						foreach (string s in strStatus)
						{
							switch (s)
							{
								case "9998":
									strError += "结汇方式不能为空！";
									break;
								case "0000":
									strError = "非法结汇方式代码！\n";
									break;
								case "0002":
									strError += "不存在的结汇方式代码！";
									break;
								default:
									break;
							}
						}
						if (strError.Length > 0)
						{
							ListViewItem item1 = new ListViewItem(new string[]{"结汇方式", strError, "表头",  "txt_in_ratio"});
							res.Add(item1);
							strError = "";
						}
					}
					#endregion
				}
				#endregion

				#region 对起抵国地代码代码进行本地检测
				#region 获取实现起抵国地代码代码检测算法的检测者
				CheckRule = vp.GetRule("CheckTradeCountry");
				#endregion
				#region 将原始报文中对应的控件的值传递给检测者
				CheckRule.SetBindingTxt(this);
				#endregion
				#region 状态检查
				if (false == CheckRule.CheckValid())
				{
					string[] strStatus = CheckRule.ErrorString.Split('|');
					foreach (string s in strStatus)
					{
						switch (s)
						{
							case "9998":
								strError += "起抵国地不能为空！";
								break;
							case "0000":
								strError = "非法起抵国地代码！\n";
								break;
							case "0002":
								strError += "不存在的起抵国地代码！";
								break;
							default:
								break;
						}
					}
					if (strError.Length > 0)
					{
						ListViewItem item1 = new ListViewItem(new string[]{"起/抵国地", strError, "表头",  "txt_trade_country"});
						res.Add(item1);
						strError = "";
					}
				}
				#endregion
				#endregion

				#region 对装货港指运港代码进行本地检测
				#region 获取实现装货港指运港代码检测算法的检测者
				CheckRule = vp.GetRule("CheckDistinatePort");
				#endregion
				#region 将原始报文中对应的控件的值传递给检测者
				CheckRule.SetBindingTxt(this);
				#endregion
				#region 状态检查
				if (false == CheckRule.CheckValid())
				{
					string[] strStatus = CheckRule.ErrorString.Split('|');
					foreach (string s in strStatus)
					{
						switch (s)
						{
							case "9998":
								strError += "港口不能为空！";
								break;
							case "0000":
								strError = "非法港口代码！\n";
								break;
							case "0002":
								strError += "不存在的港口代码！\n";
								break;
							default:
								break;
						}
					}
					if (strError.Length > 0)
					{
						ListViewItem item1 = new ListViewItem(new string[]{"装货/指运港", strError, "表头",  "txt_distinate_port"});
						res.Add(item1);
						strError = "";
					}
				}
				#endregion
				#endregion

				#region 对目的货源地代码进行本地检测
				#region 获取实现目的货源地代码检测算法的检测者
				CheckRule = vp.GetRule("CheckDistrictCode");
				#endregion
				#region 将原始报文中对应的控件的值传递给检测者
				CheckRule.SetBindingTxt(this);
				#endregion
				#region 状态检查
				if (false == CheckRule.CheckValid())
				{
					string[] strStatus = CheckRule.ErrorString.Split('|');
					foreach (string s in strStatus)
					{
						switch (s)
						{
							case "9998":
								strError += "地区代码不能为空！";
								break;
							case "0000":
								strError = "非法地区代码！\n";
								break;
							case "0002":
								strError += "不存在的地区代码！";
								break;
							default:
								break;
						}
					}
					if (strError.Length > 0)
					{
						ListViewItem item1 = new ListViewItem(new string[]{"目的/货源地", strError, "表头",  "txt_district_code"});
						res.Add(item1);
						strError = "";
					}
				}
				#endregion
				#endregion

				#region 对批准文号进行本地检测
				// 批准文号 is checked only for exports. When flag is 进 or empty, no rule runs for it.
				if ( flag == "出" )
				{
					#region 获取实现批准文号检测算法的检测者
					CheckRule = vp.GetRule("CheckApprNoE");
					#endregion
					#region 将原始报文中对应的控件的值传递给检测者
					CheckRule.SetBindingTxt(this);
					#endregion
					#region 状态检查
					if (false == CheckRule.CheckValid())
					{
						string[] strStatus = CheckRule.ErrorString.Split('|');
						foreach (string s in strStatus)
						{
							switch (s)
							{
								case "9998":
									strError += "批准文号不能为空！";
									break;
								case "0000":
									strError = "核销单号长度错误，应为9位长！\n";
									break;
								default:
									break;
							}
						}
						if (strError.Length > 0)
						{
							ListViewItem item1 = new ListViewItem(new string[]{"批准文号", strError, "表头",  "txt_appr_no"});
							res.Add(item1);
							strError = "";
						}
					}
					#endregion
				}
				#endregion

				#region 对成交方式代码进行本地检测
				#region 获取实现成交方式代码检测算法的检测者
				CheckRule = vp.GetRule("CheckTransMode");
				#endregion
				#region 将原始报文中对应的控件的值传递给检测者
				CheckRule.SetBindingTxt(this);
				#endregion
				#region 状态检查
				if (false == CheckRule.CheckValid())
				{
					string[] strStatus = CheckRule.ErrorString.Split('|');
					foreach (string s in strStatus)
					{
						switch (s)
						{
							case "9998":
								strError += "成交方式不能为空";
								break;
							case "0000":
								strError = "非法的成交方式代码！\n";
								break;
							case "0002":
								strError += "不存在成交方式代码！\n";
								break;
							default:
								break;
						}
					}
					if (strError.Length > 0)
					{
						ListViewItem item1 = new ListViewItem(new string[]{"成交方式", strError, "表头",  "txt_trans_mode"});
						res.Add(item1);
						strError = "";
					}
				}
				#endregion
				#endregion

				#region 对件数进行本地检测
				#region 获取实现件数检测算法的检测者
				CheckRule = vp.GetRule("CheckPackNo");
				#endregion
				#region 将原始报文中对应的控件的值传递给检测者
				CheckRule.SetBindingTxt(this);
				#endregion
				#region 状态检查
				if (false == CheckRule.CheckValid())
				{
					string[] strStatus = CheckRule.ErrorString.Split('|');
					foreach (string s in strStatus)
					{
						switch (s)
						{
							case "9998":
								strError += "件数不能为空！";
								break;
							case "0000":
								strError = "件数输入错误！\n";
								break;
							default:
								break;
						}
					}
					if (strError.Length > 0)
					{
						ListViewItem item1 = new ListViewItem(new string[]{"件数", strError, "表头",  "txt_pack_no"});
						res.Add(item1);
						strError = "";
					}
				}
				#endregion
				#endregion

				#region 对包装种类代码是否存在进行本地检测
				#region 获取实现包装种类代码是否存在检测算法的检测者
				CheckRule = vp.GetRule("CheckWrapType");
				#endregion
				#region 将原始报文中对应的控件的值传递给检测者
				CheckRule.SetBindingTxt(this);
				#endregion
				#region 状态检查
				if (false == CheckRule.CheckValid())
				{
					string[] strStatus = CheckRule.ErrorString.Split('|');
					foreach (string s in strStatus)
					{
						switch (s)
						{
							case "9998":
								strError += "包装种类不能为空！";
								break;
							case "0000":
								strError = "非法的包装种类代码！\n";
								break;
							case "0002":
								strError += "不存在的包装种类代码！\n";
								break;
							default:
								break;
						}
					}
					if (strError.Length > 0)
					{
						ListViewItem item1 = new ListViewItem(new string[]{"包装种类", strError, "表头",  "txt_wrap_type"});
						res.Add(item1);
						strError = "";
					}
				}
				#endregion
				#endregion

				#region 对毛重是否为空值、非数字、负数、零和字符超过位长进行本地检测
				#region 获取实现毛重检测算法的检测者
				CheckRule = vp.GetRule("CheckGrossWT");
				#endregion
				#region 将原始报文中对应的控件的值传递给检测者
				CheckRule.SetBindingTxt(this);
				#endregion
				#region 状态检查
				if (false == CheckRule.CheckValid())
				{
					string[] strStatus = CheckRule.ErrorString.Split('|');
					foreach (string s in strStatus)
					{
						switch (s)
						{
							case "9998":
								strError += "毛重不能为空！";
								break;
							case "0000":
								strError = "毛重输入错误！\n";
								break;
							case "0003":
								// Token 0003 is a cross-field result that compares gross weight
								// with net weight. The CheckNetWT block maps the same token to the
								// same message, so a single mismatch can show up in both rows.
								strError += "毛重*120%必须大于净重！\n";
								break;
							default:
								break;
						}
					}
					if (strError.Length > 0)
					{
						ListViewItem item1 = new ListViewItem(new string[]{"毛重", strError, "表头",  "txt_gross_wt"});
						res.Add(item1);
						strError = "";
					}
				}
				#endregion
				#endregion

				#region 对净重是否为空值、非数字、负数、零和字符超过位长进行本地检测
				#region 获取实现净重检测算法的检测者
				CheckRule = vp.GetRule("CheckNetWT");
				#endregion
				#region 将原始报文中对应的控件的值传递给检测者
				CheckRule.SetBindingTxt(this);
				#endregion
				#region 状态检查
				if (false == CheckRule.CheckValid())
				{
					string[] strStatus = CheckRule.ErrorString.Split('|');
					foreach (string s in strStatus)
					{
						switch (s)
						{
							case "9998":
								strError += "净重不能为空！";
								break;
							case "0000":
								strError = "净重输入错误！\n";
								break;
							case "0003":
								strError += "毛重*120%必须大于净重！\n";
								break;
							default:
								break;
						}
					}
					if (strError.Length > 0)
					{
						ListViewItem item1 = new ListViewItem(new string[]{"净重", strError, "表头",  "txt_net_wt"});
						res.Add(item1);
						strError = "";
					}
				}
				#endregion
				#endregion

				#region 表体进行校检
				{
					#region 扫描表体
					// Each TableList child of TableLists is one goods row. If TableLists is
					// absent, xmlElemLists is null and the loop throws, which ends the whole check
					// as an error.
					foreach (XmlElement cn in xmlElemLists.SelectNodes("TableList"))
					{
						int index=0;
						#region 读表体
						// All body values go through the GetValue delegate chosen in
						// CheckValid(string), so the Option attribute affects body rows as well as
						// the head.
						string g_No = GetValue(cn.SelectSingleNode("g_no"));
						// g_no must be an integer. An empty or non-numeric value throws
						// FormatException, which aborts all remaining checks and makes
						// CheckValid(string) return false.
						index = int.Parse(g_No);
						string Code_T = GetValue(cn.SelectSingleNode("code_t"));
						string Code_S= GetValue(cn.SelectSingleNode("code_s"));
						string G_Name= GetValue(cn.SelectSingleNode("g_name"));
						string Unit_2= GetValue(cn.SelectSingleNode("unit_2"));
						string Qty_2= GetValue(cn.SelectSingleNode("qty_2"));
						string qty_1= GetValue(cn.SelectSingleNode("qty_1"));
						string Contr_Item= GetValue(cn.SelectSingleNode("contr_item"));
						string G_Unit= GetValue(cn.SelectSingleNode("g_unit"));
						string Decl_Price= GetValue(cn.SelectSingleNode("decl_price"));
						string Trade_Total= GetValue(cn.SelectSingleNode("trade_total"));
						string Duty_Mode= GetValue(cn.SelectSingleNode("duty_mode"));
						string Use_To= GetValue(cn.SelectSingleNode("use_to"));
						string Work_Usd= GetValue(cn.SelectSingleNode("work_usd"));
						string Origin_Country= GetValue(cn.SelectSingleNode("origin_country"));
						string Qty_Conv= GetValue(cn.SelectSingleNode("qty_conv"));
						string Unit_1= GetValue(cn.SelectSingleNode("unit_1"));
						string Ver_No= GetValue(cn.SelectSingleNode("ver_no"));
						string Prdt_No= GetValue(cn.SelectSingleNode("prdt_no"));
						string Trade_Curr= GetValue(cn.SelectSingleNode("trade_curr"));
						#endregion

						#region 对当前表体的商品编号进行本地检测
						#region 获取实现商品编号检测算法的检测者
						// The same rule object is fetched and rebound for every row. Unlike the
						// head rules, body rules receive the value to check as their argument.
						CheckRule = vp.GetRule("CheckCodeT");
						#endregion
						#region 将原始报文中对应的控件的值传递给检测者
						CheckRule.SetBindingTxt(this);
						#endregion
						#region 状态检查
						if (false == CheckRule.CheckValid(Code_T))
						{
							string[] strStatus = CheckRule.ErrorString.Split('|');
							foreach (string s in strStatus)
							{
								switch (s)
								{
									case "9998":
										strError += "商品编号不能为空！";
										break;
									case "0000":
										strError = "非法的商品编号！\n";
										break;
									case "0002":
										strError += "不存在的商品编号！\n";
										break;
									default:
										break;
								}
							}
							if (strError.Length > 0)
							{
								// The location label is index + 1, so a row whose g_no is 0 shows
								// as 表体-1 and g_no 4 shows as 表体-5.
								ListViewItem item1 = new ListViewItem(new string[]{"商品编号", strError, "表体-"+(index+1),  "txt_code_t"});
								res.Add(item1);
								strError = "";
							}
						}
						#region 验证第一数量，第二数量
						
						// Looks up the goods code in the COMPLEX parameter table, matching on both
						// code_t and code_s. The result decides whether a second quantity is
						// allowed.
						IParameterManager pm=para.SystemService.GetBusinessHandler().GetParameterManager();
						DataSet Parms=pm.GetParameter("COMPLEX", new string[]{"CODE_T","CODE_S"}, new string[]{Code_T,Code_S});
						// When no row matches, the second-quantity rule is skipped for this goods
						// row. Tables[0] is read without a check, so the parameter manager has to
						// return at least one table.
						if(Parms.Tables[0].Rows.Count>0)
						{
							// The sixth column of the first matching row decides the rule. "000"
							// forbids unit_2 and qty_2. Any other value requires both of them, so
							// a single empty one is enough to fail.
							string ConvFlag=Parms.Tables[0].Rows[0][5].ToString();
							if(ConvFlag.Equals("000"))
							{
								if((Unit_2!="")||(Qty_2!=""))
								{
									// This block assigns its message directly and reports it under
									// the 商品编号 label, giving a second 商品编号 row separate from any
									// earlier one for the same goods row.
									strError = "此商品编号不能有第二数量！";
								}
							}
							else
							{
								if((Unit_2=="")||(Qty_2==""))
								{
									strError = "此商品编号必须有第二数量！";
								}
								
							}
							if (strError.Length > 0)
							{
								ListViewItem item1 = new ListViewItem(new string[]{"商品编号", strError, "表体-"+(index+1),  "txt_code_t"});
								res.Add(item1);
								strError = "";
							}
						}
						#endregion
						#endregion
						#endregion

						#region 对当前表体的附加编号进行本地检测
						#region 获取实现附加编号检测算法的检测者
						CheckRule = vp.GetRule("CheckCodeS");
						#endregion
						#region 将原始报文中对应的控件的值传递给检测者
						CheckRule.SetBindingTxt(this);
						#endregion
						#region 状态检查
						// The rule receives a composite argument with code_s first. For code_s "A"
						// and code_t "B" it gets "A|B"; an empty code_s gives "|B". This block has
						// no case for 9998.
						if (false == CheckRule.CheckValid(Code_S+"|"+Code_T))
						{
							string[] strStatus = CheckRule.ErrorString.Split('|');
							foreach (string s in strStatus)
							{
								switch (s)
								{
									case "0000":
										strError = "非法的附加编号！\n";
										break;
									case "0002":
										strError = "不存在的附加编号！\n";
										break;
									default:
										break;
								}
							}
							if (strError.Length > 0)
							{
								ListViewItem item1 = new ListViewItem(new string[]{"附加编号", strError, "表体-"+(index+1),  "txt_code_s"});
								res.Add(item1);
								strError = "";
							}
						}
						#endregion
						#endregion

						#region 对当前表体的商品名称进行本地检测
						#region 获取实现商品名称检测算法的检测者
						CheckRule = vp.GetRule("CheckGName");
						#endregion
						#region 将原始报文中对应的控件的值传递给检测者
						CheckRule.SetBindingTxt(this);
						#endregion
						#region 状态检查
						// Only an empty name is reported. Its message is assigned, not appended.
						if (false == CheckRule.CheckValid(G_Name))
						{
							string[] strStatus = CheckRule.ErrorString.Split('|');
							foreach (string s in strStatus)
							{
								switch (s)
								{
									case "9998":
										strError = "商品名称不能为空！";
										break;
									default:
										break;
								}
							}
							if (strError.Length > 0)
							{
								ListViewItem item1 = new ListViewItem(new string[]{"商品名称", strError, "表体-"+(index+1),  "txt_g_name"});
								res.Add(item1);
								strError = "";
							}
						}
						#endregion
						#endregion

						#region 对当前表体的申报数量进行本地检测
						#region 获取实现申报数量检测算法的检测者
						CheckRule = vp.GetRule("CheckQTY1");
						#endregion
						#region 将原始报文中对应的控件的值传递给检测者
						CheckRule.SetBindingTxt(this);
						#endregion
						#region 状态检查
						// The declared quantity is passed together with the contract item number
						// as "qty_1|contr_item", so the rule can judge one against the other.
						if (false == CheckRule.CheckValid(qty_1+"|"+Contr_Item))
						{
							string[] strStatus = CheckRule.ErrorString.Split('|');
							foreach (string s in strStatus)
							{
								switch (s)
								{
									case "9998":
										strError += "申报数量不能为空！";
										break;
									case "0000":
										strError = "申报数量输入错误！\n";
										break;
									default:
										break;
								}
							}
							if (strError.Length > 0)
							{
								ListViewItem item1 = new ListViewItem(new string[]{"申报数量", strError, "表体-"+(index+1),  "txt_qty_1"});
								res.Add(item1);
								strError = "";
							}
						}
						#endregion
						#endregion

						#region 对当前表体的申报单位进行本地检测
						#region 获取实现申报单位代码检测算法的检测者
						CheckRule = vp.GetRule("CheckGUnit");
						#endregion
						#region 将原始报文中对应的控件的值传递给检测者
						CheckRule.SetBindingTxt(this);
						#endregion
						#region 状态检查
						if (false == CheckRule.CheckValid(G_Unit))
						{
							string[] strStatus = CheckRule.ErrorString.Split('|');
							foreach (string s in strStatus)
							{
								switch (s)
								{
									case "9998":
										strError += "申报单位不能为空！";
										break;
									case "0000":
										strError = "非法的申报单位代码！\n";
										break;
									case "0002":
										strError += "不存在的单位代码！\n";
										break;
									default:
										break;
								}
							}
							if (strError.Length > 0)
							{
								ListViewItem item1 = new ListViewItem(new string[]{"申报单位", strError, "表体-"+(index+1),  "txt_g_unit"});
								res.Add(item1);
								strError = "";
							}
						}
						#endregion
						#endregion

						#region 对当前表体的单价进行本地检测
						#region 获取实现单价检测算法的检测者
						CheckRule = vp.GetRule("CheckDeclPrice");
						#endregion
						#region 将原始报文中对应的控件的值传递给检测者
						CheckRule.SetBindingTxt(this);
						#endregion
						#region 状态检查
						if (false == CheckRule.CheckValid(Decl_Price))
						{
							string[] strStatus = CheckRule.ErrorString.Split('|');
							foreach (string s in strStatus)
							{
								switch (s)
								{
									case "9998":
										strError += "单价不能为空！";
										break;
									case "0000":
										strError = "单价输入错误！\n";
										break;
									default:
										break;
								}
							}
							if (strError.Length > 0)
							{
								ListViewItem item1 = new ListViewItem(new string[]{"单价", strError, "表体-"+(index+1),  "txt_decl_price"});
								res.Add(item1);
								strError = "";
							}
						}
						#endregion
						#endregion

						#region 对当前表体的总价进行本地检测
						#region 获取实现总价检测算法的检测者
						CheckRule = vp.GetRule("CheckTradeTotal");
						#endregion
						#region 将原始报文中对应的控件的值传递给检测者
						CheckRule.SetBindingTxt(this);
						#endregion
						#region 状态检查
						if (false == CheckRule.CheckValid(Trade_Total))
						{
							string[] strStatus = CheckRule.ErrorString.Split('|');
							foreach (string s in strStatus)
							{
								switch (s)
								{
									case "9998":
										strError += "总价不能为空！";
										break;
									case "0000":
										strError = "总价输入错误！\n";
										break;
									default:
										break;
								}
							}
							if (strError.Length > 0)
							{
								ListViewItem item1 = new ListViewItem(new string[]{"总价", strError, "表体-"+(index+1),  "txt_trade_total"});
								res.Add(item1);
								strError = "";
							}
						}
						#endregion
						#endregion

						#region 对当前表体的币制进行本地检测
						#region 获取实现币制代码检测算法的检测者
						CheckRule = vp.GetRule("CheckTradeCurr");
						#endregion
						#region 将原始报文中对应的控件的值传递给检测者
						CheckRule.SetBindingTxt(this);
						#endregion
						#region 状态检查
						if (false == CheckRule.CheckValid(Trade_Curr))
						{
							string[] strStatus = CheckRule.ErrorString.Split('|');
							foreach (string s in strStatus)
							{
								switch (s)
								{
									case "9998":
										strError += "币制不能为空！";
										break;
									case "0000":
										strError = "非法的币制代码！\n";
										break;
									case "0002":
										strError += "不存在的币制代码！\n";
										break;
									default:
										break;
								}
							}
							if (strError.Length > 0)
							{
								ListViewItem item1 = new ListViewItem(new string[]{"币制", strError, "表体-"+(index+1),  "txt_trade_curr"});
								res.Add(item1);
								strError = "";
							}
						}
						#endregion
						#endregion

						#region 对当前表体的法定数量进行本地检测
						#region 获取实现法定数量检测算法的检测者
						CheckRule = vp.GetRule("CheckQTYConv");
						#endregion
						#region 将原始报文中对应的控件的值传递给检测者
						CheckRule.SetBindingTxt(this);
						#endregion
						#region 状态检查
						// Four values are packed in a fixed order: "qty_conv|qty_1|unit_1|g_unit".
						// Token 0003 reports that the legal and declared quantities differ even
						// though their units match.
						if (false == CheckRule.CheckValid(Qty_Conv+"|"+qty_1+"|"+Unit_1+"|"+G_Unit))
						{
							string[] strStatus = CheckRule.ErrorString.Split('|');
							foreach (string s in strStatus)
							{
								switch (s)
								{
									case "9998":
										strError += "法定数量不能为空！";
										break;
									case "0000":
										strError = "非法的法定数量！\n";
										break;
									case "0003":
										strError += "当法定单位与申报单位相同时法定数量应与申报数量一致！\n";
										break;
									default:
										break;
								}
							}
							if (strError.Length > 0)
							{
								ListViewItem item1 = new ListViewItem(new string[]{"法定数量", strError, "表体-"+(index+1),  "txt_qty_conv"});
								res.Add(item1);
								strError = "";
							}
						}
						#endregion
						#endregion

						#region 对当前表体用途进行本地检测 --> ( 进口 )
						// The use-to code is checked only for import rows. Export rows and rows
						// checked with an empty flag skip it.
						if (flag == "进")
						{
							#region 获取实现用途代码检测算法的检测者
							CheckRule = vp.GetRule("CheckUseTo");
							#endregion
							#region 将原始报文中对应的控件的值传递给检测者
							CheckRule.SetBindingTxt(this);
							#endregion
							#region 状态检查
							if (false == CheckRule.CheckValid(Use_To))
							{
								string[] strStatus = CheckRule.ErrorString.Split('|');
								foreach (string s in strStatus)
								{
									switch (s)
									{
										case "9998":
											strError += "用途不能为空！";
											break;
										case "0000":
											strError = "非法的用途代码！\n";
											break;
										case "0002":
											strError += "不存在的用途代码！\n";
											break;
										default:
											break;
									}
								}
								if (strError.Length > 0)
								{
									ListViewItem item1 = new ListViewItem(new string[]{"用途", strError, "表体-"+(index+1),  "txt_use_to"});
									res.Add(item1);
									strError = "";
								}
							}
							#endregion
						}
						#endregion
						#region 对当前表体的第二数量进行本地检测
						#region 获取实现第二数量检测算法的检测者
						CheckRule = vp.GetRule("CheckQTY2");
						#endregion
						#region 将原始报文中对应的控件的值传递给检测者
						CheckRule.SetBindingTxt(this);
						#endregion
						#region 状态检查
						// The second quantity is checked for every row, independent of the COMPLEX
						// lookup above. The rule alone decides whether an empty value fails.
						if (false == CheckRule.CheckValid(Qty_2))
						{
							string[] strStatus = CheckRule.ErrorString.Split('|');
							foreach (string s in strStatus)
							{
								switch (s)
								{
									case "9998":
										strError = "第二数量不能为空！";
										break;
									case "0000":
										strError = "第二数量输入错误！\n";
										break;
									default:
										break;
								}
							}
							if (strError.Length > 0)
							{
								ListViewItem item1 = new ListViewItem(new string[]{"第二数量", strError, "表体-"+(index+1),  "txt_qty_2"});
								res.Add(item1);
								strError = "";
							}
						}
						#endregion
						#endregion
		
						#region 对当前表体的原产/目的国地进行本地检测
						#region 获取实现原产/目的国地代码检测算法的检测者
						CheckRule = vp.GetRule("CheckOriginCountry");
						#endregion
						#region 将原始报文中对应的控件的值传递给检测者
						CheckRule.SetBindingTxt(this);
						#endregion
						#region 状态检查
						if (false == CheckRule.CheckValid(Origin_Country))
						{
							string[] strStatus = CheckRule.ErrorString.Split('|');
							foreach (string s in strStatus)
							{
								switch (s)
								{
									case "9998":
										strError = "原产/目的国地不能为空！";
										break;
									case "0000":
										strError = "非法的原产/目的国地代码！\n";
										break;
									case "0002":
										strError += "不存在的国别代码！\n";
										break;
									default:
										break;
								}
							}
							if (strError.Length > 0)
							{
								ListViewItem item1 = new ListViewItem(new string[]{"原产/目的国地", strError, "表体-"+(index+1),  "txt_origin_country"});
								res.Add(item1);
								strError = "";
							}
						}
						#endregion
						#endregion

						#region 对征免方式进行本地检测
						#region 获取实现征免方式代码算法的检测者
						CheckRule = vp.GetRule("CheckDutyMode");
						#endregion
						#region 将原始报文中对应的控件的值传递给检测者
						CheckRule.SetBindingTxt(this);
						#endregion
						#region 状态检查
						if (false == CheckRule.CheckValid(Duty_Mode))
						{
							string[] strStatus = CheckRule.ErrorString.Split('|');
							foreach (string s in strStatus)
							{
								switch (s)
								{
									case "9998":
										strError = "征免方式不能为空！";
										break;
									case "0000":
										strError = "非法的征免方式代码！\n";
										break;
									case "0002":
										strError += "不存在的征免方式代码！\n";
										break;
									default:
										break;
								}
							}
							if (strError.Length > 0)
							{
								ListViewItem item1 = new ListViewItem(new string[]{"征免方式", strError, "表体-"+(index+1),  "txt_duty_mode"});
								res.Add(item1);
								strError = "";
							}
						}
						#endregion
						#endregion

						#region 输出业务类型工缴费进行校检
						// The processing fee is checked only for export rows, and only token 0000
						// produces a message.
						if (flag == "出")
						{
							#region 获取工缴费控件的检测算法的检测者
							CheckRule = vp.GetRule("CheckWorkUsd");
							#endregion
							#region 将原始报文中对应的控件的值传递给检测者
							CheckRule.SetBindingTxt(this);
							#endregion
							#region 状态检查
							if (false == CheckRule.CheckValid(Work_Usd))
							{
								string[] strStatus = CheckRule.ErrorString.Split('|');
								foreach (string s in strStatus)
								{
									switch (s)
									{
										case "0000":
											strError = "工缴费输入错误！";
											break;
										default:
											break;
									}
								}
								if (strError.Length > 0)
								{
									ListViewItem item1 = new ListViewItem(new string[]{"工缴费", strError, "表体-"+(index+1),  "txt_work_usd"});
									res.Add(item1);
									strError = "";
								}
							}
							#endregion
						}
						#endregion
					}
					#endregion
				}
				#endregion

				#region 集装箱校检
				{
					#region 检查集装箱号是否重复
					// Collects the container numbers already seen in this check, so that a
					// repeated number is reported on each repeat after its first occurrence.
					ArrayList CNoList=new ArrayList();
					#endregion
					#region 扫描集装箱节点
					foreach (XmlElement cn in xmlContainers.SelectNodes("ContainerList"))
					{
						int index=0;
						#region 集装箱各个节点值
						string Container_No= GetValue(cn.SelectSingleNode("container_no"));
						string Container_Model= GetValue(cn.SelectSingleNode("container_model"));
						string Container_WT= GetValue(cn.SelectSingleNode("container_wt"));
						#endregion
						// A container row whose number, model and weight are all empty is skipped
						// entirely and is not added to the duplicate list.
						if(!(Container_No=="" && Container_Model=="" && Container_WT==""))
						{
							#region 对当前集装箱的集装箱号进行本地检测
							#region 获取实现集装箱号检测算法的检测者
							CheckRule = vp.GetRule("CheckCNo");
							#endregion
							#region 将原始报文中对应的控件的值传递给检测者
							CheckRule.SetBindingTxt(this);
							#endregion
							#region 状态检查
							// The rule's messages are not added to a row here. They stay in
							// strError so that a duplicate message can be appended and both are
							// reported in one row.
							if (false == CheckRule.CheckValid(Container_No))
							{
								string[] strStatus = CheckRule.ErrorString.Split('|');
								foreach (string s in strStatus)
								{
									switch (s)
									{
										case "9998":
											strError += "集装箱号不能为空！";
											break;
										case "0001":
											strError += "集装箱号不能小于11位！";
											break;
										case "0002":
											strError += "集装箱号不能大于11位！";
											break;
										case "0003":
											strError += "集装箱号最后一位必须是数字！";
											break;
										case "0004":
											strError += "集装箱号无效！";
											break;
										default:
											break;
									}
								}
							}
							// The duplicate test runs even when the rule has just failed.
							// ArrayList.IndexOf uses string equality, so the comparison is exact
							// and case-sensitive, and "abc" and "ABC" are not duplicates.
							if(CNoList.IndexOf(Container_No)>=0)
							{
								strError+="集装箱号重复！";
							}
							else
							{
								CNoList.Add(Container_No);
							}
							if (strError.Length > 0)
							{
								ListViewItem item1 = new ListViewItem(new string[]{"集装箱号", strError, "集装箱-"+(index+1),  "txt_container_no"});
								res.Add(item1);
								strError = "";
							}
							#endregion
							#endregion

							#region 对当前集装箱的规格进行本地检测
							#region 获取实现集装箱规格检测算法的检测者
							// A model or weight failure gets its own row, separate from the
							// container-number row.
							CheckRule = vp.GetRule("CheckCType");
							#endregion
							#region 将原始报文中对应的控件的值传递给检测者
							CheckRule.SetBindingTxt(this);
							#endregion
							#region 状态检查
							if (false == CheckRule.CheckValid(Container_Model))
							{
								string[] strStatus = CheckRule.ErrorString.Split('|');
								foreach (string s in strStatus)
								{
									switch (s)
									{
										case "9998":
											strError = "集装箱规格不能为空！";
											break;
										case "0000":
											strError = "非法的集装箱规格！";
											break;
										default:
											break;
									}
								}
								if (strError.Length > 0)
								{
									ListViewItem item1 = new ListViewItem(new string[]{"集装箱规格", strError, "集装箱-"+(index+1),  "txt_container_model"});
									res.Add(item1);
									strError = "";
								}
							}
							#endregion
							#endregion

							#region 对当前集装箱的集装箱自重进行本地检测
							#region 获取实现集装箱自重检测算法的检测者
							CheckRule = vp.GetRule("CheckCWT");
							#endregion
							#region 将原始报文中对应的控件的值传递给检测者
							CheckRule.SetBindingTxt(this);
							#endregion
							#region 状态检查
							if (false == CheckRule.CheckValid(Container_WT))
							{
								string[] strStatus = CheckRule.ErrorString.Split('|');
								foreach (string s in strStatus)
								{
									switch (s)
									{
										case "9998":
											strError = "集装箱自重不能为空！";
											break;
										case "0000":
											strError = "集装箱自重输入错误！";
											break;
										default:
											break;
									}
								}
								if (strError.Length > 0)
								{
									ListViewItem item1 = new ListViewItem(new string[]{"集装箱自重", strError, "集装箱-"+(index+1),  "txt_container_wt"});
									res.Add(item1);
									strError = "";
								}
							}
							#endregion
							#endregion
							index++;
						}
					}
					#endregion
				}
				#endregion

				#region 随附证件校检
				{
					#region 检查随附证件是否重复
					// Holds the document codes already seen, so that a repeated docu_code is
					// reported on each repeat after its first occurrence.
					ArrayList CertCodeList=new ArrayList();
					#endregion
					#region 扫描随附单证节点
					foreach (XmlElement cn in xmlCertMarks.SelectNodes("CertMarkList"))
					{
						int index=0;
						#region 随附单证各个节点值
						string Docu_Code= GetValue(cn.SelectSingleNode("docu_code"));
						string Cert_Code= GetValue(cn.SelectSingleNode("cert_code"));
			
						#endregion
						// A certificate row with both codes empty is skipped. A row with only
						// cert_code filled in is still checked, and its empty docu_code takes part
						// in the duplicate test.
						if(!(Docu_Code==""&&Cert_Code==""))
						{
							#region 对当前单证的代码进行本地检测
							#region 获取实现随附证件代码检测算法的检测者
							CheckRule = vp.GetRule("CheckCertMarkCode");
							#endregion
							#region 将原始报文中对应的控件的值传递给检测者
							CheckRule.SetBindingTxt(this);
							#endregion
							#region 状态检查
							// Only docu_code goes to the rule, and duplicates are found on
							// docu_code alone; cert_code is read but never compared.
							if (false == CheckRule.CheckValid(Docu_Code))
							{
								string[] strStatus = CheckRule.ErrorString.Split('|');
								foreach (string s in strStatus)
								{
									switch (s)
									{
										case "0000":
											strError = "非法的随附单证代码！";
											break;
										case "0002":
											strError += "不存在的随附单证代码！";
											break;
										default:
											break;
									}
								}
							}
							if(CertCodeList.IndexOf(Docu_Code)>=0)
							{
								strError+="随附单证号重复！";
							}
							else
							{
								CertCodeList.Add(Docu_Code);
							}
							if (strError.Length > 0)
							{
								ListViewItem item1 = new ListViewItem(new string[]{"随附单证代码", strError, "随附单证-"+(index+1),  "txt_docu_code"});
								res.Add(item1);
								strError = "";
							}
							#endregion
							#endregion
							index++;
						}
					}
					#endregion
				}
				#endregion
			}
			catch(Exception e)
			{
				// Every exception inside the checks becomes a CusdeciException with
				// CHECK_OTHER_ERROR and the original message, passed to the log handler. Any rows
				// collected up to that point are discarded.
				throw new CusdeciException(ErrorCode.CHECK_OTHER_ERROR,e.Message,para.SystemService.GetUtilityHandler().GetLogHandler());
			}

			return res;
		}
		
		/// <summary>
		/// 处理需要检测的控件链表(对错误信息链表进行处理)
		/// </summary>
		/// <param name="list">错误信息链表</param>
		/// <returns></returns>
		private string DealWithList(ArrayList list)
		{
			// Builds ErrorString from the first sub-item of each row, which is the field label,
			// not the message. The "\\n" literal is a backslash followed by n, not a newline, so
			// rows 毛重 and 净重 give 毛重\n净重\n as plain characters. An item that fails is skipped
			// silently.
			string strRtn = string.Empty;
			foreach (ListViewItem li in list)
			{
				try
				{
					strRtn += li.SubItems[0].Text + "\\n";
				}
				catch
				{}
			}
			return strRtn;
		}
		#region
		/// <summary>
		/// 检测委托
		/// </summary>
		public CheckResult GetCheckDelegate
		{
			get
			{
				// No check delegate is provided; callers always get null.
				return null;
			}
		}

		/// <summary>
		/// 设置与本检测组件绑定的控件
		/// </summary>
		/// <param name="Txt">控件所支持的ITxtValue接口</param>
		public void SetBindingTxt(ITxtValue Txt)
		{
		}

		/// <summary> 
		/// 检测绑定的控件的取值是否合法
		/// </summary>
		/// <returns>合法返回真，不合法则返回假</returns>
		public bool CheckValid()
		{
			// Always returns false. This rule checks a whole message and has nothing bound to
			// check, so only CheckValid(string) does real work.
			return false;
		}

		/// <summary>
		/// 检测组件
		/// </summary>
		/// <param name="Txt">需要检测的报文</param>
		/// <returns>合法返回真，不合法则返回假</returns>
		public bool CheckValid(string Txt)
		{
			// Txt must be the whole declaration XML. Any failure while loading it or locating its
			// parts returns false before any check runs, and ErrorString then keeps the value left
			// by the previous call.
			try
			{
				m_Doc = new XmlDocument();
				m_Doc.LoadXml(Txt);
				xmlElemRoot = m_Doc.DocumentElement;
				// The head, lists, container and certificate sections are looked up as direct
				// children of the root element. GetTxtValue reads the head through xmlElemHead.
				xmlElemHead = (XmlElement)xmlElemRoot.SelectSingleNode("TableHead");
				xmlElemLists = (XmlElement)xmlElemRoot.SelectSingleNode("TableLists");
				// TableLists must exist and carry an integer ListCount attribute. Otherwise the
				// parse throws here, and the method returns false.
				int Count=int.Parse(xmlElemLists.GetAttribute("ListCount"));
				// A missing ContainerLists or CertMarkLists leaves its field null. The failure
				// only appears later, in InnerCheckValid, when the checks reach that section.
				xmlContainers = (XmlElement)xmlElemRoot.SelectSingleNode("ContainerLists");
				xmlCertMarks = (XmlElement)xmlElemRoot.SelectSingleNode("CertMarkLists");

				// //CUSDECI matches the first CUSDECI element anywhere in the document. If it is
				// missing or has no Option attribute, this step throws and the method returns
				// false.
				XmlNode xmlNode =m_Doc.SelectSingleNode("//CUSDECI");
				string strOption = xmlNode.Attributes["Option"].Value;
				// Only "Convert" selects name decoding. "WithoutConvert" and every other value
				// read text as is.
				switch (strOption)
				{
					case "Convert":
						#region 转换过的值获取方法
						GetValue = new GetXmlNodeValue(this.GetValueWithConvert);
						#endregion
						break;
					case "WithoutConvert":
						#region 未转换的值获取方法
						GetValue = new GetXmlNodeValue(this.GetValueWithoutConvert);
						#endregion
						break;
					default:
						#region 未转换的值获取方法
						GetValue = new GetXmlNodeValue(this.GetValueWithoutConvert);
						#endregion
						break;
				}
				// The //ie_flag path is absolute, so it searches the whole document rather than
				// only TableHead, and the first ie_flag anywhere is used.
				string strFlag=GetValue(xmlElemHead.SelectSingleNode("//ie_flag"));
				// Even codes 0, 2, 4 and 6 mean 出, and odd codes 1, 3, 5 and 7 mean 进. Any other
				// value leaves flag as a previous call set it, or empty on a new instance.
				switch(strFlag)
				{
					case "0":
					case "4":
					case "2":
					case "6":
						flag="出";
						break;
					case "1":
					case "5":
					case "3":
					case "7":
						flag="进";
						break;
				}
			}
			catch
			{
				return false;
			}

			string strError = string.Empty;
			try
			{
				ArrayList res;
				// When InnerCheckValid throws, the catch returns false with strError still empty,
				// so ErrorString becomes "" even though the check failed.
				res = InnerCheckValid();
				strError = DealWithList(res);
			}
			catch
			{
				return false;
			}
			finally
			{
					// The finally block also runs on the catch's return. Clearing m_Doc makes
					// GetTxtValue return "" once the check is over, and m_strError always takes
					// the joined labels.
					m_Doc = null;
					m_strError = strError;
			}
			// The method succeeds only when no row was produced. A rule that fails without any
			// mapped token does not count as an error.
			if (strError == "")
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 控件属性BindingTxt的值，string类型
		/// </summary>
		public string BindingTxt
		{
			get
			{
				// Returns "" in all cases; this component exposes no bound text of its own.
				return "";
			}
		}

		/// <summary>
		/// 获取检测后的错误消息
		/// </summary>
		public string ErrorString
		{
			get
			{
				// Holds the labels joined by DealWithList during the last CheckValid(string) call
				// that got as far as running the checks.
				return m_strError;
			}
		}

		/// <summary>
		/// 返回本校检组件的ID
		/// </summary>
		public string CheckerID
		{
			get
			{
				// This identifier is also returned by ID, so the component and its rule are known
				// by one name.
				return "HolCheck";
			}
		}

		/// <summary>
		/// 设置下一个检测者
		/// </summary>
		/// <param name="SubHandler">下一个检测者</param>
		public void SetChecker(IValidatingRule SubHandler)
		{
		}

		/// <summary>
		/// 设置检测委托值，测试Delegate用
		/// </summary>
		/// <param name="Result">检测委托</param>
		public void SetCheckResult(CheckResult Result)
		{
		}

		/// <summary>
		/// 设置数值Key由CheckerID确定Value为设置值。
		/// </summary>
		/// <param name="CheckerID">CheckerID</param>
		/// <param name="Value">Value</param>
		public void SetTxtValue(string CheckerID, string Value)
		{
		}

		/// <summary>
		/// 设置Txt的值，由组件本身决定设置到哪一个CheckerID 的Value中
		/// </summary>
		/// <param name="Value">Value</param>
		public void SetTxtValue(string Value)
		{
		}

		/// <summary>
		/// 返回Txt的值
		/// </summary>
		/// <returns>Value</returns>
		public string GetTxtValue()
		{
			// Returns "" in all cases. GetTxtValue(string) also falls back to this method for keys
			// it does not know.
			return "";
		}

		/// <summary>
		/// 返回当前CheckerDataID的数值
		/// </summary>
		/// <param name="CheckerID"></param>
		/// <returns>string</returns>
		public string GetTxtValue(string CheckerID)
		{
			// Maps a rule's data key to one head element, read through the current GetValue
			// delegate. Returns "" whenever no message is loaded, for example before a check
			// starts or after it ends.
			string strCusCode = string.Empty;

			if (m_Doc == null) return "";

			switch (CheckerID)
			{

				// Returns the first four characters of customs_id. For "ABCDEFGH" this gives
				// "ABCD"; a value shorter than four characters gives "".
				case "CustomsCo":
					#region "0" 添火码
											
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("customs_id"));
					if (strCusCode.Length >= 4)
					{
						strCusCode = strCusCode.Substring(0, 4);
						return strCusCode;
					}
					else
					{
						strCusCode = "";
						
					}

					#endregion
					break;

				// Returns the full customs_id, unlike CustomsCo and Year, which return parts of
				// it.
				case "CustomsID":
					#region "1" 关区代码
														
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("customs_id"));
					break;
					
					#endregion

				// Returns characters 5 to 8 of customs_id and requires at least eight characters.
				// For "ABCDEFGHIJ" it gives "EFGH"; "ABCDEFG" gives "".
				case "Year":
					#region "2" 年份
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("customs_id"));
					if (strCusCode.Length >= 8)
					{
						strCusCode = strCusCode.Substring(4, 4);
						return strCusCode;
					}
					else
					{
						strCusCode = "";
					}
					break;
					#endregion

				case "IEFlag":
					#region "3" 进出口标志
					
					// Unlike CheckValid(string), this maps each pair of codes to its own label:
					// 0/4 出口, 1/5 进口, 2/6 出境, 3/7 进境. A code outside 0 to 7 is returned unchanged,
					// for example "9" returns "9".
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("//ie_flag"));
					switch (strCusCode)
					{
						case "0":
						case "4":
							strCusCode = "出口";
							break;
						case "1":
						case "5":
							{
								strCusCode = "进口";
								break;
							}
						case "2":
						case "6":
							{
								strCusCode = "出境";
								break;
							}
						case "3":
						case "7":
							{
								strCusCode = "进境";
								break;
							}
					}
					break;
					#endregion

				case "PreEntryID":
					#region "4" 预录入单号
					
					// The pre-entry number is searched for across the whole document, not under
					// TableHead, and the first PreEntryID element found is used.
					strCusCode = GetValue(m_Doc.SelectSingleNode("//PreEntryID"));
					break;
					#endregion

				case "IEPort":
					#region "5" 口岸
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("i_e_port"));
					break;
					#endregion

				case "ManualNo":
					#region "6" 备案号
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("manual_no"));
					break;
					
					#endregion

				case "ContrNo":
					#region "7" 合同协议号
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("contr_no"));
					break;
					
					#endregion

				case "IEDate":
					#region "8" 进出口日期
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("i_e_date"));
					break;
					
					#endregion

				case "TradeCo":
					#region "9" 经营单位代码
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("trade_co"));
					break;
					
					#endregion

				case "TradeName":
					#region "10" 经营单位名称
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("trade_name"));
					break;
					
					#endregion

				case "TrafMode":
					#region "11" 运输方式
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("traf_mode"));
					break;
					
					#endregion

				case "TrafName":
					#region "12" 运输名称
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("traf_name"));
					break;
					
					#endregion

				case "OwnerCode":
					#region "13" 货主代码
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("owner_code"));
					break;
					
					#endregion

				case "AgentCode":
					#region "15" 申报单位
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("agent_code"));
					break;
					
					#endregion

				// OwnName reads owner_name. The case order differs from the region numbering, but
				// each key maps to only one element.
				case "OwnName":
					#region "14" 货主单位
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("owner_name"));
					break;
					
					#endregion

				case "AgentName":
					#region "16" 申报单位名称
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("agent_name"));
					break;
					
					#endregion

				case "TradeMode":
					#region "17" 监管方式
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("trade_mode"));
					break;
					
					#endregion

				case "CutMode":
					#region "18" 征免性质
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("cut_mode"));
					break;
					
					#endregion

				case "InRatio":
					#region "19" 征税比例
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("in_ratio"));
					break;
					
					#endregion

				case "PayWay":
					#region "20" 结汇方式
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("pay_way"));
					break;
					
					#endregion

				case "TradeCountry":
					#region "21" 起抵国地
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("trade_country"));
					break;
					
					#endregion

				case "DistinatePort":
					#region "22" 装货、指运港
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("distinate_port"));
					break;
					
					#endregion

				case "DistrictCode":
					#region "23" 目的/货源地代码
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("district_code"));
					break;
					
					#endregion

				case "ApprNoE":
					#region "24" 批准文号
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("appr_no"));
					break;
					
					#endregion

				case "TransMode":
					#region "25" 成交方式
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("trans_mode"));
					break;
					
					#endregion

				case "FeeMark":
					#region "26" 运费
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("fee_mark"));
					break;
					
					#endregion

				case "InsurMark":
					#region "27" 保费
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("insur_mark"));
					break;
					
					#endregion

				case "OtherMark":
					#region "28" 杂费
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("other_mark"));
					break;
					
					#endregion

				// The three currency keys read three separate elements: fee_curr, insur_curr and
				// other_curr.
				case "FeeCurr":
					#region "29" 币制
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("fee_curr"));
					break;
					
					#endregion

				case "InsurCurr":
					#region "30" 币制
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("insur_curr"));
					break;
					
					#endregion

				case "OtherCurr":
					#region "31" 币制
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("other_curr"));
					break;
					
					#endregion

				case "PackNo":
					#region "32" 件数
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("pack_no"));
					break;
					
					#endregion

				case "WrapType":
					#region "33" 包装种类代码
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("wrap_type"));
					break;
					
					#endregion

				case "GrossWT":
					#region "34" 毛重
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("gross_wt"));
					break;
					
					#endregion

				case "NetWT":
					#region "35" 净重
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("net_wt"));
					break;
					
					#endregion
					
				// TradeModeCode reads the same trade_mode element as TradeMode, so both keys
				// return the same value.
				case "TradeModeCode":
					#region "36" 监管方式代码
					
					strCusCode = GetValue(xmlElemHead.SelectSingleNode("trade_mode"));
					break;
					
					#endregion

				default:
					// An unknown key returns "" through the parameterless overload, so a mistyped
					// key reads as an empty field instead of raising an error.
					return this.GetTxtValue();					
			}

			return strCusCode;
			
		}
		#endregion
		/// <summary>
		/// 初始化参数
		/// </summary>
		/// <param name="Para"></param>
		public void Init(IInitParameter Para)
		{
			// Must run before CheckValid(string). InnerCheckValid uses para for the parameter
			// manager and the log handler, and uses vp to fetch every rule.
			para = Para;
			vp = para.SystemService.GetUtilityHandler().GetValidationManager();
			// Resetting m_Doc makes GetTxtValue return "" until a message is loaded.
			m_Doc=null;
		}

		/// <summary>
		/// 获取组件ID
		/// </summary>
		public string ID
		{
			get
			{ 
				// Returns the same value as CheckerID.
				return CheckerID; 
			}
		}

		/// <summary>
		/// 异步调用接口
		/// </summary>
		/// <param name="RsverID">组件ID</param>
		/// <param name="Parameter">参数集</param>
		/// <param name="AsyCallBack">回调函数</param>
		public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack)
		{

		}

		/// <summary>
		/// 同步调用接口
		/// </summary>
		/// <param name="RsverID">组件ID</param>
		/// <param name="Parameter">参数集</param>
		/// <param name="LostFocus">是否失去焦点</param>
		/// <returns></returns>
		public object CUSDECIInvoke(string RsverID, object[] Parameter, bool LostFocus)
		{
			// The synchronous entry point does no work and returns null; the asynchronous overload
			// above is also empty.
			return null;
		}
	}
}
