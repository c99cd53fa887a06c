/*
 * Builds an MDI plugin page of buttons, each wired to a menu handler of the main frame passed in,
 * so the console reaches the same settings and account actions as the menus. The page reports
 * itself as product "Console".
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.obvolor.CALVORIX.PluginBase;

namespace com.obvolor.CALVORIX.MainFrame.View
{
	/// <summary>
	/// 控制台：门户的系统设置和帐号维护入口，作为 MDI 子窗体显示在“控制台”页
	/// </summary>
	public class MainConsole : MDIPluginBase
	{
		private MainFrameForm mainFrame;
		private System.Windows.Forms.Label lbl_Title;
		private System.Windows.Forms.FlowLayoutPanel pnl_Func;

		public MainConsole(MainFrameForm frm)
		{
			mainFrame = frm;
			// InitializeComponent must run first, because AddFunction adds buttons to pnl_Func,
			// which is created there.
			InitializeComponent();
			AddFunction("系统选项", new EventHandler(mainFrame.submnu_SysOpt_Click));
			AddFunction("外挂程序设置", new EventHandler(mainFrame.submnu_ExtProOpt_Click));
			AddFunction("子系统登录设置", new EventHandler(mainFrame.submnu_SubLoginOpt_Click));
			AddFunction("更新帐号资料", new EventHandler(mainFrame.submnu_UpdateAccount_Click));
			AddFunction("注销帐号", new EventHandler(mainFrame.submnu_UnregAccount_Click));
			AddFunction("系统更新", new EventHandler(mainFrame.submnu_UpdateSystem_Click));
		}

		public override ProductInfo GetVersions()
		{
			ProductInfo info = new ProductInfo();
			info.ID = "Console";
			info.Name = "控制台";
			return info;
		}

		private void AddFunction(string text, EventHandler handler)
		{
			Button btn = new Button();
			btn.Text = text;
			btn.Size = new Size(140, 32);
			// Buttons appear in call order; the flow panel lays them out left to right and wraps
			// them when the width runs out.
			btn.Margin = new Padding(12);
			btn.Click += handler;
			pnl_Func.Controls.Add(btn);
		}

		private void InitializeComponent()
		{
			this.lbl_Title = new System.Windows.Forms.Label();
			this.pnl_Func = new System.Windows.Forms.FlowLayoutPanel();
			this.SuspendLayout();
			// 
			// lbl_Title
			// 
			this.lbl_Title.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbl_Title.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
			this.lbl_Title.Name = "lbl_Title";
			this.lbl_Title.Size = new System.Drawing.Size(480, 36);
			this.lbl_Title.Text = "控制台";
			this.lbl_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnl_Func
			// 
			this.pnl_Func.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnl_Func.Name = "pnl_Func";
			// 
			// MainConsole
			// 
			this.ClientSize = new System.Drawing.Size(480, 320);
			this.Controls.Add(this.pnl_Func);
			this.Controls.Add(this.lbl_Title);
			this.Name = "MainConsole";
			this.Text = "控制台";
			this.ResumeLayout(false);
		}
	}
}
