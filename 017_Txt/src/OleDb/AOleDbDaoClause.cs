/*
 * Builds SQL fragments with ? placeholders. Column names are inserted exactly as given, and each
 * value only decides whether "= ?" or the SqlFunc text is written. The two-argument where overload
 * joins every condition with AND.
 */
using System;
using System.Collections;
using System.Text;

namespace com.obvolor.BellaLio.OleDb
{
	/// <summary>
	/// AOleDbDao 生成 SQL 的 where/order/update 部分
	/// </summary>
	public abstract partial class AOleDbDao
	{
		private String GetWhereClause(IList whereCols, IList whereVals)
		{
			return GetWhereClause(whereCols, whereVals, null);
		}

		/// <summary>
		/// 取得条件字句，值为 SqlFunc 时写入它的 Func(如 IN(?,?)、IS NULL)，否则为 "= ?"；
		/// logics 为相邻条件之间的逻辑关系(AND/OR)，缺省为 AND
		/// </summary>
		private String GetWhereClause(IList whereCols, IList whereVals, IList logics)
		{
			if(whereCols == null || whereCols.Count == 0) return "";
			StringBuilder sb = new StringBuilder("\nwhere ");
			for(int i = 0; i < whereCols.Count; i++){
				if(i > 0)
					sb.Append(" " + (logics == null || logics.Count < i ? "AND" : logics[i-1].ToString()) + " ");
				// If the value list is missing or short, the remaining columns become plain "= ?"
				// conditions.
				Object val = whereVals == null || i >= whereVals.Count ? null : whereVals[i];
				sb.Append(whereCols[i] + (val is SqlFunc ? " " + ((SqlFunc)val).Func : " = ?"));
			}
			return sb.ToString();
		}

		// 取得排序字句，orderDesc 对应每列是否倒序
		private String GetOrderClause(IList orderCols, IList orderDesc)
		{
			if(orderCols == null || orderCols.Count == 0) return "";
			String[] a = new String[orderCols.Count];
			for(int i = 0; i < a.Length; i++){
				bool desc = orderDesc != null && i < orderDesc.Count && true.Equals(orderDesc[i]);
				a[i] = orderCols[i] + (desc ? " desc" : "");
			}
			return "\norder by " + String.Join(",", a);
		}

		// 取得修改时的 set 字句：col = ?,col2 = ?
		private String GetUpdateClause(IList cols, IList vals)
		{
			// Unlike the where builder, this needs both lists to be non-null, with vals at least
			// as long as cols.
			String[] a = new String[cols.Count];
			for(int i = 0; i < a.Length; i++)
				a[i] = cols[i] + " = " + (vals[i] is SqlFunc ? ((SqlFunc)vals[i]).Func : "?");
			return String.Join(",", a);
		}
	}
}
