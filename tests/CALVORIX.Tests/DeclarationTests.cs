/*
 * Drives the CUSDECI plug-in's declaration entry window the way a user would, then checks what
 * reached the working database. Each test builds a Desktop, logs in through Decl.Cusdeci and opens
 * an entry window with Decl.Open, passing a callback that acts inside it. Values captured in that
 * callback are asserted after Open returns, once the window has closed. Every Decl helper follows
 * one pattern: it registers an OnShow act for the dialog a button opens, then clicks the button,
 * so the act runs inside that dialog's own message loop. Saved data is read back in two ways: by
 * SQL on the program's own connection (Rows), or through the program's own read path (Goods).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using com.obvolor.cusdeci.Controls.CustomsDeclaration;
using com.obvolor.cusdeci.common.config;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.view;
using Xunit;

namespace CALVORIX.Tests
{
	/// <summary>CUSDECI's declaration entry (NewListForm with the CustomsDeclaration control), opened from the 报关单 menu.
	/// (The helpers naming the plug-in's types are in Decl: the test host, which has not the plug-in, scans this class.)</summary>
	public class DeclarationTests
	{
		[Fact]
		public void DeclarationIsEnteredCheckedSavedFoundAndChanged()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				CUSDECI cusdeci = Decl.Cusdeci(desktop);
				// Filled inside the window's act and asserted after Open returns, so the window is
				// already closed by then.
				string[] check = null;
				Decl.Open(desktop, cusdeci, "submnu_ImportDecl", f =>
				{
					Assert.Equal("录入进口货物报关单", f.Text);
					// Types the head fields and two goods lines, Laptop and Router.
					Decl.Enter(f, Decl.PreEntry, Decl.Laptop, Decl.Router);
					check = Decl.Check(desktop, f);
					// Save gives an empty array only when the check window's 保存 button was enabled
					// and pressed.
					Assert.Empty(Decl.Save(desktop, f));
				});
				// One row with an empty column name and an empty location: the pass row of the
				// check window.
				Assert.Equal(new[] { "|校验通过|" }, check);
				// ie_flag 1 marks an import; is_status is 1 after a checked save, against 5 for
				// the 暂存 drafts in the draft test.
				Assert.Equal(new[] { Decl.PreEntry + "|1|1|wang" }, Decl.Rows(cusdeci, "select pre_entry_id, ie_flag, is_status, username from Form_Head"));
				// Goods reads through the program's own read path, so the names come back in plain
				// text even though the table stores them encrypted.
				Assert.Equal(new[] { "笔记本电脑", "路由器" }, Decl.Goods(cusdeci, Decl.PreEntry));

				// A fresh window opens empty, so the saved declaration must be fetched with 查找.
				Decl.Open(desktop, cusdeci, "submnu_ImportDecl", f =>
				{
					Decl.Find(desktop, f, Decl.PreEntry);
					Assert.Equal(Decl.PreEntry, Decl.Field(f, "pre_entry_id").Text);
					Assert.Equal("路由器", Decl.Goods(f).Rows[1].Cells["g_name"].Value);
					// Edits the grid cell directly, with no typing events.
					Decl.Goods(f).Rows[1].Cells["g_name"].Value = "无线路由器";
					Assert.Empty(Decl.Save(desktop, f));
				});
				Assert.Equal(new[] { "笔记本电脑", "无线路由器" }, Decl.Goods(cusdeci, Decl.PreEntry));
				// A single head row means the second save updated the declaration rather than
				// adding a copy.
				Assert.Single(Decl.Rows(cusdeci, "select * from Form_Head"));
				Assert.Single(desktop.Messages);   // the IC card question of the login
			});
		}

		[Fact]
		public void UnknownCurrencyAndWrongPreEntryNumberAreRejected()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				CUSDECI cusdeci = Decl.Cusdeci(desktop);
				string[] check = null, save = null, letter = null;
				Decl.Open(desktop, cusdeci, "submnu_ImportDecl", f =>
				{
					// Besides the rejected number, the second goods line carries currency 999,
					// which comes back as an error at 表体-2.
					Decl.Enter(f, "220120241552345678", Decl.Laptop, new[] { "85176299", "路由器", "20", "50", "1000", "999" });
					check = Decl.Check(desktop, f);
					save = Decl.Save(desktop, f);
					// A letter inside the number turns the message into 非法的预录入编号 while the
					// currency error stays.
					Decl.Field(f, "pre_entry_id").Text = "220120241A52345678";
					letter = Decl.Check(desktop, f);
				});
				string[] errors = { "预录入编号|预录入编号第1,2位应该<50！|表头", "币制|不存在的币制代码！|表体-2" };
				Assert.Equal(errors, check);
				// 保存 shows the same errors; with btn_Save disabled, Save closes the check window
				// and nothing is stored.
				Assert.Equal(errors, save);
				Assert.Equal(new[] { "预录入编号|非法的预录入编号！|表头", "币制|不存在的币制代码！|表体-2" }, letter);
				Assert.Empty(Decl.Rows(cusdeci, "select * from Form_Head"));
			});
		}

		[Fact]
		public void ExportDeclarationIsCheckedWithItsPayWayAndSaved()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				CUSDECI cusdeci = Decl.Cusdeci(desktop);
				string[] unknown = null, check = null;
				Decl.Open(desktop, cusdeci, "submnu_ExportDecl", f =>
				{
					Decl.Enter(f, "220120240511234567", Decl.Laptop, Decl.Router);   // 出口: 0, 51 (= 2201's 01)
					// An unknown pay_way first; it is then set to 1, which is accepted.
					Decl.Field(f, "pay_way").Text = "9";
					unknown = Decl.Check(desktop, f);
					Decl.Field(f, "pay_way").Text = "1";
					check = Decl.Check(desktop, f);
					Assert.Empty(Decl.Save(desktop, f));
				});
				Assert.Equal(new[] { "结汇方式|不存在的结汇方式代码！|表头" }, unknown);
				Assert.Equal(new[] { "|校验通过|" }, check);
				// ie_flag 0 marks an export, and the stored pay_way is the 1 typed last.
				Assert.Equal(new[] { "220120240511234567|0|1|1" }, Decl.Rows(cusdeci, "select pre_entry_id, ie_flag, is_status, pay_way from Form_Head"));
				Assert.Equal(new[] { "笔记本电脑", "路由器" }, Decl.Goods(cusdeci, "220120240511234567"));
			});
		}

		[Fact]
		public void CopyMakesANewDeclarationOfTheSameGoods()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				CUSDECI cusdeci = Decl.Cusdeci(desktop);
				Decl.Open(desktop, cusdeci, "submnu_ImportDecl", f =>
				{
					Decl.Enter(f, Decl.PreEntry, Decl.Laptop, Decl.Router);
					Assert.Empty(Decl.Save(desktop, f));
					Decl.Click(f, "button8");   // 复制
					// The copy keeps the goods but clears the number, so it needs a new one before
					// it can be saved.
					Assert.Equal("", Decl.Field(f, "pre_entry_id").Text);
					Decl.Field(f, "pre_entry_id").Text = "220120241012345679";
					Assert.Empty(Decl.Save(desktop, f));
				});
				// Both declarations exist, the original and the copy.
				Assert.Equal(new[] { Decl.PreEntry, "220120241012345679" }, Decl.Rows(cusdeci, "select pre_entry_id from Form_Head order by pre_entry_id"));
				Assert.Equal(new[] { "笔记本电脑", "路由器" }, Decl.Goods(cusdeci, "220120241012345679"));
			});
		}

		[Fact]
		public void DraftsOfTheFourListTypesAreSavedUnchecked()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				CUSDECI cusdeci = Decl.Cusdeci(desktop);
				string[] menus = { "submnu_ImportDecl", "submnu_ExportDecl", "submnu_InList", "submnu_OutList" };
				List<string> titles = new List<string>();
				for (int i = 0; i < menus.Length; i++)
				{
					// Builds 18 characters; for example i = 1 gives "220120241000000001". Because
					// i follows the 22012024 prefix, ordering by number follows the menu order.
					string id = "22012024" + i + "00000000" + i;
					Decl.Open(desktop, cusdeci, menus[i], f =>
					{
						titles.Add(f.Text);
						Decl.Field(f, "pre_entry_id").Text = id;
						// No VerifyForm act is registered, since 暂存 saves without going through
						// the check window.
						Decl.Click(f, "button5");   // 暂存
					});
				}
				Assert.Equal(new[] { "录入进口货物报关单", "录入出口货物报关单", "录入进境备案清单", "录入出境备案清单" }, titles);
				// Each list type gets its own ie_flag: 1, 0, 3 and 2 in menu order. Every draft
				// has is_status 5.
				Assert.Equal(new[] { "220120240000000000|1|5", "220120241000000001|0|5", "220120242000000002|3|5", "220120243000000003|2|5" },
					Decl.Rows(cusdeci, "select pre_entry_id, ie_flag, is_status from Form_Head order by pre_entry_id"));
				Assert.Single(desktop.Messages);   // the IC card question of the login
			});
		}

		[Fact]
		public void DataImportShowsTheDeclarationOfAFile()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				CUSDECI cusdeci = Decl.Cusdeci(desktop);
				// Set before the window opens, so the window sees the import button as enabled.
				cusdeci.SystemService.GetBusinessHandler().GetSystemOptionManager().ImportBtnEnabled = "1";
				// The file is written in the working directory and referred to by its full path in
				// the file dialog.
				string file = System.IO.Path.GetFullPath("decl.xml");
				System.IO.File.WriteAllText(file, "<CUSDECI><PreEntryID>" + Decl.PreEntry + "</PreEntryID><TableHead><ie_flag>1</ie_flag>"
					+ "<trade_co>3101234567</trade_co></TableHead><TableLists ListCount='1'><TableList><g_no>0</g_no><code_t>84713000</code_t>"
					+ "<g_name>笔记本电脑</g_name></TableList></TableLists></CUSDECI>");
				Decl.Open(desktop, cusdeci, "submnu_ImportDecl", f =>
				{
					// Registered before the click, because the file dialog runs its own message
					// loop. The act puts the path into the dialog's second combo box and presses
					// Open.
					desktop.OnShow<Form>(d =>   // Mono's open file dialog: the file name, Open
					{
						d.Controls.OfType<ComboBox>().ElementAt(1).Text = file;
						d.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
					});
					Decl.Click(f, "button2");   // 数据导入
					// Number and trade_co come from PreEntryID and TableHead; the grid row comes
					// from TableList.
					Assert.Equal(Decl.PreEntry + "|3101234567", Decl.Field(f, "pre_entry_id").Text + "|" + Decl.Field(f, "trade_co").Text);
					Assert.Equal("笔记本电脑", Decl.Goods(f).Rows[0].Cells["g_name"].Value);
				});
			});
		}

		[Fact]
		public void LocalSettingGivesTheDefaultsOfANewDeclaration()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				CUSDECI cusdeci = Decl.Cusdeci(desktop);
				IlocalSettingManager setting = cusdeci.SystemService.GetUtilityHandler().GetLocalSettingManager();
				// SD进口报关单 supplies the field values of a new declaration, and SW进口报关单 the ReadOnly
				// attribute, as the asserts below check.
				setting.SetValue("SD进口报关单", "<CUSDECI><TableHead><i_e_port>2201</i_e_port><trade_mode>0110</trade_mode></TableHead></CUSDECI>");
				setting.SetValue("SW进口报关单", "<CUSDECI><TableHead><trade_mode ReadOnly='True' /></TableHead></CUSDECI>");
				Decl.Open(desktop, cusdeci, "submnu_ImportDecl", f =>
				{
					// d_date defaults to today, in yyyy-MM-dd form.
					Assert.Equal("2201|0110|" + DateTime.Today.ToString("yyyy-MM-dd"), Decl.Field(f, "i_e_port").Text + "|" + Decl.Field(f, "trade_mode").Text + "|" + Decl.Field(f, "d_date").Text);
					Assert.True(Decl.Field(f, "trade_mode").ReadOnly);
					Decl.Field(f, "pre_entry_id").Text = Decl.PreEntry;
					// Changes i_e_port away from its default so 新增 can be seen to restore it.
					Decl.Field(f, "i_e_port").Text = "2202";
					Decl.Click(f, "button7");   // 新增: the next number, the defaults again
					// The next number is PreEntry plus one (…678 to …679), and i_e_port is back to
					// its default of 2201.
					Assert.Equal("220120241012345679|2201", Decl.Field(f, "pre_entry_id").Text + "|" + Decl.Field(f, "i_e_port").Text);
				});
			});
		}

		[Fact]
		public void WithoutTheRightsNewAndFindAreRefused()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				// Rights 0 gives a role with none of FunctionData's bits set.
				CUSDECI cusdeci = Decl.Cusdeci(desktop, 0);
				Decl.Open(desktop, cusdeci, "submnu_ImportDecl", f =>
				{
					Decl.Click(f, "button7");    // 新增
					Decl.Click(f, "button10");   // 查找
				});
				// Skip(1) passes over the login's IC card question; each of the two buttons then
				// gives one refusal.
				Assert.Equal(new[] { "无此权限！", "无此权限！" }, desktop.Messages.Skip(1));
			});
		}

		[Fact]
		public void SavedColumnsAreEncryptedByTheCryptographyPlugIn()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				CUSDECI cusdeci = Decl.Cusdeci(desktop);
				Decl.Open(desktop, cusdeci, "submnu_ImportDecl", f =>
				{
					Decl.Enter(f, Decl.PreEntry, Decl.Laptop, Decl.Router);
					Decl.Save(desktop, f);
				});
				// The check below requires SetString to give the same text every time for the same
				// input.
				IDataCryptography des = cusdeci.SystemService.GetUtilityHandler().GetDataCrytographyManager().GetDefaultProcessor();
				Assert.Equal("DesCryptography", des.ID);
				string[] row = Decl.Rows(cusdeci, "select h.agent_code, h.trade_co, l.g_name from Form_Head h, Form_List l where l.g_no = '0'")[0].Split('|');
				// agent_code and g_name are stored as their DES strings, while trade_co, typed
				// with the same value as agent_code, is stored as typed.
				Assert.Equal(new[] { des.SetString("3101234567"), "3101234567", des.SetString("笔记本电脑") }, row);
			});
		}

		[Fact]
		public void SavingKeepsTheListAndDeclarantNumbersOfAnElectronicBookDeclaration()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				CUSDECI cusdeci = Decl.Cusdeci(desktop);
				CConfig config = new CConfig(cusdeci.StartPath + "Conf\\SystemParameterConfig");   // KSDPro 2: the declarant number is asked too
				config.Open();
				// The setting is written to the config file before the window opens.
				config.SetProperty("KSDPro", "2");
				config.Close();
				Decl.Open(desktop, cusdeci, "submnu_ImportDecl", f =>
				{
					Decl.Enter(f, Decl.PreEntry, Decl.Laptop);
					// manual_no is filled, so saving asks its questions through input boxes.
					Decl.Field(f, "manual_no").Text = "E22010000001";
					// Registered before Save, and answers the boxes in the order they appear.
					Decl.Input(desktop, "QD2024001", "2201980001");
					Decl.Save(desktop, f);
				});
				Assert.Equal(new[] { "清单暂存号", "报关员号" }, Decl.Asked);
				// The three Odditional rows each hold the number of the declaration they belong
				// to.
				Assert.Equal(new[] { "DeclNo|" + Decl.PreEntry + "|2201980001", "QPEBook|" + Decl.PreEntry + "|1", "SeqNo|" + Decl.PreEntry + "|QD2024001" },
					Decl.Rows(cusdeci, "select * from Odditional order by PropertyType"));
			});
		}
	}

	/// <summary>the declaration entry as a user drives it</summary>
	internal static class Decl
	{
		internal const string PreEntry = "220120241012345678";   // 关区 2201, 2024, 进口 1, 01 (= 2201's 01), number

		/// <summary>the local CUSDECI user wang logged in, with a role of the given rights (FunctionData's bits) and the
		/// company 3101234567 in the company database</summary>
		internal static CUSDECI Cusdeci(Desktop desktop, int rights = 0x7FFFFF)
		{
			// Logs in through the CUSDECI login, then takes the first open CUSDECI form.
			CusdeciTests.ClickCusdeci(desktop, "wang", "pass1");
			CUSDECI cusdeci = Desktop.Find<CUSDECI>();
			// The default 0x7FFFFF sets bits 0 to 22, which is 8388607.
			Exec(cusdeci, "insert into role (Role_ID, Role_Name, Role_Function) values ('R1', '录入员', ?)", rights);
			// The user is tied to the role by its name, not by Role_ID.
			Exec(cusdeci, "update userinfo set Role_Name = '录入员' where User_Name = 'wang'");
			// Adds the company that Enter types as trade_co, owner_code and agent_code.
			cusdeci.SystemService.GetBusinessHandler().GetParameterManager().AddCompany("3101234567", "上海测试进出口公司", "310101000000001");
			return cusdeci;
		}

		/// <summary>SQL on CUSDECI's working database, through the program's own connection</summary>
		internal static void Exec(CUSDECI cusdeci, string sql, params object[] args)
		{
			// The program hands out the connection, so it is opened here and closed in finally, so
			// that a failing statement does not leave it open.
			OleDbConnection con = cusdeci.SystemService.GetDataAccessManager().GetConnection(ConnType.DataBase);
			con.Open();
			try
			{
				OleDbCommand cmd = new OleDbCommand(sql, con);
				// OleDb binds parameters by position, so args must follow the order of the ?
				// marks; the names are left null.
				foreach (object a in args) cmd.Parameters.Add(new OleDbParameter(null, a));
				cmd.ExecuteNonQuery();
			}
			finally { con.Close(); }
		}

		/// <summary>the rows of the working database, each with its columns joined by '|'</summary>
		internal static string[] Rows(CUSDECI cusdeci, string sql)
		{
			OleDbConnection con = cusdeci.SystemService.GetDataAccessManager().GetConnection(ConnType.DataBase);
			System.Data.DataSet ds = new System.Data.DataSet();
			// Fill opens the closed connection itself and closes it again afterwards.
			new OleDbDataAdapter(sql, con).Fill(ds);
			// A DBNull value prints as an empty string in the joined row.
			return ds.Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
		}

		/// <summary>opens the entry window of the menu item (submnu_ImportDecl…) and acts in it; it is closed after</summary>
		internal static void Open(Desktop desktop, CUSDECI cusdeci, string menu, Action<Form> act)
		{
			// Registered before the menu click, because the entry window runs its own message
			// loop. button9 is pressed in finally, so even a failing act closes the window and
			// lets Open return.
			desktop.OnShow<NewListForm>(f =>
			{
				try { act(f); }
				finally { Desktop.Control<Button>(f, "button9").PerformClick(); }
			});
			// Menu items are fields of the CUSDECI form, not controls, so they are found with
			// Field.
			Desktop.Field<MenuItem>(cusdeci, menu).PerformClick();
		}

		internal static void Click(Form f, string button)
		{
			Desktop.Control<Button>(f, button).PerformClick();
		}

		internal static TextBox Field(Form f, string name)
		{
			// The designer names each head text box txt_ followed by its column name.
			return Desktop.Control<TextBox>(f, "txt_" + name);
		}

		internal static DataGridView Goods(Form f)
		{
			return Desktop.Control<DataGridView>(f, "dg_List");
		}

		/// <summary>an import declaration as a user types it: the head, and the goods lines (商品编号, 名称, 数量, 单价, 总价, 币制)</summary>
		internal static void Enter(Form f, string preEntry, params string[][] goods)
		{
			// Alternates field name and value, read two at a time below.
			string[] head = {
				"pre_entry_id", preEntry, "i_e_port", "2201", "i_e_date", "2024-05-20", "trade_co", "3101234567",
				"trade_name", "上海测试进出口公司", "owner_code", "3101234567", "owner_name", "上海测试进出口公司",
				"agent_code", "3101234567", "agent_name", "上海测试进出口公司", "traf_mode", "2", "traf_name", "MAERSK",
				"bill_no", "MSK001", "trade_mode", "0110", "cut_mode", "101", "in_ratio", "100", "trade_country", "502",
				"distinate_port", "3006", "district_code", "31019", "trans_mode", "1", "pack_no", "10", "wrap_type", "2",
				"gross_wt", "120", "net_wt", "100" };
			for (int i = 0; i < head.Length; i += 2) Field(f, head[i]).Text = head[i + 1];
			foreach (string[] g in goods)
			{
				DataGridView dg = Goods(f);
				// Rows.Add returns the index of the new row, which then receives the cells.
				int row = dg.Rows.Add();
				// qty_conv repeats the typed quantity, and both unit columns take the same code.
				string[] cells = { "code_t", g[0], "g_name", g[1], "qty_1", g[2], "g_unit", "007", "decl_price", g[3],
					"trade_total", g[4], "trade_curr", g[5], "qty_conv", g[2], "unit_1", "007", "origin_country", "502",
					"duty_mode", "1", "use_to", "01" };
				for (int i = 0; i < cells.Length; i += 2) dg.Rows[row].Cells[cells[i]].Value = cells[i + 1];
			}
		}

		/// <summary>
		/// Order of Enter's goods fields: code, name, quantity, price, total, currency. The total
		/// is quantity times price: 10 × 1000 = 10000 here, and 20 × 50 = 1000 for Router.
		/// </summary>
		internal static readonly string[] Laptop = { "84713000", "笔记本电脑", "10", "1000", "10000", "502" };
		internal static readonly string[] Router = { "85176299", "路由器", "20", "50", "1000", "502" };

		/// <summary>the goods names of a saved declaration, as the program reads it back</summary>
		internal static string[] Goods(CUSDECI cusdeci, string preEntry)
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.LoadXml(cusdeci.SystemService.GetBusinessHandler().GetCustomManager().GetCustomDataByPrentryID(preEntry));
			// Takes the g_name of every TableList element, in document order.
			return doc.SelectNodes("//TableList/g_name").Cast<System.Xml.XmlNode>().Select(n => n.InnerText).ToArray();
		}

		/// <summary>校验: the check window's rows (栏目|错误信息|位置), then it is closed</summary>
		internal static string[] Check(Desktop desktop, Form f)
		{
			string[] rows = null;
			// rows stays null if no check window shows.
			desktop.OnShow<VerifyForm>(v => { rows = Errors(v); Desktop.Control<Button>(v, "btn_Close").PerformClick(); });
			Desktop.Control<Button>(f, "button4").PerformClick();
			return rows;
		}

		/// <summary>保存: in the check window 保存 when it can, else 返回; the window's errors (none when it saved)</summary>
		internal static string[] Save(Desktop desktop, Form f)
		{
			string[] rows = null;
			desktop.OnShow<VerifyForm>(v =>
			{
				Button save = Desktop.Control<Button>(v, "btn_Save");
				// An enabled 保存 is taken as nothing blocking, giving an empty array; otherwise the
				// errors are read and the window is left with btn_Close.
				rows = save.Enabled ? new string[0] : Errors(v);
				(save.Enabled ? save : Desktop.Control<Button>(v, "btn_Close")).PerformClick();
			});
			Desktop.Control<Button>(f, "button11").PerformClick();
			return rows;
		}

		/// <summary>the titles of the input boxes shown</summary>
		internal static List<string> Asked = new List<string>();

		/// <summary>what the user types in the next input boxes, each then 确定</summary>
		internal static void Input(Desktop desktop, params string[] texts)
		{
			desktop.OnShow<InputBox>(b =>
			{
				Asked.Add(b.Text);
				// Registers the act for the next box before pressing OK here. Input(d,
				// "QD2024001", "2201980001") answers the first box with QD2024001 and leaves an
				// act for 2201980001.
				if (texts.Length > 1) Input(desktop, texts.Skip(1).ToArray());
				Desktop.Control<TextBox>(b, "txt_Input").Text = texts[0];
				Desktop.Control<Button>(b, "btn_OK").PerformClick();
			});
		}

		/// <summary>查找: the declaration chosen in the find window</summary>
		internal static void Find(Desktop desktop, Form f, string preEntry)
		{
			desktop.OnShow<RetrieveForm>(r =>
			{
				// Single throws unless exactly one result row carries the number.
				Desktop.Control<ListView>(r, "lv_Result").Items.Cast<ListViewItem>().Single(i => i.Text == preEntry).Selected = true;
				Desktop.Control<Button>(r, "btn_OK").PerformClick();
			});
			Desktop.Control<Button>(f, "button10").PerformClick();
		}

		/// <summary>the check window's rows: 栏目, 错误信息, 位置</summary>
		internal static string[] Errors(VerifyForm v)
		{
			// The three subitems are the columns the tests compare against.
			return Desktop.Control<ListView>(v, "lv_Error").Items.Cast<ListViewItem>()
				.Select(i => i.SubItems[0].Text + "|" + i.SubItems[1].Text + "|" + i.SubItems[2].Text).ToArray();
		}

	}
}
