namespace com.obvolor.CALVORIX.MainFrame.Global
{
	/// <summary>
	/// LoginInfo 登陆信息
	/// </summary>
	public class LoginInfo
	{
		/// <summary>
		/// Static fields that start as null, not "", until something assigns them.
		/// </summary>
		public static string UserID;

		public static string Password;
	}
}
