/*
 * Maps SubLogin models from the Model namespace to the [SubLogin] table, keyed by a single ID
 * column. Unlike the other DAOs in this group, it passes COLS.ID as an extra constructor argument
 * to the base Dao. Besides lookup by ID, it offers lookup of all rows for one UserID and an
 * unfiltered QueryAll.
 */
using System;
using System.Data.OleDb;
using System.Collections;
using BellaLio.DAL;
using BellaLio.Model;
using com.obvolor.CALVORIX.MainFrame.Model;

namespace com.obvolor.CALVORIX.MainFrame.DAL
{
    public class SubLoginDao : Dao, IDao
    {
        public enum KEYS
        {
            ID
        }

        public enum COLS
        {
            ID,
            ProductID,
            LoginName,
            LoginPassword,
			UserID
        }

        public SubLoginDao(OleDbConnection con)
            : this(con, null)
        {

        }

        public SubLoginDao(OleDbConnection con, OleDbTransaction trans)
            : base(con, trans, "[SubLogin]", null, SubLoginDao.COLS.ID, typeof(COLS), typeof(KEYS), typeof(SubLogin), typeof(SubLogin.COLS), typeof(SubLogin.KEYS))
        {
            
        }

        public void Delete(string id)
        {
            base.Delete(Enum.GetValues(DB_KEYS_TYPE), new object[] { id });
        }

        public void Insert(IModel model)
        {
            base.Insert(Enum.GetValues(DB_COLS_TYPE), model);
        }

        public IModel QueryById(string id)
        {
            IList list = base.Query(Enum.GetValues(DB_COLS_TYPE), true, Enum.GetValues(DB_KEYS_TYPE), new object[] { id }, null, null, null, false);

            if (list.Count <= 0)
            {
                return null;
            }
            return (IModel)list[0];
		}

		public IList QueryByIds(string id)
		{
			// This filters on the UserID column instead of the key, so one user may get several
			// rows. Unlike QueryAll, an empty result comes back as null rather than an empty list,
			// so callers must check for null.
			IList list = base.Query(Enum.GetValues(DB_COLS_TYPE), true, new object[]{SubLoginDao.COLS.UserID}, new object[] { id }, null, null, null, false);

			if (list.Count <= 0)
			{
				return null;
			}
			return list;
		}

        public void Update(IModel model)
        {
            base.Update(model);
        }

		public IList QueryAll()
		{
			return base.Query(Enum.GetValues(DB_COLS_TYPE), true, new object[]{}, new object[]{}, null, null, null, false);
		}
    }
}
