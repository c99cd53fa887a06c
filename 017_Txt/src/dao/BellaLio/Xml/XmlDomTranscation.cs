/*
 * Groups inserts on an XmlDomConnection so they are written to the file once, when Commit saves
 * the connection's whole in-memory document. Both Commit and Rollback throw when the connection is
 * missing or closed.
 */
using System.Xml;

namespace com.obvolor.BellaLio.Xml
{
    public class XmlDomTransaction : IEPDaoTransaction
    {
        private XmlDomConnection conn;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="conn"></param>
        internal XmlDomTransaction(XmlDomConnection conn)
        {
            this.conn = conn;
        }

        /// <summary>
        /// 获取事务对应的连接对象
        /// </summary>
        public XmlDomConnection Connection
        {
            get { return this.conn; }
        }

        /// <summary>
        /// 实现 IDisposable 接口
        /// </summary>
        public void Dispose()
        {
            // Disposing runs the Rollback state check, so disposing after the connection is closed
            // throws; records inserted earlier remain in conn.Doc.
            this.Rollback();
        }

        /// <summary>
        /// 提交事务
        /// </summary>
        public void Commit()
        {
            if (this.conn == null || !this.conn.IsOpened)
                throw new BellaLioException("事务提交异常，可能是连接已断开");
            this.conn.Doc.Save(this.conn.ConnectionString);
        }

        /// <summary>
        /// 回滚事务（实际并没有回滚，只检查连接状态）
        /// </summary>
        public void Rollback()
        {
            if (this.conn == null ||!this.conn.IsOpened)
                throw new BellaLioException("事务回滚异常，可能是连接已断开");
        }
    }
}
