/*
 * Gets and sets input values by an object key; neither the key nor the value is typed, so callers
 * cast the result.
 */
namespace com.obvolor.CALVORIX.CommonTool.InterfaceDef
{
	/// <summary>
	/// ITxtValue 接口用于TextBox控件等输入控件向基层传递输入内容
	/// </summary>
	public interface ITxtValue
	{
		object GetTxtValue(object ValueID) ;

		void SetTxtValue(object ValueID,object Value) ;
	}
}
