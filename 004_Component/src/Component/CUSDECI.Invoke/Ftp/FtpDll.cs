/*
 * Wraps the WinINet FTP API in one stateful object that keeps a session handle from InternetOpen
 * and a connection handle from InternetConnect in fields shared by every FTP method. Callers set
 * Host, User, PWD and Port (or pass them to funIConnect), then connect, and after that can change
 * directory, list, download, upload, delete, rename or size remote files. Most operations clear
 * the thread's last error, call the native function, and judge success by the last Win32 error
 * read through funGetError, which also stores a text for the code in strErrorText. Failures are
 * written to the console and rethrown, except in the two listing methods, which return a
 * one-element array holding an empty string.
 */
using System;
using System.Runtime.InteropServices;

namespace com.obvolor.cusdeci.logical.ftp
{
	// pill all function wrappers in this DLL in one place
	public class FtpDll
	{
		// for InternetOpen
		public const uint OPEN_TYPE_PRECONFIG = 0;
		/// <summary>
		/// funIOpen passes the literal 0 as the access type, which is the value of
		/// OPEN_TYPE_PRECONFIG above.
		/// </summary>
		public const uint OPEN_TYPE_DIRECT = 1;
		public const uint OPEN_TYPE_GATEWAY = 2;
		public const uint OPEN_TYPE_PROXY = 3;
		// for InternetConnect
		public const uint INVALID_PORT_NUMBER = 0;
		public const uint DEFAULT_GOPHER_PORT = 70;
		public const uint DEFAULT_HTTP_PORT = 80;
		public const uint DEFAULT_HTTPS_PORT = 443;
		public const uint DEFAULT_SOCKS_PORT = 1080;

		/// <summary>
		/// Receives one directory entry from FtpFindFirstFile and InternetFindNextFile, so the
		/// field order and the fixed string sizes must match the native find-data layout.
		/// Reordering or resizing fields would shift every later field the native side writes. Each
		/// FILETIME is split into a low and a high int, and the file size is split into
		/// nFileSizeHigh and nFileSizeLow.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto )]
		public class FileData
		{
			/// DWORD->unsigned int
			public int fileAttributes = 0;

			/// FILETIME->_FILETIME
			public int creationTime_lowDateTime = 0;

			/// DWORD->unsigned int
			public int creationTime_highDateTime = 0;

			/// FILETIME->_FILETIME
			public int lastAccessTime_lowDateTime = 0;

			/// DWORD->unsigned int
			public int lastAccessTime_highDateTime = 0;

			/// FILETIME->_FILETIME
			public int lastWriteTime_lowDateTime = 0;

			/// DWORD->unsigned int
			public int lastWriteTime_highDateTime = 0;

			/// DWORD->unsigned int
			public int nFileSizeHigh = 0;

			/// DWORD->unsigned int
			public int nFileSizeLow = 0;

			/// DWORD->unsigned int
			public int dwReserved0 = 0;

			/// DWORD->unsigned int
			public int dwReserved1 = 0;

			/// TCHAR[256]
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
			public string fileName = null;

			/// TCHAR[14]
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=14)]
			public string alternateFileName = null;
		}


		#region Win32 imports and constants

		// for InternetConnect
		public const uint SERVICE_FTP = 1;
		public const uint SERVICE_GOPHER = 2;
		public const uint SERVICE_HTTP = 3;

		// for InternetGetConnectedState
		public const uint CONNECTION_MODEM = 0x01;
		public const uint CONNECTION_LAN = 0x02;
		public const uint CONNECTION_PROXY = 0x04;
		public const uint CONNECTION_MODEM_BUSY = 0x08;

		// for FTP access
		public const uint FTP_TRANSFER_TYPE_ASCII = 0x00000001;
		public const uint FTP_TRANSFER_TYPE_BINARY = 0x00000002;
		/// <summary>
		/// The directory filters compare fileAttributes to this value with equality, not as a bit
		/// mask, so an entry whose attributes have this bit plus any other bit is treated as a
		/// file.
		/// </summary>
		public const uint FILE_ATTRIBUTE_DIRECTORY = 0x00000010;

		/// <summary>
		/// Created lazily by funIOpen and cleared by funFTPDisconnect. funIConnect opens a new
		/// session when this is IntPtr.Zero.
		/// </summary>
		private IntPtr hInternetSession;
		/// <summary>
		/// Set by funIConnect. funIConnected refuses to run while this is IntPtr.Zero, and every
		/// FTP operation goes through that check first.
		/// </summary>
		private IntPtr hInternetConnection;

		/// <summary>
		/// Last Win32 error code read by funGetError. The exception messages quote it together with
		/// strErrorText, so it must be read before a message is built.
		/// </summary>
		private uint intErrorValue;
		/// <summary>
		/// Text that funGetError chooses for intErrorValue. It keeps the previous text until
		/// funGetError runs again.
		/// </summary>
		private string strErrorText;

		/// <summary>
		/// This single instance is reused by both first-file searches, so each search overwrites
		/// the entry left by the previous one.
		/// </summary>
		private FileData myFileData = new FileData();   //FtpFindFirstFile 填写的缓冲区，须先创建（原为 null）

		/// <summary>
		/// The four connection settings are write-only through their properties.
		/// funIConnect(string, string, string, bool) overwrites host, user and password on every
		/// call, but leaves the port as it is.
		/// </summary>
		private string m_strUser;
		private string m_strHost;
		private string m_strPWD;
		private uint m_iPort;

		/// <summary>
		/// Changes only after FtpSetCurrentDirectory reports no error, so it is null until the
		/// first successful funFTPChangeDir.
		/// </summary>
		private string m_strCurrentDir;

		/// <summary>
		/// funClearError uses this import to reset the thread's error code to 0 before each native
		/// call, so that a nonzero value afterwards can be read as coming from that call.
		/// </summary>
		[DllImport("kernel32.dll", CharSet=CharSet.Auto)]
		public static extern uint SetLastError(uint uiErrorCode);

		[DllImport("kernel32.dll", CharSet=CharSet.Auto)]
		public static extern uint GetLastError();

		/// <summary>
		/// funGetError calls this twice for error 12003: first with a zero length to learn the size
		/// of the server's text, then with a buffer of that size.
		/// </summary>
		[DllImport("wininet.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern bool InternetGetLastResponseInfo(ref uint ulError, [MarshalAs(UnmanagedType.LPTStr)] string strBuffer, ref uint ulBufferLength);

		[DllImport("wininet.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern IntPtr InternetOpen(string strAppName, uint ulAccessType, string strProxy, string strProxyBypass, uint ulFlags);

		[DllImport("wininet.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern IntPtr InternetConnect(IntPtr ulSession, string strServer, uint ulPort, string strUser, string strPassword, uint ulService, uint ulFlags, uint ulContext);

		[DllImport("wininet.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern bool InternetGetConnectedState(ref uint ulFlags, uint ulReserved);

		[DllImport("wininet.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern bool FtpSetCurrentDirectory(IntPtr ulSession, string strPath);

		[DllImport("wininet.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern IntPtr FtpFindFirstFile(IntPtr ulSession, string strPath,[In,Out] FileData dirData, uint ulFlags, uint ulContext);

		[DllImport("wininet.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern bool FtpGetFile ( IntPtr ulSession, string strRemoteFile, 
			string strLocalFile, bool bolFailIfExist, uint ulFlags, uint ulInetFals, uint ulContext);
			
		[DllImport("wininet.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern bool FtpPutFile ( IntPtr ulSession, string strLocalFile, string strRemoteFile, uint ulFlags, uint ulContext	);

		[DllImport("wininet.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern bool FtpDeleteFile ( IntPtr ulSession, string strFileName );

		[DllImport("wininet.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern bool InternetCloseHandle ( IntPtr ulSession );

		[DllImport("wininet.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern bool FtpRenameFile (IntPtr hConnect, string lpszExisting, string lpszNew);

		/// <summary>
		/// This overload takes an extra string argument. funFtpGetFileSize binds to the next
		/// overload, which takes an access value instead.
		/// </summary>
		[DllImport("wininet.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern IntPtr FtpOpenFile (IntPtr ulSession, string strLocalFile, string strRemoteFile, uint ulFlags, uint ulContext);
		[DllImport("wininet.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern IntPtr FtpOpenFile (IntPtr ulSession, string strRemoteFile, uint ulAccess, uint ulFlags, uint ulContext);

		[DllImport("wininet.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern bool	InternetFindNextFile(IntPtr hFind, [In,Out] FileData lpvFindData);

		/// <summary>
		/// Returns the low 32 bits of the size and writes the high 32 bits to lpdwFileSizeHigh.
		/// </summary>
		[DllImport("wininet.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern uint FtpGetFileSize(IntPtr hFile,out uint lpdwFileSizeHigh);



		#endregion Win32 imports and constants

		public FtpDll()
		{
		}
		/// <summary>
		/// The setters only store values. Nothing is sent to the server until funIConnect runs.
		/// </summary>
		public string Host
		{
			set
			{
				m_strHost = value;
			}
		}
		public string User
		{
			set
			{
				m_strUser=value;
			}
		}
		public string PWD
		{
			set
			{
				m_strPWD=value;
			}
		}
		public uint Port
		{
			set
			{
				m_iPort=value;
			}
		}

		/// <summary>
		/// Reports the last path passed successfully to funFTPChangeDir, not a path queried from
		/// the server.
		/// </summary>
		public string CurrentDir
		{
			get
			{
				return m_strCurrentDir;
			}
		}
		#region Internet session and access functions

		/// <summary>
		/// Opens the WinINet session with the agent name "FTPTest", the preconfigured access type
		/// and no proxy. Error 127 is ignored, and any other nonzero last error is thrown. The
		/// handle is stored even when an exception follows.
		/// </summary>
		public void funIOpen()
		{
			try
			{
				funClearError();
				hInternetSession = InternetOpen("FTPTest", 0, null, null, 0);
				if (funGetError())
				{
					// Error 127 is the code funGetError describes as "The specified procedure
					// could not be found"; it is tolerated here and only here.
					if (intErrorValue != 127)
					{
						throw new Exception("funIOpen failed, error value: " + intErrorValue + " - " + strErrorText);
					}
				}
			}
			catch (Exception funExcep)
			{
				Console.WriteLine(funExcep.Message);
				throw funExcep;
			}
		}

		/// <summary>
		/// Requires a connection handle, then asks InternetGetConnectedState for the machine's
		/// connection flags and returns true when any flag bit is set. For example, ulFlags ==
		/// CONNECTION_LAN (0x02) gives true, and 0 gives false. A nonzero last error throws even
		/// when flags were returned.
		/// </summary>
		public bool funIConnected()
		{
			bool bolConnected = false;
			try
			{
				if (hInternetConnection != IntPtr.Zero)
				{
					uint ulFlags = 0;
					funClearError();
					// The boolean result is ignored; only ulFlags and the last error decide the
					// outcome.
					InternetGetConnectedState(ref ulFlags, 0);
					if (ulFlags > 0)
					{
						bolConnected = true;
					}
					if (funGetError())
					{
						throw new Exception("funIConnected failed, error value: " + intErrorValue + " - " + strErrorText);
					}
				}
				else
				{
					throw new Exception("funIConnected failed; need to establish an Internet session first!");
				}
			}
			catch (Exception funExcep)
			{
				Console.WriteLine(funExcep.Message);
				throw funExcep;
			}

			return bolConnected;
		}

		/// <summary>
		/// Connects with the values stored through Host, User and PWD, always with mode false.
		/// </summary>
		public void funIConnect()
		{
			try
			{
				funIConnect(m_strHost,m_strUser,m_strPWD,false);
			}
			catch (Exception funExcep)
			{
				Console.WriteLine(funExcep.Message);
				throw funExcep;
			}
		}

		/// <summary>
		/// Stores the credentials, opens a session first if none exists, then connects to the FTP
		/// service on m_iPort. mode true passes 0x08000000 as the flags argument, and mode false
		/// passes 0. An error code or a zero handle both raise an exception.
		/// </summary>
		public void funIConnect(string strHostURL, string strUser, string strPW,bool mode)
		{
			m_strHost=strHostURL;
			m_strUser=strUser;
			m_strPWD=strPW;
			if (hInternetSession == IntPtr.Zero)
			{
				// Runs outside the try below, so a failure in funIOpen propagates straight to the
				// caller after funIOpen's own console output.
				funIOpen();
			}
			try
			{
				funClearError();
				if(mode)
					hInternetConnection = InternetConnect(hInternetSession, strHostURL, m_iPort, strUser, strPW, SERVICE_FTP, 0x08000000, 0);
				else
					hInternetConnection = InternetConnect(hInternetSession, strHostURL, m_iPort, strUser, strPW, SERVICE_FTP, 0, 0);

				if (funGetError())
				{
					throw new Exception("funIConnect failed, error value: " + intErrorValue + " - " + strErrorText);
				}
				// InternetConnect can fail without leaving a last error, so the handle itself is
				// checked as well.
				if (hInternetConnection == IntPtr.Zero)
				{
					throw new Exception("Failed to get a handle in funIConnect - no error code given!");
				}
			}
			catch (Exception funExcep)
			{
				Console.WriteLine(funExcep.Message);
				throw funExcep;
			}
		}

		#endregion Internet session and access functions

		#region FTP functions

		/// <summary>
		/// The cached directory is updated only after the server call passes the error check, so a
		/// failed change leaves CurrentDir unchanged.
		/// </summary>
		public void funFTPChangeDir(string strDir)
		{
			try
			{
				if (!funIConnected())
				{
					throw new Exception("Please connect to FTP host first!");
				}
				funClearError();
				FtpSetCurrentDirectory(hInternetConnection, strDir);
				if (funGetError())
				{
					throw new Exception("funFTPChangeDir failed, error value: " + intErrorValue + " - " + strErrorText);
				}
				m_strCurrentDir = strDir;
			}
			catch (Exception funExcep)
			{
				Console.WriteLine(funExcep.Message);
				throw funExcep;
			}
		}

		/// <summary>
		/// Starts a listing of strPath with no flags. The search handle is returned through outi so
		/// the caller can continue with InternetFindNextFile and must close it with
		/// InternetCloseHandle. The first entry's name is read from the shared myFileData. An empty
		/// listing raises an exception, because FtpFindFirstFile then sets an error code.
		/// </summary>
		private string funFTPFirstFile(string strPath ,ref IntPtr outi)
		{
			string strFirstFile = "";
			try
			{
				if (!funIConnected())
				{
					throw new Exception("Please connect to FTP host first!");
				}
				funClearError();
				outi= FtpFindFirstFile(hInternetConnection, strPath, myFileData, 0, 0);
				if (funGetError())
				{
					throw new Exception("funFTPFirstFile failed, error value: " + intErrorValue + " - " + strErrorText);
				}
				strFirstFile = myFileData.fileName;
			}
			catch (Exception funExcep)
			{
				Console.WriteLine(funExcep.Message);
				throw funExcep;
			}
			return strFirstFile;
		}

		/// <summary>
		/// Downloads strRemoteFile to strLocalFile with bolFailIfExist false, so an existing local
		/// file is not a reason to fail. The two flag arguments are 0 and 2.
		/// </summary>
		public void funFTPGetFile(string strRemoteFile, string strLocalFile)
		{
			try
			{
				if (!funIConnected())
				{
					throw new Exception("Please connect to FTP host first!");
				}
				funClearError();
				FtpGetFile(hInternetConnection, strRemoteFile, strLocalFile, false, 0, 2,0);
				if (funGetError())
				{
					throw new Exception("funFTPGet failed, error value: " + intErrorValue + " - " + strErrorText);
				}
			}
			catch (Exception funExcep)
			{
				Console.WriteLine(funExcep.Message);
				throw funExcep;
			}
		}

		/// <summary>
		/// Uploads with FTP_TRANSFER_TYPE_BINARY, so the bytes are sent without line-ending
		/// conversion.
		/// </summary>
		public void funFTPPutFile(string strLocalFile, string strRemoteFile)
		{
			try
			{
				if (!funIConnected())
				{
					throw new Exception("Please connect to FTP host first!");
				}
				funClearError();
				FtpPutFile(hInternetConnection, strLocalFile, strRemoteFile, FTP_TRANSFER_TYPE_BINARY, 0);
				if (funGetError())
				{
					throw new Exception("funFTPPut failed, error value: " + intErrorValue + " - " + strErrorText);
				}
			}
			catch (Exception funExcep)
			{
				Console.WriteLine(funExcep.Message);
				throw funExcep;
			}
		}

		/// <summary>
		/// Error 2, which funGetError maps to "cannot find the file", is logged and treated as
		/// success. Every other nonzero code is thrown.
		/// </summary>
		public void funFTPDeleteFile(string strFileName)
		{
			try
			{
				if (!funIConnected())
				{
					throw new Exception("Please connect to FTP host first!");
				}
				funClearError();
				FtpDeleteFile(hInternetConnection, strFileName);
				if (funGetError())
				{
					if (intErrorValue == 2)
					{
						Console.WriteLine("funFTPDeleteFile succeeded, but returned an error code 2 - ignored!");
					}
					else
					{
						throw new Exception("funFTPDeleteFile failed, error value: " + intErrorValue + " - " + strErrorText);
					}
				}
			}
			catch (Exception funExcep)
			{
				Console.WriteLine(funExcep.Message);
				throw funExcep;
			}
		}

		/// <summary>
		/// Closes only the session handle and always sets it back to zero, so the next funIConnect
		/// opens a new session.
		/// </summary>
		public void funFTPDisconnect()
		{
			if (hInternetSession != IntPtr.Zero)
			{
				try
				{
					funClearError();
					InternetCloseHandle(hInternetSession);
					if (funGetError())
					{
						throw new Exception("funFTPDisconnect failed, error value: " + intErrorValue + " - " + strErrorText);
					}
				}
				catch (Exception funExcep)
				{
					Console.WriteLine(funExcep.Message);
					throw funExcep;
				}
			}
			hInternetSession = IntPtr.Zero;
		}

		#endregion FTP functions

		/// <summary>
		/// Called right before each native call, because funGetError treats any nonzero last error
		/// as a failure of that call.
		/// </summary>
		public void funClearError()
		{
			SetLastError(0);
		}

		/// <summary>
		/// Reads the last Win32 error, which the imports keep because they are declared with
		/// SetLastError=true. It stores a text for the code in strErrorText and returns true for
		/// any nonzero code. Codes not listed fall through to "Unknown error code: n".
		/// </summary>
		public bool funGetError()
		{
			intErrorValue = (uint)Marshal.GetLastWin32Error();
			switch (intErrorValue)
			{
				case 127:
					strErrorText = "The specified procedure could not be found.";
					break;
				case 2:
					strErrorText = "The system cannot find the file specified.";
					break;
				case 18:
					strErrorText = "There are no more files.";
					break;
				case 123:
					strErrorText = "The filename, directory name, or volume label syntax is incorrect.";
					break;
				// Code 12003 means the server sent its own error text. The text is fetched in two
				// calls: the first with an empty buffer and length 0 to learn the needed length,
				// and the second with a buffer of that many spaces.
				case 12003:
					try
					{
						uint ulBufferLength = 0;
						string strEmpty="";
						// intErrorValue is passed by ref, so the native call can replace it with
						// the server's own error value. The code reported afterwards and the
						// return value then follow that new value, not 12003.
						InternetGetLastResponseInfo(ref intErrorValue, strEmpty, ref ulBufferLength);
						if (ulBufferLength > 0)
						{
							strEmpty = new string(' ', (int)ulBufferLength);
							InternetGetLastResponseInfo(ref intErrorValue, strEmpty, ref ulBufferLength);
							if (ulBufferLength > 0)
							{
								strErrorText = "The server has returned an extended error: " + strEmpty;
							}
							else
							{
								strErrorText = "The server has returned an extended error, but the text can not be recovered at all?!?.";
							}
						}
						else
						{
							strErrorText = "The server has returned an extended error, but the text can not be recovered!?.";
						}
					}
					catch (Exception funExcep)
					{
						Console.WriteLine(funExcep.Message);
					}
					break;
				case 12047:
					strErrorText = "The application could not start an asynchronous thread.";
					break;
				case 12010:
					strErrorText = "The length of an option supplied to InternetQueryOption or InternetSetOption is incorrect for the type of option specified.";
					break;
				case 12022:
					strErrorText = "A required registry value was located but is an incorrect type or has an invalid value.";
					break;
				case 12029:
					strErrorText = "The attempt to connect to the server failed.";
					break;
				case 12042:
					strErrorText = "The application is posting and attempting to change multiple lines of text on a server that is not secure.";
					break;
				case 12044:
					strErrorText = "The server is requesting client authentication.";
					break;
				case 12046:
					strErrorText = "Client authorization is not set up on this computer.";
					break;
				case 12030:
					strErrorText = "The connection with the server has been terminated.";
					break;
				case 12031:
					strErrorText = "The connection with the server has been reset.";
					break;
				case 12049:
					strErrorText = "Another thread has a password dialog in progress.";
					break;
				case 12032:
					strErrorText = "The Win32 Internet function needs to redo the request.";
					break;
				case 12036:
					strErrorText = "The request failed because the handle already exists.";
					break;
				case 12039:
					strErrorText = "The application is moving from a non-SSL to an SSL connection because of a redirect.";
					break;
				case 12040:
					strErrorText = "The application is moving from an SSL to an non-SSL connection because of a redirect.";
					break;
				case 12027:
					strErrorText = "The format of the request is invalid.";
					break;
				case 12019:
					strErrorText = "The requested operation cannot be carried out because the handle supplied is not in the correct state.";
					break;
				case 12018:
					strErrorText = "The type of handle supplied is incorrect for this operation.";
					break;
				case 12014:
					strErrorText = "The request to connect and log on to an FTP server could not be completed because the supplied password is incorrect.";
					break;
				case 12013:
					strErrorText = "The request to connect and log on to an FTP server could not be completed because the supplied user name is incorrect.";
					break;
				case 12053:
					strErrorText = "The request requires a CD-ROM to be inserted in the CD-ROM drive to locate the resource requested.";
					break;
				case 12004:
					strErrorText = "An internal error has occurred.";
					break;
				case 12045:
					strErrorText = "The function is unfamiliar with the Certificate Authority that generated the server's certificate.";
					break;
				case 12016:
					strErrorText = "The requested operation is invalid.";
					break;
				case 12009:
					strErrorText = "A request to InternetQueryOption or InternetSetOption specified an invalid option value.";
					break;
				case 12033:
					strErrorText = "The request to the proxy was invalid.";
					break;
				case 12005:
					strErrorText = "The URL is invalid.";
					break;
				case 12028:
					strErrorText = "The requested item could not be located.";
					break;
				case 12015:
					strErrorText = "The request to connect and log on to an FTP server failed.";
					break;
				case 12041:
					strErrorText = "The content is not entirely secure. Some of the content being viewed may have come from unsecured servers.";
					break;
				case 12007:
					strErrorText = "The server name could not be resolved.";
					break;
				case 12034:
					strErrorText = "A user interface or other blocking operation has been requested.";
					break;
				case 12025:
					strErrorText = "An asynchronous request could not be made because a callback function has not been set.";
					break;
				case 12024:
					strErrorText = "An asynchronous request could not be made because a zero context value was supplied.";
					break;
				case 12023:
					strErrorText = "Direct network access cannot be made at this time.";
					break;
				case 12020:
					strErrorText = "The request cannot be made via a proxy.";
					break;
				case 12017:
					strErrorText = "The operation was canceled, usually because the handle on which the request was operating was closed before the operation completed.";
					break;
				case 12011:
					strErrorText = "The requested option cannot be set, only queried.";
					break;
				case 12001:
					strErrorText = "No more handles could be generated at this time.";
					break;
				case 12043:
					strErrorText = "The application is posting data to a sever that is not secure.";
					break;
				case 12008:
					strErrorText = "The requested protocol could not be located.";
					break;
				case 12048:
					strErrorText = "The function could not handle the redirection, because the scheme changed (HTTP to FTP).";
					break;
				case 12021:
					strErrorText = "A required registry value could not be located.";
					break;
				case 12026:
					strErrorText = "The required operation could not be completed because one or more requests are pending.";
					break;
				case 12038:
					strErrorText = "SSL certificate common name (host name field) is incorrect. eg if you entered www.server.com and the common name on the certificate says www.different.com.";
					break;
				case 12037:
					strErrorText = "SSL certificate date that was received from the server is bad. The certificate is expired.";
					break;
				case 12012:
					strErrorText = "The Win32 Internet function support is being shut down or unloaded.";
					break;
				case 12002:
					strErrorText = "The request has timed out.";
					break;
				case 12006:
					strErrorText = "The URL scheme could not be recognized, or is not supported.";
					break;

					// ftp codes
				case 12110:
					strErrorText = "The requested operation cannot be made on the FTP session handle because an operation is already in progress.";
					break;
				case 12111:
					strErrorText = "The FTP operation was not completed because the session was aborted.";
					break;

					// gopher codes
				case 12130:
					strErrorText = "An error was detected while parsing data returned from the Gopher server.";
					break;
				case 12131:
					strErrorText = "The request must be made for a file locator.";
					break;
				case 12132:
					strErrorText = "An error was detected while receiving data from the Gopher server.";
					break;
				case 12133:
					strErrorText = "The end of the data has been reached.";
					break;
				case 12134:
					strErrorText = "The supplied locator is not valid.";
					break;
				case 12135:
					strErrorText = "The type of the locator is not correct for this operation.";
					break;
				case 12136:
					strErrorText = "The requested operation can only be made against a Gopher+ server, or with a locator that specifies a Gopher+ operation.";
					break;
				case 12137:
					strErrorText = "The requested attribute could not be located.";
					break;
				case 12138:
					strErrorText = "The locator type is unknown.";
					break;

					// http codes
				case 12150:
					strErrorText = "The requested header could not be located.";
					break;
				case 12151:
					strErrorText = "The server did not return any headers.";
					break;
				case 12152:
					strErrorText = "The server response could not be parsed.";
					break;
				case 12153:
					strErrorText = "The supplied header is invalid.";
					break;
				case 12154:
					strErrorText = "The request made to HttpQueryInfo is invalid.";
					break;
				case 12155:
					strErrorText = "The header could not be added because it already exists.";
					break;
				case 12156:
					strErrorText = "The redirection failed because either the scheme changed (HTTP to FTP) or all attempts made to redirect failed.";
					break;
				case 12157:
					strErrorText = "The application experienced an internal error loading the SSL libraries.";
					break;
				case 12158:
					strErrorText = "The function was unable to cache the file.";
					break;
				case 12159:
					strErrorText = "The required protocol stack is not loaded and the application cannot start WinSock.";
					break;
				case 12163:
					strErrorText = "The Internet connection has been lost.";
					break;
				case 12164:
					strErrorText = "The Web site or server indicated is unreachable.";
					break;
				case 12165:
					strErrorText = "The designated proxy server cannot be reached.";
					break;
				case 12166:
					strErrorText = "There was an error in the automatic proxy configuration script.";
					break;
				case 12167:
					strErrorText = "The automatic proxy configuration script could not be downloaded. The INTERNET_FLAG_MUST_CACHE_REQUEST flag was set.";
					break;
				case 12168:
					strErrorText = "The redirection requires user confirmation.";
					break;
				case 12169:
					strErrorText = "SSL certificate is invalid.";
					break;
				case 12170:
					strErrorText = "SSL certificate was revoked.";
					break;
				case 12171:
					strErrorText = "The function failed due to a security check.";
					break;
				default:
					strErrorText = "Unknown error code: " + intErrorValue;
					break;

			}
			// Zero is the only success value. A call that fails without setting an error code is
			// therefore not detected here.
			return(intErrorValue != 0);
		}
		/// <summary>
		/// Renames on the server with the same tolerance as funFTPDeleteFile: error code 2 is
		/// logged and ignored, and any other nonzero code is thrown.
		/// </summary>
		public void   funRename(string Source,string Dest)
		{
			try
			{
				if (!funIConnected())
				{
					throw new Exception("Please connect to FTP host first!");
				}
				funClearError();
				FtpRenameFile(hInternetConnection, Source, Dest);
				if (funGetError())
				{
					if (intErrorValue == 2)
					{
						Console.WriteLine("funFTPRenameFile succeeded, but returned an error code 2 - ignored!");
					}
					else
					{
						throw new Exception("funFTPRenameFile failed, error value: " + intErrorValue + " - " + strErrorText);
					}
				}
			}
			catch (Exception funExcep)
			{
				Console.WriteLine(funExcep.Message);
				throw funExcep;
			}
		}
		/// <summary>
		/// Fills a new FileData from the open search handle ip. Any error, including the code 18
		/// that funGetError calls "There are no more files", becomes an empty string, which the
		/// listing loop uses as its stop signal.
		/// </summary>
		private string funFindNextile(IntPtr ip)
		{
			FileData filedata = new FileData();
			try
			{
				if (!funIConnected())
				{
					throw new Exception("Please connect to FTP host first!");
				}
				funClearError();
				InternetFindNextFile(ip,filedata);
				if (funGetError())
				{
					return "";
				}
				return filedata.fileName ;
			}
			catch (Exception funExcep)
			{
				Console.WriteLine(funExcep.Message);
				throw funExcep;
			}
		}

		/// <summary>
		/// Builds a '|' separated string from the first entry and every following entry, then
		/// splits it. The last empty name is appended too, so entries a and b give "a|b|", which
		/// splits to {"a","b",""}. Any exception, including an empty listing or no connection,
		/// yields {""}. A name that itself contains '|' is split into several elements.
		/// </summary>
		public string[] funListFile(string strPath)
		{
			try
			{
				
				IntPtr ip=new IntPtr();
				string str = funFTPFirstFile(strPath,ref ip);
				// The starting value is overwritten before it is read; the do-while needs strtmp
				// declared before the loop.
				string strtmp="sdz";
				do
				{
					strtmp=funFindNextile(ip);
					str = str+"|"+strtmp; 
				}
				while(strtmp.Trim()!="");
				// Closes the search handle from funFTPFirstFile; it is not closed when an
				// exception leaves the loop.
				InternetCloseHandle(ip);
				return str.Split('|');
			}
			catch 
			{
				string[] tmp={""};
				return tmp;
			}
			
		}
		private void Log(string str)
		{
		}
	


		/// <summary>
		/// Like funListFile, but directory entries are skipped, and empty names after the first are
		/// not appended. If the first entry is a directory, the string starts empty. For example,
		/// entries sub/, a and b give "|a|b", which splits to {"","a","b"}. Errors again yield
		/// {""}.
		/// </summary>
		public string[] GetOnlyFileList(string strPath)
		{
			try
			{
				
				IntPtr ip=new IntPtr();
				string str = funOnlyFTPFirstFile(strPath,ref ip);
				string strtmp="sdz";
				do
				{
					strtmp=funOnlyFindNextile(ip);
					if (strtmp.Trim()!="") 
					{
						str = str+"|"+strtmp; 
					}
				}
				while(strtmp.Trim()!="");
				InternetCloseHandle(ip);
				return str.Split('|');
			}
			catch 
			{
				string[] tmp={""};
				return tmp;
			}
		
		}

		/// <summary>
		/// Skips entries whose attributes equal FILE_ATTRIBUTE_DIRECTORY by calling itself once for
		/// each such entry, so a run of n directories nests n calls. It returns the next file name,
		/// or an empty string once an error code such as the end of the listing appears.
		/// </summary>
		private string funOnlyFindNextile(IntPtr ip)
		{
			FileData filedata = new FileData();
			try
			{
				if (!funIConnected())
				{
					throw new Exception("Please connect to FTP host first!");
				}
				funClearError();
				InternetFindNextFile(ip,filedata);
				if (funGetError())
				{
					return "";
				}
				else
				{
					if (filedata.fileAttributes != FILE_ATTRIBUTE_DIRECTORY)
					{
						return filedata.fileName ;
					}
					else
					{
						return funOnlyFindNextile(ip) ;
					}
				}
			}
			catch (Exception funExcep)
			{
				Console.WriteLine(funExcep.Message);
				throw funExcep;
			}
		}

		/// <summary>
		/// Same as funFTPFirstFile, but the search flags are 0x00000800. The returned name is empty
		/// when the first entry is a directory, and the search handle is still returned through
		/// outi.
		/// </summary>
		private string funOnlyFTPFirstFile(string strPath ,ref IntPtr outi)
		{
			string strFirstFile = "";
			try
			{
				if (!funIConnected())
				{
					throw new Exception("Please connect to FTP host first!");
				}
				funClearError();
				outi= FtpFindFirstFile(hInternetConnection, strPath, myFileData, 0x00000800, 0);
				if (funGetError())
				{
					throw new Exception("funFTPFirstFile failed, error value: " + intErrorValue + " - " + strErrorText);
				}
				if (myFileData.fileAttributes != FILE_ATTRIBUTE_DIRECTORY )
				{
					strFirstFile = myFileData.fileName;
				}
			}
			catch (Exception funExcep)
			{
				Console.WriteLine(funExcep.Message);
				throw funExcep;
			}
			return strFirstFile;
		}

		//获取文件大小
		public long funFtpGetFileSize(string strRemoteFile)
		{
			try
			{
				if (!funIConnected())
				{
					throw new Exception("Please connect to FTP host first!");
				}
				funClearError();
				// Binds to the overload taking an access value. It opens the file with access
				// 0x80000000, in binary mode, with context 1.
				IntPtr hFile = FtpOpenFile(hInternetConnection,strRemoteFile,0x80000000,FTP_TRANSFER_TYPE_BINARY,1);
				if (funGetError())
				{
					throw new Exception("funFTPGetFileSize failed when opening file, error value: " + intErrorValue + " - " + strErrorText);
				}
				
				uint FileSizeHigh = 0;
				//FileSizeLow为此函数的返回值，文件大小的低四个字节
				uint FileSizeLow = FtpGetFileSize(hFile,out FileSizeHigh);
				// The handle is closed before the error is read, so the error checked below is the
				// one left after InternetCloseHandle, not necessarily the one from FtpGetFileSize.
				InternetCloseHandle(hFile);
				uint iError = (uint)Marshal.GetLastWin32Error();
				//ERROR_FILE_NOT_FOUND = 0x0002
				if (iError != 2 && funGetError())
				{
					throw new Exception("funFTPGetFileSize failed, error value: " + intErrorValue + " - " + strErrorText);
				}
				// The returned long holds only FileSizeLow. For a file of 5 bytes, FileSizeLow is
				// 5 and FileSizeHigh is 0.
				return FileSizeLow;

			}
			catch (Exception funExcep)
			{
				Console.WriteLine(funExcep.Message);
				throw funExcep;
			}
		}




	}
}
