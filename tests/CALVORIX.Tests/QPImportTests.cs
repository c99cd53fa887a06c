/*
 * Drives CUSDECI's QP declaration imports and its handbook download through the plug-in's windows,
 * against the test servers. The steps live in the static QPImport class, and each xUnit test only
 * hands one of them to Child.Run. A step opens the plug-in and seeds the server store or the
 * import folder, often with a message built by Dec. Where asked, it answers the pre-entry number
 * dialog through GivePreEntry. It then checks the messages shown and the rows written to the
 * declaration and parameter databases.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalvorixServer;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.view;
using Microsoft.Win32;
using Xunit;

namespace CALVORIX.Tests
{
	/// <summary>The steps of the import tests (not in the test class: the test host does not load the plug-in's assemblies).</summary>
	internal static class QPImport
	{
		/// <summary>
		/// Stored form_head rows are expected under this number, the one typed into the dialog, not
		/// under the PRE_ENTRY_ID inside the message.
		/// </summary>
		internal const string PreEntry = "220120241012340001";

		/// <summary>a QP declaration message (import, one item) as the QP client writes it</summary>
		internal static string Dec(string seqNo)
		{
			// Only SEQ_NO varies between calls. The head's TRADE_CO 3101234567 and BILL_NO
			// COSU7654321 are the values later read back from form_head.
			return "<?xml version=\"1.0\" encoding=\"utf-8\"?><DEC_DATA><FORM_HEAD><BILL_SEQ_NO>QD2024000001</BILL_SEQ_NO><SEQ_NO>" + seqNo
				+ "</SEQ_NO><ENTRY_TYPE>0</ENTRY_TYPE><I_E_FLAG>I</I_E_FLAG><PRE_ENTRY_ID>000000000000000000</PRE_ENTRY_ID><I_E_PORT>2201</I_E_PORT>"
				+ "<TRADE_CO>3101234567</TRADE_CO><TRADE_NAME>上海测试进出口公司</TRADE_NAME><D_DATE>20240115</D_DATE><BILL_NO>COSU7654321</BILL_NO></FORM_HEAD>"
				+ "<FORM_LIST><G_NO>1</G_NO><CODE_TS>8471300000</CODE_TS><G_NAME>笔记本电脑</G_NAME><G_QTY>10</G_QTY><DECL_TOTAL>5000</DECL_TOTAL></FORM_LIST></DEC_DATA>";
		}

		/// <summary>the pre-entry number dialog: the number given, 确定</summary>
		internal static void GivePreEntry(Desktop desktop)
		{
			// Registers the answer before the import button is clicked, so the dialog is filled in
			// and confirmed as soon as it shows.
			desktop.OnShow<PreEntryID>(p =>
			{
				Desktop.Control<TextBox>(p, "textBox1").Text = PreEntry;
				Desktop.Control<Button>(p, "btn_OK").PerformClick();
			});
		}

		/// <summary>the stand-in servers with the parameters of paradown.xml (the handbook download pattern: numbers
		/// beginning with E go to DCAProxyService); CUSDECI's DefaultDataIP at them</summary>
		internal static Store Servers(IInitParameter para)
		{
			// Saves paradown.xml with downloadFlag ^E into the store at Servers.Data.
			// DefaultDataIP then gets the first entry of GetIp's private static servers array,
			// which is read through reflection.
			Store store = new Store(CALVORIX.Tests.Servers.Data);
			FtpParam p = new FtpParam();
			p.downloadFlag = "^E";
			store.Save("paradown.xml", p);
			para.SystemService.GetBusinessHandler().GetSystemOptionManager().DefaultDataIP = ((string[])typeof(GetIp).GetField("servers", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))[0];
			return store;
		}

		/// <summary>the rows of the parameter database (the handbook tables), columns joined by '|'</summary>
		internal static string[] ParaRows(IInitParameter para, string sql)
		{
			// Fills a DataSet from the MnlCustoms connection and joins each row's values with '|',
			// for example C22012400001|3101234567|0615.
			OleDbConnection con = para.SystemService.GetDataAccessManager().GetConnection(ConnType.MnlCustoms);
			System.Data.DataSet ds = new System.Data.DataSet();
			new OleDbDataAdapter(sql, con).Fill(ds);
			return ds.Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
		}

		internal static void ManualDownload()
		{
			Desktop desktop = new Desktop();
			CALVORIX.Tests.Servers.Start(new Accounts());
			CUSDECI cusdeci = Decl.Cusdeci(desktop);
			Store store = Servers(cusdeci);
			// One handbook, with one input item and one finished-product item, is saved as
			// handbooks.xml for the download to find.
			Handbook h = new Handbook { ManualNo = "C22012400001", TradeCo = "3101234567", TradeName = "上海测试进出口公司", TradeMode = "0615" };
			h.In.Add(new HandbookItem { Item = "1", CodeT = "39011000", Name = "聚乙烯", Qty = 1000, Unit = "035" });
			h.Ex.Add(new HandbookItem { Item = "1", CodeT = "39239000", Name = "塑料制品", Qty = 800, Unit = "007" });
			Handbooks books = new Handbooks();
			books.List.Add(h);
			store.Save("handbooks.xml", books);
			string[] shown = null;
			string manual = null;
			Decl.Open(desktop, cusdeci, "submnu_ImportDecl", f =>
			{
				desktop.OnShow<DownloadManualForm>(m =>
				{
					Desktop.Control<TextBox>(m, "txt_ManualNo").Text = "C22012400001";
					Desktop.Control<TextBox>(m, "txt_TradeCo").Text = "3101234567";
					Desktop.Control<Button>(m, "btn_Download").PerformClick();
					// Columns 0 and 3 of each listed item are read while the dialog is still open,
					// before OK.
					shown = Desktop.Control<ListView>(m, "lsv_Items").Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + "|" + i.SubItems[3].Text).ToArray();
					Desktop.Control<Button>(m, "btn_OK").PerformClick();
				});
				// button3 opens the download dialog, and the callback above runs during this
				// click; manual_no is read only after the callback has confirmed the dialog.
				Decl.Click(f, "button3");
				manual = Decl.Field(f, "manual_no").Text;
			});
			Assert.Equal("手册 C22012400001 下载成功！", desktop.Messages.Last());
			Assert.Equal(new[] { "料件|聚乙烯", "成品|塑料制品" }, shown);
			Assert.Equal("C22012400001", manual);
			// The handbook head goes to MNL_HD and its input item to MNL_IN in the parameter
			// database.
			Assert.Equal(new[] { "C22012400001|3101234567|0615" }, ParaRows(cusdeci, "select Wmanual_no, Wtrade_co, Wtrade_mode from MNL_HD"));
			Assert.Equal(new[] { "39011000|1000|035" }, ParaRows(cusdeci, "select Icode_t, Iappr_qty, Iunit_1 from MNL_IN where Imanual_no = 'C22012400001'"));
		}

		internal static void ProxyImport()
		{
			// The registry value and ICCard.txt are written before the plug-in starts. The card
			// password given at login, 12345678, is the Pwd line of that file.
			Registry.CurrentUser.CreateSubKey(@"software\EPortCA\Common").SetValue("strSeqno", "EPORT0001");
			File.WriteAllText(Path.Combine(Application.StartupPath, "Plugin/CUSDECI/ICCard.txt"), "Pwd=12345678\nICCode=8930000012345\nUnitCode=310123456\nCert=CERT0001\n");
			Desktop desktop = new Desktop();
			Store store = CALVORIX.Tests.Servers.Start(new Accounts());
			// Adds the plug-in user wang and logs in, both within the same callback.
			CusdeciTests.ClickCusdeci(desktop, f => { CusdeciTests.AddCusdeciUser(f, "wang", "pass1"); CusdeciTests.LogIn(f, "wang", "pass1", "12345678"); });
			CUSDECI cusdeci = Desktop.Find<CUSDECI>();
			Servers(cusdeci);
			// DecDownloadFlag 2 and QP0001.DEC in the store's declarations folder provide the
			// declaration that the proxy import is expected to download.
			store.Save("dcaproxy.xml", new DCAProxy { DecDownloadFlag = "2" });
			Directory.CreateDirectory(Path.Combine(store.Folder, "declarations"));
			File.WriteAllText(Path.Combine(store.Folder, "declarations/QP0001.DEC"), Dec("QP0001"));
			desktop.OnShow<ProxyImportQPForm>(f =>
			{
				Desktop.Control<TextBox>(f, "txtSeq_No").Text = "QP0001";
				Desktop.Control<TextBox>(f, "txtBillSeqNo").Text = "QD2024000001";
				Desktop.Control<RadioButton>(f, "radioButton3").Checked = true;
				GivePreEntry(desktop);
				Desktop.Control<Button>(f, "button2").PerformClick();
				f.Close();
			});
			Desktop.Field<MenuItem>(cusdeci, "submnu_ProxyImportQP").PerformClick();
			Assert.Equal(new[] { "导入报关单 QP0001 成功！" }, desktop.Messages);
			Assert.Equal(new[] { PreEntry + "|3101234567|COSU7654321" }, Decl.Rows(cusdeci, "select pre_entry_id, trade_co, bill_no from form_head"));
			// Besides the form_head row, an Odditional row of type SeqNo pairs the pre-entry
			// number with the bill sequence number.
			Assert.Equal(new[] { "SeqNo|" + PreEntry + "|QD2024000001" }, Decl.Rows(cusdeci, "select * from Odditional where PropertyType = 'SeqNo'"));
		}

		/// <summary>the file D1.DEC with that content in the self-import folder; 数据 → 自理报关数据导入, the file ticked, 导入
		/// (the pre-entry number given when asked); what the window listed</summary>
		internal static string[] SelfImport(Desktop desktop, CUSDECI cusdeci, string content)
		{
			string dir = Path.Combine(Application.StartupPath, "SelfImport");
			Directory.CreateDirectory(dir);
			File.WriteAllText(Path.Combine(dir, "D1.DEC"), content);
			// SelfImportDir points the import window at this folder, so D1.DEC is what it lists.
			cusdeci.SystemService.GetBusinessHandler().GetSystemOptionManager().SelfImportDir = dir;
			string[] listed = null;
			desktop.OnShow<SelfImportQPForm>(f =>
			{
				ListView files = Desktop.Control<ListView>(f, "lsv_Info");
				listed = files.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
				// Only the first listed file is ticked before button2 runs the import.
				files.Items[0].Checked = true;
				GivePreEntry(desktop);
				Desktop.Control<Button>(f, "button2").PerformClick();
				f.Close();
			});
			Desktop.Field<MenuItem>(cusdeci, "submnu_SelfImportQP").PerformClick();
			return listed;
		}

		internal static void SelfImport()
		{
			Desktop desktop = new Desktop();
			CUSDECI cusdeci = Decl.Cusdeci(desktop);
			Assert.Equal(new[] { "D1.DEC" }, SelfImport(desktop, cusdeci, Dec("QP0001")));
			Assert.Equal("导入文件 D1.DEC 成功！", desktop.Messages.Last());
			Assert.Equal(new[] { PreEntry + "|3101234567|COSU7654321" }, Decl.Rows(cusdeci, "select pre_entry_id, trade_co, bill_no from form_head"));
			// One form_list row under the pre-entry number shows that the single item of the
			// message was stored.
			Assert.Equal(new[] { "1" }, Decl.Rows(cusdeci, "select count(*) from form_list where pre_entry_id = '" + PreEntry + "'"));
		}

		internal static void SelfImportWrongFlag()
		{
			Desktop desktop = new Desktop();
			CUSDECI cusdeci = Decl.Cusdeci(desktop);
			// Only I_E_FLAG changes, to X. The import must show the refusal and leave form_head
			// empty.
			SelfImport(desktop, cusdeci, Dec("QP0001").Replace("<I_E_FLAG>I</I_E_FLAG>", "<I_E_FLAG>X</I_E_FLAG>"));
			Assert.Equal("待导入的申报文件D1.DEC\n进出口标志不正确，不能导入！", desktop.Messages.Last());
			Assert.Empty(Decl.Rows(cusdeci, "select pre_entry_id from form_head"));
		}
	}

	/// <summary>CUSDECI's QP imports (数据 → 自理报关数据导入, 报关单简表下载) and the handbook download of the entry window.</summary>
	public class QPImportTests
	{
		[Fact]
		public void SelfImportStoresTheDecFilesOfTheFolder()
		{
			Child.Run(this, QPImport.SelfImport);
		}

		[Fact]
		public void SelfImportRefusesAFileWithAWrongImportExportFlag()
		{
			Child.Run(this, QPImport.SelfImportWrongFlag);
		}

		[Fact]
		public void ProxyImportDownloadsTheSignedDeclaration()
		{
			Child.Run(this, QPImport.ProxyImport);
		}

		[Fact]
		public void ManualDownloadStoresTheHandbookAndFillsTheManualNo()
		{
			Child.Run(this, QPImport.ManualDownload);
		}
	}
}
