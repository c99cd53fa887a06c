/*
 * Pairs a SQL fragment with the value or list of values to bind to its ? placeholders, so query
 * builders can place database functions and IN lists into statements. Static factories produce the
 * fragments for Oracle, SQL Server and Access dates, and two of them choose by the configured
 * OleDb provider.
 */
using System.Collections;

namespace com.obvolor.BellaLio.OleDb
{

	public class SqlFunc {
		private string func;
		private object val;

		public SqlFunc(string func, object val) {
			Func = func;
			Val = val;
		}

		public SqlFunc(string func, IList vals) {
			Func = func;
			Val = vals;
		}

		public string Func {
			get { return func; }
			set { func = value; }
		}

		public object Val {
			get { return val; }
			set { val = value; }
		}

		/// <summary>
		/// Returns only the fragment, so string building picks up the SQL text while the values
		/// stay in Val.
		/// </summary>
		public override string ToString() {
			return this.Func;
		}
		
		/// <summary>
		/// sql参数中IN 用法，但这里返回的是 IN (?,?,?)，"?"占位符的个数由vals参数中元素的个数来决定
		/// </summary>
		public static SqlFunc In(IList vals) {
			// One ? per element: a list of three gives "IN(?,?,?)", and an empty list gives
			// "IN()".
			string[] temp = new string[vals.Count];
			for (int i = 0; i < temp.Length; i++) {
				temp[i] = "?";
			}
			return new SqlFunc("IN(" + string.Join(",", temp) + ")", vals);
		}

		public static SqlFunc OracleSysDate() {
			// A null value marks a fragment with no placeholder to bind.
			return new SqlFunc("SYSDATE", null);
		}
		
		public static SqlFunc OracleSysDateAdd(int days) {
			return new SqlFunc("SYSDATE + ?", days);
		}
		
		public static SqlFunc OracleToDate(string date) {
			return new SqlFunc("TO_DATE(?, 'YYYY-MM-DD HH24:MI:SS')", date);
		}

		public static SqlFunc SqlServerDateAdd(int days) {
			return new SqlFunc("DATEADD(day,?,GETDATE())", days);
		}
		
		public static SqlFunc SqlServerSysDate() {
			return new SqlFunc("GETDATE()", null);
		}

		public static SqlFunc AccessDate(string date) {
			return new SqlFunc("CDate(?)", date);
		}

		
		public static SqlFunc OleDbSysDate() {
			switch (ConfigHelper.OleDbProvider) {
				case ConfigHelper.OLE_DB_PROVIDER.SqlServer:
					return (SqlFunc.SqlServerSysDate());
				
				case ConfigHelper.OLE_DB_PROVIDER.Oracle:
					return (SqlFunc.OracleSysDate());

				
				// Providers other than SQL Server and Oracle fall back to the GETDATE() form.
				default:
					return (SqlFunc.SqlServerSysDate());
			}
		}
		
		public static SqlFunc OleDbIsNull() {
			switch (ConfigHelper.OleDbProvider) {
				case ConfigHelper.OLE_DB_PROVIDER.SqlServer:
					return new SqlFunc("IS NULL", null);
				
				case ConfigHelper.OLE_DB_PROVIDER.Oracle:
					return new SqlFunc("IS NULL", null);
				
				default:
					return new SqlFunc("IS NULL", null);
			}
		}
	}

}
