/*
 * Collects the error results produced by a single rule. `RuleID` must be set before `Init`, which
 * creates an empty `ResultInfo` and copies the matching setting's error list and group. `AddError`
 * turns an error-type code into a {code, message} slot from that list and appends it as a
 * `Result`. `ClearResult` empties the list, and `GetErrorList` returns the same list instance, so
 * callers see later changes to it.
 */
using com.obvolor.CALVORIX.CommonTool.Validation.Interfacedef;
using com.obvolor.CALVORIX.CommonTool.Model;

namespace com.obvolor.CALVORIX.CommonTool.Validation.Rule
{
    public class DefaultCheckResult : ICheckResult
    {
        /// <summary>
        /// 字符串校验器
        /// 本校验器实现了默认的字符串校验方法,用户可以继承ICheckRsult并实现不同的校验器
        /// </summary>
        private IParam m_objParam = null;
        private string m_strRuleID = "";
        private ResultInfo m_objResultInfo = null;
        /// <summary>
        /// Shared by reference with the `RuleModel`'s `ErrList` of {code, message} string arrays;
        /// it stays null when no setting has this `RuleID`.
        /// </summary>
        private System.Collections.ArrayList m_objErrList = null;

        public DefaultCheckResult()
        {
        }

        #region ICheckResult 成员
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
        /// 取校验结果
        /// </summary>
        /// <returns></returns>
        public ResultInfo GetErrorList()
        {
            return this.m_objResultInfo;
        }
        /// <summary>
        /// 清空校验结果
        /// </summary>
        public void ClearResult()
        {
            this.m_objResultInfo.Clear();
        }
        /// <summary>
        /// 添加错误信息
        /// </summary>
        /// <param name="ErrorType"></param>
        public void AddError(string ErrorType)
        {
            Result result = new Result();
            // Types map to slots 1→0, 2→1, 3→3 and 4→2; `DefaultRule` sends 3 for a regex
            // mismatch, so that error reads `ErrList[3]`, while an empty required value (type 4)
            // reads `ErrList[2]`.
            switch (ErrorType)
            {
                case "1": //第一个错误
                    result.ErrorCode = (this.m_objErrList[0] as string[])[0];
                    result.ErrorMsg = (this.m_objErrList[0] as string[])[1];
                    break;
                case "2": //第二个错误
                    result.ErrorCode = (this.m_objErrList[1] as string[])[0];
                    result.ErrorMsg = (this.m_objErrList[1] as string[])[1];
                    break;
                case "3"://第四个错误
                    result.ErrorCode = (this.m_objErrList[3] as string[])[0];
                    result.ErrorMsg = (this.m_objErrList[3] as string[])[1];
                    break;
                case "4"://第三个错误
                    result.ErrorCode = (this.m_objErrList[2] as string[])[0];
                    result.ErrorMsg = (this.m_objErrList[2] as string[])[1];
                    break;
                // Any other type string, null included, adds nothing.
                default:
                    result = null;
                    break;
            }
            if (result != null)
            {
                this.m_objResultInfo.Add(result);
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="Param"></param>
        public void Init(IParam Param)
        {
            this.m_objParam = Param;
            this.InnerInit();
        }
        #endregion

        /// <summary>
        /// 内部初始化
        /// </summary>
        private void InnerInit()
        {
            // The list is created before the settings lookup, so `GetErrorList` and `ClearResult`
            // have a list to work on even when no setting matches.
            this.m_objResultInfo = new ResultInfo();
            this.GetRestultSetting();
        }
        /// <summary>
        /// 获取结果的设置
        /// </summary>
        private void GetRestultSetting()
        {
            // Matches on the `RuleID` assigned before `Init`; an unset ID stays "" and matches
            // only a setting with an empty `RuleID`.
            RuleModel model = this.m_objParam.Settings.SettingList[this.m_strRuleID];
            if (model == null)
            {
                return;
            }
            this.m_objErrList = model.ErrList;
            this.m_objResultInfo.Group = model.Group;
        }
    }
}
