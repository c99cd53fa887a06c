/*
 * Reads parameter tables into DataSets and acts as the front for company and manual-record
 * operations. Column names come from a tableinfo metadata table that pairs each English column
 * name with a Chinese display name. The GetParameter overloads turn those pairs into aliased
 * select lists, and GetENField, GetCHField and their mapping-table variants translate single
 * names. Queries on the COMPANY table use the GCC_MAIN_CLNP_DB connection and all others use
 * DB_CONNECT_PATH. Company and manual work is handed to the Company and MnlRec objects that Init
 * creates, so Init must run before any other member.
 */
using System;
using System.Data;
using System.Data.OleDb; 
using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.log;
using System.Text.RegularExpressions;

namespace com.obvolor.cusdeci.ParameterManager
{
    /// <summary>
    /// 参数管理类
    /// </summary>
    public class Parameter : IParameterManager,ICUSDECIUnit
    {
        #region 变量
        /// <summary>
        /// Created by Init; every company member forwards to it.
        /// </summary>
        private Company m_objCompany;
        /// <summary>
        /// Shared with Company and MnlRec; every query here gets its connection and executor
        /// through it.
        /// </summary>
        private IInitParameter m_objPara;
        /// <summary>
        /// Created and initialised by Init; manual queries, inserts and deletes forward to it.
        /// </summary>
        private MnlRec m_objMnlRec;
        #endregion

        #region Parameter() 构造函数
        /// <summary>
        /// Parameter构造函数
        /// </summary>
        public Parameter()
        {
        }
        #endregion

        /// <summary>
        /// 把字符串中的单引号转义
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so a value can sit inside a quoted SQL literal: it's
            // becomes it''s, and null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        #region GetParameter(string TableName)
        /// <summary>
        /// 根据传入的参数表名读取该参数表的所有数据
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <returns>数据集</returns>
        public DataSet GetParameter(string TableName)
        {
            try
            {
                // Each distinct (encolmnname, chcolmnname) pair becomes "encolmnname as
                // 'chcolmnname',". For rows (A, X) and (B, Y) the list is "A as 'X',B as 'Y',".
                DataSet ds = Query("select distinct  encolmnname,chcolmnname from tableinfo where entablename='" + EscapeSql(TableName) + "'");
                string Fields = "";
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    Fields = Fields + ds.Tables[0].Rows[i]["encolmnname"].ToString().Trim() + " as '" + ds.Tables[0].Rows[i]["chcolmnname"].ToString().Trim() + "',";
                }
                // Drops the trailing comma. With no tableinfo rows Fields is empty, Substring gets
                // length -1 and throws, and the catch reports EU_FIND_TABLE_FAIL; this holds for
                // condition_check_string too.
                Fields = Fields.Substring(0, Fields.Length - 1);
                string sql = "";
                // condition_check_string is read with all its columns, unaliased, ordered by id
                // then string_no; the alias list built above is not used for it.
                if (TableName == "condition_check_string")
                    sql = "select * from condition_check_string order by id,string_no";
                else
                    sql = "select " + Fields + " from " + TableName;

                OleDbConnection Conn = new OleDbConnection();
                // The comparison is exact and case-sensitive, so only "COMPANY" is read from the
                // GCC_MAIN_CLNP_DB connection.
                if (TableName == "COMPANY")
                {
                    Conn = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.GCC_MAIN_CLNP_DB);
                }
                else
                {
                    Conn = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.DB_CONNECT_PATH);
                }
                DataSet resultDs = m_objPara.SystemService.GetDataAccessManager().ExecuteNoneQuery(sql, Conn);
                return resultDs;
            }
            catch (Exception e)
            {
                // Every failure, including the PARAM_MANAGER_FIND_FIELD_CNNAME_FAIL raised by
                // Query, ends up as EU_FIND_TABLE_FAIL with the original exception's text appended
                // to the message.
                throw new CusdeciException(ErrorCode.EU_FIND_TABLE_FAIL, "获得参数表的数据集出错" + e, LogFactory.logMain);
            }
        }
        #endregion

        #region GetParameter(string TableName,string[] Columns)
        /// <summary>
        /// 根据传入的参数表名读取该参数表的某些字段数据
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="Columns">字段</param>
        /// <returns>数据集</returns>
        public DataSet GetParameter(string TableName, string[] Columns)
        {
            try
            {
                DataSet ds = Query("select distinct  encolmnname,chcolmnname from tableinfo where entablename='" + EscapeSql(TableName) + "'");
                string Fields = "";
                foreach (string s in Columns)
                {
                    // Each alias comes from a separate GetCHField lookup and is not quoted. A
                    // column missing from tableinfo makes GetCHField throw, and the catch below
                    // rewraps that as EU_FIND_TABLE_FAIL.
                    Fields = Fields + s + " as " + GetCHField(s, TableName).Trim() + ",";
                }
                Fields = Fields.Substring(0, Fields.Length - 1);
                // Rows are sorted ascending by the first requested column; an empty Columns array
                // has already failed at the Substring above.
                string sql = "select " + Fields + " from " + TableName + " order by " + Columns[0] + " asc ";
                OleDbConnection Conn = new OleDbConnection();
                if (TableName == "COMPANY")
                {
                    Conn = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.GCC_MAIN_CLNP_DB);
                }
                else
                {
                    Conn = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.DB_CONNECT_PATH);
                }
                DataSet resultDs = m_objPara.SystemService.GetDataAccessManager().ExecuteNoneQuery(sql, Conn);
                return resultDs;
            }
            catch (Exception e)
            {
                throw new CusdeciException(ErrorCode.EU_FIND_TABLE_FAIL, "获得参数表的数据集出错" + e, LogFactory.logMain);
            }
        }
        #endregion

        #region GetParameter(string TableName,string[] dbfield, string[] fieldvalue)
        /// <summary>
        /// 根据参数表名字与参数表字段和字段对应的值读取该参数表相应的数据
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="dbfield">字段</param>
        /// <param name="fieldvalue">字段的值</param>
        /// <returns>数据集</returns>
        public DataSet GetParameter(string TableName, string[] dbfield, string[] fieldvalue)
        {
            try
            {
                #region 先处理参数,把参数里单引号替换
                // Quotes are doubled in the caller's own array, so after the call fieldvalue holds
                // the escaped strings.
                for (int j = 0; j < fieldvalue.Length; j++)
                {
                    fieldvalue[j] = fieldvalue[j].Replace("'", "''");
                }
                #endregion

                DataSet ds = Query("select distinct  encolmnname,chcolmnname from tableinfo where entablename='" + EscapeSql(TableName) + "'");
                string Fields = "";
                string Conditions = "";
                for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                {
                    Fields = Fields + ds.Tables[0].Rows[j]["encolmnname"].ToString().Trim() + " as '" + ds.Tables[0].Rows[j]["chcolmnname"].ToString().Trim() + "',";
                }
                // Pairs dbfield[k] with fieldvalue[k]: for {A, B} and {1, 2} it builds "A= '1' and
                // B= '2' and ", and the next statement cuts the last five characters, " and ". A
                // fieldvalue shorter than dbfield throws IndexOutOfRangeException, and an empty
                // dbfield makes that Substring throw; both end as EU_FIND_TABLE_FAIL.
                for (int k = 0; k < dbfield.Length; k++)
                {
                    Conditions = Conditions + dbfield[k] + "= '" + fieldvalue[k] + "'" + " and ";
                }
                Conditions = Conditions.Substring(0, Conditions.Length - 5);
                Fields = Fields.Substring(0, Fields.Length - 1);
                // Sorted by the first encolmnname the tableinfo query returned, so the order
                // depends on that metadata query's row order.
                string sql = "select " + Fields + " from " + TableName + " where " + Conditions + " order by " + ds.Tables[0].Rows[0]["encolmnname"].ToString().Trim() + " asc ";
                OleDbConnection Conn = new OleDbConnection();
                if (TableName == "COMPANY")
                {
                    Conn = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.GCC_MAIN_CLNP_DB);
                }
                else
                {
                    Conn = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.DB_CONNECT_PATH);
                }
                DataSet resultDs = m_objPara.SystemService.GetDataAccessManager().ExecuteNoneQuery(sql, Conn);
                // For CURR only, columns 1 and 2 swap values in every row; the old column 1 value
                // is written back in its string form.
                if (TableName == "CURR")
                {
                    for (int i = 0; i < resultDs.Tables[0].Rows.Count; i++)
                    {
                        string m = resultDs.Tables[0].Rows[i][1].ToString();
                        resultDs.Tables[0].Rows[i][1] = resultDs.Tables[0].Rows[i][2];
                        resultDs.Tables[0].Rows[i][2] = m;
                    }
                }

                return resultDs;
            }
            catch (Exception e)
            {
                throw new CusdeciException(ErrorCode.EU_FIND_TABLE_FAIL, "获得参数表的数据集出错" + e, LogFactory.logMain);
            }
        }
        #endregion


        #region Query
        /// <summary>
        /// 执行SQL语句并生成数据集
        /// </summary>
        /// <param name="StrQuery">SQL</param>
        /// <returns>数据集</returns>
        public DataSet Query(string StrQuery)
        {
            // Always uses the DB_CONNECT_PATH connection, whatever table the SQL names; failures
            // become PARAM_MANAGER_FIND_FIELD_CNNAME_FAIL.
            OleDbConnection Conn = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.DB_CONNECT_PATH);
            try
            {
                DataSet ds = m_objPara.SystemService.GetDataAccessManager().ExecuteNoneQuery(StrQuery, Conn);
                return ds;
            }
            catch (Exception e)
            {
                throw new CusdeciException(ErrorCode.PARAM_MANAGER_FIND_FIELD_CNNAME_FAIL, "执行sql语句出错" + e, LogFactory.logMain);
            }
        }
        #endregion

        #region 根据字段的中文名称和参数表名称获得字段的英文名
        /// <summary>
        /// 根据字段的中文名称和参数表名称获得字段的英文名称
        /// </summary>
        /// <param name="field">字段的中文名称</param>
        /// <param name="tablename">参数表名称</param>
        /// <returns>字段的英文名称</returns>
        public string GetENField(string field, string tablename)
        {
             // Only the first matching tableinfo row is used. When none matches, Rows[0] throws
             // and the caller gets PARAM_MANAGER_FIND_FIELD_NAME_FAIL.
             OleDbConnection Conn = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.DB_CONNECT_PATH);
            string StrQuery = "select encolmnname from tableinfo where entablename='" + EscapeSql(tablename) + "' and chcolmnname='" + EscapeSql(field) + "'";
            try
            {
                DataSet ds = m_objPara.SystemService.GetDataAccessManager().ExecuteNoneQuery(StrQuery, Conn);
                string value = ds.Tables[0].Rows[0]["encolmnname"].ToString();
                return value;
            }
            catch (Exception e)
            {
                throw new CusdeciException(ErrorCode.PARAM_MANAGER_FIND_FIELD_NAME_FAIL, "获得字段的中英文名称出错" + e, LogFactory.logMain);
            }
        }
        #endregion

        #region 根据字段的英文名称和参数表名称获得字段的中文名
        /// <summary>
        /// 根据字段的英文名称和参数表名称获得字段的中文名
        /// </summary>
        /// <param name="field">字段的英文名称</param>
        /// <param name="tablename">参数表名称</param>
        /// <returns>字段的中文名称</returns>
        public string GetCHField(string field, string tablename)
        {
            // The reverse of GetENField over the same tableinfo rows, with the same first-row and
            // no-match rules.
            OleDbConnection Conn = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.DB_CONNECT_PATH);
            string StrQuery = "select chcolmnname from tableinfo where entablename='" + EscapeSql(tablename) + "' and encolmnname='" + EscapeSql(field) + "'";
            try
            {
                DataSet ds = m_objPara.SystemService.GetDataAccessManager().ExecuteNoneQuery(StrQuery, Conn);
                string value = ds.Tables[0].Rows[0]["chcolmnname"].ToString();
                return value;
            }
            catch (Exception e)
            {
                throw new CusdeciException(ErrorCode.PARAM_MANAGER_FIND_FIELD_NAME_FAIL, "获得字段的中英文名称出错" + e, LogFactory.logMain);
            }
        }
        #endregion

        #region 根据字段的中文名称和参数表名称获得字段的英文名(加表名映射)
        /// <summary>
        /// 根据字段的中文名称和参数表名称获得字段的英文名称(加表名映射)
        /// </summary>
        /// <param name="field">字段的中文名称</param>
        /// <param name="tablename">参数表名称</param>
        /// <returns>字段的英文名称</returns>
        public string GetENField2(string field, string tablename)
        {
            // Same lookup as GetENField, but against the mapping table instead of tableinfo.
            OleDbConnection Conn = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.DB_CONNECT_PATH);
            string StrQuery = "select encolmnname from mapping where entablename='" + EscapeSql(tablename) + "' and chcolmnname='" + EscapeSql(field) + "'";
            try
            {
                DataSet ds = m_objPara.SystemService.GetDataAccessManager().ExecuteNoneQuery(StrQuery, Conn);
                string value = ds.Tables[0].Rows[0]["encolmnname"].ToString();
                return value;
            }
            catch (Exception e)
            {
                throw new CusdeciException(ErrorCode.PARAM_MANAGER_FIND_FIELD_NAME_FAIL, "获得字段的中英文名称出错" + e, LogFactory.logMain);
            }
        }
        #endregion

        #region 根据字段的英文名称和参数表名称获得字段的中文名(加表名映射)
        /// <summary>
        /// 根据字段的英文名称和参数表名称获得字段的中文名(加表名映射)
        /// </summary>
        /// <param name="field">字段的英文名称</param>
        /// <param name="tablename">参数表名称</param>
        /// <returns>字段的中文名称</returns>
        public string GetCHField2(string field, string tablename)
        {
            // The reverse of GetENField2 over the mapping table, first match only.
            OleDbConnection Conn = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.DB_CONNECT_PATH);
            string StrQuery = "select chcolmnname from mapping where entablename='" + EscapeSql(tablename) + "' and encolmnname='" + EscapeSql(field) + "'";
            try
            {
                DataSet ds = m_objPara.SystemService.GetDataAccessManager().ExecuteNoneQuery(StrQuery, Conn);
                string value = ds.Tables[0].Rows[0]["chcolmnname"].ToString();
                return value;
            }
            catch (Exception e)
            {
                throw new CusdeciException(ErrorCode.PARAM_MANAGER_FIND_FIELD_NAME_FAIL, "获得字段的中英文名称出错" + e, LogFactory.logMain);
            }
        }
        #endregion

        #region 公司单位
        /// <summary>
        /// 新增公司单位,已存在时更新
        /// </summary>
        /// <param name="TRADE_CO">商家代码</param>
        /// <param name="Full_Co">公司全称</param>
        /// <param name="Taxy_Rg_No">税号</param>
        /// <returns>执行成功否</returns>
        public bool AddCompany(string TRADE_CO, string Full_Co, string Taxy_Rg_No)
        {
            #region 参数预处理
            // Null arguments throw NullReferenceException here, before any database work;
            // Judge_Trade_co receives the already escaped code.
            TRADE_CO = TRADE_CO.Replace("'", "''");
            Full_Co = Full_Co.Replace("'", "''");
            Taxy_Rg_No = Taxy_Rg_No.Replace("'", "''");
            #endregion

            string sql;
            OleDbConnection Conn;
            // Inserts when Judge_Trade_co reports the code as absent; otherwise it overwrites that
            // code's name and tax number.
            if (Judge_Trade_co(TRADE_CO) == false)
            {
                sql = "INSERT INTO COMPANY (TRADE_CO,FULL_CO,TAXY_RG_NO) VALUES ('" + TRADE_CO + "','" + Full_Co + "','" + Taxy_Rg_No + "')";
            }
            else
            {
                sql = "UPDATE COMPANY SET TRADE_CO = '" + TRADE_CO + "',FULL_CO = '" + Full_Co + "',TAXY_RG_NO = '" + Taxy_Rg_No + "' WHERE TRADE_CO = '" + TRADE_CO + "'";
            }
             Conn = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.GCC_MAIN_CLNP_DB);

            // Returns true whenever the statement runs without an exception; a failure is rethrown
            // rather than returned as false.
            try
            {
                m_objPara.SystemService.GetDataAccessManager().ExecuteNoneQuery(sql, Conn);
                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #region 更新未在CLNP登记的商家的税号
        /// <param name="TRADE_CO">商家代码</param>
        /// <param name="Taxy_Rg_No">税号</param>
        /// <returns>执行成功否</returns>
        public bool ModifyTaxNo(string TRADE_CO, string Taxy_Rg_No)
        {
            #region 参数预处理
            TRADE_CO = TRADE_CO.Replace("'", "''");
            Taxy_Rg_No = Taxy_Rg_No.Replace("'", "''");
            #endregion

            string sql;
            OleDbConnection Conn;
            // Updates existing rows only, and still returns true when no row has this code, since
            // the statement's result is not inspected.
            sql = "UPDATE COMPANY SET TAXY_RG_NO = '" + Taxy_Rg_No + "' WHERE TRADE_CO = '" + TRADE_CO + "'";

            Conn = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.GCC_MAIN_CLNP_DB);

            try
            {
                m_objPara.SystemService.GetDataAccessManager().ExecuteNoneQuery(sql, Conn);
                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
        
        /// <summary>
        /// These company members forward straight to the Company object, so they fail with
        /// NullReferenceException if Init has not run.
        /// </summary>
        public void add(String TRADE_CO, String Full_Co, String Taxy_Rg_No, OleDbConnection Conn)
        {
            m_objCompany.add(TRADE_CO, Full_Co, Taxy_Rg_No, Conn);
        }

        public void edit(String OldTrade_Co, String TRADE_CO, String Full_Co, String Taxy_Rg_No, OleDbConnection Conn)
        {
            m_objCompany.edit(OldTrade_Co, TRADE_CO, Full_Co, Taxy_Rg_No, Conn);
        }

        public void delete(String TRADE_CO, OleDbConnection Conn)
        {
            m_objCompany.delete(TRADE_CO, Conn);
        }

        public void update(OleDbDataAdapter dataAdapter, DataSet ds, OleDbConnection Conn)
        {
            m_objCompany.update(dataAdapter, ds, Conn);
        }

        public bool Judge_Trade_co(String TRADE_CO)
        {
            return m_objCompany.Judge_Trade_co(TRADE_CO);
        }

        public DataSet CompanyQuery(String Condition)
        {
            return m_objCompany.Query(Condition);
        }

        public DataSet CompanyQuery()
        {
            return m_objCompany.Query();
        }
        #endregion

        #region 手册信息
        /// <summary>
        /// Manual header and body queries forward unchanged to MnlRec.
        /// </summary>
        public DataSet GetMnlHD(String MnlNo)
        {
            return m_objMnlRec.GetMnlHD(MnlNo);
        }
        public DataSet GetMnlBY(String MnlNo, String ContrNo, String Type, String TradeMode)
        {
            return m_objMnlRec.GetMnlBY(MnlNo, ContrNo, Type, TradeMode);
        }
        #endregion

        public object[] GetMnlHead(string ID, string strTradeNo)
        {
            // The manual-number pattern comes from the communication manager: IDs matching it go
            // to GetMnlHeadQP and all others to GetMnlHead. An empty pattern sends every ID to
            // GetMnlHead.
            string strPattern = m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().GetMnlPattern;
            if ((strPattern != "") && Regex.IsMatch(ID,strPattern))
            {
                return m_objMnlRec.GetMnlHeadQP(ID, strTradeNo);
            }
            else
            {
            	return m_objMnlRec.GetMnlHead(ID, strTradeNo);
            }
        }

        /// <summary>
        /// 对象初始化
        /// </summary>
        /// <param name="Para">初始化操作的参数</param>
        public void Init(IInitParameter Para)
        {
            // Company and MnlRec get the same Para before it is stored here; calling Init again
            // replaces both helpers with fresh instances.
            m_objCompany = new Company();
            m_objMnlRec = new MnlRec();
            m_objMnlRec.Init(Para);
            m_objCompany.Init(Para);
            m_objPara = Para;
        }

        /// <summary>
        /// 返回单证系统的ID
        /// </summary>
        public string ID
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Neither invoke form does any work. This one ignores its callback, and the explicit
        /// interface version, reachable only through an ICUSDECIUnit reference, returns null.
        /// </summary>
        public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack)
        {
        }
        object ICUSDECIUnit.CUSDECIInvoke(string RsverID, object[] Parameter, bool LostFocus)
        {
            return null;
        }

        #region 对QPRSEXPORT和QPRSIMPORT进行操作
        /// <summary>
        /// Deletion, insertion and query of manual records forward unchanged to MnlRec.
        /// </summary>
        public void DelMnlRec(string MnlNo)
        {
            m_objMnlRec.DelMnlRec(MnlNo);
        }
        public void InsertMnlRec(Mnl_Hd_Rec mnl_Hd_Rec, Mnl_Im_Rec[] mnl_Im_Rec, Mnl_Ex_Rec[] mnl_Ex_Rec)
        {
            m_objMnlRec.InsertMnlRec(mnl_Hd_Rec, mnl_Im_Rec, mnl_Ex_Rec);
        }

        public DataSet QueryMnlRec(string MnlNo)
        {
            return m_objMnlRec.QueryMnlRec(MnlNo);
        }

        public DataSet GetClassify(string HSCode)
        {
            DataSet outDataSet;
            try
            {

                // An 8-character code also matches the same code with "00" appended, so "12345678"
                // finds rows coded "12345678" or "1234567800". Other lengths need an exact match.
                if (HSCode.Length == 8)
                {

                    outDataSet = this.Query(String.Format("SELECT * FROM CLASSIFY_NEW WHERE 商品编码 = '{0}' OR 商品编码 = '{0}00'", EscapeSql(HSCode)));
                }
                else
                {
                    outDataSet = this.Query(String.Format("SELECT * FROM CLASSIFY_NEW WHERE 商品编码 = '{0}'", EscapeSql(HSCode)));
                }

                return outDataSet;
            }
            catch
            {
                // Any failure, including a null HSCode, yields an empty DataSet holding one table
                // named Classify_New with no columns or rows, so this method never passes an
                // exception to its caller.
                outDataSet = new DataSet();
                outDataSet.Tables.Add("Classify_New");
                return outDataSet;
            }
        }

        #endregion
    }
}
