/*
 * Reads, inserts and updates unit records through UnitDao, and each call opens and closes its own
 * connection.
 */
using System.Xml.Serialization;
using System.Data.OleDb;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.EPUpdate.DAL;
using com.obvolor.CALVORIX.EPUpdate.Model;

namespace com.obvolor.CALVORIX.EPUpdate.BLL
{
	public class UnitMgr
	{
		public System.Collections.ArrayList GetAllUnits()
		{
			using (OleDbConnection conn = global::BellaLio.DAL.AccessHelper.GetConnection())
			{
                conn.Open();

				UnitDao unitDao = new UnitDao(conn);
				System.Collections.ArrayList unitList;

				// The cast requires QueryAll to return an ArrayList.
				unitList = (System.Collections.ArrayList)unitDao.QueryAll();

				return unitList;
			}
		}

		/// <summary>
		/// No transaction is used here. Unlike the insert path in PrdVersionMgr, an empty CltPath
		/// is not filled in from the unit's version.
		/// </summary>
		public void Insert(Unit unit)
		{
			using (OleDbConnection conn = global::BellaLio.DAL.AccessHelper.GetConnection())
			{
                conn.Open();

				UnitDao unitDao = new UnitDao(conn);

				unitDao.Insert(unit);
			}
		}

		public void Update(Unit unit)
		{
			using (OleDbConnection conn = global::BellaLio.DAL.AccessHelper.GetConnection())
			{
                conn.Open();

				UnitDao unitDao = new UnitDao(conn);

				unitDao.Update(unit);
			}
		}
		public UnitMgr()
		{
		
		}
	}
}
