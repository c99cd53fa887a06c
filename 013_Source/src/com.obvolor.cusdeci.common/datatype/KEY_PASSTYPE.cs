namespace com.obvolor.cusdeci.common.datatype
{
	/// <summary>
	/// UsbKey 口令类型：1->User_PIN,2->Admin_PIN（Mw_eKey_Usr.dll 的 lPassType）
	/// </summary>
	public enum KEY_PASSTYPE
	{
		KEY_USER = 1,
	}
}
