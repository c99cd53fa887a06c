/*
 * Moves message files between local Send and Rsv folders under the start path and an FTP server,
 * through one FtpDll handler. Init(IInitParameter) must be called first. It stores the parameter
 * object, resolves the host, user, password and temp directory, and empties the local Send folder.
 * SendData uploads each non-empty Send file into the FTP temp directory, renames it into the send
 * directory, optionally backs the folder up, then empties it. GetData downloads from a per-account
 * receive directory and deletes each remote copy whose size matches the local one. The remaining
 * interface members return null or do nothing.
 */
using System;
using System.Data;
using System.IO;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.log;

namespace com.obvolor.cusdeci.logical.ftp
{
	/// <summary>
	/// FTP接口处理器
	/// </summary>
	public class DataFtpProcessor: ICustomDataSendRsvProcessor, ICUSDECIUnit
	{		
		/// <summary>
		/// Connection settings that Init() fills in and that are copied onto m_FtpHandler before
		/// each connect.
		/// </summary>
		private string m_strUserID="";		
		private string m_strHost="";
		private string m_strPwd="";
		/// <summary>
		/// Created once in the constructor and reused by every transfer method, so its User, Host
		/// and PWD keep whatever was assigned last.
		/// </summary>
		private FtpDll m_FtpHandler;
		private string m_strCurrentAccountID="";
		private string m_strSendDataPath="";
		private string m_strRsvDataPath="";
    /// <summary>
    /// Set by Init(), but SendData reads the temp directory again into its own local variable.
    /// </summary>
    private string m_stTemp;

		public DataFtpProcessor()
		{
			m_FtpHandler=new FtpDll();			
		}		

		/// <summary>
		/// 初始化
		/// </summary>
		private void Init()
		{
			// One flag picks the source for all four settings: true reads the communication
			// manager, false reads the FTP system options.
			bool blAutoComunication=m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().AutoComunication;
			this.m_strCurrentAccountID=m_objPara.SystemService.CurrentUser;
			
			//帐户信息
			if(blAutoComunication)
			{
			this.m_strHost=m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().GetCustomDataAccessInfoIP;
			}
			else
			{
				this.m_strHost=m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().FTPServer;
			}
			if(blAutoComunication)
			{
			this.m_strUserID=m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().GetCustomDataAccessInfoUserID;
			}
			else
			{
				this.m_strUserID=m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().FTPUserName;
			}
			if(blAutoComunication)
			{
			this.m_strPwd=m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().GetCustomDataAccessInfoUserPwd;
			}
			else
			{
				this.m_strPwd=m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().FTPPassWord;
			}

			if(blAutoComunication)
			{
				this.m_stTemp=m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().GetFTPTempDir;
			}
			else
			{
				this.m_stTemp = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().FTPTempDir;
			}
			//路径信息
			this.m_strSendDataPath=m_objPara.StartPath+"Send\\";
			this.m_strRsvDataPath=m_objPara.StartPath+"Rsv\\"+m_objPara.SystemService.CurrentUser+"\\";
		}

		/// <summary>
		/// 清理接收的临时文件
		/// </summary>
		private void RsvHouseKeeping()
		{
			// Creates the receive folder if it is missing; otherwise deletes only the files
			// directly inside it. Unlike SendHouseKeeping, errors here propagate to the caller.
			DirectoryInfo objDeriDir=new DirectoryInfo(m_strRsvDataPath);
			if(objDeriDir.Exists==false)
			{
				objDeriDir.Create();
			}
			else
			{
				FileInfo[] objFiles=objDeriDir.GetFiles();
				foreach(FileInfo objFile in objFiles)
				{
					objFile.Delete();
				}
			}
		}

		/// <summary>
		/// 清理待发送的报文
		/// </summary>
		private void SendHouseKeeping()
		{
			// Errors are swallowed, so a file that cannot be deleted is left in place and Init
			// still completes.
			try
			{
				DirectoryInfo objDeriDir=new DirectoryInfo(m_strSendDataPath);
				if(objDeriDir.Exists==false)
				{
					objDeriDir.Create();
				}
				else
				{
					FileInfo[] objFiles=objDeriDir.GetFiles();
					foreach(FileInfo objFile in objFiles)
					{
						objFile.Delete();
					}
				}
			}
			catch
			{
			}
		}

		#region public function

		#region ICustomDataSendRsvProcessor 成员

		public event EventCustomDataSendRsvMessage OnCustomDataSendRsvMessage;
		

		public DataSet GetQPData(DataSet xml)
		{
			return null;
		}

		public DataSet SendQPData(DataSet xml,GetSign SignMethod)
		{
			return null;
		}

		#region public DataSet GetData(DataSet xml)
    /// <summary>
    /// 下载
    /// </summary>
    /// <param name="xml"></param>
    /// <returns></returns>
    public DataSet GetData(DataSet xml)
		{
			// Re-reads the settings so the current options and user apply; m_objPara must already
			// be set by Init(IInitParameter).
			this.Init();
			DirectoryInfo objDeriDir=new DirectoryInfo(m_strRsvDataPath);
			if(objDeriDir.Exists==false)
			{
				objDeriDir.Create();
			}
			m_FtpHandler.User=m_strUserID;
			m_FtpHandler.Host=m_strHost;
			m_FtpHandler.PWD=m_strPwd;

			
			bool blAutoComunication = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().AutoComunication;
			
			string strFtpSendDir="";
			
			if(blAutoComunication)
			{
				strFtpSendDir=m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().GetFTPSendDir;
			}
			else
			{
				strFtpSendDir=m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().FTPSendDir;
			}
			
			string strFtpRsvDir="";
			if(blAutoComunication)
			{
				strFtpRsvDir=m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().GetFTPRsvDir;
			}
			else
			{
				strFtpRsvDir=m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().FTPRsvDir;
			}
			
			// With PrdtType 0 the receive dir is per current user, e.g. "/rsv" and "u1" give
			// "/rsv/u1". Otherwise the first '|'-separated field of the parent-user string is
			// used, and an empty field or any lookup failure becomes one wrapped exception.
			if(m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().PrdtType==0)
			{
				strFtpRsvDir=strFtpRsvDir+"/"+m_objPara.SystemService.CurrentUser;
			}
			else
			{
				try
				{
					string strUser=m_objPara.SystemService.GetBusinessHandler().GetUserManager().GetUserManage().GetParentUser(m_objPara.SystemService.CurrentUser);
					string[] arrUsers=strUser.Split('|');
					if(arrUsers[0]=="")
						throw(new Exception("帐号错误"));

					strFtpRsvDir=strFtpRsvDir+"/"+arrUsers[0];
				}
				catch(Exception e)
				{					
					throw(new Exception("无法获取绑定海关帐号,不能进行收发: "+e.Message));
				}
			}

			// After changing into the receive dir, the listed names are used as relative names by
			// the later get, size and delete calls.
			m_FtpHandler.funIConnect();
			m_FtpHandler.funFTPChangeDir(strFtpRsvDir);
      string[] constFileList = m_FtpHandler.GetOnlyFileList(strFtpRsvDir);
       
			for(int i=0;i<constFileList.Length;i++)
			{
        string fileName = constFileList[i];

        if (fileName.Trim() != "" && IsLocalFileInFolder(m_strRsvDataPath, fileName))
				{
          m_FtpHandler.funFTPGetFile(fileName, m_strRsvDataPath + fileName);
					FileInfo objFile=new FileInfo(m_strRsvDataPath+fileName);

					if(objFile.Exists)
					{
						try
						{
							// The remote file is deleted only when the local byte length equals
							// the remote size. A mismatch or error is logged and the remote file
							// stays for the next run. A missing local file ends the whole method
							// with an exception.
							using(FileStream objFileStream=File.OpenRead(m_strRsvDataPath+fileName))
							{
								long lLocalLength=objFileStream.Length;
								objFileStream.Close();
								long lRemoteLength=m_FtpHandler.funFtpGetFileSize(fileName);
								if(lLocalLength!=lRemoteLength)
									throw(new Exception("比较文件大小："+fileName+"失败，本地文件大小不正确！"));
								m_FtpHandler.funFTPDeleteFile(fileName);
							}
						}
						catch(Exception e)
						{
							new CusdeciException(ErrorCode.FtpError,"比较文件大小："+fileName+"出现异常，"+e.Message,m_objPara.SystemService.GetUtilityHandler().GetLogHandler(),e).Log();
						}
					}
					else
					{
						throw(new Exception("下载文件："+fileName+"失败，本地文件未生成！"));
					}
				}
			}
			m_FtpHandler.funFTPDisconnect();
			// Runs after disconnect and copies everything in the receive folder, overwriting
			// backups with the same name.
			if(m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().NeedBackupBW)
			{
				BackupRsv();
			}
			return xml;
		}
		#endregion

		public void SetSubProcessor(ICustomDataSendRsvProcessor Processor)
		{

		}

    /// <summary>
    /// 上传
    /// </summary>
    /// <param name="xml"></param>
    /// <returns></returns>
		public DataSet SendData(DataSet xml)
		{
			this.Init();
			DirectoryInfo objDeriDir=new DirectoryInfo(m_strSendDataPath);
			if(objDeriDir.Exists==false)
			{
				objDeriDir.Create();
			}
			m_FtpHandler.User=m_strUserID;
			m_FtpHandler.Host=m_strHost;
      m_FtpHandler.PWD = m_strPwd;
			string strTemp="";
			string strFtpSendDir="";
			
			bool blAutoComunication=m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().AutoComunication;

			if(blAutoComunication)
			{
				strTemp=m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().GetFTPTempDir;
			}
			else
			{
				strTemp = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().FTPTempDir;
			}
			if(blAutoComunication)
			{
				strFtpSendDir=m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().GetFTPSendDir;
			}
			else
			{
				strFtpSendDir = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().FTPSendDir;
			}

			// Each file goes into the temp dir first and is renamed into the send dir only after
			// its put call returns. Zero-length files are not uploaded, but they are still backed
			// up and then deleted by SendHouseKeeping.
			m_FtpHandler.funIConnect();
			m_FtpHandler.funFTPChangeDir(strTemp);
			
			DirectoryInfo objDir=new DirectoryInfo(m_strSendDataPath);
			FileInfo[] arrFiles=objDir.GetFiles();
			foreach(FileInfo objFile in arrFiles)
			{
				if(objFile.Length>0)
				{
					m_FtpHandler.funFTPPutFile(m_strSendDataPath+"\\"+objFile.Name,objFile.Name);
					// Both rename arguments are full remote paths built from the temp and send
					// directories.
					m_FtpHandler.funRename(strTemp+"/"+objFile.Name,strFtpSendDir+"/"+objFile.Name);
				}
			}
			m_FtpHandler.funFTPDisconnect();

			if(m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().NeedBackupBW)
			{
				BackupSend();
			}
			// Clearing runs after the backup, so the backup still sees the files that were sent.
			this.SendHouseKeeping();
			return xml;
		}
		#endregion

		/// <summary>
		/// Does not call Init(), so it uses the fields from the last Init. It works on fixed "/Rsv"
		/// and "/Temp" directories and downloads without a size check. It uploads every Send file,
		/// including empty ones, then renames "Temp" to "Send" relative to the current remote
		/// directory.
		/// </summary>
		public DataSet GetSendData(DataSet xml)
		{
			m_FtpHandler.User=m_strUserID;
			m_FtpHandler.Host=m_strHost;
			m_FtpHandler.PWD=m_strPwd;
			m_FtpHandler.funIConnect();
			m_FtpHandler.funFTPChangeDir("/Rsv");
			string[] constFileList=m_FtpHandler.funListFile("/Rsv");
			for(int i=0;i<constFileList.Length;i++)
			{
				if(constFileList[i].Trim()!="" && IsLocalFileInFolder(m_strRsvDataPath+"\\",constFileList[i]))
				{
					m_FtpHandler.funFTPGetFile(constFileList[i],m_strRsvDataPath+"\\"+constFileList[i]);
					m_FtpHandler.funFTPDeleteFile(constFileList[i]);
				}
			}

			m_FtpHandler.funFTPChangeDir("/Temp");
			DirectoryInfo objDir=new DirectoryInfo(m_strSendDataPath);
			FileInfo[] arrFiles=objDir.GetFiles();
			foreach(FileInfo objFile in arrFiles)
			{
				m_FtpHandler.funFTPPutFile(m_strSendDataPath+"\\"+objFile.Name,objFile.Name);
			}
			
			m_FtpHandler.funRename("Temp","Send");
			m_FtpHandler.funFTPDisconnect();

			return xml;
		}

		/// <summary>
		/// Converts '\\' to the platform separator, then resolves the folder (with a trailing
		/// separator added) and folder+name. Returns true only when the full path is longer than
		/// the root and starts with it, ignoring case. Any resolution exception gives false. For
		/// example, "a.xml" gives true and an empty name gives false, because the lengths are
		/// equal.
		/// </summary>
		private static bool IsLocalFileInFolder(string strFolder,string strFileName)
		{
			try
			{
				//Mono：\ 不是路径分隔符，先换成本机的分隔符再比较
				strFolder=strFolder.Replace('\\',Path.DirectorySeparatorChar);
				strFileName=strFileName.Replace('\\',Path.DirectorySeparatorChar);
				string strRoot=Path.GetFullPath(strFolder);
				if(!strRoot.EndsWith(Path.DirectorySeparatorChar.ToString()))
					strRoot+=Path.DirectorySeparatorChar;
				string strFull=Path.GetFullPath(strFolder+strFileName);
				return strFull.Length>strRoot.Length && strFull.StartsWith(strRoot,StringComparison.OrdinalIgnoreCase);
			}
			catch(Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Sends the text out through the "MessageOut" channel with an empty type.
		/// </summary>
		private void DowithMessage(string Message)
		{
			this.Log(Message,"","MessageOut");
		}

		private void Log(string Message,string Type,string Channel)
		{
	 		// Only "MessageOut" raises the event, and only when it has subscribers; every other
	 		// channel drops the message.
	 		switch(Channel)
			{
				case "MessageOut":
					if(this.OnCustomDataSendRsvMessage!=null)
						this.OnCustomDataSendRsvMessage(Message,Type);
					break;
				case "Log":
					break;
				default:
					break;					
			}
		}

		#region ICustomDataSendRsvProcessor 成员


		/// <summary>
		/// Always returns null, and the setter discards the value.
		/// </summary>
		public int[] ResultStatic
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		#endregion

		#endregion

		#region ICUSDECIUnit 成员

		private IInitParameter m_objPara;
		public void Init(IInitParameter Para)
		{
			// Must be assigned before Init(), which reads it immediately.
			m_objPara=Para;
			Init();
			SendHouseKeeping();			
		}

		public string ID
		{
			get
			{
				return "DataFtpProcessor";
			}
		}

		/// <summary>
		/// Both invoke overloads do nothing; the second one returns null.
		/// </summary>
		public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack)
		{
		}

		public object CUSDECIInvoke(string RsverID, object[] Parameter, bool LostFocus)
		{			
			return null;
		}

		#endregion

		/// <summary>
		/// 备份发送报文
		/// </summary>
		private void BackupSend()
		{
			try
			{
				// The path adds its own separator after StartPath and a per-user folder. Errors
				// are swallowed, so a failed backup does not stop the send.
				string strBackupPath=m_objPara.StartPath+"\\Backup\\Send\\"+m_objPara.SystemService.CurrentUser+"\\";
				DirectoryInfo info=new DirectoryInfo(strBackupPath);
				if(!info.Exists)
				{
					info.Create();
				}
				DirectoryInfo objDeriDir=new DirectoryInfo(m_strSendDataPath);
				FileInfo[] objFiles=objDeriDir.GetFiles();
				foreach(FileInfo objFile in objFiles)
				{
					objFile.CopyTo(strBackupPath+objFile.Name,true);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 备份接收报文
		/// </summary>
		private void BackupRsv()
		{
			try
			{
				// Mirrors BackupSend for the receive folder, with the same per-user path and
				// swallowed errors.
				string strBackupPath=m_objPara.StartPath+"\\Backup\\Rsv\\"+m_objPara.SystemService.CurrentUser+"\\";
				DirectoryInfo info=new DirectoryInfo(strBackupPath);
				if(!info.Exists)
				{
					info.Create();
				}
				DirectoryInfo objDeriDir=new DirectoryInfo(m_strRsvDataPath);
				FileInfo[] objFiles=objDeriDir.GetFiles();
				foreach(FileInfo objFile in objFiles)
				{
					objFile.CopyTo(strBackupPath+objFile.Name,true);
				}
			}
			catch
			{
			}
		}
	}
}
