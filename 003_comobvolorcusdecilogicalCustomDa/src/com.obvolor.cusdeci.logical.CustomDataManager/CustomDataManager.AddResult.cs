/*
 * Stores customs receipt rows from a CustomData set into the working database's Customs_Result
 * table, as part of the CustomDataManager class. Each incoming row is first classified by looking
 * up its pre_Entry_ID, Notice_Date and Channel. Rows already stored are loaded, overwritten with
 * the incoming values and collected for update; the rest are copied into a separate set as new
 * rows. Both sets are then written through one OleDbDataAdapter whose insert and update commands
 * share a single transaction, so all writes commit together or are rolled back and rethrown as
 * CusdeciException. The DataSet overload only casts its argument and passes it to the typed
 * method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.log;
using System.Data.OleDb;

namespace com.obvolor.cusdeci.logical.CustomDataManager
{
    /// <summary>
    /// 海关返回数据管理类。
    /// </summary>
    public partial class CustomDataManager : ICustomDataManager, IBackupManager, ICUSDECIUnit
    {
        #region 接口实现部分

        /// <summary>
        /// Returns false only when no working-database connection is available, returns true after
        /// a successful commit, and otherwise throws. A failure while loading an existing row is
        /// only logged, and that row is left out of the write instead of failing the whole call.
        /// For example, if one incoming row's key is already stored, it is sent as an UPDATE. If
        /// another row, with Entry_ID E2, has no stored key, it is sent as an INSERT whose
        /// pre_entry_id is E2.
        /// </summary>
        public bool AddCustomData(CustomData objData)
        {
            // Collects rows whose key was not found. They are created with NewCustoms_ResultRow
            // and added, so they are in the Added state, and the adapter sends them through the
            // INSERT command.
            CustomData objPreIDUpdatedData = new CustomData();
            // Collects the stored rows, each reloaded and overwritten with incoming values. The
            // adapter sends them through the UPDATE command, which matches each one by its loaded
            // values.
            CustomData objEntryIDUpdatedData = new CustomData();
            foreach (CustomData.Customs_ResultRow objRow in objData.Customs_Result)
            {
                // The key is the same three columns that lead the UPDATE's WHERE clause, so the
                // row found here is the one the UPDATE later targets.
                if (CheckResultExist(objRow.pre_Entry_ID, objRow.Notice_Date, objRow.Channel))
                {
                    try
                    {
                        // The 'as' cast yields null for any other result type. The
                        // NullReferenceException on the next line then lands in the catch below
                        // and only drops this row.
                        CustomData objCurrRow = QueryWorkingResult(objRow.pre_Entry_ID, objRow.Notice_Date, objRow.Channel) as CustomData;
                        // Only the first matching row is taken. An empty result throws an
                        // IndexOutOfRangeException, which is logged and skips this row.
                        CustomData.Customs_ResultRow objCurrResultRow = objCurrRow.Customs_Result[0];
                        // Copies every column by position, which works because both rows come from
                        // the same typed Customs_Result table. If the loaded row was unchanged,
                        // this marks it Modified and keeps its loaded values as the Original
                        // version that the UPDATE's WHERE parameters read.
                        objCurrResultRow.ItemArray = objRow.ItemArray;
                        // Merging keeps the row's state and its Original values, so the adapter
                        // still sees it as a modified row to update.
                        objEntryIDUpdatedData.Merge(objCurrRow);
                    }
                    catch (Exception e)
                    {
                        // Only the error is logged here. The incoming row is not written at all.
                        m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Error("添加回执时获取回执信息错误", e);
                    }
                }
                else
                {
                    // The new row belongs to objPreIDUpdatedData's own table, so its column layout
                    // matches the incoming row for the ItemArray copy below.
                    CustomData.Customs_ResultRow objRowToAdd = objPreIDUpdatedData.Customs_Result.NewCustoms_ResultRow();
                    objRowToAdd.ItemArray = objRow.ItemArray;

                    // The stored pre_Entry_ID is set to the row's Entry_ID, which replaces the
                    // incoming pre_Entry_ID that the existence check above used.
                    objRowToAdd.pre_Entry_ID = objRowToAdd.Entry_ID;
                    objPreIDUpdatedData.Customs_Result.Rows.Add(objRowToAdd);
                }
            }

            OleDbConnection objConn;
            objConn = m_objDataAccessManager.GetConnection(ConnType.workingdatabase);
            // At this point no database write has started, so returning false leaves the table
            // untouched. The lookups above have already run by then.
            if (objConn == null)
            {
                return false;
            }

            objData = DataEncryptor.EncryptData(objData);

            OleDbCommand objInsertCommand;
            OleDbCommand objUpdateCommand;
            OleDbDataAdapter objDataAdapter = new OleDbDataAdapter();

            // Open and BeginTransaction run before the try block. An exception from either one
            // propagates as-is, without the rollback or the CusdeciException wrapper.
            objConn.Open();
            // Both commands get this transaction. On an OleDb connection with a pending
            // transaction, each command must carry it, and sharing it lets the single Rollback
            // below undo inserts and updates together.
            OleDbTransaction objTransaction = objConn.BeginTransaction();
            try
            {
                objInsertCommand = new OleDbCommand();
                objInsertCommand.Connection = objConn;
                objInsertCommand.Transaction = objTransaction;
                // OleDb binds '?' placeholders by position, not by name. The Parameters.Add calls
                // below must follow this column list exactly: 19 placeholders and 19 parameters.
                objInsertCommand.CommandText = "INSERT INTO Customs_Result(Agent_Name, Bill_No, Bonded_No, Channel, Cross_WT, Customs_Field, D_Date, Decl_Port, Declare_No, Entry_ID, I_E_Date, Net_WT, [Note], Notice_Date, Pack_No, pre_entry_id, Trade_Co, Traf_Mode, Voyage_No) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                // Each parameter pulls the current value of its SourceColumn from the row being
                // inserted. The size is the maximum length in characters.
                objInsertCommand.Parameters.Add(new OleDbParameter("Agent_Name", OleDbType.VarWChar, 70, "Agent_Name"));
                objInsertCommand.Parameters.Add(new OleDbParameter("Bill_No", OleDbType.VarWChar, 32, "Bill_No"));
                objInsertCommand.Parameters.Add(new OleDbParameter("Bonded_No", OleDbType.VarWChar, 32, "Bonded_No"));
                objInsertCommand.Parameters.Add(new OleDbParameter("Channel", OleDbType.VarWChar, 1, "Channel"));
                objInsertCommand.Parameters.Add(new OleDbParameter("Cross_WT", OleDbType.VarWChar, 20, "Cross_WT"));
                objInsertCommand.Parameters.Add(new OleDbParameter("Customs_Field", OleDbType.VarWChar, 8, "Customs_Field"));
                objInsertCommand.Parameters.Add(new OleDbParameter("D_Date", OleDbType.VarWChar, 8, "D_Date"));
                objInsertCommand.Parameters.Add(new OleDbParameter("Decl_Port", OleDbType.VarWChar, 4, "Decl_Port"));
                objInsertCommand.Parameters.Add(new OleDbParameter("Declare_No", OleDbType.VarWChar, 32, "Declare_No"));
                objInsertCommand.Parameters.Add(new OleDbParameter("Entry_ID", OleDbType.VarWChar, 50, "Entry_ID"));
                objInsertCommand.Parameters.Add(new OleDbParameter("I_E_Date", OleDbType.VarWChar, 17, "I_E_Date"));
                objInsertCommand.Parameters.Add(new OleDbParameter("Net_WT", OleDbType.VarWChar, 20, "Net_WT"));
                objInsertCommand.Parameters.Add(new OleDbParameter("Note", OleDbType.VarWChar, 255, "Note"));
                objInsertCommand.Parameters.Add(new OleDbParameter("Notice_Date", OleDbType.VarWChar, 17, "Notice_Date"));
                objInsertCommand.Parameters.Add(new OleDbParameter("Pack_No", OleDbType.VarWChar, 20, "Pack_No"));
                objInsertCommand.Parameters.Add(new OleDbParameter("pre_entry_id", OleDbType.VarWChar, 50, "pre_entry_id"));
                objInsertCommand.Parameters.Add(new OleDbParameter("Trade_Co", OleDbType.VarWChar, 10, "Trade_Co"));
                objInsertCommand.Parameters.Add(new OleDbParameter("Traf_Mode", OleDbType.VarWChar, 1, "Traf_Mode"));
                objInsertCommand.Parameters.Add(new OleDbParameter("Voyage_No", OleDbType.VarWChar, 32, "Voyage_No"));

                objUpdateCommand = new OleDbCommand();
                objUpdateCommand.Connection = objConn;
                objUpdateCommand.Transaction = objTransaction;
                // The SET part takes 19 current values. The WHERE part matches the row as it was
                // loaded: Channel, Notice_Date and pre_Entry_ID compare directly, as does D_Date.
                // Each other column uses the pattern "X = ? OR ? IS NULL AND X IS NULL", because
                // "X = NULL" never matches in SQL. The total is 19 + 3 + 1 + 15×2 = 53
                // placeholders, and the same number of parameters follows.
                objUpdateCommand.CommandText = "UPDATE Customs_Result SET Agent_Name = ?, Bill_No = ?, Bonded_No = ?, Channel = ?, Cross_WT = ?, Customs_Field = ?, D_Date = ?, Decl_Port = ?, Declare_No = ?, Entry_ID = ?, I_E_Date = ?, Net_WT = ?, [Note] = ?, Notice_Date = ?, Pack_No = ?, pre_Entry_ID = ?, Trade_Co = ?, Traf_Mode = ?, Voyage_No = ? WHERE (Channel = ?) AND (Notice_Date = ?) AND (pre_Entry_ID = ?) AND (Agent_Name = ? OR ? IS NULL AND Agent_Name IS NULL) AND (Bill_No = ? OR ? IS NULL AND Bill_No IS NULL) AND (Bonded_No = ? OR ? IS NULL AND Bonded_No IS NULL) AND (Cross_WT = ? OR ? IS NULL AND Cross_WT IS NULL) AND (Customs_Field = ? OR ? IS NULL AND Customs_Field IS NULL) AND (D_Date = ?) AND (Decl_Port = ? OR ? IS NULL AND Decl_Port IS NULL) AND (Declare_No = ? OR ? IS NULL AND Declare_No IS NULL) AND (Entry_ID = ? OR ? IS NULL AND Entry_ID IS NULL) AND (I_E_Date = ? OR ? IS NULL AND I_E_Date IS NULL) AND (Net_WT = ? OR ? IS NULL AND Net_WT IS NULL) AND ([Note] = ? OR ? IS NULL AND [Note] IS NULL) AND (Pack_No = ? OR ? IS NULL AND Pack_No IS NULL) AND (Trade_Co = ? OR ? IS NULL AND Trade_Co IS NULL) AND (Traf_Mode = ? OR ? IS NULL AND Traf_Mode IS NULL) AND (Voyage_No = ? OR ? IS NULL AND Voyage_No IS NULL)";
                // These 19 parameters fill the SET list in order, using each row's current values.
                objUpdateCommand.Parameters.Add(new OleDbParameter("Agent_Name", OleDbType.VarWChar, 70, "Agent_Name"));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Bill_No", OleDbType.VarWChar, 32, "Bill_No"));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Bonded_No", OleDbType.VarWChar, 32, "Bonded_No"));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Channel", OleDbType.VarWChar, 1, "Channel"));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Cross_WT", OleDbType.VarWChar, 20, "Cross_WT"));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Customs_Field", OleDbType.VarWChar, 8, "Customs_Field"));
                objUpdateCommand.Parameters.Add(new OleDbParameter("D_Date", OleDbType.VarWChar, 8, "D_Date"));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Decl_Port", OleDbType.VarWChar, 4, "Decl_Port"));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Declare_No", OleDbType.VarWChar, 32, "Declare_No"));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Entry_ID", OleDbType.VarWChar, 50, "Entry_ID"));
                objUpdateCommand.Parameters.Add(new OleDbParameter("I_E_Date", OleDbType.VarWChar, 17, "I_E_Date"));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Net_WT", OleDbType.VarWChar, 20, "Net_WT"));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Note", OleDbType.VarWChar, 255, "Note"));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Notice_Date", OleDbType.VarWChar, 17, "Notice_Date"));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Pack_No", OleDbType.VarWChar, 20, "Pack_No"));
                objUpdateCommand.Parameters.Add(new OleDbParameter("pre_Entry_ID", OleDbType.VarWChar, 50, "pre_Entry_ID"));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Trade_Co", OleDbType.VarWChar, 10, "Trade_Co"));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Traf_Mode", OleDbType.VarWChar, 1, "Traf_Mode"));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Voyage_No", OleDbType.VarWChar, 32, "Voyage_No"));
                // From here on, each parameter reads DataRowVersion.Original, so the WHERE clause
                // compares against the values the row held when it was loaded. Their order must
                // follow the WHERE clause exactly.
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Channel", OleDbType.VarWChar, 1, ParameterDirection.Input, false, 0, 0, "Channel", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Notice_Date", OleDbType.VarWChar, 17, ParameterDirection.Input, false, 0, 0, "Notice_Date", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_pre_Entry_ID", OleDbType.VarWChar, 50, ParameterDirection.Input, false, 0, 0, "pre_Entry_ID", DataRowVersion.Original, null));
                // The nullable columns each get two parameters holding the same original value:
                // the first for "X = ?" and the "...1" copy for "? IS NULL". With a null original,
                // only the second branch can match a stored null.
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Agent_Name", OleDbType.VarWChar, 70, ParameterDirection.Input, false, 0, 0, "Agent_Name", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Agent_Name1", OleDbType.VarWChar, 70, ParameterDirection.Input, false, 0, 0, "Agent_Name", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Bill_No", OleDbType.VarWChar, 32, ParameterDirection.Input, false, 0, 0, "Bill_No", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Bill_No1", OleDbType.VarWChar, 32, ParameterDirection.Input, false, 0, 0, "Bill_No", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Bonded_No", OleDbType.VarWChar, 32, ParameterDirection.Input, false, 0, 0, "Bonded_No", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Bonded_No1", OleDbType.VarWChar, 32, ParameterDirection.Input, false, 0, 0, "Bonded_No", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Cross_WT", OleDbType.VarWChar, 20, ParameterDirection.Input, false, 0, 0, "Cross_WT", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Cross_WT1", OleDbType.VarWChar, 20, ParameterDirection.Input, false, 0, 0, "Cross_WT", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Customs_Field", OleDbType.VarWChar, 8, ParameterDirection.Input, false, 0, 0, "Customs_Field", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Customs_Field1", OleDbType.VarWChar, 8, ParameterDirection.Input, false, 0, 0, "Customs_Field", DataRowVersion.Original, null));
                // D_Date has no IS NULL branch in the WHERE clause, so it takes a single
                // parameter. A stored row with a null D_Date therefore never matches the UPDATE.
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_D_Date", OleDbType.VarWChar, 8, ParameterDirection.Input, false, 0, 0, "D_Date", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Decl_Port", OleDbType.VarWChar, 4, ParameterDirection.Input, false, 0, 0, "Decl_Port", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Decl_Port1", OleDbType.VarWChar, 4, ParameterDirection.Input, false, 0, 0, "Decl_Port", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Declare_No", OleDbType.VarWChar, 32, ParameterDirection.Input, false, 0, 0, "Declare_No", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Declare_No1", OleDbType.VarWChar, 32, ParameterDirection.Input, false, 0, 0, "Declare_No", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Entry_ID", OleDbType.VarWChar, 50, ParameterDirection.Input, false, 0, 0, "Entry_ID", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Entry_ID1", OleDbType.VarWChar, 50, ParameterDirection.Input, false, 0, 0, "Entry_ID", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_I_E_Date", OleDbType.VarWChar, 17, ParameterDirection.Input, false, 0, 0, "I_E_Date", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_I_E_Date1", OleDbType.VarWChar, 17, ParameterDirection.Input, false, 0, 0, "I_E_Date", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Net_WT", OleDbType.VarWChar, 20, ParameterDirection.Input, false, 0, 0, "Net_WT", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Net_WT1", OleDbType.VarWChar, 20, ParameterDirection.Input, false, 0, 0, "Net_WT", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Note", OleDbType.VarWChar, 255, ParameterDirection.Input, false, 0, 0, "Note", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Note1", OleDbType.VarWChar, 255, ParameterDirection.Input, false, 0, 0, "Note", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Pack_No", OleDbType.VarWChar, 20, ParameterDirection.Input, false, 0, 0, "Pack_No", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Pack_No1", OleDbType.VarWChar, 20, ParameterDirection.Input, false, 0, 0, "Pack_No", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Trade_Co", OleDbType.VarWChar, 10, ParameterDirection.Input, false, 0, 0, "Trade_Co", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Trade_Co1", OleDbType.VarWChar, 10, ParameterDirection.Input, false, 0, 0, "Trade_Co", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Traf_Mode", OleDbType.VarWChar, 1, ParameterDirection.Input, false, 0, 0, "Traf_Mode", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Traf_Mode1", OleDbType.VarWChar, 1, ParameterDirection.Input, false, 0, 0, "Traf_Mode", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Voyage_No", OleDbType.VarWChar, 32, ParameterDirection.Input, false, 0, 0, "Voyage_No", DataRowVersion.Original, null));
                objUpdateCommand.Parameters.Add(new OleDbParameter("Original_Voyage_No1", OleDbType.VarWChar, 32, ParameterDirection.Input, false, 0, 0, "Voyage_No", DataRowVersion.Original, null));

                // Maps the source table "Table" onto the dataset table Customs_Result, with every
                // column mapped to the same name, so the SourceColumn names above resolve to the
                // matching DataColumns.
                objDataAdapter.TableMappings.Clear();
                objDataAdapter.TableMappings.AddRange(new DataTableMapping[] {
                                                                                 new DataTableMapping("Table", "Customs_Result", new DataColumnMapping[] {
                                                                                 new DataColumnMapping("pre_entry_id", "pre_entry_id"),
                                                                                 new DataColumnMapping("Entry_ID", "Entry_ID"),
                                                                                 new DataColumnMapping("Notice_Date", "Notice_Date"),
                                                                                 new DataColumnMapping("Channel", "Channel"),
                                                                                 new DataColumnMapping("Note", "Note"),
                                                                                 new DataColumnMapping("Decl_Port", "Decl_Port"),
                                                                                 new DataColumnMapping("Agent_Name", "Agent_Name"),
                                                                                 new DataColumnMapping("Declare_No", "Declare_No"),
                                                                                 new DataColumnMapping("Trade_Co", "Trade_Co"),
                                                                                 new DataColumnMapping("Customs_Field", "Customs_Field"),
                                                                                 new DataColumnMapping("Bonded_No", "Bonded_No"),
                                                                                 new DataColumnMapping("I_E_Date", "I_E_Date"),
                                                                                 new DataColumnMapping("Pack_No", "Pack_No"),
                                                                                 new DataColumnMapping("Bill_No", "Bill_No"),
                                                                                 new DataColumnMapping("Traf_Mode", "Traf_Mode"),
                                                                                 new DataColumnMapping("Voyage_No", "Voyage_No"),
                                                                                 new DataColumnMapping("Net_WT", "Net_WT"),
                                                                                 new DataColumnMapping("Cross_WT", "Cross_WT"),
                                                                                 new DataColumnMapping("D_Date", "D_Date")})});

                // No DeleteCommand is set, so this adapter can only insert and update.
                objDataAdapter.InsertCommand = objInsertCommand;
                objDataAdapter.UpdateCommand = objUpdateCommand;

                // Inserts run before updates. Both Update calls run inside the same transaction.
                // If an UPDATE affects no row because its original values no longer match, the
                // adapter throws a DBConcurrencyException, and the catch below rolls back
                // everything, including the inserts already sent.
                objDataAdapter.Update(objPreIDUpdatedData.Customs_Result);
                objDataAdapter.Update(objEntryIDUpdatedData.Customs_Result);


                // Nothing is durable until this commit. Any exception before it leaves the table
                // as it was before the call.
                objTransaction.Commit();
                return true;
            }
            catch (Exception e)
            {
                objTransaction.Rollback();
                // Every database failure reaches callers as a CusdeciException with
                // E99059_DBException, carrying the log handler and the original exception as the
                // inner cause.
                throw new CusdeciException(ErrorCode.E99059_DBException, "添加单证信息错误", m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), e);
            }
            finally
            {
                // This runs after the commit-and-return as well as after the rethrow, so the
                // connection is closed on both paths once it has been opened.
                objConn.Close();
            }
        }

        /// <summary>
        /// Accepts any DataSet, but only a CustomData passes the 'as' cast. Any other type becomes
        /// null and fails with a NullReferenceException when the typed method reads Customs_Result,
        /// before any database work.
        /// </summary>
        public bool AddCustomData(DataSet objData)
        {
            CustomData IData = objData as CustomData;          
            return AddCustomData(IData);
        }
        #endregion
    }
}
