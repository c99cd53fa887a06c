/*
 * Registering a user, logging in and reaching the main window, with helpers that the other test
 * classes reuse. AddUser writes a user row straight into the Access database, LogIn fills in and
 * submits a new login form, and MainFrame waits for the window that login opened. The assembly
 * attribute turns off parallel runs for the whole test assembly, so tests that share the database
 * and open forms never overlap.
 */
using System.Data;
using System.Windows.Forms;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.MainFrame.View;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CALVORIX.Tests
{
	public class LoginTests
	{
		/// <summary>
		/// The ? placeholders are bound by position, in column order. The password is stored
		/// through Encryptor.Encrypt, so LogIn must be given the same plain password for the login
		/// to succeed.
		/// </summary>
		internal static void AddUser(string id, string pwd)
		{
			using (OleDbConnection con = BellaLio.DAL.AccessHelper.GetConnection())
			{
				con.Open();
				OleDbCommand cmd = new OleDbCommand("insert into [UserInfo] (UserId, Company, Pwd) values (?, ?, ?)", con);
				cmd.Parameters.Add(new OleDbParameter(null, id));
				cmd.Parameters.Add(new OleDbParameter(null, "上海报关公司"));
				cmd.Parameters.Add(new OleDbParameter(null, Encryptor.Encrypt(pwd, "<ENCRYPTION_KEY>")));
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// The OK click runs synchronously, so WrongPasswordIsRefused can check desktop.Messages as
		/// soon as this returns. The desktop argument is not used here.
		/// </summary>
		internal static LoginForm LogIn(Desktop desktop, string user, string pwd, bool remember = false, bool autoLogin = false)
		{
			LoginForm login = new LoginForm(new Form());
			login.Show();
			Desktop.Control<ComboBox>(login, "txt_UserName").Text = user;
			Desktop.Control<TextBox>(login, "txt_PassWord").Text = pwd;
			Desktop.Control<CheckBox>(login, "chk_IsMaintain").Checked = remember;
			Desktop.Control<CheckBox>(login, "chk_AutoLogin").Checked = autoLogin;
			Desktop.Control<Button>(login, "btn_OK").PerformClick();
			return login;
		}

		/// <summary>the main window that a login opened, once loaded (its Load ends by opening the console in it)</summary>
		internal static MainFrameForm MainFrame(Desktop desktop, LoginForm login)
		{
			desktop.Until(() => login.OwnedForms.Length > 0 && login.OwnedForms[0].MdiChildren.Length > 0);
			return (MainFrameForm)login.OwnedForms[0];
		}

		[Fact]
		public void RegisteredUserOpensTheMainFrame()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				AddUser("zhang", "secret1");
				LoginForm login = LogIn(desktop, "zhang", "secret1");
				desktop.Until(() => Desktop.Find<MainFrameForm>() != null && Desktop.Find<MainFrameForm>().Visible);
				Assert.False(login.Visible);
				Assert.Empty(desktop.Messages);
			});
		}

		[Fact]
		public void WrongPasswordIsRefused()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				AddUser("zhang", "secret1");
				LogIn(desktop, "zhang", "nope");
				// Exactly one message is expected, and no main window may exist afterwards.
				Assert.Equal(new[] { "错误的用户密码！" }, desktop.Messages);
				Assert.Null(Desktop.Find<MainFrameForm>());
			});
		}
	}
}
