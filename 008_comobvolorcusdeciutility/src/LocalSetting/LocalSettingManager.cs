/*
 * Stores and reads string settings in one config file named LocalSetting, in a PlugIn\CUSDECI\Conf
 * folder beside the entry assembly; the static constructor fixes that path once per process.
 * Static GetString and SetString share one CConfig handler: each opens it, does its work and
 * closes it in finally. The instance methods GetValue and SetValue forward to them so the class
 * can be handed out through its interface.
 */
using System;
using System.Reflection;

using com.obvolor.cusdeci.common.interfacedefination ;
using com.obvolor.cusdeci.common.config;

namespace com.obvolor.cusdeci.utility.localSetting
{
	public class LocalSettingManagerClass:IlocalSettingManager, ICUSDECIUnit
	{
		static CConfig m_ConfigHandler ;
		static string m_strDir = "" ;
		static string m_strWorkDir = "";
		public static string WorkingDir
		{
			set
			{m_strWorkDir=value;}
		}
		static LocalSettingManagerClass()
		{
			string strDLLPath = Assembly.GetEntryAssembly().Location;

			//Mono：路径以 / 分隔
			int intPos = strDLLPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
			string strConfigDir = @"PlugIn\CUSDECI\Conf\" ;
			// When the path has no separator, the relative folder is used unchanged.
			if (intPos!=-1)
			{
				strConfigDir = strDLLPath.Substring(0,intPos) + @"\" +strConfigDir;
			}
			m_strDir = strConfigDir ;
			m_ConfigHandler = new CConfig(m_strDir+"LocalSetting");
		}
		/// <summary>
		/// Returns an empty string when the key is absent or any step throws; after a failure the
		/// handler is replaced with a new one, and the finally block then closes that new handler.
		/// </summary>
		public static string GetString(string Key)
		{
			try
			{
				m_ConfigHandler.Open();
				if (m_ConfigHandler.HaveProPerty(Key))
				{
					return m_ConfigHandler.GetProperty(Key) ;
				}
				else
				{
					return string.Empty;
				}
			}
			catch
			{
				m_ConfigHandler = new CConfig(m_strDir+"LocalSetting");
				return string.Empty;
			}
			finally
			{
				m_ConfigHandler.Close() ;
			}
		}
		/// <summary>
		/// Any failure is swallowed, so a caller such as SetValue cannot tell that the value was
		/// not saved.
		/// </summary>
		public static void SetString(string Key,string Value)
		{
			try
			{
				m_ConfigHandler.Open();
				m_ConfigHandler.SetProperty(Key,Value);
			}
			catch
			{
				m_ConfigHandler = new CConfig(m_strDir+"LocalSetting");
			}
			finally
			{
				m_ConfigHandler.Close() ;
			}
		}
		#region LocalSetting IInterface 成员
		public string GetValue(string Key)
		{
			return GetString(Key);
		}
		public bool SetValue(string Key,string Value)
		{
			SetString( Key, Value);
			return true;
		}
		#endregion
		#region ICUSDECIUnit 成员

		public void Init(IInitParameter Para)
		{
		}

		public string ID
		{
			get
			{
				return "LocalSettingManagerClass";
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
