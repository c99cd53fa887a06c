/*
 * Acts as the validation rule for the ContrNo field but applies no test to its value. CheckValid
 * reads the field, leaves m_strError empty and so returns true, and the overload taking text also
 * returns true. Init caches the parameter manager from the system service. SetBindingTxt must be
 * called before CheckValid, because the text source is used there without a null test.
 */
using System;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.datatype;
using System.Windows.Forms;

namespace com.obvolor.cusdeci.utility.validation.rule
{
    public class CheckContrNo : IValidatingRule, ICUSDECIUnit
    {
        private IValidatingRule m_Checker;
        private ITxtValue m_TxtHandler;
        private String m_strError;
        private CheckResult m_DelCheckResult; //校验结果传值
        IInitParameter m_Para;

        IParameterManager para;
        public CheckContrNo()
        {

        }
        #region ICUSDECIUnit 成员

        public void Init(IInitParameter Para)
        {
            m_Para = Para;
            // The parameter manager comes from the business handler of the system service passed
            // in.
            para = Para.SystemService.GetBusinessHandler().GetParameterManager();
        }

        public string ID
        {
            get { return this.CheckerID; }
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
            get { return this.m_DelCheckResult; }
        }

        public void SetBindingTxt(ITxtValue Txt)
        {

            m_TxtHandler = Txt;
        }

        public bool CheckValid()
        {
            // Reset on each call. Nothing below adds a code, so ErrorString reads empty after any
            // check.
            m_strError = "";
            //得到绑定控件的值
            String ContrNo = m_TxtHandler.GetTxtValue(this.CheckerID);
          
            // The callback receives (true, "9999") here, because m_strError is always empty at
            // this point.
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
            return true;
        }

        public string BindingTxt
        {
            get
            {
                // Returns "" until SetBindingTxt supplies a text source. The setter has no such
                // guard.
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
            get { return "ContrNo"; }
        }

        public void SetChecker(IValidatingRule SubHandler)
        {
        }

        /// <summary>
        /// Stores nothing, so GetCheckDelegate returns null and CheckValid returns true without
        /// calling back.
        /// </summary>
        public void SetCheckResult(CheckResult Result)
        {
        }

        #endregion
    }
}
