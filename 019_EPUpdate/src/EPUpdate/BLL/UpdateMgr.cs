/*
 * Runs product and unit updates on a background thread. Start saves the credentials and runs
 * UpdateProc, which asks subscribers to collect the current versions, records them and reloads the
 * full version list. It then keeps picking the next unit whose download status is unfinished or
 * downloaded and hands it to UnitUpdateMgr. Before the first download it drops adjacent duplicate
 * units and merges newer version numbers into the collected set. Progress and results reach
 * callers only through the six events, and waits on other parties spin on flags in
 * GlobalVariables. Separate begin, commit and rollback methods let a caller apply or revert units
 * marked unused.
 */
using System;
using System.Collections;
using System.Threading;

using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.EPUpdate.Constants;
using com.obvolor.CALVORIX.EPUpdate.Events;
using com.obvolor.CALVORIX.EPUpdate.Model;
using com.obvolor.CALVORIX.EPUpdate.BLL.UpdateState;
namespace com.obvolor.CALVORIX.EPUpdate.BLL
{
    /// <summary>
    /// Summary description for UpdateMgr.
    /// </summary>
    public class UpdateMgr : IVersionEvent, IDownloadEvent, IUpdateEvent, IStatusEvent, IUpdateEvents
    {
        /// <summary>
        /// Public and static, so any code can set it. UpdateProc clears it at the start of each run
        /// and throws a download error after any Update that leaves it true.
        /// </summary>
        public static Boolean hasDownloadFailedUnit = false;
        #region Private field

        /// <summary>
        /// Each event is stored in its own private delegate so UpdateProc can check for null before
        /// raising it. Every raise happens on the worker thread, so handlers must not assume the
        /// caller's thread.
        /// </summary>
        private PluginUpdateEventHandler _plugEvent;
        private CollectVersionEventHandler _verEvent;
        private DownloadBeginEventHandler _dlBeginEvent;
        private DownloadEndEventHandler _dlEndEvent;
        private StatusChangedEventHandler _statusEvent;
        private EndUpdateProcEventHandler _endUpdateEvent;
        /// <summary>
        /// Working list reloaded from PrdVersionMgr; CheckDownloadStatus scans it to choose the
        /// next unit.
        /// </summary>
        private VersionCollector _verCol;
        /// <summary>
        /// Collected versions, filled by the OnCollectVersion handler through a ref argument. While
        /// this stays non-null, later runs on the same instance skip collection, so _verCol stays
        /// empty and the run ends at once.
        /// </summary>
        private VersionCollector mVerCol;
        /// <summary>
        /// Set by Start and copied onto _verCol before the version data is written back.
        /// </summary>
        private string _userId;
        private string _pwd;
        private string _computerId;

        #endregion

        #region IUpdateEvents Members

        public event PluginUpdateEventHandler OnBeginPluginUpdate
        {
            add { _plugEvent += value; }
            remove { _plugEvent -= value; }
        }

        public event CollectVersionEventHandler OnCollectVersion
        {
            add { _verEvent += value; }
            remove { _verEvent -= value; }
        }

        public event DownloadBeginEventHandler OnBeginDownload
        {
            add { _dlBeginEvent += value; }
            remove { _dlBeginEvent -= value; }
        }

        public event DownloadEndEventHandler OnEndDownload
        {
            add { _dlEndEvent += value; }
            remove { _dlEndEvent -= value; }
        }

        public event StatusChangedEventHandler OnStatusChanged
        {
            add { _statusEvent += value; }
            remove { _statusEvent -= value; }
        }

        public event EndUpdateProcEventHandler OnEndUpdateProc
        {
            add { _endUpdateEvent += value; }
            remove { _endUpdateEvent -= value; }
        }

        #endregion

        #region Public Method

        /// <summary>
        /// 开始插件的更新准备
        /// </summary>
        public VersionCollector BeginUpdatePlugin()
        {
            // Gives the caller the unused product versions to inspect; it then passes them to
            // CommitUpdatePlugin or RollbackUpdatePlugin.
            VersionCollector verCol = new VersionCollector();
            verCol.AddRange(new PrdVersionMgr().GetUnusedPrdVersions());

            return verCol;
        }

        public void CommitUpdatePlugin(VersionCollector verCol)
        {
            // Applies the caller's collection with the Unused status, so units marked unused are
            // taken into use.
            UpdateState.UnitUpdateMgr verMgr =
                new UpdateState.UnitUpdateMgr(
                    (int)DownloadStatus.Unused, verCol);
            verMgr.Update();
        }

        public void RollbackUpdatePlugin(VersionCollector verCol)
        {
            // Every unit in every product version is reset to UnModify before the collection is
            // applied, which reverts the whole set, not only the unused units.
            for (int i = 0; i < verCol.Count; i++)
            {
                PrdVersion vo = verCol.GetPrdVersion(i);

                foreach (Unit unit in vo.UnitList)
                {
                    unit.DownloadStatus = (int)DownloadStatus.UnModify;
                }
            }
            UpdateState.UnitUpdateMgr verMgr =
                new UpdateState.UnitUpdateMgr(
                (int)DownloadStatus.UnModify,
                verCol);
            verMgr.Update();
        }

        /// <summary>
        /// 开始系统更新
        /// </summary>
        /// <param name="userId">用户id</param>
        /// <param name="pwd">用户密码</param>
        /// <param name="computerId">机器硬件id</param>
        public System.Threading.Thread Start(string userId, string pwd, string computerId)
        {
            _userId = userId;
            _pwd = pwd;
            _computerId = computerId;
            // UpdateProc reads the three fields just set, so they must be assigned before the
            // thread starts.
            System.Threading.Thread T = new System.Threading.Thread(new ThreadStart(UpdateProc));
            // A background thread does not keep the process alive on exit. The thread is returned
            // so the caller can join or abort it; an abort is caught in UpdateProc.
            T.IsBackground = true;
            T.Start();
            return T;
        }
        /// <summary>
        /// 更新线程函数
        /// </summary>
        private void UpdateProc()
        {
            try
            {
                hasDownloadFailedUnit = false;
                Boolean hasModifyUpdate = false;
                // A fresh, empty working list. If collection is skipped below, it stays empty, the
                // download loop never runs and the end event fires with null.
                _verCol = new VersionCollector();
                UpdateState.UnitUpdateMgr verMgr;
                if (mVerCol == null)
                {
                    mVerCol = new VersionCollector();
                    // Fire OnStatusChanged event
                    if (_statusEvent != null)
                    {
                        _statusEvent(ProgressStatus.Collecting);
                    }
                    // Fire OnCollectVersion event
                    if (_verEvent != null)
                    {
                        // The handler fills mVerCol by reference, possibly on another thread. The
                        // loop then spins until GlobalVariables.isEndCollectVersion turns true.
                        // The flag is reset afterwards so the next run waits again.
                        _verEvent(ref this.mVerCol);
                        // Updater 等待收集版本
                        while (!GlobalVariables.isEndCollectVersion)
                        {
                        }
                        GlobalVariables.isEndCollectVersion = false;

                        // Fire OnStatusChanged event
                        if (_statusEvent != null)
                        {
                            _statusEvent(ProgressStatus.Requring);
                        }
                        // Writes the collected versions with the Unupdated status, then reloads
                        // every product version so _verCol reflects what was just written.
                        verMgr = new UpdateState.UnitUpdateMgr(
                            (int)VersionStatus.Unupdated, mVerCol);
                        verMgr.Update();
                        //read out update mode
                        _verCol.Clear();
                        _verCol.AddRange(new PrdVersionMgr().GetAllPrdVersions());
                    }
                }
                // Unfinished units come before downloaded ones. The outer loop ends when neither
                // kind is left, and then the end event reports success with null.
                Unit unit = this.CheckDownloadStatus();

                while (unit != null)
                {
                    // The manager's State comes from the unit's status. This inner loop repeats
                    // until State reads 0, so it relies on Update moving State along. An Unused
                    // state ends the whole run right away with a null end event.
                    verMgr = new UpdateState.UnitUpdateMgr(
                        unit.DownloadStatus, _verCol);
                    while ((int)verMgr.State.State != 0)
                    {
                        if (verMgr.State.State
                            == DownloadStatus.Unused)
                        {
                            if (_endUpdateEvent != null)
                            {
                                _endUpdateEvent(null);
                            }
                            return;
                        }
                        if (verMgr.State.State
                            == DownloadStatus.Unfinished)
                        {
                            if (_statusEvent != null)
                            {
                                _statusEvent(ProgressStatus.Downloading);
                            }

                            // The pruning and merge below run once per UpdateProc call, guarded by
                            // hasModifyUpdate, even if several units pass through the Unfinished
                            // state.
                            if (!hasModifyUpdate)
                            {
                                //删除有相同名称和目录的versionNo值较小的单元
                                for (int i = 0; i < _verCol.Count; i++)
                                {
                                    PrdVersion pv = _verCol.GetPrdVersion(i);
                                    Unit unittemp = new Unit();
                                    // Placeholder with an empty name, so the first real unit
                                    // matches it only if that unit's name is also empty.
                                    unittemp.UnitName = "";
                                    ArrayList list = new ArrayList();
                                    foreach (Unit u in pv.UnitList)
                                    {
                                        // Only neighbouring units are compared. When a unit has
                                        // the same name and client path as the one just before it,
                                        // the earlier one is marked for removal. For units A, A',
                                        // B, only A is removed. Removal waits until after the
                                        // foreach, because changing an ArrayList while enumerating
                                        // it throws.
                                        if (u.UnitName.Equals(unittemp.UnitName)
                                            && u.CltFilePathName ==
                                            unittemp.CltFilePathName)
                                        {
                                            list.Add(unittemp);
                                        }
                                        unittemp = u;
                                    }
                                    foreach (Unit u in list)
                                    {
                                        pv.UnitList.Remove(u);
                                    }
                                }

                                // 铬租单元加载部分。
                                for (int i = 0; i < _verCol.Count; i++)
                                {
                                    PrdVersion pv = _verCol.GetPrdVersion(i);
                                    ArrayList newlist = new ArrayList();
                                    //
                                    //更新单元的循环
                                    //
                                    foreach (Unit unitUpdate in pv.UnitList)
                                    {
                                        //原始单元的循环
                                        for (int j = 0; j < mVerCol.Count; j++)
                                        {
                                            // For each collected product version, the update unit
                                            // is looked up by name and product version id. A match
                                            // may raise the collected version number. Each product
                                            // version with no match adds the update unit to
                                            // newlist once.
                                            PrdVersion pvTemp = mVerCol.GetPrdVersion(j);
                                            bool isExist = false;
                                            foreach (Unit unitOriginal in pvTemp.UnitList)
                                            {
                                                if (unitOriginal.UnitName.Equals(unitUpdate.UnitName) &&
                                                    unitOriginal.PrdVerId == unitUpdate.PrdVerId)
                                                {
                                                    isExist = true;
                                                    //判断版本信息
                                                    string[] verTemp =
                                                        unitOriginal.VersionNo.Split('.');
                                                    string[] verUpdate =
                                                        unitUpdate.VersionNo.Split('.');
                                                    bool r = true;
                                                    // Version strings are compared number by number, and
                                                    // r stays true when the collected version is equal
                                                    // or newer. Example: collected "1.2.3" against
                                                    // update "1.3.0": the first parts are equal, then 2
                                                    // < 3 sets r false, so the collected unit becomes
                                                    // "1.3.0". A part that is not an integer stops the
                                                    // comparison with r unchanged. Extra parts beyond
                                                    // the shorter string are ignored.
                                                    for (int n = 0;
                                                         n < verTemp.Length
                                                         && n < verUpdate.Length;
                                                         n++)
                                                    {
                                                        try
                                                        {
                                                            int nTemp = int.Parse
                                                                (verTemp[n]);
                                                            int nUpdate = int.Parse
                                                                (verUpdate[n]);
                                                            if (nTemp > nUpdate)
                                                            {
                                                                break;
                                                            }
                                                            if (nTemp < nUpdate)
                                                            {
                                                                r = false;
                                                                break;
                                                            }
                                                        }
                                                        catch
                                                        {
                                                            break;
                                                        }
                                                    }
                                                    if (r)
                                                    {
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        unitOriginal.VersionNo = unitUpdate.VersionNo;
                                                        break;
                                                    }
                                                }
                                            }
                                            if (!isExist)
                                            {
                                                newlist.Add(unitUpdate);
                                            }
                                        }
                                    }
                                    // New units are added only after the enumeration of
                                    // pv.UnitList has finished, for the same reason as the removal
                                    // above.
                                    pv.UnitList.AddRange(newlist);
                                }
                                hasModifyUpdate = true;
                                // Credentials ride on the working collection, so later Update
                                // calls on it can read them.
                                _verCol.UserId = _userId;
                                _verCol.Password = _pwd;
                                _verCol.ComputerId = _computerId;
                                //更新版本数据库
                                verMgr = new UpdateState.UnitUpdateMgr(
                                    (int)VersionStatus.Unupdated, mVerCol);

                                try
                                {
                                    verMgr.Update();

                                }
                                catch (Exception ex)
                                {
                                    // A CalvorixException from writing the merged versions is
                                    // swallowed and the update carries on. Any other exception
                                    // goes to the outer handler, which wraps it as an update
                                    // error.
                                    if (!(ex is CalvorixException))
                                    {
                                        throw ex;
                                    }
                                }

                                // Reloads after the write. The manager is rebuilt on the refreshed
                                // list in the Unfinished state, so the checks that follow act on
                                // current data.
                                _verCol.Clear();
                                _verCol.AddRange(new PrdVersionMgr().GetAllPrdVersions());
                                verMgr = new UpdateState.UnitUpdateMgr(
                                    (int)DownloadStatus.Unfinished, _verCol);
                            }
                        }
                        // The Unfinished state's download events are forwarded to this object's
                        // subscribers through FireBeginDownload and FireEndDownload. They are
                        // attached before Update, which is when downloads can occur.
                        if (verMgr.State.State == DownloadStatus.Unfinished)
                        {
                            //动态连接方法
                            ((UpdateState.UnfinishedUnitState)verMgr.State).
                                OnBeginDownload += new DownloadBeginEventHandler(FireBeginDownload);
                            ((UpdateState.UnfinishedUnitState)verMgr.State).
                                OnEndDownload += new DownloadEndEventHandler(FireEndDownload);
                        }
                        if (verMgr.State.State == DownloadStatus.Downloaded)
                        {
                            if (_statusEvent != null)
                            {
                                _statusEvent(ProgressStatus.Updating);
                            }
                        }
                        verMgr.Update();

                        // Checked after every Update, so one failed unit stops the run. The outer
                        // catch passes this error to OnEndUpdateProc.
                        if (hasDownloadFailedUnit)
                        {
                            throw new CalvorixException(ErrorCode.ERROR_SYSTEM_UPDATED_DOWNLOAD_ERROR,
                                                "发生可更新单元下载错误，未完成更新",
                                                LogFactory.logUpdate);
                        }
                    }
                    // Rescans the working list. Units whose status changed during Update are no
                    // longer returned, which is how the outer loop moves forward.
                    unit = this.CheckDownloadStatus();
                }
                if (_endUpdateEvent != null)
                {
                    _endUpdateEvent(null);
                }
            }
            catch (ThreadAbortException ex)
            {
                // A thread abort only writes to standard error and raises no end event, so
                // subscribers are not told that the run stopped.
                System.Console.Error.WriteLine("用户终止线程：" + ex.Message);
            }
            catch (CalvorixException ee)
            {
                if (_endUpdateEvent != null)
                {
                    _endUpdateEvent(ee);
                }
            }
            catch (Exception e)
            {
                if (_endUpdateEvent != null)
                {
                    // Any other failure is wrapped in a CalvorixException that keeps the original
                    // as its inner cause. Subscribers therefore always get one exception type, or
                    // null on success.
                    _endUpdateEvent(new CalvorixException(ErrorCode.ERROR_SYSTEM_UPDATED_UPDATE_ERROR,
                        "系统更新主线程出错", LogFactory.logUpdate, e));
                }
            }

        }
        #endregion

        #region Event Fire

        /// <summary>
        /// Forwards download start from the state object to external subscribers. It does nothing
        /// if none are attached.
        /// </summary>
        private void FireBeginDownload(Unit unit)
        {
            if (_dlBeginEvent != null)
            {
                _dlBeginEvent(unit);
            }
        }

        private void FireEndDownload(Unit unit)
        {
            if (_dlEndEvent != null)
            {
                _dlEndEvent(unit);
            }
        }

        #endregion

        #region Common Method

        /// <summary>
        /// Returns the first unit with the given status, in product version order and then list
        /// order, or null if none is found, including when _verCol is empty.
        /// </summary>
        private Unit CheckDownloadStatus(DownloadStatus status)
        {
            for (int i = 0; i < _verCol.Count; i++)
            {
                PrdVersion vo = _verCol.GetPrdVersion(i);

                foreach (Unit unit1 in vo.UnitList)
                {
                    if (unit1.DownloadStatus == (int)status)
                    {
                        return unit1;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Unfinished units take priority, so an interrupted download is resumed before any
        /// downloaded unit is installed.
        /// </summary>
        private Unit CheckDownloadStatus()
        {
            Unit vo = null;

            // 查找是否有未完成的单元（有则返回）
            vo = CheckDownloadStatus(DownloadStatus.Unfinished);
            // 查找是否有已下载的单元（有则返回）
            vo = (null == vo) ? CheckDownloadStatus(DownloadStatus.Downloaded) : vo;

            return vo;
        }

        /// <summary>
        /// 插件更新
        /// </summary>
        private void UpdatePlugin()
        {
            // Works on a fresh copy of all product versions and returns without action unless some
            // unit is marked Unused.
            _verCol = new VersionCollector();
            _verCol.AddRange(new PrdVersionMgr().GetAllPrdVersions());

            // 从版本档案列表中查找下载状态标记为“未使用”的单元
            Unit unit = CheckDownloadStatus(DownloadStatus.Unused);

            if (null != unit)
            {
                UpdateState.UnitUpdateMgr verMgr =
                    new UpdateState.UnitUpdateMgr(
                        unit.DownloadStatus, _verCol);
                VersionCollector tmpVer = new VersionCollector();
                tmpVer.AddRange(new PrdVersionMgr().GetUnusedPrdVersions());

                // Without a plugin handler nothing is updated. With one, the thread spins until
                // GlobalVariables.isEndPluginsUpdate is set, resets the flag, then applies the
                // manager built from the unused unit's status.
                if (_plugEvent != null)
                {
                    _plugEvent(tmpVer);
                }
                else
                {
                    return;
                }

                // 等待插件更新完成
                while (!GlobalVariables.isEndPluginsUpdate)
                {
                }
                GlobalVariables.isEndPluginsUpdate = false;

                verMgr.Update();
            }
        }
        #endregion
    }
}
