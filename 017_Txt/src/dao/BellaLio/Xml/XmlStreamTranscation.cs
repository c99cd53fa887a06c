/*
 * Ends a stream-based write session on an XmlStreamConnection at most once. Commit or Rollback
 * sets isTransOver, after which either one throws, as they also do on a missing or closed
 * connection. Dispose does nothing, so an uncommitted session stays open.
 */
using System;

namespace com.obvolor.BellaLio.Xml
{
    public class XmlStreamTranscation : IEPDaoTransaction
    {
        private Boolean isTransOver;
        private XmlStreamConnection conn;

        internal XmlStreamTranscation(XmlStreamConnection conn)
        {
            this.conn = conn;
            this.isTransOver = false;
        }

        public XmlStreamConnection Connection
        {
            get { return this.conn; }
        }

        public void Dispose()
        {
        }

        public void Commit()
        {
            if (this.conn == null || !this.conn.IsOpened || this.isTransOver)
                throw new BellaLioException("事务提交异常，可能是连接已断开或是事务已提交");
            //因为在事务中 Insert 的时候没有写入根元素的结束标签，所以在这边写入（ Insert 的时候有根元素的开始标签）
            if (this.conn.Writer != null)
            {
                conn.Writer.Write("</" + conn.XmlRoot + ">");
                // Flush pushes the closing tag and any buffered records out through the writer
                // before the transaction is marked over.
                conn.Writer.Flush();
                conn.IsCreate = false;
            }
            isTransOver = true;
        }

        public void Rollback()
        {
            if (this.conn == null || !this.conn.IsOpened || this.isTransOver)
                throw new BellaLioException("事务回滚异常，可能是连接已断开或是事务已提交");
            //如果该文件是新建的，由事务回滚操作将之设定为原始的状态
            if (this.conn.IsCreate)
                this.conn.IsNew = true;
            // The writer reference is dropped without flushing it or writing the closing root tag.
            this.conn.Writer = null;
            isTransOver = true;
        }
    }
}
