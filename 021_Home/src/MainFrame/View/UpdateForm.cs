/*
 * Runs the system update dialog in one of two modes. In live mode it dials if needed and starts an
 * UpdateMgr. The manager's events arrive off the UI thread and are turned into step ticks and log
 * lines. In status mode, given a step number, the dialog only shows how far a background update
 * got. The end handler hangs up the dial and records the last update date on success or
 * up-to-date. Close stays disabled while a live update runs.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.EPUpdate.BLL;
using com.obvolor.CALVORIX.EPUpdate.Constants;
using com.obvolor.CALVORIX.EPUpdate.Model;
using com.obvolor.CALVORIX.MainFrame.Global;

namespace com.obvolor.CALVORIX.MainFrame.View
{
	/// <summary>
	/// 系统更新：收集门户和插件的版本，向服务平台检查更新，下载并更新。
	/// 带 finished 打开时只显示后台自动更新已进行到的步骤(0 失败,1 已开始,2 已提交,3 下载中,4 完成)。
	/// </summary>
	public class UpdateForm : System.Windows.Forms.Form
	{
		private PluginManager.PluginManager pluginmgr;
		/// <summary>
		/// The value -1 selects live mode; zero or more selects the status-only display.
		/// </summary>
		private int finished = -1;
		private System.Windows.Forms.ListView lsv_Step;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ListBox lst_Info;
		private System.Windows.Forms.Button btn_Close;
		private System.Windows.Forms.StatusBar stb_Info;

		public UpdateForm(PluginManager.PluginManager mgr)
		{
			InitializeComponent();
			pluginmgr = mgr;
		}

		public UpdateForm(PluginManager.PluginManager mgr, int finished) : this(mgr)
		{
			this.finished = finished;
		}

		private void UpdateForm_Load(object sender, System.EventArgs e)
		{
			if (finished >= 0)
			{
				// Step 4 or higher ticks all five rows. For example, finished 2 ticks the first
				// two rows, and finished 0 puts a cross on the first row.
				ShowStep(finished >= 4 ? 5 : finished, finished > 0);
				stb_Info.Text = finished == 4 ? "更新完成" : finished == 0 ? "连接服务平台失败" : "正在后台更新";
				btn_Close.Enabled = true;
				return;
			}
			UpdateMgr mgr = new UpdateMgr();
			mgr.OnCollectVersion += new EPUpdate.Events.CollectVersionEventHandler(mgr_OnCollectVersion);
			mgr.OnStatusChanged += new EPUpdate.Events.StatusChangedEventHandler(mgr_OnStatusChanged);
			mgr.OnBeginDownload += new EPUpdate.Events.DownloadBeginEventHandler(mgr_OnBeginDownload);
			mgr.OnEndDownload += new EPUpdate.Events.DownloadEndEventHandler(mgr_OnEndDownload);
			mgr.OnEndUpdateProc += new EPUpdate.Events.EndUpdateProcEventHandler(mgr_OnEndUpdateProc);
			btn_Close.Enabled = false;
			stb_Info.Text = "正在连接服务平台";
			// 上网方式为拨号时先拨号(与其它访问服务平台的窗口一样)，更新结束时挂断
			if (!pluginmgr.IMHandlerMgr.BeginCALVORIXDial())
			{
				stb_Info.Text = "拨号时发生错误";
				btn_Close.Enabled = true;
				return;
			}
			mgr.Start(LoginInfo.UserID, Encryptor.Encrypt(LoginInfo.Password, "YOUR_DES_KEY"), new EPUserInfo.BLL.UserInfoMgr().GetComputerID());
		}

		// 标出已完成的步骤
		private void ShowStep(int done, bool ok)
		{
			// Earlier tick or cross marks are stripped first, so repeated calls don't stack
			// prefixes.
			for (int i = 0; i < lsv_Step.Items.Count; i++)
				lsv_Step.Items[i].Text = lsv_Step.Items[i].Text.TrimStart('√', '×', ' ');
			for (int i = 0; i < done && i < lsv_Step.Items.Count; i++)
				lsv_Step.Items[i].Text = "√ " + lsv_Step.Items[i].Text;
			// When ok is false, the first row not yet done gets a cross. For example, done 2
			// crosses row index 2, "下载更新".
			if (!ok && done < lsv_Step.Items.Count)
				lsv_Step.Items[done].Text = "× " + lsv_Step.Items[done].Text;
		}

		// 更新线程里的事件转到界面线程
		private void OnUi(MethodInvoker m)
		{
			// Events can still arrive after the dialog has closed; a disposed form is skipped
			// instead of invoked.
			if (IsDisposed) return;
			if (InvokeRequired) BeginInvoke(m); else m();
		}

		private void mgr_OnCollectVersion(ref VersionCollector verCol)
		{
			verCol.Clear();
			verCol.ComputerId = new EPUserInfo.BLL.UserInfoMgr().GetComputerID();
			verCol.UserId = LoginInfo.UserID;
			verCol.Password = Encryptor.Encrypt(LoginInfo.Password, "YOUR_DES_KEY");
			try
			{
				for (int i = 0; i < pluginmgr.InfoList.Count; i++)
					verCol.Add(ToPrdVersion(pluginmgr.CollectVersions((pluginmgr.InfoList[i] as PluginManager.Global.PluginInfo).PPath)));
				verCol.Add(ToPrdVersion(pluginmgr.GetVerseionOfMainFrame()));
			}
			catch (CalvorixException calvorixEx)
			{
				calvorixEx.Log();
				OnUi(delegate { lst_Info.Items.Add("收集版本信息时发生错误:" + calvorixEx.Message); });
			}
			// The flag is set after the try block, so it is reached whether or not collection
			// failed.
			GlobalVariables.isEndCollectVersion = true;
		}

		private static PrdVersion ToPrdVersion(ProductInfo pi)
		{
			PrdVersion prd = new PrdVersion();
			prd.PrdId = pi.ID;
			prd.PrdName = pi.Name;
			prd.PrdVerNo = pi.Ver;
			prd.UnitList = new ArrayList();
			foreach (UnitInfo ui in pi.UnitList)
			{
				Unit unit = new Unit();
				unit.UnitName = ui.Name;
				unit.VersionNo = ui.Ver;
				prd.UnitList.Add(unit);
			}
			return prd;
		}

		private void mgr_OnStatusChanged(ProgressStatus status)
		{
			OnUi(delegate
			{
				ShowStep((int)status, true);
				// The status bar shows the current row's label with its tick trimmed off.
				stb_Info.Text = lsv_Step.Items[(int)status].Text.TrimStart('√', ' ');
			});
		}

		private void mgr_OnBeginDownload(Unit unit)
		{
			OnUi(delegate { lst_Info.Items.Add("正在下载" + unit.UnitName + "..."); });
		}

		private void mgr_OnEndDownload(Unit unit)
		{
			OnUi(delegate { lst_Info.Items.Add(unit.UnitName + "下载完毕"); });
		}

		private void mgr_OnEndUpdateProc(CalvorixException calvorixEx)
		{
			pluginmgr.IMHandlerMgr.EndCALVORIXDial();
			// Up-to-date counts as a completed check, so the last update date is still written;
			// any other error is only logged.
			if (calvorixEx == null || calvorixEx.ErrorCode.Equals(ErrorCode.Upd_Up_To_Date))
			{
				try
				{
					// If saving the date fails, the error is only logged and the message shown to
					// the user does not change.
					new BLL.SysConfigMgr().SetLastUpdateDate();
				}
				catch (CalvorixException ex)
				{
					ex.Log();
				}
			}
			else
			{
				calvorixEx.Log();
			}
			OnUi(delegate
			{
				if (calvorixEx == null)
				{
					// Only a null exception ticks all rows; up-to-date leaves the rows unchanged
					// and shows its own message.
					ShowStep(5, true);
					stb_Info.Text = "更新成功！要更新配置必须重新启动应用门户";
				}
				else
				{
					stb_Info.Text = calvorixEx.Message;
				}
				lst_Info.Items.Add(stb_Info.Text);
				btn_Close.Enabled = true;
			});
		}

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void InitializeComponent()
		{
			this.lsv_Step = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.lst_Info = new System.Windows.Forms.ListBox();
			this.btn_Close = new System.Windows.Forms.Button();
			this.stb_Info = new System.Windows.Forms.StatusBar();
			this.SuspendLayout();
			// 
			// lsv_Step
			// 
			this.columnHeader1.Text = "更新步骤";
			this.columnHeader1.Width = 200;
			this.lsv_Step.Columns.Add(this.columnHeader1);
			this.lsv_Step.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
				new System.Windows.Forms.ListViewItem("收集版本信息"),
				new System.Windows.Forms.ListViewItem("提交版本信息"),
				new System.Windows.Forms.ListViewItem("下载更新"),
				new System.Windows.Forms.ListViewItem("更新文件"),
				new System.Windows.Forms.ListViewItem("更新完成")});
			this.lsv_Step.Location = new System.Drawing.Point(8, 8);
			this.lsv_Step.Name = "lsv_Step";
			this.lsv_Step.Size = new System.Drawing.Size(210, 150);
			this.lsv_Step.View = System.Windows.Forms.View.Details;
			// 
			// lst_Info
			// 
			this.lst_Info.Location = new System.Drawing.Point(226, 8);
			this.lst_Info.Name = "lst_Info";
			this.lst_Info.Size = new System.Drawing.Size(260, 150);
			// 
			// btn_Close
			// 
			this.btn_Close.Location = new System.Drawing.Point(410, 166);
			this.btn_Close.Name = "btn_Close";
			this.btn_Close.Size = new System.Drawing.Size(76, 24);
			this.btn_Close.Text = "关闭(&C)";
			this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// stb_Info
			// 
			this.stb_Info.Name = "stb_Info";
			// 
			// UpdateForm
			// 
			this.ClientSize = new System.Drawing.Size(494, 220);
			this.Controls.Add(this.lsv_Step);
			this.Controls.Add(this.lst_Info);
			this.Controls.Add(this.btn_Close);
			this.Controls.Add(this.stb_Info);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UpdateForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "系统更新";
			this.Load += new System.EventHandler(this.UpdateForm_Load);
			this.ResumeLayout(false);
		}
	}
}
