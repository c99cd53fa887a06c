/*
 * Owns the business sub-managers. Init(IInitParameter) creates each one and passes it the same
 * parameter object, and the getters hand them out through their interface types. Every getter
 * returns null until Init has run.
 */
using com.obvolor.cusdeci.data;
using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.config;
using com.obvolor.cusdeci.common.interfacedefination;

using com.obvolor.cusdeci.logical.CustomDataManager;
using com.obvolor.cusdeci.ParameterManager;
using com.obvolor.cusdeci.logical.SetSystemParameter;
using com.obvolor.cusdeci.UserLimitManage;


namespace com.obvolor.cusdeci.logical
{
	/// <summary>
	/// LogicalManager 的摘要说明。
	/// </summary>
	public class LogicalManager: IBusinessManager
	{
		//业务子模块
		private CustomDataManager.CustomDataManager	m_CustomDataMgr;
		private VersionManager						m_VersionManager;
		private Parameter							m_objParameter;
		private FunctionManager						m_objFunctionManager;
		private SetSystemParameter.SystemParameter	m_objSystemParameter;
		private UserLimitManager					m_objUserLimitManager;
		private IInitParameter						m_objPara;
		private OdditionalManager					m_OdditionalMgr;
		private	QPDataTransformationManagerClass	m_QPDataTransformationManager;


		public LogicalManager()
		{
		}

		#region 由实现接口IBusinessManager派生得到的方法

		public ICustomDataManager GetCustomManager()
		{
			return m_CustomDataMgr;
		}

		public IVersionManager GetVersionManager()
		{
			return m_VersionManager;
		}

		/// <summary>
		/// The same CustomDataManager instance serves as both the custom-data manager and the
		/// backup manager, so state set through one interface is seen through the other.
		/// </summary>
		public IBackupManager GetBackupManager()
		{
			return m_CustomDataMgr;
		}

		public IOptionManager GetSystemOptionManager()
		{
			return m_objSystemParameter;
		}

		public IParameterManager GetParameterManager()
		{
			return m_objParameter;
		}

		public IUserRoleManager GetUserManager()
		{
			return m_objUserLimitManager;
		}

		public IBusinessFunctionManager GetFunctionAccessManager()
		{
			return m_objFunctionManager;
		}

		public IOdditionalManager GetOdditionalManager()
		{
			return m_OdditionalMgr;
		}

		public IQPDataTransformationManager GetQPDataTransformationManager()
		{
			return m_QPDataTransformationManager;
		}
		#endregion

		/// <summary>
		/// Sub-managers are created and initialised one at a time in this order. Any code that
		/// calls this object's getters while Init is running sees only the managers created above
		/// that point; the later ones are still null.
		/// </summary>
		private void Init()
		{
			m_VersionManager = new VersionManager();
			m_VersionManager.Init(m_objPara);

			m_objUserLimitManager = new UserLimitManager();
			m_objUserLimitManager.Init(m_objPara);

			m_objFunctionManager = new FunctionManager();
			m_objFunctionManager.Init(m_objPara);

			// The system parameter manager supplies the working, parameter, backup and company
			// connection strings and the product type that DataAccessManager.GetConnection reads,
			// so those connection kinds depend on it being in place.
			m_objSystemParameter = new com.obvolor.cusdeci.logical.SetSystemParameter.SystemParameter();
			m_objSystemParameter.Init(m_objPara);

			m_objParameter = new Parameter();
			m_objParameter.Init(m_objPara);

			m_CustomDataMgr = new CustomDataManager.CustomDataManager();
			m_CustomDataMgr.Init(m_objPara);


			m_OdditionalMgr = new OdditionalManager();
			m_OdditionalMgr.Init(m_objPara);

			m_QPDataTransformationManager = new QPDataTransformationManagerClass();
			m_QPDataTransformationManager.Init(m_objPara);
		}
		#region ICUSDECIUnit 成员

		/// <summary>
		/// Stores the parameters before the private Init so that each sub-manager receives them.
		/// Calling it again replaces every sub-manager with a new instance.
		/// </summary>
		public void Init(IInitParameter Para)
		{

			m_objPara = Para;
			Init();
		}

		public string ID
		{
			get
			{
				
				return "LogicalManager";
			}
		}

		public void CUSDECIInvoke(
			string RsverID,
			object[] Parameter,
			IAsyCallBack AsyCallBack
			)
		{
		}

		/// <summary>
		/// Neither invoke entry point does any work here; this overload returns null.
		/// </summary>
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
