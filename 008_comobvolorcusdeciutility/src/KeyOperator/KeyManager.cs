/*
 * Loads key-processor plugins from the KeyPool folder under the start path, picks a default one
 * whose TestUsb reports a device, and forwards the key operations to it. Init must be called
 * first; it fills the pool and then reads or writes the DefaultAssemble entry in Conf\KeyConfig.
 * The chosen processor is cached in a field, and when absent GetDefaultProcessor selects one again
 * and saves its ID back to the config. Its own TestUsb just returns -1.
 */
using System;
using System.IO;
using System.Reflection;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.config;
using com.obvolor.cusdeci.common.datatype;

namespace com.obvolor.cusdeci.utility.key
{
	public class KeyManagerClass : IKeyManager, IKeyProcessor, ICUSDECIUnit
	{
		private IKeyProcessor m_DefaultProcessor;
		private CUSDECICollection m_arrProcessorPool;

		private IInitParameter m_objPara;
		private string m_strConfig = "KeyConfig";
		private string m_strDefaultProcessorID = "";

		public KeyManagerClass()
		{
		}
		private void Init()
		{
			// StartPath is joined without a separator, so it must already end with one.
			m_strConfig = m_objPara.StartPath+@"Conf\"+m_strConfig;
			m_arrProcessorPool = new CUSDECICollection();
			// The pool is filled before ReadConfig because the configured ID is looked up in it.
			FillPool();
			ReadConfig();
		}
		private void ReadConfig()
		{
			CConfig cfg = new CConfig(m_strConfig) ;
			cfg.Open();
			if (cfg.HaveProPerty("DefaultAssemble"))
			{
				m_strDefaultProcessorID = cfg.GetProperty("DefaultAssemble");
			}
			if (m_strDefaultProcessorID.Trim()!="")
			{
				m_DefaultProcessor = m_arrProcessorPool.GetICUSDECIUnitByID(m_strDefaultProcessorID) as IKeyProcessor;
				// A configured processor missing from the pool, or whose TestUsb returns 0, is
				// dropped without rewriting the config, so GetDefaultProcessor picks another
				// later.
				if (m_DefaultProcessor==null || m_DefaultProcessor.TestUsb()==0)
				{
					m_DefaultProcessor=null;
					m_strDefaultProcessorID="";
				}
			}
			else
			{
				if (m_arrProcessorPool.Count>0)
				{
					// With no configured ID, the first pooled processor with a nonzero TestUsb
					// becomes default and its ID is saved.
					m_DefaultProcessor = GetCorrectProcessor();
					if (m_DefaultProcessor!=null)
					{
						cfg.SetProperty("DefaultAssemble",m_DefaultProcessor.ID);
					}
				}
			}
			cfg.Close();
		}
		private void FillPool()
		{
			string path = @m_objPara.StartPath+"KeyPool\\";
			DirectoryInfo dInfo = new DirectoryInfo(path);
			if (dInfo.Exists)
			{
				IKeyProcessor IUnit ;
				// Each file is tried as an assembly; files that fail to load or expose no matching
				// type are skipped by the empty catch.
				foreach (FileInfo fInfo in dInfo.GetFiles())
				{
					try
					{
						IUnit = LoadIKeyProcessor(path+fInfo.Name) ;
						if (IUnit!=null)
						{
							m_arrProcessorPool.Add(IUnit);
						}
					}
					catch{}
				}
			}
			else
				dInfo.Create();
		}
		private IKeyProcessor LoadIKeyProcessor(string strPath)
		{
			//Mono：以 \ 拼接的路径载入后，DllImport 的库（Mw_eKey_Usr）不在其目录中查找
			Assembly assembly = Assembly.LoadFrom(strPath.Replace('\\', Path.DirectorySeparatorChar) );
			Type[] types=assembly.GetTypes();
			Type typeFound=null;
			bool haveFound=false;
			foreach (Type type in types)//类名遍历
			{
				foreach(Type type1 in type.GetInterfaces())//接口遍历
				{
					// Only the interface's simple name is compared, not its namespace or assembly.
					if(type1.Name==typeof(IKeyProcessor).Name)//继承了IKEY接口
					{
						typeFound=type;
						haveFound=true;
						break;
					}
				}
				if (haveFound)//找到该类型
				{
					break;
				}
			}

			// If no type matched, typeFound is null and this throws, which FillPool absorbs.
			IKeyProcessor rslt=assembly.CreateInstance(typeFound.FullName) as IKeyProcessor;
			return rslt;
		}
		/// <summary>
		/// 取得默认加密卡提取器
		/// </summary>
		/// <returns></returns>
		public IKeyProcessor GetDefaultProcessor()
		{
			if (m_DefaultProcessor==null)
			{
				m_DefaultProcessor = GetCorrectProcessor();
				if (m_DefaultProcessor==null)
				{
					return null;
				}
				m_strDefaultProcessorID = m_DefaultProcessor.ID;

				CConfig cfg = new CConfig(m_strConfig) ;
				cfg.Open();
				cfg.SetProperty("DefaultAssemble",m_DefaultProcessor.ID);
				cfg.Close();
			}
			return m_DefaultProcessor;
		}

		public IKeyProcessor GetProcessorByID(string ID)
		{
			return m_arrProcessorPool.GetICUSDECIUnitByID(ID) as IKeyProcessor;
		}
		private IKeyProcessor GetCorrectProcessor()
		{
			foreach(IKeyProcessor ikp in m_arrProcessorPool)
			{
				// Any nonzero result, including -1, counts as a device being present.
				if(ikp.TestUsb()!=0)
					return ikp;
			}

			return null;
		}

		#region ICUSDECIUnit 成员

		public string ID
		{
			get
			{
				return "Key.WatchData";
			}
		}

		public void Init(com.obvolor.cusdeci.common.interfacedefination.IInitParameter Para)
		{
			m_objPara = Para ;
			Init() ;
		}

		public object CUSDECIInvoke(string RsverID, object[] Parameter, bool LostFocus)
		{
			return null;
		}

		public void CUSDECIInvoke(string RsverID, object[] Parameter, com.obvolor.cusdeci.common.interfacedefination.IAsyCallBack AsyCallBack)
		{
		}

		#endregion

		#region IKeyProcessor 成员

		public UserInfo KeyReadUserInfo(string pReadPass)
		{
			// When no processor reports a device, GetDefaultProcessor returns null and each
			// forwarder here throws NullReferenceException.
			return GetDefaultProcessor().KeyReadUserInfo(pReadPass);
		}

		public void KeyChangeUsbPwd(string pcOldPwd, string pcNewPwd)
		{
			GetDefaultProcessor().KeyChangeUsbPwd(pcOldPwd,pcNewPwd);
		}

		public int KeyGetPassErrRetry()
		{
			return GetDefaultProcessor().KeyGetPassErrRetry();
		}

		public string KeyGetLastErr()
		{
			return GetDefaultProcessor().KeyGetLastErr();
		}

		public int TestUsb()
		{
			return -1;
		}

		#endregion
	}
}
