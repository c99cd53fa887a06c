/*
 * Holds two connections, A and B, each either an ADO.NET IDbConnection or an IEPDaoConnection, and
 * passes Open, Close and Dispose on to whichever kind was supplied for each side.
 */
using System;	

namespace com.obvolor.BellaLio
{
	/// <summary>
	/// 连接对象容器
	/// </summary>
	public class BellaLioConnectionContainer
	{
		private IEPDaoConnection _connA1 ;
		private IEPDaoConnection _connB1 ;

		private System.Data.IDbConnection _connA2 ;
		private System.Data.IDbConnection _connB2 ;

		/// <summary>
		/// Each argument fills exactly one field of its pair, or the constructor throws.
		/// IDbConnection is tested first, so an object implementing both interfaces is stored only
		/// as IDbConnection.
		/// </summary>
		public BellaLioConnectionContainer( object connectionA , object connectionB )
		{
			if ( connectionA is System.Data.IDbConnection ) _connA2 = (System.Data.IDbConnection) connectionA ;
			else if ( connectionA is IEPDaoConnection ) _connA1 = (IEPDaoConnection) connectionA ;
			else throw new Exception("connectionA error!");

		    if ( connectionB is System.Data.IDbConnection ) _connB2 = (System.Data.IDbConnection) connectionB ;
			else if ( connectionB is IEPDaoConnection ) _connB1 = (IEPDaoConnection) connectionB ;
		    else throw new Exception("connectionB error!");
		}

		/// <summary>
		/// A is opened before B; if A's Open throws, B is never opened.
		/// </summary>
		public void Open()
		{
			if ( _connA1 != null ) _connA1.Open() ;
			if ( _connA2 != null ) _connA2.Open() ;
			if ( _connB1 != null ) _connB1.Open() ;
			if ( _connB2 != null ) _connB2.Open() ;
		}

		public void Close()
		{
			if ( _connA1 != null ) _connA1.Close() ;
			if ( _connA2 != null ) _connA2.Close() ;
			if ( _connB1 != null ) _connB1.Close() ;
			if ( _connB2 != null ) _connB2.Close() ;
		}

		/// <summary>
		/// Disposes each stored connection without calling Close first.
		/// </summary>
		public void Dispose()
		{
			if ( _connA1 != null ) _connA1.Dispose() ;
			if ( _connA2 != null ) _connA2.Dispose() ;
			if ( _connB1 != null ) _connB1.Dispose() ;
			if ( _connB2 != null ) _connB2.Dispose() ;
		}
	}
}
