/*
 * Marks every unit in Unused status as Using and saves it, then installs a new UsingUpdateState
 * over the same VersionCollector on the manager.
 */
using com.obvolor.CALVORIX.EPUpdate.Constants;
using com.obvolor.CALVORIX.EPUpdate.Model;
using com.obvolor.CALVORIX.CalvorixCommon;

namespace com.obvolor.CALVORIX.EPUpdate.BLL.UpdateState
{
    /// <summary>
    /// 新系统文件未使用状态
    /// </summary>
    public class UnusedUpdateState:AUnitUpdateState
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public UnusedUpdateState(VersionCollector verCol, UnitUpdateMgr stateMgr)
            : base(verCol, stateMgr)
        {
            _State = DownloadStatus.Unused;
        }
        #endregion

        #region 重写
        /// <summary>
        /// 改变状态
        /// </summary>
        protected override void ForwardState()
        {

            _State = DownloadStatus.Using;
            // The next manager Update therefore asks the update service for newer versions.
            this.UnitUpdateMgr.State = new UsingUpdateState(_VerCol, this.UnitUpdateMgr);
        }

        /// <summary>
        /// 更新
        /// </summary>
        public override void UpdateUnit(Unit unit)
        {
            //#当新系统文件未使用过则使用
            UpdateUnitInfo(unit);
        }

        /// <summary>
        /// 改变状态
        /// </summary>
        protected override void UpdateUnitInfo(Unit unit)
        {
            unit.DownloadStatus = (int)DownloadStatus.Using;
            new UnitMgr().Update(unit);
        }

        #endregion

    }
}
