namespace com.obvolor.cusdeci.utility.validation.rule
{
    using com.obvolor.cusdeci.common;
    using System.Data;
    using com.obvolor.cusdeci.common.interfacedefination;
    
public class CheckManualNo : IValidatingRule, ICUSDECIUnit
    {
        private IValidatingRule m_Checker = null;
        private CheckResult m_DelCheckResult = null;
        private ITxtValue m_TxtHandler = null;
        private string m_strError;
        private IParameterManager para;
        private IInitParameter m_Para;


        /// <summary>
        /// Must run before CheckValid, which reads the parameter manager set here.
        /// </summary>
        public void Init(IInitParameter Para)
        {
            m_Para = Para;
            para = Para.SystemService.GetBusinessHandler().GetParameterManager();
        }

        /// <summary>
        /// The same key as CheckerID is used to read and write the bound text.
        /// </summary>
        public string ID
        {
            get
            {
                return CheckerID;
            }
        }

        public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack)
        {
        }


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

        //检查手册编号
        public bool CheckValid()
        {
            // Cleared on every call so ErrorString reports only the latest check.
            m_strError = "";
            string strManualNo = m_TxtHandler.GetTxtValue(CheckerID);
            // Only a value of exactly 12 characters is looked up; any other length, including
            // empty, passes with no error.
            if (strManualNo.Length == 12)
            {
                DataSet ds = para.GetMnlHD(strManualNo);
                // A null data set also passes; the number is rejected with "0002" only when the
                // lookup returns a first table with no rows.
                if (ds != null && ds.Tables[0].Rows.Count == 0)
                {
                    m_strError = "0002";
                }
            }
            if (m_DelCheckResult != null)
            {
                if (m_strError.Length == 0)
                {
                    // On success the callback gets "9999" rather than an empty code.
                    m_DelCheckResult(true, "9999");
                    return true;
                }
                m_DelCheckResult(false, m_strError);
                return false;
            }
            return m_strError.Length == 0;//相等就为true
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
                return "ManualNo";
                
            }
        }

        public void SetChecker(IValidatingRule SubHandler)
        {
            //没有实现
        }

        public void SetCheckResult(CheckResult Result)
        {
            m_DelCheckResult = Result;
        }
    }
}
