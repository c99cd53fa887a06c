/*
 * Collects pluggable QP data transformation handlers by loading each file in the QPDataTran folder
 * under the start path as an assembly and pooling the handler found in each one. Init(Para) stores
 * the parameter object, then runs ReadConfig before FillPool, because FillPool needs the default
 * ID read from Conf\QPDataTran. When that ID is blank or matches no pooled handler, the first
 * pooled handler becomes the default and its ID is written back to the same config. GetHandler and
 * GetDefaultHandler only read what FillPool built.
 */
using System;
using System.IO;
using System.Reflection;

using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.config;
using com.obvolor.cusdeci.common.interfacedefination;

namespace com.obvolor.cusdeci.logical
{
	/// <summary>
	/// QPDataTransformationManagerClass 企普（QP）格式转换管理：从 QPDataTran 目录装入实现
	/// IQPDataTransformationHandler 的程序集，默认处理器的ID记在配置 Conf\QPDataTran 的 DefaultAssemble 项，
	/// 未配置时取装入的第一个并记下。
	/// </summary>
	public class QPDataTransformationManagerClass : IQPDataTransformationManager, ICUSDECIUnit
	{
		private IInitParameter m_objPara;
		private IQPDataTransformationHandler m_DefaultProcessor;
		private CUSDECICollection m_arrProcessorPool;
		private string m_strDefaultID = "";

		public QPDataTransformationManagerClass()
		{
		}

		private void Init()
		{
			m_arrProcessorPool = new CUSDECICollection();
			ReadConfig();
			FillPool();
		}

		private void ReadConfig()
		{
			CConfig cConfig = new CConfig(m_objPara.StartPath + "Conf\\QPDataTran");
			cConfig.Open();
			if (cConfig.HaveProPerty("DefaultAssemble"))
			{
				m_strDefaultID = cConfig.GetProperty("DefaultAssemble");
			}
			cConfig.Close();
		}

		private void FillPool()
		{
			string strDllPath = m_objPara.StartPath + "QPDataTran";
			DirectoryInfo objfolder = new DirectoryInfo(strDllPath);
			// A missing folder is created and loading stops there, leaving the pool empty and the
			// default handler null.
			if (!objfolder.Exists)
			{
				objfolder.Create();
				return;
			}
			foreach (FileInfo fInfo in objfolder.GetFiles())
			{
				// A file that fails to load or to initialise is skipped without a trace, so one
				// bad file does not stop the rest from loading.
				try
				{
					IQPDataTransformationHandler objHandler = LoadProcessor(strDllPath + "\\" + fInfo.Name);
					if (objHandler != null)
					{
						objHandler.Init(m_objPara);
						m_arrProcessorPool.AddICUSDECIUnit(objHandler);
					}
				}
				catch
				{
				}
			}

			if (m_strDefaultID.Trim() != "")
			{
				m_DefaultProcessor = m_arrProcessorPool.GetICUSDECIUnitByID(m_strDefaultID) as IQPDataTransformationHandler;
			}
			// Example: the config names an ID that no loaded handler reports. The lookup returns
			// null, the first pooled handler takes over, and DefaultAssemble is overwritten with
			// that handler's ID.
			if (m_DefaultProcessor == null && m_arrProcessorPool.Count > 0)
			{
				m_DefaultProcessor = m_arrProcessorPool[0] as IQPDataTransformationHandler;
				CConfig cConfig = new CConfig(m_objPara.StartPath + "Conf\\QPDataTran");
				cConfig.Open();
				cConfig.SetProperty("DefaultAssemble", m_DefaultProcessor.ID);
				cConfig.Close();
			}
		}

		private IQPDataTransformationHandler LoadProcessor(string strPath)
		{
			Assembly objAssembly = Assembly.LoadFrom(strPath);
			foreach (Type type in objAssembly.GetTypes())
			{
				foreach (Type t in type.GetInterfaces())
				{
					// The interface is matched by simple name rather than by type identity. Only
					// the first matching type in an assembly is instantiated, and the file's
					// remaining types are ignored.
					if (t.Name == typeof(IQPDataTransformationHandler).Name)
					{
						return objAssembly.CreateInstance(type.FullName) as IQPDataTransformationHandler;
					}
				}
			}
			return null;
		}

		#region IQPDataTransformationManager 成员

		public IQPDataTransformationHandler GetHandler(string ID)
		{
			return m_arrProcessorPool.GetICUSDECIUnitByID(ID) as IQPDataTransformationHandler;
		}

		public IQPDataTransformationHandler GetDefaultHandler()
		{
			return m_DefaultProcessor;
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
				return "QPDataTransformationManager";
			}
		}

		public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack)
		{
		}

		public object CUSDECIInvoke(string RsverID, object[] Parameter, bool LostFocus)
		{
			return null;
		}

		#endregion
	}
}
