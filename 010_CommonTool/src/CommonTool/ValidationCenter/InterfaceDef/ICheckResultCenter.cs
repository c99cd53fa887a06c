/*
 * Returns the ICheckResult for a rule ID, which is the type IValidatingRule.BindCheckResult
 * accepts.
 */
namespace com.obvolor.CALVORIX.CommonTool.Validation.Interfacedef
{
	/// <summary>
	/// 检测结果对象中心接口
	/// </summary>
	public interface ICheckRsultCenter
	{
		ICheckResult GetCheckResult(string RuleID);
	}
}
