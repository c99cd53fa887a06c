/*
 * Lists the error codes of all modules as one enum. Members without an explicit value are numbered
 * by position from zero. The aliases at the end reuse those numbers, so several names map to one
 * code.
 */
namespace com.obvolor.cusdeci.common.log
{
    /// <summary>
    /// 错误代码定义
    /// </summary>
    public enum ErrorCode
    {
		/// <summary>
		/// D001 is 0 and each following unassigned member is one higher. Inserting or reordering a
		/// member shifts the value of every member after it.
		/// </summary>
		D001,
		D002,
		D101,
		D102,
		S001,
		S002,
		S003,
		W001,
		I001,
		B001,
		B002,
		X001,
        /// <summary>
        /// The names do not carry their numbers: X076 comes after X001 (11), so its value is 12.
        /// </summary>
        X076,
        X077,
        S076,
        S077,
        S078,
        S079,
        S080,
        D076,
        D176,
        D177,
        S081,

		F001,
		F002,
		F003,
		F004,
		F005,
		F006,
		F007,
		F008,
		F009,
		F010,
		F011,
        CY01,
        CY02,
        PA01,
        PA02,
        PA03,
        GM01,
        RM01,
        RM02,
        UM01,

        // 各模块按名称使用的错误代码
        DB_QUERY_FAIL,                         //查询单证（回执）信息错误
        /// <summary>
        /// DB_ERROR is 44, and three aliases below also point at it. Enum.ToString on 44 may
        /// therefore return any of those four names.
        /// </summary>
        DB_ERROR,                              //添加单证信息错误
        ERR_DATABASE_ERROR,                    //修改单证信息错误
        DB_ADD_FAIL,                           //修改单证状态信息错误
        AccessDb,                              //修改打印日期失败
        COMMON_DATA_INVALID,                   //删除、恢复、清空单证信息错误
        NetworkConnect,                        //获取单证信息错误
        DataConvertError,                      //接收数据错误
        导入文件至系统时发生错误,
        DATA_ADD_ERROR,                        //公司库添加、修改、删除出错
        DATA_QUERY_ERROR,                      //公司库查询出错
        S_040101,                              //添加手册信息错误
        MNL_SERVICE_NETWORK_FAIL,              //通关平台服务器停止
        BE_WSInvokeFailed,                     //校验时调用服务出错
        QUERY_FAILED,                          //校验时查询参数出错
        conParaDBAccess,
        Invalid_SQL,
        DB_OPERATE_ERR,
        DB_QUERY_INFO,
        Exc_Check_Qry_Bus_Param,
        E022,
        GENERAL_REPLY_QUERY_LICENSE,
        CHECK_LOGICAL_ERROR,
        CHECK_OTHER_ERROR,

        // 同一含义的名称取同一值
        UserLimitManage_m11 = GM01,            //更新组数据出错
        UserLimitManage_R01 = RM01,            //获取角色表的所有信息出错
        UserLimitManage_m10 = RM02,            //更新角色表出错
        DeleteDataErr = UM01,                  //修改用户组信息和角色信息出错
        EU_FIND_TABLE_FAIL = PA01,             //获得参数表的数据集出错
        PARAM_MANAGER_FIND_FIELD_NAME_FAIL = PA02,   //获得字段的中英文名称出错
        PARAM_MANAGER_FIND_FIELD_CNNAME_FAIL = PA03, //执行sql语句出错（参数管理）
        FtpError = F001,                       //FTP文件操作出现异常
        DATABASE_QUERY_ERROR = DB_QUERY_FAIL,
        DATABASE_OPERATION_ERROR = DB_ERROR,
        ECode_DataBase = DB_ERROR,
        E99059_DBException = DB_ERROR,
        CUSTOM_DATAPROCESS = ERR_DATABASE_ERROR,
        DataBase_Operation_Error = DB_ADD_FAIL,
        E_040107 = MNL_SERVICE_NETWORK_FAIL
	}
}
