/*
 * Menus, tabs, status bar and version windows of the main frame. Each test starts from
 * OpenMainFrame, which registers a user, logs in and waits until the main window is visible. Menu
 * items are reached by their field names and clicked with PerformClick. Confirmation questions are
 * asserted by their text in desktop.Messages. Dialogs that a menu opens are handled through
 * desktop.OnShow callbacks, which must be registered before the click that shows them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using com.obvolor.CALVORIX.MainFrame.View;
using Xunit;

namespace CALVORIX.Tests
{
	public class MainWindowTests
	{
		internal static MainFrameForm OpenMainFrame(Desktop desktop)
		{
			LoginTests.AddUser("zhang", "secret1");
			LoginTests.LogIn(desktop, "zhang", "secret1");
			// The window is found by type after the wait, not taken from the login's owned forms.
			desktop.Until(() => Desktop.Find<MainFrameForm>() != null && Desktop.Find<MainFrameForm>().Visible);
			return Desktop.Find<MainFrameForm>();
		}

		[Fact]
		public void ReLoginShowsTheLoginWindowAgain()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				MainFrameForm main = OpenMainFrame(desktop);
				Desktop.Field<MenuItem>(main, "submnu_ReLogin").PerformClick();
				// One question is asked; after it the login window is visible, and the main window
				// counts as gone whether it is disposed or only hidden.
				Assert.Equal(new[] { "请问您是否确定重新登录" }, desktop.Messages);
				Assert.True(Desktop.Find<LoginForm>().Visible);
				Assert.True(main.IsDisposed || !main.Visible);
			});
		}

		[Fact]
		public void ExitClosesTheProgram()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				MainFrameForm main = OpenMainFrame(desktop);
				LoginForm login = Desktop.Find<LoginForm>();
				Desktop.Field<MenuItem>(main, "submnu_itm_Exit").PerformClick();
				Assert.Equal(new[] { "请问您是否确定退出系统" }, desktop.Messages);
				// Unlike ReLogin, Exit disposes the login form itself.
				Assert.True(login.IsDisposed);
			});
		}

		[Fact]
		public void WindowAndTabMenusWorkOnTheOpenWindows()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				MainFrameForm main = OpenMainFrame(desktop);
				MenuItem window = Desktop.Field<MenuItem>(main, "mnu_Window");
				// The last item of the Window menu names the console, the only MDI child at this
				// point.
				Assert.Equal("控制台", window.MenuItems[window.MenuItems.Count - 1].Text);
				Form console = main.MdiChildren[0];

				Desktop.Field<MenuItem>(main, "submnu_VertWin").PerformClick();
				// With only the console open, tiling makes it fill the MDI client area, and
				// cascading then gives it a different size. The two waits prove that each layout
				// was applied.
				desktop.Until(() => console.Size == console.Parent.ClientSize);
				Desktop.Field<MenuItem>(main, "submnu_CascadeFrm").PerformClick();
				desktop.Until(() => console.Size != console.Parent.ClientSize);

				// menuItem1 closes the current tab. Afterwards there are no tabs, the console is
				// hidden, and the Window menu has 4 items.
				Desktop.Field<MenuItem>(main, "menuItem1").PerformClick();
				Assert.Equal(0, Desktop.Control<TabControl>(main, "tbc_SysForm").TabCount);
				Assert.False(console.Visible);
				Assert.Equal(4, window.MenuItems.Count);
			});
		}

		[Fact]
		public void ClosedPluginLeavesTheConsoleItsToolBarAndReopensWithItsStatus()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				MainFrameForm main = CusdeciTests.ClickCusdeci(desktop, "wang", "pass1");
				Form cusdeci = main.ActiveMdiChild;
				StatusBar status = Desktop.Field<StatusBar>(main, "sab_MainFrame");
				Desktop.Field<MenuItem>(cusdeci, "submnu_Exit").PerformClick();   // 系统 → 关闭报关单录入
				string pwd = "pass1";   // (captured: a lambda naming a plug-in type is not cached where the test host loads it)
				desktop.OnShow<com.obvolor.cusdeci.view.LoginForm>(f => CusdeciTests.LogIn(f, "wang", pwd));
				CusdeciTests.ClickSideBar(main);
				// While the plug-in is open, the status bar carries its user panel. After the tab
				// closes, the console is active again, the toolbar is back in pnl_Toolbar at 36
				// pixels high, and that panel text is gone.
				Assert.Contains("报关用户: wang", status.Panels.Cast<StatusBarPanel>().Select(p => p.Text));
				Desktop.Field<MenuItem>(main, "menuItem1").PerformClick();   // the tab's 关闭
				Assert.Same(main.MdiChildren.OfType<MainConsole>().Single(), main.ActiveMdiChild);
				Assert.Same(Desktop.Control<Panel>(main, "pnl_Toolbar"), Desktop.Field<ToolBar>(main, "tbr_MainFrame").Parent);
				Assert.Equal(36, Desktop.Control<Panel>(main, "pnl_Toolbar").Height);
				Assert.DoesNotContain("报关用户: wang", status.Panels.Cast<StatusBarPanel>().Select(p => p.Text));
			});
		}

		[Fact]
		public void StatusBarShowsTheClock()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				MainFrameForm main = OpenMainFrame(desktop);
				StatusBarPanel info = Desktop.Field<StatusBarPanel>(main, "sab_pnl_Info");
				DateTime shown = DateTime.MinValue;
				// Waits until the info panel holds text that DateTime.TryParse accepts, then
				// allows less than one minute between that time and now.
				desktop.Until(() => DateTime.TryParse(info.Text, out shown));
				Assert.True(Math.Abs((DateTime.Now - shown).TotalMinutes) < 1);
			});
		}

		[Fact]
		public void VersionInfoListsTheFrameFilesAndAboutShowsTheVersion()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				MainFrameForm main = OpenMainFrame(desktop);
				ListView versions = null;
				// The callback copies the list view and closes the dialog so that the click can
				// return. If the dialog never shows, versions stays null and the assertions below
				// throw.
				desktop.OnShow<ProductVersionForm>(f => { versions = Desktop.Control<ListView>(f, "lsv_Version"); f.Close(); });
				Desktop.Field<MenuItem>(main, "submnu_VersionInfo").PerformClick();
				// In each row, SubItems[1] is the file name and SubItems[2] its version;
				// CommonTool is matched by name only.
				Assert.Contains(versions.Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "MainFrame" && i.SubItems[2].Text == "1.0.0.0");
				Assert.Contains(versions.Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "Dependent" && i.SubItems[2].Text == "1.0.0.0");
				Assert.Contains(versions.Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "CommonTool");
				Assert.Contains(AppDomain.CurrentDomain.GetAssemblies(), a => a.GetName().Name == "com.obvolor.CALVORIX.CommonTool");   // Tool/ loaded at login

				string about = null;
				desktop.OnShow<AboutForm>(f => { about = Desktop.Control<Label>(f, "lbl_Version").Text; f.Close(); });
				Desktop.Field<MenuItem>(main, "submnu_About").PerformClick();
				Assert.Equal("版本 1.0.0.0", about);
			});
		}
	}
}
