/*
 * Validates the trade country code, keyed "TradeCountry". The code must be three characters
 * matching the digit pattern and must exist in the COUNTRY parameter table. Both CheckValid
 * overloads follow the same path. An empty value fails at once with 9998, a format failure records
 * 0000, and a missing country row appends 0002. Any exception during the lookup is rethrown as
 * CusdeciException. The bound overload reads the code from the field source; the string overload
 * validates Txt itself. Init must run before either overload, because the query uses para and the
 * exception path logs through m_Para.
 */
#region
using System;

using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;
using System.Data;
using com.obvolor.cusdeci.common.log;
#endregion

namespace com.obvolor.cusdeci.utility.validation.rule
{
    /// <summary>
    /// 启运/运抵国验证规则
    /// </summary>
    public class CheckTradeCountry : IValidatingRule, ICUSDECIUnit
    {
        /// <summary>
        /// 具体校验实现类
        /// </summary>
        private IValidatingRule m_Checker;

        /// <summary>
        /// 绑定的文本框
        /// </summary>
        private ITxtValue m_TxtHandler;

        /// <summary>
        /// 校验出错的错误编号
        /// </summary>
        private string m_strError;

        /// <summary>
        /// 绑定的回调校验方法
        /// </summary>
        private CheckResult m_DelCheckResult;


        /// <summary>
        /// 参数管理器（统一系统参数、用户设置、配置参数等统一管理维护）
        /// </summary>
        private IInitParameter m_Para;

        /// <summary>
        /// Set in Init and used by both overloads for the COUNTRY lookup.
        /// </summary>
        private IParameterManager para;

        #region ICUSDECIUnit成员

        /// <summary>
        /// 单元初始化
        /// </summary>
        /// <param name="Para"></param>
        public void Init(IInitParameter Para)
        {
            // Must run before validation; both para and m_Para are dereferenced during a check.
            m_Para = Para;
            para = Para.SystemService.GetBusinessHandler().GetParameterManager();
        }
        /// <summary>
        /// 单元编号
        /// </summary>
        public string ID
        {
            get
            {
                // The unit ID equals the fixed checker key.
                return CheckerID;
            }
        }

        public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack) { }
        public object CUSDECIInvoke(string RsverID, object[] Parameter, bool LostFocus) { return null; }

        #endregion

        #region IValidatingRule成员

        public CheckResult GetCheckDelegate
        {
            get { return m_DelCheckResult; }
        }

        /// <summary>
        /// 通过Txthandler绑定控制使用者的文本框
        /// </summary>
        /// <param name="Txt"></param>
        public void SetBindingTxt(ITxtValue Txt)
        {
            m_TxtHandler = Txt;
        }

        /// <summary>
        /// Requires a bound handler, because the value is read through m_TxtHandler.
        /// </summary>
        public bool CheckValid()
        {
            string tradecountry = m_TxtHandler.GetTxtValue(CheckerID);
            if (tradecountry.Length == 0)
            {
                m_strError = "9998";
                //支持异步结果回调（对于需要与后台业务方法交互的校验，可提供异步的形式，如：报关单海关编号重复性校验）
                if (m_DelCheckResult != null)
                {
                    m_DelCheckResult(false, m_strError);
                }
                return false;
            }

            // Reset only after the empty check, so an empty field reports exactly "9998".
            m_strError = "";

            //检查国家/地区码，长度为3，只能输入数字
            if (tradecountry.Length != 3 || !Constants.digitregex.IsMatch(tradecountry))
                m_strError = "0000";
            //启运地国别参数库中查询，如果无，返回错误

            try
            {
                // The lookup runs even when the format check failed. For example, "12A" records
                // 0000 and, if no such country row exists, ends as "0000|0002".
                DataSet ds = para.GetParameter("COUNTRY", new string[] { "COUNTRY_CO" }, new string[] { this.BindingTxt });
                if (ds.Tables[0].Rows.Count == 0)
                {
                    if (m_strError.Length > 0)
                    {
                        m_strError += "|";

                    }
                    m_strError += "0002";
                }
            }
            catch (Exception ex)
            {
                // Any failure in the query or in reading its first table is wrapped with
                // DB_QUERY_INFO and logged. No callback fires on this path.
                throw new CusdeciException(ErrorCode.DB_QUERY_INFO, ex.Message, m_Para.SystemService.GetUtilityHandler().GetLogHandler());
            }

            //支持异步结果回调（对于需要与后台业务方法交互的校验，可提供异步的形式，如：报关单海关编号重复性校验）
            if (m_DelCheckResult != null)
            {
                // Success is reported as (true, "9999") to the callback and as true to the caller.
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
                return (m_strError.Length == 0);
            }
        }

        /// <summary>
        /// Txt is the entire code, with no '|' splitting, and the bound field is not read.
        /// </summary>
        public bool CheckValid(string Txt)
        {
            string tradecountry = Txt;
            if (tradecountry.Length == 0)
            {
                m_strError = "9998";
                //支持异步结果回调（对于需要与后台业务方法交互的校验，可提供异步的形式，如：报关单海关编号重复性校验）
                if (m_DelCheckResult != null)
                {
                    m_DelCheckResult(false, m_strError);
                }
                return false;
            }

            m_strError = "";

            //检查国家/地区码，长度为3，只能输入数字
            if (tradecountry.Length != 3 || !Constants.digitregex.IsMatch(tradecountry))
                m_strError = "0000";
            //启运地国别参数库中查询，如果无，返回错误
            try
            {
                // The query uses Txt instead of BindingTxt, so this overload works without a bound
                // handler.
                DataSet ds = para.GetParameter("COUNTRY", new string[] { "COUNTRY_CO" }, new string[] { tradecountry });
                if (ds.Tables[0].Rows.Count == 0)
                {
                    if (m_strError.Length > 0)
                    {
                        m_strError += "|";
                    }
                    m_strError += "0002";
                }
            }
            catch (Exception ex)
            {
                // Identical wrapping as in the bound overload; m_Para must be initialised for the
                // logger.
                throw new CusdeciException(ErrorCode.DB_QUERY_INFO, ex.Message, m_Para.SystemService.GetUtilityHandler().GetLogHandler());
            }

            //支持异步结果回调（对于需要与后台业务方法交互的校验，可提供异步的形式，如：报关单海关编号重复性校验）
            if (m_DelCheckResult != null)
            {
                // Returns and reports the same verdict, with "9999" on success.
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
                return (m_strError.Length == 0);
            }            
        }

        public string BindingTxt
        {
            set
            {
                // The setter dereferences the handler directly, so SetBindingTxt must come first.
                m_TxtHandler.SetTxtValue(CheckerID, value);
            }
            get
            {
                // Without a bound handler, the getter returns an empty string.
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
        /// 错误编码串（可能有多个规则一起校验，编码间用分隔
        /// </summary>
        public string ErrorString
        {
            get
            {
                return m_strError;
            }
        }

        /// <summary>
        /// 校验规则ID
        /// </summary>
        public string CheckerID
        {
            get
            {
                // This key is used for reading the field, for writing it and as the unit ID.
                return "TradeCountry";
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

        #endregion
    }
}
