/*
 * Validates an 18-character pre-entry number read from the bound field keyed "PreEntryID". Error
 * codes collect in m_strError, separated by "|". CheckValid first checks the length and matches
 * the last nine characters against a shared pattern. It then maps the IEFlag field to a path
 * number, checks a path digit and a two-digit checksum, and queries stored work data for a record
 * that already uses the same number. Callers bind a field source with SetBindingTxt and call Init
 * before CheckValid. A callback set through SetCheckResult receives the same outcome that
 * CheckValid returns, with "9999" as the success code.
 */
#region
using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;
using System.Data;
#endregion

namespace com.obvolor.cusdeci.utility.validation.rule
{
    /// <summary>
    /// 预录入编号验证规则
    /// </summary>
    public class CheckPreEntryID : IValidatingRule, ICUSDECIUnit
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
        /// Parameter manager taken from the business handler in Init; this rule itself reaches the
        /// back end through m_Para instead.
        /// </summary>
        private IParameterManager para;

        #region ICUSDECIUnit成员

        /// <summary>
        /// 单元初始化
        /// </summary>
        /// <param name="Para"></param>
        public void Init(IInitParameter Para)
        {
            m_Para = Para;
            // Init must run before CheckValid, because the duplicate lookup near the end of
            // CheckValid dereferences m_Para.
            para = Para.SystemService.GetBusinessHandler().GetParameterManager();
        }
        /// <summary>
        /// 单元编号
        /// </summary>
        public string ID
        {
            get
            {
                // The unit ID is the same fixed key used to read and write the bound field.
                return CheckerID;
            }
        }

        /// <summary>
        /// Both invoke entry points do nothing; this unit only validates.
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
        /// Returns true only when no error code was recorded. Checks keep running after a failure,
        /// so one call can report several codes, for example "0000|0004".
        /// </summary>
        public bool CheckValid()
        {
            string PreEntryId = m_TxtHandler.GetTxtValue(CheckerID);
            m_TxtHandler.SetTxtValue(CheckerID, PreEntryId);

            m_strError = "";
            string fullid = string.Empty;
            //检查预录入编号的长度要求：长度需要为18位
            if (PreEntryId.Length != 18)
            {
                // A wrong length skips every later check, so the result is exactly "0001".
                m_strError = "0001";
            }
            else
            {
                fullid = PreEntryId;
                // PreEntryId now holds the last nine characters (indexes 9 to 17), while fullid
                // keeps all 18 for the positional checks and the lookup.
                PreEntryId = PreEntryId.Substring(9);

                //通过正则表达式检查输入的预录入编号的格式，格式为 9位数+*+8UCCC
                if (!Constants.preentryidregex.IsMatch(PreEntryId))
                    m_strError = "0000";

                //根据表头IEPtah信息判断进出口标识
                int ipath = 1;
                // If IEFlag matches none of the four labels, ipath stays 1, so the import rules
                // apply. Even values select the export rules and odd values the import rules.
                switch (m_TxtHandler.GetTxtValue("IEFlag"))
                {
                    //进口
                    case "进口":
                        ipath = 1;
                        break;
                    //出口
                    case "出口":
                        ipath = 0;
                        break;
                    //进境
                    case "进境":
                        ipath = 3;
                        break;
                    //出境
                    case "出境":
                        ipath = 2;
                        break;

                }

                int checkSum;
                string checkSumCode;
                // The checksum, path-digit and duplicate checks only run when the first two
                // characters of the tail parse as an integer. Otherwise only the pattern result
                // counts.
                if (PreEntryId.Length >= 2 && int.TryParse(PreEntryId.Substring(0, 2), out checkSum))
                {
                    // Worked example: the tail starts with "73", so checkSum = 73 % 50 = 23, and
                    // characters 2–3 of the full number must be "23".
                    checkSum = checkSum % 50;
                    checkSumCode = fullid.Substring(2, 2);
                    // Export path: character 8 must be "0", and the tail's two-digit prefix must
                    // be 50 or more.
                    if (ipath % 2 == 0)    //偶数进出口标识，出口
                    {
                        if (fullid.Substring(8, 1) != "0")
                        {
                            //预录入编号空条数不为0
                            if (m_strError.Length > 0)
                                m_strError += "|";

                            m_strError += "0003";
                        }


                        // For export, a prefix of "73" passes if fullid[2..3] is "23". A prefix of
                        // "23" always fails here because it is below 50.
                        if (int.Parse(PreEntryId.Substring(0, 2)) < 50 || checkSum.ToString("00") != checkSumCode)
                        {
                            //出口校验和错误
                            if (m_strError.Length > 0)
                                m_strError += "|";

                            m_strError += "0004";
                        }
                    }
                    else  //奇数进出口标识，进口
                    {
                        // Import path: character 8 must be "1", and the prefix must be below 50.
                        if (fullid.Substring(8, 1) != "1")
                        {
                            //预录入编号空条数不为1
                            if (m_strError.Length > 0)
                                m_strError += "|";

                            m_strError += "0003";
                        }

                        // For import, a prefix of "23" needs fullid[2..3] to be "23". Any prefix
                        // of 50 or more records 0004.
                        if (int.Parse(PreEntryId.Substring(0, 2)) >= 50 || checkSum.ToString("00") != checkSumCode)
                        {
                            //进口校验和错误
                            if (m_strError.Length > 0)
                                m_strError += "|";

                            m_strError += "0004";
                        }
                    }

                    // A row in the "Form_Head" table for the full number means the pre-entry
                    // number is already taken, which appends 0002.
                    DataSet workDataPreEntryIdSet = m_Para.SystemService.GetBusinessHandler().GetCustomManager().QueryWorkDataByID(fullid);
                    if (workDataPreEntryIdSet.Tables["Form_Head"].Rows.Count > 0)
                    {
                        if (m_strError.Length > 0)
                        {
                            m_strError += "|";
                        }
                        m_strError += "0002";
                    }
                }
            }                 

            //支持异步结果回调（对于需要与后台业务方法交互的校验，可提供异步的形式，如：报关单海关编号重复性校验）
            if (m_DelCheckResult != null)
            {
                // When a callback is set, it receives the same verdict that is returned: (true,
                // "9999") on success, otherwise (false, the joined codes).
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
        /// This overload never validates Txt. It always records 9998 and fails.
        /// </summary>
        public bool CheckValid(string Txt)
        {
            // 非法输入事件只做同步校验用（业务类还没有提供相关信息加载）
            m_strError = "9998";

            //支持异步结果回调（对于需要与后台业务方法交互的校验，可提供异步的形式，如：报关单海关编号重复性校验）
            if (m_DelCheckResult != null)
            {
                m_DelCheckResult(false, m_strError);
            }
            return false;
        }

        public string BindingTxt
        {
            set
            {
                // The setter writes through the handler without a null check, so SetBindingTxt
                // must have been called first.
                m_TxtHandler.SetTxtValue(CheckerID, value);
            }
            get
            {
                // Reading before a handler is bound yields an empty string instead of failing.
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
                return "PreEntryID";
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
