/*
 * Picks one validation processor from the assemblies in the ValidRule folder under the start path
 * and forwards rule lookups to it. Init reads the preferred processor ID and assembly file name
 * from Conf\ValueRule. FillPool then tries that assembly first; failing that, it takes the first
 * file in the folder that yields an IValidationManager and writes its ID and file name back to the
 * config, so the next start prefers it. GetRule and GetSpecialRule return null when no processor
 * was chosen or the lookup throws.
 */
using System;
using System.IO;
using System.Reflection;

using com.obvolor.cusdeci.common.interfacedefination;
using	com.obvolor.cusdeci.common.config;

namespace com.obvolor.cusdeci.utility.validation
{
	/// <summary>
	/// 校验规则管理器
	/// </summary>
	public class ValidRuleManagerClass:IValidationManager, ICUSDECIUnit
	{
		private IInitParameter m_objPara;
		private IValidationManager m_ProcessorMgr;

		private string m_strDefaultID="";
		private string m_strAssemble = "";
		public ValidRuleManagerClass()
		{
		}
		/// <summary>
		/// The public Init must set m_objPara first, because both steps read StartPath.
		/// </summary>
		private void Init()
		{
			ReadConfig();
			FillPool() ;
		}
		/// <summary>
		/// A missing key leaves the empty-string default in place, so FillPool skips the preferred
		/// assembly.
		/// </summary>
		private void ReadConfig()
		{
			CConfig cfg = new CConfig(m_objPara.StartPath+@"Conf\ValueRule") ;
			cfg.Open()	;
			if (cfg.HaveProPerty("DefaultAssemble"))
			{
				m_strDefaultID = cfg.GetProperty("DefaultAssemble") ;
			}
			if (cfg.HaveProPerty("Assemble"))
			{
				m_strAssemble = cfg.GetProperty("Assemble");
			}
			cfg.Close() ;
		}
		/// <summary>
		/// The preferred assembly is tried only when DefaultAssemble is not blank and the folder
		/// exists. A processor whose ID differs from DefaultAssemble is dropped and the folder scan
		/// runs instead.
		/// </summary>
		private void FillPool()
		{
			try
			{
				string path = @m_objPara.StartPath+"ValidRule" ;
				DirectoryInfo dInfo = new DirectoryInfo(path) ;
				//如果设置了默认的处理器
				if (m_strDefaultID.Trim()!="" && dInfo.Exists)
				{
					try
					{
						IValidationManager vProcessor = LoadProcessor (path+@"\"+m_strAssemble);
						if (vProcessor!=null)
						{
							if (vProcessor.ID == m_strDefaultID)
							{
								m_ProcessorMgr = vProcessor;
								m_ProcessorMgr.Init (m_objPara );
								CConfig cfg = new CConfig(m_objPara.StartPath+@"Conf\ValueRule") ;
								cfg.Open()	;
								cfg.SetProperty ("DefaultAssemble",vProcessor.ID);
								cfg.SetProperty ("Assemble",m_strAssemble);
								cfg.Close()	;
								m_ProcessorMgr.Init (m_objPara );
								return ;
							}
						}
					}
					catch
					{

					}
				}
				// This point is reached only when the preferred assembly was not accepted.
				if (m_ProcessorMgr!=null)
					return	;
				if (dInfo.Exists)
				{
					IValidationManager vProcessor ;
					CConfig cfg ;
					// GetFiles order decides the winner: if two files both hold processors, the
					// first one listed is saved as the new default. A file that fails to load or
					// throws is skipped, and the next file is tried.
					foreach (FileInfo fInfo in dInfo.GetFiles())
					{
						try
						{
							vProcessor = LoadProcessor (path+@"\"+fInfo.Name);
							if (vProcessor!=null)
							{
								m_ProcessorMgr =vProcessor ;
								cfg = new CConfig(m_objPara.StartPath+@"Conf\ValueRule") ;
								cfg.Open()	;
								cfg.SetProperty ("DefaultAssemble",vProcessor.ID);
								cfg.SetProperty ("Assemble",fInfo.Name);
								cfg.Close()	;
								m_ProcessorMgr.Init (m_objPara );
								return ;
							}
						}
						catch{}
					}
				}

			}
			catch
			{
				// With no processor set, GetRule and GetSpecialRule fall into their catch blocks
				// and return null.
				m_ProcessorMgr = null ;
			}
		}
		/// <summary>
		/// Interfaces are matched by simple name, not by type identity, so any interface named
		/// IValidationManager counts. The first type that implements one is created by name through
		/// its parameterless constructor, and the result is null when the object is not this
		/// IValidationManager.
		/// </summary>
		private	IValidationManager LoadProcessor (string strPath)
		{
			Assembly assembly = Assembly.LoadFrom(strPath ) ;
			Type[] types=assembly.GetTypes();
			Type typeFound=null;
			bool haveFound=false;
			foreach (Type type in types)//类名遍历
			{
				foreach(Type type1 in type.GetInterfaces())//接口遍历
				{
					if(type1.Name==typeof(IValidationManager).Name)//继承了IValidationManager接口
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

			IValidationManager rslt=assembly.CreateInstance(typeFound.FullName) as IValidationManager;
			return rslt;	
		}	
		#region IValidationManager 成员

		public IValidatingRule GetRule(string ID)
		{
			try
			{
				return m_ProcessorMgr.GetRule (ID);
			}
			catch
			{
				return null ;
			}
		}
		
		public ICheckSpecial GetSpecialRule(string ID)
		{
			try
			{
				return m_ProcessorMgr.GetSpecialRule(ID) ;
			}
			catch
			{
				return null ;
			}
		}

		#endregion

		#region ICUSDECIUnit 成员

		public string ID
		{
			get
			{
				return "ValidRuleManagerClass" ;
			}
		}

		public void Init(IInitParameter Para)
		{
			m_objPara = Para ;
			Init() ;
		}

		public object CUSDECIInvoke(string RsverID, object[] Parameter, bool LostFocus)
		{
			return null;
		}
		
		public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack)
		{
		}

		#endregion
	}
}
