namespace com.obvolor.CALVORIX.CommonTool.TextBox
{
	/// <summary>The location of the control that has same group.</summary>
	public enum GroupLocation{First,Midst,Last};

	///<summary>It represents a interface of the group control.</summary>
	public interface IGroup
	{
		///<summary>It is the group name of all Controls that have the same group name.</summary>
		string GroupName{get;set;}

		/// <summary>It represents the location of the control that has same group.</summary>
		GroupLocation GLocation{get;set;}
	}
}
