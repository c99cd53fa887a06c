/*
 * Returns native icon handles for program files. Every successful call adds its Icon to a static
 * list that is never cleared.
 */
using System;
using System.Drawing;
using System.IO;

namespace com.obvolor.CALVORIX.MainFrame.View
{
	/// <summary>
	/// 取外挂程序文件的图标
	/// </summary>
	public class ExtIcon
	{
		private static readonly System.Collections.ArrayList icons = new System.Collections.ArrayList();  // 句柄随其 Icon 存活

		/// <summary>
		/// 返回程序文件关联图标的句柄，文件不存在或没有图标时返回 IntPtr.Zero
		/// </summary>
		public static IntPtr GetExtIcon(IntPtr hWnd, string fileName)
		{
			try
			{
				// A missing file, a null icon or any exception all give IntPtr.Zero, so callers
				// check for zero instead of catching exceptions.
				if (!File.Exists(fileName)) return IntPtr.Zero;
				Icon icon = Icon.ExtractAssociatedIcon(fileName);
				if (icon == null) return IntPtr.Zero;
				icons.Add(icon);
				return icon.Handle;
			}
			catch
			{
				return IntPtr.Zero;
			}
		}
	}
}
