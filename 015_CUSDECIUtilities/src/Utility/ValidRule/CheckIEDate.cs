/*
 * Checks the IEDate field of the bound text source as a date, but skips the check when the form's
 * IEFlag field starts with 出. Before calling CheckValid, a caller sets the text source with
 * SetBindingTxt and may set a result delegate with SetCheckResult. Each check stores its error
 * code for ErrorString. When a delegate is set, the outcome is also passed to it.
 */
using com.obvolor.cusdeci.common.interfacedefination;
using System.Windows.Forms;
using com.obvolor.cusdeci.common.log;
using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common;

namespace com.obvolor.cusdeci.utility.validation.rule
{
    //校验日期
   public class CheckIEDate:IValidatingRule
    {
        /// <summary>
        /// Set by SetBindingTxt. CheckValid and the BindingTxt setter use it without a null test,
        /// so it must be set before either is called.
        /// </summary>
        private ITxtValue m_TxtHandler = null;
        private string m_strError = null;
        /// <summary>
        /// Optional callback. When it is null, the outcome is only returned as a bool and kept in
        /// m_strError.
        /// </summary>
        private CheckResult m_DelCheckResult = null;
        public com.obvolor.cusdeci.common.interfacedefination.CheckResult GetCheckDelegate
        {
            get
            {
                return m_DelCheckResult;
            }
        }

        public void SetBindingTxt(com.obvolor.cusdeci.common.interfacedefination.ITxtValue Txt)
        {
            m_TxtHandler = Txt;
        }

        public bool CheckValid()
        {
            // Indexing [0] requires a non-empty IEFlag field. On this early pass, no error code is
            // set and the delegate is not called, so ErrorString keeps the previous check's value.
            if (m_TxtHandler.GetTxtValue("IEFlag")[0]=='出')             //出口无此项,直接返回PASS
            {
                return true;
            }
            string strValue = m_TxtHandler.GetTxtValue(CheckerID);   //用接口实现
            // An empty value reports 9998 and stops before the format checks.
            if (strValue.Length == 0)
            {
                m_strError = "9998";
                if (m_DelCheckResult != null)
                    m_DelCheckResult(false, m_strError);
                return false;
            }
            m_strError = "";
            // The length test runs before the regex. An 8-character value such as "2020-1-1" fails
            // here with 0000 and never reaches the pattern.
            if (strValue.Length != 10)
            {
                m_strError = "0000";
            }
            else
            {
                if (!Constants.dateregex.IsMatch(strValue))
                {
                    m_strError = "0000";
                }
            }

           
            // On success the delegate receives 9999, while ErrorString stays empty.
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

            return m_strError.Length == 0 ? true : false;
        }

        /// <summary>
        /// Txt is ignored. This overload always fails with 9998, so a date can only pass through
        /// the bound field.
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
                return "IEDate";   //用接口实现
            }
        }

        /// <summary>
        /// No sub-rule is stored here.
        /// </summary>
        public void SetChecker(com.obvolor.cusdeci.common.interfacedefination.IValidatingRule SubHandler)
        {
            
        }

        public void SetCheckResult(com.obvolor.cusdeci.common.interfacedefination.CheckResult Result)
        {
            m_DelCheckResult = Result;
        }
    }
}
