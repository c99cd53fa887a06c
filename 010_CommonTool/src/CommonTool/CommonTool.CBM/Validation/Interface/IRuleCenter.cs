/*
 * Contract for fetching one validating rule by its ID and adding an array of user-defined rules.
 */
using com.obvolor.CALVORIX.CommonTool.InterfaceDef;
namespace com.obvolor.CALVORIX.CommonTool.Validation.Interfacedef
{
    public interface IRuleCenter 
    {
        IValidatingRule GetValidatingRule(string RuleID);

        void InsertUserDefinedRule(IValidatingRule[] RuleInterfaceCollection);
        
    }
}
