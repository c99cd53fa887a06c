/*
 * Checks the gross weight stored under the key "GrossWT" in a bound text-value source against its
 * pattern and against the net weight stored under "NetWT" in the same source. The result goes back
 * as a bool and through an optional CheckResult delegate. No parameter table is involved, so only
 * SetBindingTxt has to run before CheckValid(). Codes from the pattern test and the two weight
 * comparisons are joined with "|" in ErrorString.
 */
using System;
using System.Data;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.datatype;


namespace com.obvolor.cusdeci.utility.validation.rule
{
    /// <summary>
    /// 毛重校验
    /// </summary>
    public  class CheckGrossWT : IValidatingRule 
    {
        private IValidatingRule m_Checker;
        private ITxtValue m_TxtHandler;
        /// <summary>
        /// Codes from the last check: "9998" for empty input, "0000" for pattern, "0003" and "0004"
        /// for the two net-weight comparisons; empty after a pass.
        /// </summary>
        private string m_strError;
        private CheckResult m_DelCheckResult;

        /// <summary>
        /// 返回检查的结果
        /// </summary>
        public CheckResult GetCheckDelegate
        {
            get { return m_DelCheckResult; }
        }

        /// <summary>
        /// 使用TxtHandler 初始化绑定
        /// </summary>
        /// <param name="Txt"></param>
        public void SetBindingTxt(ITxtValue Txt)
        {
            m_TxtHandler = Txt;
        }

        /// <summary>
        /// 对绑定的Txt 进行校验
        /// </summary>
        /// <returns></returns>
        public bool CheckValid()
        {
            // m_TxtHandler is dereferenced without a null check, so a handler must be bound.
            string TMP = m_TxtHandler.GetTxtValue(CheckerID);
            if (TMP.Length == 0)
            {
                m_strError = "9998";
                if(m_DelCheckResult!=null)
                    m_DelCheckResult(false, m_strError);
                return false;
            }
            m_strError = "";
            // The result is kept in grossValid so both comparisons below run only on a gross
            // weight that matched Constants.real14_5regex.
            bool grossValid = Constants.real14_5regex.IsMatch(TMP);
            if (!grossValid)
            {
                m_strError = "0000";
            }

            // Read from the same handler by its own key; an empty net weight skips both
            // comparisons.
            string netWeightStr = m_TxtHandler.GetTxtValue("NetWT");
            // The short-circuit && calls double.Parse only after both strings match the pattern.
            // For example, gross 10 and net 13 give 10 * 1.2 = 12 < 13, so "0003" is added.
            if (grossValid && netWeightStr.Length > 0 && Constants.real14_5regex.IsMatch(netWeightStr)
                && double.Parse(TMP) * 1.2 < double.Parse(netWeightStr))
            {
                if (m_strError.Length > 0)
                {
                    m_strError += "|";
                }
                m_strError += "0003";
            }
            
            // Any case that adds "0003" also adds "0004", because gross * 1.2 < net implies gross
            // < net. Gross 10 with net 13 yields "0003|0004", while gross 10 with net 11 yields
            // only "0004".
            if (grossValid && netWeightStr.Length > 0 && Constants.real14_5regex.IsMatch(netWeightStr)
                && double.Parse(TMP) < double.Parse(netWeightStr))
            {
                if (m_strError.Length > 0)
                {
                    m_strError += "|";
                }
                m_strError += "0004";
            }
            // With a delegate, a pass sends (true, "9999") and a failure sends the joined codes.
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
            else
            {
                return m_strError.Length == 0;
            }
        }

        /// <summary>
        /// 提供方法 使业务层检查自己界面上绑定的控件
        /// </summary>
        /// <param name="Txt"></param>
        /// <returns></returns>
        public bool CheckValid(string Txt)
        {
            m_strError = "9998";
            if (m_DelCheckResult != null)
                m_DelCheckResult(false, m_strError);
            return false;
        }
      

        /// <summary>
        /// Fetch OR Set 
        /// </summary>
        public string BindingTxt
        {
            set
            {
                // The setter needs a bound handler; the getter returns an empty string when none
                // is set.
                m_TxtHandler.SetTxtValue(CheckerID, value);
            }
            get
            {
              if (m_TxtHandler != null)
              {
                  return m_TxtHandler.GetTxtValue(CheckerID);
              }
              else
              {
                  return "";
              }      
            }
        }      

        /// <summary>
        /// Return the Error String for Last Check
        /// </summary>
        public string ErrorString
        {
            get { return m_strError; }
        }

        /// <summary>
        /// Fetch the ID String which identify the Binding Compent with this Rule
        /// </summary>
        public string CheckerID
        {
            // Key for reading the gross weight from the handler.
            get { return "GrossWT"; }
        }


        #region 'property'
        public void SetChecker(IValidatingRule SubHandler)
        {
            m_Checker = SubHandler;
        }
        public void SetCheckResult(CheckResult Result)
        {
            // Replaces any earlier callback; null leaves only the return value.
            m_DelCheckResult = Result;
        }
        #endregion
    }
}
