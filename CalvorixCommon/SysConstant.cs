namespace com.obvolor.CALVORIX.CalvorixCommon
{
	/// <summary>
	/// 系统常量
	/// </summary>
	public class SysConstant
	{
		/// <summary>上网方式：拨号</summary>
		public const int NETLOGINTYPE_ADSL = 1;
	}
}
