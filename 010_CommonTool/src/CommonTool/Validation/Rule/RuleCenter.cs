/*
 * Builds and holds the rules that `ValidationCenter` looks up by ID. `Init` stores the parameter
 * package, creates both rule lists and a `CheckResultCenter`, and adds one `DefaultRule` for each
 * settings entry. `InsertUserDefinedRule` can then add rules supplied by the caller. Every rule in
 * either list is bound to its own check result, keyed by its `RuleID`. Lookup searches the
 * user-defined list before the configured one.
 */
using System;

using com.obvolor.CALVORIX.CommonTool.InterfaceDef;
using com.obvolor.CALVORIX.CommonTool.Validation.Interfacedef;
using com.obvolor.CALVORIX.CommonTool.Validation.Utility.Log;
using com.obvolor.CALVORIX.CommonTool.Validation.Utility;

namespace com.obvolor.CALVORIX.CommonTool.Validation.Rule
{
    public class RuleCenter:IRuleCenter
    {
        /// <summary>
        /// 规则中心
        /// </summary>
        IParam m_objParam = null;
        private ValidatingRuleCollection m_objRuleCollection = null;
        private ValidatingRuleCollection m_objUserDefinedRuleCollection = null;
        private CheckResultCenter m_objCheckResultCenter = null;

        public RuleCenter()
        {
        }

        #region IRuleCenter 成员
        /// <summary>
        /// 按照规则ID获取规则
        /// </summary>
        /// <param name="RuleID"></param>
        /// <returns></returns>
        public IValidatingRule GetValidatingRule(string RuleID)
        {
            // User rules are searched first, so a caller rule reusing a configured `RuleID` hides
            // that configured rule; within one list, the first rule added wins.
            foreach (IValidatingRule objRule in m_objUserDefinedRuleCollection)
            {
                if (objRule.RuleID == RuleID)
                {
                    return objRule;
                }
            }
            foreach (IValidatingRule objRule in m_objRuleCollection)
            {
                if (objRule.RuleID == RuleID)
                {
                    return objRule;
                }
            }
            return null;
        }
        /// <summary>
        /// 插入用户自定义规则
        /// </summary>
        /// <param name="RuleInterfaceCollection"></param>
        public void InsertUserDefinedRule(IValidatingRule[] RuleInterfaceCollection)
        {
            try
            {
                // A null or empty array adds nothing and raises no error.
                if ((RuleInterfaceCollection == null) || (RuleInterfaceCollection.Length == 0))
                {
                    return;
                }
                int IArrayLength = RuleInterfaceCollection.GetLength(0);
                for (int k = 0; k < IArrayLength; k++)
                {
                    IValidatingRule IRuleinerface = RuleInterfaceCollection[k];

                    // A user rule's error codes and messages come from the settings entry with the
                    // same `RuleID`; without such an entry its error list stays unset.
                    ICheckResult objICheckResult = this.m_objCheckResultCenter.GetCheckResult(IRuleinerface.RuleID);
                    if (objICheckResult == null)
                    {
                        throw new SettingException(Check4NetErrorCode.S001, "找不到错误代号");
                    }
                    IRuleinerface.BindCheckResult(objICheckResult);
                    // Rules added before a later rule fails remain in the list, because each rule
                    // is added as soon as it is bound.
                    this.m_objUserDefinedRuleCollection.Add(IRuleinerface);
                }
            }
            catch (Exception ex)
            {
                // Any failure while binding user rules is rethrown as a `Check4NetBaseException`
                // with code R001.
                throw new Check4NetBaseException(Check4NetErrorCode.R001, "初始化失败", ex.InnerException);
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

            // The lists and the result center must exist before `GetRuleSetting` runs, because it
            // adds to `m_objRuleCollection` and requests check results from
            // `m_objCheckResultCenter`.
            this.m_objRuleCollection = new ValidatingRuleCollection();
            this.m_objUserDefinedRuleCollection = new ValidatingRuleCollection();
            this.m_objCheckResultCenter = new CheckResultCenter();
            this.m_objCheckResultCenter.Init(this.m_objParam);


            this.GetRuleSetting();
        }
        /// <summary>
        /// 按照设置生成Rule，加入规则集合
        /// </summary>
        private void GetRuleSetting()
        {
            //按照设置的内容，初始化系统默认Rule
            try
            {
                // One `DefaultRule` is created per settings entry, in settings order, with the
                // string limits copied as they are; they are parsed only when a check runs.
                foreach (Model.RuleModel model in this.m_objParam.Settings.SettingList)
                {
                    DefaultRule objDefaultRule = new DefaultRule();
                    objDefaultRule.RuleID = model.RuleID;
                    objDefaultRule.Group = model.Group;
                    objDefaultRule.MaxLength = model.MaxLength;
                    objDefaultRule.MinLength = model.MinLength;
                    objDefaultRule.IsDemanded = model.IsDemanded;
                    objDefaultRule.Regex = model.Regex;

                    IValidatingRule objIValidatingRule = objDefaultRule;

                    // Binding gives the rule a fresh `DefaultCheckResult` loaded with this entry's
                    // error list and group.
                    ICheckResult objICheckResult = this.m_objCheckResultCenter.GetCheckResult(objIValidatingRule.RuleID);
                    if (objICheckResult == null)
                    {
                        throw new SettingException(Check4NetErrorCode.S001, "找不到错误代号");
                    }
                    objIValidatingRule.BindCheckResult(objICheckResult);
                    this.m_objRuleCollection.Add(objIValidatingRule);
                }
            }
            catch (Exception ex)
            {
                // A failure on any entry stops the loop, and it is rethrown as R001, leaving the
                // rules built so far in the list.
                throw new Check4NetBaseException(Check4NetErrorCode.R001, "初始化失败", ex.InnerException);
            }
        }


    }
}
