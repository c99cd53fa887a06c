namespace com.obvolor.cusdeci.utility.validation.rule
{
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using System.Data;
    using System.Xml;
    using com.obvolor.cusdeci.common.interfacedefination;
    using com.obvolor.cusdeci.common;
    using com.obvolor.cusdeci.common.log;

   /// <summary>
   /// Runs table-driven logic rules over a whole declaration document through Check(XmlDocument).
   /// The per-field entry points return fixed values. All working state lives in instance fields,
   /// so one instance must not run two checks at the same time.
   /// </summary>
   public class CheckLogical :ICheckSpecial, IValidatingRule, ICUSDECIUnit
    {
        private DataSet ds = null;
        private ArrayList ErrHead = new ArrayList();
        private ArrayList ErrList = new ArrayList();
        private ArrayList Err = new ArrayList();
        private XmlElement xmlElemRoot;
        private XmlElement xmlElemHead;
        private XmlElement xmlContainers;
        private XmlElement xmlCertMarks;
        private XmlElement xmlElemLists;
        private XmlElement xmlElem;
        private XmlElement xmlElemList;
        private IValidatingRule m_Checker = null;
        private CheckResult m_DelCheckResult = null;
        private ITxtValue m_TxtHandler = null;
        private string m_strError;
        private IParameterManager para;
        private IInitParameter m_Para;
        private bool IsList = true;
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

        public bool CheckValid()
        {
            return false;
        }

        public bool CheckValid(string Txt)
        {
            return true;
        }


        /// <summary>
        /// Conditions within a rule are joined with AND. The first two characters and the last
        /// character of the string are stripped, and the rest is split on "}{". Every group is
        /// evaluated with no short-circuit, so any term can set IsList. An empty string passes.
        /// </summary>
        private bool SubCheck(string str)
        {
            if (str.Length == 0)
            {
                return true;
            }
            // '@' is used as the temporary separator, so condition text must not contain '@'.
            string[] and = str.Substring(1).Replace("}{", "@").Split(new char[] { '@' });
            and[0] = and[0].Substring(1);
            and[and.Length - 1] = and[and.Length - 1].Substring(0, and[and.Length - 1].Length - 1);
            bool bOK = true;
            foreach (string str2 in and)
            {
                if (!this.miniCheck(str2))
                {
                    bOK = false;
                }
            }
            return bOK;
        }

        /// <summary>
        /// Alternatives are joined with OR. The first and last characters are stripped and the rest
        /// is split on "][". At least one term must be true; an empty string passes.
        /// </summary>
        private bool miniCheck(string str)
        {
            if (str.Length == 0)
            {
                return true;
            }
            string[] and = str.Replace("][", "@").Split(new char[] { '@' });
            and[0] = and[0].Substring(1);
            and[and.Length - 1] = and[and.Length - 1].Substring(0, and[and.Length - 1].Length - 1);
            bool result = false;
            foreach (string str2 in and)
            {
                if (this.makeCon(str2))
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// A term has at least eight ';'-separated fields: element, mode, left, right, rule, not,
        /// min, max. Fewer fields throws. Empty left or right counts as 0.
        /// </summary>
        private bool makeCon(string str)
        {
            if (str.Length == 0)
            {
                return true;
            }
            bool result = true;
            string str2 = str;
            string[] strTemp = str2.Split(new char[] { ';' }, 9);
            // The element name is lowercased, so it only matches lowercase XML element names.
            string strType = strTemp[0].ToLower();
            string strStart = strTemp[1];
            int iLeft = 0;
            if (strTemp[2].Length > 0)
            {
                iLeft = int.Parse(strTemp[2]);
            }
            int iRight = 0;
            if (strTemp[3].Length > 0)
            {
                iRight = int.Parse(strTemp[3]);
            }
            string strRule = strTemp[4];
            string strNot = strTemp[5];
            string strMin = strTemp[6];
            string strMax = strTemp[7];
            string cmpStr = "";
            xmlElem = null;
            // code_ts is the first six characters of code_t followed by code_s. If code_t is
            // empty, the value is empty.
            if (strType.Equals("code_ts"))
            {
                xmlElem = (XmlElement)xmlElemList.SelectSingleNode("code_t");
                if (xmlElem.InnerText.Length == 0)
                {
                    cmpStr = "";
                }
                else
                {
                    cmpStr = xmlElem.InnerText;
                    xmlElem = (XmlElement)xmlElemList.SelectSingleNode("code_s");
                    if (xmlElem.InnerText.Length > 0)
                    {
                        cmpStr = cmpStr.Substring(0, 6) + xmlElem.InnerText;
                    }
                }
            }
            else
            {
                // The head is searched first, then the current list item. A field found only in
                // the list marks the rule as per-item. A field found in neither makes the term
                // true, even when the not flag is set.
                xmlElem = (XmlElement)xmlElemHead.SelectSingleNode(strType);
                if (xmlElem == null)
                {
                    xmlElem = (XmlElement)xmlElemList.SelectSingleNode(strType);
                    if (xmlElem != null)
                    {
                        cmpStr = xmlElem.InnerText;
                        IsList = true;
                    }
                    else
                    {
                        return true;
                    }
                }
                cmpStr = xmlElem.InnerText;
            }
            switch (strStart)
            {
                case "0":
                    //什么都不用做
                    break;
                case "1":
                    //从left到right截取
                    if (cmpStr.Length >= iRight && cmpStr.Length >= iLeft)
                    {
                        cmpStr = cmpStr.Substring(iLeft - 1, iRight - iLeft + 1);
                    }
                    else
                    {
                        cmpStr = "";
                    }
                    break;
                case "2":
                    //截取left位置的一个字符
                    if (cmpStr.Length >= iLeft)
                    {
                        cmpStr = cmpStr.Substring(iLeft - 1, 1);
                    }
                    else
                    {
                        cmpStr = "";
                    }
                    break;
                default:
                    //缺省状态
                    break;
            }
            try
            {
                if (strRule.Equals("0"))
                {
                    // Rule "0" is a range check: numeric when both sides parse, otherwise a string
                    // comparison. An empty value fails.
                    if (cmpStr.Length > 0)
                    {
                        try
                        {
                            result = double.Parse(cmpStr) >= double.Parse(strMin) && double.Parse(cmpStr) <= double.Parse(strMax);
                        }
                        catch
                        {
                            result = cmpStr.CompareTo(strMin) >= 0 && cmpStr.CompareTo(strMax) <= 0;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
                // Rule "1" tests equality with min. Any other rule leaves the term true.
                if (strRule.Equals("1"))
                {
                    result = cmpStr == strMin;
                }
            }
            catch
            {
                result = false;
            }
            // Inversion also applies to a false result caused by an empty value or a parse
            // failure.
            if (strNot.Equals("1"))
            {
                result = !result;
            }
            return result;
        }

        //检查逻辑
        public ArrayList Check(XmlDocument xmlDoc)
        {
            try
            {
                // The lists are reset so the same instance can be reused for the next document.
                ErrHead = new ArrayList();
                ErrList = new ArrayList();
                Err = new ArrayList();
                xmlElemRoot = xmlDoc.DocumentElement;
                xmlElemHead = (XmlElement)xmlElemRoot.SelectSingleNode("TableHead");

                xmlElemLists = (XmlElement)xmlElemRoot.SelectSingleNode("TableLists");
                int intListCount = int.Parse(xmlElemLists.GetAttribute("ListCount"));

                xmlContainers = (XmlElement)xmlElemRoot.SelectSingleNode("ContainerLists");
                xmlCertMarks = (XmlElement)xmlElemRoot.SelectSingleNode("CertMarkLists");

                //是进口还是出口
                xmlElem = (XmlElement)xmlElemHead.SelectSingleNode("ie_flag");
                string strIEFlag = xmlElem.InnerText;

                // This appends an i_e_flag element to the caller's document on every call. An even
                // ie_flag gives "E" and an odd one gives "I".
                xmlElem = xmlDoc.CreateElement("i_e_flag");
                xmlElemHead.AppendChild(xmlElem);

                if (int.Parse(strIEFlag) % 2 == 0)
                {
                    xmlElem.InnerText = "E";
                }
                else
                {
                    xmlElem.InnerText = "I";
                }

                ds = para.GetParameter("condition_check_string");
                // Each rule takes four consecutive parameter rows. Row 0 holds the ID (column 2)
                // and the condition (column 4); row 2 holds the error condition. Leftover rows
                // beyond a multiple of four are ignored.
                int iRecordNum = ds.Tables[0].Rows.Count / 4;

                for (int i = 0; i < iRecordNum; i++)
                {
                    int iStart = i * 4;
                    // IsList is reset per rule but not per item, so once a list field has been
                    // touched it stays true for the rest of that rule.
                    IsList = false;
                    int k = 1;
                    XmlNodeList nodeListTable = null;
                    // If there are no TableList items, no rule runs at all, including head-only
                    // rules.
                    nodeListTable = xmlElemLists.SelectNodes("TableList");
                    foreach (XmlElement xmlElemList in nodeListTable)
                    {
                        this.xmlElemList = xmlElemList;
                        string strIf = ds.Tables[0].Rows[iStart][4].ToString();
                        string strErrCode = ds.Tables[0].Rows[iStart + 2][4].ToString();
                        // A rule reports when its condition holds and its error condition does
                        // not.
                        if (SubCheck(strIf) && !SubCheck(strErrCode))
                        {
                            if (IsList)
                            {
                                // The item index k is 1-based and is appended to the ID. For
                                // example, "A012" with k=3 gives "A0123".
                                ErrList.Add(ds.Tables[0].Rows[iStart][2].ToString() + k);
                            }
                            else
                            {
                                ErrHead.Add(ds.Tables[0].Rows[iStart][2].ToString());
                            }
                        }

                        // A rule that read only head fields is evaluated once, against the first
                        // item.
                        if (!IsList)
                        {
                            break;
                        }
                        k++;
                    }
                }


                foreach (string s in ErrHead)
                {
                    ds = para.GetParameter("condition_check", new string[] { "ID" }, new string[] { s });
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        ListViewItem viewItem = new ListViewItem(new string[] { "表头", s, ds.Tables[0].Rows[0][1].ToString() });
                        Err.Add(viewItem);
                    }
                }


                foreach (string s in ErrList)
                {
                    // List IDs are assumed to be four characters long. The remainder of the string
                    // is the item number.
                    ds = para.GetParameter("condition_check", new string[] { "ID" }, new string[] { s.Substring(0, 4) });
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        ListViewItem viewItem = new ListViewItem(new string[] { "表体-" + s.Substring(4), s.Substring(0, 4), ds.Tables[0].Rows[0][1].ToString() });
                        Err.Add(viewItem);
                    }
                }
            }
            catch (CusdeciException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw new CusdeciException(ErrorCode.CHECK_LOGICAL_ERROR, e.Message, m_Para.SystemService.GetUtilityHandler().GetLogHandler());
            }
            return Err;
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
                return "CheckLogical";
                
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
