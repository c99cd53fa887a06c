using System.Collections.Generic;
using System.Linq;

namespace CALVORIX.Tests
{
	/// <summary>The program's database (Data/CALVORIX.mdb) as a test sets it up and reads it back.</summary>
	public static class Db
	{
		/// <summary>
		/// Positional '?' parameters: args are added in the order of the '?' marks, and their names
		/// are not used.
		/// </summary>
		public static void Exec(string sql, params object[] args)
		{
			using (OleDbConnection con = BellaLio.DAL.AccessHelper.GetConnection())
			{
				con.Open();
				OleDbCommand cmd = new OleDbCommand(sql, con);
				foreach (object a in args) cmd.Parameters.Add(new OleDbParameter(null, a));
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>the rows, each with its columns joined by '|'</summary>
		public static string[] Rows(string sql)
		{
			List<string> rows = new List<string>();
			using (OleDbConnection con = BellaLio.DAL.AccessHelper.GetConnection())
			{
				con.Open();
				using (OleDbDataReader r = new OleDbCommand(sql, con).ExecuteReader())
					while (r.Read())
						rows.Add(string.Join("|", Enumerable.Range(0, r.FieldCount).Select(i => r.IsDBNull(i) ? "" : r.GetValue(i).ToString())));
			}
			return rows.ToArray();
		}
	}
}
