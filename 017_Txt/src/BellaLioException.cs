/*
 * Library exception type; the two-argument form prefixes the message with a fixed label and
 * newline, keeping the inner exception.
 */
using System;

namespace com.obvolor.BellaLio
{
	/// <summary>
	/// Summary description for BellaLioException.
	/// </summary>
	public class BellaLioException : ApplicationException
	{
		public BellaLioException( string message ) : base(message){}

		public BellaLioException( string message , Exception inner ) 
			: base ( "EPDao异常\n"+message , inner ) {}
	}
}
