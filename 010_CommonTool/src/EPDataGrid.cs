using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace com.obvolor.CALVORIX.CommonTool.DataControl
{
	/// <summary>
	/// Summary description for EPDataGrid.
	/// </summary>
	public class EPDataGrid : System.Windows.Forms.DataGrid
	{
		private System.ComponentModel.Container components = null;

		public EPDataGrid() : base() 
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		protected override void OnPaint(PaintEventArgs pe) 
		{
			base.OnPaint(pe);
		}

		protected override void OnDoubleClick(EventArgs e) 
		{
			// Selects the current cell's whole row before the base handler runs; with no visible
			// rows there is no row to select.
			if (this.VisibleRowCount != 0) 
			{
				this.Select(this.CurrentCell.RowNumber);
			}
			base.OnDoubleClick(e);
		}

		protected override void OnEnter(EventArgs e) 
		{
			// Same row selection when the grid gains focus.
			if (this.VisibleRowCount != 0) 
			{
				this.Select(this.CurrentCell.RowNumber);
			}
			base.OnEnter(e);
		}

		protected override void OnClick(EventArgs e) 
		{
			// Same row selection on a single click.
			if (this.VisibleRowCount != 0) 
			{
				this.Select(this.CurrentCell.RowNumber);
			}
			base.OnClick(e);
		}

		protected override void OnDataSourceChanged(EventArgs e) 
		{
			base.OnDataSourceChanged(e);
			if (this.DataSource != null)	// Mono 在取得 BindingContext 时也以空数据源触发此事件
				this.SizeColumnsToContent(this,-1);
		}


		/// <summary>
		/// This method adjusts column widths of a DataGrid based on its content for the first
		/// specified number of rows (or for all of the rows if -1 is specified for nRowsToScan).
		/// If nRowsToScan is greater than the number of actual rows, all of the rows are scaned.
		/// The column header text is measured as well.
		/// </summary>
		protected void SizeColumnsToContent(DataGrid dataGrid, int nRowsToScan)
		{
			// Disposed in the outer finally, which also runs on the early return below.
			Graphics grfx = dataGrid.CreateGraphics();
			DataGridTableStyle table = new DataGridTableStyle();
			try
			{
				try
				{
					DataTable tblData;
					//////////////////////////////////////////////////////////////////////////////
					// Scan nRowsToScan rows of the tables and adjust widths of columns accordingly

					object source = dataGrid.DataSource;
					// A DataView gives its table and a DataSet the one named by DataMember; any
					// other source is cast to DataTable, and a failed cast is reported by the
					// message box below.
					if (source is DataView)
						tblData = ((DataView) source).Table;
					else if (source is DataSet)
						tblData = ((DataSet) source).Tables[dataGrid.DataMember];
					else
						tblData = (DataTable) source;
					if (tblData == null)
						return;
					// -1 scans every row; any other count is capped at the row count, so asking
					// for 50 rows of a 20-row table scans 20.
					if(-1 == nRowsToScan)
						nRowsToScan = tblData.Rows.Count;
					else
						nRowsToScan = Math.Min(nRowsToScan, tblData.Rows.Count);
					// Old styles are dropped so the style built here is the only one mapped to
					// this table.
					dataGrid.TableStyles.Clear();
					table.MappingName = tblData.TableName;
                
					DataGridTextBoxColumn textCol;
					for(int nCol = 0;nCol < tblData.Columns.Count ;nCol ++)
					{
						DataColumn datCol = tblData.Columns[nCol];
				   			
						textCol = new DataGridTextBoxColumn();
						textCol.TextBox.Enabled = true;
						textCol.HeaderText = datCol.ColumnName;
						textCol.MappingName = datCol.ColumnName;
						// The header width is the floor, so a column is never narrower than its
						// caption.
						int nColWidthInPixels = (int) grfx.MeasureString(textCol.HeaderText, dataGrid.Font).Width;
				
						int nRow;
						for(nRow = 0; nRow < nRowsToScan; nRow ++)
						{
							DataRow dtRow = tblData.Rows[nRow];
							if(dtRow[datCol.ColumnName] == null)
								continue;

							int nCellWidthInPixels = (int) grfx.MeasureString(dtRow.ItemArray[nCol].ToString(), dataGrid.Font).Width;
							nColWidthInPixels = Math.Max(nColWidthInPixels, nCellWidthInPixels);
						}
					
						// if we add MappedColumnStyles to the myTableStyle.GridColumnStyles, then
						// we must set their width properly. Widths of unmapped column styles are ignored.
						textCol.Width = nColWidthInPixels + 4;
						textCol.TextBox.Enabled = false;
						table.GridColumnStyles.Add(textCol);
					}
					dataGrid.TableStyles.Add(table);
				}
				catch(Exception x)
				{
					MessageBox.Show(x.Message);
				}
			}
			finally
			{
				grfx.Dispose();
			}
		}
	}
}
