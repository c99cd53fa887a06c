/*
 * Validates a DeclPrice value, which must be present and must match Constants.real14_5Zregex.
 * CheckValid takes the value from the text source set by SetBindingTxt, which must be called
 * first, and CheckValid(string) checks the given text the same way. This rule has no Init and does
 * no table lookup. The outcome is stored in m_strError for ErrorString and is also passed to the
 * callback when SetCheckResult has supplied one.
 */
using System;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.datatype;

namespace com.obvolor.cusdeci.utility.validation.rule
{
    public class CheckDeclPrice : IValidatingRule
    {
        private IValidatingRule m_Checker;
        private ITxtValue m_TxtHandler;
        private String m_strError;
        private CheckResult m_DelCheckResult; //校验结果传值
        #region IValidatingRule 成员

        public CheckResult GetCheckDelegate
        {
            get { return this.m_DelCheckResult; }
        }

        public void SetBindingTxt(ITxtValue Txt)
        {
            m_TxtHandler = Txt;
        }

        public bool CheckValid()
        {
            //得到绑定控件的值
            String DeclPrice = m_TxtHandler.GetTxtValue(this.CheckerID);
            // An empty value sets "9998", notifies the callback with false and returns at once,
            // before the reset below.
            if (DeclPrice.Length == 0)
            {
                //报错 请填写此项内容
                m_strError = "9998";
                if (this.m_DelCheckResult != null)
                {
                    m_DelCheckResult(false, m_strError);

                }
                return false;
            }
            m_strError = "";
            // A value that fails the pattern gets "0000". No other code can be added, so the error
            // is never a joined list.
            if (!Constants.real14_5Zregex.IsMatch(DeclPrice))
            {
                m_strError = "0000";
            }
            // The callback receives (true, "9999") on success or (false, "0000"), and both
            // branches return the same result as the final line.
            if (this.m_DelCheckResult != null)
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
            return (m_strError.Length == 0);
        }

        public bool CheckValid(string Txt)
        {
            String DeclPrice = Txt;
            // Same steps as CheckValid, but on the text passed in, so the bound field is not read.
            // Txt must not be null, because its Length is read at once.
            if (DeclPrice.Length == 0)
            {
                //报错 请填写此项内容
                m_strError = "9998";
                if (this.m_DelCheckResult != null)
                {
                    m_DelCheckResult(false, m_strError);

                }
                return false;
            }
            m_strError = "";
            if (!Constants.real14_5Zregex.IsMatch(DeclPrice))
            {
                m_strError = "0000";
            }
            if (this.m_DelCheckResult != null)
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
            return (m_strError.Length == 0);
        }

        public string BindingTxt
        {
            get
            {
                // Returns "" when there is no text source. The setter needs one to be set already.
                if (m_TxtHandler != null)
                {
                    return m_TxtHandler.GetTxtValue(this.CheckerID);
                }
                else
                {
                    return "";
                }
            }
            set
            {
                m_TxtHandler.SetTxtValue(this.CheckerID, value);
            }
        }

        public string ErrorString
        {
            get { return m_strError; }
        }

        public string CheckerID
        {
            get { return "DeclPrice"; }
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
