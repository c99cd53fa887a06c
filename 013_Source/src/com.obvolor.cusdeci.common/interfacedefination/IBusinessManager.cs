using System.Windows.Forms;

namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// The IBusinessManager interface should be implemented by those items that can act as a plugin for the CALVORIXBusiness 
	/// application.
	/// </summary>
	public interface IBusinessManager : ICUSDECIUnit
	{
		#region Methods
        /// <summary>
        /// Most of these getters return managers that also extend ICUSDECIUnit, so callers can Init
        /// and invoke them the same way as any unit.
        /// </summary>
        ICustomDataManager GetCustomManager();
        IParameterManager GetParameterManager();
        IBackupManager GetBackupManager();
        IUserRoleManager GetUserManager();
        IBusinessFunctionManager GetFunctionAccessManager();
        

        IOptionManager GetSystemOptionManager();
        IVersionManager GetVersionManager();

        IOdditionalManager GetOdditionalManager();

        IQPDataTransformationManager GetQPDataTransformationManager();
        #endregion
	}
}
