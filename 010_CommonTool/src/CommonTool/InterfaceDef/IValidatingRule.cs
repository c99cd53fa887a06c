using com.obvolor.CALVORIX.CommonTool.Model;
using com.obvolor.CALVORIX.CommonTool.Validation.Interfacedef;

namespace com.obvolor.CALVORIX.CommonTool.InterfaceDef
{
	///<summary>It represent the Rule that validate the value.</summary>
	/// <remarks>It has three properties.</remarks>
	/// <param name="RuleID">The validation rule's name</param>
	/// <param name="Group">The validation rule's group name</param>
	/// <param name="ResultValue">The validation rule's results</param>
	public interface IValidatingRule
	{
		void BindCheckResult(ICheckResult objCheckResult);

		///<summary>Validation Rule is used to check a special property value.</summary>
		void CheckValid(object[] ValueParam);

		void Init();

		///<summary>It is the validation rule's name.</summary>
		string RuleID {get;}

		///<summary>It is the validation rule's group name.</summary>
		string Group {get;}

		///<summary>It is the validation rule's results.</summary>
		ResultInfo ResultValue{get;}
	}
}
