/*
 * Hosts customs declaration entry as an MDI plugin window that the portal loads. The host calls
 * Initialize, which stores its handler, derives the plugin and LocalSetting paths and creates
 * SysControler. SysControler and the forms then read the shared state back through the
 * IInitParameter properties, because this instance passes itself as their parameter. SubLogin sets
 * the current user that the status panel, role checks and timer key read. Each menu handler opens
 * a modal form, some only after reloading role rights and checking a FunctionData flag. The print
 * methods load a declaration as XML, choose a document class by its import/export flag or by the
 * receipt channel, and hand it to PrintBill.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

using com.obvolor.CALVORIX;
using com.obvolor.CALVORIX.PlugInterface;
using com.obvolor.CALVORIX.PluginBase;
using com.obvolor.CALVORIX.CommonTool.SingleOnline;
using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.logical;
using com.obvolor.cusdeci.view.utility.print;
using com.obvolor.eportca;
using com.obvolor.eportca.interfacedefination;

namespace com.obvolor.cusdeci.view
{
	/// <summary>
	/// CUSDECI 报关单录入插件的入口：统一门户中的 MDI 插件窗体（产品号 CUSDECI）。
	/// 作为各界面与业务模块的初始化参数（IInitParameter）：初始化时创建报关单证的服务 SysControler，
	/// SubLogin 显示本插件的登录窗口，菜单打开本插件的各界面。
	/// </summary>
	public class CUSDECI : MDIPluginBase, IInitParameter
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem mnu_System;
		private System.Windows.Forms.MenuItem submnu_UserAdmin;
		private System.Windows.Forms.MenuItem submnu_UserReg;
		private System.Windows.Forms.MenuItem submnu_UsbKeyReg;
		private System.Windows.Forms.MenuItem submnu_RegOpt;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem submnu_Exit;
		private System.Windows.Forms.MenuItem mnu_Data;
		private System.Windows.Forms.MenuItem submnu_SelfImportQP;
		private System.Windows.Forms.MenuItem submnu_ProxyImportQP;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem submnu_CompanyAdd;
		private System.Windows.Forms.MenuItem submnu_DispatchData;
		private System.Windows.Forms.MenuItem submnu_DataManage;
		private System.Windows.Forms.MenuItem submnu_CompanyDB;
		private System.Windows.Forms.MenuItem submnu_ParaTranslate;
		private System.Windows.Forms.MenuItem submnu_ManualDownload;
		private System.Windows.Forms.MenuItem mnu_Declare;
		private System.Windows.Forms.MenuItem submnu_ImportDecl;
		private System.Windows.Forms.MenuItem submnu_ExportDecl;
		private System.Windows.Forms.MenuItem submnu_InList;
		private System.Windows.Forms.MenuItem submnu_OutList;
		private System.Windows.Forms.Timer m_SysTimer;

		#region 初始化参数的成员变量
		private IMainHandler m_objCALVORIXService = null;
		private ISysControlHanlder m_objSystemService = null;
		/// <summary>
		/// Both objects are created together with the form, not in Initialize, so EPSO and
		/// EPortCAService are non-null even before the host initializes the plugin.
		/// </summary>
		private IEPortCA m_objEPortCA = new EPortCA();
		private EPSingleOnline m_objEPSO = new EPSingleOnline();
		/// <summary>
		/// Empty until Initialize runs. LocalSettingString is then built from it by plain string
		/// concatenation.
		/// </summary>
		private string m_strStartPath = "";
		private string m_strCompNo = "";
		private string m_strICCode = "";
		private string m_strICCardPassWord = "";
		private string m_strLocalSettingString = "";
		private string m_strAccessableUserList = "";
		private string m_strDeclNo = "";
		/// <summary>
		/// Set only by OpenNewList. After the first entry form has opened it keeps the last type
		/// used, because nothing in this class clears it.
		/// </summary>
		private string m_strDType = "";
		private ArrayList m_arrCustomsList = new ArrayList();
		private CheckTime m_objCheckTime = new CheckTime();
		/// <summary>
		/// 是否已经登录过（再次登录为重新登录）
		/// </summary>
		private bool m_bLogined = false;
		#endregion

		public CUSDECI()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// Besides the designer-built items, the manual-download item is created with the
		/// text-and-handler constructor and appended with Add. It therefore lands at the end of the
		/// Data menu, after the parameter conversion item, without an explicit Index.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.mnu_System = new System.Windows.Forms.MenuItem();
			this.submnu_UserAdmin = new System.Windows.Forms.MenuItem();
			this.submnu_UserReg = new System.Windows.Forms.MenuItem();
			this.submnu_UsbKeyReg = new System.Windows.Forms.MenuItem();
			this.submnu_RegOpt = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.submnu_Exit = new System.Windows.Forms.MenuItem();
			this.mnu_Data = new System.Windows.Forms.MenuItem();
			this.submnu_SelfImportQP = new System.Windows.Forms.MenuItem();
			this.submnu_ProxyImportQP = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.submnu_CompanyAdd = new System.Windows.Forms.MenuItem();
			this.submnu_DispatchData = new System.Windows.Forms.MenuItem();
			this.submnu_DataManage = new System.Windows.Forms.MenuItem();
			this.submnu_CompanyDB = new System.Windows.Forms.MenuItem();
			this.submnu_ParaTranslate = new System.Windows.Forms.MenuItem();
			this.mnu_Declare = new System.Windows.Forms.MenuItem();
			this.submnu_ImportDecl = new System.Windows.Forms.MenuItem();
			this.submnu_ExportDecl = new System.Windows.Forms.MenuItem();
			this.submnu_InList = new System.Windows.Forms.MenuItem();
			this.submnu_OutList = new System.Windows.Forms.MenuItem();
			this.m_SysTimer = new System.Windows.Forms.Timer(this.components);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.mnu_System,
			this.mnu_Data,
			this.mnu_Declare});
			// 
			// mnu_System
			// 
			this.mnu_System.Index = 0;
			this.mnu_System.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.submnu_UserAdmin,
			this.submnu_UserReg,
			this.submnu_UsbKeyReg,
			this.submnu_RegOpt,
			this.menuItem1,
			this.submnu_Exit});
			this.mnu_System.Text = "系统(&S)";
			// 
			// submnu_UserAdmin
			// 
			this.submnu_UserAdmin.Index = 0;
			this.submnu_UserAdmin.Text = "用户权限管理...";
			this.submnu_UserAdmin.Click += new System.EventHandler(this.submnu_UserAdmin_Click);
			// 
			// submnu_UserReg
			// 
			this.submnu_UserReg.Index = 1;
			this.submnu_UserReg.Text = "用户注册...";
			this.submnu_UserReg.Click += new System.EventHandler(this.submnu_UserReg_Click);
			// 
			// submnu_UsbKeyReg
			// 
			this.submnu_UsbKeyReg.Index = 2;
			this.submnu_UsbKeyReg.Text = "UsbKey帐号注册...";
			this.submnu_UsbKeyReg.Click += new System.EventHandler(this.submnu_UsbKeyReg_Click);
			// 
			// submnu_RegOpt
			// 
			this.submnu_RegOpt.Index = 3;
			this.submnu_RegOpt.Text = "注册参数...";
			this.submnu_RegOpt.Click += new System.EventHandler(this.submnu_RegOpt_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 4;
			this.menuItem1.Text = "-";
			// 
			// submnu_Exit
			// 
			this.submnu_Exit.Index = 5;
			this.submnu_Exit.Text = "关闭报关单录入";
			this.submnu_Exit.Click += new System.EventHandler(this.submnu_Exit_Click);
			// 
			// mnu_Data
			// 
			this.mnu_Data.Index = 1;
			this.mnu_Data.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.submnu_SelfImportQP,
			this.submnu_ProxyImportQP,
			this.menuItem2,
			this.submnu_CompanyAdd,
			this.submnu_DispatchData,
			this.submnu_DataManage,
			this.submnu_CompanyDB,
			this.submnu_ParaTranslate});
			this.mnu_Data.Text = "数据(&D)";
			// 
			// submnu_SelfImportQP
			// 
			this.submnu_SelfImportQP.Index = 0;
			this.submnu_SelfImportQP.Text = "自理报关数据导入...";
			this.submnu_SelfImportQP.Click += new System.EventHandler(this.submnu_SelfImportQP_Click);
			// 
			// submnu_ProxyImportQP
			// 
			this.submnu_ProxyImportQP.Index = 1;
			this.submnu_ProxyImportQP.Text = "报关单简表下载...";
			this.submnu_ProxyImportQP.Click += new System.EventHandler(this.submnu_ProxyImportQP_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 2;
			this.menuItem2.Text = "-";
			// 
			// submnu_CompanyAdd
			// 
			this.submnu_CompanyAdd.Index = 3;
			this.submnu_CompanyAdd.Text = "添加公司库...";
			this.submnu_CompanyAdd.Click += new System.EventHandler(this.submnu_CompanyAdd_Click);
			// 
			// submnu_DispatchData
			// 
			this.submnu_DispatchData.Index = 4;
			this.submnu_DispatchData.Text = "数据收发...";
			this.submnu_DispatchData.Click += new System.EventHandler(this.submnu_DispatchData_Click);
			// submnu_DataManage：查询、删除、恢复、清除、备份与还原报关单（DataManageForm）
			this.submnu_DataManage.Index = 5;
			this.submnu_DataManage.Text = "数据管理...";
			this.submnu_DataManage.Click += new System.EventHandler(this.submnu_DataManage_Click);
			this.submnu_CompanyDB.Index = 6;
			this.submnu_CompanyDB.Text = "公司库维护...";
			this.submnu_CompanyDB.Click += new System.EventHandler(this.submnu_CompanyDB_Click);
			this.submnu_ParaTranslate.Index = 7;
			this.submnu_ParaTranslate.Text = "参数库转换...";
			this.submnu_ParaTranslate.Click += new System.EventHandler(this.submnu_ParaTranslate_Click);
			// submnu_ManualDownload：手册下载（DownloadManualForm）
			this.submnu_ManualDownload = new System.Windows.Forms.MenuItem("手册下载...", new System.EventHandler(this.submnu_ManualDownload_Click));
			this.mnu_Data.MenuItems.Add(this.submnu_ManualDownload);
			// mnu_Declare：录入报关单、备案清单（NewListForm）
			// 
			this.mnu_Declare.Index = 2;
			this.mnu_Declare.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.submnu_ImportDecl,
			this.submnu_ExportDecl,
			this.submnu_InList,
			this.submnu_OutList});
			this.mnu_Declare.Text = "报关单(&B)";
			this.submnu_ImportDecl.Index = 0;
			this.submnu_ImportDecl.Text = "进口报关单...";
			this.submnu_ImportDecl.Click += new System.EventHandler(this.submnu_ImportDecl_Click);
			this.submnu_ExportDecl.Index = 1;
			this.submnu_ExportDecl.Text = "出口报关单...";
			this.submnu_ExportDecl.Click += new System.EventHandler(this.submnu_ExportDecl_Click);
			this.submnu_InList.Index = 2;
			this.submnu_InList.Text = "进境备案清单...";
			this.submnu_InList.Click += new System.EventHandler(this.submnu_InList_Click);
			this.submnu_OutList.Index = 3;
			this.submnu_OutList.Text = "出境备案清单...";
			this.submnu_OutList.Click += new System.EventHandler(this.submnu_OutList_Click);
			// 
			// m_SysTimer
			// 
			this.m_SysTimer.Interval = 60000;
			this.m_SysTimer.Tick += new System.EventHandler(this.m_SysTimer_Tick);
			// 
			// CUSDECI
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(792, 473);
			this.Menu = this.mainMenu1;
			this.Name = "CUSDECI";
			this.Text = "报关单录入";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
		}
		#endregion

		#region 插件接口（IPlugin）
		/// <summary>
		/// 插件的产品信息：产品号 CUSDECI，各单元（UnitList）及其版本
		/// </summary>
		public override ProductInfo GetVersions()
		{
			ProductInfo objInfo = new ProductInfo();
			objInfo.ID = "CUSDECI";
			objInfo.Name = "报关单录入";
			objInfo.Ver = Assembly.GetExecutingAssembly().GetName().Version.ToString();

			ArrayList arrUnits = new ArrayList();
			string strDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			// The new instance is not kept. The loop reads the static UnitList.Name entries, each
			// of which maps a unit name either to a dll path relative to this assembly's folder
			// (strDir) or to a version string.
			new UnitList();
			foreach (DictionaryEntry objUnit in UnitList.Name)
			{
				string strFile = objUnit.Value.ToString();
				UnitInfo unInfo = new UnitInfo();
				unInfo.Name = objUnit.Key.ToString();
				// The .dll test ignores case. For a non-dll value, an empty string drops the unit
				// from the result altogether.
				if (!strFile.ToLower().EndsWith(".dll"))
				{
					//参数库等：值即版本号
					if (strFile.Length == 0)
					{
						continue;
					}
					unInfo.Ver = strFile;
				}
				else
				{
					//Mono：子目录（如 ValidRule\）以本机的分隔符拼接
					FileInfo fi = new FileInfo(Path.Combine(strDir, strFile.Replace('\\', Path.DirectorySeparatorChar)));
					// A dll that is missing on disk is skipped and not reported, so the returned
					// UnitList can hold fewer entries than UnitList.Name.
					if (!fi.Exists)
					{
						continue;
					}
					// The version is read from the assembly manifest by GetAssemblyName without
					// loading the assembly. LUPDate is the file's last write time in the current
					// culture's short date format.
					unInfo.Ver = AssemblyName.GetAssemblyName(fi.FullName).Version.ToString();
					unInfo.LUPDate = fi.LastWriteTime.ToShortDateString();
				}
				arrUnits.Add(unInfo);
			}
			objInfo.UnitList = arrUnits;
			return objInfo;
		}

		public override PluginInfo GetPluginInfo()
		{
			PluginInfo objInfo = new PluginInfo();
			objInfo.Name = "报关单录入";
			objInfo.TypeName = PluginBaseType.ToString();
			return objInfo;
		}

		/// <summary>
		/// 保存混合体接口，初始化插件目录和报关单证的服务
		/// </summary>
		public override void Initialize(IMainHandler imhandler)
		{
			// StartPath comes from the host for this plugin's ID. Conf\LocalSetting is appended
			// directly, which relies on StartPath ending with a backslash.
			m_objCALVORIXService = imhandler;
			m_strStartPath = imhandler.GetCALVORIXUserInfo().GetPlugInSysPath(ID);
			m_strLocalSettingString = m_strStartPath + @"Conf\LocalSetting";

			// StartPath and LocalSettingString are assigned before these two calls, so they are
			// already in place when SysControler.Init and utility.Init receive this instance.
			// Every later use of m_objSystemService in this class needs Initialize to have run.
			m_objSystemService = new SysControler();
			m_objSystemService.Init(this);
			utility.utility.Init(this);
		}

		/// <summary>
		/// 子系统登录：给定的是本插件的用户时以之登录（同登录窗口的“登录”），
		/// 不是本插件的用户（如门户帐号）或登录不成功时显示本插件的登录窗口
		/// </summary>
		/// <returns>登录成功为 1，取消为 0</returns>
		public override int SubLogin(string logName, string Password)
		{
			using (LoginForm objLogin = new LoginForm())
			{
				objLogin.Init(this);
				objLogin.Relog = m_bLogined;
				// The short-circuit order matters. Login is tried only when the name exists in the
				// local userinfo table, and the dialog appears only when that silent login did not
				// succeed. For example, a portal account that is not in userinfo skips Login and
				// goes straight to the dialog. Only a dialog closed with a result other than OK
				// returns 0.
				if (!(CheckIsLocalUser(logName) && objLogin.Login(logName, Password)) && objLogin.ShowDialog() != DialogResult.OK)
				{
					return 0;
				}
			}
			// This is set only after a successful login. As a result the next SubLogin passes
			// Relog as true, and GetStatusControl starts showing the user.
			m_bLogined = true;
			//登录用户的角色权限（FunctionData），各界面据此判断功能是否可用
			m_objSystemService.GetBusinessHandler().GetFunctionAccessManager().GetUserRoleRight(m_objSystemService.CurrentUser);
			return 1;
		}

		/// <summary>
		/// 状态栏显示当前报关用户
		/// </summary>
		public override StatusBarPanel GetStatusControl()
		{
			// Before any login the panel comes back with empty text, so this method never reads
			// CurrentUser while nobody is logged in.
			StatusBarPanel objPanel = new StatusBarPanel();
			if (m_bLogined)
			{
				objPanel.Text = "报关用户: " + m_objSystemService.CurrentUser;
			}
			return objPanel;
		}
		#endregion

		#region 初始化参数属性（IInitParameter）
		public string compNo
		{
			get { return m_strCompNo; }
			set { m_strCompNo = value; }
		}

		public string ICCode
		{
			get { return m_strICCode; }
			set { m_strICCode = value; }
		}

		public string ICCardPassWord
		{
			get { return m_strICCardPassWord; }
			set { m_strICCardPassWord = value; }
		}

		public ISysControlHanlder SystemService
		{
			get { return m_objSystemService; }
			set { m_objSystemService = value; }
		}

		public string LocalSettingString
		{
			get { return m_strLocalSettingString; }
			set { m_strLocalSettingString = value; }
		}

		public string AccessableUserList
		{
			get { return m_strAccessableUserList; }
			set { m_strAccessableUserList = value; }
		}

		/// <summary>
		/// 插件目录，以 \ 结尾
		/// </summary>
		public string StartPath
		{
			get { return m_strStartPath; }
			set { m_strStartPath = value; }
		}

		/// <summary>
		/// Read-only and assigned only in Initialize, so it stays null until the host has called
		/// Initialize.
		/// </summary>
		public IMainHandler CALVORIXService
		{
			get { return m_objCALVORIXService; }
		}

		/// <summary>
		/// Exposes the designer-created timer, with its 60000 ms interval, so other code can start
		/// or stop it. Its Tick handler stays in this class.
		/// </summary>
		public System.Windows.Forms.Timer SysTimer
		{
			get { return m_SysTimer; }
		}

		public EPSingleOnline EPSO
		{
			get { return m_objEPSO; }
		}

		public IEPortCA EPortCAService
		{
			get { return m_objEPortCA; }
		}

		public string DeclNo
		{
			get { return m_strDeclNo; }
			set { m_strDeclNo = value; }
		}

		public ArrayList CustomsList
		{
			get { return m_arrCustomsList; }
			set { m_arrCustomsList = value; }
		}

		/// <summary>
		/// 正在录入的单证类型（如“进口-报关单”），NewListForm 以此取本地缺省设置与进出口标志
		/// </summary>
		public string DType
		{
			get { return m_strDType; }
		}

		public CheckTime GetCt
		{
			get { return m_objCheckTime; }
			set { m_objCheckTime = value; }
		}
		#endregion

		#region 初始化参数方法（IInitParameter）
		/// <summary>
		/// 是否本机用户：工作库用户表（userinfo）中有该用户
		/// </summary>
		public bool CheckIsLocalUser(string UserName)
		{
			// Any exception is swallowed and the method answers false. This covers a missing
			// userinfo table or User_Name column, and a system service that has not yet been
			// created.
			try
			{
				DataSet ds = m_objSystemService.GetBusinessHandler().GetUserManager().GetUserManage().GetAllUserInfo();
				foreach (DataRow objRow in ds.Tables["userinfo"].Rows)
				{
					// The comparison is exact and case-sensitive, with no trimming, and the first
					// matching row ends the search.
					if (objRow["User_Name"].ToString() == UserName)
					{
						return true;
					}
				}
			}
			catch
			{
			}
			return false;
		}

		//按编号显示预录、回执及批量打印没有实现：ShowCustomdataDetail、ShowCustomdataResult、PrintCusDatas、PrintCusResults 不做任何事
		public void ShowCustomdataDetail(string strID)
		{
		}

		public void ShowCustomdataResult(string strID, string Channel, string Date)
		{
		}

		/// <summary>
		/// 打印报关单（NewListForm 的“打印”）：按进出口标志打印出口报关单（ApplyBill）、进口报关单（ImportApplyBill）
		/// 或出境、进境备案清单（Frontier），并记下打印日期
		/// </summary>
		/// <param name="strID">预录入编号</param>
		public void PrintCustomData(string strID)
		{
			try
			{
				XmlDocument objXml = new XmlDocument();
				// The declaration XML is fetched by pre-entry ID. utility.GetFlag turns its
				// TableHead/ie_flag into a type name, and the switch below picks the document
				// class by that name.
				objXml.LoadXml(m_objSystemService.GetBusinessHandler().GetCustomManager().GetCustomDataByPrentryID(strID));
				string strType = utility.utility.GetFlag(objXml.DocumentElement.SelectSingleNode("TableHead/ie_flag").InnerText);
				DocumentBase objDoc;
				switch (strType)
				{
					case "出口报关单":
						ApplyBill objApply = new ApplyBill(objXml, false);
						objApply.init(this);
						objDoc = objApply;
						break;
					case "进口报关单":
						ImportApplyBill objImport = new ImportApplyBill(objXml, false);
						objImport.init(this);
						objDoc = objImport;
						break;
					case "出境备案清单":
					case "进境备案清单":
						// One Frontier class serves both record lists. The third argument is true
						// only for 进境备案清单.
						Frontier objFrontier = new Frontier(objXml, false, strType == "进境备案清单");
						objFrontier.init(this);
						objDoc = objFrontier;
						break;
					// Any other type name returns silently: nothing is printed and no print date
					// is recorded.
					default:
						return;
				}
				objDoc.IfPrintAll = true;
				PrintBill(objDoc);
				// PrintBill handles printer errors itself. The date is therefore recorded, as
				// yyyy-MM-dd, whenever a document class was chosen and PrintBill returned, whether
				// or not a page was actually printed.
				m_objSystemService.GetBusinessHandler().GetCustomManager().PrintCustom(strID, DateTime.Now.ToString("yyyy-MM-dd"));
			}
			catch (com.obvolor.cusdeci.common.log.CusdeciException Ex)
			{
				// Only CusdeciException is caught here. Errors such as a missing XML node or
				// malformed XML reach the caller unhandled.
				MessageBox.Show("打印时发生错误: " + Ex.Message);
				Ex.Log();
			}
		}

		public void PrintCusDatas(string[] strIDs)
		{
		}

		/// <summary>
		/// 打印回执的通知书：退单（E、N、Y、Z、T）为不受理通知（NoAccept），入库（A、D、H、L、M、B）为进、出口审结通知书
		/// （CIQImportHear、CIQExportHear），结关（W、C、I、F、G、R）为进、出口查验/放行通知书（CIQImportPass、CIQExportPass）
		/// </summary>
		/// <param name="strID">预录入编号</param>
		/// <param name="Channel">回执通道</param>
		/// <param name="Date">回执时间</param>
		public void PrintCustomResult(string strID, string Channel, string Date)
		{
			try
			{
				ICustomDataManager objManager = m_objSystemService.GetBusinessHandler().GetCustomManager();
				XmlDocument objXml = new XmlDocument();
				objXml.LoadXml(objManager.GetCustomDataByPrentryID(strID));
				XmlNode objHead = objXml.DocumentElement.SelectSingleNode("TableHead");
				// The import side is decided by the type name starting with 进, so both 进口报关单 and
				// 进境备案清单 count as import.
				bool bImport = utility.utility.GetFlag(objHead.SelectSingleNode("ie_flag").InnerText).StartsWith("进");
				DataRow objResult = null;
				// Rows are matched on both Channel and Notice_Date, compared as strings. The loop
				// does not stop at the first match, so if several rows match, the last one is
				// printed.
				foreach (DataRow objRow in objManager.QueryWorkingResult(strID).Tables["Customs_Result"].Rows)
				{
					if (objRow["Channel"].ToString() == Channel && objRow["Notice_Date"].ToString() == Date)
					{
						objResult = objRow;
					}
				}
				if (objResult == null)
				{
					// With no matching receipt row the method returns without printing and without
					// any message.
					return;
				}
				DocumentBase objDoc;
				switch (Channel)
				{
					case "E":
					case "N":
					case "Y":
					case "Z":
					case "T":
						NoAccept objNoAccept = new NoAccept(NoticeXml(objHead, objResult, true));
						objNoAccept.init(this);
						objDoc = objNoAccept;
						break;
					case "A":
					case "D":
					case "H":
					case "L":
					case "M":
					case "B":
						if (bImport)
						{
							CIQImportHear objImportHear = new CIQImportHear(NoticeXml(objHead, objResult, false));
							objImportHear.init(this);
							objDoc = objImportHear;
						}
						else
						{
							CIQExportHear objExportHear = new CIQExportHear(NoticeXml(objHead, objResult, false));
							objExportHear.init(this);
							objDoc = objExportHear;
						}
						break;
					case "W":
					case "C":
					case "I":
					case "F":
					case "G":
					case "R":
						if (bImport)
						{
							// The pass notices take the full declaration XML rather than the
							// NoticeXml built from the receipt row. For these channels the row
							// only confirms that the receipt exists and selects the class.
							CIQImportPass objImportPass = new CIQImportPass(objXml);
							objImportPass.init(this);
							objDoc = objImportPass;
						}
						else
						{
							CIQExportPass objExportPass = new CIQExportPass(objXml);
							objExportPass.init(this);
							objDoc = objExportPass;
						}
						break;
					default:
						// A channel letter not listed above returns without printing.
						return;
				}
				PrintBill(objDoc);
			}
			catch (com.obvolor.cusdeci.common.log.CusdeciException Ex)
			{
				MessageBox.Show("打印时发生错误: " + Ex.Message);
				Ex.Log();
			}
		}

		/// <summary>
		/// 通知书的数据：申报单位、预录入编号、申报日期（Dyear…）、通知日期（Nyear…）、海关（预录入编号的关区）及回执备注；
		/// 不受理通知的数据在 TableHead 下，审结通知书的在根下
		/// </summary>
		private XmlDocument NoticeXml(XmlNode Head, DataRow Result, bool InTableHead)
		{
			XmlDocument objXml = new XmlDocument();
			XmlNode objNode = objXml.AppendChild(objXml.CreateElement("Notice"));
			if (InTableHead)
			{
				objNode = objNode.AppendChild(objXml.CreateElement("TableHead"));
			}
			string strID = Head.SelectSingleNode("pre_entry_id").InnerText;
			// PadRight(8) keeps the three Substring calls below in range. For example, a
			// 6-character value gives a 4-character year, a 2-character month and a day of two
			// spaces instead of throwing.
			string strDDate = Result["D_Date"].ToString().PadRight(8);
			string strNDate = Result["Notice_Date"].ToString().PadRight(8);
			string strCustoms = "";
			// The customs name is looked up by the first four characters of the pre-entry ID, or
			// by the whole ID if it is shorter. With no match, customs and cusverify stay empty.
			DataSet ds = m_objSystemService.GetBusinessHandler().GetParameterManager().Query("SELECT CUSTOMS_NA FROM CUSTOMS WHERE CUSTOMS_CO = '" + strID.Substring(0, Math.Min(4, strID.Length)).Replace("'", "''") + "'");
			if (ds.Tables[0].Rows.Count > 0)
			{
				strCustoms = ds.Tables[0].Rows[0][0].ToString();
			}
			// The array alternates element name and text, so the loop below steps by 2 and needs
			// an even length. Each pair becomes one child element, in this order.
			string[] arrFields = { "company", Head.SelectSingleNode("agent_name").InnerText, "pre_entry_id", strID,
				"Dyear", strDDate.Substring(0, 4), "Dmonth", strDDate.Substring(4, 2), "Dday", strDDate.Substring(6, 2),
				"Nyear", strNDate.Substring(0, 4), "Nmonth", strNDate.Substring(4, 2), "Nday", strNDate.Substring(6, 2),
				"customs", strCustoms, "cusverify", strCustoms, "explain", Result["Note"].ToString() };
			for (int i = 0; i < arrFields.Length; i += 2)
			{
				objNode.AppendChild(objXml.CreateElement(arrFields[i])).InnerText = arrFields[i + 1];
			}
			return objXml;
		}

		/// <summary>
		/// 打印单据：系统参数 PrintPreview（默认）为打印预览，否则打印到默认打印机；
		/// 在白纸上打印，连同单据的背景（表格、栏目名称及条形码）
		/// </summary>
		private void PrintBill(DocumentBase Doc)
		{
			Doc.PrintBackGround = true;
			try
			{
				// The preview option is read from the system options on every call, so a change
				// takes effect on the next print without restarting.
				if (m_objSystemService.GetBusinessHandler().GetSystemOptionManager().PrintPreview)
				{
					using (PrintPreviewDialog objDialog = new PrintPreviewDialog())
					{
						objDialog.Text = "打印预览";
						objDialog.Document = Doc;
						objDialog.ShowDialog(this);
					}
				}
				else
				{
					Doc.Print();
				}
			}
			catch (System.Drawing.Printing.InvalidPrinterException Ex)
			{
				MessageBox.Show("打印时发生错误: " + Ex.Message);
			}
		}

		public void PrintCusResults(string[] strIDs)
		{
		}

		/// <summary>
		/// 关闭报关单录入主窗体
		/// </summary>
		public void CloseMain(string ID)
		{
			this.Close();
		}
		#endregion

		#region 菜单
		private void submnu_UserAdmin_Click(object sender, System.EventArgs e)
		{
			// Role rights are reloaded for the current user before each check, so FunctionData
			// reflects changes made since login. The company and manual-download menus use the
			// same reload-then-check pattern with their own flag.
			m_objSystemService.GetBusinessHandler().GetFunctionAccessManager().GetUserRoleRight(m_objSystemService.CurrentUser);
			if (!FunctionData.UserLimitManage)
			{
				MessageBox.Show("无此权限！");
				return;
			}
			using (UserAdmiForm objForm = new UserAdmiForm())
			{
				objForm.Init(this);
				objForm.ShowDialog(this);
			}
		}

		private void submnu_UserReg_Click(object sender, System.EventArgs e)
		{
			using (UserRegForm objForm = new UserRegForm())
			{
				objForm.Init(this);
				objForm.ShowDialog(this);
			}
		}

		/// <summary>
		/// 读取 UsbKey 中的用户，为其注册帐号
		/// </summary>
		private void submnu_UsbKeyReg_Click(object sender, System.EventArgs e)
		{
			// The key form is disposed before registration opens, so only its UserInfo result is
			// carried over. Cancelling the key form opens nothing.
			UserInfo objUser = null;
			using (UsbKeyForm objKeyForm = new UsbKeyForm())
			{
				objKeyForm.Init(this);
				if (objKeyForm.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				objUser = objKeyForm.UserInfo;
			}
			using (UserRegEx objForm = new UserRegEx())
			{
				objForm.Init(this, objUser);
				objForm.ShowDialog(this);
			}
		}

		private void submnu_RegOpt_Click(object sender, System.EventArgs e)
		{
			using (RegOptForm objForm = new RegOptForm())
			{
				objForm.Init(this);
				objForm.ShowDialog(this);
			}
		}

		private void submnu_Exit_Click(object sender, System.EventArgs e)
		{
			CloseMain(ID);
		}

		private void submnu_SelfImportQP_Click(object sender, System.EventArgs e)
		{
			using (SelfImportQPForm objForm = new SelfImportQPForm())
			{
				objForm.Init(this);
				objForm.ShowDialog(this);
			}
		}

		private void submnu_ProxyImportQP_Click(object sender, System.EventArgs e)
		{
			using (ProxyImportQPForm objForm = new ProxyImportQPForm())
			{
				objForm.Init(this);
				objForm.ShowDialog(this);
			}
		}

		/// <summary>
		/// 添加公司库：确定后写入公司库
		/// </summary>
		private void submnu_CompanyAdd_Click(object sender, System.EventArgs e)
		{
			m_objSystemService.GetBusinessHandler().GetFunctionAccessManager().GetUserRoleRight(m_objSystemService.CurrentUser);
			if (!FunctionData.CompanyMain)
			{
				MessageBox.Show("无此权限！");
				return;
			}
			// The form only collects the code, full name and tax number. The write happens here,
			// and only after OK, and a failure is shown as a message.
			using (CompyDBAddForm objForm = new CompyDBAddForm(this))
			{
				if (objForm.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				try
				{
					m_objSystemService.GetBusinessHandler().GetParameterManager().AddCompany(objForm.Trade_Co, objForm.Full_Co, objForm.Taxy_Rg_No);
				}
				catch (Exception ex)
				{
					MessageBox.Show("公司库添加出错" + ex.Message);
				}
			}
		}

		/// <summary>
		/// 公司库维护：企业列表，添加、修改、删除、修改税号
		/// </summary>
		private void submnu_CompanyDB_Click(object sender, System.EventArgs e)
		{
			m_objSystemService.GetBusinessHandler().GetFunctionAccessManager().GetUserRoleRight(m_objSystemService.CurrentUser);
			if (!FunctionData.CompanyMain)
			{
				MessageBox.Show("无此权限！");
				return;
			}
			using (CompyDBForm objForm = new CompyDBForm(this))
			{
				objForm.ShowDialog(this);
			}
		}

		/// <summary>
		/// 参数库转换：把输入的参数库文件中的参数表复制到本系统的参数库（AccessToSql）
		/// </summary>
		private void submnu_ParaTranslate_Click(object sender, System.EventArgs e)
		{
			using (InputBox objBox = new InputBox("参数库转换", "参数库文件:", "", 255))
			{
				if (objBox.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				// The path is checked for existence before any conversion starts. Any exception
				// thrown by the conversion itself is shown only as its message text.
				if (!File.Exists(objBox.InputInfo))
				{
					MessageBox.Show("文件" + objBox.InputInfo + "不存在");
					return;
				}
				try
				{
					utility.AccessToSql objTran = new utility.AccessToSql();
					objTran.Init(this);
					objTran.Translate(objBox.InputInfo);
					MessageBox.Show("参数库转换完成");
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// 数据收发：发送报关单、接收海关回执
		/// </summary>
		private void submnu_DispatchData_Click(object sender, System.EventArgs e)
		{
			using (DispatchDataForm objForm = new DispatchDataForm())
			{
				objForm.Init(this);
				objForm.ShowDialog(this);
			}
		}

		/// <summary>
		/// 数据管理：查询工作库、备份库的报关单，删除、恢复、清除、备份与还原
		/// </summary>
		private void submnu_DataManage_Click(object sender, System.EventArgs e)
		{
			using (DataManageForm objForm = new DataManageForm())
			{
				objForm.Init(this);
				objForm.ShowDialog(this);
			}
		}

		/// <summary>
		/// 手册下载：下载、查询、删除本地手册
		/// </summary>
		private void submnu_ManualDownload_Click(object sender, System.EventArgs e)
		{
			m_objSystemService.GetBusinessHandler().GetFunctionAccessManager().GetUserRoleRight(m_objSystemService.CurrentUser);
			if (!FunctionData.ManuDownload)
			{
				MessageBox.Show("无此权限！");
				return;
			}
			using (DownloadManualForm objForm = new DownloadManualForm())
			{
				objForm.Init(this);
				objForm.ShowDialog(this);
			}
		}

		/// <summary>
		/// 录入单证：list 为进口、出口、进境、出境，type 为报关单或备案清单
		/// </summary>
		private void OpenNewList(string list, string type)
		{
			// The type is set before NewListForm is constructed and initialized, because both
			// steps receive this instance. For example, OpenNewList("进境", "备案清单") sets DType to
			// 进境-备案清单.
			m_strDType = list + "-" + type;
			using (NewListForm objForm = new NewListForm(list, this))
			{
				objForm.Init(this);
				objForm.ShowDialog(this);
			}
		}

		private void submnu_ImportDecl_Click(object sender, System.EventArgs e)
		{
			OpenNewList("进口", "报关单");
		}

		private void submnu_ExportDecl_Click(object sender, System.EventArgs e)
		{
			OpenNewList("出口", "报关单");
		}

		private void submnu_InList_Click(object sender, System.EventArgs e)
		{
			OpenNewList("进境", "备案清单");
		}

		private void submnu_OutList_Click(object sender, System.EventArgs e)
		{
			OpenNewList("出境", "备案清单");
		}
		#endregion

		/// <summary>
		/// 单点登录（正式版）：定时刷新本用户的登录记录
		/// </summary>
		private void m_SysTimer_Tick(object sender, System.EventArgs e)
		{
			try
			{
				// The key joins the portal user ID, the product code and the current declaration
				// user, then keeps only the first 32 characters. For example, a 10-character user
				// ID plus the 7 of CUSDECI plus a 20-character user gives 37 characters, and the
				// last 5 are dropped.
				string strKey = m_objCALVORIXService.GetCALVORIXUserInfo().UserID + "CUSDECI" + m_objSystemService.CurrentUser;
				if (strKey.Length > 32)
				{
					strKey = strKey.Substring(0, 32);
				}
				// Any exception in this handler, whether from a service that is not yet
				// initialized or from the refresh itself, is swallowed. The timer keeps ticking
				// and no message interrupts the user.
				m_objEPSO.Refesh(strKey, utility.utility.GetComputerID());
			}
			catch
			{
			}
		}
	}
}
