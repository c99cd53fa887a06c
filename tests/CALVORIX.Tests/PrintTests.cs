using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.view;
using Xunit;

namespace CALVORIX.Tests
{
	/// <summary>The steps of the print tests (not in the test class, which the test host scans).</summary>
	internal static class Prints
	{
		/// <summary>clicks a print button and looks at the print preview that shows: the document's name and, of each
		/// page (rendered as the preview renders it, through a PreviewPrintController), the most dark runs along a row
		/// of the band from the given height to 5 mm below (the bars of a barcode, the strokes of a text)</summary>
		internal static string[] Preview(Desktop desktop, Action click, int fromMm)
		{
			string[] seen = null;
			desktop.OnShow<PrintPreviewDialog>(d =>
			{
				PrintDocument doc = d.Document;
				PreviewPrintController preview = new PreviewPrintController();
				PrintController was = doc.PrintController;
				doc.PrintController = preview;
				doc.Print();
				// The document's own controller is put back so the dialog keeps the controller it
				// was given.
				doc.PrintController = was;
				// The result is the document name followed by one run count per page. Callers find
				// the single page with Single(p => p != seen[0]), which fails unless there is
				// exactly one page.
				seen = new[] { doc.DocumentName }.Concat(preview.GetPreviewPageInfo().Select(p => Runs((Bitmap)p.Image, fromMm).ToString())).ToArray();
				d.Close();
			});
			click();
			return seen;
		}

		private static int Runs(Bitmap page, int fromMm)
		{
			int most = 0;
			float perMm = 96 / 25.4f;   // (Mono's preview page: the page's size in 1/100 inch as pixels, drawn at 96 dpi)
			// At 96 / 25.4 ≈ 3.78 px per mm, fromMm 15 scans rows 56 to 75 and fromMm 76 scans
			// rows 287 to 305.
			for (int y = (int)(fromMm * perMm); y < (fromMm + 5) * perMm; y++)
			{
				int runs = 0;
				bool dark = false;
				for (int x = 0; x < page.Width; x++)
				{
					// A pixel counts as dark below brightness 0.5. A run is counted at each
					// light-to-dark change, so a bar at x = 0 still counts once.
					bool d = page.GetPixel(x, y).GetBrightness() < 0.5;
					if (d && !dark) runs++;
					dark = d;
				}
				most = Math.Max(most, runs);
			}
			return most;
		}
	}

	/// <summary>Printing a declaration from the entry window (打印) and the notice of a receipt from 数据收发 (打印), through
	/// the CUPS printer that .ci/run sets up (Mono previews and prints only through a printer).</summary>
	public class PrintTests
	{
		[Fact]
		public void DeclarationIsPrintedWithItsBarcodeAndThePrintDateIsRecorded()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				CUSDECI cusdeci = Decl.Cusdeci(desktop);
				string[] seen = null;
				Decl.Open(desktop, cusdeci, "submnu_ImportDecl", f =>
				{
					Decl.Enter(f, Decl.PreEntry, Decl.Laptop, Decl.Router);
					Assert.Empty(Decl.Save(desktop, f));
					seen = Prints.Preview(desktop, () => Decl.Click(f, "button6"), 15);
				});
				Assert.Equal("打印海关进口货物报关单", seen[0]);
				// A barcode gives many runs in its band. A count of 20 to 60 means the bars were
				// drawn.
				Assert.InRange(int.Parse(seen.Single(p => p != seen[0])), 20, 60);   // one page, the bars of the barcode
				Assert.Equal(new[] { Decl.PreEntry + "|" + DateTime.Now.ToString("yyyy-MM-dd") }, Decl.Rows(cusdeci, "select pre_entry_id, print_date from Form_Head"));
			});
		}

		[Fact]
		public void NoticeOfARejectingReceiptIsPrinted()
		{
			Child.Run(this, delegate
			{
				Desktop desktop = new Desktop();
				IInitParameter para = Customs.Start(desktop, true, "2");
				Customs.PutReceipt(para, Path.Combine(Customs.Ftp, "rsv/wang/R" + Customs.Id + ".TXT"), "E", "退单：品名不符");
				string[] seen = null;
				Customs.Dispatch(para, desktop, f =>
				{
					Desktop.Control<Button>(f, "btn_Rsv").PerformClick();
					Desktop.Control<ListView>(f, "lvw_Data").Items[0].Checked = true;
					seen = Prints.Preview(desktop, () => Desktop.Control<Button>(f, "btn_Print").PerformClick(), 76);
				});
				Assert.Equal("不受理通知", seen[0]);
				Assert.InRange(int.Parse(seen.Single(p => p != seen[0])), 5, 40);   // one page, the receipt's note as the reason
			});
		}
	}
}
