/*
 * Installs downloaded update files from the DownLoad folder under the start path by copying them
 * into the DB, Conf and Dll folders, overwriting any existing copies. Init must run first; until
 * then the root path is empty.
 */
using System;
using System.IO;

using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;

namespace com.obvolor.cusdeci.logical
{
	/// <summary>
	/// VersionManager 的摘要说明。
	/// </summary>
	public class VersionManager: IVersionManager
	{

		#region IVersionManager 成员

		IInitParameter	m_objPara;
		string			m_strRootPath = "";

		public VersionManager()
		{
		}

		private void Init()
		{
			m_strRootPath = m_objPara.StartPath+"DownLoad\\";
		}
		/// <summary>
		/// Only DBType.PARADB does anything. The first .mdb file that the directory lists is copied
		/// into DB and then deleted from DownLoad, so a second .mdb waits for the next call. The
		/// extension check is case-sensitive, so a file ending in ".MDB" is skipped.
		/// </summary>
		public void UpdateParaDB(int Type)
		{
			DirectoryInfo dir;
			switch(Type)
			{
				case (int)DBType.PARADB:
					dir= new DirectoryInfo(m_strRootPath);
					foreach(FileInfo fl in dir.GetFiles())
					{
						if(fl.Extension == ".mdb")
						{
							fl.CopyTo(m_objPara.StartPath+"DB\\"+fl.Name, true);
							fl.Delete();
							break;
						}
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Unlike UpdateParaDB, files stay in DownLoad after copying. UpdateDll below works the
		/// same way for .dll files.
		/// </summary>
		public void UpdateCfg()
		{
			DirectoryInfo dir= new DirectoryInfo(m_strRootPath);
			foreach(FileInfo fl in dir.GetFiles())
			{
				if(fl.Extension == ".CUSDECI")
				{
					fl.CopyTo(m_objPara.StartPath+"Conf/"+fl.Name, true);
				}
			}
		}

		public void UpdateDll()
		{
			DirectoryInfo dir= new DirectoryInfo(m_strRootPath);
			foreach(FileInfo fl in dir.GetFiles())
			{
				if(fl.Extension == ".dll")
				{
					fl.CopyTo(m_objPara.StartPath+"Dll/"+fl.Name, true);
				}
			}
		}
		#endregion

		#region ICUSDECIUnit 成员

		public void Init(IInitParameter Para)
		{
			m_objPara = Para;
			Init();
		}
		public string ID
		{
			get
			{
				return "VersionManager";
			}
		}

		public void CUSDECIInvoke(
			string RsverID,
			object[] Parameter,
			IAsyCallBack AsyCallBack
			)
		{
		}

		public object CUSDECIInvoke(
			string RsverID,
			object[] Parameter,
			bool LostFocus
			)
		{
			return null;
		}

		#endregion
	}
}
