/*
 * Installs downloaded units. For each unit in Downloaded status, the current client file is
 * renamed to .bak. The file in the product's DownloadTemp folder is then handed to the IUpdater
 * chosen by the unit's OptType, and the unit is saved as Unused. OnEndDownload fires only when a
 * backup was made. ForwardState changes only this object's own status to Unused and leaves the
 * manager's current state in place.
 */
using System;
using System.IO;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.EPUpdate.Events;
using com.obvolor.CALVORIX.EPUpdate.Constants;
using com.obvolor.CALVORIX.EPUpdate.Model;
using com.obvolor.CALVORIX.EPUpdate.BLL.Updater;

namespace com.obvolor.CALVORIX.EPUpdate.BLL.UpdateState
{
    /// <summary>
    /// 已下载新版本状态
    /// </summary>
    public class DownloadedUpdateState : AUnitUpdateState
    {
        #region events

        public event DownloadEndEventHandler OnEndDownload;

        #endregion
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="verCol">本地版本信息</param>
        public DownloadedUpdateState(VersionCollector verCol, UnitUpdateMgr stateMgr)
            : base(verCol, stateMgr)
        {
            _State = DownloadStatus.Downloaded;
        }
        #endregion

        #region 重写
        /// <summary>
        /// 切换更新状态
        /// </summary>
        protected override void ForwardState()
        {

            _State = DownloadStatus.Unused;
        }

        /// <summary>
        /// 更新单元
        /// </summary>
        public override void UpdateUnit(Unit unit)
        {
            //##备份旧系统文件
            BackUpFile(unit);

            //#更新文件
            IUpdater updater = UpdaterFactory.GetUpdater(unit.OptType);

            
            // An empty client file path falls back to the product's plugin folder,
            // <startup>\Plugin\<product name>, as in BackUpFile.
            if (unit.CltFilePathName == "")
            {
                unit.CltPath = GlobalVariables.startupPath;
                unit.CltPath = unit.CltPath + PLUGIN_DIRECTORY + "\\" + new PrdVersionMgr().GetPrdName(unit.PrdVerId);
            }
            //#新文件为临时目录中的文件
            DownloadTempDirectory = GlobalVariables.startupPath + PLUGIN_DIRECTORY + "\\" + new PrdVersionMgr().GetPrdName(unit.PrdVerId)
                + DOWNLOAD_DIRECTORY;

            try
            {

                // The source is the file UnfinishedUnitState downloaded, DownloadTemp\<FileName>,
                // and the target is the unit's client file path.
                updater.Update(DownloadTempDirectory + "\\" + unit.FileName, unit.CltFilePathName);
            }
            catch (CalvorixException ex)
            {
                ex.Log();
                //数据库中状态并发修改,刷新当前单元状态
                UnitMgr mgr = new UnitMgr();
                // On failure the unit is set back to Using and saved, so the scan in Update no
                // longer returns it.
                unit.DownloadStatus = (int)DownloadStatus.Using;
                mgr.Update(unit);
                Unit unitInTmp = this.UpdatingUnit;
                // Also moves the following Downloaded units with the same name to Using,
                // rescanning after each one. The loop stops at the first match with another name.
                while (unitInTmp != null && unitInTmp.UnitName.Equals(unit.UnitName))//是当前要更新的单元不再下载一次
                {
                    unitInTmp.DownloadStatus = (int)DownloadStatus.Using;
                    mgr.Update(unitInTmp);
                    unitInTmp = this.UpdatingUnit;
                    if (unitInTmp == null)
                    {
                        break;
                    }
                }
                // Only file-access errors propagate, which stops Update before ForwardState and
                // leaves the old file as .bak. For other codes, execution continues to
                // UpdateUnitInfo, which saves the unit as Unused.
                if ((ex.ErrorCode).Equals(ErrorCode.ACCESS_FILE_OPERATE_ERR))
                {
                    throw ex;
                }
            }
            

            //修改本地单元信息
            UpdateUnitInfo(unit);
        }

        /// <summary>
        /// 备份旧文件
        /// </summary>
        private void BackUpFile(Unit unit)
        {
            //开始指向旧文件
            if (unit.CltFilePathName == "")
            {
                unit.CltPath = GlobalVariables.startupPath;
                unit.CltPath = unit.CltPath + PLUGIN_DIRECTORY + "\\" + new PrdVersionMgr().GetPrdName(unit.PrdVerId);
            }
            //#如果该文件不存在，则无需备份
          
            if (!File.Exists(unit.CltFilePathName))
            {
                // There is nothing to back up on a first install, and OnEndDownload is not raised
                // in that case.
                return;
            }

            //#如果备份文件存在
            if (File.Exists(unit.CltFilePathName + ".bak"))
            {
                // Attributes are cleared first so File.Delete can remove a read-only .bak, and
                // File.Move then has a free target name.
                File.SetAttributes(unit.CltFilePathName + ".bak", FileAttributes.Normal);
                File.Delete(unit.CltFilePathName + ".bak");
            }

            //#文件存在则备份
            File.Move(unit.CltFilePathName, unit.CltFilePathName + ".bak");
            if (OnEndDownload != null) OnEndDownload(unit);
        }

        /// <summary>
        /// 更新单元信息
        /// </summary>
        protected override void UpdateUnitInfo(Unit unit)
        {
            unit.DownloadStatus = (int)DownloadStatus.Unused;
            new UnitMgr().Update(unit);
        }

        #endregion
    }
}
