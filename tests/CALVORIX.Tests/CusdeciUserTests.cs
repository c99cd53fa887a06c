/*
 * Exercises CUSDECI's user handling end to end: registration against the server's account list,
 * registration from the USB key with its PIN countdown, the IC card password at login, roles and
 * groups, and the network edition's single-online check. Each test first prepares files, registry
 * values or configuration, then creates a Desktop. It registers desktop.OnShow handlers for the
 * forms it expects before the click that opens them, because those handlers are what fill in and
 * close each form. Results are read back from the working database through Rows, from the
 * UsersInfo setting, and from desktop.Messages.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CalvorixServer;
using com.obvolor.CALVORIX.CommonTool.SingleOnline;
using com.obvolor.cusdeci.common.config;
using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.view;
using Microsoft.Win32;
using Xunit;

namespace CALVORIX.Tests
{
	/// <summary>CUSDECI's users: online and USB key registration, the USB key and IC card passwords, user rights, the network edition.</summary>
	public class CusdeciUserTests
	{
		/// <summary>the stand-in servers, whose UserOnLineService knows the user (company 3100000001)</summary>
		private static void ServerKnows(string user, string pwd)
		{
			// Registration copies these fields into userinfo: the first test expects Account A002
			// and Valid_Time 2030-12-31 in the row for wang.
			CfsAccount a = new CfsAccount();
			a.UserName = user;
			a.CompanyCode = "3100000001";
			a.Pwd = pwd;
			a.Accounts = "A002";
			a.ValidTo = "2030-12-31";
			CfsUsers users = new CfsUsers();
			users.List.Add(a);
			Servers.Start(new Accounts()).Save("cfsusers.xml", users);
		}

		/// <summary>the USB key plugged in (the file that the Mw_eKey_Usr stand-in reads)</summary>
		private static void UsbKey(string userInfo)
		{
			// Retry=3 produces the 2, 1, 0 countdown in the wrong-PIN test, and Pin=1234 is the
			// PIN the other tests type. userInfo is pipe-separated, with the user first, then the
			// account and the company.
			File.WriteAllText(Path.Combine(Application.StartupPath, "Plugin/CUSDECI/KeyPool/UsbKey.txt"), "UserInfo=" + userInfo + "\nPin=1234\nRetry=3\n");
		}

		// (helpers take the plug-in's forms as Form and its lambdas capture: the test host, which finds the tests, does not load the plug-in)

		/// <summary>the rows of CUSDECI's working database, each with its columns joined by '|'</summary>
		private static string[] Rows(Form cusdeci, string sql)
		{
			DataTable t = new DataTable();
			// The form must implement IInitParameter, or the cast throws. Fill opens the
			// connection if it is closed and closes it again afterwards.
			new OleDbDataAdapter(sql, ((IInitParameter)cusdeci).SystemService.GetDataAccessManager().GetConnection(ConnType.Main)).Fill(t);
			// Each value goes through ToString, so a DBNull becomes empty and a boolean becomes
			// "True" or "False". For example, the columns wang and A002 give "wang|A002".
			return t.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
		}

		/// <summary>the CfsUser of each registered user in the setting UsersInfo</summary>
		private static string UsersInfo(object para)
		{
			// The values are joined with no separator, so tests check them with Contains. The
			// result is empty when no user is registered.
			StringBuilder users = new StringBuilder();
			foreach (ConfigItem i in ((IInitParameter)para).SystemService.GetBusinessHandler().GetSystemOptionManager().UsersInfo)
				users.Append(i.ConfigValue);
			return users.ToString();
		}

		[Fact]
		public void OnlineRegistrationWritesTheUserWhoThenLogsIn()
		{
			Child.Run(this, delegate
			{
				ServerKnows("wang", "pass1");
				Desktop desktop = new Desktop();
				// The radio button is named in a variable that the lambda captures. The assertion
				// that ConnectType is 1 depends on this choice.
				string detail = null, connection = "rdo_Net";   // 网络连接: no dial-up
				desktop.OnShow<UserRegForm>(f =>
				{
					// This handler is registered inside the UserRegForm handler, before
					// btn_Parameter is clicked, so it is in place when RegOptForm opens.
					desktop.OnShow<RegOptForm>(o =>
					{
						Desktop.Control<RadioButton>(o, connection).Checked = true;
						Desktop.Control<Button>(o, "btn_OK").PerformClick();
					});
					Desktop.Control<Button>(f, "btn_Parameter").PerformClick();
					Desktop.Control<TextBox>(f, "tbc_UserName").Text = "wang";
					Desktop.Control<TextBox>(f, "txtCompanyID").Text = "3100000001";
					Desktop.Control<Button>(f, "btn_Confirm").PerformClick();
				});
				// The form is closed after its text is read; otherwise it would stay open and the
				// flow would not continue.
				desktop.OnShow<DetailInfoForm>(f => { detail = Desktop.Control<Label>(f, "lbl_Info").Text; f.Close(); });
				CusdeciTests.ClickCusdeci(desktop, f =>
				{
					Desktop.Control<Button>(f, "btn_Register").PerformClick();
					CusdeciTests.LogIn(f, "wang", "pass1");
				});
				CUSDECI cusdeci = Desktop.Find<CUSDECI>();
				Assert.Equal("wang", cusdeci.SystemService.CurrentUser);
				Assert.StartsWith("用户名：wang\n", detail);
				Assert.Equal(1, cusdeci.SystemService.GetBusinessHandler().GetSystemOptionManager().ConnectType);
				// User_Type is not taken from the server account; the registered row shows it as
				// 全部.
				Assert.Equal(new[] { "wang|A002|全部|2030-12-31" }, Rows(cusdeci, "select User_Name, Account, User_Type, Valid_Time from userinfo"));
				Assert.Contains("<userName>wang</userName>", UsersInfo(cusdeci));
			});
		}

		[Fact]
		public void UserUnknownToTheServerIsNotRegistered()
		{
			Child.Run(this, delegate
			{
				ServerKnows("wang", "pass1");
				Desktop desktop = new Desktop();
				string user = "zhou";
				desktop.OnShow<UserRegForm>(f =>
				{
					Desktop.Control<TextBox>(f, "tbc_UserName").Text = user;
					Desktop.Control<TextBox>(f, "txtCompanyID").Text = "3100000001";
					// Confirm fails because only wang is known to the server. Cancel then closes
					// the registration form so the login form can go on.
					Desktop.Control<Button>(f, "btn_Confirm").PerformClick();
					Desktop.Control<Button>(f, "btn_Cancel").PerformClick();
				});
				CusdeciTests.ClickCusdeci(desktop, f =>
				{
					Desktop.Control<Button>(f, "btn_Register").PerformClick();
					// m_objPara is private, so it is read through Desktop.Field.
					Assert.Empty(UsersInfo(Desktop.Field<IInitParameter>(f, "m_objPara")));
					Desktop.Control<Button>(f, "btn_Cancel").PerformClick();
				});
				Assert.Equal(new[] { "注册用户失败" }, desktop.Messages);
			});
		}

		[Fact]
		public void UsbKeyUserIsReadWithThePinAndRegistered()
		{
			Child.Run(this, delegate
			{
				ServerKnows("li", "pass2");
				UsbKey("li|A002|3100000001|");
				Desktop desktop = new Desktop();
				// wang logs in first. The userinfo check below expects wang's existing row, with
				// account A001, ahead of li's row.
				CusdeciTests.ClickCusdeci(desktop, "wang", "pass1");
				CUSDECI cusdeci = Desktop.Find<CUSDECI>();
				string name = null, detail = null, pin = "1234";
				desktop.OnShow<UsbKeyForm>(f =>
				{
					Desktop.Control<TextBox>(f, "tbc_UsbKeyPw").Text = pin;
					Desktop.Control<Button>(f, "btn_Confirm").PerformClick();
				});
				desktop.OnShow<UserRegEx>(f =>
				{
					name = Desktop.Control<TextBox>(f, "tbc_UserName").Text;
					Desktop.Control<Button>(f, "btn_Confirm").PerformClick();
				});
				desktop.OnShow<DetailInfoForm>(f => { detail = Desktop.Control<Label>(f, "lbl_Info").Text; f.Close(); });
				// This one menu click drives the whole chain UsbKeyForm, UserRegEx,
				// DetailInfoForm, using the handlers registered above.
				Desktop.Field<MenuItem>(cusdeci, "submnu_UsbKeyReg").PerformClick();
				Assert.Equal("li", name);
				Assert.StartsWith("用户名：li\n", detail);
				Assert.Equal(new[] { "wang|A001", "li|A002" }, Rows(cusdeci, "select User_Name, Account from userinfo"));
				Assert.Contains("<userName>li</userName>", UsersInfo(cusdeci));
				// li can validate with pass2, the password from the server account and not from
				// the key file.
				Assert.True(cusdeci.SystemService.GetBusinessHandler().GetUserManager().GetUserManage().UserValidate("li", "pass2"));
			});
		}

		[Fact]
		public void WrongUsbKeyPinCountsDownAndLocksTheKeyAfterThree()
		{
			Child.Run(this, delegate
			{
				UsbKey("li|A002|3100000001|");
				Desktop desktop = new Desktop();
				CusdeciTests.ClickCusdeci(desktop, "wang", "pass1");
				CUSDECI cusdeci = Desktop.Find<CUSDECI>();
				string name = null;
				// Three wrong PINs use up the key's three retries. The correct PIN comes fourth,
				// after the key is already locked.
				string[] pins = { "1111", "2222", "3333", "1234" };
				desktop.OnShow<UsbKeyForm>(f =>
				{
					foreach (string pin in pins)
					{
						Desktop.Control<TextBox>(f, "tbc_UsbKeyPw").Text = pin;
						Desktop.Control<Button>(f, "btn_Confirm").PerformClick();
					}
					f.Close();
				});
				desktop.OnShow<UserRegEx>(f => { name = Desktop.Control<TextBox>(f, "tbc_UserName").Text; f.Close(); });
				Desktop.Field<MenuItem>(cusdeci, "submnu_UsbKeyReg").PerformClick();
				// Skip(1) drops the message shown during login. Trace: after 1111, 2 tries are
				// left; after 2222, 1; after 3333, 0. The fourth attempt, 1234, gives the read
				// error.
				Assert.Equal(new[] { 2, 1, 0 }.Select(n => "密码错误! 您还可以输入 " + n + " 次！ " + n + " 次之后，USB Key将锁定！").Concat(new[] { "读Usb Key 出错" }), desktop.Messages.Skip(1));
				Assert.Null(name);   // the locked key gives no user, even for the right PIN: nothing to register
			});
		}

		[Fact]
		public void IcCardPasswordIsCheckedAtLogin()
		{
			Child.Run(this, delegate
			{
				// This registry value and ICCard.txt must exist before the Desktop starts.
				// ICCard.txt holds the card password and code that the login compares against.
				Registry.CurrentUser.CreateSubKey(@"software\EPortCA\Common").SetValue("strSeqno", "EPORT0001");
				File.WriteAllText(Path.Combine(Application.StartupPath, "Plugin/CUSDECI/ICCard.txt"), "Pwd=12345678\nICCode=8930000012345\n");
				Desktop desktop = new Desktop();
				CusdeciTests.ClickCusdeci(desktop, f =>
				{
					CusdeciTests.AddCusdeciUser(f, "wang", "pass1");
					Desktop.Control<TextBox>(f, "tbc_UserName").Text = "wang";
					Desktop.Control<TextBox>(f, "tbc_Password").Text = "pass1";
					// The first login uses a wrong card password and must produce exactly one
					// message. The second login, with the matching password, then succeeds.
					Desktop.Control<TextBox>(f, "tbc_ICPassword").Text = "11111111";
					Desktop.Control<Button>(f, "btn_Login").PerformClick();
					Desktop.Control<TextBox>(f, "tbc_ICPassword").Text = "12345678";
					Desktop.Control<Button>(f, "btn_Login").PerformClick();
				});
				Assert.Equal(new[] { "密码验证失败: IC卡口令错误" }, desktop.Messages);
				CUSDECI cusdeci = Desktop.Find<CUSDECI>();
				// After a successful login, CUSDECI holds the card's code and the password that
				// was typed.
				Assert.Equal("8930000012345|12345678", cusdeci.ICCode + "|" + cusdeci.ICCardPassWord);
			});
		}

		/// <summary>UserAdmiForm, opened from CUSDECI's menu 用户权限管理</summary>
		private static void UserAdmin(Desktop desktop, Form cusdeci, System.Action<Form> act)
		{
			// The handler runs act and then closes the form, so the menu click below returns once
			// the work is done.
			desktop.OnShow<UserAdmiForm>(f => { act(f); f.Close(); });
			Desktop.Field<MenuItem>(cusdeci, "submnu_UserAdmin").PerformClick();
		}

		private static void AddRole(Form f, string id, string name)
		{
			Desktop.Control<TextBox>(f, "tbc_role_ID").Text = id;
			Desktop.Control<TextBox>(f, "tbc_Role_Name").Text = name;
			// Checking the first root node gives the role Role_Function 31, as asserted in the
			// roles test.
			Desktop.Control<TreeView>(f, "ttp_Role_Function").Nodes[0].Checked = true;   // 制单: its five functions
			Desktop.Control<Button>(f, "btn_roleadd").PerformClick();
		}

		[Fact]
		public void RolesAndGroupsOfAUserApplyAtTheNextLogin()
		{
			Child.Run(this, delegate
			{
				NetworkEdition();   // its first user's role 系统管理员 has all rights, 用户权限管理 too
				Desktop desktop = new Desktop();
				var main = CusdeciTests.ClickCusdeci(desktop, "wang", "pass1");
				CUSDECI cusdeci = Desktop.Find<CUSDECI>();
				UserAdmin(desktop, cusdeci, f =>
				{
					AddRole(f, "LR", "录入员");
					TabControl tabs = Desktop.Control<TabControl>(f, "tabControl1");
					tabs.SelectedIndex = 1;
					Desktop.Control<TextBox>(f, "tbc_GroupID").Text = "G1";
					Desktop.Control<TextBox>(f, "tbc_GroupName").Text = "一组";
					Desktop.Control<Button>(f, "btn_groupadd").PerformClick();
					tabs.SelectedIndex = 2;
					// OnClick is protected on Control, so it is invoked through reflection. Tab 2
					// has to be selected first so that the grid's click selects wang.
					typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Desktop.Control<DataGrid>(f, "dataGrid3"), new object[] { System.EventArgs.Empty });   // wang's row
					Desktop.Control<ComboBox>(f, "cbo_Role_Name").Text = "录入员";
					TreeNode group = Desktop.Control<TreeView>(f, "ttp_Group").Nodes.Cast<TreeNode>().Single(n => n.Text == "一组");
					// The group and its first child are checked together. The result is data_limit
					// True in group_user.
					group.Checked = group.Nodes[0].Checked = true;
					Desktop.Control<Button>(f, "btn_usersave").PerformClick();
				});
				// Role and group names are stored encrypted. The expected values are built with
				// the same processor's SetString, so they match without being decoded.
				IDataCryptography des = cusdeci.SystemService.GetUtilityHandler().GetDataCrytographyManager().GetDefaultProcessor();
				Assert.Equal(new[] { "LR|" + des.SetString("录入员") + "|31" }, Rows(cusdeci, "select Role_ID, Role_Name, Role_Function from role where Role_ID = 'LR'"));
				Assert.Equal(new[] { des.SetString("一组") + "|wang|True" }, Rows(cusdeci, "select group_name, user_name, data_limit from group_user"));
				Assert.Equal(new[] { "wang" }, cusdeci.SystemService.GetBusinessHandler().GetUserManager().GetGroupLimit("wang"));

				// After exit, logging in again through the sidebar reloads the rights. The static
				// FunctionData flags then reflect role LR rather than 系统管理员.
				Desktop.Field<MenuItem>(cusdeci, "submnu_Exit").PerformClick();
				string user = "wang";
				desktop.OnShow<com.obvolor.cusdeci.view.LoginForm>(f => CusdeciTests.LogIn(f, user, "pass1"));
				CusdeciTests.ClickSideBar(main);
				Assert.True(FunctionData.CusAdd && FunctionData.ReturnPrint);
				Assert.False(FunctionData.CusQuery || FunctionData.UserLimitManage || FunctionData.IfAdmin);
			});
		}

		[Fact]
		public void DuplicateRoleNameIsRefused()
		{
			Child.Run(this, delegate
			{
				NetworkEdition();   // its first user's role 系统管理员 has all rights, 用户权限管理 too
				Desktop desktop = new Desktop();
				CusdeciTests.ClickCusdeci(desktop, "wang", "pass1");
				CUSDECI cusdeci = Desktop.Find<CUSDECI>();
				UserAdmin(desktop, cusdeci, f =>
				{
					AddRole(f, "LR", "录入员");
					AddRole(f, "LR2", "录入员");
				});
				Assert.Equal("角色名称重复，不能添加", desktop.Messages.Last());
				Assert.Equal(new[] { "SystemAdministrator", "LR" }, Rows(cusdeci, "select Role_ID from role"));
			});
		}

		[Fact]
		public void MenusRefuseAUserWhoseRoleLacksTheirRights()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				CUSDECI cusdeci = Decl.Cusdeci(desktop, 31);   // 录入员: 制单's five functions
				string[] menus = { "submnu_UserAdmin", "submnu_CompanyDB", "submnu_CompanyAdd", "submnu_ManualDownload" };
				// Each of the four menus must add exactly one refusal message, in the order
				// clicked.
				foreach (string menu in menus)
					Desktop.Field<MenuItem>(cusdeci, menu).PerformClick();
				// The messages after the first must be exactly one 无此权限！ for each menu, in the
				// same order.
				Assert.Equal(menus.Select(m => "无此权限！"), desktop.Messages.Skip(1));   // (after the IC card question of the login)
			});
		}

		/// <summary>CUSDECI's network edition (PrdtType 1, JSTPro 1): its databases are the shared ones the connection strings name</summary>
		internal static void NetworkEdition()
		{
			CConfig cfg = new CConfig(Path.Combine(Application.StartupPath, "Plugin/CUSDECI/Conf/SystemParameterConfig"));
			// The properties are set between Open and Close. The edition must be written before a
			// Desktop is created in the tests that call this.
			cfg.Open();
			cfg.SetProperty("PrdtType", "1");
			cfg.SetProperty("JSTPro", "1");
			// Each entry is split at '='. For example, "Working=CustomData2004" sets
			// GetWorkingString to a Jet connection string whose Data Source is
			// Plugin\CUSDECI\Data\CustomData2004.mdb.
			foreach (string db in new[] { "Working=CustomData2004", "Para=ParameterDB", "Backup=Backupdb", "Company=Companydb" })
				cfg.SetProperty("Get" + db.Split('=')[0] + "String", @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=Plugin\CUSDECI\Data\" + db.Split('=')[1] + ".mdb;Persist Security Info=False");
			cfg.Close();
		}

		private static string Base64(string s)
		{
			// The text is encoded as UTF-8 bytes before Base64, giving the form in which EPSSO's
			// UserKEY column is compared.
			return System.Convert.ToBase64String(Encoding.UTF8.GetBytes(s));
		}

		[Fact]
		public void NetworkEditionAdminAddsAUserWhoLogsInOnce()
		{
			Child.Run(this, delegate
			{
				NetworkEdition();
				Desktop desktop = new Desktop();
				var main = CusdeciTests.ClickCusdeci(desktop, f =>
				{
					// Admin is added directly through the user manager and must succeed before the
					// login that follows.
					Assert.True(Desktop.Field<IInitParameter>(f, "m_objPara").SystemService.GetBusinessHandler().GetUserManager().GetUserManage().UserAdd("Admin", "", "A000", 1, "2030-12-31", "", "Admin", "admin1"));
					CusdeciTests.LogIn(f, "Admin", "admin1");
				});
				CUSDECI cusdeci = Desktop.Find<CUSDECI>();
				Desktop.Field<MenuItem>(cusdeci, "submnu_Exit").PerformClick();
				string user = "zhao";
				// AddUserForm opens from the login form's Register button, registered below. Both
				// handlers are in place before ClickSideBar shows the login form.
				desktop.OnShow<AddUserForm>(f =>
				{
					Desktop.Control<TextBox>(f, "tbc_UserName").Text = user;
					Desktop.Control<TextBox>(f, "tbc_PassWord").Text = Desktop.Control<TextBox>(f, "tbc_PassWord2").Text = "pass3";
					Desktop.Control<TextBox>(f, "tbc_Account").Text = "A003";
					Desktop.Control<Button>(f, "btn_OK").PerformClick();
				});
				desktop.OnShow<com.obvolor.cusdeci.view.LoginForm>(f =>
				{
					Desktop.Control<Button>(f, "btn_Register").PerformClick();
					CusdeciTests.LogIn(f, user, "pass3");
				});
				CusdeciTests.ClickSideBar(main);
				Assert.Equal("zhao", cusdeci.SystemService.CurrentUser);
				Assert.Equal(new[] { "Admin|A000", "zhao|A003" }, Rows(cusdeci, "select User_Name, Account from userinfo"));
				// the single-online record: the user on this computer (Admin's was removed at zhao's login)
				Assert.Equal(new[] { Base64("zhangCUSDECIzhao") }, Rows(cusdeci, "select UserKEY from EPSSO"));
			});
		}

		[Fact]
		public void UserLoggedInOnAnotherComputerIsRefused()
		{
			Child.Run(this, delegate
			{
				NetworkEdition();
				Desktop desktop = new Desktop();
				CusdeciTests.ClickCusdeci(desktop, f =>
				{
					IInitParameter para = Desktop.Field<IInitParameter>(f, "m_objPara");
					Assert.True(para.SystemService.GetBusinessHandler().GetUserManager().GetUserManage().UserAdd("Admin", "", "A000", 1, "2030-12-31", "", "Admin", "admin1"));
					// the same user logs in on another computer, through the same single-online check
					EPSingleOnline other = new EPSingleOnline();
					SingleOnlinePara p = new SingleOnlinePara();
					p.DBUrl = para.SystemService.GetBusinessHandler().GetSystemOptionManager().WorkingString;
					// The timeout is a DateTime 12 seconds after tick zero.
					p.TimeOut = new System.DateTime(0).AddSeconds(12);
					p.MaxUSer = 20;
					other.Init(p);
					// The key has the same form CUSDECI uses for Admin, so the login that follows
					// finds Admin already online at another address.
					other.Logon("zhangCUSDECIAdmin", "192.0.2.99");
					CusdeciTests.LogIn(f, "Admin", "admin1");
				});
				Assert.Equal("该用户已在其他计算机上登录！", desktop.Messages.Last());
				// The refused login opens no CUSDECI window.
				Assert.Null(Desktop.Find<CUSDECI>());
			});
		}
	}
}
