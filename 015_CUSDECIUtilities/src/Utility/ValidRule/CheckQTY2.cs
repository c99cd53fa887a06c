/*
 * Validates the second legal-unit quantity, keyed "QTY2", only as a well-formed number. It holds
 * no parameter manager and does no lookups, so it needs no initialisation. The bound CheckValid
 * skips the whole check when the Unit2 field is empty. Otherwise it fails an empty quantity with
 * 9998 and a pattern mismatch with 0000. The string overload validates Txt directly without
 * consulting Unit2. Both overloads report through the optional callback in the same way.
 */
#region

using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;
#endregion

namespace com.obvolor.cusdeci.utility.validation.rule
{
    /// <summary>
    /// 法2计量单位数量验证规则
    /// </summary>
    public class CheckQTY2 : IValidatingRule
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

        #region IValidatingRule成员

        /// <summary>
        /// Returns the callback stored by SetCheckResult, or null if none was set.
        /// </summary>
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
        /// SetBindingTxt must have been called first, because both QTY2 and Unit2 are read through
        /// the handler.
        /// </summary>
        public bool CheckValid()
        {
            string QTY2 = m_TxtHandler.GetTxtValue(CheckerID);

            // Returns true before m_strError is reset and without invoking the callback.
            // ErrorString therefore still holds the previous check's codes, and a callback hears
            // nothing.
            if (m_TxtHandler.GetTxtValue("Unit2").Length == 0)
            {
                return true;
            }

            // A present second unit makes the quantity mandatory.
            if (QTY2.Length == 0)
            {
                m_strError = "9998";

                //支持异步结果回调（对于需要与后台业务方法交互的校验，可提供异步的形式，如：报关单海关编号重复性校验）
                if (m_DelCheckResult != null)
                {
                    m_DelCheckResult(false, m_strError);
                }
                return false;
            }

            // Reset only after the early exits, so each failing path leaves a single, well-defined
            // code.
            m_strError = "";

            //检查数量必须为合法数值
            if (!Constants.real14_5regex.IsMatch(QTY2))
                m_strError = "0000";

            //支持异步结果回调（对于需要与后台业务方法交互的校验，可提供异步的形式，如：报关单海关编号重复性校验）
            if (m_DelCheckResult != null)
            {
                // Success is reported as (true, "9999"); failure passes the recorded code.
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
        /// Txt is the whole quantity with no '|' splitting, unlike QTY1 and QTYConv, and Unit2 is
        /// not checked here.
        /// </summary>
        public bool CheckValid(string Txt)
        {
            string QTY2 = Txt;
            if (QTY2.Length == 0)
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
            if (!Constants.real14_5regex.IsMatch(QTY2))
                m_strError = "0000";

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

        public string BindingTxt
        {
            set
            {
                // Writes through the handler, so a handler must already be bound.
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
                return "QTY2";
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
