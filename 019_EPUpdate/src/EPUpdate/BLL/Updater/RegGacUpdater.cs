/*
 * Installs an assembly file into the global assembly cache by running gacutil.exe from the startup
 * folder through a hidden cmd.exe. Update passes only the source path to RegGac and ignores the
 * destination. RegGac first rejects an assembly whose public key token is null. It then feeds cmd
 * the gacutil /i command and turns a non-zero exit code into a CalvorixException carrying the
 * tool's output.
 */
using System;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.EPUpdate.Model;

namespace com.obvolor.CALVORIX.EPUpdate.BLL.Updater
{
	public class RegGacUpdater :IUpdater
	{
		public RegGacUpdater()
		{
			
		}

		#region IUpdater 成员

		public void Init(Unit unit)
		{
			
		}

		public void Update(string srcPath, string destPath)
		{
			RegGac(srcPath);
		}

		#endregion

		private void RegGac(string srcPath)
		{
			if (!IsStrongNamed(srcPath))
			{
				throw new CalvorixException(ErrorCode.UpdateRegGacFileError, "程序集未强命名", LogFactory.logUpdate);			
			}
			Process cmd = new Process();

			// 启动 cmd.exe。 
            cmd.StartInfo.FileName = "cmd.exe";

            cmd.StartInfo.UseShellExecute = false;

			// 开始重定向所有输入，输出和来自此过程的错误。 
            cmd.StartInfo.RedirectStandardError = true;
            cmd.StartInfo.RedirectStandardInput = true;
            cmd.StartInfo.RedirectStandardOutput = true;

			// 不显示窗口 
            cmd.StartInfo.CreateNoWindow = true;
            cmd.Start();
			if (!File.Exists(GlobalVariables.startupPath + "\\gacutil.exe"))
			{
				throw new CalvorixException(ErrorCode.UpdateRegGacFileError, "GAC注册工具－gacutil.exe文件在框架目录下不存在: " + GlobalVariables.startupPath + "\\gacutil.exe", LogFactory.logUpdate);	
			}
			cmd.StandardInput.WriteLine("\"" + GlobalVariables.startupPath + "\\gacutil\" /i \"" + srcPath + "\"");
			// Makes cmd exit with gacutil's error level, so ExitCode below shows whether the
			// install succeeded.
			cmd.StandardInput.WriteLine("exit %errorlevel%");
			string output = cmd.StandardOutput.ReadToEnd();
			string error = cmd.StandardError.ReadToEnd();
			cmd.WaitForExit();
			if (cmd.ExitCode != 0)
			{
				throw new CalvorixException(ErrorCode.UpdateRegGacFileError, "GAC注册失败: " + srcPath + " " + output + error, LogFactory.logUpdate);
			}
		}

		//判断程序集是否强命名，只简单判断是否存在Key
		private bool IsStrongNamed(string AssemblyFile)
		{
			try
			{
				Assembly a1=Assembly.LoadFrom(AssemblyFile);
				string[] names=a1.FullName.Split(new char[]{','}, 10);
				// For "PublicKeyToken=null", names[3] is " PublicKeyToken=null". Skipping the
				// leading space and the 15-character key leaves "null".
				return !(names[3].Substring(16).Equals("null"));
			}
			catch(Exception ex)
			{
				CalvorixException exception = new CalvorixException(ErrorCode.UpdateAssembleFileLoadError, ex.Message, LogFactory.logUpdate);
				exception.Log();
				return false;
			}
		}		
	}
}
