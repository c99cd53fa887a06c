/*
 * Loads the product rows that belong to one user from the Access database via AccessHelper. It
 * opens a connection and hands it to a ProductDao. Open failures and query failures are wrapped in
 * CalvorixException with separate error codes, so callers can tell a connection problem from a
 * read problem. The using block disposes the connection on both the return and the throw paths.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using BellaLio.DAL;

using com.obvolor.CALVORIX.PluginManager.DAL;
using com.obvolor.CALVORIX.PluginManager.Model;

using com.obvolor.CALVORIX.CalvorixCommon;

namespace com.obvolor.CALVORIX.PluginManager.BLL
{
    /// <summary>
    ///manager for table Product
    /// </summary>
    public class ProductMgr
    {
        /// <summary>
        /// 查询指定用户对应的产品信息
        /// </summary>
        /// <returns>产品信息列表(IList of Product)</returns>
        public System.Collections.IList QueryProducts(string UserID)
        {
            using (OleDbConnection con = AccessHelper.GetConnection())
            {
                // Open is kept in its own try so that only connection failures get
                // ERR_0_DATABASE_CONNECT.
                try
                {
                    con.Open();
                }
                catch (System.Exception ex)
                {
                    throw new CalvorixException(ErrorCode.ERR_0_DATABASE_CONNECT, "无法打开数据库", LogFactory.logPluginMgr, ex);
                }
                ProductDao prdDao = new ProductDao(con);
                try
                {
                    // QueryByIds returns null rather than an empty list when the user has no rows,
                    // so this method can return null too.
                    System.Collections.IList prds = prdDao.QueryByIds(UserID);
                    return prds;
                }
                catch (System.Exception qex)
                {
                    throw new CalvorixException(ErrorCode.ERR_2_SELECT_PRODUCTS, "读产品信息表失败", LogFactory.logPluginMgr, qex);
                }
            }
        }
    }
}
