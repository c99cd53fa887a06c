/*
 * Builds a pool of business-function plugins from the files in the FunctionPool folder under the
 * start path, and merges what each plugin's Excute returns into one list. Init(IInitParameter)
 * must run first, because it stores the parameters that FillPool and GetUserRoleRight read.
 */
using System;
using System.Collections;
using System.Reflection;
using System.IO;

using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.config;

namespace com.obvolor.cusdeci.logical
{
	/// <summary>
	/// FunctionManager 的摘要说明。
	/// </summary>
	public class FunctionManager:IBusinessFunctionManager
	{
		IBusinessFunctionProcessor m_DefaultProcessor;
		CUSDECICollection	   m_arrProcessorPool;
		IInitParameter		   m_objPara;
		string				   m_strConfig = "FunctionConfig";

		public FunctionManager()
		{
		}

		private void Init()
		{
			m_arrProcessorPool = new CUSDECICollection();

			FillPool();
			ReadConfig();
		}

		private void ReadConfig()
		{
		}
	
		private void FillPool()
		{
			// Every file is tried whatever its extension. A file that fails to load, or holds no
			// matching type, throws, and the catch skips it, so the pool may end up empty.
			string strDllDir = m_objPara.StartPath+"FunctionPool\\";
			DirectoryInfo dir = new DirectoryInfo(strDllDir);
			if(dir.Exists)
			{
				foreach(FileInfo fl in dir.GetFiles())
				{
					try
					{
						IBusinessFunctionProcessor obj = LoadProcessor(strDllDir+fl.Name);
						if(obj != null)
						{
							m_arrProcessorPool.Add(obj);
						}
					}
					catch
					{
						continue;
					}
				}
			}
		}

		private IBusinessFunctionProcessor LoadProcessor(string strPath)
		{
			Assembly assembly = Assembly.LoadFrom(strPath);
			System.Type[] types = assembly.GetTypes();
			System.Type type = null;
			bool bFind = false;
			foreach(Type t in types)
			{
				foreach(Type tInter in t.GetInterfaces())
				{
					// Interfaces are matched by simple name only, and the first type that matches
					// is used. The as-cast below yields null when that instance does not implement
					// the host's own interface type, and FillPool then leaves it out.
					if(tInter.Name == typeof(IBusinessFunctionProcessor).Name)
					{
						type = t;
						bFind = true;
						break;
					}
				}

				if(bFind)
				{
					break;
				}
			}

			// When nothing matched, type is still null and this line throws, which FillPool treats
			// as a file to skip.
			IBusinessFunctionProcessor obj = assembly.CreateInstance(type.FullName) as IBusinessFunctionProcessor;
			return obj;
		}

		#region IBusinessFunctionManager 成员

		public ArrayList Excute()
		{
			ArrayList arr = new ArrayList();
			ArrayList arrCur = null;
			// Results are appended in pool order: plugin A returning [1,2] and plugin B returning
			// [3] give [1,2,3].
			foreach(IBusinessFunctionProcessor pro in this.m_arrProcessorPool)
			{
				arrCur = new ArrayList();
				arrCur = pro.Excute();
				foreach(object o in arrCur)
				{
					arr.Add(o);
				}
			}

			return arr;
		}

		public FunctionData GetUserRoleRight(string UserName)
		{
			// The user manager is looked up through the system service on every call and is not
			// stored here.
			return m_objPara.SystemService.GetBusinessHandler().GetUserManager().GetUserRoleRight(UserName);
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
				return "DataAccessManager";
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
