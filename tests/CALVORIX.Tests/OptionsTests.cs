/*
 * Settings of the options dialog and the login window that must last from one use to the next.
 * Each test logs in first, drives SystemOptionForm or LoginForm through controls found by name,
 * and ends by checking that desktop.Messages is empty. The auto-login test then runs Program.Main
 * again and picks out the new main window by its owner and its console.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using com.obvolor.CALVORIX;
using com.obvolor.CALVORIX.MainFrame.BLL;
using com.obvolor.CALVORIX.MainFrame.View;
using Xunit;

namespace CALVORIX.Tests
{
	public class OptionsTests
	{
		[Fact]
		public void OptionsAreSavedAndReadBack()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				LoginTests.AddUser("zhang", "secret1");
				MainFrameForm main = LoginTests.MainFrame(desktop, LoginTests.LogIn(desktop, "zhang", "secret1"));
				// The button is found on the console by its caption, and the same button opens the
				// dialog both times.
				Button sysOpt = Desktop.Button(Desktop.Find<MainConsole>(), "系统选项");
				// The first opening sets dial-up with its number and account, auto update by date
				// every 3, auto hide and auto login, and saves them with OK.
				desktop.OnShow<SystemOptionForm>(f =>
				{
					Desktop.Control<RadioButton>(f, "rdb_Dial").Checked = true;
					Desktop.Control<TextBox>(f, "txt_DialNum").Text = "16300";
					Desktop.Control<TextBox>(f, "txt_UserName").Text = "dialuser";
					Desktop.Control<TextBox>(f, "txt_PassWord").Text = "dialpw";
					Desktop.Control<RadioButton>(f, "rdb_AutoUpdate").Checked = true;
					Desktop.Control<RadioButton>(f, "rdb_UpdateByDate").Checked = true;
					Desktop.Control<NumericUpDown>(f, "nud_UpdateInterval").Value = 3;
					Desktop.Control<CheckBox>(f, "chk_AutoHide").Checked = true;
					Desktop.Control<CheckBox>(f, "chk_AutoLogin").Checked = true;
					Desktop.Control<Button>(f, "btn_OK").PerformClick();
				});
				sysOpt.PerformClick();

				// the side bar hides, and shows while the mouse is on it
				Control bar = Desktop.Control<Control>(main, "outlookBar_SubSys");
				// With auto hide on, the side bar panel is 1 pixel wide. Calling the protected
				// OnMouseEnter through reflection stands in for the mouse entering and widens the
				// panel to 100.
				Assert.Equal(1, main.pnl_OutlookBar.Width);
				typeof(Control).GetMethod("OnMouseEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, new object[] { EventArgs.Empty });
				Assert.Equal(100, main.pnl_OutlookBar.Width);

				string shown = null;
				// The second opening only reads the controls and cancels, so the joined text shows
				// what was saved. Booleans join as True, and the NumericUpDown value joins as 3.
				desktop.OnShow<SystemOptionForm>(f =>
				{
					shown = string.Join("|", Desktop.Control<RadioButton>(f, "rdb_Dial").Checked, Desktop.Control<TextBox>(f, "txt_DialNum").Text,
						Desktop.Control<TextBox>(f, "txt_UserName").Text, Desktop.Control<TextBox>(f, "txt_PassWord").Text,
						Desktop.Control<RadioButton>(f, "rdb_UpdateByDate").Checked, Desktop.Control<NumericUpDown>(f, "nud_UpdateInterval").Value,
						Desktop.Control<CheckBox>(f, "chk_AutoHide").Checked, Desktop.Control<CheckBox>(f, "chk_AutoLogin").Checked);
					Desktop.Control<Button>(f, "btn_Cancel").PerformClick();
				});
				sysOpt.PerformClick();
				Assert.Equal("True|16300|dialuser|dialpw|True|3|True|True", shown);
				Assert.Empty(desktop.Messages);
			});
		}

		[Fact]
		public void RememberedUserIsOnTheLoginForm()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				LoginTests.AddUser("zhang", "secret1");
				LoginTests.MainFrame(desktop, LoginTests.LogIn(desktop, "zhang", "secret1"));
				LoginForm next = new LoginForm(new Form());
				next.Show();
				// The first login did not tick remember, so a new login form starts with an empty
				// user name.
				Assert.Equal("", Desktop.Control<ComboBox>(next, "txt_UserName").Text);   // not asked to remember

				LoginTests.MainFrame(desktop, LoginTests.LogIn(desktop, "zhang", "secret1", remember: true));
				next = new LoginForm(new Form());
				next.Show();
				Assert.Equal("zhang", Desktop.Control<ComboBox>(next, "txt_UserName").Text);
				Assert.True(Desktop.Control<CheckBox>(next, "chk_IsMaintain").Checked);
				Desktop.Control<Button>(next, "btn_OK").PerformClick();   // the password is remembered too
				LoginTests.MainFrame(desktop, next);
				Assert.Empty(desktop.Messages);
			});
		}

		[Fact]
		public void AutoLoginAtTheNextStart()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				LoginTests.AddUser("zhang", "secret1");
				LoginForm first = LoginTests.LogIn(desktop, "zhang", "secret1", remember: true, autoLogin: true);
				LoginTests.MainFrame(desktop, first);

				MainFrameForm main = null;
				// The predicate keeps a main window that the first login does not own and that
				// already holds an MDI child, which means one that the restarted program opened
				// and loaded.
				desktop.Start(Program.Main, delegate
				{
					foreach (Form f in Desktop.FormsOpen())
						if (f is MainFrameForm && f.Owner != first && ((Form)f).MdiChildren.Length > 0) main = (MainFrameForm)f;
					return main != null;
				});
				Assert.NotNull(main);
				Assert.False(main.Owner.Visible);   // the login form was not left for the user
				Assert.True(new SysConfigMgr().IsAutoLogin());   // and logs in so again at the start after
				Assert.Empty(desktop.Messages);
			});
		}
	}
}
