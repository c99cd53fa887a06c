/*
 * Plain data object for one product version row, with string fields starting empty and Compelling
 * starting at 0. COLS fixes the column numbering that PrdVersionDao copies, and KEYS names
 * PrdVerId as the only key. UnitList carries related Unit objects but is not part of COLS.
 */
using System.Collections;

using BellaLio.Model;

namespace com.obvolor.CALVORIX.EPUpdate.Model
{
	/// <summary>
	/// Summary description for PrdVersion.
	/// </summary>
	public class PrdVersion : IModel
	{
		#region Private Filed
		private string prdVerId = "";
		private string prdId = "";
		private string prdVerNo = "";
		private string prdName = "";
		private string category = "";
		private string cltPath = "";
		/// <summary>
		/// Stored as an int. IsCompelling reads any non-zero value as true and writes back 1 or 0,
		/// so Compelling = 2 reads true, and setting IsCompelling = true then stores 1.
		/// </summary>
		private int compelling = 0;
		#endregion

		#region Public Property
		public string PrdVerId
		{
			get
			{
				return prdVerId;
			}
			set
			{
				prdVerId = value;
			}
		}
		public string PrdId
		{
			get
			{
				return prdId;
			}
			set
			{
				prdId = value;
			}
		}
		public string PrdVerNo
		{
			get
			{
				return prdVerNo;
			}
			set
			{
				prdVerNo = value;
			}
		}
		public string PrdName
		{
			get
			{
				return prdName;
			}
			set
			{
				prdName = value;
			}
		}
		public string Category
		{
			get
			{
				return category;
			}
			set
			{
				category = value;
			}
		}
		public string CltPath
		{
			get
			{
				return cltPath;
			}
			set
			{
				cltPath = value;
			}
		}
		public int Compelling
		{
			get
			{
				return compelling;
			}
			set
			{
				compelling = value;
			}
		}
		public bool IsCompelling
		{
			get
			{
				return ((0 != compelling)? true : false);
			}
			set
			{
				compelling = value ? 1 : 0;
			}
		}
		#endregion
		/// <summary>
		/// Not initialised, so UnitList is null until a caller sets it. It has no COLS entry, so
		/// the dao column lists never include it.
		/// </summary>
		private ArrayList unitList;
		public ArrayList UnitList
		{
			get { return unitList; }
			set { unitList = value; }
		}
		/// <summary>
		/// Declaration order gives the numbers 0 to 6, which PrdVersionDao.DB_COLS reuses, so
		/// reordering changes the mapping.
		/// </summary>
		public enum COLS : int
		{
			PrdVerId,
			PrdId,
			PrdVerNo,
			PrdName,
			Category,
			CltPath,
			Compelling
		}

		public enum KEYS : int
		{
			PrdVerId
		}

		public PrdVersion()
		{
		}
	}
}
