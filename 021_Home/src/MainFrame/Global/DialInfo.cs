/*
 * Holds dial settings as process-wide static strings, empty until assigned, beside one constant
 * entry name.
 */
namespace com.obvolor.CALVORIX.MainFrame.Global
{
	/// <summary>
	/// DialInfo拨号的信息
	/// </summary>
	public class DialInfo
	{
		public const string  RasEntry = "CALVORIX";

		public static string DialUserName = "";

        public static string DialNum = "";

        public static string DialPassword = "";
	}
}
