/*
 * Runs each Jobs method once, in a fixed order, and prints its result under a title. The working
 * folder is the first argument, or else a data folder beside the program, which is created if
 * missing.
 */
using System;
using System.IO;

namespace LibraryExample
{
	/// <summary>
	/// 示例程序：CommonTool 与 BellaLio 中程序没有调用的功能，各在自己造的输入上运行一遍并打印结果。
	/// 用法：mono LibraryExample.exe [工作文件夹]（缺省为程序旁的 data 文件夹，输入文件写在那里）。
	/// </summary>
	public class Program
	{
		/// <summary>
		/// The jobs create Windows Forms controls, which expect a single-threaded apartment.
		/// </summary>
		[STAThread]
		public static void Main(string[] args)
		{
			string dir = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
			Directory.CreateDirectory(dir);
			Print("ValidationCenter（规则校验，XML 设置）", Jobs.Validation(dir));
			Print("EPTextBox（输入框校验）", Jobs.TextBox());
			Print("EPDataGrid（按内容定列宽）", Jobs.DataGrid());
			Print("AppDataAssembleDeassembleContext（XSL 拼装与拆分）", Jobs.AssembleDeassemble(dir));
			Print("AppSendRsvContext（经本地文件夹通信器收发）", Jobs.SendRsv(dir));
			Print("ParaBase 与 CConfig（参数文件）", Jobs.Config(dir));
			Print("BellaLio Xml Dao（XmlStream/XmlDom）", Jobs.XmlDao(dir));
			Print("BellaLio SqlCriteria（条件子句）", Jobs.Criteria());
		}

		private static void Print(string title, string result)
		{
			Console.WriteLine("== " + title);
			Console.WriteLine(result);
		}
	}
}
