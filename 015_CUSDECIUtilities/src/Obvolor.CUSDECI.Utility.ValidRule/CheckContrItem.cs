/*
 * Validates the ContrItem field of a bound form against manual data fetched through the parameter
 * manager. Init must run first so that manager is cached, and SetBindingTxt must supply the text
 * source before CheckValid. CheckValid reads this field plus IEFlag, ManualNo and TradeModeCode
 * from that same source. The outcome is kept in m_strError, read through ErrorString, and is also
 * passed to the callback stored by SetCheckResult when one is set.
 */
using System;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.datatype;
using System.Windows.Forms;
using System.Data;

namespace com.obvolor.cusdeci.utility.validation.rule
{
    public class CheckContrItem : IValidatingRule, ICUSDECIUnit
    {
        private IValidatingRule m_Checker;
        private ITxtValue m_TxtHandler;
        private String m_strError;
        private CheckResult m_DelCheckResult; //校验结果传值

        IInitParameter m_Para;

        IParameterManager para;
        public CheckContrItem()
        {

        }
        #region ICUSDECIUnit 成员

        public void Init(IInitParameter Para)
        {
            m_Para = Para;
            // The parameter manager is cached here. CheckValid calls it for both lookups, so Init
            // must come before any check.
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
            m_strError = "";
            //得到绑定控件的值
            String ContrItem = m_TxtHandler.GetTxtValue(this.CheckerID);
            String IE = m_TxtHandler.GetTxtValue("IEFlag");
            // IEFlag must hold at least one character. A value whose first character is '进' goes
            // to the lookup as "1", and any other value as "0".
            if (IE[0] == '进')
            {
                IE = "1";
            }
            else
            {
                IE = "0";
            }
            String ManualNo = m_TxtHandler.GetTxtValue("ManualNo");
            String TradeModeCode = m_TxtHandler.GetTxtValue("TradeModeCode");
            DataSet dsMnlHD = para.GetMnlHD(ManualNo);
            // When the manual has header rows but the bound field is empty, "9998" is set and the
            // detail lookup is skipped. BindingTxt rereads the same field as ContrItem.
            if (dsMnlHD != null && dsMnlHD.Tables["MNL_HD"].Rows.Count > 0 && this.BindingTxt.Length==0)
            {
                  m_strError = "9998";
            }
            else if (ContrItem.Length != 0 && Constants.digitregex.IsMatch(ContrItem))
            {
                // Only a non-empty value that matches digitregex is looked up, and an empty or
                // non-matching value adds no error. A null result also adds no error, while an
                // empty first table gives "0002".
                DataSet dsMnlCT = para.GetMnlBY(ManualNo, ContrItem, IE, TradeModeCode);
                if (dsMnlCT != null && dsMnlCT.Tables[0].Rows.Count == 0)
                {
                    m_strError = "0002";
                }
            } 
            // With a callback set, it receives (true, "9999") or (false, the error code), and each
            // branch returns the same verdict as the final line.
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

        /// <summary>
        /// Validates nothing and leaves m_strError untouched, so any caller using this overload
        /// gets true.
        /// </summary>
        public bool CheckValid(string Txt)
        {
            return true;
        }

        public string BindingTxt
        {
            get
            {
                // Without a text source the value reads as empty. The setter has no such guard and
                // needs SetBindingTxt first.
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
            get { return "ContrItem"; }
        }

        public void SetChecker(IValidatingRule SubHandler)
        {
        }

        public void SetCheckResult(CheckResult Result)
        {
            m_DelCheckResult = Result;
        }

        #endregion
    }
}
