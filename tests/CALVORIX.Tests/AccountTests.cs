using System.Windows.Forms;
using com.obvolor.CALVORIX.MainFrame.View;
using Xunit;

namespace CALVORIX.Tests
{
	public class AccountTests
	{
		[Fact]
		public void RegisteringAnAccountWritesItLocally()
		{
			Child.Run(this, delegate
			{
				CalvorixServer.Store store = Servers.Start(Servers.OneAccount("zhang", "secret1", false, "CUSDECI"));
				Desktop desktop = new Desktop();
				LoginForm login = new LoginForm(new Form());
				login.Show();
				string status = null;
				desktop.OnShow<UserRegistrationForm>(f =>
				{
					Desktop.Control<TextBox>(f, "txt_UserName").Text = "zhang";
					Desktop.Control<TextBox>(f, "txt_PassWord").Text = "secret1";
					Desktop.Control<Button>(f, "btn_OK").PerformClick();
				});
				desktop.OnShow<RegInfoForm>(f =>
				{
					desktop.Until(() => Desktop.Control<Button>(f, "btn_Close").Enabled);
					status = Desktop.Field<StatusBarPanel>(f, "stb_pnl_info").Text;
					f.Close();
				});
				Desktop.Control<Button>(login, "btn_Reg").PerformClick();
				Assert.Equal("注册成功", status);
				Assert.True(store.Load<CalvorixServer.Accounts>("accounts.xml").Find("zhang").Registered);
			});
		}
	}
}
