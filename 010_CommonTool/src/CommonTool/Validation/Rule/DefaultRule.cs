/*
 * Checks a single text value against limits copied from a `RuleModel`: whether the value is
 * required, its minimum and maximum length in bytes, and a regular expression. Failures are
 * reported by error-type code to the `ICheckResult` bound through `BindCheckResult`. That binding
 * must happen before `CheckValid` or `ResultValue` is used. The limits are kept as strings and
 * parsed only when a check runs.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using com.obvolor.CALVORIX.CommonTool.InterfaceDef;
using com.obvolor.CALVORIX.CommonTool.Validation.Utility.Log;
using com.obvolor.CALVORIX.CommonTool.Validation.Interfacedef;
using com.obvolor.CALVORIX.CommonTool.Model;

namespace com.obvolor.CALVORIX.CommonTool.Validation.Rule
{
    public class DefaultRule : IValidatingRule
    {
        /// <summary>
        /// 默认校验规则
        /// </summary>
        //目前所实现的校验方法
        //1.长度检查,是否超过最大长度,是否小于最小长度
        //2.正则表达式校验
        //3.必输项校验
        private string m_strRuleID = "";
        private string m_strGroup = "";
        /// <summary>
        /// Set by `RuleCenter` through `BindCheckResult`; `CheckValid` and `ResultValue` both use
        /// it without checking for null.
        /// </summary>
        private ICheckResult m_objICheckResult = null;
        /// <summary>
        /// An empty string means no limit; otherwise the value is parsed with `int.Parse` on every
        /// check, so a non-numeric limit makes `CheckValid` throw a `ValidatingException`.
        /// </summary>
        private string m_strMaxLength = "";
        private string m_strMinLength = "";
        /// <summary>
        /// Only "0" lets empty input pass; any other value, including this field's own "" default,
        /// reports type "4". `RuleCenter` overwrites the field from settings, whose default is "0".
        /// </summary>
        private string m_strIsDemanded = "";
        private string m_strRegex = "";

        public DefaultRule()
        {
        }

        #region IValidatingRule 成员

        public void BindCheckResult(ICheckResult objCheckResult)
        {
            this.m_objICheckResult = objCheckResult;
        }
        /// <summary>
        /// 规则ID
        /// </summary>
        public string RuleID
        {
            get
            {
                return this.m_strRuleID;
            }
            set
            {
                this.m_strRuleID = value;
            }
        }
        /// <summary>
        /// 规则分组
        /// </summary>
        public string Group
        {
            get
            {
                return this.m_strGroup;
            }
            set
            {
                this.m_strGroup = value;
            }
        }
        /// <summary>
        /// 校验结果信息集合
        /// </summary>
        public ResultInfo ResultValue
        {
            get
            {
                return this.m_objICheckResult.GetErrorList();
            }
        }
        /// <summary>
        /// 检查数据是否满足校验
        /// 执行本方法后，可以通过属性ResultValue获取这个结果
        /// </summary>
        /// <param name="ValueParam">文本值，含义为ValueParam[0],ValueParam[1].....</param>
        public void CheckValid(object[] ValueParam)
        {
            try
            {
                //有效性验证
                if ((ValueParam == null) || (ValueParam.GetLength(0) == 0))
                {
                    return;
                }
                if ((ValueParam[0] as string) == null)
                {
                    return;
                }
                // Only the first value is checked; trimming makes whitespace-only input count as
                // empty and keeps surrounding spaces out of the length.
                string strData =(ValueParam[0] as string).Trim();
                // Clearing here means each check that gets this far reports only its own errors.
                this.m_objICheckResult.ClearResult();
                if (strData == "")//如果输入数据是空的
                {
                    if (this.m_strIsDemanded == "0")
                    {
                        return;
                    }
                    this.m_objICheckResult.AddError("4");
                    return;
                }
                // Length is the byte count in the platform default encoding, not the character
                // count; for example, with `MaxLength` "4", "abcde" is 5 bytes and adds error "1".
                byte[] buffer = System.Text.Encoding.Default.GetBytes(strData);
                // The checks are independent, so one value can collect several errors, such as
                // being too long and also failing the pattern.
                if (m_strMaxLength != "" && buffer.Length > int.Parse(m_strMaxLength))
                {
                    this.m_objICheckResult.AddError("1");
                }
                if (m_strMinLength != "" && buffer.Length < int.Parse(m_strMinLength))
                {
                    this.m_objICheckResult.AddError("2");
                }
                if (this.m_strRegex != "")
                {
                    // The pattern is compiled on each call, and `IsMatch` succeeds on a match
                    // anywhere unless the pattern is anchored; for example, "\d+" matches "a1".
                    Regex reg = new Regex(this.m_strRegex);
                    if (!reg.IsMatch(strData))
                    {
                        this.m_objICheckResult.AddError("3");
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure, including a bad length number or regex pattern, is rethrown as a
                // `ValidatingException` with code V001 and the original message.
                throw new ValidatingException(Check4NetErrorCode.V001, ex.Message, ex.InnerException);
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
        }

        /// <summary>
        /// 最大长度限制
        /// </summary>
        public string MaxLength
        {
            set
            {
                this.m_strMaxLength = value;
            }
        }

        /// <summary>
        /// 最小长度限制
        /// </summary>
        public string MinLength
        {
            set
            {
                this.m_strMinLength = value;
            }
        }

        /// <summary>
        /// 属性：是否必输
        /// </summary>
        public string IsDemanded
        {
            set
            {
                this.m_strIsDemanded = value;
            }
        }

        /// <summary>
        /// 正则表达式
        /// </summary>
        public string Regex
        {
            set
            {
                this.m_strRegex = value;
            }
        }
        #endregion

    }
}
