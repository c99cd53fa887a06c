/*
 * Validates a trade-total field keyed "TradeTotal" by pattern alone: no parameter table is
 * consulted, so no Init step is needed, only a bound text handler for the parameterless check. An
 * empty value yields the required code; otherwise the value must match Constants.real14_5Zregex or
 * the format code is recorded. The result is kept in ErrorString and passed to an optional
 * CheckResult callback.
 */
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.log;
using com.obvolor.cusdeci.common.datatype;

namespace com.obvolor.cusdeci.utility.validation.rule
{
    public class CheckTradeTotal : IValidatingRule
    {
        private IValidatingRule m_Checker = null;
        private ITxtValue m_TxtHandler = null;
        private string m_strError;
        private CheckResult m_DelCheckResult = null;
        public CheckResult GetCheckDelegate
        {
            get
            {
                return this.m_DelCheckResult;
            }
        }

        public void SetBindingTxt(ITxtValue Txt)
        {
            m_TxtHandler = Txt;
        }
        /// <summary>
        /// Reads from the bound handler, so SetBindingTxt must come first; CheckValid(string)
        /// applies identical steps to a supplied value.
        /// </summary>
        public bool CheckValid()
        {
            string sAddWare = m_TxtHandler.GetTxtValue(CheckerID);
            // Empty input returns early with the required code and never reaches the pattern test.
            if (sAddWare.Length == 0)
            {
                m_strError = "9998";// 必填项目
                if (m_DelCheckResult != null)
                {
                    m_DelCheckResult(false, m_strError);
                }

                return false;
            }

            // Cleared before the pattern test so a value that passes leaves ErrorString empty,
            // even after an earlier failing call.
            m_strError = "";
            if (!Constants.real14_5Zregex.IsMatch(sAddWare))
            {
                m_strError = "0000"; //格式不正确
            }

            // Only one code can be set here, so a failure reports "0000" alone, while a match
            // reports "9999" through the callback and returns true.
            if (m_DelCheckResult != null)
            {
                if (m_strError.Length == 0)
                {
                    m_DelCheckResult(true, "9999");// 验证合格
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
            string sAddWare = Txt;
            if (sAddWare.Length == 0)
            {
                m_strError = "9998";// 必填项目
                if (m_DelCheckResult != null)
                {
                    m_DelCheckResult(false, m_strError);
                }

                return false;
            }

            m_strError = "";
            if (!Constants.real14_5Zregex.IsMatch(sAddWare))
            {
                m_strError = "0000"; //格式不正确
            }

            if (m_DelCheckResult != null)
            {
                if (m_strError.Length == 0)
                {
                    m_DelCheckResult(true, "9999");// 验证合格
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
        /// The getter returns an empty string when no handler is bound; the setter writes straight
        /// to the handler and needs one.
        /// </summary>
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
                return m_strError;
            }
        }
        public string CheckerID
        {
            get
            {
                return "TradeTotal";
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
