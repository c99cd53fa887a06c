namespace com.obvolor.cusdeci.common.datatype
{
	/// <summary>
	/// 数据库类型（IVersionManager.UpdateParaDB 的参数）
	/// </summary>
	public enum DBType
	{
		//参数库：下载目录中的 .mdb 移入 DB 目录
		PARADB = 0,
	}
}
