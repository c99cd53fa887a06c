/*
 * Exceptions that carry a `Check4NetErrorCode` along with the message. `Check4NetBaseException`
 * derives from `ApplicationException`. `ValidatingException` is used when a rule check fails, and
 * `SettingException` is used for configuration problems. Both derive from the base class, so
 * catching `Check4NetBaseException` also catches them.
 */
using System;

namespace com.obvolor.CALVORIX.CommonTool.Validation.Utility.Log
{
    /// <summary>
    /// 基本异常表示类
    /// </summary>
    public class Check4NetBaseException : System.ApplicationException
    {
        /// <summary>
        /// Protected so that derived classes can set it; outside code reads it only through
        /// `ErrorCode`.
        /// </summary>
        protected Check4NetErrorCode _errorCode;

        public Check4NetErrorCode ErrorCode
        {
            get
            {
                return _errorCode;
            }
        }

        /// <summary>
        /// The inner exception is passed to the base class, so it is available through
        /// `InnerException`.
        /// </summary>
        public Check4NetBaseException(Check4NetErrorCode errorCode, string message, Exception inner)
            : base(message, inner)
        {
            _errorCode = errorCode;
        }

        public Check4NetBaseException(Check4NetErrorCode errorCode, string message)
            : base(message)
        {
            _errorCode = errorCode;
        }
    }

    /// <summary>
    /// 验证错误时的异常
    /// </summary>
    public class ValidatingException : Check4NetBaseException
    {
        public ValidatingException(Check4NetErrorCode errorCode, string message, Exception inner)
            : base(errorCode, message, inner)
        {
            // Stores the same code that the base constructor has already set.
            _errorCode = errorCode;
        }

        public ValidatingException(Check4NetErrorCode errorCode, string message)
            : base(errorCode, message)
        {
            _errorCode = errorCode;
        }
    }


    /// <summary>
    /// 配置错误时的异常
    /// </summary>
    public class SettingException : Check4NetBaseException
    {
        public SettingException(Check4NetErrorCode errorCode,string message,Exception inner)
            :base(errorCode,message,inner)
        {
            // Stores the same code that the base constructor has already set.
            _errorCode = errorCode;
        }

        public SettingException(Check4NetErrorCode errorCode, string message)
            : base(errorCode, message)
        {
            _errorCode = errorCode;
        }
    }
}
