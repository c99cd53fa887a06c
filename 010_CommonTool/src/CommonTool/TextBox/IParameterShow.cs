namespace com.obvolor.CALVORIX.CommonTool.TextBox
{
	/// <summary>
	/// It represents the interface of the control that can show parameter definition.
	/// </summary>
	public interface IParameterShow
	{
		event EventOnParameterShow OnParameterShow;

		/// <summary>
		/// Sets the table that can be find its definition.
		/// </summary>
		/// <param name="TableName">The table name.</param>
		/// <param name="ColumNames">Column name list.</param>
		void SetParameterValue(string TableName,string[] ColumNames);
	}
}
