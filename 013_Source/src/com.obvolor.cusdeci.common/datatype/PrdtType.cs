namespace com.obvolor.cusdeci.common.datatype
{
	/// <summary>
	/// 产品类型（IOptionManager.PrdtType 的取值）
	/// </summary>
	public enum PrdtType
	{
		//正式版（报关单）；其他取值按试用版处理
		FORMALPRDT = 1,
	}
}
