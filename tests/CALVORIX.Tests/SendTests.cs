/*
 * Drives CUSDECI's send and receive path end to end. Customs.Start resets the server data and the
 * FTP folder under the program folder, logs the test user into CUSDECI, points its default data
 * address at the local server and saves one declaration under a fixed id. Each test then either
 * works the data-dispatch window through Customs.Dispatch or calls the send/receive and flat-file
 * managers directly. Receipts are placed in the receive folder before the receive step, by
 * PutReceipt as a text file or as raw XML. The tests then check the files left in the folder, the
 * list text, the stored status and the stored customs result.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalvorixServer;
using com.obvolor.BellaLio.Txt;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.FormatConvert.BLL;
using com.obvolor.cusdeci.FormatConvert.DAL;
using com.obvolor.cusdeci.logical.CustomDataManager;
using com.obvolor.cusdeci.view;
using Xunit;
using CustomsResult = com.obvolor.cusdeci.FormatConvert.Model.Customs_Result;

namespace CALVORIX.Tests
{
	/// <summary>The steps of the send tests. (Not in the test class: xunit reads its methods' signatures in the
	/// test host, which does not load the plug-in's assemblies.)</summary>
	internal static class Customs
	{
		/// <summary>
		/// Serves as both pre-entry and customs id of the saved declaration, as the item's
		/// pre-entry id, and in receipt file names, so every lookup in these tests keys on it.
		/// </summary>
		internal const string Id = "310120240000000001";
		/// <summary>the folder standing for the customs FTP server</summary>
		internal static readonly string Ftp = Path.Combine(Application.StartupPath, "CustomsFtp");

		/// <summary>the CUSDECI user wang logged in from the side bar, the servers' ParaDownService naming the FTP
		/// folder (made with its temp, send and rsv/wang folders when made is true), a saved declaration in the working database</summary>
		internal static IInitParameter Start(Desktop desktop, bool made, string status)
		{
			// Servers.Start wipes and recreates the server data folder and starts the server on a
			// free port; the store it returns is where the FTP parameters are saved next, so it
			// must come first.
			Store store = Servers.Start(new Accounts());
			// ip holds a local folder path, and the three directories are relative to it;
			// RefeshServiceTakesTheParametersOfTheParaDownService expects exactly these values
			// back from the communication manager.
			FtpParam ftp = new FtpParam();
			ftp.ip = Ftp;
			ftp.userName = "wang";
			ftp.tempDir = "/temp";
			ftp.sendDir = "/send";
			ftp.receiveDir = "/rsv";
			store.Save("paradown.xml", ftp);
			// Both folders are deleted whole so that no sent file or receipt from a prior run is
			// counted by the Single and Empty asserts.
			foreach (string dir in new[] { Ftp, Path.Combine(Application.StartupPath, "Plugin/CUSDECI/Rsv") })   // (left by an earlier test)
				if (Directory.Exists(dir)) Directory.Delete(dir, true);
			// With made false no folder exists at all, which is the case
			// SendWithTheServerFolderMissingShowsTheError relies on for its connect error.
			if (made) foreach (string dir in new[] { "temp", "send", "rsv/wang" }) Directory.CreateDirectory(Path.Combine(Ftp, dir));
			CusdeciTests.ClickCusdeci(desktop, "wang", "pass1");
			IInitParameter para = Desktop.Find<CUSDECI>();
			string server = ((string[])typeof(GetIp).GetField("servers", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))[0];
			para.SystemService.GetBusinessHandler().GetSystemOptionManager().DefaultDataIP = server;
			// The declaration is added last because it is saved through the business handler of
			// the CUSDECI instance that has just logged in.
			AddDeclaration(para, status);
			return para;
		}

		/// <summary>a declaration with one item, as the entry window saves it</summary>
		private static void AddDeclaration(IInitParameter para, string status)
		{
			CustomData data = new CustomData();
			DataRow head = data.Form_Head.NewRow();
			// Every column is first set to an empty string so none keeps NewRow's default; only
			// the fields below carry real values.
			foreach (DataColumn c in data.Form_Head.Columns) head[c] = "";
			// With ie_flag "0" the flat file shows I_E_FLAG "E", and d_date "2024-01-15" comes out
			// as "20240115", as FlatFileIsWrittenAndReadThroughFormatConvert asserts.
			head["ie_flag"] = "0";
			head["pre_entry_id"] = head["customs_id"] = Id;
			head["trade_co"] = head["owner_code"] = head["agent_code"] = "3101234567";
			head["trade_name"] = head["owner_name"] = head["agent_name"] = "上海测试公司";
			head["i_e_port"] = "2201";
			head["d_date"] = "2024-01-15";
			head["bill_no"] = "COSU1234567";
			head["pack_no"] = "10";
			head["gross_wt"] = "120";
			head["net_wt"] = "100";
			head["type_er"] = "0";
			// "1" is the status the send tests start from and "2" the one a sent declaration
			// shows, so the receipt test can start straight from a sent declaration.
			head["is_status"] = status;
			head["username"] = "wang";
			head["create_date"] = "2024-01-15 09:00:00";
			data.Form_Head.Rows.Add(head);
			DataRow item = data.Form_List.NewRow();
			foreach (DataColumn c in data.Form_List.Columns) item[c] = "";
			item["pre_entry_id"] = Id;
			// In the flat-file test, g_no "0" and code_t "84713000" come back as G_NO "1" and
			// CODE_TS "8471300000".
			item["g_no"] = "0";
			item["code_t"] = "84713000";
			item["g_name"] = "笔记本电脑";
			item["qty_1"] = item["qty_conv"] = "10";
			item["decl_price"] = "500";
			item["trade_total"] = "5000";
			data.Form_List.Rows.Add(item);
			// AddCustomData writes to the working database and must return true, otherwise the
			// test stops here.
			Assert.True(para.SystemService.GetBusinessHandler().GetCustomManager().AddCustomData(data, ConnType.WorkingDB));
		}

		/// <summary>a customs receipt for the declaration, written with FormatConvert's result template</summary>
		internal static void PutReceipt(IInitParameter para, string file, string channel, string note)
		{
			// Only the constructor's side effect is wanted; the instance is dropped before the
			// file is opened.
			new Customs_ResultMgr(file, para);   // (sets the template)
			CustomsResult r = new CustomsResult();
			r.PRE_ENTRY_ID = r.ENTRY_ID = Id;
			// The 17-digit notice date is expected back unchanged in the stored Notice_Date after
			// receiving.
			r.NOTICE_DATE = "20240116103000000";
			r.CHANNEL = channel;
			r.NOTE = note;
			r.D_DATE = "20240115";
			// The row is inserted in a transaction that is committed before the using block
			// disposes the connection.
			using (TxtConnection conn = new TxtConnection(file))
			{
				conn.Open();
				TxtTransaction trans = (TxtTransaction)conn.BeginTransaction();
				new Customs_ResultDao(conn, trans).Insert(r);
				trans.Commit();
			}
		}

		/// <summary>the data menu's 数据收发 window: act in it, then close it; what its list shows (id|status|channel|note)</summary>
		internal static string[] Dispatch(IInitParameter para, Desktop desktop, Action<DispatchDataForm> act)
		{
			// Stays null if the window has not shown by the time the menu click returns.
			string[] shown = null;
			// The handler is registered before the menu click below, because that click is what
			// opens the window.
			desktop.OnShow<DispatchDataForm>(f =>
			{
				act(f);
				// Each row becomes its first four cells joined by '|', e.g. Id|已发送|| for a sent
				// declaration with no channel or note yet; it is read after act, so it reflects
				// what the action changed.
				shown = Desktop.Control<ListView>(f, "lvw_Data").Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4).Select(s => s.Text))).ToArray();
				f.Close();
			});
			// The menu item is read from the plug-in's field and clicked, which opens the window
			// and runs the handler.
			Desktop.Field<MenuItem>(para, "submnu_DispatchData").PerformClick();
			return shown;
		}

		internal static void Send(DispatchDataForm f)
		{
			// Start saves exactly one declaration, so item 0 is that declaration; it is ticked
			// before Send is clicked.
			Desktop.Control<ListView>(f, "lvw_Data").Items[0].Checked = true;
			Desktop.Control<Button>(f, "btn_Send").PerformClick();
		}

		internal static string Status(IInitParameter para)
		{
			// The status is a string read by id from the stored declaration; the tests compare it
			// with "1" to "4".
			return para.SystemService.GetBusinessHandler().GetCustomManager().GetStatusByID(Id);
		}
	}

	/// <summary>Sending declarations to customs and receiving the receipts (CUSDECI's 数据收发), over the FTP
	/// stand-in whose server is a local folder, its parameters from the ParaDownService stand-in.</summary>
	public class SendTests
	{
		private const string Id = Customs.Id;
		private static readonly string Ftp = Customs.Ftp;

		[Fact]
		public void SentDeclarationAppearsInTheServerFolder()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				IInitParameter para = Customs.Start(desktop, true, "1");
				string[] shown = Customs.Dispatch(para, desktop, Customs.Send);
				// One row only: the sent status text, with channel and note still empty.
				Assert.Equal(new[] { Id + "|已发送||" }, shown);
				Assert.Equal("2", Customs.Status(para));
				// Exactly one file appears in send; its name is a fixed prefix, 14 digits and
				// .TXT.
				Assert.Matches(@"^CUS3101H2K3101\d{14}\.TXT$", Path.GetFileName(Directory.GetFiles(Path.Combine(Ftp, "send")).Single()));
				Assert.Empty(Directory.GetFiles(Path.Combine(Ftp, "temp")));
				Assert.Empty(desktop.Messages.Skip(1));   // (the IC card question of the login)
			});
		}

		[Fact]
		public void ReceiptInTheServerFolderIsReceived()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				IInitParameter para = Customs.Start(desktop, true, "2");
				// The receipt goes into the user's receive folder under rsv before the receive
				// button is clicked.
				Customs.PutReceipt(para, Path.Combine(Ftp, "rsv/wang/R" + Id + ".TXT"), "A", "海关入库成功");
				string button = "btn_Rsv";   // (a lambda that names a plug-in type must not be cached where the test host loads it)
				string[] shown = Customs.Dispatch(para, desktop, f => Desktop.Control<Button>(f, button).PerformClick());
				Assert.Equal(new[] { Id + "|已入库|A|海关入库成功" }, shown);
				Assert.Equal("3", Customs.Status(para));
				// Receiving takes the receipt out of the server folder.
				Assert.Empty(Directory.GetFiles(Path.Combine(Ftp, "rsv/wang")));
				// The receipt's channel, note and notice date are stored with the declaration in
				// the working database.
				DataRow result = para.SystemService.GetBusinessHandler().GetCustomManager().QueryWorkingResult(Id).Tables["Customs_Result"].Rows.Cast<DataRow>().Single();
				Assert.Equal("A|海关入库成功|20240116103000000", result["Channel"] + "|" + result["Note"] + "|" + result["Notice_Date"]);
			});
		}

		[Fact]
		public void SendWithTheServerFolderMissingShowsTheError()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				// made is false, so no temp, send or receive folders exist and sending cannot
				// reach the server.
				IInitParameter para = Customs.Start(desktop, false, "1");
				string[] shown = Customs.Dispatch(para, desktop, Customs.Send);
				Assert.Equal("发送数据时发生错误: 发送数据错误\nfunIConnect failed, error value: 12029 - The attempt to connect to the server failed.", desktop.Messages.Last());
				// The row still shows the unsent status, and the stored status stays "1".
				Assert.Equal(new[] { Id + "|待发送||" }, shown);
				Assert.Equal("1", Customs.Status(para));
			});
		}

		[Fact]
		public void FlatFileIsWrittenAndReadThroughFormatConvert()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				IInitParameter para = Customs.Start(desktop, true, "1");
				FlatFileObject flat = new FlatFileObject();
				// Init takes the plug-in's parameters before ToPlatFile writes into the Send
				// folder under para.StartPath.
				flat.Init(para);
				flat.ToPlatFile((CustomData)para.SystemService.GetBusinessHandler().GetCustomManager().QueryWorkDataByID(Id));
				// The file is looked for under the plug-in's start path, not in the FTP folder,
				// and must be the only one there.
				string file = Directory.GetFiles(Path.Combine(para.StartPath, "Send")).Single();
				var head = new FormHeadMgr(file, para).QueryAll().Cast<com.obvolor.cusdeci.FormatConvert.Model.FormHead>().Single();
				Assert.Equal(Id + "|E|3101234567|上海测试公司|20240115|COSU1234567|10", string.Join("|", head.PRE_ENTRY_ID, head.I_E_FLAG, head.TRADE_CO, head.TRADE_NAME, head.D_DATE, head.BILL_NO, head.PACK_NO));
				var item = new FormListMgr(file, para).QueryAll().Cast<com.obvolor.cusdeci.FormatConvert.Model.FormList>().Single();
				Assert.Equal(Id + "|1|8471300000|笔记本电脑|10|5000", string.Join("|", item.PRE_ENTRY_ID, item.G_NO, item.CODE_TS, item.G_NAME, item.G_QTY, item.DECL_TOTAL));
				// A receipt placed in Rsv under the plug-in's start path is what ToDataObject
				// reads back, with its D_DATE "20240115".
				Customs.PutReceipt(para, Path.Combine(para.StartPath, "Rsv/wang/R1.TXT"), "E", "退单：品名不符");
				CustomData.Customs_ResultRow receipt = flat.ToDataObject().Customs_Result.Cast<CustomData.Customs_ResultRow>().Single();
				Assert.Equal(Id + "|E|退单：品名不符|20240115", receipt.pre_Entry_ID + "|" + receipt.Channel + "|" + receipt.Note + "|" + receipt.D_Date);
				// Two more writes right after the first must not overwrite it, which gives three
				// files.
				flat.ToPlatFile((CustomData)para.SystemService.GetBusinessHandler().GetCustomManager().QueryWorkDataByID(Id));
				flat.ToPlatFile((CustomData)para.SystemService.GetBusinessHandler().GetCustomManager().QueryWorkDataByID(Id));
				Assert.Equal(3, Directory.GetFiles(Path.Combine(para.StartPath, "Send")).Length);   // 同一秒的报文各成一个文件
			});
		}

		[Fact]
		public void QPSendWritesTheSignedDecFileAndReadsTheXmlReceipt()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				IInitParameter para = Customs.Start(desktop, true, "1");
				ICustomDataSendRsvProcessor sendRsv = para.SystemService.GetBusinessHandler().GetCustomManager().GetSendRsvManager();
				// Refreshes the communication manager from the saved FTP parameters before
				// sending; RefeshServiceTakesTheParametersOfTheParaDownService checks the same
				// call.
				para.SystemService.GetUtilityHandler().GetCommunicationManager().RefeshService();
				string signed = null;
				// The delegate takes the IC card's place: it keeps the text it is asked to sign
				// and returns a fixed signature, which must then appear in the .DEC file.
				sendRsv.SendQPData(para.SystemService.GetBusinessHandler().GetCustomManager().QueryWorkDataByID(Id), delegate(string text, out string sign) { signed = text; sign = "SIGNED-BY-CARD"; });
				string dec = Directory.GetFiles(Path.Combine(Ftp, "send")).Single();
				// The name allows 14 or 15 digits before a fixed numeric part and the .DEC
				// extension.
				Assert.Matches(@"^CUS3101H2K3101\d{14,15}10000000001\.DEC$", Path.GetFileName(dec));
				System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
				xml.Load(dec);
				// The .DEC file is XML holding the pre-entry id under FORM_HEAD and the returned
				// signature under FORM_SIGN.
				Assert.Equal(Id + "|SIGNED-BY-CARD", xml.SelectSingleNode("//FORM_HEAD/PRE_ENTRY_ID").InnerText + "|" + xml.SelectSingleNode("//FORM_SIGN/SIGN").InnerText);
				Assert.StartsWith(Id + Id + "31012201", signed);   // (sequence number, pre-entry id, manual no, ports…)
				Assert.Equal("2", Customs.Status(para));

				// The receipt is written straight into the receive folder as XML, with channel R.
				File.WriteAllText(Path.Combine(Ftp, "rsv/wang/R" + Id + ".XML"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><DEC_DATA><DEC_RESULT><SEQ_NO>" + Id + "</SEQ_NO><ENTRY_ID>" + Id
					+ "</ENTRY_ID><NOTICE_DATE>20240117090000000</NOTICE_DATE><CHANNEL>R</CHANNEL><NOTE>海关已放行</NOTE><I_E_DATE>20240116</I_E_DATE><D_DATE>20240115</D_DATE></DEC_RESULT></DEC_DATA>");
				sendRsv.GetData(new CustomData());   // (downloads it)
				// GetQPData reads the downloaded XML into the Customs_Result table of a new
				// CustomData.
				CustomData.Customs_ResultRow receipt = ((CustomData)sendRsv.GetQPData(new CustomData())).Customs_Result.Cast<CustomData.Customs_ResultRow>().Single();
				Assert.Equal(Id + "|R|海关已放行", receipt.Entry_ID + "|" + receipt.Channel + "|" + receipt.Note);
				// After the XML receipt the status moves from "2" to "4", and the result is stored
				// with channel R.
				Assert.Equal("4", Customs.Status(para));
				Assert.Equal("R", para.SystemService.GetBusinessHandler().GetCustomManager().QueryWorkingResult(Id).Tables["Customs_Result"].Rows.Cast<DataRow>().Single()["Channel"]);
			});
		}

		[Fact]
		public void RefeshServiceTakesTheParametersOfTheParaDownService()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				IInitParameter para = Customs.Start(desktop, true, "1");
				ICommunicationManager comm = para.SystemService.GetUtilityHandler().GetCommunicationManager();
				comm.RefeshService();
				// Each value is exactly what Start saved in paradown.xml, with ip being the folder
				// path.
				Assert.Equal(Ftp + "|wang|/temp|/send|/rsv", string.Join("|", comm.GetCustomDataAccessInfoIP, comm.GetCustomDataAccessInfoUserID, comm.GetFTPTempDir, comm.GetFTPSendDir, comm.GetFTPRsvDir));
			});
		}
	}
}
