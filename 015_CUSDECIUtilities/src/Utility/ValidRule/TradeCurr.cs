/*
 * Validates a trade-currency field: it reads the value keyed "TradeCurr" from the bound text
 * handler or takes a passed string, rejects an empty value, tests length and pattern, then looks
 * the value up in the CURR parameter table. Init must run first so the parameter manager exists,
 * and SetBindingTxt must precede the parameterless check. Failures build a '|'-joined code string
 * kept in ErrorString, and an optional CheckResult callback receives each outcome alongside the
 * boolean return.
 */
using System;

using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.log;
using com.obvolor.cusdeci.common.datatype;
using System.Data;

namespace com.obvolor.cusdeci.utility.validation.rule
{
    public class CheckTradeCurr : IValidatingRule, ICUSDECIUnit
    {
        private IValidatingRule m_Checker = null;
        private ITxtValue m_TxtHandler = null;
        private string m_strError;
        private CheckResult m_DelCheckResult = null;
        private IInitParameter m_Para = null;
        /// <summary>
        /// Parameter manager taken from the system service in Init; both CheckValid overloads use
        /// it for the CURR lookup, so Init has to run before either.
        /// </summary>
        private IParameterManager para;
        public void Init(IInitParameter Para)
        {
            m_Para = Para;
            para = Para.SystemService.GetBusinessHandler().GetParameterManager();
        }
        public string ID
        {
            get
            {
                return this.CheckerID;
            }
        }
        public void CUSDECIInvoke(string RsverID, Object[] Parameter, IAsyCallBack AsyCallBack)
        {
        }
        public Object CUSDECIInvoke(string RsverID, Object[] Parameter, bool LostFocus)
        {
            return null;
        }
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
        /// <summary>
        /// Reads the value from the bound handler, so SetBindingTxt must have been called first.
        /// Shares its steps and codes with CheckValid(string).
        /// </summary>
        public bool CheckValid()
        {
            string sTradeCurr = m_TxtHandler.GetTxtValue(CheckerID);
            // An empty value stops here with the required code, skipping the format and table
            // checks, so ErrorString holds only that code.
            if (sTradeCurr.Length == 0)
            {
                m_strError = "9998";// 必填项目
                if (m_DelCheckResult != null)
                {
                    m_DelCheckResult(false, m_strError);
                }

                return false;
            }

            m_strError = "";
            // A format failure does not end the check; the table lookup still runs and may append
            // its own code.
            if (sTradeCurr.Length != 3 || !Constants.digitregex.IsMatch(sTradeCurr))
            {
                m_strError = "0000"; //格式不正确
            }

            //进行具体规则检查
            //检查代码是否在参数库　中由参数管理类完成
            try
            {
                IParameterManager Ptmp = para;
                // The lookup key is read again through BindingTxt, which uses the same handler key
                // as the first line; zero rows in the first result table means the code is
                // unknown.
                DataSet tmpDataSet = Ptmp.GetParameter("CURR", new string[] { "CURR_CODE" }, new string[] { this.BindingTxt });
                if (tmpDataSet.Tables[0].Rows.Count == 0)
                {
                    // Codes are joined with '|': a bad format plus an unknown code gives
                    // "0000|0002", and an unknown code alone gives "0002".
                    if (m_strError.Length > 0)
                    {
                        m_strError += "|";
                    }
                    m_strError += "0002";// 代码不存在
                }
            }
            catch (System.Exception exp)
            {
                // Any failure in the lookup, including a missing result table, is rethrown as a
                // CusdeciException carrying the original message and the log handler from Init's
                // parameter.
                throw new CusdeciException(ErrorCode.BE_WSInvokeFailed, exp.Message, m_Para.SystemService.GetUtilityHandler().GetLogHandler());
            }

            // With a callback set, success is reported as "9999" and failure as the joined code
            // string; the boolean matches the no-callback return below.
            if (m_DelCheckResult != null)
            {
                if (m_strError.Length == 0)
                {
                    m_DelCheckResult(true, "9999");// 验证合格
                    return true;
                }
                else
                {
                    m_DelCheckResult(false, m_strError);
                    return false;
                }
            }

            return m_strError.Length == 0;
        }

        /// <summary>
        /// Same rules as CheckValid() but applied to the given text, which is also the lookup key;
        /// no handler is needed here, though Init still is.
        /// </summary>
        public bool CheckValid(string Txt)
        {
            string sTradeCurr = Txt;
            if (sTradeCurr.Length == 0)
            {
                m_strError = "9998";// 必填项目
                if (m_DelCheckResult != null)
                {
                    m_DelCheckResult(false, m_strError);
                }

                return false;
            }

            m_strError = "";
            if (sTradeCurr.Length != 3 || !Constants.digitregex.IsMatch(sTradeCurr))
            {
                m_strError = "0000"; //格式不正确
            }

            //进行具体规则检查
            //检查代码是否在参数库　中由参数管理类完成
            try
            {
                IParameterManager Ptmp = para;
                DataSet tmpDataSet = Ptmp.GetParameter("CURR", new string[] { "CURR_CODE" }, new string[] { sTradeCurr });
                if (tmpDataSet.Tables[0].Rows.Count == 0)
                {
                    if (m_strError.Length > 0)
                    {
                        m_strError += "|";
                    }
                    m_strError += "0002";// 代码不存在
                }
            }
            catch (System.Exception exp)
            {
                throw new CusdeciException(ErrorCode.BE_WSInvokeFailed, exp.Message, m_Para.SystemService.GetUtilityHandler().GetLogHandler());
            }

            if (m_DelCheckResult != null)
            {
                if (m_strError.Length == 0)
                {
                    m_DelCheckResult(true, "9999");// 验证合格
                    return true;
                }
                else
                {
                    m_DelCheckResult(false, m_strError);
                    return false;
                }
            }

            return m_strError.Length == 0;
        }

        /// <summary>
        /// The getter falls back to an empty string when no handler is bound; the setter writes
        /// straight to the handler and needs one.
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
                return "TradeCurr";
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
