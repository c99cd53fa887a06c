/*
 * Maps Product models to the [Product] table, with every keyed lookup and delete scoped to the
 * user held in LoginInfo.UserID. The key pair is ProductID plus UserId, so the static
 * LoginInfo.UserID must be set before Delete or QueryById is called. The model's own KEYS enum
 * lists only ProductID.
 */
using System;
using System.Data.OleDb;
using System.Collections;
using BellaLio.DAL;
using BellaLio.Model;
using com.obvolor.CALVORIX.MainFrame.Global;
using com.obvolor.CALVORIX.MainFrame.Model;

namespace com.obvolor.CALVORIX.MainFrame.DAL
{
    public class ProductDao : Dao, IDao
    {
        public enum DB_KEYS
        {
            ProductID,
			UserId
        }

        public enum DB_COLS
        {
            ProductID,
			UserId,
            ProductName,
            Category,
			CltPath
        }        

        public ProductDao(OleDbConnection con)
            : this(con, null)
        {

        }

        public ProductDao(OleDbConnection con, OleDbTransaction trans)
            : base(con, trans, "[Product]", null, null, typeof(DB_COLS), typeof(DB_KEYS), typeof(Product), typeof(Product.COLS), typeof(Product.KEYS))
        {
        }           

        public void Insert(IModel model)
        {
            base.Insert(Enum.GetValues(DB_COLS_TYPE), model);
        }

        public void Delete(string id)
        {
            base.Delete(Enum.GetValues(DB_KEYS_TYPE), new object[] { id, LoginInfo.UserID });
        }

        public IModel QueryById(string id)
        {
            // Key values go in the order of DB_KEYS: the product ID first, then the login user.
            IList list = base.Query(Enum.GetValues(DB_COLS_TYPE), true, Enum.GetValues(DB_KEYS_TYPE), new object[] { id, LoginInfo.UserID }, null, null, null, false);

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

		public void DeleteById(string id)
		{
			// This matches on the UserId column, not ProductID, so the argument is a user ID and
			// the call removes every product row of that user.
			base.Delete(new object[]{ProductDao.DB_COLS.UserId}, new object[]{id});
		}
    }
}
