/*
 * Maps Unit objects to the [Unit] table through the base Dao class, using the same enum-to-list
 * pattern as PrdVersionDao for insert, update, delete by id and query by id or with no filter. It
 * adds queries filtered by download status or by product version id, an existence check on product
 * version plus unit name, and a delete of every unit under one product version. DB_COLS and
 * DB_KEYS copy their numbers from Unit.COLS and Unit.KEYS so the model and the table columns stay
 * aligned.
 */
using System;
using System.Collections;
using System.Data.OleDb;

using BellaLio.Model;
using BellaLio.DAL;
using com.obvolor.CALVORIX.EPUpdate.Constants;
using com.obvolor.CALVORIX.EPUpdate.Model;

namespace com.obvolor.CALVORIX.EPUpdate.DAL
{
	/// <summary>
	/// Summary description for UnitDao.
	/// </summary>
	public class UnitDao : Dao, IDao
	{
		public enum DB_COLS : int
		{
			UnitId = (int)Unit.COLS.UnitId,
			PrdVerId = (int)Unit.COLS.PrdVerId,
			VersionNo = (int)Unit.COLS.VersionNo,
			UnitName = (int)Unit.COLS.UnitName,
			FileName = (int)Unit.COLS.FileName,
			CltPath = (int)Unit.COLS.CltPath,
			SvrUrl = (int)Unit.COLS.SvrUrl,
			FileSize = (int)Unit.COLS.FileSize,
			Offset = (int)Unit.COLS.Offset,
			OptType = (int)Unit.COLS.OptType,
			DownloadStatus = (int)Unit.COLS.DownloadStatus
		}

		public enum DB_KEYS : int
		{
			UnitId = (int)Unit.KEYS.UnitId
		}

		public UnitDao(OleDbConnection con) : this(con, null)
		{
		}

		/// <summary>
		/// Unlike PrdVersionDao, the fifth base argument is the UnitId column instead of null.
		/// </summary>
		public UnitDao(OleDbConnection con, OleDbTransaction trans) : base(
			con,
			trans,
			"[Unit]",
			null,
			DB_COLS.UnitId,
			typeof(DB_COLS),
			typeof(DB_KEYS),
			typeof(Unit),
			typeof(Unit.COLS),
			typeof(Unit.KEYS)
			)
		{
		}

		public void Delete(string id)
		{
			base.Delete(ArrayList.Adapter(System.Enum.GetValues(DB_KEYS_TYPE)),
				new object[]{id});
		}

		public void Insert(IModel model)
		{
			base.Insert(ArrayList.Adapter(System.Enum.GetValues(DB_COLS_TYPE)), model);
		}

		public IModel QueryById(string id)
		{
			IList qvos = base.Query(ArrayList.Adapter(System.Enum.GetValues(DB_COLS_TYPE)),
				true,
				ArrayList.Adapter(System.Enum.GetValues(DB_KEYS_TYPE)),
				new object[]{id},
				null, null, null, false);
			return (qvos.Count>0)?(IModel)qvos[0]:null;
		}

		public void Update(IModel model)
		{
			base.Update(model);
		}

		public IList QueryAll()
		{
			return base.Query(ArrayList.Adapter(System.Enum.GetValues(DB_COLS_TYPE)),
				true,
				ArrayList.Adapter(new object[]{}),
				ArrayList.Adapter(new object[]{}),
				null, null, null, false);
		}

		public IList QueryByStatus(string status)
		{
			// Filters on the DownloadStatus column alone. The condition column is passed in an
			// object array, and the value is passed as a string.
			return base.Query(ArrayList.Adapter(System.Enum.GetValues(DB_COLS_TYPE)),
				true,
				ArrayList.Adapter(new object[]{DB_COLS.DownloadStatus}),
				ArrayList.Adapter(new string[]{status}),
				null, null, null, false);
		}

		public IList QueryByPrdVersion(string prdVerId)
		{
			// Selects every unit whose PrdVerId equals the argument, which is how the units of one
			// product version are gathered.
			return base.Query(ArrayList.Adapter(System.Enum.GetValues(DB_COLS_TYPE)),
				true,
				ArrayList.Adapter(new DB_COLS[]{DB_COLS.PrdVerId}),
				ArrayList.Adapter(new string[]{prdVerId}),
				null, null, null, false);
		}

		public bool IsExist(Unit vo)
		{
			// Matches on PrdVerId and UnitName together rather than on UnitId, so a unit counts as
			// existing by its name within a version.
			if (null != base.Query(ArrayList.Adapter(System.Enum.GetValues(DB_COLS_TYPE)),
				true,
				ArrayList.Adapter(new DB_COLS[]{DB_COLS.PrdVerId, DB_COLS.UnitName}),
				ArrayList.Adapter(new string[]{vo.PrdVerId,vo.UnitName}),
				null, null, null, false))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public void DeleteByPrdVersion(string prdVerId)
		{
			// Deletes by the PrdVerId column rather than the key enum, so every unit row of that
			// product version is removed in one call.
			base.Delete(ArrayList.Adapter(new object[]{DB_COLS.PrdVerId}),
				new object[]{prdVerId});
		}
	}
}
