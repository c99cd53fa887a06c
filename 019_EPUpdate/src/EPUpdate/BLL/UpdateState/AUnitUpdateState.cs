/*
 * Base of the unit update state machine. Each concrete state owns one DownloadStatus value and
 * processes every unit in the shared VersionCollector that currently carries that status. Update
 * repeatedly takes the first matching unit from UpdatingUnit, hands it to UpdateUnit, and calls
 * ForwardState once none remain. ForwardState may install the next state on the owning
 * UnitUpdateMgr. A subclass must move each processed unit to another status, or Update keeps
 * finding the same unit.
 */
using System.Web.Services.Protocols;
using System.Windows.Forms;
using com.obvolor.CALVORIX.EPUpdate.Model;
using com.obvolor.CALVORIX.EPUpdate.Events;
using com.obvolor.CALVORIX.EPUpdate.WebService;
using com.obvolor.CALVORIX.EPUpdate.Constants;
using com.obvolor.CALVORIX.EPUpdate.BLL.Updater;
using com.obvolor.CALVORIX.EPUpdate.BLL.Downloader;
using com.obvolor.CALVORIX.CalvorixCommon;


namespace com.obvolor.CALVORIX.EPUpdate.BLL.UpdateState
{
	/// <summary>
	/// 抽象单元更新状态，是其它单元更新模式的抽象父类
	/// Abstract Node State class that acts as an abstract superclass for the other 
	///	node states 
	/// </summary>
	public abstract class AUnitUpdateState
	{
		#region  Abstract Members

        /// <summary>
        /// 转换状态
        /// </summary>
		protected abstract void ForwardState();

        /// <summary>
        /// 更新单元
        /// </summary>
		public abstract void UpdateUnit(Unit unit);
      
        /// <summary>
        /// 更新数据库里的单元信息
        /// </summary>
        protected abstract void UpdateUnitInfo(Unit unit);

	

		#endregion

		
		#region Constructors

        /// <summary>
        /// 构造函数
        /// </summary>
		public AUnitUpdateState(VersionCollector verCol, UnitUpdateMgr stateMgr)
		{
			_VerCol = verCol;
			unitUpdateMgr = stateMgr;
		}
		#endregion

		#region  Properties
        
        
        /// <summary>
        /// Subclasses append this to a product's plugin folder, so downloads land in
        /// &lt;startup&gt;\Plugin\&lt;product&gt;\DownloadTemp.
        /// </summary>
        protected const string DOWNLOAD_DIRECTORY = "\\DownloadTemp";
        protected const string PLUGIN_DIRECTORY = "\\Plugin";
        /// <summary>
        /// Defaults to the application's startup folder. The downloading and installing states
        /// overwrite it with the per-product temp folder before each use.
        /// </summary>
        private string _DownloadTempDirectory = Application.StartupPath;
        /// <summary>
        /// 下载文件临时目录
        /// </summary> 
        public string DownloadTempDirectory
        {
            get { return _DownloadTempDirectory; }
            set { _DownloadTempDirectory = value; }
            
        }

        /// <summary>
        /// 取客户端本地版本态对象
        /// </summary>
        public VersionCollector VerCol
		{
			get { return _VerCol; }
			set { _VerCol = value; }
		}

        /// <summary>
        /// Shared product and unit list. UsingUpdateState replaces it with the products returned by
        /// the update service.
        /// </summary>
        protected VersionCollector _VerCol;

        private UnitUpdateMgr unitUpdateMgr;

        /// <summary>
        /// 取当前状态下一个要更新的单元
        /// </summary>
        public Unit UpdatingUnit
        {
            get
            {
                // Scans products in collection order and their units in list order, returning the
                // first unit whose status equals this state's. It returns null when none match,
                // which ends the loop in Update.
                for (int i = 0; i < _VerCol.Count; i++)
                {
                    PrdVersion prdVersion = _VerCol.GetPrdVersion(i);
                    foreach (Unit unit in prdVersion.UnitList)
                    {
                        if (unit.DownloadStatus == (int)(_State))
                        {
                            return (Unit)unit;
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// 获取状态类型
        /// </summary>
        public DownloadStatus State
        {
            get { return _State; }
        }

        /// <summary>
        /// 单元更新器
        /// </summary>
        public UnitUpdateMgr UnitUpdateMgr
        {
            get { return unitUpdateMgr; }
            set { unitUpdateMgr = value; }
        }

        /// <summary>
        /// 状态类型
        /// </summary>
        protected DownloadStatus _State;
        #endregion

        #region Methods

        /// <summary>
        /// 更新
        /// </summary>
        public virtual void Update()
        {
            Unit unit = this.UpdatingUnit;
            // UpdatingUnit is read again after each unit because UpdateUnit can also change the
            // status of other units, as the failure paths do for units with the same name.
            while (unit != null)
            {
                UpdateUnit((Unit)unit);
                unit = this.UpdatingUnit;
            }
            // Reached only after no unit of this status remains. An exception from UpdateUnit
            // skips it.
            ForwardState();
        }

        #endregion
    }
}
