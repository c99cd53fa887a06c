/*
 * Downloads every unit in Unfinished status into its product's DownloadTemp folder over HTTP,
 * pausing between attempts and resuming from the unit's stored offset. A successful unit is marked
 * Downloaded in memory. A failed unit is logged and saved as Using together with the following
 * same-named units, and UpdateMgr.hasDownloadFailedUnit is set. Nothing is rethrown, so the pass
 * moves on to the next unit. OnBeginDownload and OnEndDownload bracket each unit. When no
 * Unfinished unit remains, ForwardState installs a DownloadedUpdateState on the manager that
 * shares the same VersionCollector.
 */
using System;
using System.Web.Services.Protocols;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.EPUpdate.Constants;
using com.obvolor.CALVORIX.EPUpdate.Model;
using com.obvolor.CALVORIX.EPUpdate.Events;
using com.obvolor.CALVORIX.EPUpdate.WebService;
using com.obvolor.CALVORIX.EPUpdate.BLL.Downloader;
using com.obvolor.CALVORIX.EPUpdate.BLL.Updater;


namespace com.obvolor.CALVORIX.EPUpdate.BLL.UpdateState
{
    /// <summary>
    /// 下载未完成状态
    /// </summary>
    public class UnfinishedUnitState : AUnitUpdateState, IDownloadEvent, IUpdateEvents
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public UnfinishedUnitState(VersionCollector verCol, UnitUpdateMgr stateMgr)
            : base(verCol, stateMgr)
        {
            _State = DownloadStatus.Unfinished;
        }

        #endregion

        #region 属性
        /// <summary>
        /// This is the total number of attempts per unit, not extra retries: 3 means at most three
        /// calls to DownloadFile.
        /// </summary>
        private int _RetryAttempts = 3;
        /// <summary>
        ///断点续传尝试次数，默认为3次
        /// </summary>
        public int RetryAttempts
        {
            get { return _RetryAttempts; }
            set { _RetryAttempts = value; }
        }

        /// <summary>
        /// The pause before every attempt except the first.
        /// </summary>
        private int _SecondsBetweenDownloadRetry = 60;
        /// <summary>
        /// 断点续传时间间隔，默认为60秒
        /// </summary>
        public int SecondsBetweenDownloadRetry
        {
            get { return _SecondsBetweenDownloadRetry; }
            set { _SecondsBetweenDownloadRetry = value; }
        }
        #endregion

        #region 重写

        /// <summary>
        /// 转换更新状态
        /// </summary>
        protected override void ForwardState()
        {
            _State = DownloadStatus.Downloaded;
            // Swaps the manager's state, so the next UnitUpdateMgr.Update call installs the
            // downloaded files.
            this.UnitUpdateMgr.State = new DownloadedUpdateState(_VerCol, this.UnitUpdateMgr);

        }

        #region Events

        /// <summary>
        /// 开始下载事件
        /// </summary>
        public event DownloadBeginEventHandler OnBeginDownload;

        /// <summary>
        /// 下载结束事件
        /// </summary>
        public event DownloadEndEventHandler OnEndDownload;
        #endregion


        /// <summary>
        /// 下载文件
        /// </summary>
        public override void UpdateUnit(Unit unit)
        {
            try
            {
                if (OnBeginDownload != null) OnBeginDownload(unit);
                //##下载文件
                unit.SvrUrl = Encryptor.Decrypt(unit.SvrUrl, "ENCRYPTION_KEY_PLACEHOLDER");
                int SecondsTillRetry = 0;
                int i = 0;
                // With the defaults, attempts start at about 0, 60 and 120 seconds, and the third
                // failure is rethrown to the outer handler. A RetryAttempts of 0 or less skips the
                // loop, and the unit is still marked Downloaded.
                while (i < _RetryAttempts ) 
                { 
                    Thread.Sleep(TimeSpan.FromSeconds(SecondsTillRetry));
                    SecondsTillRetry = SecondsBetweenDownloadRetry;
                    try
                    {
                        // Each attempt resumes from unit.Offset, which the finally block in
                        // DownloadFile updated after the previous attempt.
                        unit.Offset = DownloadFile(unit);
                        break;
                    }
                    catch (CalvorixException)
                    {
                        i++;
                        if (i >= _RetryAttempts) throw;
                    }
                }

                // Only the in-memory status changes here. UpdateUnitInfo is not called, but the
                // next scan in Update skips this unit.
                unit.DownloadStatus = (int)DownloadStatus.Downloaded;
            }
            catch (CalvorixException ex)
            {
                ex.Log();
                //数据库中状态并发修改,刷新当前单元状态
                UnitMgr mgr = new UnitMgr();
                // Setting Using keeps a failed unit out of both this scan and the Downloaded
                // state.
                unit.DownloadStatus = (int)DownloadStatus.Using;
                mgr.Update(unit);
                Unit unitInTmp = this.UpdatingUnit;
                // The following Unfinished units with the same name are also set to Using and
                // saved, so they are not downloaded again. The loop stops at the first unit with
                // another name.
                while (unitInTmp != null && unitInTmp.UnitName.Equals(unit.UnitName))//是当前要更新的单元不再下载一次
                {
                    unitInTmp.DownloadStatus = (int)DownloadStatus.Using;
                    unit.SvrUrl = Encryptor.Encrypt(unit.SvrUrl, "ENCRYPTION_KEY_PLACEHOLDER");
                    mgr.Update(unitInTmp);
                    unitInTmp = this.UpdatingUnit;
                    if (unitInTmp == null)
                    {
                        break;
                    }
                }
                //记录更新失败的产品
                UpdateMgr.hasDownloadFailedUnit = true;

            }
            catch (Exception ex)
            {
                //##记录日志
                new CalvorixException(ErrorCode.ACCESS_FILE_OPERATE_ERR, "下载文件失败，URL：" + unit.SvrUrl,
                            LogFactory.logUpdate, ex);

                //数据库中状态并发修改,刷新当前单元状态
                UnitMgr mgr = new UnitMgr();
                // Same recovery as the CalvorixException handler, for exceptions that were not
                // wrapped as CalvorixException.
                unit.DownloadStatus = (int)DownloadStatus.Using;
                mgr.Update(unit);
                Unit unitInTmp = this.UpdatingUnit;
                while (unitInTmp != null && unitInTmp.UnitName.Equals(unit.UnitName))//是当前要更新的单元不再下载一次
                {
                    unitInTmp.DownloadStatus = (int)DownloadStatus.Using;
                    unit.SvrUrl = Encryptor.Encrypt(unit.SvrUrl, "ENCRYPTION_KEY_PLACEHOLDER");
                    mgr.Update(unitInTmp);
                    unitInTmp = this.UpdatingUnit;
                    if (unitInTmp == null)
                    {
                        break;
                    }
                }
                //记录更新失败的产品
                UpdateMgr.hasDownloadFailedUnit = true;
            }
            finally
            {
                // Runs on success and failure alike, after the unit's status has been set.
                if (OnEndDownload != null)
                    OnEndDownload(unit);
            }
        }

        /// <summary>
        /// 下载单个文件
        /// </summary>
        private int DownloadFile(Unit unit)
        {
            // Stays 0 if the downloader fails before reading the response length.
            long fileSize = 0;
            int offset = unit.Offset;
            try
            {
                //##通过产品路径得到的下载临时目录
                IDownloader downloader = DownloaderFactory.GetDownloader(DownloadType.Http);
                // This is the same folder DownloadedUpdateState later reads the file from.
                DownloadTempDirectory = GlobalVariables.startupPath + PLUGIN_DIRECTORY + "\\" + new PrdVersionMgr().GetPrdName(unit.PrdVerId)
                    + DOWNLOAD_DIRECTORY;
                //如果这个文件是只读属性则修改为正常属性
                if (File.Exists(DownloadTempDirectory + "\\" + unit.FileName))
                {
                    // Attributes are reset first so a read-only partial file can still be appended
                    // to or deleted by the downloader.
                    File.SetAttributes(DownloadTempDirectory + "\\" + unit.FileName, FileAttributes.Normal);
                }
                int offsetThisTime = downloader.DownloadFile(
                    "http://" + GetIp.Ip + unit.SvrUrl,
                    DownloadTempDirectory + "\\" + unit.FileName,
                    ref offset,
                    out fileSize);
                return offsetThisTime;
            }
            catch (UriFormatException ex)
            {
                // Every failure is wrapped as a CalvorixException with ACCESS_FILE_OPERATE_ERR,
                // the only exception type the retry loop in UpdateUnit counts.
                throw new CalvorixException(ErrorCode.ACCESS_FILE_OPERATE_ERR, "下载文件失败，错误的URL格式：http://" + GetIp.Ip + unit.SvrUrl,
                            LogFactory.logUpdate, ex);
            }
            catch (Exception ex)
            {
                throw new CalvorixException(ErrorCode.ACCESS_FILE_OPERATE_ERR, "下载文件失败，URL：http://" + GetIp.Ip + unit.SvrUrl,
                            LogFactory.logUpdate, ex);
            }
            finally
            {
                // Writing the size and offset back here keeps the resume progress on the unit for
                // the next attempt, whether or not this one succeeded.
                unit.FileSize = fileSize;
                unit.Offset = offset;
            }
        }

        /// <summary>
        /// 修改单元信息--使用的临时方法
        /// </summary>
        protected override void UpdateUnitInfo(Unit unit)
        {
            new UnitMgr().Update(unit);
        }

        #endregion
    }
}
