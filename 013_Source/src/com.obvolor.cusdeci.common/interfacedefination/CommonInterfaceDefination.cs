/*
 * Lets a caller reach every service through one ISysControlHanlder, which hands out the business,
 * utility and data-access managers and holds the current user's name, password and UserInfo. The
 * utility manager in turn gives out the validation, local-setting, data-transfer, cryptography,
 * import/export, key and communication managers, plus a log4net logger. Validation rules are
 * fetched from IValidationManager by ID, bound to an ITxtValue text source and can be given
 * another rule as a sub handler. User, group and role handling goes through the three managers of
 * IUserRoleManager, and ProxySelf encodes a two-part self/proxy setting.
 */
namespace com.obvolor.cusdeci.common.interfacedefination
{
    using System;
    using System.Windows.Forms;
    using log4net;
    using System.Data;
    using com.obvolor.cusdeci.common.datatype;
    using com.obvolor.cusdeci.controls;

    #region ISysControlHanlder Interface
    /// <summary>
    /// 业务系统命令总处理器接口
    /// 该接口的实现类主要对外部提供集中调度
    /// 功能模块处理器服务的技术支持。
    /// 外部命令可以通过该处理器调度所有支持
    /// 的功能模块，该处理数据访问接口，校验
    /// </summary>
    public interface ISysControlHanlder : ICUSDECIUnit
    {
        IBusinessManager GetBusinessHandler();
        IUtilityManager GetUtilityHandler();
        IDataAccessAgent GetDataAccessManager();

        string CurrentUser { get; set; }
        string CurrentUserPwd { get; set; }
        UserInfo CurrentUserInfo{get;set;}
    }

    #endregion

    #region InfoXList interface
    public interface ITxtValue
    {
        /// <summary>
        /// The overloads taking an ID accept a key named like IValidatingRule.CheckerID, so a value
        /// can be read or written under a checker key; the other two overloads take no key.
        /// </summary>
        string GetTxtValue(string CheckerID);
        string GetTxtValue();

        void SetTxtValue(string CheckID, string Value);
        void SetTxtValue(string Value);
    }
    #endregion
    #region IUpdateManager Interface

    public interface IUpdateManager : ICUSDECIUnit
    {
        void Update();
    }
    #endregion

    #region IUserManage接口

    public interface IUserManage
    {
        void RoleUser_Deal(string User_Name, string Role_Name, string[] Group_Name, int[] Data_Limit);
        bool UserAdd(string User_Name, string ID_Card, string Account, int Limit_Sign, string Valid_Time, string Remark, string User_Type, string PassWord);
        bool UserValidate(string UserName, string PWD);
        bool PwdEdit(string UserName, string NewPwd);
        string GetUserType(string UserName);
        string[] GetRootUsers();
        DataSet GetAllUserInfo();
        bool UserDel(string UserName);
        string GetParentUser(string UserName);
    }

    #endregion
    #region IUserRoleManager interface
    public interface IUserRoleManager : ICUSDECIUnit
    {
        IGroupManage GetGroupManage();
        IRoleManage GetRoleManage();
        IUserManage GetUserManage();

        FunctionData GetUserRoleRight(string UserName);
        string[] GetGroupLimit(string user_name);
    }
    
    #endregion

    #region IUtilityManager Interface

    /// <summary>
    /// Utilitymanager 的接口定义
    /// </summary>
    public interface IUtilityManager : ICUSDECIUnit
    {
        IValidationManager GetValidationManager();
        IlocalSettingManager GetLocalSettingManager();
        IDataTransManager GetDataTransManager();
        log4net.ILog GetLogHandler();
        IDataCryptographyMgr GetDataCrytographyManager();
        IDataImportExportManager GetImportExportManager();
        IKeyManager GetKeyManager();

        ICommunicationManager GetCommunicationManager();

    }
    #endregion

    #region Validation manager interface
    public interface IValidatingRule
    {
        void SetBindingTxt(ITxtValue Txt);
        string CheckerID { get; }
        string BindingTxt { get; }
        bool CheckValid(string Txt);
        bool CheckValid();
        void SetCheckResult(CheckResult Result);
        /// <summary>
        /// Accepts another IValidatingRule as a sub handler, so one rule can hold another.
        /// </summary>
        void SetChecker(IValidatingRule SubHandler);
        string ErrorString { get; }
        CheckResult GetCheckDelegate { get; }
    }

    public interface IValidationManager : ICUSDECIUnit
    {
        com.obvolor.cusdeci.common.interfacedefination.IValidatingRule GetRule(string ID);
        com.obvolor.cusdeci.common.interfacedefination.ICheckSpecial GetSpecialRule(string ID);
        
    }
    #endregion

    
    #region IVersionManager

    public interface IVersionManager : ICUSDECIUnit
    {
        void UpdateParaDB(int Type);
        void UpdateDll();
        void UpdateCfg();
    }
    #endregion
    #region Local setting manager interface

    public interface IlocalSettingManager : ICUSDECIUnit
    {
        bool SetValue(string Key, string Value)
            ;
        string GetValue(string Key);
    }
    #endregion

    /// <summary>
    /// The values act as two bits: Self is 1, Proxy is 2, and Both is 3, which is 1 plus 2. The
    /// enum has no Flags attribute.
    /// </summary>
    public enum ProxySelf
    {
        None = 0,
        Self = 1,
        Proxy = 2,
        Both = 3,
        //SystemParameter.ProxySelf 只区分是否自理：N 否（设置值0、2），Y 是（设置值1、3）
        N = None,
        Y = Self,
    }

}
