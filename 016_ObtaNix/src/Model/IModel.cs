namespace BellaLio.Model
{
	/// <summary>
	/// 数据模型标记接口：Dao 读写的模型类实现它
	/// </summary>
	public interface IModel
	{
	}
}
