using System.Collections;

namespace com.obvolor.BellaLio
{
	/// <summary>
	/// 数据访问接口：文本 Dao（ATxtDao 的子类，如 FormatConvert 的报文 Dao）实现它。
	/// 成员为各 Dao 的“IDao 成员”区域所实现的方法。
	/// </summary>
	public interface IDao
	{
		IList QueryAll();

		void Update(IModel model);

		void Delete(string id);

		IModel QueryById(string id);
	}
}
