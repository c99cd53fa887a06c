#region 功能描述
/*
功能描述：    子系统模块数据业务类
*/
#endregion

using System;

using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.MainFrame.DAL;
using com.obvolor.CALVORIX.MainFrame.Model;
using BellaLio.DAL;
using BellaLio.Model;

namespace com.obvolor.CALVORIX.MainFrame.BLL
{
	/// <summary>
	/// 子系统模块数据业务类。
	/// </summary>
	public class ProductMgr
	{
		/// <summary>
		/// 根据产品ID取产品名称
		/// </summary>
		/// <param name="ProductID">产品ID</param>
		/// <returns>产品名称</returns>
		public string GetNameByID(string ProductID)
		{
			// Each call opens its own connection, and the using block disposes it on every exit
			// path, including the throws below.
			using(OleDbConnection conn = AccessHelper.GetConnection() )
			{
				try
				{
					conn.Open();
				}
				catch(Exception e)
				{
					// A failure to open is reported as UNABLE_TO_OPEN, with the original exception
					// kept as the inner cause.
					throw new CalvorixException(
						ErrorCode.UNABLE_TO_OPEN,
						"无法打开数据库",            
						LogFactory.logUserMgr,
						e);
				}
				ProductDao dao = new ProductDao(conn);

				try   
				{
					// The result is cast to Product. A null result makes the ProductName read
					// throw, and a result of another type makes the cast throw; the generic catch
					// below rethrows either as FAIL_TO_QUERY_SUBLOGIN.
					IModel m = dao.QueryById(ProductID);
					Product p = (Product)m;
					return p.ProductName;
				}
				catch(CalvorixException ee)
				{
					// Errors already raised as CalvorixException pass through, so their error code
					// is not replaced.
					throw ee;
				}
				catch(Exception e)
				{
					throw new CalvorixException(
						ErrorCode.FAIL_TO_QUERY_SUBLOGIN,
						"读子系统表失败",            
						LogFactory.logUserMgr,
						e);
				}
			}	

		}

	}
}
