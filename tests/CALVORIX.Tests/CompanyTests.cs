/*
 * Tests CUSDECI's company database dialog and its parameter database import, within the plug-in's
 * main form. Each dialog is answered by an OnShow handler registered before the menu click that
 * opens it. Handlers for sub-dialogs are registered inside the outer handler, just before the
 * button that opens them. Grid contents are turned into strings by Rows, so a whole sequence of
 * states can be compared at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using com.obvolor.cusdeci.view;
using Xunit;

namespace CALVORIX.Tests
{
	/// <summary>CUSDECI's company database (数据 → 公司库维护…) and the parameter database transfer (数据 → 参数库转换…).
	/// (Every lambda naming a plug-in type captures a local: the test host, which has not the plug-in, must not cache it.)</summary>
	public class CompanyTests
	{
		/// <summary>
		/// Joins each row's fields with '|' and the rows with ';'. Two rows of three columns give
		/// "a|b|c;d|e|f", and an empty table gives an empty string.
		/// </summary>
		private static string Rows(DataTable table)
		{
			return string.Join(";", table.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
		}

		[Fact]
		public void CompanyListAddsEditsChangesTheTaxNumberAndDeletes()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				CUSDECI cusdeci = Decl.Cusdeci(desktop);   // with the company 3101234567
				List<string> shown = new List<string>();
				string code = "3107654321", tax = "310101000000009";
				desktop.OnShow<CompyDBForm>(f =>
				{
					DataGrid grid = Desktop.Control<DataGrid>(f, "dg_Company");
					// Snapshot before anything is changed, holding only the company Decl.Cusdeci
					// set up.
					shown.Add(Rows((DataTable)grid.DataSource));
					desktop.OnShow<CompyDBAddForm>(a =>
					{
						Desktop.Control<TextBox>(a, "tbc_Trade_Co").Text = code;
						Desktop.Control<TextBox>(a, "tbc_Full_Co").Text = "上海新公司";
						Desktop.Control<TextBox>(a, "tbc_Taxy_Rg_No").Text = "310101000000002";
						Desktop.Control<Button>(a, "tbn_Ok").PerformClick();
					});
					Desktop.Control<Button>(f, "btn_Add").PerformClick();
					shown.Add(Rows((DataTable)grid.DataSource));
					grid.CurrentRowIndex = 1;   // the user changes the name in the grid and saves it
					((DataTable)grid.DataSource).DefaultView[1]["企业名称"] = "上海新公司二";
					// btn_Edit saves the name edited in row 1's view.
					Desktop.Control<Button>(f, "btn_Edit").PerformClick();
					// Row 1 is selected again so that btn_TaxNo works on the new company.
					grid.CurrentRowIndex = 1;
					desktop.OnShow<InputBox>(b =>
					{
						Desktop.Control<TextBox>(b, "txt_Input").Text = tax;
						Desktop.Control<Button>(b, "btn_OK").PerformClick();
					});
					// The InputBox handler above supplies the new tax number.
					Desktop.Control<Button>(f, "btn_TaxNo").PerformClick();
					shown.Add(Rows((DataTable)grid.DataSource));
					grid.CurrentRowIndex = 0;
					// Deletes row 0, the original company 3101234567, whose confirmation question
					// is the last message checked below.
					Desktop.Control<Button>(f, "btn_Delete").PerformClick();
					shown.Add(Rows((DataTable)grid.DataSource));
					Desktop.Control<Button>(f, "btn_Exit").PerformClick();
				});
				Desktop.Field<MenuItem>(cusdeci, "submnu_CompanyDB").PerformClick();
				// Four snapshots: at opening, after adding, after the name and tax number changes,
				// and after deleting.
				Assert.Equal(new[] {
					"3101234567|上海测试进出口公司|310101000000001",
					"3101234567|上海测试进出口公司|310101000000001;3107654321|上海新公司|310101000000002",
					"3101234567|上海测试进出口公司|310101000000001;3107654321|上海新公司二|310101000000009",
					"3107654321|上海新公司二|310101000000009" }, shown);
				// The database itself ends up matching the final grid.
				Assert.Equal("3107654321|上海新公司二|310101000000009", Rows(cusdeci.SystemService.GetBusinessHandler().GetParameterManager().CompanyQuery().Tables[0]));
				Assert.Equal("确定删除企业3101234567吗？", desktop.Messages.Last());
			});
		}

		[Fact]
		public void TradeCodeOfWrongLengthIsNotAdded()
		{
			Child.Run(this, delegate
			{
				CusdeciUserTests.NetworkEdition();   // its company table is read from the parameter database
				Desktop desktop = new Desktop();
				CUSDECI cusdeci = Decl.Cusdeci(desktop);
				// Eight digits, two short of what the form accepts.
				string code = "31012345";
				desktop.OnShow<CompyDBForm>(f =>
				{
					desktop.OnShow<CompyDBAddForm>(a =>
					{
						Desktop.Control<TextBox>(a, "tbc_Trade_Co").Text = code;
						Desktop.Control<TextBox>(a, "tbc_Full_Co").Text = "上海短代码公司";
						Desktop.Control<Button>(a, "tbn_Ok").PerformClick();
						// A refused trade code leaves the add form open, so btn_Exit closes it.
						Assert.True(a.Visible);
						Desktop.Control<Button>(a, "btn_Exit").PerformClick();
					});
					Desktop.Control<Button>(f, "btn_Add").PerformClick();
					// The grid still holds only the original company.
					Assert.Equal("3101234567|上海测试进出口公司|310101000000001", Rows((DataTable)Desktop.Control<DataGrid>(f, "dg_Company").DataSource));
					Desktop.Control<Button>(f, "btn_Exit").PerformClick();
				});
				Desktop.Field<MenuItem>(cusdeci, "submnu_CompanyDB").PerformClick();
				Assert.Equal("企业代码必须是10位", desktop.Messages.Last());
				Assert.Single(cusdeci.SystemService.GetBusinessHandler().GetParameterManager().CompanyQuery().Tables[0].Rows);
			});
		}

		[Fact]
		public void ParameterDatabaseIsCopiedIntoTheProgramsOne()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				CusdeciTests.ClickCusdeci(desktop, "wang", "pass1");
				CUSDECI cusdeci = Desktop.Find<CUSDECI>();
				// another parameter database: a copy of the program's with a customs office more and a pay way
				string file = Path.Combine(Path.GetTempPath(), "ParameterDB-" + Guid.NewGuid().ToString("N") + ".mdb");
				// Starts from the plug-in's own ParameterDB, so only the two inserted rows differ.
				File.Copy(Path.Combine(Application.StartupPath, "Plugin/CUSDECI/Data/ParameterDB.mdb"), file);
				using (OleDbConnection con = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file))
				{
					con.Open();
					new OleDbCommand("insert into CUSTOMS values ('2200', '上海海关')", con).ExecuteNonQuery();
					new OleDbCommand("insert into LC_TYPE values ('6', '信用证')", con).ExecuteNonQuery();
				}
				// The path of the changed database is typed into the InputBox that the menu item
				// opens.
				desktop.OnShow<InputBox>(b =>
				{
					Desktop.Control<TextBox>(b, "txt_Input").Text = file;
					Desktop.Control<Button>(b, "btn_OK").PerformClick();
				});
				Desktop.Field<MenuItem>(cusdeci, "submnu_ParaTranslate").PerformClick();
				File.Delete(file);
				Assert.Equal("参数库转换完成", desktop.Messages.Last());
				com.obvolor.cusdeci.common.interfacedefination.IParameterManager para = cusdeci.SystemService.GetBusinessHandler().GetParameterManager();
				// The inserted office 2200 now sits beside the program's existing one.
				Assert.Equal("2200|上海海关;2201|浦江海关", Rows(para.Query("select * from CUSTOMS order by CUSTOMS_CO").Tables[0]));
				Assert.Equal("1|信汇;6|信用证", Rows(para.Query("select * from LC_TYPE order by PAY_WAY").Tables[0]));
				// tableinfo's rows for qty_1_range must survive the transfer. Replace turns the
				// row separators into '|' so the column names compare as one string.
				Assert.Equal("code_ts|qty_1_range|tips|refuse", Rows(para.Query("select encolmnname from tableinfo where entablename = 'qty_1_range' order by objectID").Tables[0]).Replace(";", "|"));
			});
		}
	}
}
