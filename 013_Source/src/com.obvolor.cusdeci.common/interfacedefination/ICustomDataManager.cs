using System;
using System.Data;
using com.obvolor.cusdeci.common.datatype;

namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// ICustomDataManager 的摘要说明。
	/// </summary>
	public interface ICustomDataManager : ICUSDECIUnit
	{
        #region 2009/09/19
        /// <summary>
        /// Looks up a single declaration by its pre-entry ID and returns it as a string.
        /// </summary>
        string GetCustomDataByPrentryID(string strID);
        #endregion

        #region workingdb/backupdb管理工具
        /// <summary>
        /// 插入预录申明表单，CustomsData 格式由DataAccess-Handler-CustomsDataSegment 组织
        /// </summary>
        /// <param name="xml">预录申明表单</param>
        /// <returns>Success ture/Failed false</returns>
        bool AddCustomData(DataSet xml);

		//XML格式
        bool AddCustomData(string xml);

		//XML格式
		bool UpdateCustomData(string xml);
		
        /// <summary>
        /// 清除预录数据库
        /// </summary>
        /// <returns>success-true;failed-false</returns>
        bool ClearCustom();

        /// <summary>
        /// 根据预录入编号将预录数据移到已删除库内
        /// </summary>
        /// <param name="strID">预录入编号</param>
        /// <returns>success-true;failed-false</returns>
        bool DeleteCustomByID(string strID);

        /// <summary>
        /// 根据预录入编号从已删除库内恢复预录数据
        /// </summary>
        /// <param name="strID">预录入编号</param>
        /// <returns>success-true;failed-false</returns>
        bool RestoreCustomByID(string strID);

        /// <summary>
        /// 根据预录入编号从已删除库内清除预录数据
        /// </summary>
        /// <param name="strID">预录入编号</param>
        /// <returns>success-true;failed-false</returns>
        bool ClearCustomByID(string strID);

        /// <summary>
        /// 按预录类别将预录数据移到已删除库内
        /// </summary>
        /// <param name="strType">预录类别</param>
        /// <returns>success-true;failed-false</returns>
        bool DeleteCustomByType(string strType);

        /// <summary>
        /// 按预录类别从已删除库内恢复预录数据
        /// </summary>
        /// <param name="strType">预录类别</param>
        /// <returns>success-true;failed-false</returns>
        bool RestoreCustomByType(string strType);

        /// <summary>
        /// 按预录类别从已删除库内清除预录数据
        /// </summary>
        /// <param name="strType">预录类别</param>
        /// <returns>success-true;failed-false</returns>
        bool ClearCustomByType(string strType);

        /// <summary>
        /// 查询预录工作数据库
        /// </summary>
        /// <param name="Condition">查询条件，从ConditionBuilder生成</param>
        /// <returns>数据集,之间返回UI使用的字段，以参数方式传递，可全可不全</returns>
        DataSet QueryWorking(ConditionBuilder Condition);

        /// <summary>
        /// 查询预录已删除数据库
        /// </summary>
        /// <param name="Condition">查询条件，从ConditionBuilder生成</param>
        /// <returns>数据集,之间返回UI使用的字段，以参数方式传递，可全可不全</returns>
        DataSet QueryBackup(ConditionBuilder Condition);

        /// <summary>
        /// 查询预录所有数据库
        /// </summary>
        /// <param name="Condition">查询条件，从ConditionBuilder生成</param>
        /// <returns>数据集,之间返回UI使用的字段，以参数方式传递，可全可不全</returns>
        DataSet QueryWorkingandBackup(ConditionBuilder Condition);

        /// <summary>
        /// 查询预录申报结果库
        /// </summary>
        /// <param name="strID">预录申报的序列号</param>
        /// <returns>数据集 [返回的数据集只能查询一个ID的记录，即只能含有一条申报结果(未删除的)，如果没有返回空]</returns>
        DataSet QueryWorkingResult(string strID);

        /// <summary>
        /// 查询预录已删除申报结果库
        /// </summary>
        /// <param name="strID">预录申报的序列号</param>
        /// <returns>数据集 [返回的数据集只能查询一个ID的记录，即只能含有一条申报结果(已删除的)，如果没有返回空]</returns>
        DataSet QueryBackupResult(string strID);

        /// <summary>
        /// 查询预录申报结果库(所有)
        /// </summary>
        /// <param name="strID">预录申报的序列号</param>
        /// <returns>数据集 [返回的数据集只能查询一个ID的记录，即只能含有一条申报结果(所有的)，如果没有返回空]</returns>
        DataSet QueryWorkingandBackupResult(string strID);

        /// <summary>
        /// Reads one record from the working database by pre-entry ID, unlike QueryWorkingResult,
        /// which reads the declaration result.
        /// </summary>
        DataSet QueryWorkDataByID(string strID);

        /// <summary>
        /// 备份数据到工作库
        /// </summary>
        /// <param name="DataSource">需要备份数据</param>
        /// <returns>数据集 备份数据库中的数据集 [对应增删改，多个表的情况]</returns>
        bool BackUpDataToBackDB(DataSet DataSource);

        /// <summary>
        /// 备份数据到恢复库
        /// </summary>
        /// <param name="DataSource">需要恢复的数据集</param>
        /// <returns>数据集 工作数据库中的数据集 [对应增删改，多个表的情况]</returns>
        bool RestoreDataFromBackDB(DataSet DataSource);
        #endregion

        //打印预录入数据和申报结果
        void PrintCustom(string strID,string Date);

        /// <summary>
        /// Returns the processor that sends this manager's declarations and handles their receipts.
        /// </summary>
        ICustomDataSendRsvProcessor GetSendRsvManager();

        //发送回执结果更新方法

        bool ChangeCustomDataStatus(string ID, string Status);

		/// <summary>
		/// Unlike RestoreCustomByID and RestoreCustomByType, this takes no ID or type filter.
		/// </summary>
		bool RestoreCustom();

		/// <summary>
		/// Builds a string from the given DataSet; the format is set by the implementation.
		/// </summary>
		string TransData(DataSet objData) ;

		//将000-XX-XXXXXXXXX这类的号码转换为000-XXXXXXXXXXXXX（大数据量预录入号转换）存入表内对应关系
        void AddPreEntryidMapping(string strPreEntryID,string EDIID);

        /// <summary>
        /// 查询预录对外统一显示的预录工作数据库[id_Mapping]
        /// </summary>
        /// <param name="type">查询类型</param>
        /// <returns>id_Mapping表数据集</returns>
        DataSet QueryWorkingWithMapping(string type);

        /// <summary>
        /// Reads the pair stored by AddPreEntryidMapping, going from the mapped ID back to the
        /// pre-entry ID.
        /// </summary>
        string GetPreIDbyEDIID(string ID);

        /// <summary>
        /// Inverse of GetPreIDbyEDIID; both read the same stored pairs.
        /// </summary>
        string GetEDIIDByPre(string ID);

        /// <summary>
        /// 主界面底行统计数据量
        /// </summary>
        /// <param name="Condition">查询条件，从ConditionBuilder生成</param>
        /// <returns>int 工作数据库中数据集总数</returns>
        Int32 GetCountByCondition(ConditionBuilder Condition);

        /// <summary>
        /// Type picks which query variant runs; the accepted values are fixed by the
        /// implementation.
        /// </summary>
        DataSet QueryWorkingForBackUpMoudle(ConditionBuilder Condition,int Type);


        //2007-11-26
        System.Collections.ArrayList GetFormListByID(string PreEntryID);
        /// <summary>
        /// Like GetFormListByID, each of these returns one part of a declaration as an ArrayList,
        /// keyed by pre-entry ID.
        /// </summary>
        System.Collections.ArrayList GetContainerByID(string PreEntryID);
        System.Collections.ArrayList GetCertListByID(string PreEntryID);
        System.Collections.ArrayList GetResultByID(string PreEntryID);
        //2007-11-26

        string GetStatusByID(string strID);
        /// <summary>
        /// Both dates are passed as strings, so the implementation decides which format it accepts.
        /// </summary>
        bool ChangeIEDate(string strID,string strDate);
        bool ChangeDeclDate(string strID,string strDate);
        /// <summary>
        /// A third AddCustomData overload; it takes an untyped object together with connType.
        /// </summary>
        bool AddCustomData(object Data,ConnType connType);
        /// <summary>
        /// DataSet counterpart of the string-based UpdateCustomData above.
        /// </summary>
        bool UpdateCustomData(DataSet Data);
	}
}
