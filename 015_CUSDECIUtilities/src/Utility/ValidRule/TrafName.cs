/*
 * Provides a validation rule keyed "TrafName" whose two check methods return true without reading
 * any text, so ErrorString stays empty and the stored CheckResult callback is never invoked. The
 * binding members only route the value to and from the bound text handler under that key.
 */
using System;

using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.log;

namespace com.obvolor.cusdeci.utility.validation.rule
{
    public class CheckTrafName : IValidatingRule
    {
        /// <summary>
        /// Initialised empty, so ErrorString never returns null for this rule.
        /// </summary>
        private String m_strError = "";
        private IValidatingRule m_Checker = null;
        private ITxtValue m_TxtHandler = null;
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
        public bool CheckValid()
        {
            return true;
        }
        public bool CheckValid(string Txt)
        {
             return true;
        }

        /// <summary>
        /// Reads return an empty string when no handler is bound; writes go to the handler and need
        /// one to be set.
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
                return "TrafName";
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
