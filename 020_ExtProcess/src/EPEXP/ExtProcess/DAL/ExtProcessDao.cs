/*
 * Reads and writes rows of the [ExtProcess] table through the base Dao. The constructor gives the
 * base the table name, the column and key enums, and the model type with its column and key enums.
 * Each public method builds column and value arrays from DB_COLS and forwards them to the base
 * Insert, Delete, Update, Query, QueryOne or Count. Rows are picked by Id, by UserId, or by Name
 * together with UserId.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using BellaLio.DAL;
using BellaLio.Model;
using com.obvolor.CALVORIX.EPExtProcess.Model;
using com.obvolor.CALVORIX.CalvorixCommon;

namespace com.obvolor.CALVORIX.EPExtProcess.DAL
{

	public class ExtProcessDao : Dao, IDao
	{
		public enum DB_COLS
		{
			Id,UserId,PathName,Parameter,Name,Icon,IsConceal
		}

		public enum DB_KEYS 
		{
			Id
		}
		/// 
		/// <summary>
		/// 构造器
		/// </summary>
		///
		public ExtProcessDao(OleDbConnection con):this(con,null)
		{}	
		public ExtProcessDao(OleDbConnection con, OleDbTransaction trans):base(con,
			trans,
			"[ExtProcess]",
			null,
			DB_COLS.Id,
			typeof(ExtProcessDao.DB_COLS),
			typeof(ExtProcessDao.DB_KEYS),
			typeof(ExtProcess),
			typeof(ExtProcess.COLS),typeof(ExtProcess.KEYS))
		{}

		public void Insert(IModel model)
		{
			base.Insert((IList) Enum.GetValues(DB_COLS_TYPE),model);
		}

		public void Delete(string id)
		{
			object[] cols = new object[]{DB_COLS.Id};
			object[] vals = new object[]{id};

			base.Delete(cols, vals);
		}

		public void DeleteById(string id)
		{
			// This matches on UserId, not Id, so it removes every row belonging to that user.
			object[] cols = new object[]{DB_COLS.UserId};
			object[] vals = new object[]{id};

			base.Delete(cols, vals);
		}

		public void Update(IModel model)
		{
			base.Update(model);
		}

		public void Update(IList vals, int id)
		{
			// The values in vals pair with these columns by position, so they must arrive in the
			// order Name, PathName, Parameter, IsConceal.
			object[] cols = new object[]{DB_COLS.Name, DB_COLS.PathName, DB_COLS.Parameter, DB_COLS.IsConceal};
			IList val = vals;
            object[] keyCols = new object[]{DB_COLS.Id};
			object[] keyVals = new object[]{id};

			base.Update(cols, val, keyCols, keyVals);
		}

		public IModel QueryById(string id)
		{
			IList l=base.Query((IList)Enum.GetValues(DB_COLS_TYPE), true,new object[]{DB_COLS.Id},new object[]{id},null,null,null,false);
			// Returns null when no row matches; otherwise it returns the first row.
			return l.Count==0?null:(IModel)l[0];
		}

		public IList QueryAll(string userId)
		{
			return base.Query((IList)Enum.GetValues(DB_COLS_TYPE), true, new object[]{DB_COLS.UserId}, new object[]{userId}, null,null,null,false);
		}

		public object QueryByNameAndId(string name, string userId)
		{
			// A row must match both Name and UserId.
			return base.QueryOne(new object[]{DB_COLS.Name, DB_COLS.UserId}, new object[]{name, userId});
		}

        /// <summary>
        /// 得到符合条件的记录数
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="vals">列参数</param>
        /// <returns>满足条件的记录数</returns>
		public int Count(string sql,IList vals)
		{		
			int result=base.Count(sql,vals);
			return result;
		}
	}
}
