/*
 * Unit contract for system options. It keeps a list of database server addresses, with add,
 * remove, list and existence check. It also exposes read/write settings for database strings, FTP,
 * dial-up connection, entry codes, refresh, send and receive filtering, self-declaration paths,
 * printing, backup and cleanup. Most settings are strings, bools or ints; a few are
 * ConfigCollection or ProxySelf objects, and KSDPro and JSTPro are read-only.
 */
using System.Data.OleDb;
using com.obvolor.cusdeci.common.datatype;


namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// IOptionManager 的摘要说明。
	/// </summary>
	public interface IOptionManager:ICUSDECIUnit
	{
		/// <summary>
		/// Add returns nothing while DelDBServerAddress reports success as a bool;
		/// IfHaveAddedDBServer lets callers test for an address first.
		/// </summary>
		void AddDBServerAddress(string DBServerAddress);

		bool DelDBServerAddress(string DBServerAddress);

		/// <summary>
		/// Array view of the addresses; a separate ConfigCollection property named DBServerAddress
		/// is also declared.
		/// </summary>
		string[] GetDBServerAddress();

		bool IfHaveAddedDBServer(string DBServerAddress);

		//用户角色（操作员，主管）
		string UserType{ get; set; }
		//产品类型 进口日报  填制日报
		int PrdtType { get; set; }
		/// <summary>
		/// WorkingString, ParaString and BackupString are plain read/write strings, and the
		/// interface fixes no format for them.
		/// </summary>
		string WorkingString
		{
			get; set;
		}

		string ParaString
		{
			get; set;
		}

		string BackupString
		{
			get; set;
		}

		bool PrintPreview
		{
			get; set;
		}
		
		//是否自动通讯
		bool AutoComunication
		{
			get; set;
		}
		

		//为兼容而加的变量服务器名
		string FTPServer
		{
			// All FTP settings here are strings, including FTPPort, so a caller that needs a
			// number must parse it.
			get; set;
		}

		//为兼容而加的变量端口
		string FTPPort
		{
			get; set;
		}

		//为兼容而加的变量用户名
		string FTPUserName
		{
			get; set;
		}

		//为兼容而加的变量密码
		string FTPPassWord
		{
			get; set;
		}

		//为兼容而加的变量存放本地要发送的文件的路径，实质内容为存放本地要发送的文件的路径
		string FTPSendDir
		{
			get; set;
		}
		string FTPRsvDir
		{
			get; set;
		}
		string FTPTempDir
		{
			get; set;
		}

		//拨入连接方式
		int ConnectType
		{
			get; set;
		}

		//帐号 
		string ConnectUserName
		{
			get; set;
		}

		//密码 
		string ConnectPassWord
		{
			get; set;
		}

		//接入号 
		string ConnectNumber
		{
			get; set;
		}


		//进口企业录入码
		ConfigCollection ImportCode{set;get;} 

		//出口企业录入码
		ConfigCollection ExportCode{set;get;}

		//数据库服务器
		ConfigCollection DBServerAddress{get; set;}

		//本地用户名密码
		ConfigCollection UsersInfo{get; set;}

		//海关代码
        string CustomCode { get; set; }

		//作用目前不明，猜测为默认数据库名
		string DefaultDataIP { get; set; }

        string CompanyString { get; set; }
		//不明
        string Top50 { get; set; }
		//获取是否需要通关参数校验
		bool NeedValid { get; set; }

        //是否需要升级检查
		bool NeedUpdate { get; set; }

		//连接后是否处理统领单回执
		bool NeedBackupBW { get; set; }
		
		//连接后是否自动拨号
		bool CALVORIXDial{ get; set; }

        //刷新时间间隔
		int RefreshInternal { get; set; }

		//是否刷新
		bool AutoRefresh { get; set; }

		//是否进行发送筛选
		bool SendSelect { get; set; }

		//是否进行接收筛选
		bool RsvSelect { get; set; }
		//报关单位报关单注册号
		string DeclareNo { get; set; }
		//自报自缴
		ProxySelf ProxySelf { get; set; }
		//自报自缴通讯文件存放路径
		string SendFileDir { get; set; }
		//自报自缴报文回执存放路径
		string ReplyFileDir { get; set; }
		//设置二版数据导入本地路径
		string SelfImportDir{ get; set; }
		//设置二版数据导出本地路径
		string SelfExportDir{ get; set; }

		//金二签名模式
		string KSDPro{get;}
		//金二签名模式
		string JSTPro{get;}

        //海关需求发送结果保存到本地
        string DefaultSaveSelect { set; get; }

		//是否根据保存路径保存历史记录
		string CheckSelect { get; set; }

		//EMS是否自动发送国际放行指令
		string EmsReply { get; set; }
		//是否自动执行EMS数据回传
		bool HasEmsProcessor { get; set; }
		//我的代理下载类型
		string DefaultProxyDownType { get; set; }

		//打印相关
		//打印设置
		//预览：false；直接输出：true
		string PrintType { get; set; }
		//打印纸张：Static；Dynamics……
		string PrintPaper { get; set; }

		//海关跨境数据取得请求URL
		string cfsRequestUrl { get; set; }

        //数据备份信息
        //备份文件的储存路径
        string BackDataPath { get; set; }
        //是否自动启动备份
        string isAutoBackData { get; set; }
        //自动备份启动的时间间隔
        string FrequencyAutoBackData { get; set; }
        //自动清理启动的时间间隔
        string FrequencyClearData { get; set; }
        //自动清理保留数据的时间间隔
        string ClearDataRent { get; set; }
        //自动清理截至的时间
        string ClearDataTime { get; set; }

		/// <summary>
		/// Both emvs settings are plain strings, and nothing here limits them to particular flag
		/// values.
		/// </summary>
		string emvsDefaultIEflag { get; set; }
		string emvsPowerSetIEflag { get; set; }

        /// <summary>
        /// Held as a string rather than a bool, like isAutoBackData, so callers compare text
        /// instead of testing a flag.
        /// </summary>
        string ImportBtnEnabled { get; set; }
	}
}
