/*
 * Runs the portal's update path against the local server. Start clears the plug-in and help
 * folders left by earlier tests, and Servers.Offer publishes a release made of units. The tests
 * press the system update button or log in, then check the copied files, the Unit, UpdateLog and
 * SysConfig rows and the messages shown. A second start is brought about by logging in again, and
 * units left unused are then taken up or rolled back. The last tests call the main handler
 * directly for version checks and dialling. Every test body runs inside Child.Run.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CalvorixServer;
using EPControlLib;
using ICSharpCode.SharpZipLib.Zip;
using com.obvolor.CALVORIX;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.MainFrame.BLL;
using com.obvolor.CALVORIX.MainFrame.View;
using com.obvolor.CALVORIX.PlugInterface;
using Xunit;

namespace CALVORIX.Tests
{
	/// <summary>Updates from the stand-in WsUpdateMgr: the check, download, the updaters, the next start; and the main handler's calls for plug-ins.</summary>
	public class UpdateTests
	{
		/// <summary>
		/// The script unit's Dir carries this connection string, so its statements run against the
		/// Access database that Db.Rows reads.
		/// </summary>
		private const string Jet = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=Data\\CALVORIX.mdb";
		/// <summary>
		/// Two statements separated by ';'; after the update, UpdateLog holds the single row 1.0.1.
		/// </summary>
		private const string Script = "CREATE TABLE UpdateLog (Ver VARCHAR(20));INSERT INTO UpdateLog VALUES ('1.0.1')";

		/// <summary>the program's folder as Program.Main sets it, without what earlier updates left</summary>
		private static void Start()
		{
			GlobalVariables.startupPath = Application.StartupPath;
			// These folders, given as relative paths, are deleted whole so that earlier updates
			// leave nothing behind.
			foreach (string dir in new[] { "Plugin/CALVORIX", "Plugin/OLDPRD", "Help" })
				if (Directory.Exists(dir)) Directory.Delete(dir, true);
		}

		private static byte[] Zip(string name, string text)
		{
			MemoryStream ms = new MemoryStream();
			using (ZipOutputStream zip = new ZipOutputStream(ms))
			{
				zip.PutNextEntry(new ZipEntry(name));
				byte[] b = Encoding.UTF8.GetBytes(text);
				zip.Write(b, 0, b.Length);
			}
			// ToArray is called after the using block, so the archive is finished; a closed
			// MemoryStream still returns its bytes.
			return ms.ToArray();
		}

		private static string SystemUpdate(Desktop desktop, MainFrameForm main)
		{
			string status = null;
			desktop.OnShow<UpdateForm>(f =>
			{
				// The close button becomes enabled once the update has finished, and only then is
				// the status text read.
				desktop.Until(() => Desktop.Control<Button>(f, "btn_Close").Enabled);
				status = Desktop.Control<StatusBar>(f, "stb_Info").Text;
				f.Close();
			});
			AccountTests.ConsoleButton(main, "系统更新");
			return status;
		}

		[Fact]
		public void SystemUpdateAppliesTheUnitsAndTheNextStartTakesTheFrameIn()
		{
			Child.Run(this, delegate
			{
				Start();
				Store store = Servers.Start(Servers.OneAccount("zhang", "secret1", true));
				// Three units: the frame DLL copied from the test folder, a zipped help text whose
				// Dir leads to Help under the program's folder, and the script run against the
				// database.
				Servers.Offer(store, "CALVORIX", "1.0.1",
					Servers.Unit(store, "MainFrame", "1.0.1.0", 0, "", "MainFrame.dll", File.ReadAllBytes("MainFrame.dll")),
					Servers.Unit(store, "Help", "1.0.0.0", 3, "..\\..\\Help", "help.zip", Zip("HelpCALVORIX.txt", "门户帮助")),
					Servers.Unit(store, "Script", "1.0.0.0", 2, Jet, "upd.sql", Encoding.UTF8.GetBytes(Script + ";\r\n")));   // (a line break after the last statement)
				Directory.CreateDirectory("Plugin/CALVORIX/DownloadTemp");
				// A partial file already in the download folder must not stop the full download,
				// since the script still runs.
				File.WriteAllText("Plugin/CALVORIX/DownloadTemp/upd.sql", "CRE");   // left from a download that broke off
				Desktop desktop = new Desktop();
				MainFrameForm main = MainWindowTests.OpenMainFrame(desktop);
				Assert.Equal("更新成功！要更新配置必须重新启动应用门户", SystemUpdate(desktop, main));
				Assert.Equal(File.ReadAllBytes("MainFrame.dll"), File.ReadAllBytes("Plugin/CALVORIX/MainFrame.dll"));
				Assert.Equal("门户帮助", File.ReadAllText("Help/HelpCALVORIX.txt"));
				Assert.Equal(new[] { "1.0.1" }, Db.Rows("select Ver from UpdateLog"));
				// Each unit ends with DownloadStatus 3 after the update and with 0 after the next
				// start.
				Assert.Equal(new[] { "3", "3", "3" }, Db.Rows("select DownloadStatus from Unit"));   // 未使用: taken up at the next start
				Assert.Equal(DateTime.Today, new SysConfigMgr().GetLastUpdateDate());

				// the next start: log in again
				Desktop.Field<MenuItem>(main, "submnu_ReLogin").PerformClick();
				LoginForm login = Desktop.Find<LoginForm>();
				Desktop.Control<ComboBox>(login, "txt_UserName").Text = "zhang";
				Desktop.Control<TextBox>(login, "txt_PassWord").Text = "secret1";
				Desktop.Control<Button>(login, "btn_OK").PerformClick();
				// Waits until the login's start has set every unit to 0.
				desktop.Until(() => Db.Rows("select DownloadStatus from Unit").All(s => s == "0"));   // committed: 使用中
				Assert.False(File.Exists("Plugin/CALVORIX/MainFrame.dll"));   // moved into the program's folder
				// the program then starts itself again (here: the tests' exe, which does nothing without a test name) and ends
				Assert.Equal(new[] { "请问您是否确定重新登录", "门户框架已经被更新，将被重新启动！" }, desktop.Messages);
				// The login window is disposed when the program ends for its restart.
				desktop.Until(() => login.IsDisposed);
			});
		}

		[Fact]
		public void NextStartRollsBackAPluginUpdateWhosePluginDoesNotLoad()
		{
			Child.Run(this, delegate
			{
				Start();
				// what an update of a plug-in left: the new file in use, the old one kept as .bak, the unit not yet used
				Directory.CreateDirectory("Plugin/OLDPRD");
				File.WriteAllText("Plugin/OLDPRD/OLDPRD.dll", "new");
				File.WriteAllText("Plugin/OLDPRD/OLDPRD.dll.bak", "old");
				// ProductID is stored encrypted, as the program stores it.
				Db.Exec("insert into Product (ProductID, UserId, ProductName, Category) values (?, 'zhang', '报关申报系统', '报关业务')", Encryptor.Encrypt("OLDPRD", ""));
				Db.Exec("insert into ProductVersion (PrdVerId, PrdId, PrdVerNo, PrdName) values ('OLDPRD-1.1', 'OLDPRD', '1.1', 'OLDPRD')");
				// A unit still at DownloadStatus 3, with its folder as client path, marks the
				// update as not yet used.
				Db.Exec("insert into Unit (PrdVerId, VersionNo, UnitName, FileName, CltPath, OptType, DownloadStatus) values ('OLDPRD-1.1', '1.1.0.0', 'OLDPRD', 'OLDPRD.dll', ?, 0, 3)",
					Application.StartupPath + "\\Plugin\\OLDPRD");
				// Opening the main frame is enough: its start restores OLDPRD.dll from the .bak
				// and sets the unit to 0.
				MainWindowTests.OpenMainFrame(new Desktop());
				Assert.Equal("old", File.ReadAllText("Plugin/OLDPRD/OLDPRD.dll"));
				Assert.False(File.Exists("Plugin/OLDPRD/OLDPRD.dll.bak"));
				Assert.Equal(new[] { "0" }, Db.Rows("select DownloadStatus from Unit"));
			});
		}

		[Fact]
		public void LoginChecksForUpdatesWhenTheIntervalHasPassed()
		{
			Child.Run(this, delegate
			{
				Start();
				Store store = Servers.Start(Servers.OneAccount("zhang", "secret1", true));
				Servers.Offer(store, "CALVORIX", "1.0.1", Servers.Unit(store, "Script", "1.0.0.0", 2, Jet, "upd.sql", Encoding.UTF8.GetBytes(Script)));
				LoginTests.AddUser("zhang", "secret1");
				Db.Exec("insert into UserConfig (UserID, UpdateType) values ('zhang', 2)");   // 每隔几天检查
				// Last update 8 days ago against a 7-day interval: 8 > 7, so the login must check.
				Db.Exec("insert into SysConfig (LastUser, UpdateInterval, LastUpdateDate) values ('zhang', 7, ?)", DateTime.Today.AddDays(-8).ToString("yyyy-MM-dd HH:mm:ss"));
				Desktop desktop = new Desktop();
				desktop.Answer = DialogResult.Cancel;   // not now to the restart
				LoginTests.LogIn(desktop, "zhang", "secret1");
				// The check runs after login, so the test waits for its two messages.
				desktop.Until(() => desktop.Messages.Count == 2);
				Assert.Equal(new[] { "更新成功！要更新配置必须重新启动应用门户", "是否要立即重新启动本系统以更新相应配置？" }, desktop.Messages);
				Assert.Equal(new[] { "1.0.1" }, Db.Rows("select Ver from UpdateLog"));
				Assert.Equal(DateTime.Today, new SysConfigMgr().GetLastUpdateDate());
			});
		}

		[Fact]
		public void UpdateRefusedByTheServerShowsTheCodesMessage()
		{
			Child.Run(this, delegate
			{
				Start();
				// This password differs from the one the program logs in with, so the server
				// refuses the update request.
				Servers.Start(Servers.OneAccount("zhang", "other", true));   // the server knows another password
				Desktop desktop = new Desktop();
				MainFrameForm main = MainWindowTests.OpenMainFrame(desktop);
				Assert.Equal("无效的用户名密码或计算机唯一标识，不能获取更新信息", SystemUpdate(desktop, main));
			});
		}

		[Fact]
		public void PluginAsksTheMainHandlerWhetherItNeedsAnUpdate()
		{
			Child.Run(this, delegate
			{
				Start();
				Store store = Servers.Start(Servers.OneAccount("zhang", "secret1", true, "CUSDECI"));
				// The server offers 1.1 with unit version 1.1.0.0.
				Servers.Offer(store, "CUSDECI", "1.1", Servers.Unit(store, "CUSDECI", "1.1.0.0", 0, "", "CUSDECI.dll", new byte[1]));
				IMainHandler handler = MainWindowTests.OpenMainFrame(new Desktop()).pluginmgr.IMHandlerMgr;
				// as CUSDECI would describe itself (GetVersions)
				ProductInfo prd = new ProductInfo();
				prd.ID = "CUSDECI";
				prd.Ver = "1.0";
				UnitInfo unit = new UnitInfo();
				unit.Name = "CUSDECI";
				unit.Ver = "1.0.0.0";
				prd.UnitList = new ArrayList { unit };
				Assert.True(handler.NeedUpdate(prd));
				Assert.True(handler.NeedUpdate(prd, new ArrayList { "CUSDECI" }));
				unit.Ver = "1.1.0.0";
				// At the offered version no update is needed.
				Assert.False(handler.NeedUpdate(prd));
			});
		}

		[Fact]
		public void MainHandlerDialsWhenTheConnectionTypeSaysSo()
		{
			Child.Run(this, delegate
			{
				// NetLoginType 1, with dial id, number and password set for the user.
				Db.Exec("insert into UserConfig (UserID, NetLoginType, DialID, DialNumber, DialPassword) values ('zhang', 1, 'dial', '16300', 'dialpwd')");
				IMainHandler handler = MainWindowTests.OpenMainFrame(new Desktop()).pluginmgr.IMHandlerMgr;
				// The RAS client is a private field of the handler, read to check the values it
				// dials with.
				RasClient ras = Desktop.Field<RasClient>(handler, "rasClient1");
				Assert.True(handler.BeginCALVORIXDial());
				Assert.Equal("16300|dial|dialpwd", ras.PhoneNumber + "|" + ras.UserName + "|" + ras.Password);
				// Begin connects the client and End disconnects the same one.
				Assert.True(ras.Connected);
				Assert.True(handler.EndCALVORIXDial());
				Assert.False(ras.Connected);
			});
		}
	}
}
