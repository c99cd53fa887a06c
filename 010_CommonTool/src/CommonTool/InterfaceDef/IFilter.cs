namespace com.obvolor.CALVORIX.CommonTool.InterfaceDef
{
	/// <summary>
	/// It represents the filter interface.
	/// </summary>
	public interface IFilter
	{
		// It indicates whether the value meets the filter rules.
		bool IsMatch(string Value);

	}
}
