/*
 * Writes the message's closing element through EndRowDao. It reuses the connection and transaction
 * the caller already holds, so the write goes through the same channel as the caller's other
 * inserts.
 */
using com.obvolor.cusdeci.FormatConvert.DAL;
using com.obvolor.cusdeci.FormatConvert.Model;
using com.obvolor.BellaLio.Txt;

namespace com.obvolor.cusdeci.FormatConvert.BLL
{
    public class EndRow
    {
        public string MyConnString;
        private com.obvolor.cusdeci.common.interfacedefination.IInitParameter m_objPara;
        public EndRow(string myconnstring, com.obvolor.cusdeci.common.interfacedefination.IInitParameter Para)
        {
            MyConnString = myconnstring; m_objPara = Para;
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <returns></returns>
        public void Insert(TxtConnection conn, TxtTransaction trans)
        {
            EndRowDao dao = new EndRowDao(conn, trans);
            // Unlike the other managers, this class sets no template path, so EndRowDao keeps its
            // own static default.
            dao.InsertFoot("ELEMENT", 21);
        }
    }
}
