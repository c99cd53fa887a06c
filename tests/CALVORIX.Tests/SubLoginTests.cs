/*
 * Checks the main frame's sub-system login settings. Register compiles a small plug-in into
 * Plugin/TESTPLUG and writes a registered user with one product to the local database. The tests
 * then log in to the main frame, and Set fills in the settings window for the first listed
 * product. The stored login is read back through SubLoginMgr, and opening the product from the
 * side bar must log in to it with that name and password. For CUSDECI, a wrong stored password
 * brings up its login window, and a right one logs straight in.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.CSharp;
using Outlookbar;
using UserManager.WsRegMgr;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.MainFrame.BLL;
using com.obvolor.CALVORIX.MainFrame.View;
using Xunit;
using CusdeciLoginForm = com.obvolor.cusdeci.view.LoginForm;

namespace CALVORIX.Tests
{
	/// <summary>
	/// Each test body runs inside Child.Run and registers its user first.
	/// </summary>
	public class SubLoginTests
	{
		// No real plug-in exists yet: this one only notes the login name and password the host logs in to it with.
		private const string Plugin = @"
public class TestPlug : com.obvolor.CALVORIX.PluginBase.APlugIn
{
	public override string ID { get { return ""TESTPLUG""; } }
	public override com.obvolor.CALVORIX.PluginInfo GetPluginInfo() { return new com.obvolor.CALVORIX.PluginInfo(); }
	public override int SubLogin(string logName, string password)
	{
		System.AppDomain.CurrentDomain.SetData(""SubLogin"", logName + ""/"" + password);
		return 0;
	}
}";

		/// <summary>a user registered with the product TESTPLUG or another (the local database as registration writes it), and TESTPLUG's plug-in</summary>
		private static void Register(string user, string pwd, string id = "TESTPLUG", string name = "报关申报", string category = "报关")
		{
			// The plug-in is compiled beside the test binaries, against the PluginBase and
			// PlugInterface assemblies found there, so the host finds it under Plugin/TESTPLUG.
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			Directory.CreateDirectory(Path.Combine(dir, "Plugin/TESTPLUG"));
			CompilerParameters cp = new CompilerParameters(new[] { "System.dll", "System.Drawing.dll", "System.Windows.Forms.dll",
				Path.Combine(dir, "PluginBase.dll"), Path.Combine(dir, "PlugInterface.dll") }, Path.Combine(dir, "Plugin/TESTPLUG/TESTPLUG.dll"));
			// Any compile error fails the test here rather than later as a missing plug-in.
			Assert.Empty(new CSharpCodeProvider().CompileAssemblyFromSource(cp, Plugin).Errors);

			UserPrdInfo prd = new UserPrdInfo();
			prd.prdId = id;
			prd.prdName = name;
			prd.prdCategory = category;
			UserRegInfo r = new UserRegInfo();
			r.userId = user;
			r.corpName = "上海报关公司";
			r.userPrdArray = new[] { prd };
			// ProcessRegInfo writes the user and the product to the local database, as a
			// registration would.
			new com.obvolor.CALVORIX.EPUserInfo.BLL.UserInfoMgr().ProcessRegInfo(r, pwd);
		}

		/// <summary>sets the login of the first product in the sub-login list that shows, as a user would</summary>
		private static void Set(Desktop desktop, SubLoginForm list, string name, string pwd)
		{
			// The settings window acts on the focused item, so item 0 is focused before it opens.
			list.lsv_SubLogin.FocusedItem = list.lsv_SubLogin.Items[0];
			desktop.OnShow<SubLoginSetForm>(f =>
			{
				Desktop.Control<TextBox>(f, "txt_LoginName").Text = name;
				Desktop.Control<TextBox>(f, "txt_LoginPassword").Text = pwd;
				Desktop.Control<Button>(f, "btn_OK").PerformClick();
				// If OK was refused the window is still visible, and it is cancelled so the test
				// can go on.
				if (f.Visible) Desktop.Control<Button>(f, "btn_Cancel").PerformClick();
			});
			// OK saves the list's settings; Cancel then closes the list window.
			Desktop.Control<Button>(list, "btn_OK").PerformClick();
			Desktop.Control<Button>(list, "btn_Cancel").PerformClick();
		}

		private static string StoredLogin(string user)
		{
			com.obvolor.CALVORIX.MainFrame.Model.SubLogin s = (com.obvolor.CALVORIX.MainFrame.Model.SubLogin)new SubLoginMgr().QueryByUserID(user)[0];
			return s.LoginName + "/" + s.LoginPassword;
		}

		[Fact]
		public void SubLoginIsSetAndReadBack()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				Register("zhang", "secret1");
				MainFrameForm main = LoginTests.MainFrame(desktop, LoginTests.LogIn(desktop, "zhang", "secret1"));
				Button setting = Desktop.Button(Desktop.Find<MainConsole>(), "子系统登录设置");
				desktop.OnShow<SubLoginForm>(f => Set(desktop, f, "wang", "sub-pw"));
				setting.PerformClick();
				// The stored form is the name, '/', and the password passed through
				// Encryptor.Encrypt.
				Assert.Equal("wang/" + Encryptor.Encrypt("sub-pw", "<ENCRYPTION_KEY>"), StoredLogin("zhang"));

				string shown = null;
				desktop.OnShow<SubLoginForm>(f =>
				{
					foreach (ListViewItem.ListViewSubItem s in f.lsv_SubLogin.Items[0].SubItems) shown += s.Text + "|";
					Desktop.Control<Button>(f, "btn_Cancel").PerformClick();
				});
				setting.PerformClick();
				// The columns are product name, login name, masked password and product id, each
				// followed by '|'.
				Assert.Equal("报关申报|wang|**********|TESTPLUG|", shown);

				// opening the plug-in from the side bar logs in to it with that name and password
				OutlookBar bar = Desktop.Control<OutlookBar>(main, "outlookBar_SubSys");
				foreach (OutlookBarCategory c in bar.Categories)
					if (c.Text == "报关")
					{
						bar.SelectedCategory = c;
						// OnButtonClick is private, so it is called by reflection with the
						// category's first button, as a click would do.
						typeof(OutlookBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, new object[] { new OutlookBarButtonClickEventArgs(c.Buttons[0]) });
					}
				// The compiled plug-in's SubLogin put the name and the decrypted password into the
				// AppDomain data.
				Assert.Equal("wang/sub-pw", AppDomain.CurrentDomain.GetData("SubLogin"));
				Assert.Empty(desktop.Messages);
			});
		}

		[Fact]
		public void StoredCusdeciUserLogsInToCusdeci()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				string user = "wang";
				bool shown = false;
				Register("zhang", "secret1", "CUSDECI", "报关单录入", "报关业务");
				MainFrameForm main = LoginTests.MainFrame(desktop, LoginTests.LogIn(desktop, "zhang", "secret1"));
				// nothing stored: the portal account is no CUSDECI user, the login window shows (wang is registered there)
				desktop.OnShow<CusdeciLoginForm>(f =>
				{
					CusdeciTests.AddCusdeciUser(f, user, "pass1");
					Desktop.Control<Button>(f, "btn_Cancel").PerformClick();
				});
				CusdeciTests.ClickSideBar(main);
				Button setting = Desktop.Button(Desktop.Find<MainConsole>(), "子系统登录设置");
				desktop.OnShow<SubLoginForm>(f => Set(desktop, f, user, "nope"));
				setting.PerformClick();
				// An empty user name field shows that the stored login was refused and the window
				// opened for input.
				desktop.OnShow<CusdeciLoginForm>(f => { shown = Desktop.Control<TextBox>(f, "tbc_UserName").Text == ""; Desktop.Control<Button>(f, "btn_Cancel").PerformClick(); });
				CusdeciTests.ClickSideBar(main);
				Assert.True(shown);   // refused: the login window, for input

				desktop.OnShow<SubLoginForm>(f => Set(desktop, f, user, "pass1"));
				setting.PerformClick();
				desktop.OnShow<CusdeciLoginForm>(f => { shown = false; f.Close(); });   // (should it show: closed, the test ends)
				CusdeciTests.ClickSideBar(main);
				// The status bar names the CUSDECI user, and the only messages are the refusal and
				// the IC card question.
				Assert.Contains("报关用户: wang", Desktop.Control<StatusBar>(main, "sab_MainFrame").Panels.Cast<StatusBarPanel>().Select(p => p.Text));
				Assert.Equal(new[] { "请输入合法的用户名口令", "如果不插卡或不输入IC卡密码,在申报时将无法获得报关员号，是否继续？" }, desktop.Messages);
			});
		}

		[Fact]
		public void PasswordWithoutLoginNameIsRefused()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				Register("zhang", "secret1");
				LoginTests.MainFrame(desktop, LoginTests.LogIn(desktop, "zhang", "secret1"));
				desktop.OnShow<SubLoginForm>(f => Set(desktop, f, "", "sub-pw"));
				Desktop.Button(Desktop.Find<MainConsole>(), "子系统登录设置").PerformClick();
				Assert.Equal(new[] { "请输入登录用户名！" }, desktop.Messages);
				// Nothing was saved: both the name and the password are empty.
				Assert.Equal("/", StoredLogin("zhang"));
			});
		}
	}
}
