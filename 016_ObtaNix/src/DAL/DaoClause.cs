using System.Collections;
using System.Text;

namespace BellaLio.DAL
{
	/// <summary>
	/// Dao 生成 SQL 的 where/order/update 部分
	/// </summary>
	public partial class Dao
	{
		/// <summary>
		/// 生成SQL的"where部分"，值为SqlFunc时写入它的Func(如 in(?,?))，否则为 "= ?"
		/// </summary>
		/// <returns>例如: where id = ? and name = ?</returns>
		protected string GetWhereClause(IList whereCols, IList whereVals)
		{
			// An empty or null column list yields an empty string, so callers can append the
			// result without checking.
			if (whereCols == null || whereCols.Count == 0) return "";
			StringBuilder sb = new StringBuilder("\nwhere ");
			for (int i = 0; i < whereCols.Count; i++)
			{
				if (i > 0) sb.Append(" and ");
				// A missing or shorter whereVals list counts as plain values, so those columns get
				// "= ?". Only a SqlFunc value writes its own Func text.
				object val = whereVals == null || i >= whereVals.Count ? null : whereVals[i];
				sb.Append(whereCols[i] + (val is SqlFunc ? " " + ((SqlFunc)val).Func : " = ?"));
			}
			return sb.ToString();
		}

		/// <summary>
		/// 生成SQL的"order部分"，orderDesc对应每列是否倒序
		/// </summary>
		/// <returns>例如: order by id desc,name</returns>
		protected string GetOrderClause(IList orderCols, IList orderDesc)
		{
			if (orderCols == null || orderCols.Count == 0) return "";
			string[] a = new string[orderCols.Count];
			for (int i = 0; i < a.Length; i++)
			{
				// Only a boxed true marks a column descending. For example, cols [id,name] with
				// desc [true] gives "order by id desc,name".
				bool desc = orderDesc != null && i < orderDesc.Count && true.Equals(orderDesc[i]);
				a[i] = orderCols[i] + (desc ? " desc" : "");
			}
			return "\norder by " + string.Join(",", a);
		}

		/// <summary>
		/// UPDATE语句生成"set部分"
		/// </summary>
		/// <returns>例如: id = ?,name = ?</returns>
		protected string GetUpdateClause(IList cols, IList vals)
		{
			// cols and vals must be non-null, and vals needs at least cols.Count entries.
			string[] a = new string[cols.Count];
			for (int i = 0; i < a.Length; i++)
			{
				a[i] = cols[i] + " = " + (vals[i] is SqlFunc ? ((SqlFunc)vals[i]).Func : "?");
			}
			return string.Join(",", a);
		}
	}
}
