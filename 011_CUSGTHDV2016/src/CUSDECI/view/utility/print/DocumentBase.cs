/*
 * Base print document whose paging and background options are plain stored fields with no checks;
 * for example, CurrentPage can exceed Pages. Only Landscape has an effect of its own.
 */
using System.Drawing.Printing;

namespace com.obvolor.cusdeci.view.utility.print
{
	/// <summary>
	/// DocumentBase 各打印单据（报关单、备案清单、通知书等）的基类：
	/// 总页数、当前页、是否打印全部页、是否套打背景（表格线）及纸张方向。
	/// </summary>
	public class DocumentBase : PrintDocument
	{
		private int m_iPages = 0;
		private int m_iCurrentPage = 0;
		private bool m_bIfPrintAll = false;
		private bool m_bPrintBackGround = false;

		public DocumentBase()
		{
		}

		/// <summary>
		/// 总页数
		/// </summary>
		public int Pages
		{
			get { return m_iPages; }
			set { m_iPages = value; }
		}

		/// <summary>
		/// 当前打印的页
		/// </summary>
		public int CurrentPage
		{
			get { return m_iCurrentPage; }
			set { m_iCurrentPage = value; }
		}

		/// <summary>
		/// 是否打印全部页（否则只打印当前页）
		/// </summary>
		public bool IfPrintAll
		{
			get { return m_bIfPrintAll; }
			set { m_bIfPrintAll = value; }
		}

		/// <summary>
		/// 是否打印背景（单据的表格和栏目名称）
		/// </summary>
		public bool PrintBackGround
		{
			get { return m_bPrintBackGround; }
			set { m_bPrintBackGround = value; }
		}

		/// <summary>
		/// 横向打印
		/// </summary>
		public bool Landscape
		{
			// Has no field of its own. It reads and writes DefaultPageSettings, which is the
			// orientation every page uses unless it is given separate settings.
			get { return this.DefaultPageSettings.Landscape; }
			set { this.DefaultPageSettings.Landscape = value; }
		}
	}
}
