/*
 * Loads validation settings from a path and builds a rule center from them plus any
 * caller-supplied rules, then checks values against a rule looked up by ID. `Init` must run first,
 * because it creates both `m_objParam` and `m_objIRuleCenter`, which every other method reads. A
 * `TriggerValidation` overload must run before `CheckValid` is given reader parameters, because
 * the reader collection stays null until then. `CheckValid` finds the rule, turns each reader
 * parameter into a text value through the chosen reader, and passes those values to the rule. It
 * then returns the rule's `ResultValue`. `GetRuleIDList` reads the same settings to list the rule
 * IDs in one group.
 */
using System;

using com.obvolor.CALVORIX.CommonTool.Validation;
using com.obvolor.CALVORIX.CommonTool.Model;
using com.obvolor.CALVORIX.CommonTool.InterfaceDef;
using com.obvolor.CALVORIX.CommonTool.Validation.Interfacedef;
using com.obvolor.CALVORIX.CommonTool.Validation.Utility;
using com.obvolor.CALVORIX.CommonTool.Validation.Rule;
using com.obvolor.CALVORIX.CommonTool.Validation.Utility.Log;

namespace com.obvolor.CALVORIX.CommonTool
{
    /// <summary>
    /// **检验中心的对外接口类
    /// 使用方法：创建此类的实例，调用Init方法完成初始化。
    /// 步骤：
    /// 1.调佣Init方法对类进行初始化。
    /// 2.如果有继承IValidatingRule的类，通过TriggerValidation方法传入校验中心。
    /// 3.针对需要校验的值进行校验。
    /// </summary>
    public class ValidationCenter : InterfaceDef.IValidationCenter
    {
        /// <summary>
        /// 接口参数包
        /// </summary>
        private IParam m_objParam = null;
        /// <summary>
        /// 文本集合（通过TriggerValidation方法添加）
        /// </summary>
        private TxtReaderCollection m_objTxtReaderCollection = null;
        /// <summary>
        /// 校验规则中心 (按照RuleID, CheckGroup, RuleDesc,从规则集合中进行查找)
        /// </summary>
        private IRuleCenter m_objIRuleCenter = null;


        public ValidationCenter()
        {
        }
        #region IValidationCenter 成员
        /// <summary>
        /// 初始化
        /// </summary>
        public void Init(IValidatingRule[] RuleInterfaceCollection, string SettingsPath)
        {
            try
            {
                // The parameter package must be fully initialised and stored before `InnerInit`,
                // because `RuleCenter.Init` reads `this.m_objParam` to build its rules and check
                // results.
                Param objParam = new Param();
                objParam.Init(SettingsPath);
                this.m_objParam = objParam;
                this.InnerInit(RuleInterfaceCollection);

            }
            catch (Exception ex)
            {
                // Any failure in loading settings or building rules is rethrown as a
                // `Check4NetBaseException` with code R001.
                throw new Check4NetBaseException(Check4NetErrorCode.R001, "初始化失败", ex.InnerException);
            }
        }
        /// <summary>
        /// 校验文件
        /// </summary>
        /// <param name="RuleID"></param>
        /// <param name="ReaderParam"></param>
        /// <returns></returns>
        public ResultInfo CheckValid(string RuleID, object[] ReaderParam)
        {
            // Uses the same reader ID that the single-reader `TriggerValidation` overload
            // registers, so these two overloads work as a pair.
            return CheckValid(RuleID, "com.obvolor.CALVORIX.CommonTool.Validation.Rule.Defaule", ReaderParam);
        }
        /// <summary>
        /// 按照组名获取规则ID列表
        /// </summary>
        /// <param name="GroupName"></param>
        /// <returns></returns>
        public string[] GetRuleIDList(string GroupName)
        {
            // Collects, in settings order, the `RuleID` of each setting whose `Group` equals
            // `GroupName` by ordinal string comparison.
            System.Collections.ArrayList aCollection = new System.Collections.ArrayList();
            foreach (RuleModel model in this.m_objParam.Settings.SettingList)
            {
                if (model.Group == GroupName)
                {
                    aCollection.Add(model.RuleID);
                }

            }
            // Returns null rather than an empty array when no setting is in the group, so callers
            // must check for null.
            if (aCollection.Count == 0)
            {
                return null;
            }

            string[] sResults = new string[aCollection.Count];
            for (int i = 0; i < aCollection.Count; i++)
            {
                sResults[i] = aCollection[i] as string;
            }
            return sResults;

        }
        /// <summary>
        /// 校验文件
        /// </summary>
        /// <param name="RuleID"></param>
        /// <param name="ReaderParam"></param>
        /// <returns></returns>
        public ResultInfo CheckValid(string RuleID, string ReaderID, object[] ReaderParam)
        {
            try
            {
                // `RuleID` must name a user-defined or configured rule; `GetValidatingRule`
                // returns null for an unknown ID.
                IValidatingRule objRule = this.m_objIRuleCenter.GetValidatingRule(RuleID);
                // With no reader parameters the rule is called with null and no reader is
                // consulted, so `TriggerValidation` is not required on this path.
                if (ReaderParam == null || ReaderParam.Length == 0)
                {
                    objRule.CheckValid(null);
                }
                else
                {
                    // Needs the reader collection set by `TriggerValidation`, and `ReaderID` must
                    // match one of its readers.
                    TxtReader objTxtReader = this.m_objTxtReaderCollection[ReaderID];
                    ITxtValue objITxtValue = objTxtReader.Reader;
                    if (objITxtValue == null)
                    {
                        throw new Exception("读取器不存在，无法校验");
                    }
                    // Each reader parameter is mapped to its text value at the same position; for
                    // example, two parameters give a two-element array, and `DefaultRule` inspects
                    // only element 0.
                    int n = ReaderParam.GetLength(0);
                    object[] objTxtParam = new object[n];
                    for (int k = 0; k < n; k++)
                    {
                        objTxtParam[k] = objITxtValue.GetTxtValue(ReaderParam[k]);
                    }
                    objRule.CheckValid(objTxtParam);
                }
                // For `DefaultRule` this is the `ResultInfo` instance held by its bound check
                // result, and the next check on the same rule clears and refills that same
                // instance.
                ResultInfo objResultInfo = objRule.ResultValue;
                return objResultInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 触发ITxtValue的校验
        /// </summary>
        /// <param name="TxtReader"></param>
        public void TriggerValidation(ITxtValue TxtReader)
        {
            // Replaces any earlier reader collection with a new one holding only this reader,
            // stored under the default reader ID.
            this.m_objTxtReaderCollection = new TxtReaderCollection();

            TxtReader objTxtReader = new TxtReader();
            objTxtReader.ReaderID = "com.obvolor.CALVORIX.CommonTool.Validation.Rule.Defaule";
            objTxtReader.Reader = TxtReader;

            this.m_objTxtReaderCollection.Add(objTxtReader);
        }

        public void TriggerValidation(TxtReaderCollection ReaderCollection)
        {
            // Keeps the caller's collection by reference, so readers added to it later are visible
            // to `CheckValid`.
            this.m_objTxtReaderCollection = ReaderCollection;
        }
        #endregion

        /// <summary>
        /// 内部初始化
        /// </summary>
        private void InnerInit(IValidatingRule[] RuleInterfaceCollection)
        {
            // Configured rules are built inside `Init` before user rules are inserted; lookup
            // searches user rules first, so a user rule with a configured `RuleID` takes
            // precedence.
            RuleCenter objRuleCenter = new RuleCenter();
            objRuleCenter.Init(this.m_objParam);
            objRuleCenter.InsertUserDefinedRule(RuleInterfaceCollection);
            this.m_objIRuleCenter = objRuleCenter as IRuleCenter;
        }
        /// <summary>
        /// 接口参数包的默认实现
        /// </summary>
        private class Param : IParam
        {
            private IValidationSettingCollection m_objIValidationSettingCollection = null;
            private string m_strSettingFileName = "";

            #region IParam 成员

            public IValidationSettingCollection Settings
            {
                get
                {
                    return this.m_objIValidationSettingCollection;
                }
                set
                {
                    this.m_objIValidationSettingCollection = value;
                }
            }
            public string SettingFileName
            {
                get
                {
                    return this.m_strSettingFileName;
                }
                set
                {
                    this.m_strSettingFileName = value;
                }
            }
            public void Init(string SettingsPath)
            {
                // The path is stored first so it is already set when this `Param` is handed to
                // `ValidationSettingCollection.Init`.
                this.m_strSettingFileName = SettingsPath;
                this.InnerInit();
            }

            #endregion

            private void InnerInit()
            {
                // `Settings` stays null until this runs, and `GetRuleIDList`, `RuleCenter` and
                // `DefaultCheckResult` all read `Settings.SettingList`.
                ValidationSettingCollection objValidationSettingCollection = new ValidationSettingCollection();
                objValidationSettingCollection.Init(this);
                this.m_objIValidationSettingCollection = objValidationSettingCollection;
            }
        }


    }
}
