/*
 * Moves declaration records between a working database and a backup database and answers lookups
 * against either one. A record spans five tables tied together by pre-entry ID: Form_Head,
 * Form_List, Container_number, Cert_List and Customs_Result. Backup and restore copy a record's
 * rows through MergeData, write them to the target connection, and then delete and clear them from
 * the source. Most query methods fill typed CustomData tables through OleDb adapters and pass the
 * result through DataEncryptor.DecryptData before returning it. The private check methods open
 * their own connection, count matching rows and close the connection in a finally block, with
 * filters coming either from ConditionBuilder text or from positional ? parameters.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.log;

namespace com.obvolor.cusdeci.logical.CustomDataManager
{
    public partial class CustomDataManager : ICustomDataManager, IBackupManager, ICUSDECIUnit
    {
        //查询备份单证回执
        public DataSet QueryBackupResult(string strID)
        {
            // Reads the Customs_Result rows for one pre-entry ID from the backup database only and
            // returns them decrypted in a fresh CustomData. A missing backup connection yields
            // that empty set rather than an error.
            CustomData CustomData = new CustomData();
            try
            {
                OleDbConnection Conn = this.m_objDataAccessManager.GetConnection(ConnType.BackupDataBase);
                if (Conn == null)
                {
                    return (CustomData);
                }
                OleDbCommand cm = new OleDbCommand();
                cm.Connection = Conn;
                OleDbDataAdapter da = new OleDbDataAdapter();

                // ConditionBuilder turns PreEntry and Table into the filter text appended after
                // the table name, and most lookups in this class use the same pattern.
                ConditionBuilder cdt = new ConditionBuilder();
                cdt.PreEntry = strID;
                cdt.Table = "Customs_Result";

                string strWhere = cdt.ToSqlString();
                string strSql = "SELECT * FROM Customs_Result " + strWhere;
                cm.CommandText = strSql;
                da.SelectCommand = cm;
                // Fill opens the connection itself when it is closed and closes it again
                // afterwards, which is why no Open or Close appears here.
                da.Fill(CustomData.Customs_Result);
                CustomData = DataEncryptor.DecryptData(CustomData);

                return CustomData;

            }
            catch
            {
                // Any failure, including one raised during decryption, becomes a DB_QUERY_FAIL
                // CusdeciException, and the original exception is not passed along, unlike the
                // check methods below.
                throw new CusdeciException(ErrorCode.DB_QUERY_FAIL, "查询" + strID + "单证回执信息错误", this.m_objPara.SystemService.GetUtilityHandler().GetLogHandler());
            }
        }
        //查询备份和工作的单证回执
        public DataSet QueryWorkingandBackupResult(string strID)
        {
            // Combines receipts from both databases, merging working rows first and backup rows
            // second. With DataSet.Merge's default of not preserving changes, a backup row whose
            // primary key matches a working row overwrites that row's values.
            CustomData CustomData = new CustomData();
            CustomData.Merge(QueryWorkingResult(strID));
            CustomData.Merge(QueryBackupResult(strID));
            return CustomData;


        }

        public DataSet QueryWorkDataByID(string strID)
        {
            // Builds the working-database view of one record and also pulls in the rows stored
            // under its linked EDI ID. When no EDI ID is linked, WorkData stays empty and the
            // result holds only the pre-entry rows.
            CustomData WorkData = new CustomData();
            ConditionBuilder condition = new ConditionBuilder();
            //先查询报关单数据
            condition.PreEntry = strID;
            // The same ConditionBuilder serves both queries, and only PreEntry changes between
            // them.
            DataSet ret = QueryWorking(condition);
            //获取报检单ID
            string EDIID = this.GetEDIIDByPre(strID);
            //如果有报验单数据
            if ("" != EDIID.Trim())
            {
                //依据报检单ID查询数据
                condition.PreEntry = EDIID;
                WorkData = (QueryWorking(condition)) as CustomData;
            }
            // Merge with preserveChanges true keeps the values already in WorkData. Where a
            // pre-entry row and an EDI row share a key, the EDI row wins, and rows without a match
            // are added.
            WorkData.Merge(ret, true);
            return WorkData;
        }

        public bool BackUpDataToBackDB(DataSet DataSource)
        {
            CustomData CustomData = new CustomData();
            // DataSource must be a CustomData. MergeData copies its five tables into new rows, so
            // every row is marked Added whatever its state in the source.
            CustomData = this.MergeData(DataSource as CustomData);
            // The copy is written to the backup database before anything is removed from the
            // working one. If AddCustomData throws, the delete and clear steps never run.
            AddCustomData(CustomData,ConnType.BackupDataBase);
            DeleteCustom(CustomData,ConnType.DataBase);
            ClearCustom(CustomData,ConnType.DataBase);
            // true is returned whenever the three calls finish without throwing, so failures reach
            // the caller only as exceptions.
            return true;
        }

        public bool RestoreDataFromBackDB(DataSet DataSource)
        {
            CustomData CustomData = new CustomData();
            // Mirror of BackUpDataToBackDB with the roles swapped. Rows are inserted into the
            // working database first and only then removed from the backup database.
            CustomData = this.MergeData(DataSource as CustomData);
            AddCustomData(CustomData,ConnType.DataBase);
            DeleteCustom(CustomData,ConnType.BackupDataBase);
            ClearCustom(CustomData,ConnType.BackupDataBase);
            return true;
        }
        //检查工作库预录入的单证是否存在
        private bool CheckPreEntryIDExist(string ID)
        {
            // Counts the Form_Head rows in the working database that match the pre-entry ID and
            // reports whether any exist. The nine check methods that follow repeat this pattern
            // and differ only in the table and the connection they use.
            OleDbConnection Conn = this.m_objDataAccessManager.GetConnection(ConnType.DataBase);
            if (Conn == null)
            {
                // A missing connection is reported as true, the same answer as a found record, so
                // callers cannot tell the two cases apart.
                return true;
            }
            OleDbCommand cm = new OleDbCommand();
            try
            {
                ConditionBuilder cdt = new ConditionBuilder();
                cdt.PreEntry = ID;
                cdt.Table = "Form_Head";
                string strCheck = "SELECT Count(*) FROM Form_Head " + cdt.ToSqlString();
                // Open sits inside the try, so the finally block closes the connection on every
                // path, including one where Open itself fails.
                Conn.Open();
                cm.Connection = Conn;
                cm.CommandText = strCheck;
                OleDbDataReader dataReader = cm.ExecuteReader();
                int cn = 0;
                // Count(*) yields one row. The loop keeps the value of the last row read, and cn
                // stays 0 if no row comes back.
                while (dataReader.Read())
                {
                    // The cast assumes the provider returns the count as a 32-bit integer. Any
                    // other numeric type makes the cast throw, and the failure surfaces as
                    // DB_QUERY_FAIL.
                    cn = (int)dataReader.GetValue(0);
                }
                dataReader.Close();
                // Zero or a negative value means absent. Any positive count, for example 3
                // matching rows, means present.
                if (cn <= 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                // The inner exception is kept so that the underlying database error stays
                // available inside the CusdeciException.
                throw new CusdeciException(ErrorCode.DB_QUERY_FAIL, "查询" + ID + "单证是否存在错误", 
                    this.m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), e);
            }
            finally
            {
                Conn.Close();
            }
        }
        //检查工作库预录入的单证是否存在
        private bool CheckPreEntryIDExistInList(string ID)
        {
            // Same check as CheckPreEntryIDExist, run against Form_List in the working database.
            OleDbConnection Conn = this.m_objDataAccessManager.GetConnection(ConnType.DataBase);
            if (Conn == null)
            {
                return true;
            }
            OleDbCommand cm = new OleDbCommand();
            try
            {
                ConditionBuilder cdt = new ConditionBuilder();
                cdt.PreEntry = ID;
                cdt.Table = "Form_List";
                string strCheck = "SELECT Count(*) FROM Form_List " + cdt.ToSqlString();
                Conn.Open();
                cm.Connection = Conn;
                cm.CommandText = strCheck;
                OleDbDataReader dataReader = cm.ExecuteReader();
                int cn = 0;
                while (dataReader.Read())
                {
                    cn = (int)dataReader.GetValue(0);
                }
                dataReader.Close();
                if (cn <= 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                throw new CusdeciException(ErrorCode.DB_QUERY_FAIL, "查询" + ID + "单证是否存在错误",
                    this.m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), e);
            }
            finally
            {
                Conn.Close();
            }
        }
        //检查工作库预录入的单证是否存在
        private bool CheckPreEntryIDExistInContainer(string ID)
        {
            // Same check, run against Container_number in the working database.
            OleDbConnection Conn = this.m_objDataAccessManager.GetConnection(ConnType.DataBase);
            if (Conn == null)
            {
                return true;
            }
            OleDbCommand cm = new OleDbCommand();
            try
            {
                ConditionBuilder cdt = new ConditionBuilder();
                cdt.PreEntry = ID;
                cdt.Table = "Container_number";
                string strCheck = "SELECT Count(*) FROM Container_number " + cdt.ToSqlString();
                Conn.Open();
                cm.Connection = Conn;
                cm.CommandText = strCheck;
                OleDbDataReader dataReader = cm.ExecuteReader();
                int cn = 0;
                while (dataReader.Read())
                {
                    cn = (int)dataReader.GetValue(0);
                }
                dataReader.Close();
                if (cn <= 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                throw new CusdeciException(ErrorCode.DB_QUERY_FAIL, "查询" + ID + "单证是否存在错误",
                    this.m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), e);
            }
            finally
            {
                Conn.Close();
            }
        }

        //检查工作库预录入的单证是否存在
        private bool CheckPreEntryIDExistInCert(string ID)
        {
            // Same check, run against Cert_List in the working database.
            OleDbConnection Conn = this.m_objDataAccessManager.GetConnection(ConnType.DataBase);
            if (Conn == null)
            {
                return true;
            }
            OleDbCommand cm = new OleDbCommand();
            try
            {
                ConditionBuilder cdt = new ConditionBuilder();
                cdt.PreEntry = ID;
                cdt.Table = "Cert_List";
                string strCheck = "SELECT Count(*) FROM Cert_List " + cdt.ToSqlString();
                Conn.Open();
                cm.Connection = Conn;
                cm.CommandText = strCheck;
                OleDbDataReader dataReader = cm.ExecuteReader();
                int cn = 0;
                while (dataReader.Read())
                {
                    cn = (int)dataReader.GetValue(0);
                }
                dataReader.Close();
                if (cn <= 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                throw new CusdeciException(ErrorCode.DB_QUERY_FAIL, "查询" + ID + "单证是否存在错误",
                    this.m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), e);
            }
            finally
            {
                Conn.Close();
            }
        }

        //检查工作库预录入的单证是否存在
        private bool CheckPreEntryIDExistInResult(string ID)
        {
            // Same check, run against Customs_Result in the working database.
            OleDbConnection Conn = this.m_objDataAccessManager.GetConnection(ConnType.DataBase);
            if (Conn == null)
            {
                return true;
            }
            OleDbCommand cm = new OleDbCommand();
            try
            {
                ConditionBuilder cdt = new ConditionBuilder();
                cdt.PreEntry = ID;
                cdt.Table = "Customs_Result";
                string strCheck = "SELECT Count(*) FROM Customs_Result " + cdt.ToSqlString();
                Conn.Open();
                cm.Connection = Conn;
                cm.CommandText = strCheck;
                OleDbDataReader dataReader = cm.ExecuteReader();
                int cn = 0;
                while (dataReader.Read())
                {
                    cn = (int)dataReader.GetValue(0);
                }
                dataReader.Close();
                if (cn <= 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                throw new CusdeciException(ErrorCode.DB_QUERY_FAIL, "查询" + ID + "单证是否存在错误",
                    this.m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), e);
            }
            finally
            {
                Conn.Close();
            }
        }

        //检查备份库预录入的单证是否存在
        private bool CheckPreEntryIDExistBackup(string ID)
        {
            // Form_Head check against the backup connection. As in the working-database versions,
            // a missing backup connection yields true.
            OleDbConnection Conn = this.m_objDataAccessManager.GetConnection(ConnType.BackupDataBase);
            if (Conn == null)
            {
                return true;
            }
            OleDbCommand cm = new OleDbCommand();
            try
            {
                ConditionBuilder cdt = new ConditionBuilder();
                cdt.PreEntry = ID;
                cdt.Table = "Form_Head";
                string strCheck = "SELECT Count(*) FROM Form_Head " + cdt.ToSqlString();
                Conn.Open();
                cm.Connection = Conn;
                cm.CommandText = strCheck;
                OleDbDataReader dataReader = cm.ExecuteReader();
                int cn = 0;
                while (dataReader.Read())
                {
                    cn = (int)dataReader.GetValue(0);
                }
                dataReader.Close();
                if (cn <= 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                throw new CusdeciException(ErrorCode.DB_QUERY_FAIL, "查询" + ID + "单证是否存在错误",
                    this.m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), e);
            }
            finally
            {
                Conn.Close();
            }
        }
        //检查备份库预录入的单证是否存在
        private bool CheckPreEntryIDExistInListBackup(string ID)
        {
            // Same check, run against Form_List in the backup database.
            OleDbConnection Conn = this.m_objDataAccessManager.GetConnection(ConnType.BackupDataBase);
            if (Conn == null)
            {
                return true;
            }
            OleDbCommand cm = new OleDbCommand();
            try
            {
                ConditionBuilder cdt = new ConditionBuilder();
                cdt.PreEntry = ID;
                cdt.Table = "Form_List";
                string strCheck = "SELECT Count(*) FROM Form_List " + cdt.ToSqlString();
                Conn.Open();
                cm.Connection = Conn;
                cm.CommandText = strCheck;
                OleDbDataReader dataReader = cm.ExecuteReader();
                int cn = 0;
                while (dataReader.Read())
                {
                    cn = (int)dataReader.GetValue(0);
                }
                dataReader.Close();
                if (cn <= 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                throw new CusdeciException(ErrorCode.DB_QUERY_FAIL, "查询" + ID + "单证是否存在错误",
                    this.m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), e);
            }
            finally
            {
                Conn.Close();
            }
        }
        //检查备份库预录入的单证是否存在
        private bool CheckPreEntryIDExistInContainerBackup(string ID)
        {
            // Same check, run against Container_number in the backup database.
            OleDbConnection Conn = this.m_objDataAccessManager.GetConnection(ConnType.BackupDataBase);
            if (Conn == null)
            {
                return true;
            }
            OleDbCommand cm = new OleDbCommand();
            try
            {
                ConditionBuilder cdt = new ConditionBuilder();
                cdt.PreEntry = ID;
                cdt.Table = "Container_number";
                string strCheck = "SELECT Count(*) FROM Container_number " + cdt.ToSqlString();
                Conn.Open();
                cm.Connection = Conn;
                cm.CommandText = strCheck;
                OleDbDataReader dataReader = cm.ExecuteReader();
                int cn = 0;
                while (dataReader.Read())
                {
                    cn = (int)dataReader.GetValue(0);
                }
                dataReader.Close();
                if (cn <= 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                throw new CusdeciException(ErrorCode.DB_QUERY_FAIL, "查询" + ID + "单证是否存在错误",
                    this.m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), e);
            }
            finally
            {
                Conn.Close();
            }
        }

        //检查备份库预录入的单证是否存在
        private bool CheckPreEntryIDExistInCertBackup(string ID)
        {
            // Same check, run against Cert_List in the backup database.
            OleDbConnection Conn = this.m_objDataAccessManager.GetConnection(ConnType.BackupDataBase);
            if (Conn == null)
            {
                return true;
            }
            OleDbCommand cm = new OleDbCommand();
            try
            {
                ConditionBuilder cdt = new ConditionBuilder();
                cdt.PreEntry = ID;
                cdt.Table = "Cert_List";
                string strCheck = "SELECT Count(*) FROM Cert_List " + cdt.ToSqlString();
                Conn.Open();
                cm.Connection = Conn;
                cm.CommandText = strCheck;
                OleDbDataReader dataReader = cm.ExecuteReader();
                int cn = 0;
                while (dataReader.Read())
                {
                    cn = (int)dataReader.GetValue(0);
                }
                dataReader.Close();
                if (cn <= 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                throw new CusdeciException(ErrorCode.DB_QUERY_FAIL, "查询" + ID + "单证是否存在错误",
                    this.m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), e);
            }
            finally
            {
                Conn.Close();
            }
        }

        //检查备份库预录入的单证是否存在
        private bool CheckPreEntryIDExistInResultBackup(string ID)
        {
            // Same check, run against Customs_Result in the backup database.
            OleDbConnection Conn = this.m_objDataAccessManager.GetConnection(ConnType.BackupDataBase);
            if (Conn == null)
            {
                return true;
            }
            OleDbCommand cm = new OleDbCommand();
            try
            {
                ConditionBuilder cdt = new ConditionBuilder();
                cdt.PreEntry = ID;
                cdt.Table = "Customs_Result";
                string strCheck = "SELECT Count(*) FROM Customs_Result " + cdt.ToSqlString();
                Conn.Open();
                cm.Connection = Conn;
                cm.CommandText = strCheck;
                OleDbDataReader dataReader = cm.ExecuteReader();
                int cn = 0;
                while (dataReader.Read())
                {
                    cn = (int)dataReader.GetValue(0);
                }
                dataReader.Close();
                if (cn <= 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                throw new CusdeciException(ErrorCode.DB_QUERY_FAIL, "查询" + ID + "单证是否存在错误",
                    this.m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), e);
            }
            finally
            {
                Conn.Close();
            }
        }
        //检查工作库单证回执是否存在
        private bool CheckResultExist(string ID, string strDate, string Channel)
        {
            // Checks the working database for a receipt matching pre-entry ID, notice date and
            // channel together. A row counts only when all three match.
            OleDbConnection Conn = this.m_objDataAccessManager.GetConnection(ConnType.DataBase);
            if (Conn == null)
            {
                return true;
            }
            OleDbCommand cm = new OleDbCommand();
            try
            {
                // OleDb binds ? placeholders by position and ignores the names given below, so the
                // three AddWithValue calls must stay in this order.
                string strCheck = "SELECT Count(*) FROM Customs_Result WHERE pre_Entry_ID = ? AND Notice_Date = ? AND Channel = ?";
                Conn.Open();
                cm.Connection = Conn;
                cm.CommandText = strCheck;
                // Null arguments become empty strings so that every placeholder gets a value. A
                // null ID therefore matches only rows whose field holds an empty string.
                cm.Parameters.AddWithValue("@pre_Entry_ID", ID ?? "");
                cm.Parameters.AddWithValue("@Notice_Date", strDate ?? "");
                cm.Parameters.AddWithValue("@Channel", Channel ?? "");
                OleDbDataReader dataReader = cm.ExecuteReader();
                int cn = 0;
                while (dataReader.Read())
                {
                    cn = (int)dataReader.GetValue(0);
                }
                dataReader.Close();
                if (cn <= 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                throw new CusdeciException(ErrorCode.DB_QUERY_FAIL, "查询" + ID + "单证回执是否存在错误",
                    this.m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), e);
            }
            finally
            {
                Conn.Close();
            }
        }
        public DataSet QueryWorkingResult(string strID ,string strDate,string strChannel)
        {
            // Collects receipts for one ID in two passes over the working database. The first pass
            // takes rows filed directly under the ID. The second takes rows filed under any
            // pre-entry ID that PreEntryidMapping links to it as edi_id, and relabels them to the
            // requested ID.
            CustomData CustomData = new CustomData();
            try
            {
                OleDbConnection Conn = this.m_objDataAccessManager.GetConnection(ConnType.DataBase);
                if (Conn == null)
                {
                    return (CustomData);
                }
                OleDbCommand cm = new OleDbCommand();
                cm.Connection = Conn;
                OleDbDataAdapter da = new OleDbDataAdapter();

                //设置查询条件
                ConditionBuilder cdt = new ConditionBuilder();
                cdt.PreEntry = strID;
                cdt.Table = "Customs_Result";
                string strWhere = cdt.ToSqlString();
                // Besides the three parameters, this pass keeps only rows whose pre_entry_id
                // equals their own Entry_ID.
                string strSql = "SELECT * FROM Customs_Result WHERE Customs_Result.pre_entry_id = Customs_Result.Entry_ID AND Customs_Result.pre_Entry_ID = ? AND Customs_Result.Notice_Date = ? AND Customs_Result.Channel = ?";
                cm.CommandText = strSql;
                cm.Parameters.AddWithValue("@pre_Entry_ID", strID ?? "");
                cm.Parameters.AddWithValue("@Notice_Date", strDate ?? "");
                cm.Parameters.AddWithValue("@Channel", strChannel ?? "");
                da.SelectCommand = cm;
                // Clearing the table's constraints lets Fill load rows without checking them
                // against those constraints.
                CustomData.Customs_Result.Constraints.Clear();
                da.Fill(CustomData.Customs_Result);
                CustomData CustomDataTemp = new CustomData();
                // For example, if the mapping links edi_id X to pre_entry_id Y, a call with X
                // fetches Y's receipts for the same date and channel.
                strSql = "SELECT * FROM Customs_Result WHERE Customs_Result.pre_entry_id IN (SELECT PreEntryidMapping.pre_entry_id FROM PreEntryidMapping WHERE PreEntryidMapping.edi_id = ?) AND Customs_Result.Notice_Date = ? AND Customs_Result.Channel = ?";

                cm.CommandText = strSql;
                // The parameter list is cleared before the second statement. Otherwise the three
                // earlier values would stay first in line and fill the ? slots.
                cm.Parameters.Clear();
                cm.Parameters.AddWithValue("@edi_id", strID ?? "");
                cm.Parameters.AddWithValue("@Notice_Date", strDate ?? "");
                cm.Parameters.AddWithValue("@Channel", strChannel ?? "");
                da.SelectCommand = cm;
                CustomDataTemp.Customs_Result.Constraints.Clear();
                da.Fill(CustomDataTemp.Customs_Result);
                foreach (CustomData.Customs_ResultRow r in CustomDataTemp.Customs_Result)
                {
                    // Rows are relabelled so that, in the example above, Y's receipts come back
                    // under X alongside X's own rows.
                    r.pre_Entry_ID = strID;
                }

                // Merge with preserveChanges true favours the rows already in CustomData when a
                // relabelled row matches one of them.
                CustomData.Merge(CustomDataTemp, true);
                CustomData = DataEncryptor.DecryptData(CustomData);
                return CustomData;

            }
            catch(Exception e)
            {
                // Unlike QueryBackupResult, this wraps the original exception.
                throw new CusdeciException(ErrorCode.DB_QUERY_FAIL, "查询" + strID + "单证回执信息错误", 
                    this.m_objPara.SystemService.GetUtilityHandler().GetLogHandler(),e);
            }
        }
        //改变工作库单证的状态
        public bool ChangeCustomDataStatus(string ID, string Status)
        {
            // Sets is_status on the working Form_Head row for one pre-entry ID inside a
            // transaction and leaves rows already at status '4' untouched.
            OleDbConnection Conn = this.m_objDataAccessManager.GetConnection(ConnType.DataBase);
            if (Conn == null)
            {
                return false;
            }
            // Open and BeginTransaction run before the try. A failure there propagates unchanged
            // rather than as a CusdeciException, and the finally close does not run.
            Conn.Open();
            OleDbTransaction transaction = Conn.BeginTransaction();
            try
            {
                ConditionBuilder cdt = new ConditionBuilder();
                cdt.PreEntry = ID;
                // The extra clause makes status '4', which the backup query below labels as
                // finished, final: an update aimed at such a row changes nothing. Status is the
                // first positional parameter in the statement.
                string strSql = "UPDATE Form_Head set is_status = ? " + cdt.ToSqlString() +" and is_status <> '4'";
                OleDbCommand cm = new OleDbCommand();
                cm.Connection = Conn;
                cm.Transaction = transaction;
                cm.CommandText = strSql;
                cm.Parameters.AddWithValue("@is_status", Status ?? "");
                // The affected row count is ignored, so true is returned even when no row matched
                // or the row was already at status '4'.
                cm.ExecuteNonQuery();
                transaction.Commit();
                return true;
            }
            catch
            {
                // Rollback undoes the update, and the failure is then rethrown as DB_ADD_FAIL
                // without the original exception.
                transaction.Rollback();
                throw new CusdeciException(ErrorCode.DB_ADD_FAIL, "修改" + ID + "单证状态信息错误", 
                    this.m_objPara.SystemService.GetUtilityHandler().GetLogHandler());
            }
            finally
            {
                Conn.Close();
            }
        }
        //usingconn
        public bool ChangeCustomDataStatus(string ID, string Status,OleDbConnection Conn)
        {
            // Runs the same update on a connection the caller supplies, but without the status '4'
            // guard, so it can move a row out of that state.
            if (Conn == null)
            {
                return false;
            }
            // The connection must arrive closed, because Open on an open OleDbConnection throws.
            // It is closed again in finally, so the caller gets it back closed.
            Conn.Open();
            OleDbTransaction transaction = Conn.BeginTransaction();
            try
            {
                ConditionBuilder cdt = new ConditionBuilder();
                cdt.PreEntry = ID;
                string strSql = "UPDATE Form_Head set is_status = ? " + cdt.ToSqlString();
                OleDbCommand cm = new OleDbCommand();
                cm.Connection = Conn;
                cm.Transaction = transaction;
                cm.CommandText = strSql;
                cm.Parameters.AddWithValue("@is_status", Status ?? "");
                cm.ExecuteNonQuery();
                transaction.Commit();
                return true;
            }
            catch
            {
                transaction.Rollback();
                throw new CusdeciException(ErrorCode.DB_ADD_FAIL, "修改" + ID + "单证状态信息错误", 
                    this.m_objPara.SystemService.GetUtilityHandler().GetLogHandler());
            }
            finally
            {
                Conn.Close();
            }
        }
        private CustomData MergeData(CustomData Data)
        {
            // Copies the rows of the five record tables into a new CustomData using value arrays.
            // Tables outside these five are not carried over.
            CustomData customData = new CustomData();

            // 形如表格：Form_Head
            foreach (DataRow myrow in Data.Form_Head.Rows)
            {
                DataRow ItemDefRow = customData.Form_Head.NewForm_HeadRow();
                // ItemArray assigns by column position, so source and target tables must share the
                // same column order. A source row in the Deleted state throws here because its
                // current values cannot be read.
                ItemDefRow.ItemArray = myrow.ItemArray;
                // Rows added this way end up in the Added state whatever their state was in the
                // source.
                customData.Form_Head.AddForm_HeadRow(
                    ItemDefRow as CustomData.Form_HeadRow
                    );
            }

            // 形如表格：Form_List
            foreach (DataRow myrow in Data.Form_List.Rows)
            {
                DataRow ItemDefRow = customData.Form_List.NewForm_ListRow();
                ItemDefRow.ItemArray = myrow.ItemArray;
                customData.Form_List.AddForm_ListRow(
                    ItemDefRow as CustomData.Form_ListRow
                    );
            }
            //Container_number
            foreach (DataRow myrow in Data.Container_number.Rows)
            {
                DataRow ItemDefRow = customData.Container_number.NewContainer_numberRow();
                ItemDefRow.ItemArray = myrow.ItemArray;
                customData.Container_number.AddContainer_numberRow(
                    ItemDefRow as CustomData.Container_numberRow
                    );
            }
            //Cert_List
            foreach (DataRow myrow in Data.Cert_List.Rows)
            {
                DataRow ItemDefRow = customData.Cert_List.NewCert_ListRow();
                ItemDefRow.ItemArray = myrow.ItemArray;
                customData.Cert_List.AddCert_ListRow(
                    ItemDefRow as CustomData.Cert_ListRow
                    );
            }
            //Customs_Result
            foreach (DataRow myrow in Data.Customs_Result.Rows)
            {
                DataRow ItemDefRow = customData.Customs_Result.NewCustoms_ResultRow();
                ItemDefRow.ItemArray = myrow.ItemArray;
                customData.Customs_Result.AddCustoms_ResultRow(
                    ItemDefRow as CustomData.Customs_ResultRow
                    );
            }
            return customData;
        }
        //根据条件获取单证个数
        public int GetCountByCondition(ConditionBuilder Condition)
        {
            // Counts the Form_Head rows in the working database that match any given condition. -1
            // signals a missing connection or any failure, so 0 is a genuine empty result.
            OleDbConnection Conn = this.m_objDataAccessManager.GetConnection(ConnType.DataBase);
            if (Conn == null)
            {
                return -1;
            }
            OleDbCommand cm = new OleDbCommand();
            try
            {
                string strCheck = "SELECT Count(*) FROM Form_Head " + Condition.ToSqlString();
                Conn.Open();
                cm.Connection = Conn;
                cm.CommandText = strCheck;
                OleDbDataReader dataReader = cm.ExecuteReader();
                int cn = 0;
                while (dataReader.Read())
                {
                    cn = (int)dataReader.GetValue(0);
                }
                dataReader.Close();
                return cn;
            }
            catch
            {
                // Errors are swallowed here and turned into -1, unlike the existence checks, which
                // throw.
                return -1;
            }
            finally
            {
                Conn.Close();
            }
        }

        /// <summary>
        /// 专供备份模画面的查询
        /// </summary>
        /// <param name="Condition"></param>
        /// <param name="Type">1,工作库，2，备份库</param>
        /// <returns></returns>
        public DataSet QueryWorkingForBackUpMoudle(ConditionBuilder Condition,int Type)
        {
            // Loads complete records for the backup screen from either database. Form_Head rows
            // are read first, then the matching rows of the four child tables joined through
            // form_head.
            CustomData CustomData = new CustomData();
            try
            {
                // Constraints on Customs_Result are cleared before any fill so that its rows load
                // without constraint checks.
                CustomData.Customs_Result.Constraints.Clear();
                OleDbConnection Conn;
                // Type 1 selects the working database, and every other value, not only 2, selects
                // the backup database.
                if (Type == 1)
                {
                    Conn = this.m_objDataAccessManager.GetConnection(ConnType.DataBase);
                }
                else
                {
                    Conn = this.m_objDataAccessManager.GetConnection(ConnType.BackupDataBase);
                }
                if (Conn == null)
                {
                    return (CustomData);
                }

                // These assignments change the caller's ConditionBuilder and remain after the
                // call. The filter is forced to delete flag '0' and status '4' whatever the caller
                // set.
                Condition.DeleteFlag = "0";
                Condition.Status = "4";//已完结
                // Empty entries are dropped and the rest rejoined with a leading separator. For
                // example, "|A||B|" becomes "|A|B", and an empty collection stays empty.
                string[] strArrPreEntryIDCollection = Condition.PreEntryIDCollection.Split('|');
                string strTempPreEntryIDCollection = "";
                //因为预录入编号里面会有空值所以单独处理一下
                foreach (string PreEntryID in strArrPreEntryIDCollection)
                {
                    if (PreEntryID != "")
                    {
                        strTempPreEntryIDCollection = strTempPreEntryIDCollection + "|" + PreEntryID;
                    }
                }
                Condition.PreEntryIDCollection = strTempPreEntryIDCollection;

                OleDbCommand cm = new OleDbCommand();
                cm.Connection = Conn;
                OleDbDataAdapter da = new OleDbDataAdapter();

                string strWhere;
                string strSql;

                //查询Form_head
                strSql = "SELECT " + m_strPageMax + " * FROM Form_Head ";
                strWhere = Condition.ToSqlString();
                strSql += strWhere;

                cm.CommandText = strSql;
                da.SelectCommand = cm;
                // Fill manages the connection itself, opening and closing it around each call.
                da.Fill(CustomData.Form_Head);
                // With no head rows the method returns at once and leaves the four child tables
                // empty.
                if (CustomData.Form_Head.Rows.Count <= 0)
                {
                    return CustomData;
                }
                
                //查询Form_List
                Condition.Table = "Form_List";
                strWhere = Condition.ToSqlString();
                // Each child query joins through form_head so that head-level filters can restrict
                // which child rows are returned.
                cm.CommandText = "SELECT form_list.*  from form_head INNER JOIN form_list ON form_head.pre_entry_id = form_list.pre_entry_id"+strWhere ;
                da.Fill(CustomData.Form_List);

                //查询Container_Number
                Condition.Table = "Container_number";
                strWhere = Condition.ToSqlString();
                cm.CommandText = "SELECT Container_number.*  from form_head INNER JOIN Container_number ON form_head.pre_entry_id = Container_number.pre_entry_id" + strWhere;
                da.Fill(CustomData.Container_number);
                //查询Customs_Result
                Condition.Table = "Customs_Result";
                strWhere = Condition.ToSqlString();
                cm.CommandText = "SELECT Customs_Result.*  from form_head INNER JOIN Customs_Result ON form_head.pre_entry_id = Customs_Result.pre_entry_id"+strWhere ;
                da.Fill(CustomData.Customs_Result);
                //查询Cert_List
                Condition.Table = "Cert_List";
                strWhere = Condition.ToSqlString();
                cm.CommandText = "SELECT Cert_List.*  from form_head INNER JOIN Cert_List ON form_head.pre_entry_id = Cert_List.pre_entry_id"+strWhere ;
                da.Fill(CustomData.Cert_List);
                DataEncryptor.DecryptData(CustomData);
                return CustomData;
            }
            catch (Exception e)
            {
                // The message embeds the builder's SQL text as it stood when the failure happened.
                throw new CusdeciException(ErrorCode.DB_QUERY_FAIL, 
                    "查询" + Condition.ToSqlString() + "单证信息错误", 
                    this.m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), e);
            }
        }
        /// <summary>
        /// 通过预录入编号获取单证表体的所有信息
        /// </summary>
        /// <param name="PreEntryID"></param>
        /// <returns></returns>
        public ArrayList GetFormListByID(string PreEntryID)
        {
            // Returns the decrypted Form_List rows for one pre-entry ID from the working database
            // as typed rows in an ArrayList. An unavailable connection gives an empty list.
            ArrayList arrayList = new ArrayList();
            CustomData CustomData = new CustomData();

            OleDbConnection Conn = this.m_objDataAccessManager.GetConnection(ConnType.DataBase);
            if (Conn == null)
            {
                return arrayList;
            }

            #region 查询单证表体
            // No try block surrounds this query, so database errors reach the caller unwrapped.
            OleDbCommand cm = new OleDbCommand();
            cm.Connection = Conn;
            OleDbDataAdapter da = new OleDbDataAdapter();
            da.SelectCommand = cm;
            ConditionBuilder cdt = new ConditionBuilder();
            string strWhere = "";
            //查询Form_List
            cdt.Table = "Form_List";
            cdt.PreEntry = PreEntryID;
            strWhere = cdt.ToSqlString();
            cm.CommandText = "SELECT form_list.*  from form_list " + strWhere;
            da.Fill(CustomData.Form_List);

            CustomData = DataEncryptor.DecryptData(CustomData);

            // The listed rows stay attached to the decrypted CustomData's Form_List table, so
            // callers work with rows of that table rather than detached copies.
            foreach (CustomData.Form_ListRow r in CustomData.Form_List)
            {
                arrayList.Add(r);
            }

            #endregion
            return arrayList;
        }
    }
}
