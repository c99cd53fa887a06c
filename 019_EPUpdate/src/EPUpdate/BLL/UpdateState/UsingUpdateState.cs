/*
 * Asks the update service which units have newer versions and prepares them for download. Update
 * replaces the base loop. It sends the user credentials and every product's units from the
 * VersionCollector, replaces that collection with one built from the reply, and saves each
 * returned product with its units marked Unfinished. It neither scans for Using units nor calls
 * ForwardState, so the manager keeps this state. Service, reply and unit-data problems surface as
 * CalvorixException, and a reply with no products is also reported that way.
 */
using System;
using System.Collections.Generic;
using com.obvolor.CALVORIX.EPUpdate.Constants;
using com.obvolor.CALVORIX.EPUpdate.Model;
using System.Web.Services.Protocols;
using com.obvolor.CALVORIX.EPUpdate.BLL.Updater;
using com.obvolor.CALVORIX.EPUpdate.BLL.Downloader;
using com.obvolor.CALVORIX.EPUpdate.Events;
using com.obvolor.CALVORIX.EPUpdate.WebService;
using System.Collections;
using System.Windows.Forms;
using System.Net;
using com.obvolor.CALVORIX.CalvorixCommon;
namespace com.obvolor.CALVORIX.EPUpdate.BLL.UpdateState
{
    /// <summary>
    /// 使用新系统文件状态
    /// </summary>
    public class UsingUpdateState : AUnitUpdateState
    {

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public UsingUpdateState(VersionCollector verCol, UnitUpdateMgr stateMgr)
            : base(verCol, stateMgr)
        {
            _State = DownloadStatus.Using;
        }
        #endregion

        #region 重写
        /// <summary>
        /// 状态转换
        /// </summary>
        protected override void ForwardState()
        {

            _State = DownloadStatus.Downloaded;
        }

        /// <summary>
        /// 更新
        /// </summary>        
        public override void Update()
        {
            //###检测更新
            ReqUpdateInfo req = new ReqUpdateInfo();
            UserAuthInfo user = new UserAuthInfo();
            user.userId = _VerCol.UserId;
            user.pwd = _VerCol.Password;
            user.computerId = _VerCol.ComputerId;
            req.userAuthInfo = user;
            // One request entry per product, in collection order; index i is filled in the loop
            // below.
            req.reqprdArray = new ReqPrdInfo[_VerCol.Count];

            for (int i = 0; i < _VerCol.Count; i++)//更新产品
            {
                PrdVersion prdVersion = _VerCol.GetPrdVersion(i);
                ReqPrdInfo tmpreqprdInfo = new ReqPrdInfo();
                tmpreqprdInfo.prdId = prdVersion.PrdId;
                tmpreqprdInfo.prdVer = prdVersion.PrdVerNo;
                //删除重复单元
                Unit currUnit = new Unit();
                // An empty-name starting value gives the first unit a predecessor to compare with.
                currUnit.UnitName = "";
                ArrayList result = new ArrayList();
                foreach (Unit unitInTmp in prdVersion.UnitList)
                {
                    // Only adjacent duplicates are found, and the earlier unit of each pair is
                    // dropped: names A, A, B leave the second A and B.
                    if (unitInTmp.UnitName.Equals(currUnit.UnitName))
                    {
                        result.Add(currUnit);
                    }
                    currUnit = unitInTmp;
                }
                foreach (Unit unitInTmp in result)
                {
                    // Removal happens after the scan because an ArrayList can't be changed while
                    // it is being enumerated.
                    prdVersion.UnitList.Remove(unitInTmp);
                }
                // The array is sized after removal so every slot gets a unit.
                tmpreqprdInfo.unitArray = new ReqUnitInfo[prdVersion.UnitList.Count];
                for (int j = 0; j < prdVersion.UnitList.Count; j++)//更新产品单元  
                {
                    currUnit = (Unit)prdVersion.UnitList[j];
                    ReqUnitInfo tmpreqUnitInfo = new ReqUnitInfo();
                    tmpreqUnitInfo.unitId = currUnit.UnitId.ToString();
                    tmpreqUnitInfo.unitName = currUnit.UnitName;
                    tmpreqUnitInfo.unitVer = currUnit.VersionNo;
                    tmpreqprdInfo.unitArray[j] = tmpreqUnitInfo;
                }
                req.reqprdArray[i] = tmpreqprdInfo;
            }

            //#向服务器询问需要更新的信息
            WsUpdateMgr client = new WsUpdateMgr();
            UpdateInfo updateInfo = null;
            try
            {
                // A WebException becomes CONNECT_WEB_SERVICE_ERR, and SOAP or any other failure
                // becomes WEB_SERVICE_RUN_ERR.
                updateInfo = client.checkUpdate(req);

            }
            catch (WebException ex)
            {
                throw new CalvorixException(ErrorCode.CONNECT_WEB_SERVICE_ERR, "无法连接系统更新服务或服务操作超时", LogFactory.logUpdate, ex);

            }
            catch (SoapException ex)
            {
                throw new CalvorixException(ErrorCode.WEB_SERVICE_RUN_ERR, "系统更新服务访问失败", LogFactory.logUpdate, ex);
            }
            catch (Exception ex)
            {
                throw new CalvorixException(ErrorCode.WEB_SERVICE_RUN_ERR, "系统更新服务访问失败", LogFactory.logUpdate, ex);
            }
            // The old collection is dropped before the reply is checked, so if any check below
            // throws, this state is left with an empty collection.
            _VerCol = new VersionCollector();
            //#处理更新信息
            if (updateInfo == null)
            {
                throw new CalvorixException(ErrorCode.WEB_SERVICE_RUN_ERR, "系统更新服务访问失败，Web服务返回值为空",
                                   LogFactory.logUpdate);
            }
            //失败处理
            if (updateInfo.failInfo.errorCode == "SYS_OPER_ERR")
            {
                throw new CalvorixException(ErrorCode.WEB_SERVICE_RUN_ERR, "系统更新服务访问失败", LogFactory.logUpdate);
            }
            if (updateInfo.failInfo.errorCode == "INVALID_IDENTIFY_ERR")
            {
                throw new CalvorixException(ErrorCode.WEB_SERVICE_RUN_ERR, "无效的用户名密码或计算机唯一标识，不能获取更新信息", LogFactory.logUpdate);
            }
            // An invalid product ID is only logged, and processing continues with the products
            // that came back.
            if (updateInfo.failInfo.errorCode == "INVALID_PRODUCTID_ERR")
            {
                CalvorixException ex =
                    new CalvorixException(ErrorCode.WEB_SERVICE_RUN_ERR, "无效的产品ID", LogFactory.logUpdate);
                ex.Log();
            }
            //没有需要更新的
            if (updateInfo.prdArray == null || updateInfo.prdArray.Length == 0)
            {
                // Reports that nothing needs updating. Callers receive this as an exception with
                // its own error code.
                throw new CalvorixException(ErrorCode.CHECKUPDATE_ALL_UPDATED_ALREADY, "所有产品都已是最新版本，不需要更新", LogFactory.logUpdate);
            }
            //处理返回的更新信息
            for (int i = 0; i < updateInfo.prdArray.Length; i++)
            {
                PrdInfo prdInfoInfo = updateInfo.prdArray[i];
                if (prdInfoInfo != null)
                {
                    PrdVersion prdVersion = new PrdVersion();
                    //#修改客户端版本态
                    prdVersion.PrdId = prdInfoInfo.prdId;
                    // The product name is filled with the product ID.
                    prdVersion.PrdName = prdInfoInfo.prdId;
                    prdVersion.PrdVerNo = prdInfoInfo.prdVer;
                    prdVersion.IsCompelling = prdInfoInfo.isCompelling;
                    prdVersion.PrdVerId = prdInfoInfo.prdVerId;
                    prdVersion.UnitList = new ArrayList();
                    //#通过产品信息获得产品具体单元
                    for (int j = 0; j < prdInfoInfo.unitArray.Length; j++)
                    {
                        UnitInfo unitInfo = prdInfoInfo.unitArray[j];
                        Unit unit = new Unit();
                        unit.PrdVerId = prdVersion.PrdVerId;
                        unit.VersionNo = unitInfo.unitVer;
                        unit.UnitName = unitInfo.unitName;
                        unit.SvrUrl = unitInfo.url;
                        // Relative client path: the product ID, plus the unit's folder when one is
                        // given, e.g. P1\bin. UpdateUnit makes it absolute.
                        unit.CltPath = prdVersion.PrdId + (unitInfo.dir == "" ? "" : "\\" + unitInfo.dir);
                        unit.OptType = unitInfo.optType;
                        // A validation failure here throws out of Update after earlier products
                        // were already saved and added.
                        UpdateUnit(unit);
                        prdVersion.UnitList.Add(unit);
                    }
                    //修改本地数据库
                    PrdVersionMgr prdVerMgr = new PrdVersionMgr();
                    // The product and its units are saved only once all of its units pass
                    // validation.
                    prdVerMgr.Update(prdVersion);
                    _VerCol.Add(prdVersion);
                }

            }
        }


        #endregion

        #region 其它方法

        /// <summary>
        /// 更新单元信息
        /// </summary>       
        public override void UpdateUnit(Unit unit)
        {
            // An empty product version key, an empty URL or a null version number is rejected as
            // malformed service data.
            if (unit.PrdVerId == null || unit.PrdVerId == "")
            {
                throw new CalvorixException(ErrorCode.XML_FORMAT_UNVALID, "系统更新服务返回的可更新单元外键(PrdVerId)为空，单元名称：" + unit.UnitName, LogFactory
                    .logUpdate);
            }
            if (unit.SvrUrl == null || unit.SvrUrl == "")
            {
                throw new CalvorixException(ErrorCode.XML_FORMAT_UNVALID, "系统更新服务返回的可更新单元URL为空，单元名称：" + unit.UnitName, LogFactory
                    .logUpdate);
            }
            if (unit.VersionNo == null)
            {
                throw new CalvorixException(ErrorCode.XML_FORMAT_UNVALID, "系统更新服务返回的可更新单元版本号为空，单元名称：" + unit.UnitName, LogFactory
                    .logUpdate);
            }

            //##获取文件名
            unit.FileName = unit.SvrUrl.Substring(unit.SvrUrl.LastIndexOf('/') + 1);
            //##初始化断点下载持久信息
            unit.Offset = 0;
            //对url进行加密
            unit.SvrUrl = Encryptor.Encrypt(unit.SvrUrl, "ENCRYPTION_KEY_PLACEHOLDER");
            // Earlier steps took the file name after the last '/' of the plain URL (/upd/a.dll
            // gives a.dll), reset the offset and encrypted the URL. This line turns P1\bin into
            // <startup>\Plugin\P1\bin, and the Unfinished status then hands the unit to
            // UnfinishedUnitState.
            unit.CltPath = GlobalVariables.startupPath + PLUGIN_DIRECTORY + "\\" + unit.CltPath;
            //修改状态类型为下载中
            unit.DownloadStatus = (int)DownloadStatus.Unfinished;
        }

        /// <summary>
        /// 更新单元信息--空方法
        /// </summary>
        protected override void UpdateUnitInfo(Unit unit)
        {
            //空方法
        }
        #endregion
    }
}
