using BellaLio.Model;

namespace BellaLio.DAL
{
	/// <summary>
	/// Synopsis: 数据访问接口
	/// 
	/// Description:
	/// INSERT/DELETE/UPDATE/SELECT
	/// </summary>
	public interface IDao
	{
		/// <summary>
		/// Models go in as IModel and ids as strings.
		/// </summary>
		void Insert(IModel model);

		void Delete(string id);

		void Update(IModel model);

		IModel QueryById(string id);
	}
}
