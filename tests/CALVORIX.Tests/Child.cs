using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace CALVORIX.Tests
{
	/// <summary>
	/// The program finds its files from the folder of the process's executable (Application.StartupPath),
	/// so each test runs again in a child process started from this folder: mono CALVORIX.Tests.exe Class.Method,
	/// with libiomap preloaded as the program is started. The test host only waits for it.
	/// </summary>
	public static class Child
	{
		private static bool inChild = false;

		public static void Run(object test, Action body, [CallerMemberName] string method = "")
		{
			if (inChild)
			{
				body();
				return;
			}
			// CodeBase gives the build folder the assembly was copied to, not the shadow copy the
			// test host may run it from, and the child must start where the program's files are.
			string exe = new Uri(typeof(Child).Assembly.CodeBase).LocalPath;   // not the shadow copy
			string folder = Path.GetDirectoryName(exe);
			// each test starts on the databases and plug-in settings as the build wrote them
			foreach (string db in Directory.GetFiles(folder, "*.mdb", SearchOption.AllDirectories))
			{
				// The first run keeps the file as the build wrote it in a .orig copy; every run
				// then starts from that copy, so one test's writes never reach the next.
				if (!File.Exists(db + ".orig")) File.Copy(db, db + ".orig");
				File.Copy(db + ".orig", db, true);
			}
			foreach (string conf in Directory.GetDirectories(Path.Combine(folder, "Plugin"), "Conf", SearchOption.AllDirectories))
			{
				// Conf folders are reset the same way: the first run keeps a .orig copy, and each
				// run deletes the folder and copies it back from there.
				if (!Directory.Exists(conf + ".orig")) Copy(conf, conf + ".orig");
				Directory.Delete(conf, true);
				Copy(conf + ".orig", conf);
			}
			// The argument is "Namespace.Class.Method", which Main splits at the last dot.
			ProcessStartInfo psi = new ProcessStartInfo("mono", "--debug \"" + exe + "\" " + test.GetType().FullName + "." + method);
			psi.WorkingDirectory = folder;
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			psi.RedirectStandardError = true;
			psi.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(folder, "libiomap.so");
			using (Process p = Process.Start(psi))
			{
				var err = p.StandardError.ReadToEndAsync();
				// Both pipes are read in the background; a child that filled an unread pipe would
				// block, and WaitForExit would then only end at the limit of 180000 ms (three
				// minutes).
				var output = p.StandardOutput.ReadToEndAsync();   // read while waiting, so that the time limit holds
				if (!p.WaitForExit(180000)) { p.Kill(); throw new TimeoutException(method + " did not end"); }
				// On failure the message is the child's output, where Main writes the test's
				// exception.
				Assert.True(p.ExitCode == 0, output.Result + err.Result);
			}
		}

		private static void Copy(string from, string to)
		{
			Directory.CreateDirectory(to);
			foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
		}

		[STAThread]
		public static int Main(string[] args)
		{
			if (args.Length == 0) return 0;   // started by the program's own restart after an update (the entry assembly)
			inChild = true;
			// as the program's start (CALVORIX/Program.cs) sets it
			com.obvolor.CALVORIX.CalvorixCommon.GlobalVariables.startupPath = Application.StartupPath;
			// a plug-in's assembly that a test names is the one the program loads from Plugin/<ID>/ (or Tool/)
			AppDomain.CurrentDomain.AssemblyResolve += delegate (object sender, ResolveEventArgs e)
			{
				string dll = new AssemblyName(e.Name).Name + ".dll";
				// Plug-in folders are searched before Tool, and the first folder holding the file
				// wins.
				foreach (string dir in Directory.GetDirectories(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugin")).Concat(new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Tool") }))
					if (File.Exists(Path.Combine(dir, dll))) return Assembly.LoadFrom(Path.Combine(dir, dll));
				// Null leaves the load failure to the runtime.
				return null;
			};
			string name = args[0];
			// For "CALVORIX.Tests.AccountTests.RegisteringAnAccountWritesItLocallyAndLogsIn" the
			// type is everything before the last dot.
			Type type = typeof(Child).Assembly.GetType(name.Substring(0, name.LastIndexOf('.')));
			int result = 0;
			// a failure in a message loop (as in what a test does in a dialog) ends the test, not in an error dialog
			Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e)
			{
				Console.WriteLine(e.Exception);
				Console.Out.Flush();
				// _exit ends the process at once, without flushing the output, hence the flush
				// before it.
				_exit(1);
			};
			try
			{
				// Reflection wraps a failed assertion in TargetInvocationException; its inner
				// exception is the test's own.
				type.GetMethod(name.Substring(name.LastIndexOf('.') + 1)).Invoke(Activator.CreateInstance(type), null);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException);
				result = 1;
			}
			// end here: the forms left open are not finalized on other threads (Mono's WinForms does not take that)
			Console.Out.Flush();
			_exit(result);
			// _exit does not return; the method only needs a return to end.
			return result;
		}

		[DllImport("libc")]
		private static extern void _exit(int status);
	}
}
