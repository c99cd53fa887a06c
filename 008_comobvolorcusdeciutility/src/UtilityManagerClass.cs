/*
 * Gives callers one entry point to the utility services. After Init it holds one instance each of
 * the validation, local setting, data transfer, cryptography, key, import/export and communication
 * managers, and the Get methods return them through their interfaces. Before Init runs, every Get
 * method except GetLogHandler returns null. The log handler is not kept in a field; it is read
 * from LogFactory.logMain on each call.
 */
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.utility.validation;
using com.obvolor.cusdeci.utility.localSetting;
using com.obvolor.cusdeci.utility.DataTrans;
using com.obvolor.cusdeci.utility.DataCryptography;
using com.obvolor.cusdeci.utility.ImporExport;
using com.obvolor.cusdeci.utility.key;
using com.obvolor.cusdeci.common.log;

using log4net;
using	com.obvolor.cusdeci.utility.comunication;

namespace com.obvolor.cusdeci.utility
{
	public class UtilityManagerClass : IUtilityManager, ICUSDECIUnit
	{
		private IInitParameter m_objPara;
		private ValidRuleManagerClass m_ValidRuleManager ;
		private LocalSettingManagerClass m_LocalSettingManager;
		private DataTransManagerClass	m_DataTransManager;
		private DataCryptographyMgrClass m_DataCryptographyMgr;
		private KeyManagerClass m_KeyManager;
		private CommunicationManager	m_objCommunicationManager;
		private ImporExportManagerClass m_ImporExportManager;

		public	IValidationManager GetValidationManager()
		{
			return m_ValidRuleManager ;
		}
		public IlocalSettingManager GetLocalSettingManager()
		{
			return m_LocalSettingManager ;
		}
		public IDataTransManager GetDataTransManager()
		{
			return m_DataTransManager;
		}
		public log4net.ILog GetLogHandler()
		{
			// The as cast gives null instead of throwing when logMain is not an ILog.
			return LogFactory.logMain as log4net.ILog;
		}
		public IDataCryptographyMgr GetDataCrytographyManager()
		{
			return m_DataCryptographyMgr;
		}
		public IDataImportExportManager GetImportExportManager()
		{
			return m_ImporExportManager;
		}
		public IKeyManager GetKeyManager()
		{
			return m_KeyManager;
		}
		public ICommunicationManager GetCommunicationManager()
		{
			return m_objCommunicationManager;
		}
		#region ICUSDECIUnit 成员

		public string ID
		{
			get
			{
				return "UtilityManagerClass";
			}
		}

		/// <summary>
		/// The parameter is stored before the private Init runs, so every sub-manager receives this
		/// same object.
		/// </summary>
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

		/// <summary>
		/// Every manager is constructed before any is initialised, and the communication manager is
		/// initialised first. If one Init throws, the managers after it stay constructed but
		/// uninitialised, and the exception reaches the caller.
		/// </summary>
		private void Init()
		{
			m_ValidRuleManager = new ValidRuleManagerClass();
			m_LocalSettingManager = new LocalSettingManagerClass();
			m_DataTransManager = new DataTransManagerClass();
			m_DataCryptographyMgr = new DataCryptographyMgrClass();
			m_KeyManager = new KeyManagerClass();
			m_ImporExportManager = new ImporExportManagerClass();
			m_objCommunicationManager = new CommunicationManager();
			
			m_objCommunicationManager.Init (m_objPara);
			m_ValidRuleManager.Init(m_objPara);
			m_LocalSettingManager.Init(m_objPara);
			m_DataTransManager.Init(m_objPara);
			m_DataCryptographyMgr.Init(m_objPara);
			m_KeyManager.Init (m_objPara );
			m_ImporExportManager.Init(m_objPara);
		}
	}
}
