/*
 * Top-level controller that builds the utility, data-access and business managers from one
 * parameter object. It also exposes the current user's name, password and info as settable
 * properties. Init does its work only once per instance.
 */
using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;

using com.obvolor.cusdeci.utility;
using com.obvolor.cusdeci.data;



namespace com.obvolor.cusdeci.logical
{
	/// <summary>
	/// SysControler 的摘要说明。
	/// </summary>
	public class SysControler:ISysControlHanlder
	{
		private UtilityManagerClass		m_UtilityManager;
		private LogicalManager			m_BusinessManager;
		private DataAccessManager		m_DataAgent = null;
		private IInitParameter			m_objPara;
		private UserInfo				m_objUser;

		/// <summary>
		/// Set on the first Init call and never cleared, so every later call returns without
		/// rebuilding anything.
		/// </summary>
		private bool	m_bEnter = false;
		private string		m_strCurrentUser		= "defaultuser";
		private string		m_strCurrentUserPwd		= "PASSWORD_PLACEHOLDER";

		public SysControler()
		{
		}


		#region ISysControlHanlder 成员

		public IUtilityManager GetUtilityHandler()
		{
			return m_UtilityManager;
		}

		public IBusinessManager GetBusinessHandler()
		{
			return m_BusinessManager;
		}

		public IDataAccessAgent GetDataAccessManager()
		{
			return m_DataAgent;
		}


		public string CurrentUser
		{
			get { return m_strCurrentUser; }
			set { m_strCurrentUser = value;	}
		}
		public string CurrentUserPwd
		{
			get { return m_strCurrentUserPwd; }
			set { m_strCurrentUserPwd = value; }
		}

		public UserInfo CurrentUserInfo
		{
			get { return m_objUser; }
			set { m_objUser = value; }
		}
		#endregion

		/// <summary>
		/// Data access is initialised before business logic, so while LogicalManager's sub-managers
		/// start up, GetDataAccessManager already returns an initialised DataAccessManager. Before
		/// Init, all three getters return null.
		/// </summary>
		private void Init()
		{
			m_UtilityManager = new UtilityManagerClass();
			m_UtilityManager.Init(m_objPara);

			m_DataAgent = new DataAccessManager();
			m_DataAgent.Init(m_objPara);

			

			m_BusinessManager = new LogicalManager();
			m_BusinessManager.Init(m_objPara);
		}

		#region ICUSDECIUnit 成员

		public void Init(IInitParameter Para)
		{

			if(m_bEnter)
				return;
			// Set before the build starts, so a call that re-enters Init while the managers are
			// initialising also returns at once.
			m_bEnter = true;
			m_objPara = Para;
			Init();

		}

		public string ID
		{
			get
			{
				
				return "SysControler";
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
