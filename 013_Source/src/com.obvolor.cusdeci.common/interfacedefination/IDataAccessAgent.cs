using System;
using System.Data;
using System.Data.OleDb;

namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// 数据库连接类型：共3种类型
	/// AccessPara-Access参数库;二版新数据库安装后，此类连接废弃，调用连接SQLPara的连接
	/// AccessBackup-Access备份库
	/// AccessWork-Access备份库  
	/// </summary>
	public enum ConnType{AccessPara=0,AccessBackup=1,AccessWork=3,
                        /// <summary>
                        /// No member has the value 2, and AccessWork is 3.
                        /// </summary>
                        SqlPara=4,SqlBackup=5,SqlWork=6,
                        AccessCompany=7,
                        //DataAccessManager.GetConnection 按名称取连接：ParaDB、BackUpDB、WorkingDB、WorkingAndParaDB（公司库）,
                        //StaticDB、StaticBackUp、StaticTable（配置项AccessBackup）
                        ParaDB=AccessPara,BackUpDB=AccessBackup,WorkingDB=AccessWork,WorkingAndParaDB=AccessCompany,
                        /// <summary>
                        /// StaticDB, StaticBackUp and StaticTable have their own values 8 to 10, so
                        /// they never resolve to one of the Access connections above.
                        /// </summary>
                        StaticDB=8,StaticBackUp=9,StaticTable=10,
                        //各模块使用的名称，同一数据库取同一值
                        //工作库：报关单、回执、映射、附加属性（Odditional）、用户权限
                        Custom=AccessWork,DataBase=AccessWork,Work=AccessWork,Working=AccessWork,workingdatabase=AccessWork,
                        /// <summary>
                        /// These names are aliases with equal values. Two of them can't both be
                        /// case labels in one switch, and ToString may return any name in the
                        /// group, so compare by value.
                        /// </summary>
                        WorkingSheetConn=AccessWork,SECOND=AccessWork,WIP_DECL=AccessWork,DeclLocalProcess=AccessWork,
                        CusdeciV403=AccessWork,SELFDATADBCONNECTION=AccessWork,TransConn=AccessWork,
                        ConnForExternalExchange=AccessWork,OddiConfig=AccessWork,Main=AccessWork,RoleManage=AccessWork,Local=AccessWork,
                        //备份库
                        BackupDataBase=AccessBackup,BackupSheetConn=AccessBackup,
                        //参数库：参数表、手册、企业性质
                        DB_CONNECT_PATH=AccessPara,MnlCustoms=AccessPara,CTF=AccessPara,DEFAULT=AccessPara,
                        //公司库
                        GCC_MAIN_CLNP_DB=AccessCompany,SYS_USR_DATASOURCE=AccessCompany,
	}

	/// <summary>
	/// IDataAccessAgent 数据库连接单元接口类
	/// </summary>
	public interface IDataAccessAgent : ICUSDECIUnit
	{
		/// <summary>
		/// 获取数据库句柄
		/// </summary> 
		/// <returns>IDataAccessHandler 连接句柄</returns>
		IDataAccessHandler GetDefaultDataAccessHadnler();

		/// <summary>
		/// 获取数据库句柄
		/// </summary> 
		/// <param name="strID">某个业务的句柄标识</param>
		/// <returns>IDataAccessHandler 连接句柄</returns>
		IDataAccessHandler GetDataAccessHandlerByID(string strID);

		/// <summary>
		/// 获取连接
		/// </summary> 
		/// <param name="conn">连接数据库类型</param>
		/// <returns>OleDbConnection 数据库连接</returns>
		OleDbConnection GetConnection(ConnType conn);

        /// <summary>
        /// Builds the OleDb connection string for the working database, the one the AccessWork
        /// aliases point to.
        /// </summary>
        string GenerateWorkingDBString();

        /// <summary>
		/// 生成参数库Oledb字符串
		/// </summary>
		/// <returns>参数库字符串</returns>
		string GenerateParaDBString();

        /// <summary>
        /// Builds the OleDb connection string for the backup database, the one the AccessBackup
        /// aliases point to.
        /// </summary>
        string GenerateBackUpDBString();


        /// <summary>
		/// 执行任意SQL语句
		/// </summary>
		/// <returns>execute successfully:true,else false</returns>
		DataSet ExecuteNoneQuery(String sqlCommand, OleDbConnection Conn);


		/// <summary>
		/// 数据更新执行非查询语句，数据更新操作使用，如果使用consumerdataset，需要GetChange获取新值
		/// </summary>
		void  UpdateData(String UpdateCommand,OleDbConnection Conn,OleDbTransaction Trans);
    }

	/// <summary>
	/// 数据库句柄接口类，一个用户对象使用一个句柄进行业务操作，不同业务对应不同的句柄
	/// </summary>
	public interface IDataAccessHandler
	{
		/// <summary>
		/// 业务连接规则
		/// </summary>
		/// <param name="Processor">业务使用的处理句柄</param>
		void SetProcessor(IDataAccessHandler Processor);

		/// <summary>
		/// 数据更新执行非查询语句，数据更新操作使用，如果使用consumerdataset，需要GetChange获取新值
		/// </summary>
		void  UpdateData(String UpdateCommand,OleDbConnection Conn,OleDbTransaction Trans);

		/// <summary>
		/// 执行任意SQL语句，参数、工作、备份数据查询使用
		/// </summary>
		/// <returns>execute successfully:true,else false</returns>
		DataSet ExecuteQuery(String sqlCommand,OleDbConnection Conn);

		/// <summary>
		/// 数据更新操作（具体某张数据表） 只支持Access，不支持SQLServer
		/// </summary>
		void UpdateData(DataSet data,OleDbCommand cmmUpdata,OleDbConnection Conn,OleDbTransaction Trans);

		/// <summary>
		/// 数据新增操作（具体某张数据表）
		/// </summary>
		void AddData(DataSet data,OleDbCommand cmmUpdata,OleDbConnection Conn,OleDbTransaction Trans);

	}

}
