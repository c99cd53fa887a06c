/*
 * An application exception that carries an ErrorCode and a log4net logger, and writes itself to
 * that logger on demand.
 */
using System;
using log4net;
namespace com.obvolor.cusdeci.common.log
{
    public class CusdeciException : ApplicationException
    {
        /// <summary>
        /// Log calls Error on this logger, so it needs a non-null logger; neither constructor
        /// checks for one.
        /// </summary>
        private ILog _log;
        private ErrorCode _errorCode;

        public ErrorCode ErrorCode
        {
            get { return _errorCode; }
        }
        public CusdeciException(ErrorCode errorCode,string message, ILog log, Exception inner):base(message,inner)
        {
            this._errorCode = errorCode;
            this._log = log;
        }
        public CusdeciException(ErrorCode errorCode, string message, ILog log)
            : base(message)
        {
            this._errorCode = errorCode;
            this._log = log;
        }

        
        public void Log()
        {
            if (this.InnerException == null)
            {
                // Output looks like "(CUSDECI Error-X)msg[InnerException: null]"; with an inner
                // exception, the bracket instead shows its type and message, for example
                // System.IO.FileNotFoundException("x").
                this._log.Error("(CUSDECI Error-" + this._errorCode.ToString("G") + ")" + this.Message + "[InnerException: null]");
            }
            else
            {
                this._log.Error("(CUSDECI Error-" + this._errorCode.ToString("G") + ")" + this.Message 
                    + "[InnerException:" + this.InnerException.GetType() +"(\"" + this.InnerException.Message+ "\")]");
            }
        }
    }
   
}
