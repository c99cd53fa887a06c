using System;
using com.obvolor.CALVORIX.CommonTool.Model;

namespace com.obvolor.CALVORIX.CommonTool.InterfaceDef
{
	///<summary>The main control in validation center.</summary>
	/// <method name="Init">It is used to initial the validation control center .</method>
	/// <returns>Void</returns>
    /// <param name="RuleInterfaceCollection"> It represents the validation rule . </param>
    /// <param name="SettingsPath"> It represents the path that store the properties of the validation rule. </param>
	/// 
	/// <method name="CheckValid">It is used to check the value</method>
	/// <returns>Return a ResultInfo class that containes G1 Result.</returns>
	/// <param name="RuleID">It is the validation rule's name</param>
	/// <param name="ReaderParam">The value will be validated</param>
	/// <param name="ReaderID">Identify the class that include the rule interface</param>
	/// 
	/// <method name="GetRuleIDList">It is used to return the validation rule name according the group name</method>
	/// <returns>Return a string array that contains the validation rule name.</returns>
	/// <param name="GroupName">It is the group name that the validation rule belong to</param>
	/// 
	/// <method name="TriggerValidation">It is used to return the checking results</method>
	public interface IValidationCenter
	{
		void Init(IValidatingRule[] RuleInterfaceCollection,string SettingsPath);

		/// <summary>
		/// Validation 用于验证单个或一组控件中的值
		/// </summary>
		/// <param name="RuleID">规则的id,用于说明该规则具体进行什么验证</param>
		/// <param name="ReaderParam">被验证的对象的参数</param>
		/// <returns>返回ResultInfo,存放具体的结果信息</returns>
		ResultInfo CheckValid(string RuleID,object[] ReaderParam);

		/// <summary>
		/// Validation 用于验证单个或一组控件中的值
		/// </summary>
		/// <param name="RuleID">规则的id,用于说明该规则具体进行什么验证</param>
		/// <param name="ReaderParam">被验证的对象的参数</param>
		/// <param name="ReaderID">该规则接口的id,是包含规则接口的bean的Key</param>
		/// <returns>返回ResultInfo,存放具体的结果信息</returns>
		ResultInfo CheckValid(string RuleID,string ReaderID,object[] ReaderParam);
		
		/// <summary>
		/// GetRuleIDList 
		/// </summary>
		/// <param name="GroupName">规则规定组名</param>
		/// <returns>返回String数组,存放规则名列表</returns>
		string[] GetRuleIDList(string GroupName);

		/// <summary>
		/// TriggerValidation 用于验证单个或一组控件中的值
		/// </summary>
		/// <param name="TxtReader">控件的引用, 如String,TextBox,DBGrid控件. </param>
		void TriggerValidation(ITxtValue TxtReader);
		
		/// <summary>
		/// TriggerValidation 用于验证单个或一组控件中的值
		/// </summary>
		/// <param name="ReaderCollection">控件的引用串</param>
		void TriggerValidation(TxtReaderCollection ReaderCollection);
	}
}
