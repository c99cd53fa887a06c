namespace com.obvolor.cusdeci.utility.validation.rule
{
    using com.obvolor.cusdeci.common;
    using com.obvolor.cusdeci.common.interfacedefination;
    using com.obvolor.cusdeci.common.log;
    using System;
    using System.Collections;
    using System.Data;
    using System.Xml;

    /// <summary>
    /// Works out which license codes a declaration's items need. The result holds one prompt:
    /// either missing fields, or "no license needed", or an ordering message followed by one line
    /// per license code and its name.
    /// </summary>
    public class CheckLicense : ICheckSpecial, IValidatingRule, ICUSDECIUnit
    {
        private IValidatingRule m_Checker = null;
        private CheckResult m_DelCheckResult = null;
        private ITxtValue m_TxtHandler = null;
        private string m_strError;
        private IParameterManager para;
        private IInitParameter m_Para;

        /// <summary>
        /// Init must run before Check, because Check uses para and m_Para.
        /// </summary>
        public void Init(IInitParameter Para)
        {
            m_Para = Para;
            para = Para.SystemService.GetBusinessHandler().GetParameterManager();
        }

        public string ID
        {
            get
            {
                return CheckerID;
            }
        }

        public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack)
        {
        }


        public object CUSDECIInvoke(string RsverID, object[] Parameter, bool LostFocus)
        {
            return null;
        }

        public CheckResult GetCheckDelegate
        {
            get
            {
                return m_DelCheckResult;
            }
        }

        public void SetBindingTxt(ITxtValue Txt)
        {
            m_TxtHandler = Txt;
        }

        /// <summary>
        /// Neither overload checks anything: with no text it always reports invalid, and with text
        /// it always reports valid. The real check is Check(XmlDocument).
        /// </summary>
        public bool CheckValid()
        {
            return false;
        }

        public bool CheckValid(string Txt)
        {
            return true;
        }

        public ArrayList Check(XmlDocument xmlDoc)
        {
            ArrayList prmpt = new ArrayList();
            try
            {
                //根元素
                DataSet ds = null;
                XmlElement xmlElemRoot = xmlDoc.DocumentElement;
                //根元素下的第一个元素
                XmlElement xmlElemHead = (XmlElement)xmlElemRoot.SelectSingleNode("TableHead");
                XmlElement xmlElemLists = (XmlElement)xmlElemRoot.SelectSingleNode("TableLists");
                XmlElement xmlContainers = (XmlElement)xmlElemRoot.SelectSingleNode("ContainerLists");
                XmlElement xmlCertMarks = (XmlElement)xmlElemRoot.SelectSingleNode("CertMarkLists");
                // ListCount must be at least the number of TableList elements, or strCodeT is
                // indexed past its end.
                string[] strCodeT = new string[int.Parse(xmlElemLists.GetAttribute("ListCount"))];
                // Every node looked up here must exist. A missing one raises a null reference,
                // which the catch wraps in a CusdeciException.
                XmlElement xmlElem = (XmlElement)xmlElemHead.SelectSingleNode("ie_flag");
                string strIEFlag = xmlElem.InnerText;
                bool bIsNotNull = false;
                xmlElem = (XmlElement)xmlElemHead.SelectSingleNode("district_code");
                string strDistrict = xmlElem.InnerText;
                // An empty district, trade mode or code_t all lead to the same single prompt and
                // an early return.
                if (strDistrict.Length == 0)
                {
                    bIsNotNull = true;
                }
                xmlElem = (XmlElement)xmlElemHead.SelectSingleNode("trade_mode");
                string strTradeMode = xmlElem.InnerText;
                if (strTradeMode.Length == 0)
                {
                    bIsNotNull = true;
                }
                xmlElem = (XmlElement)xmlElemHead.SelectSingleNode("trade_co");
                string strTradeCo = xmlElem.InnerText;
                xmlElem = (XmlElement)xmlElemHead.SelectSingleNode("trade_country");
                string strCountry = xmlElem.InnerText;
                //面对每一个表体，看表体是否是许可证范围内的
                int i = 0;
                //表体顺序统计

                XmlNodeList nodeListTable = xmlElemLists.SelectNodes("TableList");
                foreach (XmlElement xmlElemList in nodeListTable)
                {
                    xmlElem = (XmlElement)xmlElemList.SelectSingleNode("code_t");
                    strCodeT[i] = xmlElem.InnerText;
                    if (strCodeT[i].Length == 0)
                    {
                        bIsNotNull = true;
                    }
                    i++;
                }
                if (bIsNotNull)
                {
                    prmpt.Add("地区代码、监管方式、各表体商品编号不能为空！\n");
                    return prmpt;
                }
                bool bDistrictN = true;
                //获取地区信息
                string strDistrictName = "";
                ds = para.GetParameter("DISTRICT", new string[] { "DISTRICT_C" }, new string[] { strDistrict });
                // The district must exist in DISTRICT, or Rows[0] throws. Only status "1"
                // restricts TRADE_MO by DISTRICT_T. Any other status queries with an empty
                // DISTRICT_T.
                string strStatus = ds.Tables[0].Rows[0][2].ToString();
                if (strStatus.Equals("1"))
                {
                    ds = para.GetParameter("TRADE_MO", new string[] { "TRADE_MODE", "DISTRICT_T" }, new string[] { strTradeMode, strStatus });

                }
                else
                {
                    ds = para.GetParameter("TRADE_MO", new string[] { "TRADE_MODE", "DISTRICT_T" }, new string[] { strTradeMode, "" });

                }
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The chosen column's text is treated as a set of single-character codes
                    // allowed for this trade mode. Odd flags read column 2, even flags read column
                    // 1.
                    if (int.Parse(strIEFlag) % 2 != 0)//偶数为出口否则为进口
                    {
                        strDistrictName = ds.Tables[0].Rows[0][2].ToString();
                    }
                    else
                    {
                        strDistrictName = ds.Tables[0].Rows[0][1].ToString();
                    }
                }
                // An empty code set for the trade mode ends the check before any item is looked
                // up.
                if (bDistrictN && strDistrictName.Length == 0)
                {
                    prmpt.Add("不需要许可证\n");
                    return prmpt;
                }
                //获取所有表体和许可证信息
                i = 0;

                string strCodeS;
                string strUse;
                string strTab = "";
                string strRow = "";//一个表体
                string strTabs = "";//所有表体
                foreach (XmlElement xmlElemList in nodeListTable)
                {
                    xmlElem = (XmlElement)xmlElemList.SelectSingleNode("code_t");
                    strCodeT[i] = xmlElem.InnerText;
                    xmlElem = (XmlElement)xmlElemList.SelectSingleNode("code_s");
                    strCodeS = xmlElem.InnerText;
                    xmlElem = (XmlElement)xmlElemList.SelectSingleNode("use_to");
                    strUse = xmlElem.InnerText;
                    // Clearing use_to on even flags stops the AREA_PRE use column (12) from being
                    // compared.
                    if (int.Parse(strIEFlag) % 2 == 0)
                    {//偶数为出口否则为进口
                        strUse = "";
                    }
                    // With code_s both codes must match. Without it only CODE_T is used, and the
                    // first row returned is taken.
                    if (strCodeS.Length > 0)
                    {
                        ds = para.GetParameter("COMPLEX", new string[] { "CODE_T", "CODE_S" }, new string[] { strCodeT[i], strCodeS });
                    }
                    else
                    {
                        ds = para.GetParameter("COMPLEX", new string[] { "CODE_T" }, new string[] { strCodeT[i] });
                    }
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        strTab = ds.Tables[0].Rows[0][2].ToString();//统计所有的许可证类型
                        if (bDistrictN)
                        {
                            string tmpStr = "";
                            // Keeps the item's codes that also occur in the trade-mode set, in the
                            // item's order. Example: item "ABO" with set "BO" gives "BO".
                            foreach (char ch in strTab)
                            {
                                foreach (char chDis in strDistrictName)
                                {
                                    if (ch.Equals(chDis))
                                    {
                                        tmpStr += ch.ToString();
                                        break;
                                    }
                                }
                            }
                            strTab = tmpStr;
                            // The rows are scanned in their returned order, and the first row that
                            // passes every test is used.
                            ds = para.GetParameter("AREA_PRE");
                            foreach (char ch in strTab)
                            {
                                string strPrev = ch.ToString();
                                int j = -1;
                                for (int cur = 0; cur < ds.Tables[0].Rows.Count; cur++)
                                {
                                    bool bOK = true;
                                    // Columns used: 11 is the trade mode, 3 the code, 6 and 7 the
                                    // code_t bounds, 4 and 5 the code_s bounds, and 12 the use. An
                                    // empty bound is open. Bounds are compared as strings, so "9"
                                    // sorts after "10".
                                    if (!ds.Tables[0].Rows[cur][11].ToString().Equals(strTradeMode) || !ds.Tables[0].Rows[cur][3].ToString().Equals(ch.ToString()))
                                    {
                                        bOK = false;
                                    }
                                    if (ds.Tables[0].Rows[cur][6].ToString().Length > 0 && ds.Tables[0].Rows[cur][6].ToString().CompareTo(strCodeT[i]) > 0)
                                    {
                                        bOK = false;
                                    }
                                    if (ds.Tables[0].Rows[cur][7].ToString().Length > 0 && ds.Tables[0].Rows[cur][7].ToString().CompareTo(strCodeT[i]) < 0)
                                    {
                                        bOK = false;
                                    }
                                    if (ds.Tables[0].Rows[cur][4].ToString().Length > 0 && ds.Tables[0].Rows[cur][4].ToString().CompareTo(strCodeS) > 0)
                                    {
                                        bOK = false;
                                    }
                                    if (ds.Tables[0].Rows[cur][5].ToString().Length > 0 && ds.Tables[0].Rows[cur][5].ToString().CompareTo(strCodeS) < 0)
                                    {
                                        bOK = false;
                                    }
                                    if (strUse.Length > 0 && !ds.Tables[0].Rows[cur][12].ToString().Equals(strUse))
                                    {
                                        bOK = false;
                                    }
                                    if (bOK)
                                    {
                                        j = cur;
                                        break;
                                    }
                                }
                                // A matching row replaces the code with that row's column 2. With
                                // no match, the code itself is kept.
                                if (j != -1)//找到符合的
                                {
                                    strPrev = ds.Tables[0].Rows[j][2].ToString();
                                }
                                if (strPrev.Length > 0)
                                {
                                    bool bA = false;
                                    // "S" counts only when SPECIALC has no row for this item and
                                    // trade_co. "O" counts only on odd flags. "G" counts only on
                                    // even flags when QUATA has a row for the country. Any other
                                    // code always counts.
                                    if (strPrev.Equals("S"))
                                    {
                                        DataSet dsSpecial = para.GetParameter("SPECIALC", new string[] { "CODE_T", "CODE_S", "TRADE_CO" }, new string[] { strCodeT[i], strCodeS, strTradeCo });
                                        if (dsSpecial.Tables[0].Rows.Count == 0)
                                        {
                                            bA = true;
                                        }
                                    }
                                    else if (strPrev.Equals("O") && int.Parse(strIEFlag) % 2 != 0)
                                    {//偶数为出口否则为进口
                                        bA = true;
                                    }
                                    else if (strPrev.Equals("G") && int.Parse(strIEFlag) % 2 == 0)
                                    {//偶数为出口否则为进口
                                        DataSet dsQuota = para.GetParameter("QUATA", new string[] { "COUNTRY_CO", "CODE_T", "CODE_S" }, new string[] { strCountry, strCodeT[i], strCodeS });
                                        if (dsQuota.Tables[0].Rows.Count > 0)
                                        {
                                            bA = true;
                                        }
                                    }
                                    else
                                    {
                                        bA = true;
                                    }
                                    if (bA)//加入
                                    {
                                        // Removing first and then appending keeps each code once
                                        // in strRow and moves it to the end. Example: "AB" plus
                                        // "A" gives "BA".
                                        strRow = strRow.Replace(strPrev, "");
                                        strRow += strPrev;
                                    }
                                }

                                if (int.Parse(strIEFlag) % 2 == 0 && strCodeT[i].CompareTo("72000000") >= 0 && strCodeT[i].CompareTo("74000000") <= 0 && strCountry.Equals("502"))
                                {
                                    strPrev = "4";
                                    foreach (char chTab in strRow)
                                    {
                                        if (chTab == strPrev[0])
                                        {
                                            strRow += strPrev;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Every item adds one segment, even an empty one, so segment j is item j+1.
                    // Example: "AB|O|" splits into "AB", "O" and a trailing "".
                    strTabs = strTabs + strRow + "|";
                    strRow = "";
                    i++;
                }
                //消除重复并检查法检商品是否都排在前面
                string strErrMsg = "";
                string[] strTabArr = strTabs.Split('|');//表体分割
                strTabs = string.Empty;
                bool Checked = false;
                bool IsNotOrdered = false;
                ArrayList checkedList = new ArrayList();
                for (int j = 0; j < strTabArr.Length; j++)
                {
                    string strGroup = strTabArr[j];
                    // Items whose codes include A or B, in either case, must all come before the
                    // others. Any such item found after one without is listed by its 1-based
                    // number.
                    if (strGroup.ToUpper().IndexOf("A") >= 0 || strGroup.ToUpper().IndexOf("B") >= 0)
                    {
                        if (Checked)
                        {
                            IsNotOrdered = true;
                            checkedList.Add(j + 1);
                        }

                    }
                    else
                    {
                        Checked = true;
                    }
                    // Merges all segments into one string of distinct codes, where a repeated code
                    // moves to the end. Example: "AB" then "BO" gives "ABO".
                    foreach (char ch in strGroup)
                    {
                        strTabs = strTabs.Replace(ch.ToString(), "");
                    }
                    strTabs += strGroup;
                }
                if (IsNotOrdered)
                {
                    strErrMsg = "根据通关单联网核查的要求，报关单表体中法检商品必须全部排在非法检商品之前\n";
                    strErrMsg += "第";
                    foreach (int item in checkedList)
                    {
                        strErrMsg += item + " ";
                    }
                    strErrMsg += "项必须排在表头最前\n";
                }
                // This is reached only when no item has any code, so no item held A or B and no
                // ordering message is dropped.
                if (strTabs.Length == 0)
                {//都是不要许可证
                    prmpt.Add("不需要许可证\n");
                    return prmpt;
                }
                //查询许可证类别名称
                foreach (char ch in strTabs)
                {
                    // Codes with no LICENSED row are left out of the message.
                    ds = para.GetParameter("LICENSED", new string[] { "DOCU_CODE" }, new string[] { ch.ToString() });
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        strErrMsg = strErrMsg + ch.ToString() + " " + ds.Tables[0].Rows[0][1] + "\n";
                    }
                }
                prmpt.Add(strErrMsg);
            }
            catch (CusdeciException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                // Any other failure, such as a bad ListCount or ie_flag number, or a missing node
                // or parameter row, is rethrown as GENERAL_REPLY_QUERY_LICENSE.
                throw new CusdeciException(ErrorCode.GENERAL_REPLY_QUERY_LICENSE, e.Message, m_Para.SystemService.GetUtilityHandler().GetLogHandler());
            }
            return prmpt;
        }

        public string BindingTxt
        {
            get
            {
                if (m_TxtHandler != null)
                {
                    return m_TxtHandler.GetTxtValue(CheckerID);
                }
                return "";
            }

            // Unlike the getter, the setter needs SetBindingTxt to have been called first.
            set
            {
                m_TxtHandler.SetTxtValue(CheckerID, value);
            }
        }

        public string ErrorString
        {
            get
            {
                return "";
            }
        }

        public string CheckerID
        {
            get
            {
                // This fixed ID is also what ID returns and the key passed to ITxtValue.
                return "CheckLicense";
                
            }
        }

        public void SetChecker(IValidatingRule SubHandler)
        {
            m_Checker = SubHandler;
        }

        public void SetCheckResult(CheckResult Result)
        {
            m_DelCheckResult = Result;
        }

    }
}
