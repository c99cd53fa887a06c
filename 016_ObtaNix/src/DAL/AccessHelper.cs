/*
 * Builds an OleDb connection to an Access database file in the Data folder under the application's
 * startup directory, using the Jet OLE DB provider. The connection is returned unopened.
 */
using System.Data.OleDb;
using System.Windows.Forms;

namespace BellaLio.DAL
{
	/// <summary>
	/// 连接Access数据库类
	/// </summary>
	public class AccessHelper
	{
		public AccessHelper()
		{

		}

		public static OleDbConnection GetConnection()
		{
			string path = Application.StartupPath + @"\" + "Data\\CALVORIX.mdb";
			return new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;"
				+ "Persist Security Info=False;"
				+ "Jet OLEDB:Database Password=<password>; "
				+ @"Data Source=" + path + ";"
				+ "Extended Properties=");
		}
	}
}
