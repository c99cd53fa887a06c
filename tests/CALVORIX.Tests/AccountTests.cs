/*
 * Tests the host's portal account dialogs end to end, each in a child process through Child.Run.
 * Every test starts the servers with one account and drives the WinForms dialogs. It registers a
 * handler with desktop.OnShow before the click that opens a dialog, because the click only returns
 * once that modal dialog has closed. It then checks the status text, the server's accounts.xml
 * store and the local database rows. Done is the shared step that waits for a progress dialog to
 * finish before its status bar is read.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CalvorixServer;
using EPControlLib;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.MainFrame.Global;
using com.obvolor.CALVORIX.MainFrame.View;
using com.obvolor.CALVORIX.PluginManager.BLL;
using Xunit;
using Product = com.obvolor.CALVORIX.PluginManager.Model.Product;

namespace CALVORIX.Tests
{
	/// <summary>The portal account against the stand-in WsRegMgr: register, update, unregister, change the password.</summary>
	public class AccountTests
	{
		/// <summary>a button of the main window's console; returns when its dialog is closed</summary>
		internal static void ConsoleButton(MainFrameForm main, string text)
		{
			// Single throws when the main window has no console child or has more than one, so the
			// test fails instead of clicking in the wrong window.
			MainConsole console = main.MdiChildren.OfType<MainConsole>().Single();
			// The console's buttons live in its private panel pnl_Func and are matched by their
			// text. Single fails when no button, or more than one, carries that text.
			Desktop.Field<FlowLayoutPanel>(console, "pnl_Func").Controls.Cast<Button>().Single(b => b.Text == text).PerformClick();
		}

		/// <summary>the status of a progress dialog (RegInfoForm, UnRegInfoForm, UpdateInfoForm) when it is done</summary>
		internal static string Done(Desktop desktop, Form f)
		{
			// An enabled btn_Close is taken as the sign that the dialog's work has ended. Reading
			// the status bar before that could give an intermediate text.
			desktop.Until(() => Desktop.Control<Button>(f, "btn_Close").Enabled);
			return Desktop.Field<StatusBarPanel>(f, "stb_pnl_info").Text;
		}

		/// <summary>
		/// Opens a fresh login window and answers the registration form with user and password. If
		/// first is given, it runs before the fields are filled. Returns the status of the
		/// RegInfoForm that follows.
		/// </summary>
		private static string Register(Desktop desktop, string user, string pwd, Action<UserRegistrationForm> first = null)
		{
			LoginForm login = new LoginForm(new Form());
			login.Show();
			string status = null;
			// The handlers must be registered before the click on btn_Reg, since both dialogs open
			// during that click.
			desktop.OnShow<UserRegistrationForm>(f =>
			{
				if (first != null) first(f);
				Desktop.Control<TextBox>(f, "txt_UserName").Text = user;
				Desktop.Control<TextBox>(f, "txt_PassWord").Text = pwd;
				Desktop.Control<Button>(f, "btn_OK").PerformClick();
			});
			desktop.OnShow<RegInfoForm>(f => { status = Done(desktop, f); f.Close(); });
			Desktop.Control<Button>(login, "btn_Reg").PerformClick();
			// Stays null if no RegInfoForm was shown during the click.
			return status;
		}

		[Fact]
		public void RegisteringAnAccountWritesItLocallyAndLogsIn()
		{
			Child.Run(this, delegate
			{
				Store store = Servers.Start(Servers.OneAccount("zhang", "secret1", false, "CUSDECI"));
				Desktop desktop = new Desktop();
				bool dialled = false;
				// The connection dialog that btn_Conn opens is answered with dial-up to 16300. The
				// RegInfoForm handler below records whether its RasClient is connected.
				desktop.OnShow<LoginConnectSetForm>(f =>
				{
					Desktop.Control<RadioButton>(f, "rdb_Dial").Checked = true;
					Desktop.Control<TextBox>(f, "txt_DialNum").Text = "16300";
					Desktop.Control<TextBox>(f, "txt_UserName").Text = "dial";
					Desktop.Control<TextBox>(f, "txt_PassWord").Text = "dialpwd";
					Desktop.Control<Button>(f, "btn_OK").PerformClick();
				});
				desktop.OnShow<RegInfoForm>(f => dialled = Desktop.Field<RasClient>(f, "rasClient1").Connected);
				// The first action clicks btn_Conn before the user name and password are typed,
				// which leads to the dial-up settings handled above.
				Assert.Equal("注册成功", Register(desktop, "zhang", "secret1", f => Desktop.Control<Button>(f, "btn_Conn").PerformClick()));
				Assert.True(dialled);
				Assert.True(store.Load<Accounts>("accounts.xml").Find("zhang").Registered);
				Assert.Equal(new[] { "zhang|上海报关公司|上海市浦东新区|021-58880000|张三" }, Db.Rows("select UserId, Company, Addr, Phone, ContactPerson from UserInfo"));
				Assert.Equal("secret1", Encryptor.Decrypt(Db.Rows("select Pwd from UserInfo")[0], ""));
				// After registering, the user's configuration row has NetLoginType 0 and
				// SavePwdFlag 1.
				Assert.Equal(new[] { "zhang|0|1" }, Db.Rows("select UserID, NetLoginType, SavePwdFlag from UserConfig"));

				// the login window has the new account filled in
				Desktop.Control<Button>(Desktop.Find<LoginForm>(), "btn_OK").PerformClick();
				// The main frame appears after the login click, so the test waits until it exists
				// and is visible.
				desktop.Until(() => Desktop.Find<MainFrameForm>() != null && Desktop.Find<MainFrameForm>().Visible);
				Product prd = (Product)new ProductMgr().QueryProducts("zhang")[0];
				Assert.Equal("CUSDECI|CUSDECI申报系统|报关业务", Encryptor.Decrypt(prd.ProductID, "") + "|" + prd.ProductName + "|" + prd.Category);
				// No message box may have been shown during registration, dial-up or login.
				Assert.Empty(desktop.Messages);
			});
		}

		[Fact]
		public void RegisteringAnUnknownAccountShowsTheServersReason()
		{
			Child.Run(this, delegate
			{
				Servers.Start(Servers.OneAccount("zhang", "secret1", false, "CUSDECI"));
				Assert.Equal("用户 wang 不存在", Register(new Desktop(), "wang", "secret1"));
				// An account the server refuses leaves both UserInfo and Product empty.
				Assert.Empty(Db.Rows("select * from UserInfo"));
				Assert.Empty(Db.Rows("select * from Product"));
			});
		}

		[Fact]
		public void UpdatingTheAccountTakesTheServersDetailsAndProducts()
		{
			Child.Run(this, delegate
			{
				Servers.Start(Servers.OneAccount("zhang", "secret1", true, "CUSDECI", "EMVS"));
				Desktop desktop = new Desktop();
				MainFrameForm main = MainWindowTests.OpenMainFrame(desktop);
				string status = null;
				desktop.OnShow<UpdateInfoForm>(f => { status = Done(desktop, f); f.Close(); });
				// The handler above records the status, and ConsoleButton returns once the dialog
				// is closed.
				ConsoleButton(main, "更新帐号资料");
				Assert.Equal("更新成功", status);
				Assert.Equal(new[] { "zhang|上海报关公司|上海市浦东新区|021-58880000|张三" }, Db.Rows("select UserId, Company, Addr, Phone, ContactPerson from UserInfo"));
				// Ordering by name makes the comparison independent of the order in which the rows
				// were written.
				Assert.Equal(new[] { "CUSDECI申报系统", "EMVS申报系统" }, Db.Rows("select ProductName from Product order by ProductName"));
			});
		}

		/// <summary>
		/// Types the password into UserUnRegForm and records the UnRegInfoForm status. When the
		/// status is not 注销成功, the unregistration form is still open and has to be closed as well,
		/// or ConsoleButton would not return.
		/// </summary>
		private static string Unregister(Desktop desktop, MainFrameForm main, string pwd)
		{
			string status = null;
			desktop.OnShow<UserUnRegForm>(f =>
			{
				Desktop.Control<TextBox>(f, "txt_PassWord").Text = pwd;
				Desktop.Control<Button>(f, "btn_OK").PerformClick();
			});
			desktop.OnShow<UnRegInfoForm>(f =>
			{
				status = Done(desktop, f);
				// Found while the info form is still open, since it is closed on the next line.
				UserUnRegForm unreg = Desktop.Find<UserUnRegForm>();
				Desktop.Control<Button>(f, "btn_Close").PerformClick();
				if (status != "注销成功") unreg.BeginInvoke((MethodInvoker)unreg.Close);   // the user gives up
			});
			ConsoleButton(main, "注销帐号");
			return status;
		}

		[Fact]
		public void UnregisteringRemovesTheAccountAndShowsTheLoginWindow()
		{
			Child.Run(this, delegate
			{
				Store store = Servers.Start(Servers.OneAccount("zhang", "secret1", true, "CUSDECI"));
				Desktop desktop = new Desktop();
				MainFrameForm main = MainWindowTests.OpenMainFrame(desktop);
				Assert.Equal("注销成功", Unregister(desktop, main, "secret1"));
				Assert.False(store.Load<Accounts>("accounts.xml").Find("zhang").Registered);
				Assert.Empty(Db.Rows("select * from UserInfo"));
				Assert.Empty(Db.Rows("select * from UserConfig"));
				// A successful unregistration disposes the main frame and brings the login window
				// back.
				Assert.True(main.IsDisposed);
				Assert.True(Desktop.Find<LoginForm>().Visible);
			});
		}

		[Fact]
		public void UnregisteringRefusedByTheServerKeepsTheAccount()
		{
			Child.Run(this, delegate
			{
				Servers.Start(Servers.OneAccount("zhang", "other", true, "CUSDECI"));   // the server knows another password
				Desktop desktop = new Desktop();
				MainFrameForm main = MainWindowTests.OpenMainFrame(desktop);
				// The server refuses the password, so the local row stays and the main frame stays
				// visible.
				Assert.Equal("提交用户资料发生错误", Unregister(desktop, main, "secret1"));
				Assert.Single(Db.Rows("select * from UserInfo"));
				Assert.True(main.Visible);
			});
		}

		[Fact]
		public void ChangingThePasswordOnlineChangesItThereAndHere()
		{
			Child.Run(this, delegate
			{
				Store store = Servers.Start(Servers.OneAccount("zhang", "secret1", true, "CUSDECI"));
				Desktop desktop = new Desktop();
				MainFrameForm main = MainWindowTests.OpenMainFrame(desktop);
				desktop.OnShow<ChangePSWForm>(f =>
				{
					Desktop.Control<TextBox>(f, "txt_PassWord").Text = "secret1";
					Desktop.Control<TextBox>(f, "txt_PSW1").Text = "secret2";
					Desktop.Control<TextBox>(f, "txt_PSW2").Text = "secret2";
					Desktop.Control<Button>(f, "btn_OK").PerformClick();
				});
				// The menu item opens ChangePSWForm, answered above with the old password and the
				// new one twice.
				Desktop.Field<MenuItem>(main, "submnu_ChangePSW").PerformClick();
				Assert.Equal(new[] { "密码修改成功" }, desktop.Messages);
				Assert.Equal("secret2", store.Load<Accounts>("accounts.xml").Find("zhang").Pwd);
				Assert.Equal("secret2", Encryptor.Decrypt(Db.Rows("select Pwd from UserInfo")[0], ""));
				Assert.Equal("secret2", LoginInfo.Password);   // what the session uses with the server from now on
			});
		}
	}
}
