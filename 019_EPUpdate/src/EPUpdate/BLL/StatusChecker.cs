/*
 * Returns every product version through PrdVersionDao.QueryAll on a fresh connection, without
 * loading each version's unit list as PrdVersionMgr.GetAllPrdVersions does.
 */
using System.Data.OleDb;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.EPUpdate.DAL;
using com.obvolor.CALVORIX.EPUpdate.Model;
using com.obvolor.CALVORIX.EPUpdate.Constants;

namespace com.obvolor.CALVORIX.EPUpdate.BLL
{
	public class StatusChecker
	{
		public StatusChecker()
		{
			
		}

		public System.Collections.IList GetPrdVersions()
		{
			using (OleDbConnection conn = global::BellaLio.DAL.AccessHelper.GetConnection())
			{
                conn.Open();

				PrdVersionDao prdVersionDao = new PrdVersionDao(conn);
								
				System.Collections.IList prdVersionList = prdVersionDao.QueryAll();

				return prdVersionList;
			}
		}
	}
}
