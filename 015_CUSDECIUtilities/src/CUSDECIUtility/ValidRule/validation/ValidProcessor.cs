/*
 * Acts as a factory that turns a rule ID string into a new validation rule object: a general
 * IValidatingRule from GetRule or an ICheckSpecial from GetSpecialRule. The processor is itself an
 * ICUSDECIUnit. Init stores the init parameter in a field, and each rule built afterwards that is
 * also an ICUSDECIUnit gets that parameter passed to its own Init before being returned. Init
 * should therefore run before either lookup, because a rule built earlier is initialized with
 * null. Unknown IDs yield null rather than throwing, and the two CUSDECIInvoke members do no work.
 */
#region
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.utility.validation.rule;
#endregion

namespace com.obvolor.cusdeci.utility.validation
{
    /// <summary>
    /// 验证处理器
    /// </summary>
    public class ValidProcessor : IValidationManager, ICUSDECIUnit
    {
        /// <summary>
        /// Parameter object given to Init and shared by reference with every rule created
        /// afterwards; it stays null until Init runs.
        /// </summary>
        private IInitParameter m_objpara;
        #region IValidationManager 成员

        /// <summary>
        /// Creates a fresh rule instance on each call, so rules never share state between lookups:
        /// calling GetRule("CheckIEDate") twice gives two distinct objects. The C# string switch
        /// matches exactly and case-sensitively, so "checkiedate" reaches the default branch and
        /// the method returns null.
        /// </summary>
        public IValidatingRule GetRule(string ID)
        {
            // Starts as null so that an unmatched ID leaves nothing to initialize.
            IValidatingRule _rule=null;
            switch (ID)
            {
                case "CheckTrafName":
                    _rule = new CheckTrafName();
                    break;
                case "CheckPreEntryID":
                    _rule = new CheckPreEntryID();
                    break;
                case "CheckIEPort":
                    _rule = new CheckIEPort();
                    break;
                case "CheckManualNo":
                    _rule = new CheckManualNo();
                    break;
                case "CheckContrNo":
                    _rule = new CheckContrNo();
                    break;
                case "CheckIEDate":
                    _rule = new CheckIEDate();
                    break;
                case "CheckDDate":
                    _rule = new CheckDDate();
                    break;
                case "CheckTradeCo":
                    _rule = new CheckTradeCo();
                    break;
                case "CheckTradeName":
                    _rule = new CheckTradeName();
                    break;
                case "CheckTrafMode":
                    _rule = new CheckTrafMode();
                    break;
                case "CheckOwnerCode":
                    _rule = new CheckOwnerCode();
                    break;
                case "CheckOwnName":
                    _rule = new CheckOwnName();
                    break;
                case "CheckAgentCode":
                    _rule = new CheckAgentCode();
                    break;
                case "CheckAgentName":
                    _rule = new CheckAgentName();
                    break;
                case "CheckTradeMode":
                    _rule = new CheckTradeMode();
                    break;
                case "CheckCutMode":
                    _rule = new CheckCutMode();
                    break;
                case "CheckInRatio":
                    _rule = new CheckInRatio();
                    break;
                case "CheckPayWay":
                    _rule = new CheckPayWay();
                    break;
                case "CheckTradeCountry":
                    _rule = new CheckTradeCountry();
                    break;
                case "CheckDistinatePort":
                    _rule = new CheckDistinatePort();
                    break;
                case "CheckDistrictCode":
                    _rule = new CheckDistrictCode();
                    break;
                case "CheckApprNoE":
                    _rule = new CheckApprNoE();
                    break;
                case "CheckTransMode":
                    _rule = new CheckTransMode();
                    break;
                case "CheckFeeMark":
                    _rule = new CheckFeeMark();
                    break;
                case "CheckInsurMark":
                    _rule = new CheckInsurMark();
                    break;
                case "CheckOtherMark":
                    _rule = new CheckOtherMark();
                    break;
                case "CheckFeeCurr":
                    _rule = new CheckFeeCurr();
                    break;
                case "CheckInsurCurr":
                    _rule = new CheckInsurCurr();
                    break;
                case "CheckOtherCurr":
                    _rule = new CheckOtherCurr();
                    break;
                case "CheckPackNo":
                    _rule = new CheckPackNo();
                    break;
                case "CheckWrapType":
                    _rule = new CheckWrapType();
                    break;
                case "CheckGrossWT":
                    _rule = new CheckGrossWT();
                    break;
                case "CheckNetWT":
                    _rule = new CheckNetWT();
                    break;
                case "CheckCodeT":
                    _rule = new CheckCodeT();
                    break;
                case "CheckCodeS":
                    _rule = new CheckCodeS();
                    break;
                case "CheckGName":
                    _rule = new CheckGName();
                    break;
                case "CheckQTY1":
                    _rule = new CheckQTY1();
                    break;
                case "CheckGUnit":
                    _rule = new CheckGUnit();
                    break;
                case "CheckDeclPrice":
                    _rule = new CheckDeclPrice();
                    break;
                case "CheckTradeTotal":
                    _rule = new CheckTradeTotal();
                    break;
                case "CheckTradeCurr":
                    _rule = new CheckTradeCurr();
                    break;
                case "CheckQTYConv":
                    _rule = new CheckQTYConv();
                    break;
                case "CheckUseTo":
                    _rule = new CheckUseTo();
                    break;
                case "CheckQTY2":
                    _rule = new CheckQTY2();
                    break;
                case "CheckOriginCountry":
                    _rule = new CheckOriginCountry();
                    break;
                case "CheckDutyMode":
                    _rule = new CheckDutyMode();
                    break;
                case "CheckCNo":
                    _rule = new CheckCNo();
                    break;
                case "CheckCType":
                    _rule = new CheckCType();
                    break;
                case "CheckCWT":
                    _rule = new CheckCWT();
                    break;
                case "CheckCertMarkCode":
                    _rule = new CheckCertMarkCode();
                    break;
                case "CheckWorkUsd":
                    _rule = new CheckWorkUsd();
                    break;
                case "CheckContrItem":
                    _rule = new CheckContrItem();
                    break;
                // HolCheck is the only rule ID here without the Check prefix, so callers must pass
                // it exactly as written.
                case "HolCheck":
                    _rule = new HolCheck();
                    break;
                // Any other ID lands here, including a null ID, because a null switch value
                // matches no case label in C#.
                default:
                    _rule = null;
                        break;
            }


            // The is test is false for a null rule, so unknown IDs skip initialization. A rule
            // that does not implement ICUSDECIUnit is returned without calling Init.
            if (_rule is ICUSDECIUnit)
            {
                ICUSDECIUnit unit = (ICUSDECIUnit)_rule;
                // Hands the rule the processor's stored parameter so that both see the same
                // context object. If the processor's Init has not run yet, the rule receives null.
                unit.Init(m_objpara);
            }
            return _rule;
        }

        /// <summary>
        /// Follows the same pattern as GetRule for the two special checks. Each call creates a new
        /// instance, an unknown ID returns null, and a rule that implements ICUSDECIUnit is given
        /// the stored parameter through Init.
        /// </summary>
        public ICheckSpecial GetSpecialRule(string ID)
        {
            // Needs no initializer because every switch branch assigns it, which satisfies C#'s
            // definite-assignment rule before the is test reads it.
            ICheckSpecial _rule;
            switch (ID)
            {
                case "CheckLogical":
                    _rule = new CheckLogical();
                    break;
                case "CheckLicense":
                    _rule = new CheckLicense();
                    break;
                default:
                    _rule = null;
                    break;
            }

            if (_rule is ICUSDECIUnit)
            {
                ICUSDECIUnit unit = (ICUSDECIUnit)_rule;
                unit.Init(m_objpara);
            }
            return _rule;
            
        }


        #endregion

        #region ICUSDECIUnit 成员

        /// <summary>
        /// Fixed identifier that is the same for every instance.
        /// </summary>
        public string ID
        {
            get { return "ValidProcessor 001"; }
        }

        /// <summary>
        /// Only replaces the stored reference. Rules already handed out keep the parameter they
        /// were given, and only rules created after this call receive the new one.
        /// </summary>
        public void Init(IInitParameter Para)
        {
            m_objpara = Para;
        }

        /// <summary>
        /// Returns null whatever the ID, parameters or LostFocus flag.
        /// </summary>
        public object CUSDECIInvoke(string RsverID, object[] Parameter, bool LostFocus)
        {
            return null;
        }

        /// <summary>
        /// The body is empty, so AsyCallBack is never invoked and the call returns at once.
        /// </summary>
        public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack)
        {
        }

        #endregion
    }
}
