/*
 * Maps SysConfig models to the [SysConfig] table, keyed by the LastUser column. Delete and
 * QueryById take a LastUser value as the id. QueryById returns the first matching row or null, and
 * QueryAll returns whatever the base query yields with no condition.
 */
using System;
using System.Data.OleDb;
using System.Collections;
using BellaLio.DAL;
using BellaLio.Model;
using com.obvolor.CALVORIX.MainFrame.Model;

namespace com.obvolor.CALVORIX.MainFrame.DAL
{
    public class SysConfigDao : Dao, IDao
    {
        public enum KEYS
        {
            LastUser
        }

        public enum COLS
        {
            LastUser,
            UpdateInterval,
            LastUpdateDate,
			AutoLogin
        }

        public SysConfigDao(OleDbConnection con)
            : this(con, null)
        {

        }

        public SysConfigDao(OleDbConnection con, OleDbTransaction trans)
            : base(con, trans, "[SysConfig]", null, null, typeof(COLS), typeof(KEYS), typeof(SysConfig), typeof(SysConfig.COLS), typeof(SysConfig.KEYS))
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

        public void Update(IModel model)
        {
            base.Update(model);
		}


		public IList QueryAll()
		{
			// Empty column and value arrays give the base query no key condition. Unlike
			// QueryById, the list is returned as is, with no null in place of zero rows.
			return base.Query(Enum.GetValues(DB_COLS_TYPE), true, new object[]{}, new object[]{}, null, null, null, false);
		}
    }
}
