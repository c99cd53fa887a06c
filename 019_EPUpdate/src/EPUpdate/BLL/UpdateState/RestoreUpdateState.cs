/*
 * Undoes an installed update. For each unit in Restore status, the client file is replaced with
 * the .bak copy that DownloadedUpdateState made, and the unit is then saved as Using. ForwardState
 * does nothing, so the manager keeps this state after the pass.
 */
using System.IO;
using com.obvolor.CALVORIX.EPUpdate.Model;
using com.obvolor.CALVORIX.EPUpdate.Constants;
using com.obvolor.CALVORIX.CalvorixCommon;

namespace com.obvolor.CALVORIX.EPUpdate.BLL.UpdateState
{
    /// <summary>
    /// 旧系统文件恢复状态
    /// </summary>
    public class RestoreUpdateState : AUnitUpdateState
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public RestoreUpdateState(VersionCollector verCol, UnitUpdateMgr stateMgr)
            : base(verCol, stateMgr)
        {
            _State = DownloadStatus.Restore;
        }

        #endregion

        #region 重写

        /// <summary>
        /// 状态转换
        /// </summary>
        protected override void ForwardState()
        {
        }

        /// <summary>
        /// 更新
        /// </summary>
        public override void UpdateUnit(Unit unit)
        {
            //#恢复文件
            RestoreFile(unit);

            //#更新单元信息
            UpdateUnitInfo(unit);
        }

        /// <summary>
        /// 恢复旧系统文件
        /// </summary>
        private void RestoreFile(Unit unit)
        {
            //记号文件指向备份文件
            if (unit.CltFilePathName == "")
            {
                // Uses the same plugin-folder fallback as BackUpFile, so the .bak name is built
                // the same way.
                unit.CltPath = GlobalVariables.startupPath;
                unit.CltPath = unit.CltPath + PLUGIN_DIRECTORY + "\\" + new PrdVersionMgr().GetPrdName(unit.PrdVerId);
            }
            //#判断备份文件是否存在
            if (!File.Exists(unit.CltFilePathName + ".bak"))
            {
                // Without a backup the current file is kept, but UpdateUnit still saves the unit
                // as Using.
                return;
            }

            //#如果旧系统文件存在
            if (File.Exists(unit.CltFilePathName))
            {
                // The current file is removed first because File.Move fails when the destination
                // exists. Clearing attributes lets a read-only file be deleted.
                File.SetAttributes(unit.CltFilePathName, FileAttributes.Normal);
                File.Delete(unit.CltFilePathName);
            }

            //#恢复文件名为旧系统文件
            File.Move(unit.CltFilePathName + ".bak", unit.CltFilePathName);
        }

        /// <summary>
        /// 更新单元信息
        /// </summary>
        protected override void UpdateUnitInfo(Unit unit)
        {
            unit.DownloadStatus = (int)DownloadStatus.Using;
            new UnitMgr().Update(unit);
        }

        #endregion
    }
}
