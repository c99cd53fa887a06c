/*
 * Checks the InsurCurr field as a three-character code matching Constants.digitregex, which must
 * also exist in the CURR business parameters under CURR_CODE. Init must run before CheckValid,
 * because it supplies the parameter manager for the lookup and the log handler used if the lookup
 * throws. Format and lookup errors are collected into one code string, which is read through
 * ErrorString and passed to the result delegate when one is set.
 */
using System;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.datatype;
using System.Data;
using com.obvolor.cusdeci.common.log;

namespace com.obvolor.cusdeci.utility.validation.rule
{
   public class CheckInsurCurr:IValidatingRule,ICUSDECIUnit
    {
        IValidatingRule m_Checker = null;
        private ITxtValue m_TxtHandler = null;
        private string m_strError = null;
        private CheckResult m_DelCheckResult = null;

        IInitParameter m_Para = null;
        private IParameterManager para = null;


        public void Init(IInitParameter Para)
        {
            m_Para = Para;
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
            string strValue = m_TxtHandler.GetTxtValue(CheckerID);   //用接口实现
            // An empty value returns false without setting m_strError or calling the delegate, so
            // ErrorString still holds the previous check's result.
            if (strValue.Length == 0)
            {
                return false;
            }
            m_strError = "";
            // Length is tested first. A value such as "1234" gets 0000 without the digit test, and
            // only a three-character value is matched against the pattern.
            if (strValue.Length != 3)
            {
                m_strError = "0000";
      
            }
            else
            {
                if (!Constants.digitregex.IsMatch(strValue)) //数字
                {
                   m_strError = "0000";
                }
            }

            //查询业务参数
            try
            {
                // The lookup runs even after a format failure, using the bound field read again
                // through BindingTxt.
                DataSet ds = para.GetParameter("CURR", new String[] { "CURR_CODE", },
                                                        new String[] { this.BindingTxt });
                // An empty first table means the code was not found. For example, "12A" that is
                // absent from CURR ends with "0000|0002".
                if (ds.Tables[0].Rows.Count == 0)
                {
                    if (m_strError.Length > 0)
                        m_strError += "|";
                    m_strError += "0002";
                }
            }
            catch (Exception e)
            {
                // Query exceptions are rethrown as CusdeciException with the original message. The
                // delegate is not called on this path.
                throw new CusdeciException(ErrorCode.Exc_Check_Qry_Bus_Param, e.Message,
                                            m_Para.SystemService.GetUtilityHandler().GetLogHandler());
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
        /// Txt is ignored. This overload always returns true without setting an error code or
        /// calling the delegate.
        /// </summary>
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
                return "InsurCurr";
            }
        }

        public void SetChecker(com.obvolor.cusdeci.common.interfacedefination.IValidatingRule SubHandler)
        {
            m_Checker = SubHandler;
        }

        public void SetCheckResult(com.obvolor.cusdeci.common.interfacedefination.CheckResult Result)
        {
            m_DelCheckResult = Result;
        }
    }
}
