/*
 * Puts an updated file in place by moving it onto the destination path. Update hands both paths to
 * CopyFile, which creates the destination's parent folder if needed. It then resets the attributes
 * of any existing file so a read-only one can be deleted, deletes it and moves the source there.
 * Afterwards the source no longer exists at its old path. Init keeps no state, and any failure
 * comes back as a CalvorixException with UpdateCopyFileError naming both paths.
 */
using System;
using System.IO;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.EPUpdate.Model;

namespace com.obvolor.CALVORIX.EPUpdate.BLL.Updater
{
	public class OverlapUpdater : IUpdater
	{
		public OverlapUpdater()
		{
		}

		#region IUpdater 成员

		public void Init(Unit unit)
		{
		
		}

		public void Update(string srcPath, string destPath)
		{
			CopyFile(srcPath, destPath);
		}
		#endregion

		private void CopyFile(string srcPath, string destPath)
		{
			try
			{
				//如果文件存在，则将文件设置为可写
				string path = destPath;
				// Drops everything from the last backslash on, so "D:\app\bin\a.dll" gives
				// "D:\app\bin". A path with no backslash makes Remove throw, and the catch below
				// wraps that error.
				string subPath = path.Remove(path.LastIndexOf('\\'),path.Length-path.LastIndexOf('\\'));           
            
				if(!Directory.Exists(subPath))
				{
					Directory.CreateDirectory(subPath);
				}
				if (File.Exists(destPath))
				{
					File.SetAttributes(destPath, FileAttributes.Normal);
					File.Delete(destPath);
				}
				File.Move(srcPath, destPath);
			}
			catch(Exception ex)
			{
				throw new CalvorixException(ErrorCode.UpdateCopyFileError, "系统更新覆盖文件出错：" + srcPath + " 到 " + destPath, LogFactory.logUpdate, ex);
			}
		}

		private void ShadowCopy()
		{
			// 创建一个新的应用程序域。
			AppDomainSetup info = new AppDomainSetup();
			info.ApplicationName = "MyApplication";

			// 制定当前域的证据为子域的证据
			System.Security.Policy.Evidence evidence = AppDomain.CurrentDomain.Evidence;

			// Create the new domain.
			AppDomain ad = AppDomain.CreateDomain("MyDomain", evidence, info);

			// 改变这个域的搜索路径
			// 将“Assemblies”和“MoreAssemblies”子目录添加到搜索路径。
			ad.AppendPrivatePath("Assemblies");
			ad.AppendPrivatePath("MoreAssemblies");

			Console.WriteLine("RelativeSearchPath: " + ad.RelativeSearchPath);

			// 改变主域的搜索路径
			AppDomain.CurrentDomain.AppendPrivatePath("Assemblies");
			AppDomain.CurrentDomain.AppendPrivatePath("MoreAssemblies");

			// 将影子复制的目的目录设置为“C:\Cache”
			ad.SetCachePath("C:\\Cache");

			// 将影子复制到新域的私有“Assemblies”目录中					
			ad.SetShadowCopyPath(ad.BaseDirectory + "Assemblies");

			// 启用影子复制。
			ad.SetShadowCopyFiles();

			// 装入程序集到子域ad
			ad.Load("Assembly1 text name, Version, Culture, PublicKeyToken");
			ad.Load("Assembly2 text name, Version, Culture, PublicKeyToken");

			// 清除路径，不加载
			ad.ClearShadowCopyPath();
			ad.Load("Assembly3 text name, Version, Culture, PublicKeyToken");

			// 卸载应用程序域
			AppDomain.Unload(ad);
		}
	}
}
