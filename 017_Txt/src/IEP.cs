using System;

namespace com.obvolor.BellaLio
{
	/// <summary>
	/// interface IEPDaoConnection 用于数据库连接（OleDb/Xml/Txt 均要求实现此接口）
	/// </summary>
	public interface IEPDaoConnection : IDisposable
	{
		void Open() ;

		void Close() ;

		/// <summary>
		/// 开始事务
		/// </summary>
		IEPDaoTransaction BeginTransaction() ;
	}

	/// <summary>
	/// interface IEPDaoTransaction 用于数据库连接（OleDb/Xml/Txt 均要求实现此接口）
	/// </summary>
	public interface IEPDaoTransaction : IDisposable
	{
		/// <summary>
		/// 提交
		/// </summary>
		void Commit();

		/// <summary>
		/// 回滚
		/// </summary>
		void Rollback();
	}
}
