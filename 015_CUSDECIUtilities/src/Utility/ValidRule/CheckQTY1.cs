/*
 * Validates the first legal-unit quantity, keyed "QTY1", as a number. When the quantity is tied to
 * a contract item, it is also checked against a ceiling looked up from manual data. Both
 * CheckValid overloads run the same steps. An empty quantity fails at once with 9998, a pattern
 * mismatch records 0000, and an all-digit contract item triggers a GetMnlBY query using the manual
 * number, item, direction and trade mode. A quantity above column 5 of the first returned row
 * records 0003, but only when no earlier error exists and CheckAmtLtd accepts the manual number.
 * Init must run before either check because the lookup goes through para.
 */
#region
using System;

using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;
using System.Data;
using System.Text.RegularExpressions;
#endregion

namespace com.obvolor.cusdeci.utility.validation.rule
{
    /// <summary>
    /// 法1计量单位数量验证规则 
    /// </summary>
    public class CheckQTY1 : IValidatingRule, ICUSDECIUnit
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
        /// 有限自用备案的正则表达式判断
        /// </summary>
        public readonly static Regex ltdregex = new Regex(@"^[BCDG].{11}$");

        /// <summary>
        /// 无限自用备案的正则表达式判断
        /// </summary>
        public readonly static Regex unltdregex = new Regex(@"^[KJHE].{11}$");

        /// <summary>
        /// 保税账册备案的正则表达式判断
        /// </summary>
        public readonly static Regex hbookregex = new Regex(@"^[FG].{4}H.{6}$");

        /// <summary>
        /// 参数管理器（统一系统参数、用户设置、配置参数等统一管理维护）
        /// </summary>
        private IInitParameter m_Para;

        /// <summary>
        /// Set by Init and used for the GetMnlBY ceiling lookup in both CheckValid overloads.
        /// </summary>
        private IParameterManager para;

        #region ICUSDECIUnit成员

        /// <summary>
        /// 单元初始化
        /// </summary>
        /// <param name="Para"></param>
        public void Init(IInitParameter Para)
        {
            // Init must precede CheckValid; otherwise para is null when the contract-item lookup
            // runs.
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
                return CheckerID;
            }
        }

        /// <summary>
        /// Both invoke entry points are empty; the unit exists only to validate.
        /// </summary>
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
        /// An empty quantity returns before m_strError is reset, so the result is exactly "9998"
        /// and no lookup happens.
        /// </summary>
        public bool CheckValid()
        {
            string QTY1 = m_TxtHandler.GetTxtValue(CheckerID);
            if (QTY1.Length == 0)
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

            //检查数量必须为合法数值
            if (!Constants.real14_5regex.IsMatch(QTY1))
                m_strError = "0000";

            //查询表体必填，表头商品日志项号可以为空
            string contrIitem = m_TxtHandler.GetTxtValue("ContrItem");
            string ieflag = m_TxtHandler.GetTxtValue("IEFlag");

            // Only the first character of IEFlag decides direction: '进' becomes "1" and anything
            // else "0". IEFlag must be non-empty here.
            if (ieflag[0] == '进')
            { ieflag = "1"; }
            else
            { ieflag = "0"; }

            string manno = m_TxtHandler.GetTxtValue("ManualNo");
            string trademode = m_TxtHandler.GetTxtValue("TradeModeCode");
            // The ceiling check is skipped when the contract item is blank or not all digits, so
            // the format result alone decides.
            if (contrIitem.Length != 0 && Constants.digitregex.IsMatch(contrIitem))
            {
               
                DataSet sets = para.GetMnlBY(manno, contrIitem, ieflag,trademode);

                // Worked example: if the first row's column 5 is "100" and QTY1 is "120", then 100
                // < 120 and 0003 is recorded. If QTY1 is "100", the check passes. A prior 0000
                // suppresses this check entirely, so double.Parse only sees quantities that
                // already matched the pattern.
                if (m_strError.Length == 0 && sets != null && sets.Tables.Count > 0 && sets.Tables[0].Rows.Count != 0 && CheckAmtLtd(manno) && double.Parse(sets.Tables[0].Rows[0][5].ToString()) < double.Parse(QTY1))
                {
                    if (m_strError.Length != 0)
                    {
                        m_strError += "|";
                    }
                    m_strError += "0003";
                }

            }
            
                //支持异步结果回调（对于需要与后台业务方法交互的校验，可提供异步的形式，如：报关单海关编号重复性校验）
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
                    return (m_strError.Length == 0);
                }             
            
        }

        /// <summary>
        /// Txt carries the quantity and the contract item joined by '|', at index 0 and index 1, so
        /// it needs at least one separator. Direction, manual number and trade mode still come from
        /// the bound field source.
        /// </summary>
        public bool CheckValid(string Txt)
        {
            string[] _Pool = Txt.Split('|');
            string QTY1 = _Pool[0];
            if (QTY1.Length == 0)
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

            //检查数量必须为合法数值
            if (!Constants.real14_5regex.IsMatch(QTY1))
                m_strError = "0000";

            //查询表体必填，表头商品日志项号可以为空
            string contrIitem = _Pool[1];
            string ieflag = m_TxtHandler.GetTxtValue("IEFlag");

            if (ieflag[0] == '进')
            { ieflag = "1"; }
            else
            { ieflag = "0"; }

            string manno = m_TxtHandler.GetTxtValue("ManualNo");
            string trademode = m_TxtHandler.GetTxtValue("TradeModeCode");
            if (contrIitem.Length != 0 && Constants.digitregex.IsMatch(contrIitem))
            {

                // The query is the same one used by the bound overload, with the item taken from
                // Txt instead of the ContrItem field.
                DataSet sets = para.GetMnlBY(manno, contrIitem, ieflag, trademode);

                if (m_strError.Length == 0 && sets != null && sets.Tables.Count > 0 && sets.Tables[0].Rows.Count != 0 && CheckAmtLtd(manno) && double.Parse(sets.Tables[0].Rows[0][5].ToString()) < double.Parse(QTY1))
                {
                    if (m_strError.Length != 0)
                    {
                        m_strError += "|";
                    }
                    m_strError += "0003";
                }

            }

            //支持异步结果回调（对于需要与后台业务方法交互的校验，可提供异步的形式，如：报关单海关编号重复性校验）
            if (m_DelCheckResult != null)
            {
                // The callback and the return value agree. "9999" signals success.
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
                // Writing requires a bound handler; reading falls back to an empty string.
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
                // This key is used both for reading the value and as the unit ID.
                return "QTY1";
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

        /// <summary>
        /// 有限自用或无限自用
        /// </summary>
        /// <param name="ManualNo"></param>
        /// <returns></returns>
        private bool CheckAmtLtd(string ManualNo)
        {

            // Returns false only for manual numbers that match the unlimited pattern (12
            // characters starting with K, J, H or E) or the bonded-book pattern (12 characters
            // starting with F or G, with H at index 5). For example, "G1234H567890" returns false
            // even though it also fits the limited pattern. "B12345678901" and any non-matching
            // number return true.
            if (CheckQTY1.unltdregex.IsMatch(ManualNo) || CheckQTY1.hbookregex.IsMatch(ManualNo))
                return false;
            else if(CheckQTY1.ltdregex.IsMatch(ManualNo))
                return true;

            return true;
        }
        #endregion
    }
}
