/*
 * Takes error types through AddError for one RuleID, returns them as a ResultInfo from
 * GetErrorList, and empties them through ClearResult.
 */
using com.obvolor.CALVORIX.CommonTool.Model;

namespace com.obvolor.CALVORIX.CommonTool.Validation.Interfacedef
{
	/// <summary>
	/// 检测结果对象接口
	/// </summary>
	public interface ICheckResult
	{
		ResultInfo GetErrorList();

		void ClearResult();

		void AddError(string ErrorType);

		string RuleID{get;}
	}
}
