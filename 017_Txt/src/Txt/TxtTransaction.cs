/*
 * Transaction over a TxtConnection: Commit flushes and closes the connection's writer when one is
 * set. Rollback and Dispose only check that the connection is still open and throw otherwise.
 */
using System;

namespace com.obvolor.BellaLio.Txt {
	public class TxtTransaction : IEPDaoTransaction, IDisposable {
		private TxtConnection conn;

		internal TxtTransaction(TxtConnection conn) {
			this.conn = conn;
		}
		
		public TxtConnection Connection {
			get {
				return conn;
			}
		}

		public void Commit() {
			if (conn == null || !conn.IsOpened) {
				throw new BellaLioException("事务提交异常，可能是连接已断开");
			} else {
				if (conn.Writer != null) {
					conn.Writer.Flush();
					conn.Writer.Close();
				}
			}
		}

		public void Rollback() {
			if (conn == null || !conn.IsOpened) {
				throw new BellaLioException("事务回滚异常，可能是连接已断开");
			}
		}


		public void Dispose() {
			this.Rollback();
		}
	}
}
