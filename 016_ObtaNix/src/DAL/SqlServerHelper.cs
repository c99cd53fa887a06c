/*
 * Declares a SQL Server connection getter that returns null instead of a connection.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BellaLio.DAL
{
	/// <summary>
	/// 连接SqlServer数据库类
	/// </summary>
	public class SqlServerHelper
	{
		public SqlServerHelper()
		{

		}

		public static SqlConnection GetConnection()
		{
			return null;
		}
	}
}
