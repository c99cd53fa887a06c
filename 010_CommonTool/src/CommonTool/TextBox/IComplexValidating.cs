using System.Windows.Forms;
using com.obvolor.CALVORIX.CommonTool.Model;
using com.obvolor.CALVORIX.CommonTool.InterfaceDef;
using com.obvolor.CALVORIX.CommonTool.Validation.Interfacedef;

namespace com.obvolor.CALVORIX.CommonTool.TextBox
{
	/// <summary>
	/// It represents the interface that validates the control complexly.
	/// </summary>
	public interface IComplexValidating
	{
		///<summary>It represents the switch of the complex validation function.</summary>
		bool IsActiveComplexCheck{get;set;}

		/// <summary>
		/// It sets the complex validation rule.
		/// </summary>
		void SetComplexValidatingRule(IValidatingRule Rule);
	}
}
