/*
 * Replaces the head row and all detail rows stored under one pre-entry ID, using values parsed
 * from an XML string and one OleDb transaction on the WIP_DECL connection. Old Form_List,
 * Container_Number and Cert_List rows for the ID are deleted with plain SQL. The current Form_Head
 * row is loaded and overwritten in memory, and fresh detail rows are built from pipe-separated
 * strings. After DataEncryptor.EncryptData, one reused OleDbDataAdapter writes Form_Head,
 * Form_List, Container_number and Cert_List in that order and then commits. Failures leave as
 * CusdeciException, and the connection is closed on every exit from the try.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using com.obvolor.cusdeci.common;
using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.log;

namespace com.obvolor.cusdeci.logical.CustomDataManager
{
    public partial class CustomDataManager : ICustomDataManager, IBackupManager, ICUSDECIUnit
    {
        /// <summary>
        /// Returns false when no connection is available or the XML has no header, and returns true
        /// only after the commit succeeds. Every exception raised in the body comes out as a
        /// CusdeciException, including a concurrency mismatch reported by the adapter. The head row
        /// for the pre-entry ID must already exist. It is read, indexed as Rows[0] and updated, and
        /// no insert command is ever set up for Form_Head.
        /// </summary>
        public bool UpdateCustomData(string xml)
        {
            // The connection has to be closed when it arrives here. Open is called on it later,
            // and OleDbConnection.Open throws if the connection is already open.
            OleDbConnection objConnection = m_objDataAccessManager.GetConnection(ConnType.WIP_DECL);  
            // A null connection is the only failure handled outside the try blocks. No transaction
            // or command exists yet, so nothing needs undoing.
            if (objConnection == null)
            {
                return false;
            }

            // The outer try wraps failures from XML parsing, the existence check, opening, the
            // plain DELETE statements, the head lookup and row building. Its finally block closes
            // the connection however the method leaves.
            try
            {
                // Working data set for all four tables. The head table is filled by Merge below
                // and the detail tables only by the XML loops. Rows added by those loops are in
                // the Added state, and that state is what makes the adapter insert them.
                CustomData objCustomData = new CustomData();

                // One adapter serves all four tables in turn. Its table mapping and its update,
                // insert and delete commands are swapped before each Update call, so the setup for
                // a table must be complete before that table's Update runs.
                OleDbDataAdapter odAdapter = new OleDbDataAdapter();

                // Every value written later comes from this object's getters: the pre-entry ID,
                // one header string and three optional lists of row strings.
                XmDataObjects objDataObjects = new XmDataObjects(xml);

                // Runs before the connection is opened and before any transaction exists. An
                // exception from this check reaches the outer catch with no database work done.
                CheckPreEntryIDExist(objDataObjects.GetPreEntryID());

                // Opening is delayed until parsing and the check have succeeded. The finally block
                // closes the connection again.
                objConnection.Open();
                // Every command below is bound to this transaction: the three raw DELETEs, the
                // head UPDATE and the per-table insert, update and delete commands. While a local
                // transaction is pending, an OleDb command on that connection must carry it, or
                // execution throws InvalidOperationException.
                OleDbTransaction otTransaction = objConnection.BeginTransaction();
                // This ID scopes the three DELETE statements. The head lookup below asks the XML
                // object for it again rather than using this variable.
                string strPreEntryID = objDataObjects.GetPreEntryID();

                // One builder is reused for three tables. PreEntry stays fixed and only Table
                // changes. Each ToSqlString call captures the Table value set just before it, so
                // every Table assignment must come before the matching string is built.
                ConditionBuilder condition = new ConditionBuilder();
                // Set once for all three DELETE strings, so every detail table is cleared for the
                // same ID.
                condition.PreEntry = strPreEntryID;
                condition.Table = "Form_List";
                // The condition text is concatenated into the statement rather than bound as a
                // parameter, so whatever ToSqlString returns becomes part of the SQL text.
                string strDelFormList = "DELETE FROM Form_List " + condition.ToSqlString();

                // Changing Table between calls gives each DELETE its own table filter while it
                // keeps the same pre-entry filter.
                condition.Table = "Container_Number";
                string strDelContainer = "DELETE FROM Container_Number " + condition.ToSqlString();

                condition.Table = "Cert_List";
                // Cert_List is the last of the three detail tables to be cleared. Form_Head is not
                // cleared, because its row is updated in place later and must still exist for
                // Rows[0] and for the UPDATE.
                string strDelCertList = "DELETE FROM Cert_List  " + condition.ToSqlString();

                // A single parameterless command runs all three deletes by swapping CommandText.
                // The pre-entry filter is already inside each string.
                OleDbCommand cmDelete = new OleDbCommand();
                cmDelete.Connection = objConnection;
                // Binding to the transaction lets these DELETEs be rolled back together with the
                // adapter writes if any later table fails.
                cmDelete.Transaction = otTransaction;

                // Old detail rows are removed first and the XML rows are inserted afterwards. Each
                // detail table then holds exactly the rows in the XML for this ID, not the old
                // rows plus the new ones.
                cmDelete.CommandText = strDelFormList;
                // The affected-row count is ignored, so an ID with no rows in a table is not an
                // error. The next DELETE simply runs.
                cmDelete.ExecuteNonQuery();
                // These deletes run before the inner try. An exception from any of them goes
                // straight to the outer catch, and no commit has happened at that point.
                cmDelete.CommandText = strDelContainer;
                cmDelete.ExecuteNonQuery();
                cmDelete.CommandText = strDelCertList;
                cmDelete.ExecuteNonQuery();

                // The current head row is read so it can be updated with optimistic concurrency.
                // Its loaded values become the row's Original version, which the UPDATE's WHERE
                // clause compares with the database. If no row comes back, Rows[0] below throws
                // and the outer catch wraps the error.
                CustomData objHeadData = GetCustomDataHeadByPrentryID(objDataObjects.GetPreEntryID(), "");
                // Copies the loaded head table into the working data set. If the merged row
                // arrives Unchanged, overwriting its values below turns it Modified while keeping
                // the loaded values as its Original version. That is the state and version pair
                // the adapter's UpdateCommand needs.
                objCustomData.Merge(objHeadData.Form_Head);

                // The header is an object array. Only its first element is used, and it holds the
                // whole head record as one pipe-separated string.
                object[] colTmp = objDataObjects.GetCustomHeader();
                // With no header the method returns false from inside the try. The detail DELETEs
                // have already run and Commit has not been reached, and the finally block closes
                // the connection.
                if (colTmp == null)
                {
                    return false;
                }
                // The cast requires the first element to be a string. Any other type raises
                // InvalidCastException, which the outer catch wraps.
                string strCustTmp = (string)colTmp[0];
                // Fields are split on '|' and used by position. An empty field between two pipes
                // becomes an empty string, not null. For example, "a|b||d" yields four values:
                // "a", "b", "" and "d". The string[] result is held through array covariance as
                // object[].
                object[] colStrValuesTmp = strCustTmp.Split('|');
                // Overwrites the head row's current values in table column order, so the header
                // string's field order must match the Form_Head columns exactly. An array with
                // more values than columns throws. The Original version still holds the loaded
                // values, and those feed the WHERE parameters.
                objCustomData.Form_Head.Rows[0].ItemArray = colStrValuesTmp;
                // Each list is optional. A null list skips its loop and leaves that table empty in
                // memory, so after the earlier DELETE the database keeps no rows of that kind for
                // the ID.
                colTmp = objDataObjects.GetCustomList();

                if (colTmp != null)
                {
                    // Each string in the list becomes one row, added in XML order.
                    for (int i = 0; i < colTmp.Length; i++)
                    {
                        string strValue = (string)colTmp[i];
                        // Uses the same pipe format as the header. Each row string must list
                        // Form_List fields in the table's column order.
                        colStrValuesTmp = strValue.Split('|');
                        // Rows.Add with an object array fills columns by position and throws if
                        // there are more values than columns. The new row is Added, so it is later
                        // written by the Form_List INSERT.
                        objCustomData.Form_List.Rows.Add(colStrValuesTmp);
                    }
                }
                // Cert_List rows are built the same way. The order of the three loops does not
                // affect what is stored, because each table is written by its own Update call
                // below.
                colTmp = objDataObjects.GetCertList();

                if (colTmp != null)
                {
                    for (int i = 0; i < colTmp.Length; i++)
                    {
                        // A non-string element here fails the cast and ends the whole method
                        // through the outer catch.
                        string strValue = (string)colTmp[i];
                        colStrValuesTmp = strValue.Split('|');
                        // Each Cert_List row keeps its own pre_entry_id field from the string.
                        // Nothing here forces it to equal the ID used by the DELETE, so a row is
                        // inserted under whatever ID its string holds.
                        objCustomData.Cert_List.Rows.Add(colStrValuesTmp);
                    }
                }
                // Container strings fill the Container_number table of the data set. The adapter
                // mapping for that table must use the same name.
                colTmp = objDataObjects.GetContainerNumber();

                if (colTmp != null)
                {
                    for (int i = 0; i < colTmp.Length; i++)
                    {
                        string strValue = (string)colTmp[i];
                        colStrValuesTmp = strValue.Split('|');
                        // As with the other detail tables, these rows exist only in memory until
                        // their Update call. Nothing reaches the database between the DELETEs and
                        // the first adapter write.
                        objCustomData.Container_number.Rows.Add(colStrValuesTmp);
                    }
                }

                // The returned object replaces the working one, so every Update below writes what
                // EncryptData returns rather than the raw split strings. The adapter decides what
                // to run from row states, so the returned tables must still carry the Modified
                // head row and the Added detail rows for anything to be written.
                objCustomData = DataEncryptor.EncryptData(objCustomData);
                // The inner try covers all adapter writes and the commit. Any failure here rolls
                // back the whole transaction, including a concurrency mismatch or an insert the
                // database rejects, and that also undoes the earlier DELETEs.
                try
                {
                    // Form_Head gets only an UpdateCommand, because the head row already exists
                    // and is neither inserted nor deleted here. An Added or Deleted head row would
                    // make Update throw for lack of a matching command.
                    OleDbCommand cmUpdate = new OleDbCommand();
                    cmUpdate.Connection = objConnection;
                    // Keeps the head update in the same unit of work as the DELETEs.
                    cmUpdate.Transaction = otTransaction;
                    // OleDb binds '?' markers by position, not by name, so parameters must be
                    // added in exactly the order their markers appear: first the 54 SET values,
                    // then the WHERE values. The WHERE clause lists every column, so the update
                    // matches only if the stored row still equals the values loaded earlier.
                    cmUpdate.CommandText = "UPDATE Form_Head SET ie_flag = ?, pre_entry_id = ?, customs_id = ?, manual_no = ?, contr_no = ?, i_e_date = ?, d_date = ?, trade_co = ?, trade_name = ?, owner_code = ?, owner_name = ?, agent_code = ?, agent_name = ?, traf_mode = ?, traf_name = ?, voyage_no = ?, bill_no = ?, trade_mode = ?, cut_mode = ?, in_ratio = ?, pay_way = ?, lisence_no = ?, trade_country = ?, distinate_port = ?, district_code = ?, appr_no = ?, trans_mode = ?, fee_mark = ?, fee_rate = ?, fee_curr = ?, insur_mark = ?, insur_rate = ?, insur_curr = ?, other_mark = ?, other_rate = ?, other_curr = ?, pack_no = ?, wrap_type = ?, gross_wt = ?, net_wt = ?, ex_source = ?, type_er = ?, entry_group = ?, is_status = ?, username = ?, create_date = ?, del_flag = ?, RaDeclNo = ?, RaManualNo = ?, StoreNo = ?, PrdtID = ?, i_e_port = ?, print_date = ?, note_s = ? WHERE (pre_entry_id = ?) AND (PrdtID = ? OR ? IS NULL AND PrdtID IS NULL) AND (RaDeclNo = ? OR ? IS NULL AND RaDeclNo IS NULL) AND (RaManualNo = ? OR ? IS NULL AND RaManualNo IS NULL) AND (StoreNo = ? OR ? IS NULL AND StoreNo IS NULL) AND (agent_code = ?) AND (agent_name = ?) AND (appr_no = ? OR ? IS NULL AND appr_no IS NULL) AND (bill_no = ?) AND (contr_no = ? OR ? IS NULL AND contr_no IS NULL) AND (create_date = ?) AND (customs_id = ?) AND (cut_mode = ?) AND (d_date = ? OR ? IS NULL AND d_date IS NULL) AND (del_flag = ?) AND (distinate_port = ?) AND (district_code = ?) AND (entry_group = ?) AND (ex_source = ?) AND (fee_curr = ? OR ? IS NULL AND fee_curr IS NULL) AND (fee_mark = ? OR ? IS NULL AND fee_mark IS NULL) AND (fee_rate = ? OR ? IS NULL AND fee_rate IS NULL) AND (gross_wt = ?) AND (i_e_date = ? OR ? IS NULL AND i_e_date IS NULL) AND (i_e_port = ? OR ? IS NULL AND i_e_port IS NULL) AND (ie_flag = ?) AND (in_ratio = ? OR ? IS NULL AND in_ratio IS NULL) AND (insur_curr = ? OR ? IS NULL AND insur_curr IS NULL) AND (insur_mark = ? OR ? IS NULL AND insur_mark IS NULL) AND (insur_rate = ? OR ? IS NULL AND insur_rate IS NULL) AND (is_status = ?) AND (lisence_no = ? OR ? IS NULL AND lisence_no IS NULL) AND (manual_no = ? OR ? IS NULL AND manual_no IS NULL) AND (net_wt = ?) AND (note_s = ? OR ? IS NULL AND note_s IS NULL) AND (other_curr = ? OR ? IS NULL AND other_curr IS NULL) AND (other_mark = ? OR ? IS NULL AND other_mark IS NULL) AND (other_rate = ? OR ? IS NULL AND other_rate IS NULL) AND (owner_code = ?) AND (owner_name = ?) AND (pack_no = ? OR ? IS NULL AND pack_no IS NULL) AND (pay_way = ? OR ? IS NULL AND pay_way IS NULL) AND (print_date = ? OR ? IS NULL AND print_date IS NULL) AND (trade_co = ?) AND (trade_country = ?) AND (trade_mode = ?) AND (trade_name = ?) AND (traf_mode = ?) AND (traf_name = ?) AND (trans_mode = ?) AND (type_er = ?) AND (username = ?) AND (voyage_no = ? OR ? IS NULL AND voyage_no IS NULL) AND (wrap_type = ? OR ? IS NULL AND wrap_type IS NULL)";
                    // This constructor reads the row's Current version, which holds the values
                    // just split from the header string.
                    cmUpdate.Parameters.Add(new OleDbParameter("ie_flag", OleDbType.VarChar, 1, "ie_flag"));
                    // pre_entry_id is in the SET list too. A header whose pre_entry_id field
                    // differs from the stored one rewrites the key, and the WHERE clause still
                    // finds the row through the Original value.
                    cmUpdate.Parameters.Add(new OleDbParameter("pre_entry_id", OleDbType.VarChar, 50, "pre_entry_id"));
                    cmUpdate.Parameters.Add(new OleDbParameter("customs_id", OleDbType.VarChar, 50, "customs_id"));
                    cmUpdate.Parameters.Add(new OleDbParameter("manual_no", OleDbType.VarChar, 70, "manual_no"));
                    cmUpdate.Parameters.Add(new OleDbParameter("contr_no", OleDbType.VarChar, 70, "contr_no"));
                    cmUpdate.Parameters.Add(new OleDbParameter("i_e_date", OleDbType.VarChar, 10, "i_e_date"));
                    cmUpdate.Parameters.Add(new OleDbParameter("d_date", OleDbType.VarChar, 10, "d_date"));
                    cmUpdate.Parameters.Add(new OleDbParameter("trade_co", OleDbType.VarChar, 30, "trade_co"));
                    cmUpdate.Parameters.Add(new OleDbParameter("trade_name", OleDbType.VarChar, 350, "trade_name"));
                    cmUpdate.Parameters.Add(new OleDbParameter("owner_code", OleDbType.VarChar, 30, "owner_code"));
                    cmUpdate.Parameters.Add(new OleDbParameter("owner_name", OleDbType.VarChar, 350, "owner_name"));
                    cmUpdate.Parameters.Add(new OleDbParameter("agent_code", OleDbType.VarChar, 50, "agent_code"));
                    cmUpdate.Parameters.Add(new OleDbParameter("agent_name", OleDbType.VarChar, 350, "agent_name"));
                    cmUpdate.Parameters.Add(new OleDbParameter("traf_mode", OleDbType.VarChar, 50, "traf_mode"));
                    cmUpdate.Parameters.Add(new OleDbParameter("traf_name", OleDbType.VarChar, 350, "traf_name"));
                    cmUpdate.Parameters.Add(new OleDbParameter("voyage_no", OleDbType.VarChar, 32, "voyage_no"));
                    cmUpdate.Parameters.Add(new OleDbParameter("bill_no", OleDbType.VarChar, 32, "bill_no"));
                    cmUpdate.Parameters.Add(new OleDbParameter("trade_mode", OleDbType.VarChar, 4, "trade_mode"));
                    cmUpdate.Parameters.Add(new OleDbParameter("cut_mode", OleDbType.VarChar, 3, "cut_mode"));
                    cmUpdate.Parameters.Add(new OleDbParameter("in_ratio", OleDbType.VarChar, 20, "in_ratio"));
                    cmUpdate.Parameters.Add(new OleDbParameter("pay_way", OleDbType.VarChar, 1, "pay_way"));
                    cmUpdate.Parameters.Add(new OleDbParameter("lisence_no", OleDbType.VarChar, 20, "lisence_no"));
                    cmUpdate.Parameters.Add(new OleDbParameter("trade_country", OleDbType.VarChar, 3, "trade_country"));
                    cmUpdate.Parameters.Add(new OleDbParameter("distinate_port", OleDbType.VarChar, 4, "distinate_port"));
                    cmUpdate.Parameters.Add(new OleDbParameter("district_code", OleDbType.VarChar, 5, "district_code"));
                    cmUpdate.Parameters.Add(new OleDbParameter("appr_no", OleDbType.VarChar, 32, "appr_no"));
                    cmUpdate.Parameters.Add(new OleDbParameter("trans_mode", OleDbType.VarChar, 1, "trans_mode"));
                    cmUpdate.Parameters.Add(new OleDbParameter("fee_mark", OleDbType.VarChar, 1, "fee_mark"));
                    cmUpdate.Parameters.Add(new OleDbParameter("fee_rate", OleDbType.VarChar, 20, "fee_rate"));
                    cmUpdate.Parameters.Add(new OleDbParameter("fee_curr", OleDbType.VarChar, 3, "fee_curr"));
                    cmUpdate.Parameters.Add(new OleDbParameter("insur_mark", OleDbType.VarChar, 1, "insur_mark"));
                    cmUpdate.Parameters.Add(new OleDbParameter("insur_rate", OleDbType.VarChar, 20, "insur_rate"));
                    cmUpdate.Parameters.Add(new OleDbParameter("insur_curr", OleDbType.VarChar, 3, "insur_curr"));
                    cmUpdate.Parameters.Add(new OleDbParameter("other_mark", OleDbType.VarChar, 1, "other_mark"));
                    cmUpdate.Parameters.Add(new OleDbParameter("other_rate", OleDbType.VarChar, 20, "other_rate"));
                    cmUpdate.Parameters.Add(new OleDbParameter("other_curr", OleDbType.VarChar, 3, "other_curr"));
                    cmUpdate.Parameters.Add(new OleDbParameter("pack_no", OleDbType.VarChar, 20, "pack_no"));
                    cmUpdate.Parameters.Add(new OleDbParameter("wrap_type", OleDbType.VarChar, 32, "wrap_type"));
                    cmUpdate.Parameters.Add(new OleDbParameter("gross_wt", OleDbType.VarChar, 20, "gross_wt"));
                    cmUpdate.Parameters.Add(new OleDbParameter("net_wt", OleDbType.VarChar, 20, "net_wt"));
                    cmUpdate.Parameters.Add(new OleDbParameter("ex_source", OleDbType.VarChar, 20, "ex_source"));
                    cmUpdate.Parameters.Add(new OleDbParameter("type_er", OleDbType.VarChar, 4, "type_er"));
                    cmUpdate.Parameters.Add(new OleDbParameter("entry_group", OleDbType.VarChar, 4, "entry_group"));
                    cmUpdate.Parameters.Add(new OleDbParameter("is_status", OleDbType.VarChar, 30, "is_status"));
                    cmUpdate.Parameters.Add(new OleDbParameter("username", OleDbType.VarChar, 18, "username"));
                    cmUpdate.Parameters.Add(new OleDbParameter("create_date", OleDbType.VarChar, 19, "create_date"));
                    cmUpdate.Parameters.Add(new OleDbParameter("del_flag", OleDbType.VarChar, 1, "del_flag"));
                    // The SET parameters follow the SET column order exactly. Moving one line here
                    // without moving its column in the SQL text would write values into the wrong
                    // columns.
                    cmUpdate.Parameters.Add(new OleDbParameter("RaDeclNo", OleDbType.VarChar, 18, "RaDeclNo"));
                    cmUpdate.Parameters.Add(new OleDbParameter("RaManualNo", OleDbType.VarChar, 12, "RaManualNo"));
                    cmUpdate.Parameters.Add(new OleDbParameter("StoreNo", OleDbType.VarChar, 32, "StoreNo"));
                    cmUpdate.Parameters.Add(new OleDbParameter("PrdtID", OleDbType.VarChar, 8, "PrdtID"));
                    cmUpdate.Parameters.Add(new OleDbParameter("i_e_port", OleDbType.VarChar, 4, "i_e_port"));
                    cmUpdate.Parameters.Add(new OleDbParameter("print_date", OleDbType.VarChar, 10, "print_date"));
                    cmUpdate.Parameters.Add(new OleDbParameter("note_s", OleDbType.VarChar, 350, "note_s"));
                    // From here on, every parameter reads DataRowVersion.Original, the values the
                    // head row had when it was loaded, and feeds the WHERE clause. There are 81 of
                    // them, so the command carries 135 parameters in total.
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_pre_entry_id", OleDbType.VarChar, 50, ParameterDirection.Input, false, 0, 0, "pre_entry_id", DataRowVersion.Original, null));
                    // Nullable columns use the pattern (col = ? OR ? IS NULL AND col IS NULL),
                    // which has two markers, so two parameters bind the same original value. If
                    // the original PrdtID is null, PrdtID = NULL is unknown, but NULL IS NULL AND
                    // PrdtID IS NULL matches a stored null. If it is "X", only PrdtID = "X" can
                    // match.
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_PrdtID", OleDbType.VarChar, 8, ParameterDirection.Input, false, 0, 0, "PrdtID", DataRowVersion.Original, null));
                    // The "1" suffix only keeps the parameter name unique. Binding is positional,
                    // so this parameter is simply the second PrdtID marker.
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_PrdtID1", OleDbType.VarChar, 8, ParameterDirection.Input, false, 0, 0, "PrdtID", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_RaDeclNo", OleDbType.VarChar, 18, ParameterDirection.Input, false, 0, 0, "RaDeclNo", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_RaDeclNo1", OleDbType.VarChar, 18, ParameterDirection.Input, false, 0, 0, "RaDeclNo", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_RaManualNo", OleDbType.VarChar, 12, ParameterDirection.Input, false, 0, 0, "RaManualNo", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_RaManualNo1", OleDbType.VarChar, 12, ParameterDirection.Input, false, 0, 0, "RaManualNo", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_StoreNo", OleDbType.VarChar, 32, ParameterDirection.Input, false, 0, 0, "StoreNo", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_StoreNo1", OleDbType.VarChar, 32, ParameterDirection.Input, false, 0, 0, "StoreNo", DataRowVersion.Original, null));
                    // Columns compared with a plain '=' have no null branch. If such a column is
                    // null, NULL = NULL is not true, the WHERE clause matches nothing and the head
                    // update fails, so these columns must hold non-null values for the update to
                    // succeed.
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_agent_code", OleDbType.VarChar, 50, ParameterDirection.Input, false, 0, 0, "agent_code", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_agent_name", OleDbType.VarChar, 350, ParameterDirection.Input, false, 0, 0, "agent_name", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_appr_no", OleDbType.VarChar, 32, ParameterDirection.Input, false, 0, 0, "appr_no", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_appr_no1", OleDbType.VarChar, 32, ParameterDirection.Input, false, 0, 0, "appr_no", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_bill_no", OleDbType.VarChar, 32, ParameterDirection.Input, false, 0, 0, "bill_no", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_contr_no", OleDbType.VarChar, 70, ParameterDirection.Input, false, 0, 0, "contr_no", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_contr_no1", OleDbType.VarChar, 70, ParameterDirection.Input, false, 0, 0, "contr_no", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_create_date", OleDbType.VarChar, 19, ParameterDirection.Input, false, 0, 0, "create_date", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_customs_id", OleDbType.VarChar, 50, ParameterDirection.Input, false, 0, 0, "customs_id", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_cut_mode", OleDbType.VarChar, 3, ParameterDirection.Input, false, 0, 0, "cut_mode", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_d_date", OleDbType.VarChar, 10, ParameterDirection.Input, false, 0, 0, "d_date", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_d_date1", OleDbType.VarChar, 10, ParameterDirection.Input, false, 0, 0, "d_date", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_del_flag", OleDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "del_flag", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_distinate_port", OleDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "distinate_port", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_district_code", OleDbType.VarChar, 5, ParameterDirection.Input, false, 0, 0, "district_code", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_entry_group", OleDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "entry_group", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_ex_source", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "ex_source", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_fee_curr", OleDbType.VarChar, 3, ParameterDirection.Input, false, 0, 0, "fee_curr", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_fee_curr1", OleDbType.VarChar, 3, ParameterDirection.Input, false, 0, 0, "fee_curr", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_fee_mark", OleDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "fee_mark", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_fee_mark1", OleDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "fee_mark", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_fee_rate", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "fee_rate", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_fee_rate1", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "fee_rate", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_gross_wt", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "gross_wt", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_i_e_date", OleDbType.VarChar, 10, ParameterDirection.Input, false, 0, 0, "i_e_date", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_i_e_date1", OleDbType.VarChar, 10, ParameterDirection.Input, false, 0, 0, "i_e_date", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_i_e_port", OleDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "i_e_port", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_i_e_port1", OleDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "i_e_port", DataRowVersion.Original, null));
                    // The order follows the WHERE clause's term order, not the SET order. The key
                    // comes first, then the other columns sorted with upper-case names ahead of
                    // lower-case ones. ie_flag comes after i_e_port because '_' sorts before 'e'.
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_ie_flag", OleDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "ie_flag", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_in_ratio", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "in_ratio", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_in_ratio1", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "in_ratio", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_insur_curr", OleDbType.VarChar, 3, ParameterDirection.Input, false, 0, 0, "insur_curr", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_insur_curr1", OleDbType.VarChar, 3, ParameterDirection.Input, false, 0, 0, "insur_curr", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_insur_mark", OleDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "insur_mark", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_insur_mark1", OleDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "insur_mark", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_insur_rate", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "insur_rate", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_insur_rate1", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "insur_rate", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_is_status", OleDbType.VarChar, 30, ParameterDirection.Input, false, 0, 0, "is_status", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_lisence_no", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "lisence_no", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_lisence_no1", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "lisence_no", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_manual_no", OleDbType.VarChar, 70, ParameterDirection.Input, false, 0, 0, "manual_no", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_manual_no1", OleDbType.VarChar, 70, ParameterDirection.Input, false, 0, 0, "manual_no", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_net_wt", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "net_wt", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_note_s", OleDbType.VarChar, 350, ParameterDirection.Input, false, 0, 0, "note_s", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_note_s1", OleDbType.VarChar, 350, ParameterDirection.Input, false, 0, 0, "note_s", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_other_curr", OleDbType.VarChar, 3, ParameterDirection.Input, false, 0, 0, "other_curr", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_other_curr1", OleDbType.VarChar, 3, ParameterDirection.Input, false, 0, 0, "other_curr", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_other_mark", OleDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "other_mark", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_other_mark1", OleDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "other_mark", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_other_rate", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "other_rate", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_other_rate1", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "other_rate", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_owner_code", OleDbType.VarChar, 30, ParameterDirection.Input, false, 0, 0, "owner_code", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_owner_name", OleDbType.VarChar, 350, ParameterDirection.Input, false, 0, 0, "owner_name", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_pack_no", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "pack_no", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_pack_no1", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "pack_no", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_pay_way", OleDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "pay_way", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_pay_way1", OleDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "pay_way", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_print_date", OleDbType.VarChar, 10, ParameterDirection.Input, false, 0, 0, "print_date", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_print_date1", OleDbType.VarChar, 10, ParameterDirection.Input, false, 0, 0, "print_date", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_trade_co", OleDbType.VarChar, 30, ParameterDirection.Input, false, 0, 0, "trade_co", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_trade_country", OleDbType.VarChar, 3, ParameterDirection.Input, false, 0, 0, "trade_country", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_trade_mode", OleDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "trade_mode", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_trade_name", OleDbType.VarChar, 350, ParameterDirection.Input, false, 0, 0, "trade_name", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_traf_mode", OleDbType.VarChar, 50, ParameterDirection.Input, false, 0, 0, "traf_mode", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_traf_name", OleDbType.VarChar, 350, ParameterDirection.Input, false, 0, 0, "traf_name", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_trans_mode", OleDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "trans_mode", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_type_er", OleDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "type_er", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_username", OleDbType.VarChar, 18, ParameterDirection.Input, false, 0, 0, "username", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_voyage_no", OleDbType.VarChar, 32, ParameterDirection.Input, false, 0, 0, "voyage_no", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_voyage_no1", OleDbType.VarChar, 32, ParameterDirection.Input, false, 0, 0, "voyage_no", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_wrap_type", OleDbType.VarChar, 32, ParameterDirection.Input, false, 0, 0, "wrap_type", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_wrap_type1", OleDbType.VarChar, 32, ParameterDirection.Input, false, 0, 0, "wrap_type", DataRowVersion.Original, null));
                    // The same clear-then-add step is repeated for each table, so only the mapping
                    // for the table about to be written is in force.
                    odAdapter.TableMappings.Clear();
                    // Update(DataTable) looks up this mapping by the data-set table name Form_Head
                    // and uses its column mappings to resolve each parameter's SourceColumn. All
                    // names map to themselves, so renaming a column means changing it here, in the
                    // parameters and in the SQL text alike.
                    odAdapter.TableMappings.AddRange(new DataTableMapping[] {
                                                                                new DataTableMapping("Table", "Form_Head", new DataColumnMapping[] {
                                                                                                                                                               new DataColumnMapping("ie_flag", "ie_flag"),
                                                                                                                                                               new DataColumnMapping("pre_entry_id", "pre_entry_id"),
                                                                                                                                                               new DataColumnMapping("customs_id", "customs_id"),
                                                                                                                                                               new DataColumnMapping("manual_no", "manual_no"),
                                                                                                                                                               new DataColumnMapping("contr_no", "contr_no"),
                                                                                                                                                               new DataColumnMapping("i_e_date", "i_e_date"),
                                                                                                                                                               new DataColumnMapping("d_date", "d_date"),
                                                                                                                                                               new DataColumnMapping("trade_co", "trade_co"),
                                                                                                                                                               new DataColumnMapping("trade_name", "trade_name"),
                                                                                                                                                               new DataColumnMapping("owner_code", "owner_code"),
                                                                                                                                                               new DataColumnMapping("owner_name", "owner_name"),
                                                                                                                                                               new DataColumnMapping("agent_code", "agent_code"),
                                                                                                                                                               new DataColumnMapping("agent_name", "agent_name"),
                                                                                                                                                               new DataColumnMapping("traf_mode", "traf_mode"),
                                                                                                                                                               new DataColumnMapping("traf_name", "traf_name"),
                                                                                                                                                               new DataColumnMapping("voyage_no", "voyage_no"),
                                                                                                                                                               new DataColumnMapping("bill_no", "bill_no"),
                                                                                                                                                               new DataColumnMapping("trade_mode", "trade_mode"),
                                                                                                                                                               new DataColumnMapping("cut_mode", "cut_mode"),
                                                                                                                                                               new DataColumnMapping("in_ratio", "in_ratio"),
                                                                                                                                                               new DataColumnMapping("pay_way", "pay_way"),
                                                                                                                                                               new DataColumnMapping("lisence_no", "lisence_no"),
                                                                                                                                                               new DataColumnMapping("trade_country", "trade_country"),
                                                                                                                                                               new DataColumnMapping("distinate_port", "distinate_port"),
                                                                                                                                                               new DataColumnMapping("district_code", "district_code"),
                                                                                                                                                               new DataColumnMapping("appr_no", "appr_no"),
                                                                                                                                                               new DataColumnMapping("trans_mode", "trans_mode"),
                                                                                                                                                               new DataColumnMapping("fee_mark", "fee_mark"),
                                                                                                                                                               new DataColumnMapping("fee_rate", "fee_rate"),
                                                                                                                                                               new DataColumnMapping("fee_curr", "fee_curr"),
                                                                                                                                                               new DataColumnMapping("insur_mark", "insur_mark"),
                                                                                                                                                               new DataColumnMapping("insur_rate", "insur_rate"),
                                                                                                                                                               new DataColumnMapping("insur_curr", "insur_curr"),
                                                                                                                                                               new DataColumnMapping("other_mark", "other_mark"),
                                                                                                                                                               new DataColumnMapping("other_rate", "other_rate"),
                                                                                                                                                               new DataColumnMapping("other_curr", "other_curr"),
                                                                                                                                                               new DataColumnMapping("pack_no", "pack_no"),
                                                                                                                                                               new DataColumnMapping("wrap_type", "wrap_type"),
                                                                                                                                                               new DataColumnMapping("gross_wt", "gross_wt"),
                                                                                                                                                               new DataColumnMapping("net_wt", "net_wt"),
                                                                                                                                                               new DataColumnMapping("ex_source", "ex_source"),
                                                                                                                                                               new DataColumnMapping("type_er", "type_er"),
                                                                                                                                                               new DataColumnMapping("entry_group", "entry_group"),
                                                                                                                                                               new DataColumnMapping("is_status", "is_status"),
                                                                                                                                                               new DataColumnMapping("username", "username"),
                                                                                                                                                               new DataColumnMapping("create_date", "create_date"),
                                                                                                                                                               new DataColumnMapping("del_flag", "del_flag"),
                                                                                                                                                               new DataColumnMapping("RaDeclNo", "RaDeclNo"),
                                                                                                                                                               new DataColumnMapping("RaManualNo", "RaManualNo"),
                                                                                                                                                               new DataColumnMapping("StoreNo", "StoreNo"),
                                                                                                                                                               new DataColumnMapping("PrdtID", "PrdtID"),
                                                                                                                                                               new DataColumnMapping("i_e_port", "i_e_port"),
                                                                                                                                                               new DataColumnMapping("print_date", "print_date"),
                                                                                                                                                               new DataColumnMapping("note_s", "note_s")})});
                    // Only the update slot is filled. The insert and delete slots of this fresh
                    // adapter stay empty until the Form_List step.
                    odAdapter.UpdateCommand = cmUpdate;

                    // Writes the head first. Unchanged rows send no command and the Modified row
                    // runs cmUpdate. If its WHERE clause matches no stored row, Update throws
                    // DBConcurrencyException, and the inner catch turns that into a rollback.
                    odAdapter.Update(objCustomData.Form_Head);

                    // A new command object gives Form_List its own parameter list. Reusing the
                    // head command would carry its 135 parameters into the Form_List statement.
                    cmUpdate = new OleDbCommand();
                    cmUpdate.Connection = objConnection;
                    cmUpdate.Transaction = otTransaction;
                    // 24 SET values are followed by the WHERE values in clause order. g_no and
                    // pre_entry_id come first, then the other columns by name, with nullable ones
                    // using the paired-marker pattern. The adapter runs this command only for
                    // Modified rows.
                    cmUpdate.CommandText = "UPDATE Form_List SET pre_entry_id = ?, g_no = ?, code_t = ?, code_s = ?, g_name = ?, g_model = ?, qty_1 = ?, g_unit = ?, decl_price = ?, trade_total = ?, trade_curr = ?, qty_conv = ?, unit_1 = ?, ver_no = ?, prdt_no = ?, use_to = ?, origin_country = ?, contr_item = ?, qty_2 = ?, unit_2 = ?, duty_mode = ?, work_usd = ?, create_date = ?, entry_group = ? WHERE (g_no = ?) AND (pre_entry_id = ?) AND (code_s = ? OR ? IS NULL AND code_s IS NULL) AND (code_t = ?) AND (contr_item = ? OR ? IS NULL AND contr_item IS NULL) AND (create_date = ?) AND (decl_price = ?) AND (duty_mode = ? OR ? IS NULL AND duty_mode IS NULL) AND (entry_group = ? OR ? IS NULL AND entry_group IS NULL) AND (g_model = ? OR ? IS NULL AND g_model IS NULL) AND (g_name = ?) AND (g_unit = ?) AND (origin_country = ?) AND (prdt_no = ? OR ? IS NULL AND prdt_no IS NULL) AND (qty_1 = ?) AND (qty_2 = ? OR ? IS NULL AND qty_2 IS NULL) AND (qty_conv = ?) AND (trade_curr = ?) AND (trade_total = ?) AND (unit_1 = ?) AND (unit_2 = ? OR ? IS NULL AND unit_2 IS NULL) AND (use_to = ? OR ? IS NULL AND use_to IS NULL) AND (ver_no = ? OR ? IS NULL AND ver_no IS NULL) AND (work_usd = ? OR ? IS NULL AND work_usd IS NULL)";
                    cmUpdate.Parameters.Add(new OleDbParameter("pre_entry_id", OleDbType.VarChar, 50, "pre_entry_id"));
                    cmUpdate.Parameters.Add(new OleDbParameter("g_no", OleDbType.VarChar, 4, "g_no"));
                    cmUpdate.Parameters.Add(new OleDbParameter("code_t", OleDbType.VarChar, 30, "code_t"));
                    cmUpdate.Parameters.Add(new OleDbParameter("code_s", OleDbType.VarChar, 30, "code_s"));
                    cmUpdate.Parameters.Add(new OleDbParameter("g_name", OleDbType.VarChar, 350, "g_name"));
                    cmUpdate.Parameters.Add(new OleDbParameter("g_model", OleDbType.VarChar, 350, "g_model"));
                    cmUpdate.Parameters.Add(new OleDbParameter("qty_1", OleDbType.VarChar, 20, "qty_1"));
                    cmUpdate.Parameters.Add(new OleDbParameter("g_unit", OleDbType.VarChar, 3, "g_unit"));
                    cmUpdate.Parameters.Add(new OleDbParameter("decl_price", OleDbType.VarChar, 20, "decl_price"));
                    cmUpdate.Parameters.Add(new OleDbParameter("trade_total", OleDbType.VarChar, 20, "trade_total"));
                    cmUpdate.Parameters.Add(new OleDbParameter("trade_curr", OleDbType.VarChar, 3, "trade_curr"));
                    cmUpdate.Parameters.Add(new OleDbParameter("qty_conv", OleDbType.VarChar, 20, "qty_conv"));
                    cmUpdate.Parameters.Add(new OleDbParameter("unit_1", OleDbType.VarChar, 3, "unit_1"));
                    cmUpdate.Parameters.Add(new OleDbParameter("ver_no", OleDbType.VarChar, 32, "ver_no"));
                    cmUpdate.Parameters.Add(new OleDbParameter("prdt_no", OleDbType.VarChar, 32, "prdt_no"));
                    cmUpdate.Parameters.Add(new OleDbParameter("use_to", OleDbType.VarChar, 2, "use_to"));
                    cmUpdate.Parameters.Add(new OleDbParameter("origin_country", OleDbType.VarChar, 30, "origin_country"));
                    cmUpdate.Parameters.Add(new OleDbParameter("contr_item", OleDbType.VarChar, 9, "contr_item"));
                    cmUpdate.Parameters.Add(new OleDbParameter("qty_2", OleDbType.VarChar, 20, "qty_2"));
                    cmUpdate.Parameters.Add(new OleDbParameter("unit_2", OleDbType.VarChar, 3, "unit_2"));
                    cmUpdate.Parameters.Add(new OleDbParameter("duty_mode", OleDbType.VarChar, 1, "duty_mode"));
                    cmUpdate.Parameters.Add(new OleDbParameter("work_usd", OleDbType.VarChar, 20, "work_usd"));
                    cmUpdate.Parameters.Add(new OleDbParameter("create_date", OleDbType.VarChar, 10, "create_date"));
                    cmUpdate.Parameters.Add(new OleDbParameter("entry_group", OleDbType.VarChar, 4, "entry_group"));
                    // There are 35 Original-version parameters for the WHERE clause, in clause
                    // order, with each nullable column bound twice.
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_g_no", OleDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "g_no", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_pre_entry_id", OleDbType.VarChar, 50, ParameterDirection.Input, false, 0, 0, "pre_entry_id", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_code_s", OleDbType.VarChar, 30, ParameterDirection.Input, false, 0, 0, "code_s", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_code_s1", OleDbType.VarChar, 30, ParameterDirection.Input, false, 0, 0, "code_s", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_code_t", OleDbType.VarChar, 30, ParameterDirection.Input, false, 0, 0, "code_t", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_contr_item", OleDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "contr_item", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_contr_item1", OleDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "contr_item", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_create_date", OleDbType.VarChar, 10, ParameterDirection.Input, false, 0, 0, "create_date", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_decl_price", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "decl_price", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_duty_mode", OleDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "duty_mode", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_duty_mode1", OleDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "duty_mode", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_entry_group", OleDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "entry_group", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_entry_group1", OleDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "entry_group", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_g_model", OleDbType.VarChar, 350, ParameterDirection.Input, false, 0, 0, "g_model", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_g_model1", OleDbType.VarChar, 350, ParameterDirection.Input, false, 0, 0, "g_model", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_g_name", OleDbType.VarChar, 350, ParameterDirection.Input, false, 0, 0, "g_name", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_g_unit", OleDbType.VarChar, 3, ParameterDirection.Input, false, 0, 0, "g_unit", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_origin_country", OleDbType.VarChar, 30, ParameterDirection.Input, false, 0, 0, "origin_country", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_prdt_no", OleDbType.VarChar, 32, ParameterDirection.Input, false, 0, 0, "prdt_no", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_prdt_no1", OleDbType.VarChar, 32, ParameterDirection.Input, false, 0, 0, "prdt_no", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_qty_1", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "qty_1", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_qty_2", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "qty_2", DataRowVersion.Original, null));
                    // Original_qty_21 is the second qty_2 marker, not a separate column. The
                    // suffix only keeps names distinct, since binding is by position.
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_qty_21", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "qty_2", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_qty_conv", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "qty_conv", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_trade_curr", OleDbType.VarChar, 3, ParameterDirection.Input, false, 0, 0, "trade_curr", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_trade_total", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "trade_total", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_unit_1", OleDbType.VarChar, 3, ParameterDirection.Input, false, 0, 0, "unit_1", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_unit_2", OleDbType.VarChar, 3, ParameterDirection.Input, false, 0, 0, "unit_2", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_unit_21", OleDbType.VarChar, 3, ParameterDirection.Input, false, 0, 0, "unit_2", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_use_to", OleDbType.VarChar, 2, ParameterDirection.Input, false, 0, 0, "use_to", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_use_to1", OleDbType.VarChar, 2, ParameterDirection.Input, false, 0, 0, "use_to", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_ver_no", OleDbType.VarChar, 32, ParameterDirection.Input, false, 0, 0, "ver_no", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_ver_no1", OleDbType.VarChar, 32, ParameterDirection.Input, false, 0, 0, "ver_no", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_work_usd", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "work_usd", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_work_usd1", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "work_usd", DataRowVersion.Original, null));

                    // Rows in the Added state, which includes every row the Form_List loop
                    // created, are written through this INSERT. Its column list fixes the order of
                    // the 24 Current-version parameters below.
                    OleDbCommand cmInsert = new OleDbCommand();
                    cmInsert.CommandText = "INSERT INTO Form_List(pre_entry_id, g_no, code_t, code_s, g_name, g_model, qty_1, g_unit, decl_price, trade_total, trade_curr, qty_conv, unit_1, ver_no, prdt_no, use_to, origin_country, contr_item, qty_2, unit_2, duty_mode, work_usd, create_date, entry_group) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                    cmInsert.Connection = objConnection;
                    cmInsert.Transaction = otTransaction;
                    // pre_entry_id comes from the row itself, from whatever its XML string put in
                    // that column, not from strPreEntryID.
                    cmInsert.Parameters.Add(new OleDbParameter("pre_entry_id", OleDbType.VarChar, 50, "pre_entry_id"));
                    cmInsert.Parameters.Add(new OleDbParameter("g_no", OleDbType.VarChar, 4, "g_no"));
                    cmInsert.Parameters.Add(new OleDbParameter("code_t", OleDbType.VarChar, 30, "code_t"));
                    cmInsert.Parameters.Add(new OleDbParameter("code_s", OleDbType.VarChar, 30, "code_s"));
                    cmInsert.Parameters.Add(new OleDbParameter("g_name", OleDbType.VarChar, 350, "g_name"));
                    cmInsert.Parameters.Add(new OleDbParameter("g_model", OleDbType.VarChar, 350, "g_model"));
                    cmInsert.Parameters.Add(new OleDbParameter("qty_1", OleDbType.VarChar, 20, "qty_1"));
                    cmInsert.Parameters.Add(new OleDbParameter("g_unit", OleDbType.VarChar, 3, "g_unit"));
                    cmInsert.Parameters.Add(new OleDbParameter("decl_price", OleDbType.VarChar, 20, "decl_price"));
                    cmInsert.Parameters.Add(new OleDbParameter("trade_total", OleDbType.VarChar, 20, "trade_total"));
                    cmInsert.Parameters.Add(new OleDbParameter("trade_curr", OleDbType.VarChar, 3, "trade_curr"));
                    cmInsert.Parameters.Add(new OleDbParameter("qty_conv", OleDbType.VarChar, 20, "qty_conv"));
                    cmInsert.Parameters.Add(new OleDbParameter("unit_1", OleDbType.VarChar, 3, "unit_1"));
                    cmInsert.Parameters.Add(new OleDbParameter("ver_no", OleDbType.VarChar, 32, "ver_no"));
                    cmInsert.Parameters.Add(new OleDbParameter("prdt_no", OleDbType.VarChar, 32, "prdt_no"));
                    cmInsert.Parameters.Add(new OleDbParameter("use_to", OleDbType.VarChar, 2, "use_to"));
                    cmInsert.Parameters.Add(new OleDbParameter("origin_country", OleDbType.VarChar, 30, "origin_country"));
                    cmInsert.Parameters.Add(new OleDbParameter("contr_item", OleDbType.VarChar, 9, "contr_item"));
                    cmInsert.Parameters.Add(new OleDbParameter("qty_2", OleDbType.VarChar, 20, "qty_2"));
                    cmInsert.Parameters.Add(new OleDbParameter("unit_2", OleDbType.VarChar, 3, "unit_2"));
                    cmInsert.Parameters.Add(new OleDbParameter("duty_mode", OleDbType.VarChar, 1, "duty_mode"));
                    cmInsert.Parameters.Add(new OleDbParameter("work_usd", OleDbType.VarChar, 20, "work_usd"));
                    cmInsert.Parameters.Add(new OleDbParameter("create_date", OleDbType.VarChar, 10, "create_date"));
                    cmInsert.Parameters.Add(new OleDbParameter("entry_group", OleDbType.VarChar, 4, "entry_group"));
                    // The adapter uses this table-specific DELETE for rows in the Deleted state.
                    // Its WHERE clause matches the UPDATE's, so it removes a stored row only if
                    // that row still equals the loaded values.
                    OleDbCommand cmTmpDelete = new OleDbCommand();
                    cmTmpDelete.Connection = objConnection;
                    cmTmpDelete.Transaction = otTransaction;
                    cmTmpDelete.CommandText = "DELETE FROM Form_List WHERE (g_no = ?) AND (pre_entry_id = ?) AND (code_s = ? OR ? IS NULL AND code_s IS NULL) AND (code_t = ?) AND (contr_item = ? OR ? IS NULL AND contr_item IS NULL) AND (create_date = ?) AND (decl_price = ?) AND (duty_mode = ? OR ? IS NULL AND duty_mode IS NULL) AND (entry_group = ? OR ? IS NULL AND entry_group IS NULL) AND (g_model = ? OR ? IS NULL AND g_model IS NULL) AND (g_name = ?) AND (g_unit = ?) AND (origin_country = ?) AND (prdt_no = ? OR ? IS NULL AND prdt_no IS NULL) AND (qty_1 = ?) AND (qty_2 = ? OR ? IS NULL AND qty_2 IS NULL) AND (qty_conv = ?) AND (trade_curr = ?) AND (trade_total = ?) AND (unit_1 = ?) AND (unit_2 = ? OR ? IS NULL AND unit_2 IS NULL) AND (use_to = ? OR ? IS NULL AND use_to IS NULL) AND (ver_no = ? OR ? IS NULL AND ver_no IS NULL) AND (work_usd = ? OR ? IS NULL AND work_usd IS NULL)";
                    // The same 35 Original parameters appear in the same order as the UPDATE's
                    // WHERE part, because the two WHERE clauses are identical.
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_g_no", OleDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "g_no", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_pre_entry_id", OleDbType.VarChar, 50, ParameterDirection.Input, false, 0, 0, "pre_entry_id", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_code_s", OleDbType.VarChar, 30, ParameterDirection.Input, false, 0, 0, "code_s", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_code_s1", OleDbType.VarChar, 30, ParameterDirection.Input, false, 0, 0, "code_s", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_code_t", OleDbType.VarChar, 30, ParameterDirection.Input, false, 0, 0, "code_t", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_contr_item", OleDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "contr_item", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_contr_item1", OleDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "contr_item", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_create_date", OleDbType.VarChar, 10, ParameterDirection.Input, false, 0, 0, "create_date", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_decl_price", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "decl_price", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_duty_mode", OleDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "duty_mode", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_duty_mode1", OleDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "duty_mode", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_entry_group", OleDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "entry_group", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_entry_group1", OleDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "entry_group", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_g_model", OleDbType.VarChar, 350, ParameterDirection.Input, false, 0, 0, "g_model", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_g_model1", OleDbType.VarChar, 350, ParameterDirection.Input, false, 0, 0, "g_model", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_g_name", OleDbType.VarChar, 350, ParameterDirection.Input, false, 0, 0, "g_name", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_g_unit", OleDbType.VarChar, 3, ParameterDirection.Input, false, 0, 0, "g_unit", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_origin_country", OleDbType.VarChar, 30, ParameterDirection.Input, false, 0, 0, "origin_country", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_prdt_no", OleDbType.VarChar, 32, ParameterDirection.Input, false, 0, 0, "prdt_no", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_prdt_no1", OleDbType.VarChar, 32, ParameterDirection.Input, false, 0, 0, "prdt_no", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_qty_1", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "qty_1", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_qty_2", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "qty_2", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_qty_21", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "qty_2", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_qty_conv", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "qty_conv", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_trade_curr", OleDbType.VarChar, 3, ParameterDirection.Input, false, 0, 0, "trade_curr", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_trade_total", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "trade_total", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_unit_1", OleDbType.VarChar, 3, ParameterDirection.Input, false, 0, 0, "unit_1", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_unit_2", OleDbType.VarChar, 3, ParameterDirection.Input, false, 0, 0, "unit_2", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_unit_21", OleDbType.VarChar, 3, ParameterDirection.Input, false, 0, 0, "unit_2", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_use_to", OleDbType.VarChar, 2, ParameterDirection.Input, false, 0, 0, "use_to", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_use_to1", OleDbType.VarChar, 2, ParameterDirection.Input, false, 0, 0, "use_to", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_ver_no", OleDbType.VarChar, 32, ParameterDirection.Input, false, 0, 0, "ver_no", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_ver_no1", OleDbType.VarChar, 32, ParameterDirection.Input, false, 0, 0, "ver_no", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_work_usd", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "work_usd", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_work_usd1", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "work_usd", DataRowVersion.Original, null));

                    // Removes the Form_Head mapping so that only the Form_List mapping applies to
                    // the next Update.
                    odAdapter.TableMappings.Clear();
                    // The data-set name Form_List must equal the TableName of the table passed to
                    // Update below, or the mapping is not found.
                    odAdapter.TableMappings.AddRange(new DataTableMapping[] {
                                                                                new DataTableMapping("Table", "Form_List", new DataColumnMapping[] {
                                                                                                                                                               new DataColumnMapping("pre_entry_id", "pre_entry_id"),
                                                                                                                                                               new DataColumnMapping("g_no", "g_no"),
                                                                                                                                                               new DataColumnMapping("code_t", "code_t"),
                                                                                                                                                               new DataColumnMapping("code_s", "code_s"),
                                                                                                                                                               new DataColumnMapping("g_name", "g_name"),
                                                                                                                                                               new DataColumnMapping("g_model", "g_model"),
                                                                                                                                                               new DataColumnMapping("qty_1", "qty_1"),
                                                                                                                                                               new DataColumnMapping("g_unit", "g_unit"),
                                                                                                                                                               new DataColumnMapping("decl_price", "decl_price"),
                                                                                                                                                               new DataColumnMapping("trade_total", "trade_total"),
                                                                                                                                                               new DataColumnMapping("trade_curr", "trade_curr"),
                                                                                                                                                               new DataColumnMapping("qty_conv", "qty_conv"),
                                                                                                                                                               new DataColumnMapping("unit_1", "unit_1"),
                                                                                                                                                               new DataColumnMapping("ver_no", "ver_no"),
                                                                                                                                                               new DataColumnMapping("prdt_no", "prdt_no"),
                                                                                                                                                               new DataColumnMapping("use_to", "use_to"),
                                                                                                                                                               new DataColumnMapping("origin_country", "origin_country"),
                                                                                                                                                               new DataColumnMapping("contr_item", "contr_item"),
                                                                                                                                                               new DataColumnMapping("qty_2", "qty_2"),
                                                                                                                                                               new DataColumnMapping("unit_2", "unit_2"),
                                                                                                                                                               new DataColumnMapping("duty_mode", "duty_mode"),
                                                                                                                                                               new DataColumnMapping("work_usd", "work_usd"),
                                                                                                                                                               new DataColumnMapping("create_date", "create_date"),
                                                                                                                                                               new DataColumnMapping("entry_group", "entry_group")})});
                    // All three slots are replaced together. If the head's UpdateCommand were left
                    // in place, a Modified Form_List row would be sent through the Form_Head
                    // UPDATE.
                    odAdapter.UpdateCommand = cmUpdate;
                    odAdapter.InsertCommand = cmInsert;
                    odAdapter.DeleteCommand = cmTmpDelete;

                    // Inserts the XML item rows after the old ones were deleted at the start. An
                    // insert the database rejects throws into the inner catch and rolls back both
                    // the DELETEs and the head update.
                    odAdapter.Update(objCustomData.Form_List);

                    // Container_number repeats the pattern with five columns: value parameters in
                    // SET order, then Original parameters for the WHERE clause.
                    cmUpdate = new OleDbCommand();
                    cmUpdate.Connection = objConnection;
                    cmUpdate.Transaction = otTransaction;
                    // order_no, pre_entry_id and container_no use plain equality. container_model
                    // and container_wt may be null and use the paired-marker pattern.
                    cmUpdate.CommandText = "UPDATE Container_number SET pre_entry_id = ?, order_no = ?, container_no = ?, container_model = ?, container_wt = ? WHERE (order_no = ?) AND (pre_entry_id = ?) AND (container_model = ? OR ? IS NULL AND container_model IS NULL) AND (container_no = ?) AND (container_wt = ? OR ? IS NULL AND container_wt IS NULL)";
                    cmUpdate.Parameters.Add(new OleDbParameter("pre_entry_id", OleDbType.VarChar, 50, "pre_entry_id"));
                    cmUpdate.Parameters.Add(new OleDbParameter("order_no", OleDbType.VarChar, 4, "order_no"));
                    cmUpdate.Parameters.Add(new OleDbParameter("container_no", OleDbType.VarChar, 70, "container_no"));
                    cmUpdate.Parameters.Add(new OleDbParameter("container_model", OleDbType.VarChar, 1, "container_model"));
                    cmUpdate.Parameters.Add(new OleDbParameter("container_wt", OleDbType.VarChar, 20, "container_wt"));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_order_no", OleDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "order_no", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_pre_entry_id", OleDbType.VarChar, 50, ParameterDirection.Input, false, 0, 0, "pre_entry_id", DataRowVersion.Original, null));
                    // There are two parameters for container_model, one for '= ?' and one for '?
                    // IS NULL'. With an original value of "X" the term reduces to container_model
                    // = "X". With a null original it matches only a stored null.
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_container_model", OleDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "container_model", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_container_model1", OleDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "container_model", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_container_no", OleDbType.VarChar, 70, ParameterDirection.Input, false, 0, 0, "container_no", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_container_wt", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "container_wt", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_container_wt1", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "container_wt", DataRowVersion.Original, null));

                    // The variable is reused for a new command, and the InsertCommand slot is
                    // overwritten below, so the Form_List insert plays no part in the container
                    // write.
                    cmInsert = new OleDbCommand();
                    cmInsert.CommandText = "INSERT INTO Container_number(pre_entry_id, order_no, container_no, container_model, container_wt) VALUES (?, ?, ?, ?, ?)";
                    cmInsert.Connection = objConnection;
                    cmInsert.Transaction = otTransaction;
                    cmInsert.Parameters.Add(new OleDbParameter("pre_entry_id", OleDbType.VarChar, 50, "pre_entry_id"));
                    cmInsert.Parameters.Add(new OleDbParameter("order_no", OleDbType.VarChar, 4, "order_no"));
                    cmInsert.Parameters.Add(new OleDbParameter("container_no", OleDbType.VarChar, 70, "container_no"));
                    cmInsert.Parameters.Add(new OleDbParameter("container_model", OleDbType.VarChar, 1, "container_model"));
                    cmInsert.Parameters.Add(new OleDbParameter("container_wt", OleDbType.VarChar, 20, "container_wt"));

                    // Used for Deleted-state rows of this table. Its seven parameters follow the
                    // WHERE order: order_no, pre_entry_id, container_model twice, container_no,
                    // then container_wt twice.
                    cmTmpDelete = new OleDbCommand();
                    cmTmpDelete.Connection = objConnection;
                    cmTmpDelete.Transaction = otTransaction;
                    cmTmpDelete.CommandText = "DELETE FROM Container_number WHERE (order_no = ?) AND (pre_entry_id = ?) AND (container_model = ? OR ? IS NULL AND container_model IS NULL) AND (container_no = ?) AND (container_wt = ? OR ? IS NULL AND container_wt IS NULL)";
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_order_no", OleDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "order_no", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_pre_entry_id", OleDbType.VarChar, 50, ParameterDirection.Input, false, 0, 0, "pre_entry_id", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_container_model", OleDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "container_model", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_container_model1", OleDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "container_model", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_container_no", OleDbType.VarChar, 70, ParameterDirection.Input, false, 0, 0, "container_no", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_container_wt", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "container_wt", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_container_wt1", OleDbType.VarChar, 20, ParameterDirection.Input, false, 0, 0, "container_wt", DataRowVersion.Original, null));

                    // The mapping's data-set name has to match the in-memory table name
                    // Container_number, because Update(DataTable) looks the mapping up by that
                    // name.
                    odAdapter.TableMappings.Clear();
                    odAdapter.TableMappings.AddRange(new DataTableMapping[] {
                                                                                new DataTableMapping("Table", "Container_number", new DataColumnMapping[] {
                                                                                                                                                                  new DataColumnMapping("pre_entry_id", "pre_entry_id"),
                                                                                                                                                                  new DataColumnMapping("order_no", "order_no"),
                                                                                                                                                                  new DataColumnMapping("container_no", "container_no"),
                                                                                                                                                                  new DataColumnMapping("container_model", "container_model"),
                                                                                                                                                                  new DataColumnMapping("container_wt", "container_wt")})});
                    // The container commands replace the Form_List ones in all three slots before
                    // Update runs.
                    odAdapter.UpdateCommand = cmUpdate;
                    odAdapter.InsertCommand = cmInsert;
                    odAdapter.DeleteCommand = cmTmpDelete;

                    // Like the earlier writes, these inserts belong to the open transaction and
                    // are undone if Cert_List fails afterwards.
                    odAdapter.Update(objCustomData.Container_number);

                    // Cert_List has no nullable comparisons. All four WHERE terms use plain
                    // equality, so a null original value in any of them makes the update match
                    // nothing.
                    cmUpdate = new OleDbCommand();
                    cmUpdate.Transaction = otTransaction;
                    cmUpdate.Connection = objConnection;
                    // Four SET values are followed by four Original values in the WHERE order
                    // order_no, pre_entry_id, cert_code, docu_code. That order differs from the
                    // SET order, so the second group of parameters below is listed differently
                    // from the first.
                    cmUpdate.CommandText = "UPDATE Cert_List SET pre_entry_id = ?, order_no = ?, docu_code = ?, cert_code = ? WHERE (order_no = ?) AND (pre_entry_id = ?) AND (cert_code = ?) AND (docu_code = ?)";
                    cmUpdate.Parameters.Add(new OleDbParameter("pre_entry_id", OleDbType.VarChar, 50, "pre_entry_id"));
                    cmUpdate.Parameters.Add(new OleDbParameter("order_no", OleDbType.VarChar, 4, "order_no"));
                    cmUpdate.Parameters.Add(new OleDbParameter("docu_code", OleDbType.VarChar, 1, "docu_code"));
                    cmUpdate.Parameters.Add(new OleDbParameter("cert_code", OleDbType.VarChar, 70, "cert_code"));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_order_no", OleDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "order_no", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_pre_entry_id", OleDbType.VarChar, 50, ParameterDirection.Input, false, 0, 0, "pre_entry_id", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_cert_code", OleDbType.VarChar, 70, ParameterDirection.Input, false, 0, 0, "cert_code", DataRowVersion.Original, null));
                    cmUpdate.Parameters.Add(new OleDbParameter("Original_docu_code", OleDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "docu_code", DataRowVersion.Original, null));

                    // Each Added Cert_List row runs this INSERT with its four Current values in
                    // the order of the column list.
                    cmInsert = new OleDbCommand();
                    cmInsert.Transaction = otTransaction;
                    cmInsert.Connection = objConnection;
                    cmInsert.CommandText = "INSERT INTO Cert_List(pre_entry_id, order_no, docu_code, cert_code) VALUES (?, ?, ?, ?)";
                    cmInsert.Connection = objConnection;
                    cmInsert.Parameters.Add(new OleDbParameter("pre_entry_id", OleDbType.VarChar, 50, "pre_entry_id"));
                    cmInsert.Parameters.Add(new OleDbParameter("order_no", OleDbType.VarChar, 4, "order_no"));
                    cmInsert.Parameters.Add(new OleDbParameter("docu_code", OleDbType.VarChar, 1, "docu_code"));
                    cmInsert.Parameters.Add(new OleDbParameter("cert_code", OleDbType.VarChar, 70, "cert_code"));

                    // Used for Deleted-state rows. Its four Original parameters follow the same
                    // WHERE order as the UPDATE's second group.
                    cmTmpDelete = new OleDbCommand();
                    cmTmpDelete.Transaction = otTransaction;
                    cmTmpDelete.Connection = objConnection;
                    cmTmpDelete.CommandText = "DELETE FROM Cert_List WHERE (order_no = ?) AND (pre_entry_id = ?) AND (cert_code = ?) AND (docu_code = ?)";
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_order_no", OleDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "order_no", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_pre_entry_id", OleDbType.VarChar, 50, ParameterDirection.Input, false, 0, 0, "pre_entry_id", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_cert_code", OleDbType.VarChar, 70, ParameterDirection.Input, false, 0, 0, "cert_code", DataRowVersion.Original, null));
                    cmTmpDelete.Parameters.Add(new OleDbParameter("Original_docu_code", OleDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "docu_code", DataRowVersion.Original, null));


                    // The last remap of the shared adapter. The name Cert_List matches the
                    // in-memory table passed to Update below.
                    odAdapter.TableMappings.Clear();
                    odAdapter.TableMappings.AddRange(new DataTableMapping[] {
                                                                                new DataTableMapping("Table", "Cert_List", new DataColumnMapping[] {
                                                                                                                                                               new DataColumnMapping("pre_entry_id", "pre_entry_id"),
                                                                                                                                                               new DataColumnMapping("order_no", "order_no"),
                                                                                                                                                               new DataColumnMapping("docu_code", "docu_code"),
                                                                                                                                                               new DataColumnMapping("cert_code", "cert_code")})});
                    // The order in which slots are assigned does not matter. Only which command
                    // sits in each slot when Update runs counts.
                    odAdapter.UpdateCommand = cmUpdate;
                    odAdapter.DeleteCommand = cmTmpDelete;
                    odAdapter.InsertCommand = cmInsert;

                    // The final write. Execution reaches Commit only if this Update and the three
                    // before it all succeed.
                    odAdapter.Update(objCustomData.Cert_List);
                    // Commit makes the DELETEs, the head update and all inserts durable together.
                    // Before this point none of the method's statements is committed.
                    otTransaction.Commit();
                }
                catch (Exception ex)
                {
                    // Rollback undoes every statement run on the transaction, including the three
                    // raw DELETEs, so a failure in any table leaves the stored rows as they were
                    // before the call.
                    otTransaction.Rollback();
                    // The caught exception is passed along with a fixed error code, a fixed
                    // message and the log handler from m_objPara. The new CusdeciException then
                    // leaves the inner block and is caught by the outer catch below.
                    throw new CusdeciException(ErrorCode.ERR_DATABASE_ERROR, "修改单证信息错误", m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), ex);
                }
                // Reached only after Commit. The finally block still closes the connection before
                // the caller receives true.
                return true;
            }
            catch (Exception ex)
            {
                // Handles failures from outside the inner try, such as parsing, the check,
                // opening, the raw DELETEs, the head lookup and row building. It also handles the
                // CusdeciException rethrown by the inner catch, which is wrapped once more here.
                throw new CusdeciException(ErrorCode.ERR_DATABASE_ERROR, "修改单证信息错误", m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), ex);
            }
            finally
            {
                // Runs on every exit from the outer try, including the early false return and
                // every exception. Closing a connection that was never opened, as when parsing
                // fails, has no effect.
                objConnection.Close();
            }
        }
    }
}
