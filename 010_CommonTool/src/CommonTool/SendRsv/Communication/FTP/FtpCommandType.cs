namespace com.obvolor.CALVORIX.CommonTool.SendRsv.Communication.FTP
{
	/// <summary>
	/// 通过命令字转换出的命令类型。
	/// </summary>
	public enum FtpCommandType
	{
		// ftp的控制命令
		FtpControlCommand =1,

		// 数据获得命令
		FtpDataReceiveCommand = 2,

		// 数据发送命令
		FtpDataSendCommand = 3,

		// 不支持的命令
		FtpCommandNotSupported = 4,

		// 追加命令
		FtpAPPECommand = 5
	}
}
