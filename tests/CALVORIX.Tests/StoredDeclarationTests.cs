/*
 * Exercises the stored-declaration window through the Stored helpers. Stored.Start saves
 * declarations through the entry window and marks the first one closed. Stored.Open opens the
 * window, runs an action, returns the list text and closes the window again. Tests then compare
 * that list with direct queries of the working database (Decl.Rows) and of the backup database
 * (Stored.Backup). Every test body runs inside Child.Run.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.view;
using Xunit;

namespace CALVORIX.Tests
{
	/// <summary>The stored declarations in CUSDECI's 数据 → 数据管理 window (DataManageForm): queries of the working and
	/// backup databases, delete, restore, clear, back up and restore from the backup database.</summary>
	public class StoredDeclarationTests
	{
		/// <summary>
		/// A second declaration that Start leaves at status 1, so it is never backed up; like
		/// Decl.PreEntry it contains 2024101234567, so the part query finds both.
		/// </summary>
		private const string Other = "220120241012345679";

		[Fact]
		public void QueryListsTheWorkingTheBackupOrBothDatabases()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				CUSDECI cusdeci = Stored.Start(desktop, Decl.PreEntry, Other);
				// The first window session moves the closed declaration to the backup database, so
				// the second session finds one id in each database.
				Stored.Open(desktop, cusdeci, f => { Stored.Tick(f, Decl.PreEntry); Stored.Click(f, "btn_BackUp"); });
				string[][] shown = new string[3][];
				Stored.Open(desktop, cusdeci, f =>
				{
					// The same number part is queried in each of the three databases in turn,
					// within one window session.
					for (int i = 0; i < 3; i++) shown[i] = Stored.Query(f, i, "2024101234567");
				});
				// Working database: only Other remains, at status 1; backup: the closed one at 4;
				// all: both.
				Assert.Equal(new[] { Other + "|1|" }, shown[0]);
				Assert.Equal(new[] { Decl.PreEntry + "|4|" }, shown[1]);
				// Sorted so the comparison does not depend on the order in which the two databases
				// are listed.
				Assert.Equal(new[] { Decl.PreEntry + "|4|", Other + "|1|" }, shown[2].OrderBy(r => r));
			});
		}

		[Fact]
		public void DeleteMarksTheDeclarationDeleted()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				CUSDECI cusdeci = Stored.Start(desktop, Decl.PreEntry);
				string[] shown = Stored.Open(desktop, cusdeci, f => { Stored.Tick(f, Decl.PreEntry); Stored.Click(f, "btn_Delete"); });
				// The row stays in the list with the deleted mark in its third column, and
				// del_flag becomes 1.
				Assert.Equal(new[] { Decl.PreEntry + "|4|是" }, shown);
				Assert.Equal(new[] { Decl.PreEntry + "|1" }, Decl.Rows(cusdeci, "select pre_entry_id, del_flag from Form_Head"));
			});
		}

		[Fact]
		public void RestoreTakesBackADeletedDeclaration()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				CUSDECI cusdeci = Stored.Start(desktop, Decl.PreEntry);
				string[] shown = Stored.Open(desktop, cusdeci, f =>
				{
					Stored.Tick(f, Decl.PreEntry);
					Stored.Click(f, "btn_Delete");
					Stored.Tick(f, Decl.PreEntry);
					Stored.Click(f, "btn_Restore");
				});
				Assert.Equal(new[] { Decl.PreEntry + "|4|" }, shown);
				// Restore sets del_flag back to 0, and the list no longer shows the mark.
				Assert.Equal(new[] { Decl.PreEntry + "|0" }, Decl.Rows(cusdeci, "select pre_entry_id, del_flag from Form_Head"));
			});
		}

		[Fact]
		public void ClearRemovesTheDeclarationAndItsGoods()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				CUSDECI cusdeci = Stored.Start(desktop, Decl.PreEntry, Other);
				string[] shown = Stored.Open(desktop, cusdeci, f => { Stored.Tick(f, Decl.PreEntry); Stored.Click(f, "btn_Clear"); });
				Assert.Equal(new[] { Other + "|1|" }, shown);
				// The cross join of head and list yields this single row only if each table holds
				// nothing but Other's rows.
				Assert.Equal(new[] { Other + "|" + Other }, Decl.Rows(cusdeci, "select h.pre_entry_id, l.pre_entry_id from Form_Head h, Form_List l"));
			});
		}

		[Fact]
		public void BackUpMovesAClosedDeclarationToTheBackupDatabase()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				CUSDECI cusdeci = Stored.Start(desktop, Decl.PreEntry, Other);
				string[] shown = Stored.Open(desktop, cusdeci, f =>
				{
					Stored.Tick(f, Decl.PreEntry);
					// Ticked as well, but at status 1 it is left in the working database.
					Stored.Tick(f, Other);   // (not closed yet: stays)
					Stored.Click(f, "btn_BackUp");
				});
				Assert.Equal(new[] { Other + "|1|" }, shown);
				Assert.Equal(new[] { Other }, Decl.Rows(cusdeci, "select pre_entry_id from Form_Head"));
				Assert.Equal(new[] { Decl.PreEntry + "|4|0" }, Stored.Backup(cusdeci, "select pre_entry_id, is_status, del_flag from Form_Head"));
				// Goods names are kept in the backup database in a form that is read back through
				// the default cryptography processor's GetString.
				Assert.Equal(new[] { "笔记本电脑" }, Stored.Backup(cusdeci, "select g_name from Form_List").Select(cusdeci.SystemService.GetUtilityHandler().GetDataCrytographyManager().GetDefaultProcessor().GetString));
				Assert.Single(desktop.Messages);   // the IC card question of the login
			});
		}

		[Fact]
		public void RestoreFromTheBackupDatabaseMovesItBack()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				CUSDECI cusdeci = Stored.Start(desktop, Decl.PreEntry);
				string[] shown = Stored.Open(desktop, cusdeci, f =>
				{
					Stored.Tick(f, Decl.PreEntry);
					Stored.Click(f, "btn_BackUp");
					// Listing the backup database puts the backed-up row back in the list, so it
					// can be ticked again.
					Stored.Query(f, 1, "");
					Stored.Tick(f, Decl.PreEntry);
					Stored.Click(f, "btn_RestoreBackUp");
				});
				Assert.Empty(shown);   // (the backup database, listed again)
				Assert.Empty(Stored.Backup(cusdeci, "select * from Form_Head"));
				// Back in the working database with status and del_flag unchanged, its goods
				// included.
				Assert.Equal(new[] { Decl.PreEntry + "|4|0" }, Decl.Rows(cusdeci, "select pre_entry_id, is_status, del_flag from Form_Head"));
				Assert.Equal(new[] { "笔记本电脑" }, Decl.Goods(cusdeci, Decl.PreEntry));
				Assert.Single(desktop.Messages);   // the IC card question of the login
			});
		}
	}

	/// <summary>the 数据管理 window as a user drives it</summary>
	internal static class Stored
	{
		/// <summary>wang logged in; import declarations of one laptop saved in the entry window, the first one closed
		/// by customs (status 4, as a receipt sets it)</summary>
		internal static CUSDECI Start(Desktop desktop, params string[] ids)
		{
			CUSDECI cusdeci = Decl.Cusdeci(desktop);
			foreach (string id in ids)
				Decl.Open(desktop, cusdeci, "submnu_ImportDecl", f => { Decl.Enter(f, id, Decl.Laptop); Assert.Empty(Decl.Save(desktop, f)); });
			cusdeci.SystemService.GetBusinessHandler().GetCustomManager().ChangeCustomDataStatus(ids[0], "4");
			return cusdeci;
		}

		/// <summary>opens 数据 → 数据管理 and acts in it; what its list shows then (预录入编号|状态|已删除), and it is closed</summary>
		internal static string[] Open(Desktop desktop, CUSDECI cusdeci, Action<Form> act)
		{
			string[] shown = null;
			// Registered before the menu click that opens the window; shown stays null if the
			// window does not show.
			desktop.OnShow<DataManageForm>(f =>
			{
				act(f);
				shown = Rows(f);
				Desktop.Control<Button>(f, "btn_Close").PerformClick();
			});
			Desktop.Field<MenuItem>(cusdeci, "submnu_DataManage").PerformClick();
			return shown;
		}

		/// <summary>查询 of the database chosen (0 工作库, 1 备份库, 2 全部) by a part of the pre-entry number</summary>
		internal static string[] Query(Form f, int database, string preEntry)
		{
			Desktop.Control<ComboBox>(f, "cbo_DataBase").SelectedIndex = database;
			Desktop.Control<TextBox>(f, "txt_PreEntryID").Text = preEntry;
			Click(f, "btn_Query");
			return Rows(f);
		}

		internal static void Tick(Form f, string id)
		{
			// Single fails the test unless exactly one row has this id.
			Desktop.Control<ListView>(f, "lvw_Data").Items.Cast<ListViewItem>().Single(i => i.Text == id).Checked = true;
		}

		internal static void Click(Form f, string button)
		{
			Desktop.Control<Button>(f, button).PerformClick();
		}

		private static string[] Rows(Form f)
		{
			// Takes the id, then sub-items 2 and 3 (status and deleted mark), skipping sub-item 1.
			return Desktop.Control<ListView>(f, "lvw_Data").Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[2].Text + "|" + i.SubItems[3].Text).ToArray();
		}

		/// <summary>the rows of the backup database, each with its columns joined by '|'</summary>
		internal static string[] Backup(CUSDECI cusdeci, string sql)
		{
			// Reads the backup database directly over its own connection, without the window.
			OleDbConnection con = cusdeci.SystemService.GetDataAccessManager().GetConnection(ConnType.BackupDataBase);
			System.Data.DataSet ds = new System.Data.DataSet();
			new OleDbDataAdapter(sql, con).Fill(ds);
			// Each row's values are joined by '|', e.g. id|4|0 for select pre_entry_id, is_status,
			// del_flag.
			return ds.Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
		}
	}
}
