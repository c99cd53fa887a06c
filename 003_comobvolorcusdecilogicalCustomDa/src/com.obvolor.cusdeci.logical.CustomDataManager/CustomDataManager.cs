/*
 * Reads and writes customs document records held in four tables: Form_Head, Form_List,
 * Container_number and Cert_List. It also converts these records between CustomData datasets and
 * an XML string. Init must be called first, because every database method gets its OleDb
 * connection from the agent stored there. Each database method builds its filter with
 * ConditionBuilder, opens or fills through a fresh connection, and closes it in a finally block.
 * Read methods decrypt the loaded data before returning it. Failures are rethrown as
 * CusdeciException, built with the log handler reached through m_objPara.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Xml.Serialization;
using System.Windows.Forms;

using com.obvolor.cusdeci.common;
using com.obvolor.cusdeci.common.log;
using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;

namespace com.obvolor.cusdeci.logical.CustomDataManager
{
    /// <summary>
    /// 单证数据管理的通用类，规范的存取单证数据
    /// </summary>
    /// <remarks> 
    /// 改造单例模式为构造函数模式，初始化加入Init（）方法实现
    /// </remarks> 
    public partial class CustomDataManager : ICustomDataManager, IBackupManager, ICUSDECIUnit
    {
        #region 私有字段

        /// <summary>
        /// 维护和数据库的连接
        /// </summary>
        private IDataAccessAgent m_objDataAccessManager;

        /// <summary>
        /// 得到企业参数
        /// </summary>
        private IInitParameter m_objPara;

        private CustomSendRsvManager m_objCustomSendRsvManager;

        /// <summary>
        /// 获取前多少行数据字段
        /// </summary>
        private string m_strPageMax = " Top 50 ";

        #endregion

        #region public 调用方法块

        /// <summary>
        /// 构造函数
        /// </summary>
        public CustomDataManager()
        {

        }
        #endregion

        #region 单证数据存取方法块

        /// <summary>
        /// 修改单证在数据库中的打印日期
        /// </summary>
        /// <param name="strID">预录入id</param>
        /// <param name="Date">打印日期</param>
        public void PrintCustom(String strID, String  Date)
        {

            // The ConditionBuilder keyed by the pre-entry ID supplies the condition text appended
            // after the SET clause, so only that document's header row is updated.
            ConditionBuilder cndBulider = new ConditionBuilder();
            cndBulider.PreEntry = strID;
            string strSql = "UPDATE Form_Head SET print_date = ? " + cndBulider.ToSqlString();
            OleDbCommand objCommand = new OleDbCommand();
            // OleDb binds parameters by the position of each "?", not by name, so this label is
            // informational. A null Date is stored as DBNull.
            objCommand.Parameters.AddWithValue("@print_date", (object)Date ?? DBNull.Value);
            OleDbTransaction objTransaction = null;
            OleDbConnection con;
            con = (OleDbConnection)this.m_objDataAccessManager.GetConnection(ConnType.Custom);
            // When the agent yields no connection, the method returns quietly and nothing is
            // updated.
            if (con == null)
            {
                return;
            }
            try
            {
                con.Open();
                // The single UPDATE runs inside a transaction that is committed only after
                // ExecuteNonQuery succeeds.
                objTransaction = con.BeginTransaction();
                objCommand.Connection = con;
                objCommand.CommandText = strSql;
                objCommand.Transaction = objTransaction;

                objCommand.ExecuteNonQuery();
                objTransaction.Commit();
            }
            catch
            {
                // The transaction is still null if Open or BeginTransaction threw, so a rollback
                // is attempted only once one has begun.
                if (objTransaction != null)
                {
                    objTransaction.Rollback();
                }
                // Any failure becomes an AccessDb CusdeciException whose message carries the
                // pre-entry ID and which is handed the log handler.
                throw new CusdeciException(ErrorCode.AccessDb, "修改" + strID + "的打印日期失败", m_objPara.SystemService.GetUtilityHandler().GetLogHandler());
                
            }
            finally
            {
                // Runs on both success and failure, so the connection is closed either way.
                con.Close();
            }
        }
    
        /// <summary>
        /// 把单证数据转化为xml字符串
        /// </summary>
        /// <param name="Data"> 需要转化的数据集</param>
        /// <returns></returns>
        public string TransData(DataSet Data)
        {
            // A DataSet that is not a CustomData becomes null here. The next member access then
            // throws, and the catch below returns an empty string.
            CustomData objCustom = Data as CustomData;

            String strXML = "";
            try
            {
                String strID = "";
                DataRowXml dataToXml = new DataRowXml();
                // The pre-entry ID comes from the first header row, so a dataset with no header
                // rows also ends in the empty-string result.
                strID = objCustom.Form_Head[0].pre_entry_id;
                // Sections are appended in this fixed order: header, pre-entry ID, head, list,
                // container numbers, cert list, footer. GetCustomDataByPrentryID(string) uses the
                // same order.
                strXML = dataToXml.XmlHeader();
                strXML += dataToXml.XmlPreEntryID(strID);
                strXML += dataToXml.HeaderToString(objCustom.Form_Head);
                strXML += dataToXml.ListToString(objCustom.Form_List);
                strXML += dataToXml.ContainerNumberToString(objCustom.Container_number);
                strXML += dataToXml.CertListToString(objCustom.Cert_List);
                strXML += dataToXml.XmlFooter();

                return strXML;
            }
            catch
            {
                // Every exception in the conversion is swallowed and reported only as an empty
                // string.
                return "";
            }
        } 

        /// <summary>
        /// 把Xml字符串转化为单证数据
        /// </summary>
        /// <param name="xml">单证Xml内容</param>
        /// <returns></returns>
        public CustomData TransString(string xml)
        {
            // Reverses TransData. Each record from XmDataObjects is a '|'-joined string whose
            // pieces fill columns by position. For example, "A|B|C" adds a row whose first three
            // columns are A, B and C.
            CustomData objCustom = new CustomData();
            XmDataObjects dataToXml = new XmDataObjects(xml);
            object[] objHeader = dataToXml.GetCustomHeader();
            if (objHeader == null)
            {
                // Without a header the list, cert and container sections are not read, and an
                // empty CustomData is returned.
                return objCustom;
            }
            else
            {
                // Only the first header element is used, so Form_Head receives at most one row.
                string[] objValues =((string)objHeader[0]).Split( '|');
                objCustom.Form_Head.Rows.Add(objValues);
                foreach (string strChild in dataToXml.GetCustomList())
                {
                    objValues = strChild.Split('|');
                    // DataRowCollection.Add throws if a record has more pieces than the table has
                    // columns. Fewer pieces leave the remaining columns at their defaults.
                    objCustom.Form_List.Rows.Add(objValues);
                }
                foreach (string strChild in dataToXml.GetCertList())
                {
                    objValues = strChild.Split('|');
                    objCustom.Cert_List.Rows.Add(objValues);
                }
                foreach (string strChild in dataToXml.GetContainerNumber())
                {
                    objValues = strChild.Split('|');
                    objCustom.Container_number.Rows.Add(objValues);
                }
                return objCustom;
            }
            
        }

        /// <summary>
        /// 初始化，引用其他类的方法实现
        /// </summary>
        /// <param name="obj">IDataAccessAgent</param>
        public void Init(IDataAccessAgent obj)
        {
            // The constructor leaves the agent unset, so this must run before PrintCustom or any
            // GetCustomData method.
            m_objDataAccessManager = obj;
        }
        
        /// <summary>
        /// 根据预录入ID读入打印水单
        /// </summary>
        /// <param name="strID">预录入id</param>
        /// <returns></returns>
        public string GetCustomDataByPrentryID(String strID)
        {
            // Builds the decrypted XML for one document; an empty string is returned when no
            // connection is available.
            CustomData objCustom = new CustomData();  

            OleDbConnection con;
           
            con = (OleDbConnection)this.m_objDataAccessManager.GetConnection( ConnType.Custom);
            if (con == null)
            {
                return "";
            }
            try
            {
                string strSql = "";
                DataSet ds;
                OleDbCommand objCommand;
                OleDbDataAdapter adapt = new OleDbDataAdapter();

                ConditionBuilder cndBulider = new ConditionBuilder();
                // The same builder is reused for all four queries. Setting Table before each one
                // lets it produce the condition for that table.
                cndBulider.PreEntry = strID;

                objCommand = new OleDbCommand();
                objCommand.CommandText = "SELECT * FROM Form_Head " + cndBulider.ToSqlString();
                objCommand.Connection = con;
                // The adapter keeps a reference to this one command, so changing CommandText
                // before each Fill retargets the query. Fill opens a closed connection and closes
                // it again afterwards.
                adapt.SelectCommand = objCommand;
                adapt.Fill(objCustom.Form_Head);

                cndBulider.Table = "Form_List";
                objCommand.CommandText = "SELECT * FROM Form_List " + cndBulider.ToSqlString();
                adapt.Fill(objCustom.Form_List);

                cndBulider.Table = "Container_number";
                objCommand.CommandText = "SELECT * FROM Container_number " + cndBulider.ToSqlString();
                adapt.Fill(objCustom.Container_number);

                cndBulider.Table = "Cert_List";
                objCommand.CommandText = "SELECT * FROM Cert_List " + cndBulider.ToSqlString();
                adapt.Fill(objCustom.Cert_List);

                // Decryption happens after all four tables are loaded and before serialization, so
                // the XML carries decrypted values. The returned object replaces the local one.
                objCustom = DataEncryptor.DecryptData(objCustom);

                DataRowXml dataToXml = new DataRowXml();

                // The strSql variable is reused here to accumulate the XML, in the same section
                // order as TransData.
                strSql = dataToXml.XmlHeader();
                strSql += dataToXml.XmlPreEntryID(strID);
                strSql += dataToXml.HeaderToString(objCustom.Form_Head);
                strSql += dataToXml.ListToString(objCustom.Form_List);
                strSql += dataToXml.ContainerNumberToString(objCustom.Container_number);
                strSql += dataToXml.CertListToString(objCustom.Cert_List);
                strSql += dataToXml.XmlFooter();
 
                return strSql;

            }
            catch (Exception ex)
            {
                // Errors are wrapped with the NetworkConnect code, and the original exception is
                // passed along as the inner cause.
                throw new CusdeciException(ErrorCode.NetworkConnect, "获取" + strID + "的单证信息错误", m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), ex);
            }
            finally
            {
                // Closing is harmless if the adapter has already closed the connection after Fill.
                con.Close();
            }
        }


        /// <summary>
        /// Loads the same four tables as the string overload but returns the decrypted dataset
        /// itself instead of XML. With no connection it returns an empty CustomData rather than an
        /// empty string.
        /// </summary>
        public CustomData GetCustomDataByPrentryID(String strID, String Type)
        {
            CustomData objCustom = new CustomData();

            OleDbConnection con;

            con = (OleDbConnection)this.m_objDataAccessManager.GetConnection(ConnType.Custom);
            if (con == null)
            {
                return objCustom;
            }
            try
            {
                OleDbCommand objCommand;
                OleDbDataAdapter adapt = new OleDbDataAdapter();

                ConditionBuilder cndBulider = new ConditionBuilder();
                cndBulider.PreEntry = strID;
                // Here strSql holds only the condition text, and it is rebuilt after each Table
                // change so each query gets its own condition.
                string strSql = cndBulider.ToSqlString();

                objCommand = new OleDbCommand();
                objCommand.CommandText = "SELECT * FROM Form_Head " + strSql;
                objCommand.Connection = con;
                adapt.SelectCommand = objCommand;
                adapt.Fill(objCustom.Form_Head);

                cndBulider.Table = "Form_List";
                strSql = cndBulider.ToSqlString();
                objCommand.CommandText = "SELECT * FROM Form_List " + strSql;
                adapt.Fill(objCustom.Form_List);

                cndBulider.Table = "Container_number";
                strSql = cndBulider.ToSqlString();
                objCommand.CommandText = "SELECT * FROM Container_number " + strSql;
                adapt.Fill(objCustom.Container_number);

                cndBulider.Table = "Cert_List";
                strSql = cndBulider.ToSqlString();
                objCommand.CommandText = "SELECT * FROM Cert_List " + strSql;
                adapt.Fill(objCustom.Cert_List);

                objCustom = DataEncryptor.DecryptData(objCustom);

                return objCustom;
            }
            catch
            {
                // This wrapper passes no inner exception, so only the message with the ID and the
                // error code reach the caller.
                throw new CusdeciException( ErrorCode.NetworkConnect, "获取" + strID + "的单证信息错误", m_objPara.SystemService.GetUtilityHandler().GetLogHandler());
                
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// 单证头只有查询权限
        /// </summary>
        /// <param name="strID"></param>
        /// <param name="Type"></param>
        /// <returns>CustomData</returns>
        public CustomData GetCustomDataHeadByPrentryID(String strID, String Type)
        {
            // Only Form_Head is filled; the list, container and cert tables are left empty in the
            // returned dataset.
            CustomData objCustom = new CustomData();

            OleDbConnection con;

            con = (OleDbConnection)this.m_objDataAccessManager.GetConnection(ConnType.Custom);
            if (con == null)
            {
                return objCustom;
            }
            try
            {
                OleDbCommand objCommand;
                OleDbDataAdapter adapt = new OleDbDataAdapter();

                ConditionBuilder cndBulider = new ConditionBuilder();
                cndBulider.PreEntry = strID;
                string strSql = cndBulider.ToSqlString();

                objCommand = new OleDbCommand();
                objCommand.CommandText = "SELECT * FROM Form_Head " + strSql;
                objCommand.Connection = con;
                adapt.SelectCommand = objCommand;
                // A single header query is enough here, so the builder's Table is never changed.
                adapt.Fill(objCustom.Form_Head);



                // Only the header rows are present, so only they are decrypted.
                objCustom = DataEncryptor.DecryptData(objCustom);

                return objCustom;
            }
            catch
            {
                // Any failure of the header query or decryption surfaces as a NetworkConnect
                // CusdeciException that carries the pre-entry ID.
                throw new CusdeciException(ErrorCode.NetworkConnect, "获取" + strID + "的单证信息错误", m_objPara.SystemService.GetUtilityHandler().GetLogHandler());

            }
            finally
            {
                // The connection is closed on both success and error paths.
                con.Close();
            }
        }

        #endregion
 
    }

}
