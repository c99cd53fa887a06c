/*
 * Soft-deletes, restores, purges and queries declaration records in the working and backup
 * databases. Delete and restore switch Form_Head.del_flag between 1 and 0. The Clear methods
 * physically delete a record's Form_List, Container_Number and Cert_List rows before its Form_Head
 * row. Each write method gets its own connection from m_objDataAccessManager, returns false when
 * none is available, and runs its changes in one transaction that is rolled back and rethrown as
 * CusdeciException on error; the connection is closed in finally. Filter text comes from
 * ConditionBuilder.ToSqlString, appended to fixed statement heads.
 */
using System;
using System.Data;
using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.log;
using System.Data.OleDb;
using com.obvolor.cusdeci.common;
using System.Security.Cryptography;

namespace com.obvolor.cusdeci.logical.CustomDataManager
{
    public partial class CustomDataManager
        : ICustomDataManager
        , IBackupManager
        , ICUSDECIUnit
    {
        #region ICustomDataManager 接口实现

        /// <summary>
        /// 删除单证信息
        /// </summary>
        /// <returns>成功返回true,失败返回false</returns>
        public bool DeleteCustomByID(string strID)
        {
            // A null connection is reported as false rather than as an exception.
            OleDbConnection DelConn = m_objDataAccessManager.GetConnection(ConnType.WorkingSheetConn);
            if( null == DelConn)
            {
                return false;
            }

            // The connection opened here is closed in finally on every path, including the return
            // inside try.
            DelConn.Open();
            OleDbTransaction Trans = DelConn.BeginTransaction();
            try
            {
                //生成删除sql
                
                ConditionBuilder cb = new ConditionBuilder();
                cb.PreEntry = strID;
                string wherecause = cb.ToSqlString();
                // Soft delete: the row stays in Form_Head with del_flag 1, so RestoreCustomByID
                // can undo it by setting the flag back to 0.
                string strDelete = "UPDATE Form_Head set del_flag = 1 " + wherecause;

                OleDbCommand InsertCommand = new OleDbCommand();
                InsertCommand.Connection = DelConn;

                InsertCommand.Transaction = Trans;
                InsertCommand.CommandText = strDelete;

                InsertCommand.ExecuteNonQuery();
                Trans.Commit();

                return true;
            }
            catch
            {
                // Rolls back, then rethrows as CusdeciException with the ID in the message; the
                // original exception is not attached here.
                Trans.Rollback();
                throw new CusdeciException(ErrorCode.COMMON_DATA_INVALID, "删除" + strID + "单证信息错误",
                    m_objPara.SystemService.GetUtilityHandler().GetLogHandler());
            }
            finally
            {
                DelConn.Close();
            }
        }

        /// <summary>
        /// 删除单证信息
        /// </summary>
        /// <returns>成功返回true,失败返回false</returns>
        public bool DeleteCustom(CustomData Data)
        {
            OleDbConnection DelConn = m_objDataAccessManager.GetConnection(ConnType.WorkingSheetConn);
            if (null == DelConn)
            {
                return false;
            }

            DelConn.Open();
            OleDbTransaction Trans = DelConn.BeginTransaction();

            try
            {
                // One UPDATE runs per head row, all inside the same transaction, so on error no
                // record in Data stays marked. An empty Form_Head commits nothing and still
                // returns true.
                foreach (CustomData.Form_HeadRow hrow in Data.Form_Head)
                {
                    //生成删除sql
                    ConditionBuilder cb = new ConditionBuilder();
                    cb.PreEntry = hrow.pre_entry_id;
                    string wherecause = cb.ToSqlString();
                    string strDelete = "UPDATE Form_Head set del_flag = 1 " + wherecause;

                    OleDbCommand InsertCommand = new OleDbCommand();
                    InsertCommand.Connection = DelConn;

                    InsertCommand.Transaction = Trans;
                    InsertCommand.CommandText = strDelete;

                    InsertCommand.ExecuteNonQuery();
                }

                Trans.Commit();

                return true;
            }
            catch
            {
                Trans.Rollback();

                throw new CusdeciException(ErrorCode.COMMON_DATA_INVALID, "删除单证信息错误",
                    m_objPara.SystemService.GetUtilityHandler().GetLogHandler());
            }
            finally
            {
                DelConn.Close();
            }
        }

        public bool DeleteCustom(CustomData Data,ConnType connType)
        {
            // Same work as DeleteCustom(Data), but on the connection type the caller passes, for
            // example BackupSheetConn.
            OleDbConnection DelConn = m_objDataAccessManager.GetConnection(connType);
            if (null == DelConn)
            {
                return false;
            }

            DelConn.Open();
            OleDbTransaction Trans = DelConn.BeginTransaction();

            try
            {
                foreach (CustomData.Form_HeadRow hrow in Data.Form_Head)
                {
                    //生成删除sql
                    ConditionBuilder cb = new ConditionBuilder();
                    // Both branches assign the same untrimmed ID, so the 18-character test does
                    // not change the condition. Trim is still evaluated on every row.
                    if (hrow.pre_entry_id.Trim().Length > 18)
                    {
                        cb.PreEntry = hrow.pre_entry_id;

                    }
                    else
                    {
                        cb.PreEntry = hrow.pre_entry_id;

                    }
                    string wherecause = cb.ToSqlString();
                    string strDelete = "UPDATE Form_Head set del_flag = 1 " + wherecause;

                    OleDbCommand InsertCommand = new OleDbCommand();
                    InsertCommand.Connection = DelConn;

                    InsertCommand.Transaction = Trans;
                    InsertCommand.CommandText = strDelete;

                    InsertCommand.ExecuteNonQuery();
                }
                Trans.Commit();

                return true;
            }
            catch
            {
                Trans.Rollback();

                throw new CusdeciException(ErrorCode.COMMON_DATA_INVALID, "删除单证信息错误",
                    m_objPara.SystemService.GetUtilityHandler().GetLogHandler());
            }
            finally
            {
                DelConn.Close();
            }
        }

        /// <summary>
        /// 恢复单证信息
        /// </summary>
        /// <param name="strID">备注表编号</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool RestoreCustomByID(string strID)
        {
            OleDbConnection DelConn = m_objDataAccessManager.GetConnection(ConnType.WorkingSheetConn);
            if (null == DelConn)
            {
                return false;
            }

            DelConn.Open();
            OleDbTransaction Trans = DelConn.BeginTransaction();
            try
            {
                //生成删除sql
                ConditionBuilder cb = new ConditionBuilder();
                cb.PreEntry = strID;
                string wherecause = cb.ToSqlString();
                // The condition does not check the current flag, so restoring a record that is not
                // deleted still runs and returns true.
                string strDelete = "UPDATE Form_Head set del_flag = 0 " + wherecause;

                OleDbCommand InsertCommand = new OleDbCommand();
                InsertCommand.Connection = DelConn;

                InsertCommand.Transaction = Trans;
                InsertCommand.CommandText = strDelete;

                InsertCommand.ExecuteNonQuery();
                Trans.Commit();

                return true;
            }
            catch
            {
                Trans.Rollback();
                throw new CusdeciException(ErrorCode.COMMON_DATA_INVALID, "恢复单证" + strID + "信息错误",
                    m_objPara.SystemService.GetUtilityHandler().GetLogHandler());
            }
            finally
            {
                DelConn.Close();
            }
        }

        /// <summary>
        /// 清空所有备注信息
        /// </summary>
        /// <returns>成功返回true,失败返回false</returns>
        public bool ClearCustom()
        {
            // The reader is reused for two queries and is closed after each one, before the
            // transaction begins.
            OleDbDataReader objReader = null;

            OleDbConnection DelConn = m_objDataAccessManager.GetConnection(ConnType.WorkingSheetConn);
            if (null == DelConn)
            {
                return false;
            }

            OleDbTransaction Trans = null;
            DelConn.Open();
            try
            {
                ConditionBuilder cb = new ConditionBuilder();
                // DeleteFlag 1 limits both the count and the ID list to records marked deleted, so
                // this purge targets soft-deleted records only.
                cb.DeleteFlag = "1";
                string strSel1 = "SELECT pre_entry_id FROM Form_Head " + cb.ToSqlString();

                string strCount = "SELECT Count(*) FROM Form_Head " + cb.ToSqlString();

                // These DELETE heads have no condition of their own; the loop below appends a
                // per-record condition to each.
                string strDel = "DELETE FROM Form_Head ";
                string strDel3 = "DELETE FROM Form_List ";
                string strDel4 = "DELETE FROM Container_Number ";
                string strDel5 = "DELETE FROM Cert_List ";

                OleDbCommand Command = new OleDbCommand();
                Command.Connection = DelConn;
                Command.CommandText = strCount;
                // Counting and ID reading run before the transaction begins, so they sit outside
                // the rollback.
                objReader = Command.ExecuteReader();

                int num = 0;

                while (objReader.Read())
                {
                    // Count(*) returns one row; num then sizes the ID array.
                    num = (int)objReader.GetValue(0);
                }

                objReader.Close();
                // When nothing is marked deleted, the method returns true without starting a
                // transaction.
                if (num <= 0)
                    return true;

                string[] strID = new string[num];

                Command.CommandText = strSel1;
                objReader = Command.ExecuteReader();

                while (objReader.Read())
                {
                    // The array is filled from the end, so IDs are stored in reverse read order.
                    // Example with num 3: the first ID read goes to index 2, then 1, then 0.
                    strID[--num] = objReader.GetValue(0) as string;
                }
                objReader.Close();

                Trans = DelConn.BeginTransaction();

                foreach (string str in strID)
                {
                    ConditionBuilder cb1 = new ConditionBuilder();
                    if (str.Length > 18)
                    {
                        cb1.PreEntry = str;

                    }
                    else
                    {
                        cb1.PreEntry = str;

                    }

                    // The command joins the transaction only here, after the reads that ran
                    // without it.
                    Command.Transaction = Trans;

                    // Table is set before each ToSqlString call, so each statement's condition is
                    // built with the table it deletes from.
                    cb1.Table = "Form_List";
                    Command.CommandText = strDel3 + cb1.ToSqlString();
                    Command.ExecuteNonQuery();

                    cb1.Table = "Container_number";
                    Command.CommandText = strDel4 + cb1.ToSqlString();
                    Command.ExecuteNonQuery();

                    cb1.Table = "Cert_List";
                    Command.CommandText = strDel5 + cb1.ToSqlString();
                    Command.ExecuteNonQuery();

                    // The head row goes last, after its list, container and certificate rows.
                    cb1.Table = "Form_Head";
                    Command.CommandText = strDel + cb1.ToSqlString();
                    Command.ExecuteNonQuery();
                }

                Trans.Commit();

                return true;
            }
            catch (Exception exc)
            {
                // Trans is still null when the failure happened while counting or reading IDs, so
                // there is nothing to roll back.
                if (null != Trans)
                    Trans.Rollback();
                throw new CusdeciException(ErrorCode.COMMON_DATA_INVALID, "清空所有单证信息错误",
                    m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), exc);
            }
            finally
            {
                DelConn.Close();
            }
        }

        /// <summary>
        /// 清空指定ID信息
        /// </summary>
        /// <returns>成功返回true,失败返回false</returns>
        public bool ClearCustomByID(string strID)
        {
            OleDbConnection DelConn = m_objDataAccessManager.GetConnection(ConnType.WorkingSheetConn);
            if (null == DelConn)
            {
                return false;
            }

            DelConn.Open();
            OleDbTransaction Trans = DelConn.BeginTransaction();
            try
            {
                //生成删除sql
                ConditionBuilder cb = new ConditionBuilder();
                // No DeleteFlag is set, so the record is cleared whatever its del_flag, unlike
                // ClearCustom(). One builder is reused, with Table switched before each
                // ToSqlString call.
                cb.PreEntry = strID;
                cb.Table = "Form_Head";
                string strDel1 = "DELETE FROM Form_Head " + cb.ToSqlString();
                cb.Table = "Form_List";
                string strDel2 = "DELETE FROM Form_List " + cb.ToSqlString();
                cb.Table = "Container_Number";
                string strDel3 = "DELETE FROM Container_Number " + cb.ToSqlString();
                cb.Table = "Cert_List";
                string strDel4 = "DELETE FROM Cert_List  " + cb.ToSqlString();
                cb.Table = "Customs_Result";
                string strDel5 = "DELETE FROM Customs_Result " + cb.ToSqlString();

                OleDbCommand InsertCommand = new OleDbCommand();
                InsertCommand.Connection = DelConn;

                InsertCommand.Transaction = Trans;
                // Execution order is list, containers, certificates, then head.
                InsertCommand.CommandText = strDel2;
                InsertCommand.ExecuteNonQuery();

                InsertCommand.CommandText = strDel3;
                InsertCommand.ExecuteNonQuery();

                InsertCommand.CommandText = strDel4;
                InsertCommand.ExecuteNonQuery();

                InsertCommand.CommandText = strDel1;
                InsertCommand.ExecuteNonQuery();

                Trans.Commit();

                return true;
            }
            catch (Exception)
            {
                Trans.Rollback();
                throw new CusdeciException(ErrorCode.COMMON_DATA_INVALID, "清空单证" + strID + "信息错误",
                    m_objPara.SystemService.GetUtilityHandler().GetLogHandler());
            }
            finally
            {
                DelConn.Close();
            }
        }

        /// <summary>
        /// 恢复所有单证信息
        /// </summary>
        /// <returns>成功返回true,失败返回false</returns>
        public bool RestoreCustom()
        {
            OleDbConnection DelConn = m_objDataAccessManager.GetConnection(ConnType.WorkingSheetConn);
            if (null == DelConn)
            {
                return false;
            }

            DelConn.Open();
            OleDbTransaction Trans = DelConn.BeginTransaction();
            try
            {
                // 生成恢复sql
                ConditionBuilder cb = new ConditionBuilder();
                // Restores, in one UPDATE, every record that is currently marked deleted.
                cb.DeleteFlag = "1";
                string strDelete = "UPDATE Form_Head set del_flag = 0 " + cb.ToSqlString();

                OleDbCommand InsertCommand = new OleDbCommand();
                InsertCommand.Connection = DelConn;

                InsertCommand.Transaction = Trans;
                InsertCommand.CommandText = strDelete;

                InsertCommand.ExecuteNonQuery();
                Trans.Commit();

                return true;
            }
            catch
            {
                Trans.Rollback();
                throw new CusdeciException(ErrorCode.COMMON_DATA_INVALID, "恢复所有单证信息错误",
                    m_objPara.SystemService.GetUtilityHandler().GetLogHandler());
            }
            finally
            {
                DelConn.Close();
            }
        }

        /// <summary>
        /// 删除单证类型单证信息
        /// </summary>
        /// <returns>成功返回true,失败返回false</returns>
        public bool DeleteCustomByType(string strType)
        {
            OleDbConnection DelConn = m_objDataAccessManager.GetConnection(ConnType.WorkingSheetConn);
            if (null == DelConn)
            {
                return false;
            }

            DelConn.Open();
            OleDbTransaction Trans = DelConn.BeginTransaction();
            try
            {
                // 生成删除sql
                ConditionBuilder cb = new ConditionBuilder();
                cb.Type = strType;
                // DeleteFlag 0 limits the update to live records of the type. RestoreCustomByType
                // mirrors it with flag 1 and sets the value 0.
                cb.DeleteFlag = "0";
                string strDelete = "UPDATE Form_Head set del_flag = 1 " + cb.ToSqlString();

                OleDbCommand InsertCommand = new OleDbCommand();
                InsertCommand.Connection = DelConn;

                InsertCommand.Transaction = Trans;
                InsertCommand.CommandText = strDelete;

                InsertCommand.ExecuteNonQuery();
                Trans.Commit();

                return true;
            }
            catch
            {
                Trans.Rollback();
                throw new CusdeciException(ErrorCode.COMMON_DATA_INVALID, "删除类型" + strType + "单证信息错误",
                    m_objPara.SystemService.GetUtilityHandler().GetLogHandler());
            }
            finally
            {
                DelConn.Close();
            }
        }

        /// <summary>
        /// 恢复单证类型单证信息
        /// </summary>
        /// <returns>成功返回true,失败返回false</returns>
        public bool RestoreCustomByType(string strType)
        {
            OleDbConnection DelConn = m_objDataAccessManager.GetConnection(ConnType.WorkingSheetConn);
            if (null == DelConn)
            {
                return false;
            }

            DelConn.Open();
            OleDbTransaction Trans = DelConn.BeginTransaction();
            try
            {
                // 生成恢复sql
                ConditionBuilder cb = new ConditionBuilder();
                cb.Type = strType;
                cb.DeleteFlag = "1";
                string strDelete = "UPDATE Form_Head set del_flag = 0 " + cb.ToSqlString();

                OleDbCommand InsertCommand = new OleDbCommand();
                InsertCommand.Connection = DelConn;

                InsertCommand.Transaction = Trans;
                InsertCommand.CommandText = strDelete;

                InsertCommand.ExecuteNonQuery();
                Trans.Commit();

                return true;
            }
            catch
            {
                Trans.Rollback();
                throw new CusdeciException(ErrorCode.COMMON_DATA_INVALID, "恢复类型" + strType + "单证信息错误",
                    m_objPara.SystemService.GetUtilityHandler().GetLogHandler());
            }
            finally
            {
                DelConn.Close();
            }
        }

        /// <summary>
        /// 清空单证类型单证信息
        /// </summary>
        /// <returns>成功返回true,失败返回false</returns>
        public bool ClearCustomByType(string strType)
        {
            OleDbConnection DelConn = m_objDataAccessManager.GetConnection(ConnType.WorkingSheetConn);
            if (null == DelConn)
            {
                return false;
            }

            DelConn.Open();
            OleDbTransaction Trans = DelConn.BeginTransaction();
            try
            {
                ConditionBuilder cb = new ConditionBuilder();
                cb.Type = strType;
                // Record IDs come from QueryWorking, which runs on its own working-sheet
                // connection outside this transaction. Its SELECT is shaped by the product type
                // and by the builder's Table and Stat.
                CustomData Data = QueryWorking(cb) as CustomData;

                // With no matching records, the method returns true before any DELETE runs; the
                // connection is still closed in finally.
                if (Data.Form_Head.Rows.Count <= 0)
                    return true;

                foreach (CustomData.Form_HeadRow hrow in Data.Form_Head)
                {
                    // No Table is set on this builder, so all four statements share the same
                    // condition text, unlike ClearCustomByID.
                    ConditionBuilder cb1 = new ConditionBuilder();
                    cb1.PreEntry = hrow.pre_entry_id;

                    //生成删除sql
                    string strDel1 = "DELETE FROM Form_Head " + cb1.ToSqlString();
                    string strDel2 = "DELETE FROM Form_List " + cb1.ToSqlString();
                    string strDel3 = "DELETE FROM Container_Number " + cb1.ToSqlString();
                    string strDel4 = "DELETE FROM Cert_List " + cb1.ToSqlString();
                    string strDel5 = "DELETE FROM Customs_Result " + cb1.ToSqlString();

                    OleDbCommand InsertCommand = new OleDbCommand();
                    InsertCommand.Connection = DelConn;

                    InsertCommand.Transaction = Trans;
                    InsertCommand.CommandText = strDel2;
                    InsertCommand.ExecuteNonQuery();

                    InsertCommand.CommandText = strDel3;
                    InsertCommand.ExecuteNonQuery();

                    InsertCommand.CommandText = strDel4;
                    InsertCommand.ExecuteNonQuery();
                    InsertCommand.CommandText = strDel1;
                    InsertCommand.ExecuteNonQuery();
                }
                Trans.Commit();

                return true;
            }
            catch
            {
                Trans.Rollback();
                throw new CusdeciException(ErrorCode.COMMON_DATA_INVALID, "清空类型" + strType + "单证信息错误",
                    m_objPara.SystemService.GetUtilityHandler().GetLogHandler());
            }
            finally
            {
                DelConn.Close();
            }
        }

        /// <summary>
        /// 清空指定的单证信息
        /// </summary>
        /// <param name="Data">要清空的单证对象</param>
        /// <returns></returns>
        public bool ClearCustom(CustomData Data)
        {

            OleDbConnection DelConn = m_objDataAccessManager.GetConnection(ConnType.WorkingSheetConn);
            if (null == DelConn)
            {
                return false;
            }

            DelConn.Open();
            OleDbTransaction Trans = DelConn.BeginTransaction();
            try
            {
                // Every record in Data is cleared within one transaction. Example: two head rows
                // produce eight DELETE statements, and all of them are undone together if any one
                // fails.
                foreach (CustomData.Form_HeadRow hrow in Data.Form_Head)
                {

                    ConditionBuilder cb = new ConditionBuilder();
                    cb.PreEntry = hrow.pre_entry_id;

                    //生成删除sql
                    cb.Table = "Form_Head";
                    string strDel1 = "DELETE FROM Form_Head " + cb.ToSqlString();
                    cb.Table = "Form_List";
                    string strDel2 = "DELETE FROM Form_List " + cb.ToSqlString();
                    cb.Table = "Container_Number";
                    string strDel3 = "DELETE FROM Container_Number " + cb.ToSqlString();
                    cb.Table = "Cert_List";
                    string strDel4 = "DELETE FROM Cert_List " + cb.ToSqlString();
                    cb.Table = "Customs_Result";
                    string strDel5 = "DELETE FROM Customs_Result " + cb.ToSqlString();

                    OleDbCommand InsertCommand = new OleDbCommand();
                    InsertCommand.Connection = DelConn;

                    InsertCommand.Transaction = Trans;
                    InsertCommand.CommandText = strDel2;
                    InsertCommand.ExecuteNonQuery();

                    InsertCommand.CommandText = strDel3;
                    InsertCommand.ExecuteNonQuery();

                    InsertCommand.CommandText = strDel4;
                    InsertCommand.ExecuteNonQuery();

                    InsertCommand.CommandText = strDel1;
                    InsertCommand.ExecuteNonQuery();
                }

                Trans.Commit();

                return true;
            }

            catch
            {
                Trans.Rollback();
                throw new CusdeciException(ErrorCode.COMMON_DATA_INVALID, "清空单证信息错误",
                    m_objPara.SystemService.GetUtilityHandler().GetLogHandler());
            }
            finally
            {
                DelConn.Close();
            }
        }

        /// <summary>
        /// 清空指定的单证信息
        /// </summary>
        /// <param name="Data">要清空的单证对象</param>
        /// <returns></returns>
        public bool ClearCustom(CustomData Data, ConnType conn)
        {

            OleDbConnection DelConn = m_objDataAccessManager.GetConnection(conn);
            if (null == DelConn)
            {
                return false;
            }

            DelConn.Open();
            OleDbTransaction Trans = DelConn.BeginTransaction();
            try
            {
                foreach (CustomData.Form_HeadRow hrow in Data.Form_Head)
                {

                    ConditionBuilder cb = new ConditionBuilder();
                    // Both branches assign the same ID, so the length test does not change the
                    // condition.
                    if (hrow.pre_entry_id.Trim().Length > 18)
                    {
                        cb.PreEntry = hrow.pre_entry_id;

                    }
                    else
                    {
                        cb.PreEntry = hrow.pre_entry_id;

                    }

                    //生成删除sql
                    cb.Table = "Form_Head";
                    string strDel1 = "DELETE FROM Form_Head " + cb.ToSqlString();
                    cb.Table = "Form_List";
                    string strDel2 = "DELETE FROM Form_List " + cb.ToSqlString();
                    cb.Table = "Container_Number";
                    string strDel3 = "DELETE FROM Container_Number " + cb.ToSqlString();
                    cb.Table = "Cert_List";
                    string strDel4 = "DELETE FROM Cert_List " + cb.ToSqlString();
                    cb.Table = "Customs_Result";
                    string strDel5 = "DELETE FROM Customs_Result " + cb.ToSqlString();

                    OleDbCommand InsertCommand = new OleDbCommand();
                    InsertCommand.Connection = DelConn;

                    InsertCommand.Transaction = Trans;
                    InsertCommand.CommandText = strDel2;
                    InsertCommand.ExecuteNonQuery();

                    InsertCommand.CommandText = strDel3;
                    InsertCommand.ExecuteNonQuery();

                    InsertCommand.CommandText = strDel4;
                    InsertCommand.ExecuteNonQuery();

                    // This overload also deletes the record's Customs_Result rows, before the head
                    // row.
                    InsertCommand.CommandText = strDel5;
                    InsertCommand.ExecuteNonQuery();

                    InsertCommand.CommandText = strDel1;
                    InsertCommand.ExecuteNonQuery();
                }

                Trans.Commit();

                return true;
            }

            catch
            {
                Trans.Rollback();
                throw new CusdeciException(ErrorCode.COMMON_DATA_INVALID, "清空单证信息错误",
                    m_objPara.SystemService.GetUtilityHandler().GetLogHandler());
            }
            finally
            {
                DelConn.Close();
            }
        }

        /// <summary>
        /// 根据前期申报号取EDIID
        /// </summary>
        /// <param name="ID">前期申报号</param>
        /// <returns></returns>
        public string GetPreIDbyEDIID(string ID)
        {
            OleDbConnection myDelConn = m_objDataAccessManager.GetConnection(ConnType.WorkingSheetConn);
            if (null == myDelConn)
            {
                // A missing connection gives an empty string rather than an exception.
                return "" ;
            }

            OleDbCommand Command = new OleDbCommand();
            try
            {
                // Looks up edi_id by pre_entry_id in PreEntryidMapping; the ID is bound as the
                // single positional parameter, with null bound as empty.
                string strSql = "SELECT edi_id FROM PreEntryidMapping WHERE pre_entry_id = ?";

                myDelConn.Open();
                Command.Connection = myDelConn;
                Command.CommandText = strSql;
                Command.Parameters.AddWithValue("?", ID ?? string.Empty);

                OleDbDataReader objReader = Command.ExecuteReader();

                string num = "";

                // When several mapping rows match, the last one read is returned; no match leaves
                // the empty string.
                while (objReader.Read())
                {
                    // A DBNull edi_id makes the string cast throw, and the catch turns that into
                    // CusdeciException.
                    num = (string)objReader.GetValue(0);
                }
                objReader.Close();
                num = num;

                return num;
            }
            catch (Exception exc)
            {
                throw new CusdeciException(ErrorCode.DATABASE_QUERY_ERROR, "查询" + ID + "单证是否存在错误",
                    m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), exc);
            }
            finally
            {
                myDelConn.Close();
            }
        }

        /// <summary>
        /// 根据EDIID取前期申报号
        /// </summary>
        /// <param name="ID">EDIID</param>
        /// <returns></returns>
        public string GetEDIIDByPre(string ID)
        {
            OleDbConnection myDelConn = m_objDataAccessManager.GetConnection(ConnType.WorkingSheetConn);
            if (null == myDelConn)
            {
                return "";
            }

            OleDbCommand Command = new OleDbCommand();
            try
            {
                // The reverse lookup: pre_entry_id by edi_id in the same mapping table.
                string strSql = "SELECT pre_entry_id FROM PreEntryidMapping WHERE edi_id = ?";

                myDelConn.Open();
                Command.Connection = myDelConn;
                Command.CommandText = strSql;
                Command.Parameters.AddWithValue("?", ID ?? string.Empty);

                OleDbDataReader objReader = Command.ExecuteReader();

                string num = "";

                while (objReader.Read())
                {
                    num = (string) objReader.GetValue(0);
                }
                objReader.Close();

                return num;
            }
            catch (Exception exc)
            {
                throw new CusdeciException(ErrorCode.DATABASE_QUERY_ERROR, "查询" + ID + "单证是否存在错误",
                    m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), exc);
            }
            finally
            {
                myDelConn.Close();
            }
        }

        /// <summary>
        /// 取有映射表
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public DataSet QueryWorkingWithMapping(string type)
        {
            //必须要加过滤条件的，不然在字段上可能会重复
            CustomData Data = new CustomData();
            try
            {
                CustomData tmpData=new CustomData ();
                OleDbConnection cnn = m_objDataAccessManager.GetConnection(ConnType.WorkingSheetConn);
                if (null == cnn)
                {
                    // Without a connection, an empty CustomData is returned.
                    return Data;
                }

                OleDbCommand cmm = new OleDbCommand();
                cmm.Connection = cnn;
                // The one positional parameter is added once and reused by both SELECTs below,
                // each of which has a single ? for is_status.
                cmm.Parameters.AddWithValue("?", type ?? string.Empty);

                OleDbDataAdapter objOleDbDaAdapter = new OleDbDataAdapter();
                // First pass: live records of the status whose pre_entry_id does not appear as an
                // edi_id in PreEntryidMapping.
                string strSql = "SELECT " + m_strPageMax +
                               " * FROM Form_Head WHERE Form_Head.pre_entry_id NOT IN" +
                               "(SELECT PreEntryidMapping.edi_id FROM PreEntryidMapping) AND Form_Head.del_flag = '0' AND " +
                               "Form_Head.is_status = ?";
                cmm.CommandText = strSql;
                objOleDbDaAdapter.SelectCommand = cmm;

                // Fill opens and closes the connection itself, so no Open call is needed.
                objOleDbDaAdapter.Fill(Data.Form_Head);

                // Second pass: live records of the status that do appear as an edi_id, read into a
                // separate set.
                strSql = "SELECT " + m_strPageMax + " * FROM Form_Head WHERE Form_Head.pre_entry_id IN" +
                               "(SELECT PreEntryidMapping.edi_id FROM PreEntryidMapping) AND Form_Head.del_flag = '0' AND " +
                               " Form_Head.is_status = ?";
                cmm.CommandText = strSql;
                objOleDbDaAdapter.SelectCommand = cmm;

                objOleDbDaAdapter.Fill(tmpData.Form_Head);

                // The IN and NOT IN tests keep the two passes disjoint, so the merge only joins
                // them into one Form_Head table.
                Data.Merge(tmpData,true );

                if (Data.Form_Head.Rows.Count <= 0)
                {
                    return Data;
                }
                string userid;
                foreach (CustomData.Form_HeadRow nrow in Data.Form_Head)
                {
                    // The parent-user string is split on '|', and its second part becomes
                    // entry_group on every row. A string without '|' makes s[1] throw, which
                    // surfaces as CusdeciException.
                    userid = m_objPara.SystemService.GetBusinessHandler().GetUserManager().GetUserManage().GetParentUser(m_objPara.SystemService.CurrentUser );
                    string[] s = userid.Split('|');
                    nrow.entry_group = s[1];

                }
                Data = DataEncryptor.DecryptData(Data);
                return Data;
            }
            catch (Exception exc)
            {
                throw new CusdeciException(ErrorCode.DATABASE_QUERY_ERROR, "查询单证信息错误",
                    m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), exc);
            }
        }

        /// <summary>
        /// 查询符合条件的单证信息
        /// </summary>
        /// <param name="Condition">查询条件对象</param>
        /// <returns>符合条件的单证信息DataSet对象</returns>
        public DataSet QueryWorking(ConditionBuilder Condition)
        {
            CustomData Data = new CustomData();
            try
            {
                OleDbConnection retConn = m_objDataAccessManager.GetConnection(ConnType.WorkingSheetConn);
                if (null == retConn)
                {
                    return Data;
                }

                OleDbCommand cmm = new OleDbCommand();
                cmm.Connection = retConn;

                OleDbDataAdapter objOleDbDaAdapter = new OleDbDataAdapter();
                string strSql = "SELECT * FROM Form_Head ";
                string strWhere = Condition.ToSqlString();

                // Formal product: for a Form_Head condition, the SELECT gets the m_strPageMax
                // prefix (left out when Stat is set), then the condition, then newest-first
                // ordering.
                if (m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().PrdtType == (int)PrdtType.FORMALPRDT)
                {
                    if (Condition.Table == "Form_Head")
                    {
                        strSql = "SELECT " + ((Condition.Stat) ? "" : m_strPageMax) + " * FROM Form_Head ";
                        strSql += strWhere;
                        strSql += "ORDER BY create_date DESC";
                    }
                }
                else
                 {
                    // Other product types wrap the filtered, ordered query in a subselect and put
                    // the prefix on the outer SELECT. In both branches, any Table value other than
                    // Form_Head leaves the statement as SELECT * FROM Form_Head without the
                    // condition.
                    if (Condition.Table == "Form_Head")
                    {
                        // 试用版按条件查询的是全部
                        strSql = "SELECT " + ((Condition.Stat) ? "" : m_strPageMax) + " * FROM (" + strSql + strWhere
                            + " ORDER BY create_date DESC)";
                    }
                }

                cmm.CommandText = strSql;
                objOleDbDaAdapter.SelectCommand = cmm;
                objOleDbDaAdapter.Fill(Data.Form_Head);

                // An empty result is returned without going through DataEncryptor.
                if (Data.Form_Head.Rows.Count <= 0)
                {
                    return Data;
                }

                Data = DataEncryptor.DecryptData(Data);
                return Data;
            }
            catch
            {
                // Rethrows with the condition text in the message; the original exception is not
                // attached.
                throw new CusdeciException(ErrorCode.DATABASE_QUERY_ERROR, "查询" + Condition.ToSqlString() + "单证信息错误",
                    m_objPara.SystemService.GetUtilityHandler().GetLogHandler());
            }
        }

        /// <summary>
        /// 查询符合条件的备份单证信息
        /// </summary>
        /// <param name="Condition">查询条件对象</param>
        /// <returns>符合条件的单证信息DataSet对象</returns>
        public DataSet QueryBackup(ConditionBuilder Condition)
        {
            CustomData Data = new CustomData();
            // The typed table's constraint objects are removed before Fill, so loaded backup rows
            // are not checked against them.
            Data.Form_Head.Constraints.Clear();

            try
            {
                OleDbConnection retConn = m_objDataAccessManager.GetConnection(ConnType.BackupSheetConn);
                if (null == retConn)
                {
                    return Data;
                }

                OleDbCommand cmm = new OleDbCommand();
                cmm.Connection = retConn;

                OleDbDataAdapter objOleDbDaAdapter = new OleDbDataAdapter();
                // Unlike QueryWorking, the m_strPageMax prefix applies whatever the product type
                // or Stat. The condition is appended for every Table value, and ordering is added
                // only for Form_Head.
                string strSql = "SELECT " + m_strPageMax + " * FROM Form_Head ";
                string strWhere = Condition.ToSqlString();

                strSql += strWhere;

                if (Condition.Table == "Form_Head")
                {
                    strSql += "ORDER BY create_date DESC";
                }

                cmm.CommandText = strSql;
                objOleDbDaAdapter.SelectCommand = cmm;

                objOleDbDaAdapter.Fill(Data.Form_Head);

                // Backup results go through DataEncryptor even when empty.
                Data = DataEncryptor.DecryptData(Data);
                return Data;
            }
            catch (Exception exc)
            {
                throw new CusdeciException(ErrorCode.DATABASE_QUERY_ERROR, "查询" + Condition.ToSqlString() + "单证信息错误",
                    m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), exc);
            }
        }

        /// <summary>
        /// 查询符合条件的单证信息及备份单证信息
        /// </summary>
        /// <param name="Condition">查询条件对象</param>
        /// <returns>符合条件的单证信息及备份单证信息DataSet对象</returns>
        public DataSet QueryWorkingandBackup(ConditionBuilder Condition)
        {
            CustomData Data = new CustomData();
            // Working rows are merged first, then backup rows; each query opens its own
            // connection.
            Data.Merge(QueryWorking(Condition));
            Data.Merge(QueryBackup(Condition));

            // QueryWorking、QueryBackup 返回的已是解密的数据，不再解密
            return Data;
        }

        /// <summary>
        /// 查询单证回执信息
        /// </summary>
        /// <param name="strID">备注表编号</param>
        /// <returns>符合条件的单证信息DataSet对象</returns>
        public DataSet QueryWorkingResult(string strID)
        {
            CustomData Data = new CustomData();
            try
            {
                OleDbConnection retConn = m_objDataAccessManager.GetConnection(ConnType.WorkingSheetConn);
                if (null == retConn)
                {
                    return Data;
                }

                OleDbCommand cmm = new OleDbCommand();
                cmm.Connection = retConn;
                // One parameter bound here serves both SELECTs below, each with a single ?.
                cmm.Parameters.AddWithValue("?", strID ?? string.Empty);

                OleDbDataAdapter objOleDbDaAdapter = new OleDbDataAdapter();
                ConditionBuilder cb = new ConditionBuilder();
                cb.PreEntry = strID;
                cb.Table = "Customs_Result";
                string strWhere = cb.ToSqlString();

                // First pass: results whose pre_entry_id equals both the given ID and the row's
                // own Entry_ID.
                string strSql = "SELECT * FROM Customs_Result WHERE Customs_Result.pre_entry_id = Customs_Result.Entry_ID " +
                                "AND Customs_Result.pre_entry_id = ?";

                cmm.CommandText = strSql;
                objOleDbDaAdapter.SelectCommand = cmm;

                // Constraints are removed before each Fill so the loaded results are not checked
                // against them.
                Data.Customs_Result.Constraints.Clear();
                objOleDbDaAdapter.Fill(Data.Customs_Result);

                CustomData Data1 = new CustomData();
                 // Second pass: results stored under the pre-entry IDs that PreEntryidMapping maps
                 // to the given ID as an edi_id.
                 strSql = "SELECT * FROM Customs_Result WHERE Customs_Result.pre_entry_id IN "
                     +"(SELECT PreEntryidMapping.pre_entry_id FROM PreEntryidMapping WHERE PreEntryidMapping.edi_id = ?)";

                cmm.CommandText = strSql;
                objOleDbDaAdapter.SelectCommand = cmm;
                Data1.Customs_Result.Constraints.Clear();
                objOleDbDaAdapter.Fill(Data1.Customs_Result);
                // Mapped results are relabelled with the requested ID. Example: a result stored
                // under mapped ID M comes back with pre_Entry_ID set to the queried ID.
                foreach (CustomData.Customs_ResultRow nrow in Data1.Customs_Result)
                {
                    nrow.pre_Entry_ID = strID;

                }
                // Merge with preserveChanges true joins both passes into Data before decryption.
                Data.Merge(Data1, true);

                Data = DataEncryptor.DecryptData(Data);

                return Data;
            }
            catch (Exception exc)
            {
                throw new CusdeciException(ErrorCode.DATABASE_QUERY_ERROR, "查询" + strID + "单证回执信息错误",
                    m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), exc);
            }
        }

        #endregion
    }
}
