namespace com.obvolor.CALVORIX.MainFrame.Global
{
	/// <summary>
	/// RegLoginInfo 登陆信息
	/// </summary>
	public class RegLoginInfo
	{
		/// <summary>
		/// Static fields that start as null, not "", until something assigns them.
		/// </summary>
		public static string UserID;

		public static string Password;
	}
}
