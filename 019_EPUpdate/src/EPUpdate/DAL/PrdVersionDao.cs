/*
 * Maps PrdVersion objects to the [ProductVersion] table through the base Dao class. Each method
 * builds column and key lists by wrapping Enum.GetValues of DB_COLS or DB_KEYS in
 * ArrayList.Adapter. It passes those lists and the matching values to the base Delete, Insert or
 * Query, and Update is passed straight through.
 */
using System;
using System.Collections;
using System.Data.OleDb;

using BellaLio.Model;
using BellaLio.DAL;
using com.obvolor.CALVORIX.EPUpdate.Model;

namespace com.obvolor.CALVORIX.EPUpdate.DAL
{
	/// <summary>
	/// Summary description for PrdVersionDao.
	/// </summary>
	public class PrdVersionDao : Dao, IDao
	{
		/// <summary>
		/// Each member copies its number from PrdVersion.COLS, so a new column must be added to
		/// both enums.
		/// </summary>
		public enum DB_COLS : int
		{
			PrdVerId = (int)PrdVersion.COLS.PrdVerId,
			PrdId = (int)PrdVersion.COLS.PrdId,
			PrdVerNo = (int)PrdVersion.COLS.PrdVerNo,
			PrdName = (int)PrdVersion.COLS.PrdName,
			Category = (int)PrdVersion.COLS.Category,
			CltPath = (int)PrdVersion.COLS.CltPath,
			Compelling = (int)PrdVersion.COLS.Compelling
		}

		public enum DB_KEYS : int
		{
			PrdVerId = (int)PrdVersion.KEYS.PrdVerId
		}

		public PrdVersionDao(OleDbConnection con) : this(con, null)
		{
		}

		/// <summary>
		/// The fifth base argument is null here, where UnitDao passes its id column.
		/// </summary>
		public PrdVersionDao(OleDbConnection con, OleDbTransaction trans) : base(
			con,
			trans,
			"[ProductVersion]",
			null,
			null,
			typeof(DB_COLS),
			typeof(DB_KEYS),
			typeof(PrdVersion),
			typeof(PrdVersion.COLS),
			typeof(PrdVersion.KEYS)
			)
		{
		}																 

		public void Delete(string id)
		{
			// DB_KEYS has one member, PrdVerId, so the key list lines up with the single value in
			// the array.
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
			// Returns the first matching row, or null when the query returns none.
			return (qvos.Count>0)?(IModel)qvos[0]:null;
		}

		public void Update(IModel model)
		{
			base.Update(model);
		}

		public IList QueryAll()
		{
			// Passes empty condition-column and value lists, so no key filter is given to the base
			// query.
			return base.Query(ArrayList.Adapter(System.Enum.GetValues(DB_COLS_TYPE)),
				true,
				ArrayList.Adapter(new object[]{}),
				ArrayList.Adapter(new object[]{}),
				null, null, null, false);
		}

		/// <summary>
		/// Existence is checked by primary key alone through QueryById. A null vo throws
		/// NullReferenceException.
		/// </summary>
		public bool IsExist(PrdVersion vo)
		{
			if (null != QueryById(vo.PrdVerId))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
