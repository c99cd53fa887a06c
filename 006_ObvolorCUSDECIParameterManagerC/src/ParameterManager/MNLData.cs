/*
 * Builds an in-memory DataSet of three tables for one manual: a header table, an
 * imported-materials table and an exported-products table, with every column typed as string. The
 * constructor creates each table through AddTable, which also registers it in Tables. The three
 * read-only properties return the same table objects that Tables holds, so rows added through
 * either route are the same rows.
 */
using System.Data;

namespace com.obvolor.cusdeci.ParameterManager
{
	/// <summary>
	/// MNLData 电子化手册数据集：表头 MNL_HD、进口料件 MNL_IN、出口成品 MNL_EX，
	/// 字段与 MnlRec.InsertMnlRec 写入的三张表一致。
	/// </summary>
	public class MNLData : DataSet
	{
		private DataTable m_tblHD;
		private DataTable m_tblIN;
		private DataTable m_tblEX;

		public MNLData()
		{
			this.DataSetName = "MNLData";
			m_tblHD = AddTable("MNL_HD", "Whead_mark", "Wmanual_no", "Wtrade_co", "Wtrade_name", "Wowner_code", "Wowner_name",
				"Wtrade_mode", "Wcut_mode", "Wagree_no", "Wlicense_no", "Wappr_no", "Wcontr_in", "Wcontr_out", "Wtrans_mode",
				"Win_curr", "Wex_curr", "Wexe_mark", "Win_pnt", "Wex_pnt", "Wtr_pnt", "Wde_pnt", "Wi_date", "We_date",
				"Wlimit_date", "Wclear_date", "Wclose_date", "ManualFile");
			m_tblIN = AddTable("MNL_IN", "Ix_mark", "Imanual_no", "Icontr_item", "Icode_t", "Ig_name", "Ig_model",
				"Iunit_price", "Iappr_qty", "Ifact_qty", "Iunit_1");
			m_tblEX = AddTable("MNL_EX", "Ex_mark", "Emanual_no", "Econtr_item", "Ecode_t", "Eg_name", "Eg_model",
				"Eunit_price", "Eappr_qty", "Efact_qty", "Eunit_1");
		}

		/// <summary>
		/// Columns keep the order in which they are passed. A repeated column name makes
		/// Columns.Add throw DuplicateNameException, and so does a second table with the same name
		/// passed to Tables.Add.
		/// </summary>
		private DataTable AddTable(string Name, params string[] Columns)
		{
			DataTable table = new DataTable(Name);
			foreach (string col in Columns)
			{
				table.Columns.Add(col, typeof(string));
			}
			this.Tables.Add(table);
			return table;
		}

		/// <summary>手册表头</summary>
		public DataTable MNL_HD
		{
			get { return m_tblHD; }
		}

		/// <summary>手册进口料件</summary>
		public DataTable MNL_IN
		{
			get { return m_tblIN; }
		}

		/// <summary>手册出口成品</summary>
		public DataTable MNL_EX
		{
			get { return m_tblEX; }
		}
	}
}
