/*
 * Loads the plugin assemblies that the product database lists for a user, resolves their load
 * order from an XML dependency file, creates them by reflection and tracks them in two pools.
 * RegisterProduct drives loading: ReInit loads the Tool DLLs, GetPluginInfoFromDataBase fills
 * InfoList, LoadDependentRelation fills DependentInfo, and
 * PutPluginObjestToUnInitializedPluginPool puts each plugin and its reliers into PluginList.
 * Plugins move into m_objPlugInObjectPool once Initialize has run, either on request through
 * PlugInMgr_GetProductObjectByID or at registration for auto-start service plugins. SetDelegate
 * must be called before RegisterProduct or RegisterExtProcess, because both invoke the progress
 * callback without a null check. MainFrameUpdate runs a one-time database change at startup and
 * moves staged framework files into place.
 */
#region headler

using System;
using System.Windows.Forms;
using System.Reflection;
using System.Collections;
using System.IO;
using System.Xml;
using com.obvolor.CALVORIX.CalvorixCommon;

using com.obvolor.CALVORIX.PlugInterface;
using com.obvolor.CALVORIX.PluginBase;
using com.obvolor.CALVORIX.PluginManager.Global;
using com.obvolor.CALVORIX.PluginManager.Model;
using com.obvolor.CALVORIX.PluginManager.BLL;
using com.obvolor.CALVORIX.EPExtProcess.BLL;


#endregion

namespace com.obvolor.CALVORIX.PluginManager
{
    using PluginInfo = com.obvolor.CALVORIX.PluginManager.Global.PluginInfo;
    /// <summary>
    /// Receives the progress text that registration reports, one message per step.
    /// </summary>
    public delegate void RegInfoDelegate(string str);
    /// <summary>
    /// Holds two pools: PluginList has every created plugin object, and m_objPlugInObjectPool has
    /// only those whose Initialize has been called.
    /// </summary>
    public class PluginManager
    {
        #region 构造析构函数

        public PluginManager()
        {
        }
        /// <summary>
        /// On finalization only the initialized pool is emptied; PluginList and InfoList are left
        /// as they are.
        /// </summary>
        ~PluginManager()
        {
            m_objPlugInObjectPool.Clear();
        }

        #endregion

        #region 成员变量

        //通过IMainHandler来方法管理ID
        public IMainHandler IMHandlerMgr;
        //未初始化插件池
        private UnInitializedPluginPool PluginList = new UnInitializedPluginPool();

        //插件配置信息表
        public PluginInfoPool InfoList = new PluginInfoPool();
        //依赖关系表
        private DependentRelationPool DependentInfo = new DependentRelationPool();

        //已初始化的插件列表
        private InitializedPluginPool m_objPlugInObjectPool = new InitializedPluginPool();

        /// <summary>
        /// Progress callback for registration; it stays null until SetDelegate assigns it.
        /// </summary>
        private RegInfoDelegate delereginfo = null;

        //注册外挂数组
        public System.Collections.ArrayList ExtList = new System.Collections.ArrayList();

        #endregion

        #region 公共方法

        //注册外挂
        public void RegisterExtProcess(string UserID)
        {
            // Each call creates a new manager and queries the current external process records for
            // the user.
            ExtProcessMgr extProcessMgr = new ExtProcessMgr();
            try
            {
                IList extProcessList = extProcessMgr.QueryExtProcessAll(UserID);
                // A null result means there is nothing to register, and the method returns before
                // any progress message is sent.
                if (extProcessList == null)
                {
                    return;
                }
                else
                {
                    delereginfo("正在注册外挂系统...");
                    foreach (Object o in extProcessList)
                    {
                        string strName = "";
                        string strPathName = "";
                        string strParam = "";
                        // Every list element must be an ExtProcess; any other element throws
                        // InvalidCastException, which the CalvorixException handler below does not
                        // catch.
                        com.obvolor.CALVORIX.EPExtProcess.Model.ExtProcess extProcess = (com.obvolor.CALVORIX.EPExtProcess.Model.ExtProcess)o;
                        strName = extProcess.Name;
                        strPathName = extProcess.PathName;
                        strParam = extProcess.Parameter;
                        delereginfo("正在注册外挂: " + strName + "...");
                        // Entries are stored as "Name|PathName", so a record named "Calc" at
                        // "C:\calc.exe" becomes "Calc|C:\calc.exe"; the caller splits on '|'.
                        this.ExtList.Add(strName + "|" + strPathName);
                    }
                }
            }
            catch (CalvorixException epcfe)
            {
                // Only CalvorixException from the query is logged here; ExtList keeps whatever
                // entries were added before the failure.
                epcfe.Log();
            }

        }

        //获取插件版本信息
        public ProductInfo CollectVersions(string ProductID)
        {
            try
            {
                // Reads from the uninitialized pool; if the lookup yields null, the call below
                // throws and is rewrapped as E_16.
                IPlugin iplug = PluginList[ProductID];
                ProductInfo objInfo = iplug.GetVersions();
                return objInfo;
            }
            catch (CalvorixException epcfe)
            {
                // A CalvorixException is passed on as it is, and any other exception is wrapped
                // with code E_16.
                throw epcfe;
            }
            catch (Exception e)
            {
                throw new CalvorixException(ErrorCode.E_16, "调用功能模块文件GetVersions方法时发生错误" + e.Message, LogFactory.logPluginMgr, e);
            }
        }


        //注册产品
        public int RegisterProduct(string UserID)//通过ＩＤ对象方法管理器
        {
            // Every DLL in the Tool folder is loaded before any plugin assembly is loaded further
            // down.
            ReInit();

            // Failed entries are collected here and removed after the loop, because removing from
            // InfoList inside the foreach would break its enumeration.
            ArrayList delList = new ArrayList();
            GetPluginInfoFromDataBase(UserID);

            // The dependency table must be filled before the loop, since
            // PutPluginObjestToUnInitializedPluginPool reads DependentInfo to load reliers first.
            this.LoadDependentRelation();

            // With no products the method returns 0 and sends no progress messages.
            if (InfoList.Count == 0)
            {
                return 0;
            }
            else
            {
                delereginfo("正在注册用户子系统...");
                foreach (PluginInfo objPILst in InfoList)
                {
                    delereginfo("正在注册子系统: " + objPILst.Name + "...");
                    try
                    {
                        //初始化电子口岸插件
                        IPlugin iplug = PutPluginObjestToUnInitializedPluginPool(objPILst.PPath);

                        // Only service plugins get work at this point; the PluginBase and MDI
                        // handlers do nothing.
                        switch (iplug.PluginBaseType)
                        {
                            case PluginType.IPlugin:

                                DealWithPluginBase(iplug);
                                break;
                            case PluginType.MDIPluginBase:

                                DealWithMDIPluginBase(iplug);

                                break;
                            case PluginType.IServicePluginBase:

                                DealWithServicePlugin(iplug);

                                break;
                        }
                    }
                    catch (CalvorixException epcfe)
                    {
                        // A CalvorixException stops the whole registration, while any other
                        // exception only drops the failing entry.
                        throw epcfe;
                    }
                    catch (Exception erre)
                    {
                        CalvorixException iex = new CalvorixException(ErrorCode.E_12, "功能模块文件 " + objPILst.PPath + ".dll 不存在", LogFactory.logPluginMgr, erre);
                        iex.Log();
                        // The entry is logged as a missing DLL and queued for removal, so later
                        // products still get registered.
                        delList.Add(objPILst);
                    }
                }
                foreach (object objDel in delList)
                {

                    InfoList.Remove(objDel);

                }
                // Returns the number of products that loaded; with three entries and one missing
                // DLL, it returns 2.
                return InfoList.Count;
            }

        }
        //启动时更新系统
        public void MainFrameUpdate()
        {

            // Any error while reading the version or changing the database is swallowed without
            // logging, and the file moves below still run.
            try
            {
                string strMainFrameVer = "";
                // A missing DB.xml leaves the version empty, and CompareVersion then returns -1,
                // so the upgrade block runs.
                if (File.Exists(GlobalVariables.startupPath + "\\Config\\DB.xml"))
                {
                    XmlDocument XDoc = new XmlDocument();
                    XDoc.Load(GlobalVariables.startupPath + "\\Config\\DB.xml");
                    XmlNode EPCFDBNode = XDoc.SelectSingleNode("EPCFDB");
                    strMainFrameVer = EPCFDBNode.SelectSingleNode("Ver").InnerText;
                }
                else
                {
                    strMainFrameVer = "";
                }
                #region 客户端升级业务处理
                // The upgrade runs only while the recorded version is below 1.1.20504.121;
                // rewriting DB.xml afterwards means it runs once.
                if (CompareVersion(strMainFrameVer, "1.1.20504.121") < 0)
                {
                    //修改Access登录名默认值
                    OleDbConnection conn = global::BellaLio.DAL.AccessHelper.GetConnection();
                    // Widens the SubLogin.LoginName column of the Access database to varchar(30).
                    string strSql = "ALTER table SubLogin ALTER COLUMN LoginName varchar(30)";

                    using (OleDbCommand cmd = new OleDbCommand(strSql, conn))
                    {
                        // The connection is opened only inside the using block and closed again
                        // after the statement.
                        conn.Open();
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                        conn.Close();
                    }

                    // Reached only if the ALTER succeeded, so a failed change is tried again on
                    // the next start; the save replaces DB.xml with just the Ver element.
                    XmlDocument Doc = new XmlDocument();
                    Doc.LoadXml("<EPCFDB><Ver>1.1.20504.121</Ver></EPCFDB>");
                    Doc.Save(GlobalVariables.startupPath + "\\Config\\DB.xml");
                }
                #endregion
            }
            catch
            {
            }

            #region 客户端升级文件操作
            // Same name list as in GetVerseionOfMainFrame; both must name the same assemblies.
            string[] FrameFiles = { "MainFrame", "PluginManager", "CalvorixCommon", "CalvorixDao", "PlugInterface", "PluginBase", 
				      "BellaLio", "Outlookbar", "EPUpdate", "EPUnZip", "UserManager" };

            // Each name is handled on its own, so a failure on one file is logged and the loop
            // goes on with the next.
            foreach (string file in FrameFiles)
            {
                try
                {
                    // Mono/Linux: 程序集是映射运行的，覆盖写会改掉运行中的代码(进程崩溃)；先删除旧文件，新文件另占一处
                    if (File.Exists(GlobalVariables.startupPath + "\\Plugin\\CALVORIX\\" + file + ".dll")) File.Delete(GlobalVariables.startupPath + "\\" + file + ".dll");
                    // Copies the staged DLL over the application copy and then deletes the staged
                    // file, so the same update is not applied twice; when no staged file exists,
                    // Copy throws and an E_36 entry is logged for that name.
                    File.Copy(GlobalVariables.startupPath + "\\Plugin\\CALVORIX\\" + file + ".dll", GlobalVariables.startupPath + "\\" + file + ".dll", true);
                    File.Delete(GlobalVariables.startupPath + "\\Plugin\\CALVORIX\\" + file + ".dll");
                }
                catch (Exception ex)
                {
                    CalvorixException iex = new CalvorixException(ErrorCode.E_36, "门户框架更新发生错误" + ex.Message, LogFactory.logPluginMgr, ex);
                    iex.Log();
                }
            }
            try
            {
                // CommonTool goes to the Tool folder, which ReInit loads on every registration.
                if (File.Exists(GlobalVariables.startupPath + "\\Plugin\\CALVORIX\\com.obvolor.CALVORIX.CommonTool.dll"))
                {
                    // The old file is deleted first because File.Move fails when the destination
                    // already exists; File.Delete does not throw for a missing file.
                    File.Delete(GlobalVariables.startupPath + "\\Tool\\com.obvolor.CALVORIX.CommonTool.dll");
                    File.Move(GlobalVariables.startupPath + "\\Plugin\\CALVORIX\\com.obvolor.CALVORIX.CommonTool.dll", GlobalVariables.startupPath + "\\Tool\\com.obvolor.CALVORIX.CommonTool.dll");
                }
            }
            catch (Exception ex)
            {
                new CalvorixException(ErrorCode.E_36, "门户框架更新发生错误" + ex.Message, LogFactory.logPluginMgr, ex).Log();
            }
            try
            {
                // A staged Help.chm replaces HelpCALVORIX.chm in the same way.
                if (File.Exists(GlobalVariables.startupPath + "\\Help\\Help.chm"))
                {
                    File.Delete(GlobalVariables.startupPath + "\\Help\\HelpCALVORIX.chm");
                    File.Move(GlobalVariables.startupPath + "\\Help\\Help.chm", GlobalVariables.startupPath + "\\Help\\HelpCALVORIX.chm");
                }
            }
            catch (Exception ex)
            {
                new CalvorixException(ErrorCode.E_36, "门户框架更新发生错误" + ex.Message, LogFactory.logPluginMgr, ex).Log();
            }

            //先就报关单录入程序单独处理
            if (File.Exists(GlobalVariables.startupPath + "\\Plugin\\Cusdeci\\Help\\Help.chm"))
            {
                // This rename has no try/catch around it, so an IO error here propagates to the
                // caller of MainFrameUpdate.
                File.Delete(GlobalVariables.startupPath + "\\Plugin\\Cusdeci\\Help\\HelpCusdeci.chm");
                File.Move(GlobalVariables.startupPath + "\\Plugin\\Cusdeci\\Help\\Help.chm", GlobalVariables.startupPath + "\\Plugin\\Cusdeci\\Help\\HelpCusdeci.chm");
            }
            #endregion


        }

        /// <summary>
        /// Returns only -1 (ver1 is lower) or 0 (not lower) and never a positive value. It compares
        /// numeric parts left to right over the shorter length: "1.1.20504.120" against
        /// "1.1.20504.121" reaches 120&lt;121 and gives -1, "1.2" against "1.1.20504.121" stops at
        /// 2&gt;1 and gives 0, and equal strings give 0.
        /// </summary>
        private int CompareVersion(string ver1, string ver2)
        {
            // An empty ver1 is always treated as lower; otherwise an empty ver2 makes ver1 count
            // as not lower.
            if (ver1 == "")
                return -1;
            if (ver2 == "")
                return 0;

            string[] v1 = ver1.Split('.');
            string[] v2 = ver2.Split('.');
            bool bBig = true;          //所有的数字是否都是逐级变高
            for (int i = 0; i < v1.Length && i < v2.Length; i++)
            {
                try
                {
                    // A part that is not numeric or overflows int makes Parse throw, which ends
                    // the loop with the result 0.
                    int s = int.Parse(v1[i]);
                    int d = int.Parse(v2[i]);
                    if (s > d)
                        break;
                    if (s < d)
                    {
                        bBig = false;
                        break;
                    }
                }
                catch
                {
                    break;
                }
            }
            if (bBig)
                return 0;
            else
                return -1;
        }



        //对URL进行导航
        public bool Real_NavLink(string link, string leave)
        {
            // Both arguments are '|' separated; link names a module and an action, and leave lists
            // the product IDs to close.
            string[] from = link.Split('|');
            string[] to = leave.Split('|');

            if (from.Length == 0)
            {
                return false;
            }

            switch (from[0])
            {

                case "UUMM":
                    // With "UUMM" first, link must have a second part; otherwise from[1] throws
                    // IndexOutOfRangeException outside the try.
                    switch (from[1])
                    {
                        case "Logout":
                            try
                            {
                                //退出相关前置系统成功以后再退出统一门户
                                for (int index = 0; index < to.Length; index++)
                                {

                                    // Closes each listed plugin that is initialized and shown; IDs
                                    // that are unknown are skipped.
                                    this.CloseUUMMCPlugInByID(to[index]);
                                }
                                bool exitstat = false;
                                // Each PluginList element is cast to Form, so an element that is
                                // not a Form throws and the method returns false.
                                foreach (Form objECForm in PluginList)
                                {
                                    for (int index = 0; index < to.Length; index++)
                                    {
                                        if (objECForm is IPlugin &&
                                           (objECForm as IPlugin).ID == to[index] &&
                                            (objECForm as APlugIn).IsShowed)
                                        {
                                            exitstat = true;
                                            break;
                                        }
                                    }
                                    if (exitstat)
                                        break;

                                }
                                // Returns true only when none of the listed plugins is still
                                // marked shown after the close attempts.
                                return !exitstat;
                            }
                            catch
                            {
                                return false;
                            }
                    }
                    break;
            }
            // Any link other than UUMM|Logout is accepted without action.
            return true;
        }



        //获取统一门户版本
        public ProductInfo GetVerseionOfMainFrame()
        {
            // objInfo is returned even on failure, holding whatever fields were filled before the
            // error.
            ProductInfo objInfo = new ProductInfo();
            System.Collections.ArrayList UnitList = new System.Collections.ArrayList();
            try
            {
                String currentName = "";
                XmlDocument xmlDoc = new XmlDocument();
                string pathXml = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Config\\Xml\\XmlVer.xml";
                xmlDoc.Load(pathXml);
                XmlNodeReader nodeReader = new XmlNodeReader(xmlDoc);

                // The reader remembers the name of the last start element, and text inside ID or
                // Name goes into objInfo; if a name repeats, the last value wins.
                while (nodeReader.Read())
                {
                    switch (nodeReader.NodeType)
                    {
                        //StartTag
                        case XmlNodeType.Element:
                            currentName = nodeReader.Name;
                            break;
                        //Element data
                        case XmlNodeType.Text:
                            if (currentName == "ID")
                            {
                                objInfo.ID = nodeReader.Value;
                            }
                            if (currentName == "Name")
                            {
                                objInfo.Name = nodeReader.Value;
                            }
                            break;
                    }
                }



                // Default version, replaced below by the version of the MainFrame assembly.
                objInfo.Ver = "0.0";


                string[] FrameFiles = { "MainFrame", "PluginManager", "CalvorixCommon", "CalvorixDao", "PlugInterface", "PluginBase", 
				      "BellaLio", "Outlookbar", "EPUpdate", "EPUnZip", "UserManager" };

                foreach (string file in FrameFiles)
                {
                    UnitInfo unInfo = new UnitInfo();
                    unInfo.Name = file;
                    // GetAssemblyName throws for a missing DLL, which jumps to the outer catch, so
                    // UnitList is never assigned in that case.
                    AssemblyName an = AssemblyName.GetAssemblyName(GlobalVariables.startupPath + "\\" + file + ".dll");
                    FileInfo fi = new FileInfo(GlobalVariables.startupPath + "\\" + file + ".dll");
                    unInfo.Ver = an.Version.ToString();
                    unInfo.LUPDate = fi.LastWriteTime.ToShortDateString();
                    if (file == "MainFrame")
                    {
                        objInfo.Ver = unInfo.Ver;
                    }

                    UnitList.Add(unInfo);
                }
                // CommonTool is optional, and any error reading it leaves it out of the list.
                try
                {
                    FileInfo fileCommon = new FileInfo(GlobalVariables.startupPath + "\\Tool\\com.obvolor.CALVORIX.CommonTool.dll");
                    if (fileCommon.Exists)
                    {
                        AssemblyName anCommon = AssemblyName.GetAssemblyName(fileCommon.FullName);
                        UnitInfo unInfo = new UnitInfo();
                        unInfo.Name = "CommonTool";
                        unInfo.Ver = anCommon.Version.ToString();
                        unInfo.LUPDate = fileCommon.LastWriteTime.ToShortDateString();
                        UnitList.Add(unInfo);
                    }
                }
                catch
                {
                }
                // Adds an entry whose version comes from the Ver attribute on the root of
                // DependentInfo.xml; a read error only leaves this entry out.
                try
                {
                    string strDependentPath = GlobalVariables.startupPath + "\\Config\\xml\\DependentInfo.xml";
                    XmlDocument XDDependent = new XmlDocument();
                    XDDependent.Load(strDependentPath);
                    XmlElement ndDependentRoot = XDDependent.DocumentElement;
                    UnitInfo unInfo = new UnitInfo();
                    unInfo.Name = "Dependent";
                    unInfo.Ver = ndDependentRoot.GetAttribute("Ver");
                    unInfo.LUPDate = System.IO.File.GetLastWriteTime(strDependentPath).ToShortDateString();
                    UnitList.Add(unInfo);
                }
                catch
                {
                }
                objInfo.UnitList = UnitList;
                return objInfo;
            }
            catch
            {
                return objInfo;
            }
        }

        //通过ProductId对象获取已经初始化的电子口岸插件
        public IPlugin GetExistPluginByID(string ProductID)
        {
            // Looks in PluginList, the uninitialized pool, so the plugin may not have been
            // initialized yet.
            return PluginList[ProductID];
        }

        //增加窗体到PluginList
        public void AddConsole(Form frm)
        {
            // The form goes into both pools, so it counts as already initialized.
            m_objPlugInObjectPool.Add(frm);
            PluginList.Add(frm);
        }

        /// <summary>
        /// 通过产品ID 实现关闭插件子窗体资源释放功能
        /// 
        /// <param name="ProductId">string 插件子窗体资源释放时需求被清除引用的插件ID</param>
        /// </summary>
        public void CleanRefProduct(string ProductID)
        {

            // ProductID must be in the initialized pool; otherwise iplug is null and the switch
            // throws.
            IPlugin iplug = m_objPlugInObjectPool[ProductID];
            switch (iplug.PluginBaseType)
            {
                case PluginType.IPlugin:
                    m_objPlugInObjectPool.Remove(iplug);
                    PluginList.Remove(iplug);
                    // For plain plugins, the old object leaves both pools and a new one is created
                    // in PluginList, so the next request initializes a fresh instance; MDI and
                    // service plugin objects stay in their pools.
                    PutPluginObjestToUnInitializedPluginPool(ProductID);
                    break;
                case PluginType.MDIPluginBase:
                    break;
                case PluginType.IServicePluginBase:
                    break;

            }
            (iplug as APlugIn).IsShowed = false;

        }

        //从数据库获取产品信息 

        private void GetPluginInfoFromDataBase(string UserID)
        {

            // Product rows come in with encrypted IDs, and every row is decrypted before it is
            // used.
            ProductMgr prdmgr = new ProductMgr();
            try
            {
                IList prdList = prdmgr.QueryProducts(UserID);
                if (prdList == null)
                {
                    return;
                }
                else
                {
                    foreach (Object o in prdList)
                    {
                        com.obvolor.CALVORIX.PluginManager.Model.Product prd = (com.obvolor.CALVORIX.PluginManager.Model.Product)o;
                        try
                        {
                            // A row whose ID fails to decrypt is logged and skipped, and the
                            // remaining rows are still read.
                            prd.ProductID = Encryptor.Decrypt(prd.ProductID, "<DES_KEY>");
                        }
                        catch (CalvorixException epcfe)
                        {
                            epcfe.Log();
                            continue;
                        }

                        //統一門戶特殊處理
                        if (!prd.ProductID.Equals("CALVORIX") && !prd.Category.Equals(String.Empty))
                        {
                            // Only rows with a non-empty Category are added; PPath takes the
                            // decrypted ID, which later names both the plugin folder and the DLL,
                            // e.g. ID "Foo" gives Plugin\Foo\Foo.dll.
                            PluginInfo pi = new PluginInfo();
                            pi.Name = prd.ProductName;
                            pi.TypeName = prd.Category;
                            pi.PPath = prd.ProductID;
                            pi.PAssembly = null;
                            pi.PlugIcon = null;
                            this.InfoList.Add(pi);
                        }

                    }
                }
            }
            catch (CalvorixException epcfe)
            {
                // A query failure is logged, and InfoList keeps the entries added before it.
                epcfe.Log();
            }
        }

        //运行插件模块 

        /// <summary>
        /// 运行主插件窗体
        /// 
        /// <param name="pform">父窗口</param>
        /// <param name="iplug">插件接口</param>
        /// <param name="delegateMdiActived">插件子窗体反馈给主窗体事件句柄</param>
        /// <param name="delegateMdiClosed">插件子窗体反馈关闭消息给主窗体事件句柄</param>
        /// </summary>
        public void Run(System.Windows.Forms.Form pform, IPlugin iplug,
            object delegateMdiActived, object delegateMdiClosed)
        {
            // The plugin object must be a Form, and MdiParent is set before Run so the form opens
            // inside pform.
            Form plug = (Form)iplug;
            plug.MdiParent = pform;
            try
            {
                //设定客户端pform 和服务端插件mdiActive之间的事件代理
                //主窗体根据该chlidMdiActive()事件的发生，及时改变菜单
                iplug.SetDelegate(delegateMdiActived, delegateMdiClosed);
                iplug.Run();
                (iplug as APlugIn).IsShowed = true;
            }
            catch (Exception e)
            {
                // On failure the plugin leaves PluginList, IsShowed is not changed, and the
                // exception is logged and rethrown.
                PluginList.Remove(iplug);
                CalvorixException iex = new CalvorixException(ErrorCode.E_16,
                    "调用功能模块文件Run方法时发生错误:" + e.Message, LogFactory.logPluginMgr, e);
                iex.Log();
                throw iex;
            }
        }

        /// <summary>
        /// Removes the object from PluginList only; the initialized pool still holds it.
        /// </summary>
        public void Destroy(object o)
        {
            PluginList.Remove(o);
        }

        //更新插件
        public void Update(string ProductID)//用ＩＤ作为操作对象的标识
        {
            try
            {
                // A missing ID raises E_16 inside the try, and the first catch passes that
                // exception on unchanged.
                IPlugin iplug = PluginList[ProductID];
                if (iplug != null)
                {
                    iplug.PUpdate();
                }
                else
                {
                    throw new CalvorixException(ErrorCode.E_16, "调用功能模块文件Update方法时发生错误" + "找不到指定子系统" + ProductID, LogFactory.logPluginMgr);
                }
            }

            catch (CalvorixException epcfe)
            {
                throw epcfe;
            }
            catch (Exception e)
            {
                throw new CalvorixException(ErrorCode.E_16, "调用功能模块文件Update方法时发生错误" + e.Message, LogFactory.logPluginMgr, e);
            }
        }

        //验证以获登录名和密码取对应的权限信息
        public int SubLogin(IPlugin iplug, string logName, string passWord)
        {
            try
            {
                // Returns the plugin's own result code unchanged and wraps only exceptions that
                // are not CalvorixException.
                return iplug.SubLogin(logName, passWord);
            }
            catch (CalvorixException epcfe)
            {
                throw epcfe;
            }
            catch (Exception e)
            {
                throw new CalvorixException(ErrorCode.E_16, "调用功能模块文件SubLogin方法时发生错误" + e.Message, LogFactory.logPluginMgr, e);
            }
        }


        //通过ProductID 获取相应的插件类型(IPlugin)的对象
        private IPlugin GetPluginOjbect(string ProductID)
        {

            // A product that is not in InfoList yields null rather than an exception.
            PluginInfo pinfo = InfoList[ProductID];
            if (pinfo == null)
            {
                return null;
            }
            //Mono：以 \ 拼接的路径载入后，插件所依赖的程序集不在其目录中查找，故用 Path.Combine
            Assembly ass = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugin", pinfo.PPath, pinfo.PPath + ".dll"));

            // Picks the first type, in GetTypes order, that implements the plugin interface,
            // matched by its full name.
            Type[] types = ass.GetTypes();
            Type typeOfPlugin = null;
            foreach (Type t in types)
            {
                if (t.GetInterface("com.obvolor.CALVORIX.PlugInterface.IPlugin") != null)
                {
                    typeOfPlugin = t;
                    break;
                }
            }

            if (typeOfPlugin == null)
            {
                // A DLL without such a type shows a message box and then throws E_13.
                MessageBox.Show("功能模块文件 " + pinfo.Name + ".dll 不是合法的插件文件");
                throw (new CalvorixException(ErrorCode.E_13, "功能模块文件 " + pinfo.Name + ".dll 不是合法的插件文件", LogFactory.logPluginMgr));
            }
            try
            {
                // Needs a public parameterless constructor; if creation fails, E_16 is logged and
                // null is returned.
                IPlugin iplug = Activator.CreateInstance(typeOfPlugin) as IPlugin;

                // Caches the plugin icon and the loaded assembly on the InfoList entry.
                pinfo.PlugIcon = iplug.GetPluginInfo().PlugIcon;
                pinfo.PAssembly = ass;

                return iplug;
            }
            catch (Exception e)
            {
                new CalvorixException(ErrorCode.E_16, "调用功能模块文件生成实例时发生错误" + e.Message, LogFactory.logPluginMgr, e).Log();
                return null;
            }
        }

        //获取产品对象列表
        private IPlugin PutPluginObjestToUnInitializedPluginPool(string ProductID)
        {

            // Returns the existing object when the ID is already pooled, so one ID maps to a
            // single uninitialized instance.
            if (PluginList[ProductID] != null)
                return PluginList[ProductID];

            // Reliers are loaded first, depth first, so every dependency is in PluginList before
            // the product that needs it.
            DependentRelation dr = DependentInfo[ProductID];
            if (dr != null && dr.Reliers != null)
            {
                foreach (string relier in dr.Reliers)
                {
                    PutPluginObjestToUnInitializedPluginPool(relier);
                }
            }
            IPlugin iplug = GetPluginOjbect(ProductID);
            // Adds whatever GetPluginOjbect returned, including null.
            PluginList.Add(iplug);
            return iplug;
        }

        #region 某类型插件特殊处理

        /// <summary>
        /// Does nothing; MDI plugins stay uninitialized until PlugInMgr_GetProductObjectByID is
        /// called for them.
        /// </summary>
        private void DealWithMDIPluginBase(IPlugin item)
        {
        }

        /// <summary>
        /// Does nothing; plain plugins are also initialized only on request.
        /// </summary>
        private void DealWithPluginBase(IPlugin item)
        {
        }

        /// <summary>
        /// Auto-start service plugins are initialized right away and moved to the initialized pool;
        /// every exception, including a failed cast that gives null, is swallowed.
        /// </summary>
        private void DealWithServicePlugin(IPlugin item)
        {
            try
            {
                if ((item as PlugInterface.IPluginType.IServicePluginBase).IsAutoStartup)
                {
                    item.Initialize(IMHandlerMgr);
                    m_objPlugInObjectPool.Add(item);
                }

            }
            catch
            {

            }

        }


        #endregion

        /// <summary>
        /// Creates the Tool folder if it is missing and loads every DLL in it with LoadFrom; a DLL
        /// that fails to load throws to RegisterProduct.
        /// </summary>
        private void ReInit()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + "\\";
            string strTool = path + "Tool\\";
            DirectoryInfo tooldri = new DirectoryInfo(strTool);
            if (!(tooldri.Exists))
            {
                tooldri.Create();
            }
            FileInfo[] DLLArray = tooldri.GetFiles("*.dll");
            foreach (FileInfo fi in DLLArray)
            {
                System.Reflection.Assembly.LoadFrom(fi.FullName);
            }
        }

        #endregion

        #region 插件提供给外面的功能菜单

        //创建插件
        public object PlugInMgr_GetProductObjectByID(string ProductID)
        {
            // Returns an already initialized instance; otherwise it finds or creates the plugin,
            // calls Initialize once and pools it, and returns null on any failure.
            object objRes = m_objPlugInObjectPool[ProductID];
            if (objRes != null)
            {
                return objRes;
            }
            try
            {
                IPlugin iplug = GetExistPluginByID(ProductID);

                if (iplug == null)
                {
                    iplug = PutPluginObjestToUnInitializedPluginPool(ProductID);
                }

                if (iplug == null)
                {
                    return null;
                }
                iplug.Initialize(IMHandlerMgr);
                m_objPlugInObjectPool.Add(iplug);


                return iplug;

            }
            catch (System.Exception)
            {

                return null;
            }
        }


        #endregion

        /// <summary>
        /// 通过产品ID关闭已显示的插件窗体
        /// <param name="ProductID">注冊產品ID</param>
        /// </summary>
        private void CloseUUMMCPlugInByID(string ProductID)
        {
            // Only plugins that are initialized and currently shown are closed.
            IPlugin iplug = m_objPlugInObjectPool[ProductID];
            if (iplug == null)
            {
                return;
            }

            if ((iplug as APlugIn).IsShowed)
            {
                (iplug as Form).Close();
            }
        }

        private void LoadDependentRelation()
        {
            // The table is cleared first, so a missing or malformed file leaves it empty, because
            // the catch below swallows the error.
            this.DependentInfo.Clear();

            try
            {
                string ststDependentPath = GlobalVariables.startupPath + "\\Config\\xml\\DependentInfo.xml";

                XmlDocument XDDependent = new XmlDocument();
                XDDependent.Load(ststDependentPath);
                XmlElement ndDependentRoot = XDDependent.DocumentElement;

                foreach (XmlElement ndDependent in ndDependentRoot.SelectNodes("Product"))
                {
                    DependentRelation dr = new DependentRelation();

                    // Each Product element gives an ID attribute and a list of the text of its
                    // Relier children.
                    dr.ProductID = ndDependent.GetAttribute("ID");

                    XmlNodeList nLReliers = ndDependent.SelectNodes("Relier");
                    if (nLReliers != null)
                    {
                        dr.Reliers = new string[nLReliers.Count];
                        for (int i = 0; i < nLReliers.Count; i++)
                        {
                            dr.Reliers[i] = nLReliers[i].InnerText;
                        }
                    }
                    this.DependentInfo.Add(dr);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the progress callback that registration uses; it must be called before
        /// RegisterProduct or RegisterExtProcess.
        /// </summary>
        public void SetDelegate(RegInfoDelegate o)
        {
            delereginfo = o;
        }
    } 

}
