/*
 * Creates check results for rules. `Init` stores the parameter package, and each `GetCheckResult`
 * call then builds a new `DefaultCheckResult` for the given `RuleID`. `m_objDefaultCheckResult` is
 * overwritten on each call, so every rule bound through this center receives its own result
 * object, and the field refers only to the most recent one.
 */
using com.obvolor.CALVORIX.CommonTool.Validation.Interfacedef;

namespace com.obvolor.CALVORIX.CommonTool.Validation.Rule
{
    public class CheckResultCenter : ICheckRsultCenter
    {
        private IParam m_objParam = null;
        private DefaultCheckResult m_objDefaultCheckResult = null;

        public CheckResultCenter()
        {
        }
        #region ICheckRsultCenter 成员

        /// <summary>
        /// 按照RuleID获取校验结果对象
        /// </summary>
        /// <param name="RuleID"></param>
        /// <returns></returns>
        public ICheckResult GetCheckResult(string RuleID)
        {
            // `RuleID` is set before `Init` because `Init` looks up this rule's error settings by
            // that ID.
            this.m_objDefaultCheckResult = new DefaultCheckResult();
            this.m_objDefaultCheckResult.RuleID = RuleID;
            this.m_objDefaultCheckResult.Init(this.m_objParam);
            return this.m_objDefaultCheckResult;
        }
        /// <summary>
        /// 初始化校验结果中心
        /// </summary>
        /// <param name="Param"></param>
        public void Init(IParam Param)
        {
            this.m_objParam = Param;

            this.InnerInit();
        }
        #endregion

        private void InnerInit()
        {
        }
    }
}
