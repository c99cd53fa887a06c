/*
 * Stores and reads application settings as named string values in a config file through CConfig,
 * opening and closing that file on every read or write. SystemParameter.Init must run before
 * anything else: it sets the config path under StartPath\Conf and calls dblink.Init, which makes
 * sure a Conn folder holds three .udl files. The connection-string setters ignore the value passed
 * in. Instead, they open the matching .udl file through the shell, wait for that program to exit,
 * and store one line read back from the file. When PrdtType is not 1, the connection-string
 * getters rewrite the stored string so its data source points at a local .mdb file under
 * StartPath\Data. Most typed properties parse the stored text and fall back to fixed defaults when
 * it is missing or unparsable; a few keep a cached copy in a field.
 */
using System;
using System.Diagnostics;
using System.IO;

using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.datatype;

namespace com.obvolor.cusdeci.logical.SetSystemParameter
{
	/// <summary>
	/// Static helper that shares one path between all callers; Init must run first, otherwise
	/// m_strPath is empty and the .udl names resolve against the current directory.
	/// </summary>
	public class dblink
	{
		public dblink()
		{
		}
		/// <summary>
		/// Folder holding the .udl files, always ending in a backslash after Init so file names can
		/// be appended directly.
		/// </summary>
		private static string m_strPath="";
		/// <summary>
		/// Kept from Init only to build m_strPath.
		/// </summary>
		private static IInitParameter  m_objPara;
		/// <summary>
		/// Opens workconn.udl with the program the shell associates with it, blocks until that
		/// program exits, then reads the file. The loop reads a line before testing FCount, so with
		/// lines L1, L2, L3 it counts L1 (FCount 1) and L2 (FCount 2), then reads L3 and stops: the
		/// result is the third line. With fewer than three lines ReadLine hits the end and null is
		/// returned. An exception while opening the reader is not caught here; read errors return
		/// null.
		/// </summary>
		public static string GetWorkDbLink()
		{
			ProcessStartInfo pstart = new ProcessStartInfo ();
			pstart.FileName = m_strPath+"workconn.udl";
			pstart.UseShellExecute=true;
			Process ps = System.Diagnostics.Process.Start(pstart);
			ps.WaitForExit();
			int FCount=0;
			string strConfig="";
			StreamReader rd=new StreamReader(m_strPath+"workconn.udl");
			try
			{
				while((strConfig=rd.ReadLine())!=null&&FCount<=1)
				{
					FCount++;
				}
				return strConfig;
			}
			catch
			{
				return null;
			}
			finally
			{
				rd.Close();
			}
		}
		/// <summary>
		/// Same steps as GetWorkDbLink, applied to paraconn.udl: returns its third line or null.
		/// </summary>
		public static string GetParaDbLink()
		{
			ProcessStartInfo pstart = new ProcessStartInfo ();
			pstart.FileName = m_strPath+"paraconn.udl";
			pstart.UseShellExecute=true;
			Process ps = System.Diagnostics.Process.Start(pstart);
			ps.WaitForExit();
			int FCount=0;
			string strConfig="";
			StreamReader rd=new StreamReader(m_strPath+"paraconn.udl");
			try
			{
				while((strConfig=rd.ReadLine())!=null&&FCount<=1)
				{
					FCount++;
				}
				return strConfig;
			}
			catch
			{
				return null;
			}
			finally
			{
				rd.Close();
			}
		}
		/// <summary>
		/// Same steps as GetWorkDbLink, applied to backupconn.udl: returns its third line or null.
		/// </summary>
		public static string GetBackupDbLink()
		{
			ProcessStartInfo pstart = new ProcessStartInfo ();
			pstart.FileName = m_strPath+"backupconn.udl";
			pstart.UseShellExecute=true;
			Process ps = System.Diagnostics.Process.Start(pstart);
			ps.WaitForExit();
			int FCount=0;
			string strConfig="";
			StreamReader rd=new StreamReader(m_strPath+"backupconn.udl");
			try
			{
				while((strConfig=rd.ReadLine())!=null&&FCount<=1)
				{
					FCount++;
				}
				return strConfig;
			}
			catch
			{
				return null;
			}
			finally
			{
				rd.Close();
			}
		}
		/// <summary>
		/// Sets the Conn path from StartPath and makes sure the folder and all three .udl files
		/// exist. Existing files are left untouched, so saved connection settings survive restarts.
		/// Create().Close() releases the new file's stream so the shell program and the
		/// StreamReader can open it later.
		/// </summary>
		public static void Init(IInitParameter Para)
		{
			m_objPara=Para;
			m_strPath=m_objPara.StartPath+"Conn\\";
			DirectoryInfo dirInfo=new DirectoryInfo(m_strPath);
			// When the folder is new, none of the files can exist yet, so all three are created
			// without checking.
			if(dirInfo.Exists==false)
			{
				dirInfo.Create(); //创建目录
				FileInfo fileWork = new FileInfo(m_strPath+"workconn.udl");
				fileWork.Create().Close(); //创建文件
				FileInfo filePara = new FileInfo(m_strPath+"paraconn.udl");
				filePara.Create().Close(); //创建文件
				FileInfo fileBackup = new FileInfo(m_strPath+"backupconn.udl");
				fileBackup.Create().Close(); //创建文件
			}
			else
			{
				FileInfo fileWork = new FileInfo(m_strPath+"workconn.udl");
				if(fileWork.Exists==false)
				{
					fileWork.Create().Close();
				}
				FileInfo filePara = new FileInfo(m_strPath+"paraconn.udl");
				if(filePara.Exists==false)
				{
					filePara.Create().Close();
				}	
				FileInfo fileBackup = new FileInfo(m_strPath+"backupconn.udl");
				if(fileBackup.Exists==false)
				{
					fileBackup.Create().Close();
				}
			}
		}
	}
	
	/// <summary>
	/// Each property maps to one key in the config file and reopens that file on every access, so
	/// values reflect the file at call time except where a field caches them.
	/// </summary>
	public class SystemParameter : IOptionManager, ICUSDECIUnit
	{
		/// <summary>
		/// 配置文件名称
		/// </summary>
		private string m_strConfig="SystemParameterConfig";
		/// <summary>
		/// Set by Init; the connection-string getters read StartPath from it.
		/// </summary>
		private IInitParameter m_objPara;
		/// <summary>
		/// Cache for DefaultSaveSelect; empty means not yet loaded.
		/// </summary>
		private string m_strDefaultSaveSelect = string.Empty;
		/// <summary>
		/// Cache for CheckSelect; empty means not yet loaded.
		/// </summary>
		private string m_strCheckSelect = string.Empty;
		/// <summary>
		/// Held only in memory and never written to the config file.
		/// </summary>
		private bool m_bHasEmsProcessor = false;
		/// <summary>
		/// Cache for DefaultProxyDownType; empty means not yet loaded.
		/// </summary>
		private string m_strDefaultProxyDownType = string.Empty;
		public void AddDBServerAddress(string DBServerAddress)
		{
			string strDefault="";
			com.obvolor.cusdeci.common.config.CConfig config=new com.obvolor.cusdeci.common.config.CConfig(m_strConfig);
			config.Open();
			if(config.HaveProPerty("DBServerList"))
			{
				strDefault=config.GetProperty("DBServerList");
			}
			strDefault=strDefault+DBServerAddress+"&";
			config.SetProperty("DBServerList",strDefault);
			config.Close();
		}
		/// <summary>
		/// Splits DBServerList on '&amp;', finds the first entry exactly equal to the address, and
		/// rewrites every other entry followed by '&amp;'. Returns false and leaves the stored
		/// value unchanged when no entry matches.
		/// </summary>
		public bool DelDBServerAddress(string DBServerAddress)
		{
			string strDefault="";
			com.obvolor.cusdeci.common.config.CConfig config=new com.obvolor.cusdeci.common.config.CConfig(m_strConfig);
			int index=-1;
			config.Open();
			strDefault=config.GetProperty("DBServerList");
			string[] strValue=strDefault.Split('&');
			for (int i=0;i<strValue.Length;i++)
			{
				if(((string)strValue[i]).Equals(DBServerAddress))
				{
					index=i;
					break;
				}
			}
			if(index==-1)
			{
				return false;
			}
			strDefault="";
			for (int i=0;i<strValue.Length;i++)
			{
				if(i!=index)
				{
					strDefault=strDefault+(string)strValue[i]+"&";
				}
			}
			config.SetProperty("DBServerList",strDefault);
			config.Close();
			return true;
		}
		/// <summary>
		/// Because the list ends with '&amp;', the split array ends with an empty element, e.g.
		/// "a&amp;b&amp;" gives ["a","b",""]. Returns null when the key is absent.
		/// </summary>
		public string[] GetDBServerAddress()
		{
			string strDefault="";
			string[] strValue=null;
			com.obvolor.cusdeci.common.config.CConfig config=new com.obvolor.cusdeci.common.config.CConfig(m_strConfig);
			config.Open();
			if(config.HaveProPerty("DBServerList"))
			{
				strDefault=config.GetProperty("DBServerList");
                strValue = strDefault.Split('&');
				config.Close();
				return strValue;
			}
			return null;
		}
		/// <summary>
		/// Exact, case-sensitive comparison against each '&amp;'-separated entry.
		/// </summary>
		public bool IfHaveAddedDBServer(string DBServerAddress)
		{
			string strDefault="";
			com.obvolor.cusdeci.common.config.CConfig config=new com.obvolor.cusdeci.common.config.CConfig(m_strConfig);
			config.Open();
			strDefault=config.GetProperty("DBServerList");
			string[] strValue=strDefault.Split('&');
			foreach (string str in strValue) 
			{
				if(str.Equals(DBServerAddress))
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// 供掉库客户端交换数据的使用的ＩＰ
		/// </summary>
		public string DefaultDataIP
		{
			// A blank stored value falls back to the first DBServerList entry. Any exception in
			// that fallback, such as indexing the null returned when the list is absent, yields an
			// empty string. The outer catch returns a fixed address.
			get
			{
				try
				{
					string DefaultIP=GetString("DefaultDataIP");
					try
					{
						if(DefaultIP.Trim()=="")
						{
							DefaultIP=(this.GetDBServerAddress())[0];
						}				
					}
					catch{return "";}
					return DefaultIP;
				}
				catch
				{
					return "192.168.0.44";
				}
			}
			set{SetString("DefaultDataIP",value);}
		}
		/// <summary>
		/// 删除字符串
		/// </summary>
		/// <param name="Key"></param>
		private void RemoveString(string Key)
		{
			com.obvolor.cusdeci.common.config.CConfig config=new com.obvolor.cusdeci.common.config.CConfig(m_strConfig);
			config.Open();
			config.RemoveProperty(Key);
			config.Close();

		}
		/// <summary>
		/// 获取一个字符串值,如果没有则返回空字符串
		/// </summary>
		/// <param name="Key"></param>
		/// <returns></returns>
		private string GetString(string Key)
		{
			string strDefault="";
			try
			{
				com.obvolor.cusdeci.common.config.CConfig config=new com.obvolor.cusdeci.common.config.CConfig(m_strConfig);
				config.Open();
				if(config.HaveProPerty(Key))
				{
					strDefault=config.GetProperty(Key);
				}
				config.Close();
				return  strDefault;
			}
			catch
			{
				return "";
			}
		}
		/// <summary>
		/// 设置一个字符串值
		/// </summary>
		/// <param name="Key"></param>
		/// <param name="Value"></param>
		private void SetString(string Key,string Value)
		{
			com.obvolor.cusdeci.common.config.CConfig config=new com.obvolor.cusdeci.common.config.CConfig(m_strConfig);
			config.Open();
			config.SetProperty(Key,Value);
			config.Close();
		}

		#region 用户类型
		/// <summary>
		/// 用户类型
		/// </summary>
		public string UserType
		{
			get{return GetString("UserType");}
			set{SetString("UserType",value);}
		}
		#endregion

		#region  海关类型
		public int PrdtType
		{
			// Missing or non-numeric text, e.g. "", makes int.Parse throw and gives -1. Only the
			// value 1 makes the connection getters return stored strings unchanged.
			get
			{
				try
				{
					return int.Parse(GetString("PrdtType"));
				}
				catch
				{
					return -1;
				}
			}
			set{SetString("PrdtType",value.ToString());}
		}
		#endregion

		#region 各种表的连接字串
		/// <summary>
		/// 工作数据库连接字串
		/// </summary>
		public string WorkingString
		{
			// Splits the stored string on ';' and replaces part [1] with a data source under
			// StartPath\Data. For example, "Provider=P;Data Source=old.mdb;Persist Security
			// Info=False" becomes "Provider=P;Data
			// Source=<StartPath>Data\CustomData2004.mdb;Persist Security Info=False". Parts after
			// index 2 are dropped. Fewer than three parts, such as an empty stored value, throw on
			// indexing; the catch then removes the stored key and returns "".
			get 
			{
				try
				{
					if(PrdtType != 1)
					{
						string[] strConnect = GetString("GetWorkingString").Split(';');

						//设置workdb的数据源文件为本机数据库,传入数据库文件名
						string strWorkFile="CustomData2004.mdb";
						//拼成绝对全路径
						string strDataSource="Data Source=" + m_objPara.StartPath +"Data\\"+ strWorkFile;
						//替代原先的配置文件的值
						strConnect[1]=strDataSource;
						return strConnect[0] + ";" + strConnect[1] + ";" + strConnect[2];
					}
					else
						return GetString("GetWorkingString");
				}
				catch
				{
					RemoveString("GetWorkingString");
					return "";
				}
			}
			// The assigned value is discarded. The stored string is the third line of
			// workconn.udl, read after the user closes the program the shell opens for that file.
			// A null result is passed to SetString as is.
			set
			{
				try
				{
					string strWorkingString=dblink.GetWorkDbLink();
					SetString("GetWorkingString", strWorkingString);
				}
				catch
				{
					RemoveString("GetWorkingString");
				}
			}
		}
		/// <summary>
		/// 参数表的链接字串
		/// </summary>
		public string ParaString
		{
			// Same rewrite as WorkingString, using key GetParaString and ParameterDB.mdb.
			get
			{
				try
				{
					if(PrdtType != 1)
					{
						string[] strConnect = GetString("GetParaString").Split(';');

						//设置workdb的数据源文件为本机数据库,传入数据库文件名
						string paraDBFile="ParameterDB.mdb";
						//拼成绝对全路径
						string paraDataSource="Data Source=" + m_objPara.StartPath +"Data\\"+ paraDBFile;
						//替代原先的配置文件的值
						strConnect[1]=paraDataSource;
						return strConnect[0] + ";" + strConnect[1] + ";" + strConnect[2];
					}
					else
						return GetString("GetParaString");

				}
				catch
				{
					RemoveString("GetParaString");
					return "";
				}
			}
			// Ignores the value and stores the third line of paraconn.udl, read through
			// dblink.GetParaDbLink.
			set
			{
				try
				{
					string strParaString=dblink.GetParaDbLink();
					SetString("GetParaString", strParaString);
				}
				catch
				{
					RemoveString("GetParaString");
				}
			}
		}

		/// <summary>
		/// 设置BackupString连接
		/// </summary>
		public string BackupString
		{
			// Same rewrite as WorkingString, using key GetBackupString and Backupdb.mdb.
			get 
			{
				try
				{
					if(PrdtType != 1)
					{
						string[] strConnect = GetString("GetBackupString").Split(';');

						//设置workdb的数据源文件为本机数据库,传入数据库文件名
						string strWorkFile="Backupdb.mdb";
						//拼成绝对全路径
						string strDataSource="Data Source=" + m_objPara.StartPath +"Data\\"+ strWorkFile;
						//替代原先的配置文件的值
						strConnect[1]=strDataSource;
						return strConnect[0] + ";" + strConnect[1] + ";" + strConnect[2];
					}
					else
						return GetString("GetBackupString");
				}
				catch
				{
					RemoveString("GetBackupString");
					return "";
				}
			}
			// Ignores the value and stores the third line of backupconn.udl, read through
			// dblink.GetBackupDbLink.
			set
			{
				try
				{
					string strBackupString=dblink.GetBackupDbLink();
					SetString("GetBackupString", strBackupString);
				}
				catch
				{
					RemoveString("GetBackupString");
				}
			}
		}

		
		/// <summary>
		/// 获取公司档案的链接字串
		/// </summary>
		public string CompanyString
		{
			// Same rewrite with Companydb.mdb, but without a try/catch, so a stored string with
			// fewer than three ';' parts throws to the caller. The stored key is never removed
			// here, and the setter does nothing.
			get
			{
				if (PrdtType == 1)
				{
					return GetString("GetCompanyString");
				}
				string[] strConnect = GetString("GetCompanyString").Split(';');

				//设置workdb的数据源文件为本机数据库,传入数据库文件名
				string strWorkFile="Companydb.mdb";

				//拼成绝对全路径
				string strDataSource="Data Source=" + m_objPara.StartPath +"Data\\"+ strWorkFile;
				//替代原先的配置文件的值
				strConnect[1]=strDataSource;
				return strConnect[0] + ";" + strConnect[1] + ";" + strConnect[2];
			}
			set{}
		}
		#endregion


		#region 打印预览

		public bool PrintPreview
		{
			// An empty value means true. Any other text goes to bool.Parse without a catch, so
			// text other than true/false throws.
			get
			{
				string bool_String=GetString("PrintPreview");
				if(bool_String.Length==0)
				{
					return true;
				}
				return bool.Parse(bool_String);
			}
			set{SetString("PrintPreview",value.ToString());}
		}
		#endregion


		#region 自动通讯设置

		public bool AutoComunication
		{
			// Empty or unparsable text both give true.
			get
			{
				try
				{
					string bool_String=GetString("AutoComunication");
					if(bool_String.Length==0)
					{
						return true;
					}
					return bool.Parse(bool_String);
				}
				catch
				{
					return true;
				}
			}
			set{SetString("AutoComunication",value.ToString());}
		}
		#endregion

		#region Ftp配置信息
		public string FTPServer
		{
			get{return GetString("FTPServer");}
			set{SetString("FTPServer",value);}
		}

		public string FTPPort
		{
			get{return GetString("FTPPort");}
			set{SetString("FTPPort",value);}
		}
		/// <summary>
		/// Stored under the key UserName, not a key with an FTP prefix.
		/// </summary>
		public string FTPUserName
		{
			get{return GetString("UserName");}
			set{SetString("UserName",value);}
		}
		/// <summary>
		/// Stored under the key PassWord.
		/// </summary>
		public string FTPPassWord
		{
			get{return GetString("PassWord");}
			set{SetString("PassWord",value);}
		}


		public string FTPSendDir
		{
			get{return GetString("SendDir");}
			set{SetString("SendDir",value);}
		}

		public string FTPRsvDir
		{
			get{return GetString("RsvDir");}
			set{SetString("RsvDir",value);}
		}

		public string FTPTempDir
		{
			get{return GetString("TempDir");}
			set{SetString("TempDir",value);}
		}
		#endregion
		

		#region Ｔｅｌ配置信息
		/// <summary>
		/// 连接方式
		/// </summary>
		public int ConnectType
		{
			// Missing or non-numeric text gives 0.
			get
			{
				try
				{
					return int.Parse(GetString("ConnectType"));
				}
				catch
				{
					return 0;
				}
			}
			set{SetString("ConnectType",value.ToString());}
		}
		/// <summary>
		/// 连接用的用户名
		/// </summary>
		public string ConnectUserName
		{
			get{return GetString("ConnectUserName");}
			set{SetString("ConnectUserName",value);}
		}
		/// <summary>
		/// 连接用的密码
		/// </summary>
		public string ConnectPassWord
		{
			get{return GetString("ConnectPassWord");}
			set{SetString("ConnectPassWord",value);}
		}
		/// <summary>
		/// 连接电话号码
		/// </summary>
		public string ConnectNumber
		{
			get{return GetString("ConnectNumber");}
			set{SetString("ConnectNumber",value);}
		}
		#endregion

		#region 导入备案号码

		public ConfigCollection ImportCode
		{
			// A blank value gives a new empty collection. Otherwise the text is deserialized, and
			// the `as` cast yields null if the result is not a ConfigCollection.
			get
			{
				string UsersInfoString=GetString("ImportCode");
				if(UsersInfoString.Trim()=="")
				{
					return new ConfigCollection();
				}
				ConfigCollection cUsersInfo=com.obvolor.cusdeci.common.config.SerializeDeseralizeManager.Deserialize(UsersInfoString,typeof(ConfigCollection)) as ConfigCollection;
				return cUsersInfo;
			}
			set
			{
				// Serializes the whole collection and overwrites the stored text.
				string UsersInfoString=com.obvolor.cusdeci.common.config.SerializeDeseralizeManager.Serialize(value,typeof(ConfigCollection));
				SetString("ImportCode",UsersInfoString);
			}
		}

		#endregion


		#region 出口备案号
		/// <summary>
		/// Same pattern as ImportCode, under the key ExportCode.
		/// </summary>
		public ConfigCollection ExportCode
		{
			get
			{
				string UsersInfoString=GetString("ExportCode");
				if(UsersInfoString.Trim()=="")
				{
					return new ConfigCollection();
				}
				ConfigCollection cUsersInfo=com.obvolor.cusdeci.common.config.SerializeDeseralizeManager.Deserialize(UsersInfoString,typeof(ConfigCollection)) as ConfigCollection;
				return cUsersInfo;
			}
			set
			{
				string UsersInfoString=com.obvolor.cusdeci.common.config.SerializeDeseralizeManager.Serialize(value,typeof(ConfigCollection));
				SetString("ExportCode",UsersInfoString);
			}
		}
		#endregion

		#region 数据库服务器地址列表
		/// <summary>
		/// Same pattern under the key DBServerAddress, kept apart from the '&amp;'-separated
		/// DBServerList used by AddDBServerAddress and DelDBServerAddress.
		/// </summary>
		public ConfigCollection DBServerAddress
		{
			get
			{
				string UsersInfoString=GetString("DBServerAddress");
				if(UsersInfoString.Trim()=="")
				{
					return new ConfigCollection();
				}
				ConfigCollection cUsersInfo=com.obvolor.cusdeci.common.config.SerializeDeseralizeManager.Deserialize(UsersInfoString,typeof(ConfigCollection)) as ConfigCollection;
				return cUsersInfo;
			}
			set
			{
				string UsersInfoString=com.obvolor.cusdeci.common.config.SerializeDeseralizeManager.Serialize(value,typeof(ConfigCollection));
				SetString("DBServerAddress",UsersInfoString);
			}
		}
		#endregion

		#region 用户信息

		/// <summary>
		/// Same pattern as ImportCode, under the key UsersInfo.
		/// </summary>
		public ConfigCollection UsersInfo
		{
			get
			{
				string UsersInfoString=GetString("UsersInfo");
				if(UsersInfoString.Trim()=="")
				{
					return new ConfigCollection();
				}
				ConfigCollection cUsersInfo=com.obvolor.cusdeci.common.config.SerializeDeseralizeManager.Deserialize(UsersInfoString,typeof(ConfigCollection)) as ConfigCollection;
				return cUsersInfo;
			}
			set
			{
				string UsersInfoString=com.obvolor.cusdeci.common.config.SerializeDeseralizeManager.Serialize(value,typeof(ConfigCollection));
				SetString("UsersInfo",UsersInfoString);
			}
		}
		#endregion

		#region 企业代码

		public string CustomCode
		{
			get{return GetString("CustomCode");}
			set{SetString("CustomCode",value);}
		}

		#endregion

		#region 最近50票查询的设置
		public string Top50
		{
			// A blank value is replaced by "Top 50" and also written back, so reading this
			// property can change the file.
			get
			{
				string top50=GetString("Top50");
				if(top50.Trim()=="")
				{
					top50="Top 50";
					SetString("Top50","Top 50");
				}
				return top50;
			}
			set
			{
				SetString("Top50",value);
			}
		}
		#endregion

		#region 升级标志
		/// <summary>
		/// Missing or unparsable text gives true; the setter discards its value.
		/// </summary>
		public bool NeedUpdate
		{
			get
			{
				string upString=GetString("NeedUpdate");
				try
				{
					return bool.Parse(upString);
				}
				catch
				{
					return true;
				}
			}
			set{}
		}
		#endregion

		#region 数据确认标志
		/// <summary>
		/// Missing or unparsable text gives true; the setter discards its value.
		/// </summary>
		public bool NeedValid
		{
			get
			{
				string valiString=GetString("NeedValid");
				try
				{
					return bool.Parse(valiString);
				}
				catch
				{
					return true;
				}
			}
			set{}
		}
		#endregion

		#region 是否自动备份业务数据
		/// <summary>
		/// Missing or unparsable text gives false; the setter discards its value.
		/// </summary>
		public bool NeedBackupBW
		{
			get
			{
				string valiString=GetString("NeedBackupBW");
				try
				{
					return bool.Parse(valiString);
				}
				catch
				{
					return false;
				}
			}
			set{}
		}
		#endregion

		#region 
		/// <summary>
		/// Missing or unparsable text gives false; the setter discards its value.
		/// </summary>
		public bool CALVORIXDial
		{
			get
			{
				string valiString=GetString("CALVORIXDial");
				try
				{
					return bool.Parse(valiString);
				}
				catch
				{
					return false;
				}
			}
			set{}
		}
		#endregion

		#region 手动修改状态灯时隔
		/// <summary>
		/// Missing or non-numeric text gives 30.
		/// </summary>
		public int RefreshInternal
		{
			get
			{
				string valiString=GetString("RefreshInternal");
				try
				{
					return int.Parse(valiString);
				}
				catch
				{
					return 30;
				}
			}
			set
			{
				SetString("RefreshInternal",value.ToString());
			}
		}
		#endregion

		#region 是否自动修改状态灯
		/// <summary>
		/// Missing or unparsable text gives false.
		/// </summary>
		public bool AutoRefresh
		{
			get
			{
				string valiString=GetString("AutoRefresh");
				try
				{
					return bool.Parse(valiString);
				}
				catch
				{
					return false;
				}
			}
			set
			{
				SetString("AutoRefresh",value.ToString());
			}
		}
		#endregion

		#region 自报自发是否选择申报员
		/// <summary>
		/// Missing or unparsable text gives false.
		/// </summary>
		public bool SendSelect
		{
			get
			{
				string valiString=GetString("SendSelect");
				try
				{
					return bool.Parse(valiString);
				}
				catch
				{
					return false;
				}
			}
			set
			{
				SetString("SendSelect",value.ToString());
			}
		}

		/// <summary>
		/// Missing or unparsable text gives false.
		/// </summary>
		public bool RsvSelect
		{
			get
			{
				string valiString=GetString("RsvSelect");
				try
				{
					return bool.Parse(valiString);
				}
				catch
				{
					return false;
				}
			}
			set
			{
				SetString("RsvSelect",value.ToString());
			}
		}

		#endregion

		#region 手工录单申报员帐户

		public string DeclareNo
		{
			get{return GetString("DeclareNo");}
			set{SetString("DeclareNo",value);}
		}

		#endregion

		#region 自报自收、自报自发确认报文选择路径功能

		/// <summary>
		/// 对自理用户，自已确认发送报文功能
		/// </summary>
		public ProxySelf ProxySelf
		{
			// "1" and "3" map to Y; "0", "2" and any other text map to N. An exception gives the
			// enum's zero value. The setter ignores its value.
			get
			{
				ProxySelf proxySelf;
				string strProxySelf = string.Empty;
				
				try
				{
					strProxySelf = GetString("ProxySelf");
					switch(strProxySelf)
					{
						case "0": 
							proxySelf = ProxySelf.N;
							break;
						case "1": 
							proxySelf = ProxySelf.Y;
							break;
						case "2": 
							proxySelf = ProxySelf.N;
							break;
						case "3": 
							proxySelf = ProxySelf.Y;
							break;
						default:
							proxySelf = ProxySelf.N;
							break;
					}
				}
				catch
				{
					proxySelf = default(ProxySelf);
				}
				return proxySelf;
			}
			set{}
		}

		/// <summary>
		/// 发送后保存文件路径
		/// </summary>
		public string SendFileDir
		{
			// A blank value becomes "C:\" and is written back. A trailing backslash is added to
			// the returned path only, not stored: a stored "D:\Out" returns "D:\Out\".
			get
			{
				string strDir = this.GetString("SendFileDir");
				if (strDir.Trim() == "")
				{
					strDir = "C:\\";
					this.SetString("SendFileDir","C:\\");
				}
				if (strDir[strDir.Length - 1] != '\\')
				{
					strDir = strDir + "\\";
				}
				return strDir;
			}
			set
			{
				this.SetString("SendFileDir",value);
			}
		}

		/// <summary>
		/// 回执保存文件路径
		/// </summary>
		public string ReplyFileDir
		{
			// Same blank default and trailing-backslash handling as SendFileDir.
			get
			{
				string strDir = this.GetString("ReplyFileDir");
				if (strDir.Trim() == "")
				{
					strDir = "C:\\";
					this.SetString("ReplyFileDir","C:\\");
				}
				if (strDir[strDir.Length - 1] != '\\')
				{
					strDir = strDir + "\\";
				}
				return strDir;
			}
			set
			{
				this.SetString("ReplyFileDir",value);
			}
		}

		/// <summary>
		/// 自导自生本地导入文件路径
		/// </summary>
		public string SelfImportDir
		{
			// Same blank default and trailing-backslash handling as SendFileDir.
			get
			{
				string strDir = this.GetString("SelfImportDir");
				if (strDir.Trim() == "")
				{
					strDir = "C:\\";
					this.SetString("SelfImportDir","C:\\");
				}
				if (strDir[strDir.Length - 1] != '\\')
				{
					strDir = strDir + "\\";
				}
				return strDir; 
			}
			set
			{
				this.SetString("SelfImportDir",value);
			}
		}

		/// <summary>
		/// 自导自生本地导出文件路径
		/// </summary>
		public string SelfExportDir
		{
			// Same blank default and trailing-backslash handling as SendFileDir.
			get
			{
				string strDir = this.GetString("SelfExportDir");
				if (strDir.Trim() == "")
				{
					strDir = "C:\\";
					this.SetString("SelfExportDir","C:\\");
				}
				if (strDir[strDir.Length - 1] != '\\')
				{
					strDir = strDir + "\\";
				}
				return strDir;
			}
			set
			{
				this.SetString("SelfExportDir",value);
			}
		}
		#endregion

		#region 空送单是否可见
		/// <summary>
		/// Read-only; returns the raw stored text, or "" when the key is absent.
		/// </summary>
		public string KSDPro
		{
			get
			{
				return GetString("KSDPro");
			}
		}
		#endregion 

		#region 竣工通是否可见
		public string JSTPro
		{
			get
			{
				return GetString("JSTPro");
			}
		}
		#endregion 


		#region 帐册耗用明细账查询方式	
		/// <summary>
		/// 帐册耗用明细账查询方式
		/// </summary>
		public string DefaultSaveSelect
		{
			// Loads from the config only while the cached field is empty. When nothing is stored,
			// "1" is cached but not written, so the file keeps no value for this key.
			get
			{
				if (m_strDefaultSaveSelect == string.Empty)
				{
					m_strDefaultSaveSelect = GetString("DefaultSaveSelect");
					
				}
				if (m_strDefaultSaveSelect == string.Empty)
				{
					m_strDefaultSaveSelect = "1";
				}
				return m_strDefaultSaveSelect;
			}
			// Empty values are ignored. A value equal to the cache skips the write, so setting "1"
			// while the unsaved default "1" is cached leaves the file without the key.
			set
			{
				if (value == string.Empty)
				{
					return ;
				}
				if (value == m_strDefaultSaveSelect)
				{
					return ;
				}
				SetString("DefaultSaveSelect",value);
				m_strDefaultSaveSelect = value;
			}
		}		
		#endregion

		#region Ｅｒｐ/Ｅｍｓ核对方式		
		/// <summary>
		/// Ｅｒｐ/Ｅｍｓ核对方式
		/// </summary>
		public string CheckSelect
		{
			// Same caching and unsaved default of "1" as DefaultSaveSelect.
			get
			{
				if (m_strCheckSelect == string.Empty)
				{
					m_strCheckSelect = GetString("CheckSelect");
					
				}
				if (m_strCheckSelect == string.Empty)
				{
					m_strCheckSelect = "1";
				}
				return m_strCheckSelect;
			}
			// Ignores empty values and values equal to the cache, as DefaultSaveSelect does.
			set
			{
				if (value == string.Empty)
				{
					return ;
				}
				if (value == m_strCheckSelect)
				{
					return ;
				}
				SetString("CheckSelect",value);
				m_strCheckSelect = value;
			}
		}		
		#endregion

		#region　EMS回执目录
		/// <summary>
		/// EMS回执目录
		/// </summary>
		public string EmsReply
		{
			// Same blank default and trailing-backslash handling as SendFileDir.
			get
			{
				string Dir = this.GetString("EmsReply");
				if (Dir.Trim() == "")
				{
					Dir = "C:\\";
					this.SetString("EmsReply","C:\\");
				}
				if (Dir[Dir.Length - 1] != '\\')
				{
					Dir = Dir + "\\";
				}
				return Dir; 
			}
			set
			{
				this.SetString("EmsReply",value);
			}
		}		
		#endregion

		#region 是否有EMS处理模块
		/// <summary>
		/// 是否有EMS处理模块
		/// </summary>
		public bool HasEmsProcessor
		{
			get{return m_bHasEmsProcessor;}
			set{m_bHasEmsProcessor = value;}
		}
		#endregion

		#region 申报向SELF代理导出申报数据时选择的默认文件类型
		/// <summary>
		/// 申报向SELF代理导出申报数据时选择的默认文件类型
		/// </summary>
		public string DefaultProxyDownType
		{
			// Same caching as DefaultSaveSelect, but with the unsaved default "2".
			get
			{
				if (m_strDefaultProxyDownType == string.Empty)
				{
					m_strDefaultProxyDownType = GetString("DefaultProxyDownType");
					
				}
				if (m_strDefaultProxyDownType == string.Empty)
				{
					m_strDefaultProxyDownType = "2";
				}
				return m_strDefaultProxyDownType;
			}
			// Ignores empty values and values equal to the cache.
			set
			{
				if (value == string.Empty)
				{
					return ;
				}
				if (value == m_strDefaultProxyDownType)
				{
					return ;
				}
				SetString("DefaultProxyDownType",value);
				m_strDefaultProxyDownType = value;
			}
		}
		#endregion

		#region 贸易网上报关单接收报文路径（do_cus_dec）
		/// <summary>
		/// 贸易网上报关单接受报文路径
		/// </summary>
		public string cfsRequestUrl
		{
			get{return GetString("cfsRequestUrl");}
			set{SetString("cfsRequestUrl",value);}
		}
		#endregion

		#region 备份路径

		public string BackDataPath
		{
			get{return GetString("BackDataPath");}
			set{SetString("BackDataPath",value);}
		}
		#endregion

		#region 是否启动自动备份
		public string isAutoBackData
		{
			get{return GetString("isAutoBackData");}
			set{SetString("isAutoBackData",value);}
		}
		#endregion

		#region 自动备份频率
		public string FrequencyAutoBackData
		{
			get{return GetString("FrequencyAutoBackData");}
			set{SetString("FrequencyAutoBackData",value);}
		}
		#endregion

		#region 清理数据频率
		public string FrequencyClearData
		{
			get{return GetString("FrequencyClearData");}
			set{SetString("FrequencyClearData",value);}
		}
		#endregion

		#region 清理数据数据类型：3个月前的数据还是清理超出3N的数据
		public string ClearDataRent
		{
			get{return GetString("ClearDataRent");}
			set{SetString("ClearDataRent",value);}
		}
		#endregion

		#region 记录清理数据记录的时间
		public string ClearDataTime
		{
			get{return GetString("ClearDataTime");}
			set{SetString("ClearDataTime",value);}
		}
		#endregion

		#region EMVS IE跳转标记
		public string emvsDefaultIEflag
		{
			get{return GetString("emvsDefaultIEflag");}
			set{SetString("emvsDefaultIEflag",value);}
		}
		#endregion

		#region EMVS社量已手机标识
		public string emvsPowerSetIEflag
		{
			get{return GetString("emvsPowerSetIEflag");}
			set{SetString("emvsPowerSetIEflag",value);}
		}
		#endregion

		#region 主界面上的导出/导入按钮是否激活
		
		public string ImportBtnEnabled
		{
			get{return GetString("ImportBtnEnabled");}
			set{SetString("ImportBtnEnabled",value);}
		}
		
		#endregion

		#region 打印方式标识
		/// <summary>
		/// 打印方式标识
		/// </summary>
		public string PrintType
		{
			// Rereads the file on every get and refreshes the cache, which the setter then
			// compares against to skip unchanged writes.
			get
			{
				m_strPrintType = GetString("PrintType");
				return m_strPrintType;
			}
			set
			{
				if(value == m_strPrintType)
				{
					return ;
				}
				SetString("PrintType",value);
				m_strPrintType = value;
			}
		}

		/// <summary>
		/// 打印纸张标识
		/// </summary>
		public string PrintPaper
		{
			// Same reread-and-compare pattern as PrintType.
			get
			{
				m_strPrintPaper = GetString("PrintPaper");
				return m_strPrintPaper;
			}
			set
			{
				if(value == m_strPrintPaper)
				{
					return ;
				}
				SetString("PrintPaper",value);
				m_strPrintPaper = value;
			}
		}
		/// <summary>
		/// Holds the value last read or written; it is compared only in the PrintType setter.
		/// </summary>
		private string m_strPrintType = string.Empty;  //打印方式
		/// <summary>
		/// Holds the value last read or written; it is compared only in the PrintPaper setter.
		/// </summary>
		private string m_strPrintPaper = string.Empty;  //打印纸张名称

		#endregion

		#region IOptionManager 成员

		/// <summary>
		/// Must run once before any property is used. It prefixes m_strConfig with StartPath\Conf,
		/// so calling it a second time would prefix the already-full path again. It also passes
		/// Para to dblink so the .udl files exist before any connection setter runs.
		/// </summary>
		public void Init(IInitParameter Para)
		{
		    m_objPara=Para;
			m_strConfig=Para.StartPath+"Conf\\"+m_strConfig;
			dblink.Init(Para);
		}

		#endregion

		#region ICUSDECIUnit 成员

		/// <summary>
		/// Fixed identifier for this unit.
		/// </summary>
		public string ID
		{
			get
			{
				return "SystemParameter";
			}
		}

		/// <summary>
		/// Explicit interface implementation that does nothing and always returns null.
		/// </summary>
		object ICUSDECIUnit.CUSDECIInvoke(string RsverID, object[] Parameter, bool LostFocus)
		{
			return null;
		}

		/// <summary>
		/// Accepts the call and does nothing, so AsyCallBack is never invoked.
		/// </summary>
		public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack)
		{
		}

		#endregion

    }
}
