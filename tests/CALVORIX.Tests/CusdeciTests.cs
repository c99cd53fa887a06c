using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.MainFrame.View;
using com.obvolor.cusdeci.common.config;
using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.UserService;
using Outlookbar;
using Xunit;
using CusdeciLoginForm = com.obvolor.cusdeci.view.LoginForm;

namespace CALVORIX.Tests
{
	/// <summary>The CUSDECI plug-in: its button on the side bar, its login window and its main form in the host.</summary>
	public class CusdeciTests
	{
		/// <summary>the user's [Product] row of CUSDECI, as registration writes it</summary>
		private static void AddProduct(string user)
		{
			// ProductName and Category are the texts ClickSideBar expects on the button and on its
			// category.
			using (OleDbConnection con = BellaLio.DAL.AccessHelper.GetConnection())
			{
				con.Open();
				OleDbCommand cmd = new OleDbCommand("insert into [Product] (ProductID, UserId, ProductName, Category) values (?, ?, ?, ?)", con);
				cmd.Parameters.Add(new OleDbParameter(null, Encryptor.Encrypt("CUSDECI", "<DES_KEY>")));
				cmd.Parameters.Add(new OleDbParameter(null, user));
				cmd.Parameters.Add(new OleDbParameter(null, "报关单录入"));
				cmd.Parameters.Add(new OleDbParameter(null, "报关业务"));
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>a local CUSDECI user, written as UserRegForm writes a registered one: its row in userinfo and its CfsUser in UsersInfo</summary>
		internal static void AddCusdeciUser(Form login, string user, string pwd)
		{
			IInitParameter para = Desktop.Field<IInitParameter>(login, "m_objPara");
			// UserAdd must succeed; this row and the UsersInfo item below are both written, as a
			// registration writes them.
			Assert.True(para.SystemService.GetBusinessHandler().GetUserManager().GetUserManage().UserAdd(user, "", "A001", 1, "2030-12-31", "", "全部", pwd));
			CfsUser cfs = new CfsUser();
			cfs.userName = user;
			cfs.accounts = "A001";
			cfs.companyCode = "3100000001";
			IOptionManager options = para.SystemService.GetBusinessHandler().GetSystemOptionManager();
			// UsersInfo is read, extended and assigned back, so the option manager is given the
			// whole list with the new item.
			ConfigCollection users = options.UsersInfo;
			ConfigItem item = new ConfigItem();
			item.ConfigValue = SerializeDeseralizeManager.Serialize(cfs, typeof(CfsUser));
			users.Add(item);
			options.UsersInfo = users;
		}

		/// <summary>in CUSDECI's login window: the user, password and IC card password given, 登录 clicked (取消 when refused)</summary>
		internal static void LogIn(Form f, string user, string pwd, string icPwd = "")
		{
			Desktop.Control<TextBox>(f, "tbc_UserName").Text = user;
			Desktop.Control<TextBox>(f, "tbc_Password").Text = pwd;
			Desktop.Control<TextBox>(f, "tbc_ICPassword").Text = icPwd;
			Desktop.Control<Button>(f, "btn_Login").PerformClick();
			// A login window still open (DialogResult None) was refused; 取消 closes it so the click
			// that opened it returns.
			if (f.DialogResult == DialogResult.None) Desktop.Control<Button>(f, "btn_Cancel").PerformClick();   // refused
		}

		/// <summary>logs the host in, clicks CUSDECI's side-bar button; in its login window the local user wang/pass1 is
		/// registered, then the user and password are given</summary>
		internal static MainFrameForm ClickCusdeci(Desktop desktop, string user, string pwd)
		{
			return ClickCusdeci(desktop, f =>
			{
				// wang/pass1 is always the registered user, so any other user or password tests a
				// refusal.
				AddCusdeciUser(f, "wang", "pass1");
				LogIn(f, user, pwd);
			});
		}

		/// <summary>logs the host in, clicks CUSDECI's side-bar button; act is what the user does in its login window
		/// (the helpers name no plug-in type: the test host, which finds the tests, does not load the plug-in)</summary>
		internal static MainFrameForm ClickCusdeci(Desktop desktop, Action<Form> act)
		{
			// The host user's product row is written before the host is opened and logged in.
			AddProduct("zhang");
			MainFrameForm main = MainWindowTests.OpenMainFrame(desktop);
			// Registered before the side-bar click, since that click shows the login window.
			desktop.OnShow<CusdeciLoginForm>(f => act(f));
			ClickSideBar(main);
			return main;
		}

		/// <summary>CUSDECI's button on the host's side bar</summary>
		internal static void ClickSideBar(MainFrameForm main)
		{
			OutlookBar bar = Desktop.Control<OutlookBar>(main, "outlookBar_SubSys");
			// Single throws unless the category and its button are each found exactly once.
			OutlookBarButton button = bar.Categories.Cast<OutlookBarCategory>().Single(c => c.Text == "报关业务").Buttons.Cast<OutlookBarButton>().Single();
			Assert.Equal("报关单录入", button.Text);
			// OnButtonClick is not public; invoking it goes through the bar's own click handling,
			// as a user's click would.
			typeof(OutlookBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(bar, new object[] { new OutlookBarButtonClickEventArgs(button) });
		}

		private static string[] Tabs(MainFrameForm main)
		{
			// The host's tab texts, 控制台 first; a CUSDECI form that opens adds its own tab.
			return Desktop.Control<TabControl>(main, "tbc_SysForm").TabPages.Cast<TabPage>().Select(t => t.Text).ToArray();
		}

		[Fact]
		public void RegisteredUserOpensTheCusdeciMainForm()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				MainFrameForm main = ClickCusdeci(desktop, "wang", "pass1");
				com.obvolor.cusdeci.view.CUSDECI cusdeci = Desktop.Find<com.obvolor.cusdeci.view.CUSDECI>();
				Assert.True(cusdeci.Visible);
				Assert.Same(main, cusdeci.MdiParent);
				Assert.Equal(new[] { "控制台", "报关单录入" }, Tabs(main));
				Assert.Equal("wang", cusdeci.SystemService.CurrentUser);
				// LogIn leaves the IC card password empty, so this question is the only message.
				Assert.Equal(new[] { "如果不插卡或不输入IC卡密码,在申报时将无法获得报关员号，是否继续？" }, desktop.Messages);
			});
		}

		[Fact]
		public void UnregisteredUserIsRefused()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				// li is never registered, because ClickCusdeci registers only wang.
				MainFrameForm main = ClickCusdeci(desktop, "li", "pass1");
				Assert.Equal(new[] { "请先注册该用户" }, desktop.Messages);
				Assert.Null(Desktop.Find<com.obvolor.cusdeci.view.CUSDECI>());
				Assert.Equal(new[] { "控制台" }, Tabs(main));
			});
		}

		[Fact]
		public void WrongPasswordIsRefused()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				MainFrameForm main = ClickCusdeci(desktop, "wang", "nope");
				Assert.Equal(new[] { "请输入合法的用户名口令" }, desktop.Messages);
				Assert.Null(Desktop.Find<com.obvolor.cusdeci.view.CUSDECI>());
				Assert.Equal(new[] { "控制台" }, Tabs(main));
			});
		}

		[Fact]
		public void AddCompanyMenuWritesTheCompanyDatabase()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				ClickCusdeci(desktop, "wang", "pass1");
				com.obvolor.cusdeci.view.CUSDECI cusdeci = Desktop.Find<com.obvolor.cusdeci.view.CUSDECI>();
				string code = "3101234567";   // (a lambda that names a plug-in type must not be cached where the test host loads it)
				desktop.OnShow<com.obvolor.cusdeci.view.CompyDBAddForm>(f =>
				{
					Desktop.Control<TextBox>(f, "tbc_Trade_Co").Text = code;
					Desktop.Control<TextBox>(f, "tbc_Full_Co").Text = "上海测试公司";
					Desktop.Control<TextBox>(f, "tbc_Taxy_Rg_No").Text = "310101000000001";
					Desktop.Control<Button>(f, "tbn_Ok").PerformClick();
				});
				Desktop.Field<MenuItem>(cusdeci, "submnu_CompanyAdd").PerformClick();
				System.Data.DataRow row = cusdeci.SystemService.GetBusinessHandler().GetParameterManager().CompanyQuery().Tables[0].Rows.Cast<System.Data.DataRow>().Single();
				Assert.Equal("3101234567|上海测试公司|310101000000001", row["企业代码"] + "|" + row["企业名称"] + "|" + row["税务登记号"]);
				Assert.Single(desktop.Messages);   // the IC card question of the login
			});
		}
	}
}
