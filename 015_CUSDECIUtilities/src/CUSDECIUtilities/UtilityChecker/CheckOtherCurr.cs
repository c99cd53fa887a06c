/*
 * Validates the optional field keyed "OtherCurr" in a bound text source. An empty value passes. A
 * non-empty value must be three characters, must match Constants.digitregex, and must exist as
 * CURR_CODE in the CURR parameter table. Init supplies the parameter manager used for the lookup
 * and SetBindingTxt supplies the text source, so both must run before CheckValid sees a non-empty
 * value. The outcome stays in m_strError for ErrorString and is also pushed to the delegate
 * registered through SetCheckResult, when there is one.
 */
using System;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.datatype;
using System.Data;
using com.obvolor.cusdeci.common.log;

namespace com.obvolor.cusdeci.utility.validation.rule
{
    public class CheckOtherCurr : IValidatingRule, ICUSDECIUnit
    {
        private IValidatingRule m_Checker;
        private ITxtValue m_TxtHandler;
        private string m_strError;
        private CheckResult m_DelCheckResult;
        private IInitParameter m_Para;
        private IParameterManager para;

        #region ICUSDECIUnit 成员

        public void Init(IInitParameter Para)
        {
            m_Para = Para;
            para = Para.SystemService.GetBusinessHandler().GetParameterManager();
        }

        public string ID
        {
            get { return CheckerID; }
        }

        public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack)
        {
        }

        public object CUSDECIInvoke(string RsverID, object[] Parameter, bool LostFocus)
        {
            return null;
        }

        #endregion

        #region IValidatingRule 成员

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
            string strVal = m_TxtHandler.GetTxtValue(CheckerID);
            // An empty value is accepted: the error is cleared, a registered delegate gets true
            // with 9999, and neither the format test nor the table lookup runs.
            if (strVal.Length == 0)
            {
                // Can Be Null
                m_strError = "";
                if (m_DelCheckResult != null)
                {
                    m_DelCheckResult(true, "9999");
                }
                return true;
            }
            m_strError = "";
            // A format failure does not end the check, so the table lookup below still runs and
            // both codes can be reported together.
            if (strVal.Length != 3 || !Constants.digitregex.IsMatch(strVal))
            {
                m_strError = "0000";
            }
            try
            {
                // BindingTxt rereads the same field through m_TxtHandler, so the lookup key equals
                // strVal.
                DataSet ds = para.GetParameter("CURR", new string[] { "CURR_CODE" }, new string[] { BindingTxt});
                if (ds.Tables[0].Rows.Count == 0)
                {
                    // Codes are joined with a pipe: "12" that is also absent from CURR yields
                    // "0000|0002", while a three-character code that is missing only from the
                    // table yields "0002".
                    if (m_strError.Length > 0)
                    {
                        m_strError += "|";
                    }
                    m_strError += "0002";
                }
            }
            catch (Exception e)
            {
                // Any exception from the query or from reading its first table is rethrown as a
                // CusdeciException with conParaDBAccess and the original message, together with
                // the log handler from the system service stored by Init.
                throw new CusdeciException(ErrorCode.conParaDBAccess, e.Message, m_Para.SystemService.GetUtilityHandler().GetLogHandler());
            }
            // With a delegate registered, the result goes to it as true/9999 or as false with the
            // accumulated codes; otherwise only the return value and ErrorString carry it.
            if (m_DelCheckResult != null)
            {
                if (m_strError.Length == 0)
                {
                    m_DelCheckResult(true, "9999");
                    return true;
                }
                m_DelCheckResult(false, m_strError);
                return false;
            }
            return (m_strError.Length == 0);
        }
        public bool CheckValid(string Txt)
        {
            return true;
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
                return m_strError;
            }
        }
        public string CheckerID
        {
            get
            {
                return "OtherCurr" ;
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
