/*
 * An exception that carries an ErrorCode and the logger of the module that raised it; Log writes
 * the code in brackets, the message and the inner exception at error level.
 */
using System;
using log4net;

namespace com.obvolor.CALVORIX.CalvorixCommon
{
	/// <summary>
	/// 门户框架的异常：带错误代码，由 Log() 写入产生它的模块的日志
	/// </summary>
	public class CalvorixException : Exception
	{
		private readonly ErrorCode errorCode;
		private readonly ILog logger;

		public CalvorixException(ErrorCode code, string message, ILog log)
			: this(code, message, log, null)
		{
		}

		public CalvorixException(ErrorCode code, string message, ILog log, Exception inner)
			: base(message, inner)
		{
			errorCode = code;
			// A null logger falls back to the main log, so Log never works on a null logger.
			logger = log ?? LogFactory.logMain;
		}

		public ErrorCode ErrorCode
		{
			get { return errorCode; }
		}

		/// <summary>
		/// 记录异常
		/// </summary>
		public void Log()
		{
			logger.Error("[" + errorCode + "] " + Message, InnerException);
		}
	}
}
