/*
 * Maps the [Product] table through the base Dao class. The constructor passes the table name, this
 * class's column and key enums, and the Product model with its enums. Each wrapper then forwards
 * to a generic base call.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using BellaLio.DAL;
using com.obvolor.CALVORIX.PluginManager;
using com.obvolor.CALVORIX.PluginManager.Model;

namespace com.obvolor.CALVORIX.PluginManager.DAL
{
	public class ProductDao : Dao
	{        
	    /// <summary>
	    /// Lists the same names in the same order as Product.COLS, so keep the two enums aligned
	    /// when a column changes.
	    /// </summary>
	    public enum COLS
	    {
	        ProductID,
	        UserId,
	        ProductName,
	        Category,
	        CltPath
	    };
	    /// <summary>
	    /// ProductID and UserId together are the key columns given to the base class.
	    /// </summary>
	    public enum KEYS
	    {
	        ProductID,
	        UserId
	    };
		
		/// <summary>
		/// Chains to the main constructor with a null transaction.
		/// </summary>
		public ProductDao(OleDbConnection con) : this(con, null)
		{
		}
		
		public ProductDao(OleDbConnection con, OleDbTransaction trans)
			: base(con, trans, "[Product]", null, null, typeof(ProductDao.COLS), typeof(ProductDao.KEYS), typeof(Product), typeof(Product.COLS), typeof(Product.KEYS))
		{
		}

	    /// <summary>
	    /// Deletes on the ProductID key alone and does not also match UserId.
	    /// </summary>
	    public void Delete(string id)
	    {
            this.Delete(ProductDao.KEYS.ProductID, id);
	    }

	    public void Insert(global::BellaLio.Model.IModel model)
	    {
	        // Passes every value of DB_COLS_TYPE, so every column is written.
	        this.Insert((int[]) Enum.GetValues(DB_COLS_TYPE), model);
	    }

        /// <summary>
        /// Despite its name, this filters on the UserId column, so the id argument is a user ID.
        /// </summary>
        public System.Collections.IList QueryByIds(string id)
	    {
	        System.Collections.IList objs =
	                this.Query((int[])Enum.GetValues(DB_COLS_TYPE),
                true, new object[] { ProductDao.COLS.UserId},
                new object[1] { id }, null, null, null, false);
	        // A query with no matches gives null instead of an empty list, so callers must check
	        // for null.
	        if (objs.Count <= 0)
	            return null;

          	return objs;
	    }	
        public global::BellaLio.Model.IModel QueryById(string id)
        {
        	return null;
        }

	    public void Update(global::BellaLio.Model.IModel model)
	    {
	        base.Update(model);
	    }

	    public System.Collections.IList QueryAll()
	    {
	        // The empty column and value arrays mean no filter is applied, so every row is read.
	        return base.Query((int[])Enum.GetValues(DB_COLS_TYPE),
                true, new object[0], new object[0], null, null, null, false);
	    }
	}
}
