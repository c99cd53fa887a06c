/*
 * Manages product version records together with their unit records in the Access database reached
 * through AccessHelper. Each write opens its own connection and one transaction shared by a
 * PrdVersionDao and a UnitDao, so a version and its units are stored or removed together. Reads
 * load every version and then query its units one version at a time. GetUnusedPrdVersions narrows
 * that result to units in the Unused download status.
 */
using System.Xml.Serialization;
using System.Data.OleDb;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.EPUpdate.DAL;
using com.obvolor.CALVORIX.EPUpdate.Model;

namespace com.obvolor.CALVORIX.EPUpdate.BLL
{
	public class PrdVersionMgr
	{
		public PrdVersionMgr()
		{
			
		}

		public void Insert(PrdVersion vo)
		{
			using (OleDbConnection conn = global::BellaLio.DAL.AccessHelper.GetConnection())
			{
                conn.Open();

				using (OleDbTransaction tran = conn.BeginTransaction())
				{
					PrdVersionDao prdVersionDao = new PrdVersionDao(conn, tran);
					UnitDao unitDao = new UnitDao(conn, tran);

					//产品版本记录写入
					prdVersionDao.Insert(vo);

					//更新单元记录写入
					foreach (Unit unit in vo.UnitList)
					{
						// A unit whose CltPath is the empty string takes the version's CltPath
						// before insert; a null CltPath is not replaced.
						if (unit.CltPath == "")
						{
							unit.CltPath = vo.CltPath;
						}
						unitDao.Insert(unit);
					}

					// Without this Commit, disposing the transaction discards every insert above.
					tran.Commit();
				}
			}
		}

		public void Delete(string prdVerId)
		{
			using (OleDbConnection conn = global::BellaLio.DAL.AccessHelper.GetConnection())
			{
                conn.Open();

				using (OleDbTransaction tran = conn.BeginTransaction())
				{
					PrdVersionDao prdVersionDao = new PrdVersionDao(conn, tran);
					UnitDao unitDao = new UnitDao(conn, tran);

					prdVersionDao.Delete(prdVerId);
					unitDao.DeleteByPrdVersion(prdVerId);

					tran.Commit();
				}
			}
		}

		/// <summary>
		/// Works as an upsert: the version row is updated if IsExist finds it and inserted
		/// otherwise. Its stored units are then replaced wholesale by vo.UnitList.
		/// </summary>
		public void Update(PrdVersion vo)
		{
			using (OleDbConnection conn = global::BellaLio.DAL.AccessHelper.GetConnection())
			{
                conn.Open();

				using (OleDbTransaction tran = conn.BeginTransaction())
				{
					PrdVersionDao prdVersionDao = new PrdVersionDao(conn, tran);
					UnitDao unitDao = new UnitDao(conn, tran);

					if (prdVersionDao.IsExist(vo))
						prdVersionDao.Update(vo);
					else
					{
						prdVersionDao.Insert(vo);
					}
					unitDao.DeleteByPrdVersion(vo.PrdVerId);
					foreach (Unit unit in vo.UnitList)
					{
						if (unit.CltPath == "")
						{
							unit.CltPath = vo.CltPath;
						}
						unitDao.Insert(unit);
					}

					tran.Commit();
				}
			}
		}

		public System.Collections.ArrayList GetAllPrdVersions()
		{
			using (OleDbConnection conn = global::BellaLio.DAL.AccessHelper.GetConnection())
			{
                conn.Open();

				PrdVersionDao prdVersionDao = new PrdVersionDao(conn);
				UnitDao unitDao = new UnitDao(conn);

				System.Collections.ArrayList prdVersionList;
				// The cast requires QueryAll to return an ArrayList; otherwise it throws
				// InvalidCastException.
				prdVersionList = (System.Collections.ArrayList)prdVersionDao.QueryAll();
				foreach (PrdVersion prdVersion in prdVersionList)
				{
					prdVersion.UnitList = (System.Collections.ArrayList)unitDao.QueryByPrdVersion(prdVersion.PrdVerId);
				}
				return prdVersionList;
			}
		}

		public string GetPrdName(string id)
		{
			using (OleDbConnection conn = global::BellaLio.DAL.AccessHelper.GetConnection())
			{
                conn.Open();

				PrdVersionDao prdVersionDao = new PrdVersionDao(conn);
				object obj = prdVersionDao.QueryById(id);
				// A missing id yields the empty string rather than null.
				if (obj != null)
					return ((PrdVersion)obj).PrdName;
				else
					return "";
			}
		}

		public System.Collections.ArrayList GetUnusedPrdVersions()
		{
			return GetPrdVersionsByUnitState(Constants.DownloadStatus.Unused);
		}

		/// <summary>
		/// Filters the full list in place. Units whose DownloadStatus differs from status are
		/// dropped, and so is any version left with no matching unit, including one whose UnitList
		/// was empty.
		/// </summary>
		private System.Collections.ArrayList GetPrdVersionsByUnitState(Constants.DownloadStatus status)
		{
			System.Collections.ArrayList prdList = this.GetAllPrdVersions();
			//根据UnitList信息生成PrdVersion
			for (int i=0; i<prdList.Count; ++i)
			{
				PrdVersion prdVersion = (PrdVersion)prdList[i];
				bool isNotEmpty = false;
				for (int j=0; j<prdVersion.UnitList.Count; ++j)
				{
					Unit unit = (Unit)prdVersion.UnitList[j];
					if ( unit.DownloadStatus == (int)status )
					{
						isNotEmpty = true;
					}
					else
					{
						prdVersion.UnitList.RemoveAt(j);
						// Stepping j back after RemoveAt keeps the shifted element from being
						// skipped. With statuses [match, other, match], index 1 is removed, j
						// returns to 0, and the loop then checks the former index 2.
						--j;
					}
				}
				if (!isNotEmpty)
				{
					prdList.RemoveAt(i);
					--i;
				}
			}
			return prdList;
		}
	}
}
