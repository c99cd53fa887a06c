/*
 * Validates a DistinatePort value. It must be present, have three or four characters matching
 * digitregex, and exist as a PORT_CODE in the PORT parameter table. Init caches the parameter
 * manager used for that lookup and SetBindingTxt supplies the text source, so both must run before
 * CheckValid. CheckValid(string) applies the same checks to text passed in. Error codes gather in
 * m_strError, joined by "|", and the verdict also goes to the callback from SetCheckResult when
 * one is set. A failure inside the lookup is rethrown as a CusdeciException with ErrorCode.E022.
 */
using System;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.log;
using com.obvolor.cusdeci.common.datatype;
using System.Data;

namespace com.obvolor.cusdeci.utility.validation.rule
{
    public class CheckDistinatePort : IValidatingRule, ICUSDECIUnit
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
            String DistinatePort = m_TxtHandler.GetTxtValue(this.CheckerID);
            // An empty value sets "9998", tells the callback false and returns before any format
            // test or lookup.
            if (DistinatePort.Length == 0)
            {
                //报错 请填写此项内容
                m_strError = "9998";
                if (this.m_DelCheckResult != null)
                {
                    m_DelCheckResult(false, m_strError);

                }
                return false;
            }
            m_strError = "";
            // A length or pattern failure records "0000" but does not stop the lookup, so both
            // problems can be reported together.
            if ((DistinatePort.Length != 3 && DistinatePort.Length != 4) || !Constants.digitregex.IsMatch(DistinatePort))               //4为老三位
            {
                m_strError = "0000";
            }
            try
            {
                // The key comes from BindingTxt, which rereads the same field. For example, "12"
                // with no matching row gives "0000|0002". A four-character value that matches
                // digitregex and is found gives an empty error.
                DataSet dsMarket = para.GetParameter("PORT", new String[] { "PORT_CODE" }, new String[] { this.BindingTxt });
                if (dsMarket.Tables[0].Rows.Count == 0)
                {
                    if (m_strError.Length > 0)
                    {
                        m_strError += "|";
                    }
                    m_strError += "0002";
                }
                
            }
            catch (Exception e)
            {
                // The original exception's message and the log handler go into the new exception.
                // m_strError keeps any format code already set, and no callback is made.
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
            // Txt must not be null, because its Length is read at once. The bound field is not
            // touched.
            String DistinatePort = Txt;
            if (DistinatePort.Length == 0)
            {
                //报错 请填写此项内容
                m_strError = "9998";
                if (this.m_DelCheckResult != null)
                {
                    m_DelCheckResult(false, m_strError);

                }
                return false;
            }
            m_strError = "";
            if ((DistinatePort.Length != 3 && DistinatePort.Length != 4) || !Constants.digitregex.IsMatch(DistinatePort))               //4为老三位
            {
                m_strError = "0000";
            }
            try
            {
                // Unlike CheckValid, the lookup key here is the passed text itself.
                DataSet dsMarket = para.GetParameter("PORT", new String[] { "PORT_CODE" }, new String[] { DistinatePort });
                if (dsMarket.Tables[0].Rows.Count == 0)
                {
                    if (m_strError.Length > 0)
                    {
                        m_strError += "|";
                    }
                    m_strError += "0002";
                }
                
            }
            catch (Exception e)
            {
                // Wrapped the same way as in CheckValid. On this path m_strError may still hold
                // "0000".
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
                // Without a text source this reads as empty. The setter below uses the text source
                // without a null test.
                if (m_TxtHandler != null)
                {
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
            get { return "DistinatePort"; }
        }

        public void SetChecker(IValidatingRule SubHandler)
        {
            m_Checker = SubHandler;
        }

        public void SetCheckResult(CheckResult Result)
        {
            // The stored callback is what both CheckValid overloads notify with their verdict.
            m_DelCheckResult = Result;
        }

        #endregion
    }
}
