/*
 * An `ArrayList` of validation rules with a `RuleID` indexer that returns the first match or null,
 * and a method that removes every rule having a given `RuleID`.
 */
using System.Collections;

using com.obvolor.CALVORIX.CommonTool.InterfaceDef;

namespace com.obvolor.CALVORIX.CommonTool.Validation.Rule
{
    public class ValidatingRuleCollection : ArrayList
    {
        public ValidatingRuleCollection()
        {
        }

        /// <summary>
        /// 通过规则ID查找
        /// </summary>
        public IValidatingRule this[string RuleID]
        {
            get
            {
                foreach (IValidatingRule objIValidatingRule in this)
                {
                    if (objIValidatingRule.RuleID == RuleID)
                    {
                        return objIValidatingRule;
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// 删除指定的规则
        /// </summary>
        /// <param name="RuleID"></param>
        public void RemoveRule(string RuleID)
        {
            // Walks backward so `RemoveAt` never shifts an item still to be visited; for example,
            // with rule "A" at indices 1 and 3, index 3 is removed first and then index 1.
            for (int k = this.Count - 1; k >= 0; k--)
            {
                IValidatingRule objIValidatingRule = (IValidatingRule)base[k];
                if (objIValidatingRule.RuleID == RuleID)
                {
                    base.RemoveAt(k);
                }
            }
        }
    }
}
