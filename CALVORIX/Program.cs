/*
 * Starts the portal: a named mutex waited on for up to five seconds keeps a second copy from
 * running, and logging is read from the Config folder. A hidden owner form then shows the login
 * form, which may log in at once, and the message loop runs with no main form until the hidden
 * form is disposed.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.MainFrame.BLL;
using com.obvolor.CALVORIX.MainFrame.View;

namespace com.obvolor.CALVORIX
{
	/// <summary>
	/// CALVORIX 统一门户的启动：只运行一个实例，隐藏的启动窗体拥有登录窗体，登录后打开门户框架
	/// </summary>
	public class Program
	{
		[STAThread]
		public static void Main()
		{
			GlobalVariables.m_mtxCheckOtherInstantce = new Mutex(false, "CALVORIX");
			// False after 5000 ms means another process still holds the mutex.
			if (!GlobalVariables.m_mtxCheckOtherInstantce.WaitOne(5000, false))
			{
				MessageBox.Show("统一门户已经在运行！");
				return;
			}
			GlobalVariables.startupPath = Application.StartupPath;
			LogFactory.Init(Path.Combine(Path.Combine(Application.StartupPath, "Config"), "log4net.config"));
			LogFactory.logMain.Info("统一门户启动，服务平台 " + GetIp.Ip);

			StartForm startForm = new StartForm();
			LoginForm login = new LoginForm(startForm);
			startForm.AddOwnedForm(login);
			login.Show();
			if (new SysConfigMgr().IsAutoLogin())
			{
				login.ReloadForm();                 // 上次登录的用户、口令和“自动登录”
				login.AcceptButton.PerformClick();  // 设置了自动登录：直接登录
			}
			// Mono 的定时器要等消息循环的主窗体载入后才走，而隐藏的启动窗体从不载入：
			// 消息循环不设主窗体，启动窗体关闭(随登录窗体)时结束
			startForm.Disposed += delegate { Application.ExitThread(); };
			Application.Run();
		}

		/// <summary>
		/// 隐藏的启动窗体：登录窗体关闭时关闭它，程序随之结束
		/// </summary>
		private class StartForm : Form
		{
			protected override void SetVisibleCore(bool value)
			{
				// Every show request is turned into false, so the form is never displayed.
				base.SetVisibleCore(false);
			}
		}
	}
}
