/*
 * Validates a trade-name field keyed "TradeName": the parameterless check reads the bound value,
 * rejects an empty one, then looks it up in the COMPANY parameter table by FULL_CO and inspects
 * the match. Init must run before checking so the parameter manager is available, and a text
 * handler must be bound. Outcomes go to ErrorString and to an optional CheckResult callback,
 * reported the same way as the other rules here.
 */
using System;

using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.log;
using System.Data;

namespace com.obvolor.cusdeci.utility.validation.rule
{
    public class CheckTradeName : IValidatingRule, ICUSDECIUnit
    {
        private IValidatingRule m_Checker = null;
        private ITxtValue m_TxtHandler = null;
        private string m_strError;
        private CheckResult m_DelCheckResult = null;
        private IInitParameter m_Para = null;
        /// <summary>
        /// Obtained in Init; CheckValid uses it for the COMPANY lookup, so Init must run first.
        /// </summary>
        private IParameterManager para;
        public CheckTradeName()
        { }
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
        /// There is no format test here: after the empty-value check, only the table lookup can add
        /// a code.
        /// </summary>
        public bool CheckValid()
        {
            string sSenderNo = m_TxtHandler.GetTxtValue(CheckerID);
            if (sSenderNo.Length == 0)
            {
                m_strError = "9998";// 必填项目
                if (m_DelCheckResult != null)
                {
                    m_DelCheckResult(false, m_strError);
                }

                return false;
            }

            m_strError = "";
            #region 进行具体规则检查
            //检查代码是否在参数库　中由参数管理类完成
            try
            {
                IParameterManager Ptmp = para;
                // The lookup key is re-read through BindingTxt. No matching row gives "0002"; a
                // match whose first returned row has an empty second column gives "0004" instead,
                // since the two branches exclude each other.
                DataSet tmpDataSet = Ptmp.GetParameter("COMPANY", new string[] { "FULL_CO" }, new string[] { this.BindingTxt });
                if (tmpDataSet.Tables[0].Rows.Count == 0)
                {
                    if (m_strError.Length > 0)
                    {
                        m_strError += "|";
                    }
                    m_strError += "0002";
                }
                else if (tmpDataSet.Tables[0].Rows[0][1].ToString().Length == 0)
                {
                    if (m_strError.Length > 0)
                    {
                        m_strError += "|";
                    }
                    m_strError += "0004";// 应该进行重绑定
                }
            }
            catch (System.Exception exp)
            {
                // Lookup errors, such as an empty table set or a missing second column, are
                // rethrown as CusdeciException with the original message.
                throw new CusdeciException(ErrorCode.BE_WSInvokeFailed, exp.Message, m_Para.SystemService.GetUtilityHandler().GetLogHandler());
            }
            #endregion


            // With a callback set, an empty code string is reported as "9999" and returns true;
            // otherwise the recorded code is reported and false is returned.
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
        public bool CheckValid(string Txt)
        {
            m_strError = "9998";// 检查数据无效
            if (m_DelCheckResult != null)
            {
                m_DelCheckResult(false, m_strError);
            }

            return false;
        }

        /// <summary>
        /// The getter returns an empty string when no handler is bound; the setter needs a bound
        /// handler.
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
                return "TradeName";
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
