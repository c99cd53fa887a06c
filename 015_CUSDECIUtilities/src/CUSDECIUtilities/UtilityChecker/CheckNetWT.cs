/*
 * Validates the net weight read from the bound text source, first by format and then against the
 * gross weight read from the same source under the key GrossWT. A caller binds an ITxtValue with
 * SetBindingTxt and may register a CheckResult callback before calling CheckValid. Error codes are
 * joined with "|" and kept for ErrorString, and success is reported to the callback as (true,
 * "9999").
 */
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.datatype;

namespace com.obvolor.cusdeci.utility.validation.rule
{
    public class CheckNetWT : IValidatingRule
    {
        private IValidatingRule m_Checker;
        private ITxtValue m_TxtHandler;
        private string m_strError;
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
            m_TxtHandler= Txt;
        }
        public bool CheckValid()
        {
            string strVal = m_TxtHandler.GetTxtValue(CheckerID);
            // An empty value stops at once with code 9998, before any format or weight comparison.
            if (strVal.Length == 0)
            {
                m_strError = "9998";
                if (m_DelCheckResult != null)
                {
                    m_DelCheckResult(false, m_strError);
                }
                return false;
            }
            m_strError = "";
            // A format failure does not return early, but both weight checks below also require
            // strVal to match, so the result is then just 0000.
            if (!Constants.real14_5regex.IsMatch(strVal))
            {
                m_strError = "0000";
            }
            string GrossWT = m_TxtHandler.GetTxtValue("GrossWT");
            // Both comparisons need a non-empty, well-formed gross weight, or no weight code is
            // added. For net 130 and gross 100, 130 > 120 adds 0003 here and 130 > 100 adds 0004
            // below, giving "0003|0004"; net 110 adds only 0004.
            if (GrossWT.Length > 0 && Constants.real14_5regex.IsMatch(GrossWT) && Constants.real14_5regex.IsMatch(strVal) && double.Parse(strVal) > double.Parse(GrossWT) * 1.2)
            {
                if (m_strError.Length > 0)
                {
                    m_strError += "|";
                }
                m_strError += "0003";
            }
            if (GrossWT.Length > 0 && Constants.real14_5regex.IsMatch(GrossWT) && Constants.real14_5regex.IsMatch(strVal) && double.Parse(strVal) > double.Parse(GrossWT))
            {
                if (m_strError.Length > 0)
                {
                    m_strError += "|";
                }
                m_strError += "0004";
            }
            // Without a callback the result is only returned, and the codes stay available through
            // ErrorString.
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
        /// <summary>
        /// Ignores Txt, records 9998 and reports failure in every case.
        /// </summary>
        public bool CheckValid(string Txt)
        {
            m_strError = "9998";
            if (m_DelCheckResult != null)
            {
                m_DelCheckResult(false, m_strError);
            }
            return false;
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
                // Unlike the getter, the setter does not check for a missing handler, so
                // SetBindingTxt must be called first.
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
                return "NetWT" ;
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
