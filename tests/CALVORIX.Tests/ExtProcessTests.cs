/*
 * Tests the user's external programs: adding, modifying, deleting and hiding a parameter through
 * ExtProcessForm and its add and modify dialogs. Each change is followed into the [ExtProcess]
 * table and onto the main window's 外挂系统 side bar. A test registers OnShow acts for the dialogs
 * first, then clicks the console button. Acts are matched by form type, so the ExtProcessForm act
 * can press btn_Add or btn_Modify and the act registered for the dialog that opens answers it.
 * OpenExtProcessForm returns only after the dialog closes, so the values captured in the acts are
 * asserted after it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.obvolor.CALVORIX.EPExtProcess.BLL;
using com.obvolor.CALVORIX.MainFrame.View;
using Outlookbar;
using Xunit;

namespace CALVORIX.Tests
{
	/// <summary>The user's external programs: the console's "外挂程序设置" dialog and the "外挂系统" side-bar buttons.</summary>
	public class ExtProcessTests
	{
		/// <summary>the console's "外挂程序设置" button; returns when the dialog is closed</summary>
		private static void OpenExtProcessForm(MainFrameForm main)
		{
			// Single requires exactly one console among the MDI children.
			MainConsole console = main.MdiChildren.OfType<MainConsole>().Single();
			// The button panel is a field, and its buttons are found by text.
			Desktop.Field<FlowLayoutPanel>(console, "pnl_Func").Controls.Cast<Button>().Single(b => b.Text == "外挂程序设置").PerformClick();
		}

		private static void Click(Form f, string button)
		{
			Desktop.Control<Button>(f, button).PerformClick();
		}

		private static void Fill(Form f, string name, string path, string param)
		{
			Desktop.Control<TextBox>(f, "txt_ExtProcessName").Text = name;
			Desktop.Control<TextBox>(f, "txt_ExtProcessStart").Text = path;
			Desktop.Control<TextBox>(f, "txt_ExtProcessParam").Text = param;
		}

		private static string[] Listed(ExtProcessForm f)
		{
			// Name, start command and parameter, as the dialog shows them.
			return f.lsv_ExtProcess.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + "|" + i.SubItems[1].Text + "|" + i.SubItems[2].Text).ToArray();
		}

		private static void Select(ExtProcessForm f, int index)
		{
			f.lsv_ExtProcess.Items[index].Focused = true;
			f.lsv_ExtProcess.Items[index].Selected = true;
		}

		/// <summary>the rows of [ExtProcess]: UserId|Name|PathName|Parameter|IsConceal</summary>
		private static List<string> Rows()
		{
			List<string> rows = new List<string>();
			using (OleDbConnection con = BellaLio.DAL.AccessHelper.GetConnection())
			{
				con.Open();
				using (OleDbDataReader r = new OleDbCommand("select UserId, Name, PathName, Parameter, IsConceal from [ExtProcess]", con).ExecuteReader())
					while (r.Read()) rows.Add(r[0] + "|" + r[1] + "|" + r[2] + "|" + r[3] + "|" + r[4]);
			}
			return rows;
		}

		private static OutlookBarButton[] SideBar(MainFrameForm main)
		{
			// The category is a field of the main form, not a control.
			return Desktop.Field<OutlookBarCategory>(main, "olb_cat_ExtProcess").Buttons.Cast<OutlookBarButton>().ToArray();
		}

		[Fact]
		public void AddedProgramIsListedStoredAndOnTheSideBar()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				MainFrameForm main = MainWindowTests.OpenMainFrame(desktop);
				string[] listed = null;
				desktop.OnShow<ExtProcessAddForm>(f => { Fill(f, "脚本", "/bin/sh", "-c true"); Click(f, "btn_OK"); });
				desktop.OnShow<ExtProcessForm>(f => { Click(f, "btn_Add"); listed = Listed(f); Click(f, "btn_Cancel"); });
				OpenExtProcessForm(main);
				Assert.Equal(new[] { "脚本|/bin/sh|-c true" }, listed);
				// The row carries the logged-in user's id, and IsConceal 0 for a plain parameter.
				Assert.Equal(new[] { "zhang|脚本|/bin/sh|-c true|0" }, Rows());
				OutlookBarButton button = SideBar(main).Single();
				Assert.Equal("脚本", button.Text);
				Assert.NotEqual(0, button.ImageIndex);   // the program file's icon (ExtIcon)
				Assert.Empty(desktop.Messages);
			});
		}

		[Fact]
		public void ModifiedProgramIsListedStoredAndOnTheSideBar()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				// Stored before login, so the side bar has the button from the start.
				new ExtProcessMgr().InsertExtProcess("脚本", "/bin/sh", "-c true", "zhang", 0);
				MainFrameForm main = MainWindowTests.OpenMainFrame(desktop);
				string[] listed = null;
				desktop.OnShow<ExtProcessModifyForm>(f => { Fill(f, "新脚本", "/bin/bash", "-c false"); Click(f, "btn_OK"); });
				desktop.OnShow<ExtProcessForm>(f => { Select(f, 0); Click(f, "btn_Modify"); listed = Listed(f); Click(f, "btn_Cancel"); });
				OpenExtProcessForm(main);
				Assert.Equal(new[] { "新脚本|/bin/bash|-c false" }, listed);
				Assert.Equal(new[] { "zhang|新脚本|/bin/bash|-c false|0" }, Rows());
				Assert.Equal("新脚本", SideBar(main).Single().Text);
			});
		}

		[Fact]
		public void DeletedProgramLeavesTheListTableAndSideBar()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				new ExtProcessMgr().InsertExtProcess("脚本", "/bin/sh", "-c true", "zhang", 0);
				MainFrameForm main = MainWindowTests.OpenMainFrame(desktop);
				Assert.Single(SideBar(main));   // registered at login
				string[] listed = null;
				desktop.OnShow<ExtProcessForm>(f => { Select(f, 0); Click(f, "btn_Delete"); listed = Listed(f); Click(f, "btn_Cancel"); });
				OpenExtProcessForm(main);
				// The delete asks for confirmation; Desktop's default OK answer turns into Yes in
				// a Yes/No box.
				Assert.Equal(new[] { "确定删除所选定的外挂设置？" }, desktop.Messages);
				Assert.Empty(listed);
				Assert.Empty(Rows());
				Assert.Empty(SideBar(main));
			});
		}

		[Fact]
		public void HiddenParameterShowsAsStarsAndIsStored()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				MainFrameForm main = MainWindowTests.OpenMainFrame(desktop);
				string[] listed = null;
				// btn_Conseal marks the parameter to be hidden before OK.
				desktop.OnShow<ExtProcessAddForm>(f => { Fill(f, "网银", "/bin/sh", "pw123"); Click(f, "btn_Conseal"); Click(f, "btn_OK"); });
				desktop.OnShow<ExtProcessForm>(f => { Click(f, "btn_Add"); listed = Listed(f); Click(f, "btn_Cancel"); });
				OpenExtProcessForm(main);
				Assert.Equal(new[] { "网银|/bin/sh|*****" }, listed);
				// The parameter is stored as typed, with IsConceal 1; only the list masks it.
				Assert.Equal(new[] { "zhang|网银|/bin/sh|pw123|1" }, Rows());
				desktop.OnShow<ExtProcessForm>(f => { listed = Listed(f); Click(f, "btn_Cancel"); });
				OpenExtProcessForm(main);   // as the dialog loads it again
				Assert.Equal(new[] { "网银|/bin/sh|*****" }, listed);
			});
		}

		[Fact]
		public void SideBarButtonStartsTheProgram()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				string script = Path.GetFullPath("ext.sh"), output = Path.GetFullPath("ext.out");
				File.WriteAllText(script, "echo \"$@\" > " + output + "\n");
				// Removes any earlier output, so that Until waits for this run's file.
				File.Delete(output);
				new ExtProcessMgr().InsertExtProcess("脚本", "/bin/sh", script + " 你好 a", "zhang", 0);
				MainFrameForm main = MainWindowTests.OpenMainFrame(desktop);
				OutlookBar bar = Desktop.Control<OutlookBar>(main, "outlookBar_SubSys");
				// Invokes the bar's protected click handler by reflection, as a user's click
				// would.
				typeof(OutlookBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(bar, new object[] { new OutlookBarButtonClickEventArgs(SideBar(main).Single()) });
				// echo prints its arguments joined by spaces and ends with a newline; Until throws
				// after 30 seconds.
				desktop.Until(() => File.Exists(output) && File.ReadAllText(output) == "你好 a\n");
				Assert.Empty(desktop.Messages);
			});
		}

		[Fact]
		public void EmptyNameIsRefusedWithTheFormsMessage()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				MainFrameForm main = MainWindowTests.OpenMainFrame(desktop);
				string[] listed = null;
				// With an empty name, OK only shows the message, so Cancel is pressed to close the
				// add form.
				desktop.OnShow<ExtProcessAddForm>(f => { Fill(f, "", "/bin/sh", ""); Click(f, "btn_OK"); Click(f, "btn_Cancel"); });
				desktop.OnShow<ExtProcessForm>(f => { Click(f, "btn_Add"); listed = Listed(f); Click(f, "btn_Cancel"); });
				OpenExtProcessForm(main);
				Assert.Equal(new[] { "请输入的显示名称和启动命令！" }, desktop.Messages);
				Assert.Empty(listed);
				Assert.Empty(Rows());
				Assert.Empty(SideBar(main));
			});
		}
	}
}
