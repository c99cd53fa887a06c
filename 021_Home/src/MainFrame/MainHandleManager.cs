/*
 * Implements the host-side handler that plugins call for shared objects, navigation, update
 * checks, dial-up connections and user info. A static Hashtable pool holds objects keyed by string
 * and is shared by every instance of the class. Navigation and plugin lookup are forwarded to the
 * plugin manager set by Init. NeedUpdate probes connectivity, builds a one-product request from
 * the current login and calls the update web service. It keeps the reply in a field that the
 * two-argument overload then reads. One RAS client is dialed by the dial methods and hung up when
 * update checks fail or when EndCALVORIXDial is called.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;
using EPControlLib;
using System.Collections;
using System.Web.Services.Protocols;
using com.obvolor.CALVORIX.PluginManager;
using com.obvolor.CALVORIX.CalvorixCommon;

//对接插件的操作接口
namespace com.obvolor.CALVORIX.MainFrame
{
    public class IMainHandleManager : com.obvolor.CALVORIX.PlugInterface.IMainHandler
    {
        /// <summary>
        /// Update web service proxy reused for checkUpdate. The connection probe in NeedUpdate uses
        /// fresh instances of its own instead.
        /// </summary>
        CALVORIX.EPUpdate.WebService.WsUpdateMgr wsMgr = new com.obvolor.CALVORIX.EPUpdate.WebService.WsUpdateMgr();
        /// <summary>
        /// Last reply from checkUpdate. It is set by NeedUpdate(ProductInfo) and read afterward by
        /// the two-argument overload, so that overload depends on the first having just run on this
        /// instance.
        /// </summary>
        CALVORIX.EPUpdate.WebService.UpdateInfo update = null;
        /// <summary>
        /// The single dial-up client of this instance. The dial methods connect it, and
        /// EndCALVORIXDial and the failing paths of NeedUpdate hang it up if it is connected.
        /// </summary>
        RasClient rasClient1 = new RasClient();
        //Pool用来存储共享对象,
        private static Hashtable Pool = new Hashtable();

        /// <summary>
        /// Starts as a new manager of its own and is replaced by the one passed to Init. NavLink
        /// and GetPlugInOjbectByID forward to whichever manager is current.
        /// </summary>
        private com.obvolor.CALVORIX.PluginManager.PluginManager m_PluginMgr = new com.obvolor.CALVORIX.PluginManager.PluginManager();
        /// <summary>
        /// Created lazily by GetCALVORIXUserInfo.
        /// </summary>
        private CALVORIXUserInfo m_objCALVORIXUserInfo = null;



        public IMainHandleManager()
        {

        }

        /// <summary>
        /// 初始化连接插件功能所需的信息，提供实例
        /// </summary>
        /// <param name="mgr">插件管理对象</param>
        public void Init(com.obvolor.CALVORIX.PluginManager.PluginManager mgr)
        {
            m_PluginMgr = mgr;
        }
        // Pool中对象的个数
        public int Count
        {
            get
            {
                // Counts entries from all instances, since Pool is static.
                return Pool.Count;
            }
        }

        // 清空Pool，清除所有共享对象，慎用！！
        public void ClearPool()
        {
            Pool.Clear();
        }
        /// <summary>
        /// 在Pool中增加对象
        /// </summary>
        /// <param name="Key">要加入对象的关键字</param>
        /// <param name="Value">要加入的对象引用</param>
        /// <returns>成功返回True,失败返回False</returns>
        public bool AddSharedObject(string Key, object Value)
        {
            // Adding never overwrites: a duplicate key leaves the existing object in place and
            // returns false.
            if (Pool.ContainsKey(Key))
            {
                return false;
            }
            else
            {
                Pool.Add(Key, Value);
                return true;
            }
        }

        /// <summary>
        /// 在Pool中删除共享对象
        /// </summary>
        /// <param name="Key">要删除对象的关键字</param>
        /// <returns>成功返回True,失败返回False</returns>
        public bool RemoveSharedObject(string Key)
        {

            // Returns false only when the key is absent; otherwise the entry is removed and true
            // is returned.
            if (Pool.ContainsKey(Key))
                Pool.Remove(Key);
            else
                return false;
            return true;
        }

        /// <summary>
        /// 在Pool中返回请求关键字的共享对象
        /// </summary>
        /// <param name="Key">共享对象的关键字</param>
        /// <returns>对象，失败返回Null</returns>
        public object GetSharedObject(string Key)
        {
            // Hashtable's indexer yields null for a missing key, so null means either absent or
            // stored as null. A null key throws ArgumentNullException.
            return Pool[Key];
        }

        /// <summary>
        /// 操作导航条的接口
        /// 因为插件不能操作界面部分，所以主程序需要提供专门操作界面的接口
        /// </summary>
        public bool NavLink(string link, string leave)
        {
            // The result comes straight from the plugin manager's Real_NavLink.
            return m_PluginMgr.Real_NavLink(link, leave);
        }

        /// <summary>
        /// 是否需要更新插件，判断详细
        /// 调用工具接口，查询是否需要跟新
        /// </summary>
        /// <param name="prdinfo"></param>
        /// <returns></returns>
        public bool NeedUpdate(ProductInfo prdinfo)
        {
            // Connectivity probe: a first failed testConn triggers GetIp.ChangeIP and one retry on
            // a fresh proxy. A second failure escapes to the catches below.
            try
            {
                //测试连接
                com.obvolor.CALVORIX.EPUpdate.WebService.WsUpdateMgr testMgr = new com.obvolor.CALVORIX.EPUpdate.WebService.WsUpdateMgr();
                bool needCard = false;
                try
                {
                    testMgr.testConn();
                }
                catch
                {
                    needCard = true;
                }

                //解决因为网卡路由的问题导致连接失败
                if (needCard)
                {
                    // Runs before the new proxy is created, so the retry happens after the change.
                    com.obvolor.CALVORIX.CalvorixCommon.GetIp.ChangeIP();
                    testMgr = new com.obvolor.CALVORIX.EPUpdate.WebService.WsUpdateMgr();
                    testMgr.testConn();
                }
            }
            catch (com.obvolor.CALVORIX.CalvorixCommon.CalvorixException calvorixEx)
            {
                //记录异常
                calvorixEx.Log();
                //将异常抛出到插件中
                throw calvorixEx;
            }
            catch (Exception Ex)
            {
                //生成系统异常
                CalvorixException sysCalvorixEx = new CalvorixException(ErrorCode.USER_UPDATE_CONN_ERR, "无法连接系统更新服务或服务操作超时", LogFactory.logUpdate, Ex);
                // Any non-Calvorix failure of the probe, including the retry, becomes a connection
                // error with USER_UPDATE_CONN_ERR. Calvorix exceptions are logged and rethrown as
                // they are.
                throw sysCalvorixEx;
            }

            CALVORIX.EPUpdate.WebService.ReqUpdateInfo reqInfo = new com.obvolor.CALVORIX.EPUpdate.WebService.ReqUpdateInfo();
            CALVORIX.EPUpdate.WebService.UserAuthInfo userInfo = new com.obvolor.CALVORIX.EPUpdate.WebService.UserAuthInfo();
            CALVORIX.EPUserInfo.BLL.UserInfoMgr mgrUser = new com.obvolor.CALVORIX.EPUserInfo.BLL.UserInfoMgr();
            // The request identifies the caller by the current login's user ID, the encrypted
            // password and the computer ID from UserInfoMgr.
            userInfo.userId = Global.LoginInfo.UserID;

            //用户密码进行加密处理
            userInfo.pwd = Encryptor.Encrypt(Global.LoginInfo.Password, "<ENCRYPTION_KEY>");
            userInfo.computerId = mgrUser.GetComputerID();
            reqInfo.userAuthInfo = userInfo;

            // Exactly one product entry is sent, the one for prdinfo.
            reqInfo.reqprdArray = new com.obvolor.CALVORIX.EPUpdate.WebService.ReqPrdInfo[1];

            com.obvolor.CALVORIX.EPUpdate.WebService.ReqPrdInfo reqprdInfo = new com.obvolor.CALVORIX.EPUpdate.WebService.ReqPrdInfo();
            reqprdInfo.prdId = prdinfo.ID;
            reqprdInfo.prdVer = prdinfo.Ver;
            UnitInfo unitInfo = new UnitInfo();
            // Each element of prdinfo.UnitList becomes one request unit, and both unitId and
            // unitName carry the unit's Name. Elements must be UnitInfo, or the cast throws
            // InvalidCastException.
            reqprdInfo.unitArray = new com.obvolor.CALVORIX.EPUpdate.WebService.ReqUnitInfo[prdinfo.UnitList.Count];
            for (int i = 0; i < prdinfo.UnitList.Count; i++)
            {
                unitInfo = (UnitInfo)(prdinfo.UnitList[i]);
                com.obvolor.CALVORIX.EPUpdate.WebService.ReqUnitInfo reqUnitInfo = new com.obvolor.CALVORIX.EPUpdate.WebService.ReqUnitInfo();
                reqUnitInfo.unitId = unitInfo.Name;
                reqUnitInfo.unitName = unitInfo.Name;
                reqUnitInfo.unitVer = unitInfo.Ver;
                reqprdInfo.unitArray[i] = reqUnitInfo;
            }
            reqInfo.reqprdArray[0] = reqprdInfo;
            try
            {
                // Every failure of the call hangs up an active dial-up link and is rethrown as a
                // CalvorixException. A WebException gets USER_UPDATE_CONN_ERR; a SoapException or
                // any other exception gets USER_UPDATE_SOAP_ERR.
                update = wsMgr.checkUpdate(reqInfo);
            }
            catch (System.Net.WebException netEx)//无法连接Web服务
            {
                if (rasClient1.Connected)
                {
                    rasClient1.HangUp();
                }
                //产生异常
                CalvorixException newCalvorixEx = new CalvorixException(ErrorCode.USER_UPDATE_CONN_ERR, "无法连接系统更新服务或服务操作超时", LogFactory.logUpdate, netEx);
                throw newCalvorixEx;
            }
            catch (SoapException soapEx)
            {
                if (rasClient1.Connected)
                {
                    rasClient1.HangUp();
                }
                //产生异常
                CalvorixException newCalvorixEx = new CalvorixException(ErrorCode.USER_UPDATE_SOAP_ERR, "系统更新服务访问失败", LogFactory.logUpdate, soapEx);
                throw newCalvorixEx;
            }
            catch (Exception Ex)
            {
                if (rasClient1.Connected)
                {
                    rasClient1.HangUp();
                }
                //产生异常
                CalvorixException newCalvorixEx = new CalvorixException(ErrorCode.USER_UPDATE_SOAP_ERR, "系统更新服务访问失败", LogFactory.logUpdate, Ex);
                throw newCalvorixEx;
            }

            // A null reply, SYS_OPER_ERR or INVALID_IDENTIFY_ERR each hang up and throw.
            if (update == null)
            {
                if (rasClient1.Connected)
                {
                    rasClient1.HangUp();
                }
                CalvorixException newCalvorixEx = new CalvorixException(ErrorCode.USER_UPDATE_SOAP_ERR, "系统更新服务访问失败，Web服务返回值为空", LogFactory.logUpdate);
                throw newCalvorixEx;
            }
            if (update.failInfo.errorCode == "SYS_OPER_ERR")
            {
                if (rasClient1.Connected)
                {
                    rasClient1.HangUp();
                }
                CalvorixException newCalvorixEx = new CalvorixException(ErrorCode.USER_UPDATE_SOAP_ERR, "系统更新服务访问失败", LogFactory.logUpdate);
                throw newCalvorixEx;
            }
            if (update.failInfo.errorCode == "INVALID_IDENTIFY_ERR")
            {
                if (rasClient1.Connected)
                {
                    rasClient1.HangUp();
                }
                CalvorixException newCalvorixEx = new CalvorixException(ErrorCode.USER_UPDATE_SOAP_ERR, "无效的用户名密码或计算机唯一标识，不能获取更新信息", LogFactory.logUpdate);
                throw newCalvorixEx;
            }
            // This branch hangs up and logs the exception without throwing, so the method still
            // returns a result based on prdArray.
            if (update.failInfo.errorCode == "INVALID_PRODUCTID_ERR")
            {
                if (rasClient1.Connected)
                {
                    rasClient1.HangUp();
                }
                CalvorixException newCalvorixEx = new CalvorixException(ErrorCode.USER_UPDATE_SOAP_ERR, "无效的产品ID", LogFactory.logUpdate);
                newCalvorixEx.Log();
            }

            // True means the service listed at least one product to update; a null or empty
            // prdArray means none.
            if (update.prdArray == null || update.prdArray.Length == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool NeedUpdate(ProductInfo prdinfo, System.Collections.ArrayList unitlist)
        {
            // Refreshes the update field; exceptions from it pass through unchanged.
            bool errInfo = NeedUpdate(prdinfo);

            if (!errInfo)
            {
                return false;
            }
            // Reads only the first product of the stored reply, matching the single product sent.
            com.obvolor.CALVORIX.EPUpdate.WebService.PrdInfo rPrdinfo = update.prdArray[0];
            if (rPrdinfo == null)
            {
                return false;
            }
            CALVORIX.EPUpdate.Model.PrdVersion rUpdate = new CALVORIX.EPUpdate.Model.PrdVersion();

            //寻找文件清单中是否有需要更新的组件,返回第一个比对到的组件的ID
            for (int i = 0; i < rPrdinfo.unitArray.Length; i++)
            {
                // ArrayList.IndexOf compares with Equals, so string IDs match by value. Example:
                // unitlist {"A","B"} and reply units "C","B" match at i = 1 and return true. No
                // match returns false.
                if (unitlist.IndexOf(rPrdinfo.unitArray[i].unitId) >= 0)
                {
                    return true;
                }
            }
            return false;

        }

        /// <summary>
        /// 根据插件标识获取插件操作对象
        /// </summary>
        /// <param name="RelatedProductID">插件的唯一标识</param>
        /// <returns></returns>

        public object GetPlugInOjbectByID(string RelatedProductID)
        {
            // The lookup is done entirely by the plugin manager set through Init.
            return m_PluginMgr.PlugInMgr_GetProductObjectByID(RelatedProductID);
        }
        public bool BeginCALVORIXDial(string DialNum, string User, string Pass)
        {
            // Every RAS setting is reset to the same defaults before dialing, so settings from an
            // earlier dial do not carry over.
            rasClient1.AcceptPausedStates = false;
            rasClient1.CallBackNumber = "";
            rasClient1.DialMode = RasDialMode.AllUsers;
            rasClient1.Domain = "";
            rasClient1.EntryName = "";
            rasClient1.HangUpOnDestroy = true;
            rasClient1.IgnoreModemSpeaker = false;
            rasClient1.IgnoreSoftwareCompression = false;
            rasClient1.Password = "";
            rasClient1.PhoneNumber = "";
            rasClient1.SetModemSpeaker = true;
            rasClient1.SetSoftwareCompression = false;
            rasClient1.UsePrefixSuffix = false;
            rasClient1.UserName = "";
            try
            {
                // Unlike the parameterless overload, this dials with the given credentials whether
                // or not a link is already connected.
                rasClient1.UserName = User;
                rasClient1.Password = Pass;
                rasClient1.PhoneNumber = DialNum;

                // Any RasError other than None, or any exception, reports false; true means Dial
                // returned None.
                RasError rErr = rasClient1.Dial();
                if (!rErr.Equals(RasError.None))
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 开始进度广域网连接
        /// </summary>
        public bool BeginCALVORIXDial()
        {
            rasClient1.AcceptPausedStates = false;
            rasClient1.CallBackNumber = "";
            rasClient1.DialMode = RasDialMode.AllUsers;
            rasClient1.Domain = "";
            rasClient1.EntryName = "";
            rasClient1.HangUpOnDestroy = true;
            rasClient1.IgnoreModemSpeaker = false;
            rasClient1.IgnoreSoftwareCompression = false;
            rasClient1.Password = "";
            rasClient1.PhoneNumber = "";
            rasClient1.SetModemSpeaker = true;
            rasClient1.SetSoftwareCompression = false;
            rasClient1.UsePrefixSuffix = false;
            rasClient1.UserName = "";
            try
            {
                com.obvolor.CALVORIX.MainFrame.BLL.UserConfigMgr ConfigMgr = new com.obvolor.CALVORIX.MainFrame.BLL.UserConfigMgr();
                // Dials only when the user's configured network login type is ADSL and no link is
                // up. For other types, or when already connected, it returns true without dialing.
                // The credentials come from Global.DialInfo.
                int loginType = ConfigMgr.GetNetLoginType(Global.LoginInfo.UserID);
                if (loginType == SysConstant.NETLOGINTYPE_ADSL&&!rasClient1.Connected)
                {
                    rasClient1.UserName = Global.DialInfo.DialUserName;
                    rasClient1.Password = Global.DialInfo.DialPassword;
                    rasClient1.PhoneNumber = Global.DialInfo.DialNum;

                    RasError rErr = rasClient1.Dial();
                    if (!rErr.Equals(RasError.None))
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 断掉广域网连接
        /// </summary>
        public bool EndCALVORIXDial()
        {
            try
            {
                // Also returns true when nothing was connected. It returns false only if the
                // Connected check or HangUp throws.
                if (rasClient1.Connected)
                {
                    rasClient1.HangUp();
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        public com.obvolor.CALVORIX.PlugInterface.IUserInfo GetCALVORIXUserInfo()
        {
            // Built once per instance from the startup path and the login user ID at the first
            // call. Later calls return the same object even if the login changes.
            if (m_objCALVORIXUserInfo == null)
            {
                m_objCALVORIXUserInfo = new CALVORIXUserInfo();
                m_objCALVORIXUserInfo.Init(GlobalVariables.startupPath, Global.LoginInfo.UserID);
            }
            return m_objCALVORIXUserInfo;
        }
    }
}
