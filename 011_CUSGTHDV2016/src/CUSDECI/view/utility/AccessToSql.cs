/*
 * Copies reference data from an Access database file into the application's default SQL
 * connection, replacing the rows already there. Translate drives it: AddQPTable first creates
 * three tables on the SQL side if they are absent, GetDataFromAccess reads every table listed in
 * table_Name into a DataSet of same-named DataTables, DelDataFromSql empties those tables, and
 * InsertDataIntoSql writes the rows back with parameterised inserts and then rewrites the
 * Tableinfo rows for qty_1_range. Creation, deletion and insertion all run in one transaction on
 * the SQL connection, so a failure rolls back the deletes too. Init must be called first because
 * Translate takes its connection from the stored parameter object.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using com.obvolor.cusdeci.common.interfacedefination;
using System.IO;
using log4net;

namespace com.obvolor.cusdeci.view.utility
{
    /// <summary>
    /// 类名：AccessToSql
    /// 描述：老数据库中的数据转换为新数据库的数据至SQL数据库中
    /// </summary>
    public class AccessToSql
    {
        //变量
        private IInitParameter m_para;
        /// <summary>
        /// Each name is used three ways: as the Access table to select from, as the DataTable name
        /// inside the DataSet, and as the SQL table to clear and fill. A name must therefore exist
        /// with matching columns on both sides, and deletes and inserts follow this array order.
        /// </summary>
        private string[] table_Name = {"AREA_PRE", "CLASSIFY", "CO_TYPE"
				,"COMPLEX","CONTA_MODEL","COUNTRY"
				,"CURR","CUSTOMS","DISTRICT"
				,"EXCHSOUR","Fee_Mark","Insur_Mark"
				,"LC_TYPE","LEVYMODE","LEVYTYPE"
				,"LICENSED","LICENSEN","Other_Mark"
				,"PAY_MODE","PORT","QUATA"
				,"SH_REPLYERROR","SH_REPLYFASTERR","SPECIALC"
				,"TAXTYPE","TRADE","TRADE_MO"
				,"TRANS_FLAG","TRANSAC","TRANSF"
				,"UNIT","USE_TO","WRAP_TYPE","ICCardLimit","Classify_New",
				"qty_1_range"};

        //公开方法
        public void Translate(string accessDbFileName)
        {
            // A missing file ends the import silently, before any connection is opened, and leaves
            // the SQL data untouched.
            FileInfo file = new FileInfo(accessDbFileName);
            if (!file.Exists)
                return;

            // Jet 4.0 OLE DB connection to the Access file; it is opened and closed only inside
            // GetDataFromAccess and is not part of the transaction.
            OleDbConnection accessConn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;"
                + "Persist Security Info=False;Password=;User ID="
                + ";Data Source=" + accessDbFileName + ";Extended Properties=");


            // m_para is null until Init is called, so this line throws if Translate runs first;
            // the connection returned here is opened below and closed in the finally block.
            OleDbConnection sqlConn = this.m_para.SystemService.GetDataAccessManager().GetConnection(ConnType.DEFAULT);

            sqlConn.Open();
            // Despite its name, this transaction belongs to the SQL connection, and every SQL
            // command below is enlisted in it.
            OleDbTransaction accessTran = sqlConn.BeginTransaction();

            DataSet dtSet = new DataSet();

            // Pre-create one empty DataTable per name so GetDataFromAccess can fill them by name.
            for (int i = 0; i < table_Name.Length; i++)
            {
                DataTable dt = new DataTable(table_Name[i]);
                dtSet.Tables.Add(dt);
            }

            try
            {
                // Table creation must come before the delete and insert, which would otherwise
                // fail on a database that lacks ICCardLimit, Classify_New or qty_1_range.
                AddQPTable(sqlConn, accessTran);
                // Reading everything from Access before deleting means an unreadable source aborts
                // the run while the SQL tables still hold their rows.
                this.GetDataFromAccess(accessConn, dtSet);
                this.DelDataFromSql(sqlConn, accessTran);
                this.InsertDataIntoSql(sqlConn, accessTran, dtSet);

                // Commit only after every table was cleared and refilled; until then the old rows
                // can still be restored by rollback.
                accessTran.Commit();
            }
            catch (System.Exception e)
            {
                try
                {
                    // Undo the creates, deletes and inserts made so far; the original exception is
                    // rethrown afterwards.
                    accessTran.Rollback();
                }
                catch (OleDbException ee)
                {
                    // A rollback failure is rethrown only while the transaction still reports a
                    // connection; otherwise the original exception is rethrown below.
                    if (accessTran.Connection != null)
                    {
                        //处理异常
                        throw ee;
                    }
                }
                throw e;
            }
            finally
            {
                // The SQL connection is closed on both success and failure.
                sqlConn.Close();
            }
        }

        #region 初始化
        /// <summary>
        /// 方法名：Init
        /// 描述：保存平台控件传入的参数接口
        /// </summary>
        public void Init(IInitParameter Para)
        {
            this.m_para = Para;
        }

        #endregion




        #region 从Access中取出数据
        /// <summary>
        /// Fills each pre-created DataTable with all rows of the same-named Access table, reusing
        /// one command and one adapter. Any failure, including a missing table or a file that
        /// cannot be opened, is replaced by a generic Exception with a fixed message, and the
        /// Access connection is closed in every case.
        /// </summary>
        private void GetDataFromAccess(OleDbConnection accessDbConn, DataSet dataSet)
        {
            OleDbDataAdapter aDataAdapter = new OleDbDataAdapter();
            try
            {
                OleDbCommand aCommand = new OleDbCommand();
                aCommand.Connection = accessDbConn;
                aCommand.Connection.Open();
                for (int i = 0; i < table_Name.Length; i++)
                {
                    aCommand.CommandText = @"select * from " + table_Name[i];
                    aDataAdapter.SelectCommand = aCommand;
                    // On its first call for a table, Fill adds the Access columns to the empty
                    // DataTable, so that column list later decides the insert statement.
                    aDataAdapter.Fill(dataSet.Tables[table_Name[i]]);
                }
            }
            catch
            {
                throw new Exception("或取数据库出错");
            }
            finally
            {
                accessDbConn.Close();
            }
        }
        #endregion



        #region 删除现在(Sql)数据库中的数据
        /// <summary>
        /// Empties every listed SQL table inside the transaction, in array order. The first failing
        /// delete stops the loop and surfaces as a generic Exception, which Translate turns into a
        /// rollback.
        /// </summary>
        private void DelDataFromSql(OleDbConnection sqlDbConn, OleDbTransaction dbTrans)
        {
            try
            {
                OleDbCommand aCommand = new OleDbCommand();
                aCommand.Connection = sqlDbConn;
                aCommand.Transaction = dbTrans;
                for (int i = 0; i < table_Name.Length; i++)
                {
                    aCommand.CommandText = @"delete from " + table_Name[i];
                    aCommand.ExecuteNonQuery();
                }
            }
            catch
            {
                throw new Exception("删除旧数据库出错");
            }

        }
        #endregion


        #region 添加老数据库中的数据到新的数据库中
        /// <summary>
        /// Refills each SQL table from the DataSet. For every table an INSERT with positional ?
        /// placeholders is built from the DataTable's column names, then executed once per row with
        /// fresh parameters. Any failure becomes a generic Exception, which makes Translate roll
        /// back.
        /// </summary>
        private void InsertDataIntoSql(OleDbConnection sqlDbConn, OleDbTransaction dbTrans, DataSet dataSet)
        {
            OleDbCommand aCommand = new OleDbCommand();
            aCommand.Connection = sqlDbConn;
            aCommand.Transaction = dbTrans;
            try
            {
                for (int i = 0; i < table_Name.Length; i++)
                {

                    string strInsertsql = "insert into " + table_Name[i] + "(";
                    string strTmp = "";
                    foreach (DataColumn MyDataCoulmns in dataSet.Tables[table_Name[i]].Columns)
                    {
                        strTmp = strTmp + MyDataCoulmns.ColumnName + "|";
                    }
                    string oristrTemp = strTmp;
                    // Example: columns CODE, NAME, MEMO give strTmp "CODE|NAME|MEMO|", which
                    // splits into four items, the last one empty; the loops then yield "insert
                    // into T(CODE, NAME, MEMO) Values(?, ?, ? )", with one placeholder per column.
                    string[] str_array = oristrTemp.Split('|');
                    //组合sql语句
                    for (int iLoop = 0; iLoop < str_array.Length - 2; iLoop++)
                    {
                        strInsertsql = strInsertsql + str_array[iLoop] + ", ";
                    }
                    strInsertsql = strInsertsql + str_array[str_array.Length - 2] + ") Values(";
                    for (int iLoop = 0; iLoop < str_array.Length - 2; iLoop++)
                    {
                        strInsertsql += "?, ";
                    }
                    strInsertsql += "? )";

                    // The command text is set once per table and reused for all of its rows.
                    aCommand.CommandText = strInsertsql;
                    //参数数组
                    OleDbParameter[] parameterArray = new OleDbParameter[str_array.Length];
                    // OLE DB binds ? placeholders by position, so parameters are added in the
                    // DataTable's column order, matching the column list above; the array has one
                    // spare slot for the empty trailing split item, and that slot is never filled
                    // or added.
                    foreach (DataRow MyDataRows in dataSet.Tables[table_Name[i]].Rows)
                    {
                        //初始化参数数组
                        int icout = 0;
                        foreach (DataColumn MyDataCoulmns in dataSet.Tables[table_Name[i]].Columns)
                        {
                            // Each parameter takes the column's .NET type and the row's value, so
                            // DBNull values reach SQL as NULL.
                            parameterArray[icout] = new OleDbParameter(null, MyDataCoulmns.DataType);
                            parameterArray[icout].Value = MyDataRows[MyDataCoulmns];
                            icout++;
                        }
                        //为aCommand对象的命令添加参数
                        for (int iIndex = 0; iIndex < parameterArray.Length - 1; iIndex++)
                        {
                            aCommand.Parameters.Add(parameterArray[iIndex]);

                        }
                        aCommand.ExecuteNonQuery();
                        // Clearing after each row keeps the parameter count equal to the
                        // placeholder count for the next row.
                        aCommand.Parameters.Clear();
                    }
                }

                #region 临时字段集转换

                // Removing the existing qty_1_range rows first keeps a rerun from adding the same
                // four Tableinfo rows again.
                aCommand.CommandText = "Delete from Tableinfo where entablename='qty_1_range'";
                aCommand.ExecuteNonQuery();

                // Registers the four qty_1_range columns in Tableinfo under objectID 95 to 98,
                // writing each name into both table-name columns and both column-name columns.
                aCommand.CommandText = "insert into Tableinfo (objectID,entablename,chtablename,encolmnname,chcolmnname) values (95,	'qty_1_range',	'qty_1_range',	'code_ts',	'code_ts')";
                aCommand.ExecuteNonQuery();

                aCommand.CommandText = "insert into Tableinfo (objectID,entablename,chtablename,encolmnname,chcolmnname) values (96,	'qty_1_range',	'qty_1_range',	'qty_1_range',	'qty_1_range')";
                aCommand.ExecuteNonQuery();

                aCommand.CommandText = "insert into Tableinfo (objectID,entablename,chtablename,encolmnname,chcolmnname) values (97,	'qty_1_range',	'qty_1_range',	'tips',	'tips')";
                aCommand.ExecuteNonQuery();

                aCommand.CommandText = "insert into Tableinfo (objectID,entablename,chtablename,encolmnname,chcolmnname) values (98,	'qty_1_range',	'qty_1_range',	'refuse',	'refuse')";
                aCommand.ExecuteNonQuery();

                #endregion

            }
            catch (System.Exception)
            {
                throw new Exception("添加新数据库出错");
            }

        }
        #endregion




        #region 添加权益表中的数据到新的数据库中
        /// <summary>
        /// Ensures that ICCardLimit, Classify_New and qty_1_range exist on the SQL side, using the
        /// same probe-then-create step for each. It takes the connection and transaction from its
        /// caller and catches every exception without rethrowing, so a failed create does not stop
        /// Translate; the later delete on that table fails instead.
        /// </summary>
        public void AddQPTable(OleDbConnection sqlDbConn, OleDbTransaction dbTrans)
        {
            try
            {
                OleDbCommand aCommand = new OleDbCommand();
                aCommand.Connection = sqlDbConn;
                aCommand.Transaction = dbTrans;

                bool flags = true;

                try
                {
                    // A query with the always-false filter 1=2 returns no rows but fails if the
                    // table is missing, so an exception here is taken to mean the table must be
                    // created.
                    aCommand.CommandText = @"select * from iccardlimit where 1=2";
                    aCommand.ExecuteNonQuery();
                }
                catch
                {

                    flags = false;
                }

                if (!flags)
                {
                    //表IC卡限制(IC卡权益表) 
                    aCommand.CommandText = @"CREATE TABLE [ICCardLimit] (
								CUSTOMS_CODE varchar(4) PRIMARY KEY,
								CUSTOMS_TYPE varchar(4),
								MEMO1 varchar(255),
								MEMO2 varchar(255)  
								) ";
                    // When the table is created here, CUSTOMS_CODE is its primary key, so Access
                    // rows with duplicate or null codes make the later insert fail and roll back
                    // the whole import.
                    aCommand.ExecuteNonQuery();

                }

                #region 商品档案表

                // Reset before each probe; otherwise a false left by the previous probe would
                // trigger a create of a table that already exists.
                flags = true;
                try
                {
                    aCommand.CommandText = @"select * from Classify_New where 1=2";
                    aCommand.ExecuteNonQuery();
                }
                catch
                {

                    flags = false;
                }
                if (!flags)
                {
                    // These column names must match the Access Classify_New columns, because
                    // InsertDataIntoSql takes its column list from the Access data.
                    aCommand.CommandText = @"CREATE TABLE [Classify_New] (
								商品编码 varchar(255) ,
								商品名称 varchar(255) ,
								备注 varchar(255) ,
								要素1 varchar(255) ,
								标志1 varchar(255) ,
								要素2 varchar(255) ,
								标志2 varchar(255) ,
								要素3 varchar(255) ,
								标志3 varchar(255) ,
								要素4 varchar(255) ,
								标志4 varchar(255) ,
								要素5 varchar(255) ,
								标志5 varchar(255) ,
								要素6 varchar(255) ,
								标志6 varchar(255) ,
								要素7 varchar(255) ,
								标志7 varchar(255) ,
								要素8 varchar(255) ,
								标志8 varchar(255) ,
								要素9 varchar(255) ,
								标志9 varchar(255) ,
								要素10 varchar(255) ,
								标志10 varchar(255) ,
								要素11 varchar(255) ,
								标志11 varchar(255) ,
								要素12 varchar(255) ,
								标志12 varchar(255) ,
								要素13 varchar(255) ,
								标志13 varchar(255) ,
								要素14 varchar(255) ,
								标志14 varchar(255) ,
								要素15 varchar(255) ,
								标志15 varchar(255) ,								
								F34 varchar(255) ,
								F35 varchar(255) ,
								F36 varchar(255) ,
								F37 varchar(255) ,
								F38 varchar(255) ,
								F39 varchar(255) 	
								) ";
                    aCommand.ExecuteNonQuery();
                }


                #endregion

                #region 修改任意计量单位系数表，以适应现在正常版的数据库
                flags = true;
                try
                {
                    aCommand.CommandText = @"select * from qty_1_range where 1=2";
                    aCommand.ExecuteNonQuery();
                }
                catch
                {

                    flags = false;
                }
                if (!flags)
                {
                    // These four columns are the ones registered in Tableinfo by
                    // InsertDataIntoSql; refuse holds at most one character.
                    aCommand.CommandText = @"CREATE TABLE [qty_1_range] (
								code_ts varchar(255) ,
								qty_1_range varchar(255) ,
								tips varchar(255) ,
								refuse varchar(1) 
								) ";
                    aCommand.ExecuteNonQuery();
                }

                #endregion

            }
            catch
            {

            }
        }
        #endregion
    }
}
