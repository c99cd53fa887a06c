/*
 * Validates a CutMode value by checking its format and then looking it up in the LEVYTYPE
 * parameter table through the parameter manager that Init caches. CheckValid reads the value from
 * the text source given by SetBindingTxt, while CheckValid(string) checks the text passed in and
 * skips the format test. Both collect codes in m_strError, joining more than one with "|", and
 * report the outcome to the callback from SetCheckResult when one is set. Any failure in the
 * lookup becomes a CusdeciException with ErrorCode.E022 and the log handler.
 */
using System;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.datatype;
using System.Windows.Forms;
using System.Data;
using com.obvolor.cusdeci.common.log;

namespace com.obvolor.cusdeci.utility.validation.rule
{
    public class CheckCutMode : IValidatingRule, ICUSDECIUnit
    {
        private IValidatingRule m_Checker;
        private ITxtValue m_TxtHandler;
        private String m_strError;
        private CheckResult m_DelCheckResult; //校验结果传值

        IInitParameter m_Para;

        IParameterManager para;
        #region ICUSDECIUnit 成员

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

        #endregion


        #region IValidatingRule 成员

        public CheckResult GetCheckDelegate
        {
            get { return this.m_DelCheckResult; }
        }

        public void SetBindingTxt(ITxtValue Txt)
        {

            m_TxtHandler = Txt;
        }

        public bool CheckValid()
        {
            //得到绑定控件的值
            String cutMode = m_TxtHandler.GetTxtValue(this.CheckerID);
            // An empty value is accepted at once, with no lookup and no callback.
            if (cutMode.Length == 0 )
            {
                return true;
            }
            m_strError = "";
            // The format rule needs exactly three characters that also match digitregex. A failure
            // still goes on to the lookup, so both codes can be reported.
            if (cutMode.Length != 3 || !Constants.digitregex.IsMatch(cutMode))
            {
                m_strError = "0000";
            }
            try
            {
                // The lookup key is BindingTxt, which rereads the same field as cutMode. For
                // example, "12" has the wrong length and sets "0000", and if no row matches, the
                // error becomes "0000|0002".
                DataSet dsCutMode = para.GetParameter("LEVYTYPE", new String[] { "CUT_MODE" }, new String[] { this.BindingTxt });
                if (dsCutMode.Tables[0].Rows.Count == 0)
                {
                    if (m_strError.Length > 0)
                    {
                        m_strError += "|";
                    }
                    m_strError += "0002";                                   //征减免性质代码检查
                }
                
            }
            catch (Exception e)
            {
                // Any exception in the lookup is rethrown as a CusdeciException carrying its
                // message and the log handler. This includes reading Tables on a null DataSet, and
                // no callback is made in that case.
                throw new CusdeciException(ErrorCode.E022, e.Message, m_Para.SystemService.GetUtilityHandler().GetLogHandler());
            }
            // With a callback set, it gets (true, "9999") or (false, the joined codes), and the
            // return value matches.
            if (this.m_DelCheckResult != null)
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
            return (m_strError.Length == 0);
            
        }

        public bool CheckValid(string Txt)
        {
            String CutMode = Txt; int i = CutMode.Length;
            // Here m_strError is reset before the empty test, so an empty Txt leaves ErrorString
            // empty.
            m_strError = "";
                       
            if (CutMode.Length==0)
            {
                return true;
            }
            
            // Only the table lookup applies here, so the only code this overload can set is
            // "0002".
            try
            {
                DataSet dsCutMode = para.GetParameter("LEVYTYPE", new String[] { "CUT_MODE" }, new String[] {CutMode});
                if (dsCutMode.Tables[0].Rows.Count == 0)
                {
                    if (m_strError.Length > 0)
                    {
                        m_strError += "|";
                    }
                    m_strError += "0002";                                   //征减免性质代码检查
                }
                
            }
            catch (Exception e)
            {
                // Same wrapping as in CheckValid: the message and log handler go into the
                // CusdeciException, and no callback is made.
                throw new CusdeciException(ErrorCode.E022, e.Message, m_Para.SystemService.GetUtilityHandler().GetLogHandler());
            }
            if (this.m_DelCheckResult != null)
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
            return (m_strError.Length == 0);
        }

        public string BindingTxt
        {
            get
            {
                if (m_TxtHandler != null)
                {
                    // Without a text source this reads as empty. The setter below uses the text
                    // source without a null test.
                    return m_TxtHandler.GetTxtValue(this.CheckerID);
                }
                else
                {
                    return "";
                }
            }
            set
            {
                m_TxtHandler.SetTxtValue(this.CheckerID, value);
            }
        }

        public string ErrorString
        {
            get { return m_strError; }
        }

        public string CheckerID
        {
            get { return "CutMode"; }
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
