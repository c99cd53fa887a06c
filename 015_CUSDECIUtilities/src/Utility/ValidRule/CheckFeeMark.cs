/*
 * Checks a fee mark stored under the key "FeeMark" in a bound text-value source against the
 * Fee_Mark parameter table. The result goes back as a bool and through an optional CheckResult
 * delegate. Init must supply the parameter manager, and SetBindingTxt the handler, before
 * CheckValid() runs. A value that fails the one-character format test is still looked up, so both
 * failure codes can appear together.
 */
using System;
using System.Data;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.datatype;
using Log = com.obvolor.cusdeci.common.log;


namespace com.obvolor.cusdeci.utility.validation.rule
{
    /// <summary>
    /// 收费标记校验 移除稽核校验
    /// </summary>
    public  class CheckFeeMark : IValidatingRule, ICUSDECIUnit
    {
        private IValidatingRule m_Checker;
        private ITxtValue m_TxtHandler;
        /// <summary>
        /// Codes from the last check that reached the format test: "0000" for format, "0002" when
        /// no Fee_Mark row is found, joined with "|".
        /// </summary>
        private string m_strError;
        private CheckResult m_DelCheckResult;

        #region 'ICUSDECIUnit'

        IInitParameter m_Para;
        IParameterManager para;
        /// <summary>
        /// Caches the parameter manager queried by CheckValid(), and keeps Para for reaching the
        /// log handler when the query throws.
        /// </summary>
        public void Init(IInitParameter Para)
        {
            m_Para = Para;
            para = Para.SystemService.GetBusinessHandler().GetParameterManager();
        }

        public string ID
        {
            get { return CheckerID; }
        }
        public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack)
        { }

        public object CUSDECIInvoke(string RsverID, object[] Parameter, bool LostFocus)
        {
            return null;
        }

        #endregion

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
            // Reads through m_TxtHandler without a null check, so SetBindingTxt must come first.
            string TMP = m_TxtHandler.GetTxtValue(CheckerID);
            if (TMP.Length == 0)
            {
                // An empty value returns false before any code is recorded.
                return false;
            }
            //必须为数字
            m_strError = "";

            // Values longer than one character, or ones that miss Constants.digitregex, get "0000"
            // and continue to the lookup. For example, "AB" gives "0000", and "0000|0002" if no
            // Fee_Mark row has that Code.
            if ((TMP.Length >1) || !Constants.digitregex.IsMatch(TMP))
            {
                m_strError = "0000";
            }

            //dataset 数据库查询有不合要求的既可
            try
            {      
                // BindingTxt rereads the CheckerID key, so the filter on the Code column uses the
                // bound value.
                DataSet ds = para.GetParameter("Fee_Mark", new string[] { "Code"},
                                               new string[] { BindingTxt });

                if (ds.Tables[0].Rows.Count == 0)
                {
                    if (m_strError.Length > 0)
                    {
                        // The "|" is added only after an existing code, so a lookup-only failure
                        // reads "0002".
                        m_strError += "|";
                    }
                    m_strError += "0002";
                }
            }
            catch (Exception e1)
            {
                // Any exception from the query or from reading Tables[0] becomes a
                // CusdeciException with DB_OPERATE_ERR, and the delegate is skipped.
                throw new Log.CusdeciException(Log.ErrorCode.DB_OPERATE_ERR, e1.Message, m_Para.SystemService.GetUtilityHandler().GetLogHandler());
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
            return true;
        }

        /// <summary>
        /// Fetch OR Set 
        /// </summary>
        public string BindingTxt
        {
            set
            {
                // Needs a bound handler; the getter instead returns an empty string when none is
                // set.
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
            // Key for every handler access and the value of ID.
            get { return "FeeMark"; }
        }


        #region 'property'
        public void SetChecker(IValidatingRule SubHandler)
        {
            m_Checker = SubHandler;
        }
        public void SetCheckResult(CheckResult Result)
        {
            // Overwrites any earlier callback; null disables delegate reporting.
            m_DelCheckResult = Result;
        }
        #endregion
    }
}
