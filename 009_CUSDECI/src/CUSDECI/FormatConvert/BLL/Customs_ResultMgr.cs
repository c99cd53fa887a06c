/*
 * Reads all customs result records from a text-file store. The constructor sets the DAO's static
 * template path from the configured start directory. QueryAll opens its own connection, builds the
 * DAO on it and returns the DAO's list.
 */
using System.Collections.Generic;

namespace com.obvolor.cusdeci.FormatConvert.BLL
{
    public class Customs_ResultMgr
    {
        public string MyConnString;
        private com.obvolor.cusdeci.common.interfacedefination.IInitParameter m_objPara;
        public Customs_ResultMgr(string myconnstring, com.obvolor.cusdeci.common.interfacedefination.IInitParameter Para)
        {
            MyConnString = myconnstring;
            m_objPara = Para;
            // This field is static and shared, and a Customs_ResultDao reads it when it is
            // constructed, so it must be set before any DAO is created.
            com.obvolor.cusdeci.FormatConvert.DAL.Customs_ResultDao.templatePath = m_objPara.StartPath + "CusResulttemp.txt";
        }

        /// <summary>
        /// 获取所有信息
        /// </summary>
        /// <returns></returns>
        public System.Collections.IList QueryAll()
        {
            using (com.obvolor.BellaLio.Txt.TxtConnection conn = new com.obvolor.BellaLio.Txt.TxtConnection(MyConnString))
            {
                conn.Open();
                com.obvolor.cusdeci.FormatConvert.DAL.Customs_ResultDao dao = new com.obvolor.cusdeci.FormatConvert.DAL.Customs_ResultDao(conn);
                return dao.QueryAll();
            }
        }
    }
}
