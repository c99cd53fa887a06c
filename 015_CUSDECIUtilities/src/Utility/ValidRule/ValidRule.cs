/*
 * Validates single input fields of a declaration form. Each class owns one field, keyed by its
 * CheckerID, and reads that field's text through an ITxtValue handler passed to SetBindingTxt. A
 * check builds an error string of four-digit codes, joins several with '|', and exposes it through
 * ErrorString. Where a CheckResult delegate is registered with SetCheckResult, checks pass it
 * (true, "9999") or (false, codes) and return the same outcome as a bool. Classes that also
 * implement ICUSDECIUnit need Init first, because Init fetches the parameter manager whose
 * GetParameter lookups confirm a code exists in a reference table; a failed lookup is rethrown as
 * a CusdeciException with QUERY_FAILED. CheckCNo instead verifies its value locally with a
 * weighted mod-11 check digit.
 */
using System;
using com.obvolor.cusdeci.common.interfacedefination;

namespace com.obvolor.cusdeci.utility.validation.rule
{
    /// <summary>
    /// 商检委托代理人代码 
    /// </summary>
    public class CheckAgentCode : IValidatingRule, ICUSDECIUnit
    {

        #region 成员变量

        IValidatingRule m_Checker;

        ITxtValue m_TxtHandler;

        /// <summary>
        /// Last result of CheckValid: "9998" for an empty field, otherwise codes such as "0000" and
        /// "0002" joined by '|', or "" after a pass. It is null until the first check runs, so
        /// ErrorString returns null before then.
        /// </summary>
        string m_strError;

        /// <summary>
        /// Optional callback set by SetCheckResult. Every check in this class tests it for null
        /// before calling it, so validation also works with no listener attached.
        /// </summary>
        private CheckResult m_DelCheckResult;
        #endregion
        private IInitParameter m_Para;
        /// <summary>
        /// Parameter manager fetched in Init. CheckValid's reference lookup goes through it, so
        /// Init must run before CheckValid.
        /// </summary>
        private IParameterManager para;

        public CheckAgentCode()
        {
        }
        #region 创建检验器

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="Para"></param>
        public void Init(IInitParameter Para)
        {
            // m_Para is kept so that a failed lookup can later reach the log handler when the
            // exception is wrapped.
            this.m_Para = Para;
            para = Para.SystemService.GetBusinessHandler().GetParameterManager();
        }


        #endregion

        #region 成员方法
        /// <summary>
        /// Identifies this unit by the same key used to read and write its field, "AgentCode".
        /// </summary>
        public string ID
        {
            get { return CheckerID; }
        }

        /// <summary>
        /// 无返回参数
        /// </summary>
        /// <param name="RsverID"></param>
        /// <param name="Parameter"></param>
        /// <param name="AsyCallBack"></param>
        public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack)
        {
        }

        /// <summary>
        /// 有返回参数
        /// </summary>
        /// <param name="RsverID"></param>
        /// <param name="Parameter"></param>
        /// <param name="LostFocus"></param>
        /// <returns></returns>
        public object CUSDECIInvoke(string RsverID, object[] Parameter, bool LostFocus)
        {
            // Always null, so callers of the returning overload get no value from this validator;
            // validation runs only through CheckValid.
            return null;
        }


        public CheckResult GetCheckDelegate
        {
            get
            {
                return m_DelCheckResult;
            }
        }


        /// <summary>
        /// Must be called before CheckValid, which dereferences the handler without a null test;
        /// only BindingTxt's getter tolerates a missing handler.
        /// </summary>
        public void SetBindingTxt(ITxtValue Txt)
        {
            m_TxtHandler = Txt;
        }


        public bool CheckValid()
        {
            string s = m_TxtHandler.GetTxtValue(CheckerID);

            // An empty value fails at once with "9998" and skips both the format test and the
            // table lookup.
            if (s.Length == 0)
            {
                m_strError = "9998";
                if (m_DelCheckResult != null)
                    m_DelCheckResult(false, m_strError);
                return false;
            }

            // Reset here so codes from an earlier run do not carry over into the '|'-joined
            // result.
            m_strError = "";

            // Records format error "0000" unless the value has exactly 10 characters and matches
            // Constants.coderegex. The lookup still runs afterwards, so one value can collect both
            // codes: a 9-character code absent from the table yields "0000|0002".
            if ((s.Length != 10) || (!com.obvolor.cusdeci.common.datatype.Constants.coderegex.IsMatch(s)))
                m_strError = "0000";
            try
            {
                // Queries the COMPANY table for rows whose TRADE_CO equals the field value;
                // BindingTxt re-reads the same field that s holds.
                System.Data.DataSet queryDS = para.GetParameter("COMPANY", new string[] { "TRADE_CO" }, new string[] { this.BindingTxt });
                // With no matching row, "0002" is appended, preceded by '|' only when a format
                // error is already recorded.
                if (queryDS.Tables[0].Rows.Count == 0)
                {
                    if (m_strError.Length > 0)
                        m_strError += "|";
                    m_strError += "0002";
                }
            }
            catch (Exception e)
            {
                // Any failure inside the query block, including a result with no tables, is
                // wrapped as a CusdeciException carrying QUERY_FAILED and the log handler from the
                // Init parameter; the callback is not invoked on this path.
                throw new common.log.CusdeciException(common.log.ErrorCode.QUERY_FAILED, e.Message,m_Para.SystemService.GetUtilityHandler().GetLogHandler());
            }
            // With a callback, the outcome goes to it before returning: (true, "9999") on success
            // or (false, codes) on failure. Without one, only the bool is returned and the codes
            // stay in ErrorString.
            if (m_DelCheckResult != null)
            {
                if (m_strError.Length == 0)
                {
                    m_DelCheckResult(true, "9999");
                    return true;
                }
                else
                {
                    m_DelCheckResult(false, m_strError);
                    return false;
                }
            }
            return m_strError.Length == 0;
        }

        /// <summary>
        /// Always returns false and touches neither ErrorString nor the callback; only the
        /// parameterless overload validates this field.
        /// </summary>
        public bool CheckValid(string Txt)
        {
            return false;
        }

        /// <summary>
        /// Reads the bound field and gives "" when no handler is set. The setter writes back
        /// through the handler and needs SetBindingTxt first.
        /// </summary>
        public string BindingTxt
        {
            get
            {
                if (m_TxtHandler != null)
                    return m_TxtHandler.GetTxtValue(CheckerID);
                else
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
                return m_strError;
            }
        }


        public string CheckerID
        {
            get
            {
                return "AgentCode";
            }
        }


        public void SetChecker(IValidatingRule SubHandler)
        {
            m_Checker = SubHandler;
        }



        /// <summary>
        /// Passing null turns callback reporting off; checks then report only through their return
        /// value and ErrorString.
        /// </summary>
        public void SetCheckResult(CheckResult Result)
        {
            m_DelCheckResult = Result;
        }

        #endregion

    }


    /// <summary>
    /// 商检海关注册编码 
    /// </summary>
    public class CheckAgentName : IValidatingRule, ICUSDECIUnit
    {

        #region 成员变量

        IValidatingRule m_Checker;

        ITxtValue m_TxtHandler;

        string m_strError;

        private CheckResult m_DelCheckResult;
        #endregion
        private IInitParameter m_Para;
        private IParameterManager para;

        public CheckAgentName()
        {
        }
        #region 创建检验器

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="Para"></param>
        public void Init(IInitParameter Para)
        {
            this.m_Para = Para;
            // Stores the parameter manager as the other units do, though CheckValid in this class
            // makes no lookup.
            para = Para.SystemService.GetBusinessHandler().GetParameterManager();
        }


        #endregion

        #region 成员方法
        public string ID
        {
            get { return CheckerID; }
        }

        /// <summary>
        /// 无返回参数
        /// </summary>
        /// <param name="RsverID"></param>
        /// <param name="Parameter"></param>
        /// <param name="AsyCallBack"></param>
        public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack)
        {
        }

        /// <summary>
        /// 有返回参数
        /// </summary>
        /// <param name="RsverID"></param>
        /// <param name="Parameter"></param>
        /// <param name="LostFocus"></param>
        /// <returns></returns>
        public object CUSDECIInvoke(string RsverID, object[] Parameter, bool LostFocus)
        {
            // Always null; this unit yields no value when invoked.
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
        /// Checks only presence: an empty field gives "9998", and anything else passes. No lookup
        /// is made, so this path does not depend on Init.
        /// </summary>
        public bool CheckValid()
        {
            string s = m_TxtHandler.GetTxtValue(CheckerID);

            if (s.Length == 0)
            {
                m_strError = "9998";
                if (m_DelCheckResult != null)
                    m_DelCheckResult(false, m_strError);
                return false;
            }

            // No step after this reset adds an error, so a non-empty value always reaches the
            // success branch. With a callback registered, the callback receives (true, "9999") and
            // true is returned.
            m_strError = "";
            
            if (m_DelCheckResult != null)
            {
                if (m_strError.Length == 0)
                {
                    m_DelCheckResult(true, "9999");
                    return true;
                }
                else
                {
                    m_DelCheckResult(false, m_strError);
                    return false;
                }
            }
            return m_strError.Length == 0;
        }

        public bool CheckValid(string Txt)
        {
            // Always false, whatever Txt holds; ErrorString and the callback are left untouched.
            return false;
        }

        public string BindingTxt
        {
            get
            {
                if (m_TxtHandler != null)
                    return m_TxtHandler.GetTxtValue(CheckerID);
                else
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
                return m_strError;
            }
        }


        public string CheckerID
        {
            get
            {
                // Key used to read and write the field and returned as the unit's ID.
                return "AgentName";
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

        #endregion
    }




    /// <summary>
    /// 检验审批表编号E
    /// </summary>    
    public class CheckApprNoE : IValidatingRule
    {
        IValidatingRule m_Checker;

        ITxtValue m_TxtHandler;

        string m_strError;

        private CheckResult m_DelCheckResult;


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
        /// The field is optional here: an empty value or exactly 9 characters passes, and any other
        /// length sets "0000". For example, 8 characters fails. The content itself is not inspected
        /// and no lookup is made, so this class has and needs no Init.
        /// </summary>
        public bool CheckValid()
        {
            string s = m_TxtHandler.GetTxtValue(CheckerID);

            m_strError = "";

            if (s.Length != 9 && s.Length != 0)
                m_strError = "0000";

            if (m_DelCheckResult != null)
            {
                if (m_strError.Length == 0)
                {
                    m_DelCheckResult(true, "9999");
                    return true;
                }
                else
                {
                    m_DelCheckResult(false, m_strError);
                    return false;
                }
            }
            return m_strError.Length == 0;
        }


        /// <summary>
        /// Ignores Txt entirely. It always records "9998", reports (false, "9998") to a registered
        /// callback and returns false.
        /// </summary>
        public bool CheckValid(string Txt)
        {
            m_strError = "9998";
            if (m_DelCheckResult != null)
                m_DelCheckResult(false, m_strError);
            return false;
        }


        public string BindingTxt
        {
            get
            {
                if (m_TxtHandler != null)
                    return m_TxtHandler.GetTxtValue(CheckerID);
                else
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
                return m_strError;
            }
        }


        public string CheckerID
        {
            get
            {
                // Key under which the handler stores this field.
                return "ApprNoE";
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

    /// <summary>
    /// 获取证单类别代码
    /// </summary>
    public class CheckCertMarkCode : IValidatingRule, ICUSDECIUnit
    {
        #region 成员变量

        IValidatingRule m_Checker;
        ITxtValue m_TxtHandler;
        string m_strError;
        private CheckResult m_DelCheckResult;
        #endregion
        private IInitParameter m_Para;
        private IParameterManager para;

        #region 创建检验器

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="Para"></param>
        public void Init(IInitParameter Para)
        {
            this.m_Para = Para;
            // Caches the parameter manager that both CheckValid overloads use for the LICENSED
            // lookup.
            para = Para.SystemService.GetBusinessHandler().GetParameterManager();
        }


        #endregion

        #region 成员方法
        public string ID
        {
            get { return CheckerID; }
        }

        /// <summary>
        /// 无返回参数
        /// </summary>
        /// <param name="RsverID"></param>
        /// <param name="Parameter"></param>
        /// <param name="AsyCallBack"></param>
        public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack)
        {
        }

        /// <summary>
        /// 有返回参数
        /// </summary>
        /// <param name="RsverID"></param>
        /// <param name="Parameter"></param>
        /// <param name="LostFocus"></param>
        /// <returns></returns>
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
        /// Unlike CheckValid(string), an empty field passes here. It returns true without invoking
        /// the callback and leaves ErrorString as "".
        /// </summary>
        public bool CheckValid()
        {
            string s = m_TxtHandler.GetTxtValue(CheckerID);

            m_strError = "";

            if (s.Length == 0)
            {
                return true;
            }

            // The value must be one character matching coderegex, otherwise "0000" is recorded;
            // the lookup below runs regardless, so both codes can appear as "0000|0002".
            if ((s.Length != 1) || (!com.obvolor.cusdeci.common.datatype.Constants.coderegex.IsMatch(s)))
                m_strError = "0000";
            try
            {
                // Checks the LICENSED table for a row whose DOCU_CODE equals the field value.
                System.Data.DataSet queryDS = para.GetParameter("LICENSED", new string[] { "DOCU_CODE" }, new string[] { this.BindingTxt });
                if (queryDS.Tables[0].Rows.Count == 0)
                {
                    if (m_strError.Length > 0)
                        m_strError += "|";
                    m_strError += "0002";
                }
            }
            catch (Exception e)
            {
                throw new common.log.CusdeciException(common.log.ErrorCode.QUERY_FAILED, e.Message,m_Para.SystemService.GetUtilityHandler().GetLogHandler());
            }
            if (m_DelCheckResult != null)
            {
                if (m_strError.Length == 0)
                {
                    m_DelCheckResult(true, "9999");
                    return true;
                }
                else
                {
                    m_DelCheckResult(false, m_strError);
                    return false;
                }
            }
            return m_strError.Length == 0;
        }

        /// <summary>
        /// Validates a value passed in rather than the bound field. It applies the same rules as
        /// CheckValid, except that empty input fails with "9998" and is reported to the callback.
        /// </summary>
        public bool CheckValid(string Txt)
        {
            string s = Txt;

            m_strError = "";

            if (s.Length == 0)
            {
                m_strError = "9998";
                if (m_DelCheckResult != null)
                    m_DelCheckResult(false, m_strError);
                return false;
            }

            if ((s.Length != 1) || (!com.obvolor.cusdeci.common.datatype.Constants.coderegex.IsMatch(s)))
                m_strError = "0000";
            try
            {
                // Queries with Txt itself, so no bound field handler is needed, though Init still
                // is.
                System.Data.DataSet queryDS = para.GetParameter("LICENSED", new string[] { "DOCU_CODE" }, new string[] { s });
                if (queryDS.Tables[0].Rows.Count == 0)
                {
                    if (m_strError.Length > 0)
                        m_strError += "|";
                    m_strError += "0002";
                }
            }
            catch (Exception e)
            {
                throw new common.log.CusdeciException(common.log.ErrorCode.QUERY_FAILED, e.Message,m_Para.SystemService.GetUtilityHandler().GetLogHandler());
            }
            if (m_DelCheckResult != null)
            {
                if (m_strError.Length == 0)
                {
                    m_DelCheckResult(true, "9999");
                    return true;
                }
                else
                {
                    m_DelCheckResult(false, m_strError);
                    return false;
                }
            }
            return m_strError.Length == 0;
        }


        public string BindingTxt
        {
            get
            {
                if (m_TxtHandler != null)
                    return m_TxtHandler.GetTxtValue(CheckerID);
                else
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
                return m_strError;
            }
        }


        public string CheckerID
        {
            get
            {
                return "CertMarkCode";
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

        #endregion
    }

    /// <summary>
    /// 商检备案号 
    /// </summary>    
    public class CheckCNo : IValidatingRule
    {
        #region 成员变量

        IValidatingRule m_Checker;

        ITxtValue m_TxtHandler;

        /// <summary>
        /// Initialised to "", so ErrorString reads as empty rather than null before the first
        /// check.
        /// </summary>
        private string m_strError = "";

        private CheckResult m_DelCheckResult;
        #endregion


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
        /// The checks are ordered so each one may rely on the earlier ones. The length and
        /// check-digit position are settled before s[10] and Substring(10, 1) are read, which would
        /// throw on short input. Each of "9998", "0002", "0001" and "0003" ends the check at once
        /// after notifying the callback; the checksum step records "0004".
        /// </summary>
        public bool CheckValid()
        {
            // Reads through BindingTxt, so a missing handler yields "" and fails as empty with
            // "9998" instead of throwing.
            string s = this.BindingTxt;
            m_strError = "";
            // Surrounding spaces are dropped before any length test, so an 11-character code
            // padded with spaces still counts as 11.
            s = s.Trim();
            if (s.Length == 0)
            {
                m_strError = "9998";
                if (m_DelCheckResult != null)
                    m_DelCheckResult(false, m_strError);
                return false;
            }

            // A value that is too long gives "0002" and any other wrong length gives "0001": 12
            // characters leads to "0002", and 10 characters to "0001".
            if (s.Length > 11)
            {
                m_strError = "0002";
                if (m_DelCheckResult != null)
                    m_DelCheckResult(false, m_strError);
                return false;
            }

            if (s.Length != 11)
            {
                m_strError = "0001";
                if (m_DelCheckResult != null)
                    m_DelCheckResult(false, m_strError);
                return false;
            }

            // The 11th character is the check digit and must be 0–9, else "0003". This test also
            // guarantees that the Int32.Parse of that character below succeeds.
            if (s[10] > '9' || s[10] < '0')
            {
                m_strError += "0003";
                if (m_DelCheckResult != null)
                    m_DelCheckResult(false, m_strError);
                return false;
            }
            //处理BUG 1526 长度检验优于校验校验
            long check = 0;
            // Builds a weighted sum of the first ten characters, where the character at position i
            // is weighted by 2^i (1, 2, 4 … 512). For "0000000001" followed by a check digit, only
            // the last term is non-zero: 1 × 512 = 512.
            for (int i = 0; i <= 9; i++)
            {
                string sch = s.Substring(i, 1);
                // Letters are mapped through getCodeNumber. The sum is held in a long, and
                // Math.Pow is exact for these small powers of two.
                check += (getCodeNumber(sch) * ((long)Math.Pow((double)2, i)));
            }
            string s2 = "";
            s2 = s.Substring(10, 1);
            // The expected check digit is (sum mod 11) mod 10, so a remainder of 10 becomes 0.
            // Continuing the example, 512 mod 11 = 6 and 6 mod 10 = 6, so "00000000016" passes
            // while "00000000015" gets "0004".
            if (check % 11 % 10 != Int32.Parse(s2))
            {
                m_strError += "0004";
            }
            //处理Bug
            //商检备案号 录入不灵敏
            else if (s.ToUpper() != s)
            {
                // Reached only when the checksum matched. A value with any lowercase letter still
                // fails with "0004", since getCodeNumber's table lists only capitals.
                m_strError += "0004";
            }

            // Only the "0004" outcome arrives here with an error; every earlier failure has
            // already returned after notifying the callback.
            if (m_DelCheckResult != null)
            {
                if (m_strError.Length == 0)
                {
                    m_DelCheckResult(true, "9999");
                    return true;
                }
                else
                {
                    m_DelCheckResult(false, m_strError);
                    return false;
                }
            }
            return m_strError.Length == 0;
        }

        /// <summary>
        /// Returns the numeric value of one character for the checksum: a capital letter through
        /// the table below, a digit as itself, and any other character as -1, which changes the
        /// weighted sum. It expects a non-empty string; callers pass single characters from
        /// Substring.
        /// </summary>
        private int getCodeNumber(string s_strLetter)
        {
            switch (s_strLetter)
            {
                case "A":
                    return 10;
                case "B":
                    return 12;
                case "C":
                    return 13;
                case "D":
                    return 14;
                case "E":
                    return 15;
                case "F":
                    return 16;
                case "G":
                    return 17;
                case "H":
                    return 18;
                case "I":
                    return 19;
                case "J":
                    return 20;
                case "K":
                    return 21;
                case "L":
                    return 23;
                case "M":
                    return 24;
                case "N":
                    return 25;
                case "O":
                    return 26;
                case "P":
                    return 27;
                case "Q":
                    return 28;
                case "R":
                    return 29;
                case "S":
                    return 30;
                case "T":
                    return 31;
                case "U":
                    return 32;
                case "V":
                    return 34;
                case "W":
                    return 35;
                case "X":
                    return 36;
                case "Y":
                    return 37;
                case "Z":
                    return 38;
            }
            // Only the first character is inspected. Execution reaches this point for digits,
            // lowercase letters and symbols, none of which match a case above.
            if (s_strLetter[0] > '9' || s_strLetter[0] < '0')
            {
                return -1;
            }

            // Parses the digit, giving 0–9 for the one-character strings the checksum loops pass
            // in.
            return int.Parse(s_strLetter);
        }


        /// <summary>
        /// Uses the same rules, order and codes as CheckValid but on the passed value, with
        /// surrounding spaces trimmed. It reports only through the return value and ErrorString;
        /// the callback is not invoked on any path.
        /// </summary>
        public bool CheckValid(string Txt)
        {
            string s = Txt;
            s = s.Trim();
            m_strError = "";
            if (s.Length == 0)
            {
                m_strError = "9998";
                return false;
            }
            //处理BUG 1526 长度检验优于校验校验
            if (s.Length > 11)
            {
                m_strError = "0002";
                return false;
            }

            if (s.Length != 11)
            {
                m_strError = "0001";
                return false;
            }

            if (s[10] > '9' || s[10] < '0')
            {
                m_strError += "0003";
                return false;
            }
            //商检备案号算法为A=10,B=12,C=13,D=14,E=15,F=16,G=17,H=18,I=19,J=20,K=21,L=23,M=24,N=25, O=26,P=27,Q=28,R=29,S=30,T=31,U=32,V=34,W=35,X=36,Y=37,Z=38
            //  1.将字母及数位转换成数字；
            //　　 3.求出以上各相乘之积的总和；
            //　　 4.¬以总和被11除，得出一余数，复被10除，最后得出尾数（即为检验码）
            //用填报的备案号计算检验码和填报的检验码跟进行比较，如果不相等，提示警告信息。

            long check = 0;
            // Same weighted sum and mod-11/mod-10 comparison as CheckValid, so both overloads give
            // the same checksum result for the same 11-character value.
            for (int i = 0; i <= 9; i++)
            {
                string sch = s.Substring(i, 1);
                check += (getCodeNumber(sch) * ((long)Math.Pow((double)2, i)));
            }
            string s2 = "";
            s2 = s.Substring(10, 1);
            if (check % 11 % 10 != Int32.Parse(s2))
            {
                m_strError += "0004";
                return false;
            }
            //处理Bug
            //商检备案号 录入不灵敏
            else if (s.ToUpper() != s)
            {
                m_strError += "0004";
                return false;
            }
            return true;
        }


        public string BindingTxt
        {
            get
            {
                if (m_TxtHandler != null)
                    return m_TxtHandler.GetTxtValue(CheckerID);
                else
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
                return m_strError;
            }
        }


        public string CheckerID
        {
            get
            {
                return "CNo";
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






    /// <summary>
    /// 商检复合计量单位 
    /// </summary>
    public class CheckCodeS : IValidatingRule, ICUSDECIUnit
    {
        #region 成员变量

        IValidatingRule m_Checker;

        ITxtValue m_TxtHandler;

        string m_strError;

        private CheckResult m_DelCheckResult;
        #endregion
        private IInitParameter m_Para;
        private IParameterManager para;

        #region 创建检验器

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="Para"></param>
        public void Init(IInitParameter Para)
        {
            this.m_Para = Para;
            // Caches the parameter manager for the COMPLEX lookups in both CheckValid overloads.
            para = Para.SystemService.GetBusinessHandler().GetParameterManager();
        }


        #endregion

        #region 成员方法
        public string ID
        {
            get { return CheckerID; }
        }

        /// <summary>
        /// 无返回参数
        /// </summary>
        /// <param name="RsverID"></param>
        /// <param name="Parameter"></param>
        /// <param name="AsyCallBack"></param>
        public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack)
        {
        }

        /// <summary>
        /// 有返回参数
        /// </summary>
        /// <param name="RsverID"></param>
        /// <param name="Parameter"></param>
        /// <param name="LostFocus"></param>
        /// <returns></returns>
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
        /// Validates the pair formed by the "CodeT" field and this "CodeS" field, both read through
        /// the same handler. The pair passes only if some COMPLEX row has matching CODE_T and
        /// CODE_S. No format or empty test is applied here, so the outcome rests on the lookup
        /// alone.
        /// </summary>
        public bool CheckValid()
        {
            string sT = m_TxtHandler.GetTxtValue(CheckerID);            
            m_strError = "";            

            try
            {
                // Reads the "CodeT" field from the same ITxtValue, so the handler must serve both
                // keys.
                System.Data.DataSet queryDS = para.GetParameter("COMPLEX", new string[] { "CODE_T", "CODE_S" }, new string[] { m_TxtHandler.GetTxtValue("CodeT"), BindingTxt });
                if (queryDS.Tables[0].Rows.Count == 0)
                {
                    if (m_strError.Length > 0)
                        m_strError += "|";
                    m_strError += "0002";
                }
            }
            catch (Exception e)
            {
                throw new common.log.CusdeciException(common.log.ErrorCode.QUERY_FAILED, e.Message,m_Para.SystemService.GetUtilityHandler().GetLogHandler());
            }
            if (m_DelCheckResult != null)
            {
                if (m_strError.Length == 0)
                {
                    m_DelCheckResult(true, "9999");
                    return true;
                }
                else
                {
                    m_DelCheckResult(false, m_strError);
                    return false;
                }
            }
            return m_strError.Length == 0;
        }

        /// <summary>
        /// Txt carries both values as "first|second". Split with a count of 2 keeps any later '|'
        /// in the second part, so "12|AB|C" gives "12" and "AB|C". Input without '|' leaves a
        /// single element, and reading ss[1] then throws IndexOutOfRangeException.
        /// </summary>
        public bool CheckValid(string Txt)
        {
            string s = Txt;
            string[] ss = s.Split(new Char[] { '|' }, 2);
            string sT = ss[0], sS = ss[1];            
            m_strError = "";

            // The first part must match digitregex and, when non-empty, be exactly 2 characters;
            // otherwise "0000" is recorded and the lookup still runs.
            if ((sT.Length != 2 && sT.Length > 0) ||
                (!com.obvolor.cusdeci.common.datatype.Constants.digitregex.IsMatch(sT)))
                m_strError = "0000";
            try
            {
                // The second part is sent as CODE_T and the first part as CODE_S.
                System.Data.DataSet queryDS = para.GetParameter("COMPLEX", new string[] { "CODE_T", "CODE_S" }, new string[] { sS, sT });
                if (queryDS.Tables[0].Rows.Count == 0)
                {
                    if (m_strError.Length > 0)
                        m_strError += "|";
                    m_strError += "0002";
                }
            }
            catch (Exception e)
            {
                throw new common.log.CusdeciException(common.log.ErrorCode.QUERY_FAILED, e.Message,m_Para.SystemService.GetUtilityHandler().GetLogHandler());
            }
            if (m_DelCheckResult != null)
            {
                if (m_strError.Length == 0)
                {
                    m_DelCheckResult(true, "9999");
                    return true;
                }
                else
                {
                    m_DelCheckResult(false, m_strError);
                    return false;
                }
            }
            return m_strError.Length == 0;
        }



        public string BindingTxt
        {
            get
            {
                if (m_TxtHandler != null)
                    return m_TxtHandler.GetTxtValue(CheckerID);
                else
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
                return m_strError;
            }
        }


        public string CheckerID
        {
            get
            {
                return "CodeS";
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

        #endregion
    }







    /// <summary>
    /// 商检检验检疫类别 
    /// </summary>
    public class CheckCodeT : IValidatingRule, ICUSDECIUnit
    {
        #region 成员变量

        IValidatingRule m_Checker;

        ITxtValue m_TxtHandler;

        string m_strError;
        private CheckResult m_DelCheckResult;
        #endregion

        #region 创建检验器

        /// <summary>
        /// Both fields are set by Init. CheckValid needs para for the COMPLEX lookup, and m_Para's
        /// system service supplies the log handler used when a query fails.
        /// </summary>
        private IInitParameter m_Para;
        private IParameterManager para;
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="Para"></param>
        public void Init(IInitParameter Para)
        {
            this.m_Para = Para;
            para = Para.SystemService.GetBusinessHandler().GetParameterManager();
        }


        #endregion
        #region 成员方法
        public string ID
        {
            get { return CheckerID; }
        }

        /// <summary>
        /// 无返回参数
        /// </summary>
        /// <param name="RsverID"></param>
        /// <param name="Parameter"></param>
        /// <param name="AsyCallBack"></param>
        public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack)
        {
        }

        /// <summary>
        /// 有返回参数
        /// </summary>
        /// <param name="RsverID"></param>
        /// <param name="Parameter"></param>
        /// <param name="LostFocus"></param>
        /// <returns></returns>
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
        /// Checks the bound field: an empty value gives "9998", otherwise only table existence is
        /// tested, looking up COMPLEX by CODE_T. The 8-digit format rule is applied only in
        /// CheckValid(string).
        /// </summary>
        public bool CheckValid()
        {
            string s = m_TxtHandler.GetTxtValue(CheckerID);

            if (s.Length == 0)
            {
                m_strError = "9998";
                if (m_DelCheckResult != null)
                    m_DelCheckResult(false, m_strError);
                return false;
            }

            m_strError = "";
            try
            {
                System.Data.DataSet queryDS = para.GetParameter("COMPLEX", new string[] { "CODE_T" }, new string[] { this.BindingTxt });
                if (queryDS.Tables[0].Rows.Count == 0)
                {
                    if (m_strError.Length > 0)
                        m_strError += "|";
                    m_strError += "0002";
                }
            }
            catch (Exception e)
            {
                throw new common.log.CusdeciException(common.log.ErrorCode.QUERY_FAILED, e.Message,m_Para.SystemService.GetUtilityHandler().GetLogHandler());
            }
            if (m_DelCheckResult != null)
            {
                if (m_strError.Length == 0)
                {
                    m_DelCheckResult(true, "9999");
                    return true;
                }
                else
                {
                    m_DelCheckResult(false, m_strError);
                    return false;
                }
            }
            return m_strError.Length == 0;
        }

        /// <summary>
        /// Validates a passed value. Empty input gives "9998". Otherwise the value must have 8
        /// characters and match digitregex, else "0000", and "0002" is added when no COMPLEX row
        /// has that CODE_T; a 7-digit unknown code therefore gives "0000|0002".
        /// </summary>
        public bool CheckValid(string Txt)
        {
            string s = Txt;

            if (s.Length == 0)
            {
                m_strError = "9998";
                if (m_DelCheckResult != null)
                    m_DelCheckResult(false, m_strError);
                return false;
            }

            m_strError = "";

            if ((s.Length != 8) || (!com.obvolor.cusdeci.common.datatype.Constants.digitregex.IsMatch(s)))
                m_strError = "0000";
            try
            {
                // Looks up the passed value directly, so no bound field is needed here, only Init.
                System.Data.DataSet queryDS = para.GetParameter("COMPLEX", new string[] { "CODE_T" }, new string[] { s });
                if (queryDS.Tables[0].Rows.Count == 0)
                {
                    if (m_strError.Length > 0)
                        m_strError += "|";
                    m_strError += "0002";
                }
            }
            catch (Exception e)
            {
                throw new common.log.CusdeciException(common.log.ErrorCode.QUERY_FAILED, e.Message,m_Para.SystemService.GetUtilityHandler().GetLogHandler());
            }
            if (m_DelCheckResult != null)
            {
                if (m_strError.Length == 0)
                {
                    m_DelCheckResult(true, "9999");
                    return true;
                }
                else
                {
                    m_DelCheckResult(false, m_strError);
                    return false;
                }
            }
            return m_strError.Length == 0;
        }



        public string BindingTxt
        {
            get
            {
                if (m_TxtHandler != null)
                    return m_TxtHandler.GetTxtValue(CheckerID);
                else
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
                return m_strError;
            }
        }


        public string CheckerID
        {
            get
            {
                // Key of this field; CheckCodeS also reads the same key to pair its value with
                // this one.
                return "CodeT";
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

        #endregion
    }

}
