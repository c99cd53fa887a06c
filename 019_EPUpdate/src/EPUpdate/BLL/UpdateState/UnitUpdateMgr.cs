/*
 * Holds the current AUnitUpdateState and delegates Update to it. The constructor picks the
 * starting state from a status code: 0 Using, 1 Unfinished, 2 Downloaded, 3 Unused, 4 Restore.
 * States replace the current state through the State setter in their ForwardState.
 */
using System.Web.Services.Protocols;
using com.obvolor.CALVORIX.EPUpdate.WebService;
using com.obvolor.CALVORIX.EPUpdate.Model;
using com.obvolor.CALVORIX.EPUpdate.Constants;
using com.obvolor.CALVORIX.CalvorixCommon;
namespace com.obvolor.CALVORIX.EPUpdate.BLL.UpdateState
{
    /// <summary>
    /// 单元更新管理器
    /// </summary>
    public class UnitUpdateMgr
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public UnitUpdateMgr(int status, VersionCollector verCol)
        {

            switch (status)
            {
                case 2:
                    _State = new DownloadedUpdateState(verCol, this);
                    break;
                case 1:
                    _State = new UnfinishedUnitState(verCol, this);
                    break;
                case 3:
                    _State = new UnusedUpdateState(verCol, this);
                    break;
                case 0:
                    _State = new UsingUpdateState(verCol, this);
                    break;
                case 4:
                    _State = new RestoreUpdateState(verCol, this);
                    break;
                default:
                    // Any other code leaves no state, and Update then throws a
                    // NullReferenceException.
                    _State = null;
                    break;
            }
        }
        #endregion

        #region 方法

        public AUnitUpdateState State
        {
            get { return _State; }
            set { _State = value; }
        }

        /// <summary>
        /// 更新
        /// </summary>
        public void Update()
        {
            // One call runs one state's pass. After a state switches itself, another call is
            // needed to run the next state.
            _State.Update();
        }

        #endregion
        #region 属性
        /// <summary>
        /// 当前状态
        /// </summary>
        private AUnitUpdateState _State;
        #endregion
    }
}
