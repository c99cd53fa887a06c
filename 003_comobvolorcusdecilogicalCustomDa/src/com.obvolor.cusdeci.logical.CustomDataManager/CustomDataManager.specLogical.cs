/*
 * Writes one edited record back to the database reached through the DeclLocalProcess connection,
 * all inside one OLE DB transaction: a Form_Head row plus its Form_List, Container_number and
 * Cert_List detail rows, taken from a CustomData DataSet. UpdateCustomData first deletes the
 * stored detail rows for the header's pre_entry_id. It then reads the stored header again and
 * merges it in, so the header row carries the stored values as its Original version, and passes
 * the data through DataEncryptor. One OleDbDataAdapter is then pointed at each table in turn with
 * fresh UPDATE, INSERT and DELETE commands and a one-table mapping, and its Update call writes
 * that table's changed rows. The transaction is committed only after all four tables are written;
 * failures are rethrown as a CusdeciException, and the connection is closed on every path once it
 * has been obtained.
 */
using System;
using System.Data.OleDb;
using System.Data;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.log;

namespace com.obvolor.cusdeci.logical.CustomDataManager
{
    /// <summary>
    /// 报关单数据处理类
    /// </summary>
    public partial class CustomDataManager : ICustomDataManager
    {
        #region ICustomDataManager 成员

        /// <summary>
        /// Returns false only when no connection can be obtained; every other path either commits
        /// and returns true or throws a CusdeciException. Data must be a CustomData whose Form_Head
        /// holds the record to save at row 0. Rows of the detail tables are written according to
        /// their RowState, so the caller's row states decide which detail rows are inserted,
        /// changed or removed, and Unchanged rows are not sent at all.
        /// </summary>
        public bool UpdateCustomData(DataSet Data)
        {
            // The connection is opened further down, so it has to arrive closed; calling Open on a
            // connection that is already open throws, and that error would be wrapped by the outer
            // catch like any other.
            OleDbConnection cn = m_objDataAccessManager.GetConnection(ConnType.DeclLocalProcess);
            // A missing connection is reported only through the false return, before any
            // transaction exists, so nothing needs closing or rolling back here and no exception
            // is raised.
            if (cn == null)
                return false;

            // The outer try covers everything from opening the connection onward. Its finally
            // block therefore closes the connection after a commit, after a failure inside the
            // inner try, and after a failure in the steps that run before the inner try (the
            // deletes, the header read, the merge and the encryption).
            try
            {
                // The as cast gives null when Data is a plain DataSet or any other type. The first
                // use of sourceData then throws a NullReferenceException, which the outer catch
                // wraps into a CusdeciException. CustomData's typed tables Form_Head, Form_List,
                // Container_number and Cert_List are the four tables written below.
                CustomData sourceData = Data as CustomData;
                // One adapter serves all four tables. Before each Update its command properties
                // and its table mapping are replaced, so commands set for one table are not used
                // for the next. For Form_Head only UpdateCommand is assigned, and InsertCommand
                // and DeleteCommand are still null at that point.
                OleDbDataAdapter objDataAdpter = new OleDbDataAdapter(); 

                #region Pre_entry_id作主键的更新

                // Opened inside the try so that a failure to open is wrapped like every other
                // error. The finally block still calls Close, which does nothing harmful on a
                // connection that never opened.
                cn.Open();

                // Every command created below is given this transaction. An OleDbCommand that runs
                // on a connection with a pending local transaction must carry that transaction, or
                // executing it throws. The transaction spans the three detail deletes and all four
                // adapter updates, so they are committed or undone together.
                OleDbTransaction objTransaction = cn.BeginTransaction(); 
                
                ///获取要修改的报关单预录入号
                string strPreEntryID = sourceData.Form_Head[0].pre_entry_id; 
                // Only row 0 of Form_Head is used: the pre_entry_id read from it just above
                // decides which detail rows are cleared, and it is also the only header row that
                // gets the merge and the value restoration further down. An empty Form_Head makes
                // that [0] access throw, and the error ends in the outer catch.
                ConditionBuilder objCon = new ConditionBuilder();

                // PreEntry is assigned once and shared by all three DELETE texts; only Table
                // changes between them.
                objCon.PreEntry = strPreEntryID;
                // Each ToSqlString call comes right after the Table assignment it belongs to, and
                // its text is captured into its own string at once. Reordering these pairs would
                // join a DELETE with the clause objCon produces for a different Table value.
                objCon.Table = "Form_List";
                string strDelForm = "DELETE FROM Form_List " + objCon.ToSqlString();
                // Second text, for Container_Number, built from the same PreEntry with the Table
                // switched.
                objCon.Table = "Container_Number";
                string strDelCon = "DELETE FROM Container_Number " + objCon.ToSqlString();
                // Third text, for Cert_List. The extra space before the clause makes no difference
                // to the SQL.
                objCon.Table = "Cert_List"; 
                string strDelCert="DELETE FROM Cert_List  "+ objCon.ToSqlString();
                // One command object runs the three deletes in turn by swapping CommandText. It
                // has no parameters, because everything the DELETE needs is already part of each
                // text from objCon. All three run before the adapter writes anything, so the
                // detail rows cleared here are gone before the DataSet's detail rows are sent.
                OleDbCommand myDel = new OleDbCommand();
                myDel.Connection = cn;
                myDel.Transaction = objTransaction;
                myDel.CommandText = strDelForm;
                // The affected-row count from ExecuteNonQuery is ignored, so an id with no detail
                // rows simply deletes nothing and the method carries on. These deletes run outside
                // the inner try: if one fails, the outer catch wraps the error, and the
                // transaction is not rolled back explicitly but ends when finally closes the
                // connection.
                myDel.ExecuteNonQuery();
                myDel.CommandText = strDelCon;
                myDel.ExecuteNonQuery();
                myDel.CommandText = strDelCert;
                myDel.ExecuteNonQuery();

                // ItemArray returns a new array holding the current values of header row 0.
                // objTypeCheck therefore keeps the caller's edited header values apart from the
                // merge that follows, which can overwrite the row.
                object[] objTypeCheck = sourceData.Form_Head.Rows[0].ItemArray;
                // Reads the header as it is currently stored for the same pre_entry_id, with an
                // empty string as the second argument. The returned CustomData is used only for
                // its Form_Head table.
                CustomData dataSource = this.GetCustomDataHeadByPrentryID(sourceData.Form_Head[0].pre_entry_id,"");
                // Merge without preserveChanges lets the incoming row replace both the values and
                // the row versions of a matching target row. When Form_Head's primary key matches
                // the stored row to row 0, row 0 takes on the stored values as both its current
                // and its Original version and becomes Unchanged.
                sourceData.Merge(dataSource.Form_Head);
                // Writing the saved array back puts the caller's values in as current values and
                // leaves the stored values as the Original version, so row 0 becomes Modified. The
                // UPDATE below then sets the new values and finds the stored row by its old ones.
                // Example: stored gross_wt is 100 and the caller sends 120; after this line
                // Original is 100 and Current is 120, so the WHERE tests gross_wt = 100 and the
                // SET writes 120.
                sourceData.Form_Head.Rows[0].ItemArray = objTypeCheck;
                

                // The result of EncryptData replaces sourceData, so every Update below reads from
                // the returned object and not from the reference the caller passed. It runs after
                // the merge and the restoration, so the header it receives already holds the
                // caller's values as current and the stored values as Original.
                sourceData=DataEncryptor.EncryptData(sourceData);
                
                // The inner try covers only the adapter writes and the commit. A failure in here
                // rolls the transaction back explicitly before the error is wrapped, which also
                // undoes the three deletes above.
                try
                {
                    // Each table gets new OleDbCommand objects on the same connection and
                    // transaction. The OLE DB provider binds ? placeholders by position, so the
                    // order of the Parameters.Add calls must match the order of the ? marks in the
                    // command text. The parameter names are only labels.
                    OleDbCommand myUpdate = new OleDbCommand();
                    myUpdate.Connection = cn;
                    myUpdate.Transaction = objTransaction;
                    // SET writes every mapped header column, pre_entry_id included, from the row's
                    // current values. The WHERE checks the stored row against every Original
                    // value, so the row is written only if it still holds what was read. Nullable
                    // columns use col = ? OR ? IS NULL AND col IS NULL; AND binds tighter than OR,
                    // so a null Original matches a null column through the second branch. Columns
                    // compared with a plain = need non-null Original values, or the row is never
                    // matched.
                    myUpdate.CommandText = "UPDATE Form_Head SET ie_flag = ?, pre_entry_id = ?, customs_id = ?, manual_no = ?, contr_no = ?, i_e_date = ?, d_date = ?, trade_co = ?, trade_name = ?, owner_code = ?, owner_name = ?, agent_code = ?, agent_name = ?, traf_mode = ?, traf_name = ?, voyage_no = ?, bill_no = ?, trade_mode = ?, cut_mode = ?, in_ratio = ?, pay_way = ?, lisence_no = ?, trade_country = ?, distinate_port = ?, district_code = ?, appr_no = ?, trans_mode = ?, fee_mark = ?, fee_rate = ?, fee_curr = ?, insur_mark = ?, insur_rate = ?, insur_curr = ?, other_mark = ?, other_rate = ?, other_curr = ?, pack_no = ?, wrap_type = ?, gross_wt = ?, net_wt = ?, ex_source = ?, type_er = ?, entry_group = ?, is_status = ?, username = ?, create_date = ?, del_flag = ?, RaDeclNo = ?, RaManualNo = ?, StoreNo = ?, PrdtID = ?, i_e_port = ?, print_date = ?, note_s = ? WHERE (pre_entry_id = ?) AND (PrdtID = ? OR ? IS NULL AND PrdtID IS NULL) AND (RaDeclNo = ? OR ? IS NULL AND RaDeclNo IS NULL) AND (RaManualNo = ? OR ? IS NULL AND RaManualNo IS NULL) AND (StoreNo = ? OR ? IS NULL AND StoreNo IS NULL) AND (agent_code = ?) AND (agent_name = ?) AND (appr_no = ? OR ? IS NULL AND appr_no IS NULL) AND (bill_no = ?) AND (contr_no = ? OR ? IS NULL AND contr_no IS NULL) AND (create_date = ?) AND (customs_id = ?) AND (cut_mode = ?) AND (d_date = ? OR ? IS NULL AND d_date IS NULL) AND (del_flag = ?) AND (distinate_port = ?) AND (district_code = ?) AND (entry_group = ?) AND (ex_source = ?) AND (fee_curr = ? OR ? IS NULL AND fee_curr IS NULL) AND (fee_mark = ? OR ? IS NULL AND fee_mark IS NULL) AND (fee_rate = ? OR ? IS NULL AND fee_rate IS NULL) AND (gross_wt = ?) AND (i_e_date = ? OR ? IS NULL AND i_e_date IS NULL) AND (i_e_port = ? OR ? IS NULL AND i_e_port IS NULL) AND (ie_flag = ?) AND (in_ratio = ? OR ? IS NULL AND in_ratio IS NULL) AND (insur_curr = ? OR ? IS NULL AND insur_curr IS NULL) AND (insur_mark = ? OR ? IS NULL AND insur_mark IS NULL) AND (insur_rate = ? OR ? IS NULL AND insur_rate IS NULL) AND (is_status = ?) AND (lisence_no = ? OR ? IS NULL AND lisence_no IS NULL) AND (manual_no = ? OR ? IS NULL AND manual_no IS NULL) AND (net_wt = ?) AND (note_s = ? OR ? IS NULL AND note_s IS NULL) AND (other_curr = ? OR ? IS NULL AND other_curr IS NULL) AND (other_mark = ? OR ? IS NULL AND other_mark IS NULL) AND (other_rate = ? OR ? IS NULL AND other_rate IS NULL) AND (owner_code = ?) AND (owner_name = ?) AND (pack_no = ? OR ? IS NULL AND pack_no IS NULL) AND (pay_way = ? OR ? IS NULL AND pay_way IS NULL) AND (print_date = ? OR ? IS NULL AND print_date IS NULL) AND (trade_co = ?) AND (trade_country = ?) AND (trade_mode = ?) AND (trade_name = ?) AND (traf_mode = ?) AND (traf_name = ?) AND (trans_mode = ?) AND (type_er = ?) AND (username = ?) AND (voyage_no = ? OR ? IS NULL AND voyage_no IS NULL) AND (wrap_type = ? OR ? IS NULL AND wrap_type IS NULL)";
                    // The SET parameters carry no DataRowVersion, so they take the current version
                    // of their source column, and their order follows the SET list from ie_flag to
                    // note_s. Every column, weights, rates and dates included, is bound as
                    // VarWChar text with a declared size per column.
                    myUpdate.Parameters.Add(new OleDbParameter("ie_flag", OleDbType.VarWChar, 1, "ie_flag"));
                    myUpdate.Parameters.Add(new OleDbParameter("pre_entry_id", OleDbType.VarWChar, 50, "pre_entry_id"));
                    myUpdate.Parameters.Add(new OleDbParameter("customs_id", OleDbType.VarWChar, 50, "customs_id"));
                    myUpdate.Parameters.Add(new OleDbParameter("manual_no", OleDbType.VarWChar, 70, "manual_no"));
                    myUpdate.Parameters.Add(new OleDbParameter("contr_no", OleDbType.VarWChar, 70, "contr_no"));
                    myUpdate.Parameters.Add(new OleDbParameter("i_e_date", OleDbType.VarWChar, 10, "i_e_date"));
                    myUpdate.Parameters.Add(new OleDbParameter("d_date", OleDbType.VarWChar, 10, "d_date"));
                    myUpdate.Parameters.Add(new OleDbParameter("trade_co", OleDbType.VarWChar, 30, "trade_co"));
                    myUpdate.Parameters.Add(new OleDbParameter("trade_name", OleDbType.VarWChar, 350, "trade_name"));
                    myUpdate.Parameters.Add(new OleDbParameter("owner_code", OleDbType.VarWChar, 30, "owner_code"));
                    myUpdate.Parameters.Add(new OleDbParameter("owner_name", OleDbType.VarWChar, 350, "owner_name"));
                    myUpdate.Parameters.Add(new OleDbParameter("agent_code", OleDbType.VarWChar, 50, "agent_code"));
                    myUpdate.Parameters.Add(new OleDbParameter("agent_name", OleDbType.VarWChar, 350, "agent_name"));
                    myUpdate.Parameters.Add(new OleDbParameter("traf_mode", OleDbType.VarWChar, 50, "traf_mode"));
                    myUpdate.Parameters.Add(new OleDbParameter("traf_name", OleDbType.VarWChar, 350, "traf_name"));
                    myUpdate.Parameters.Add(new OleDbParameter("voyage_no", OleDbType.VarWChar, 32, "voyage_no"));
                    myUpdate.Parameters.Add(new OleDbParameter("bill_no", OleDbType.VarWChar, 32, "bill_no"));
                    myUpdate.Parameters.Add(new OleDbParameter("trade_mode", OleDbType.VarWChar, 4, "trade_mode"));
                    myUpdate.Parameters.Add(new OleDbParameter("cut_mode", OleDbType.VarWChar, 3, "cut_mode"));
                    myUpdate.Parameters.Add(new OleDbParameter("in_ratio", OleDbType.VarWChar, 20, "in_ratio"));
                    myUpdate.Parameters.Add(new OleDbParameter("pay_way", OleDbType.VarWChar, 1, "pay_way"));
                    myUpdate.Parameters.Add(new OleDbParameter("lisence_no", OleDbType.VarWChar, 20, "lisence_no"));
                    myUpdate.Parameters.Add(new OleDbParameter("trade_country", OleDbType.VarWChar, 3, "trade_country"));
                    myUpdate.Parameters.Add(new OleDbParameter("distinate_port", OleDbType.VarWChar, 4, "distinate_port"));
                    myUpdate.Parameters.Add(new OleDbParameter("district_code", OleDbType.VarWChar, 5, "district_code"));
                    myUpdate.Parameters.Add(new OleDbParameter("appr_no", OleDbType.VarWChar, 32, "appr_no"));
                    myUpdate.Parameters.Add(new OleDbParameter("trans_mode", OleDbType.VarWChar, 1, "trans_mode"));
                    myUpdate.Parameters.Add(new OleDbParameter("fee_mark", OleDbType.VarWChar, 1, "fee_mark"));
                    myUpdate.Parameters.Add(new OleDbParameter("fee_rate", OleDbType.VarWChar, 20, "fee_rate"));
                    myUpdate.Parameters.Add(new OleDbParameter("fee_curr", OleDbType.VarWChar, 3, "fee_curr"));
                    myUpdate.Parameters.Add(new OleDbParameter("insur_mark", OleDbType.VarWChar, 1, "insur_mark"));
                    myUpdate.Parameters.Add(new OleDbParameter("insur_rate", OleDbType.VarWChar, 20, "insur_rate"));
                    myUpdate.Parameters.Add(new OleDbParameter("insur_curr", OleDbType.VarWChar, 3, "insur_curr"));
                    myUpdate.Parameters.Add(new OleDbParameter("other_mark", OleDbType.VarWChar, 1, "other_mark"));
                    myUpdate.Parameters.Add(new OleDbParameter("other_rate", OleDbType.VarWChar, 20, "other_rate"));
                    myUpdate.Parameters.Add(new OleDbParameter("other_curr", OleDbType.VarWChar, 3, "other_curr"));
                    myUpdate.Parameters.Add(new OleDbParameter("pack_no", OleDbType.VarWChar, 20, "pack_no"));
                    myUpdate.Parameters.Add(new OleDbParameter("wrap_type", OleDbType.VarWChar, 32, "wrap_type"));
                    myUpdate.Parameters.Add(new OleDbParameter("gross_wt", OleDbType.VarWChar, 20, "gross_wt"));
                    myUpdate.Parameters.Add(new OleDbParameter("net_wt", OleDbType.VarWChar, 20, "net_wt"));
                    myUpdate.Parameters.Add(new OleDbParameter("ex_source", OleDbType.VarWChar, 20, "ex_source"));
                    myUpdate.Parameters.Add(new OleDbParameter("type_er", OleDbType.VarWChar, 4, "type_er"));
                    myUpdate.Parameters.Add(new OleDbParameter("entry_group", OleDbType.VarWChar, 4, "entry_group"));
                    myUpdate.Parameters.Add(new OleDbParameter("is_status", OleDbType.VarWChar, 30, "is_status"));
                    myUpdate.Parameters.Add(new OleDbParameter("username", OleDbType.VarWChar, 18, "username"));
                    myUpdate.Parameters.Add(new OleDbParameter("create_date", OleDbType.VarWChar, 19, "create_date"));
                    myUpdate.Parameters.Add(new OleDbParameter("del_flag", OleDbType.VarWChar, 1, "del_flag"));
                    myUpdate.Parameters.Add(new OleDbParameter("RaDeclNo", OleDbType.VarWChar, 18, "RaDeclNo"));
                    myUpdate.Parameters.Add(new OleDbParameter("RaManualNo", OleDbType.VarWChar, 12, "RaManualNo"));
                    myUpdate.Parameters.Add(new OleDbParameter("StoreNo", OleDbType.VarWChar, 32, "StoreNo"));
                    myUpdate.Parameters.Add(new OleDbParameter("PrdtID", OleDbType.VarWChar, 8, "PrdtID"));
                    myUpdate.Parameters.Add(new OleDbParameter("i_e_port", OleDbType.VarWChar, 4, "i_e_port"));
                    myUpdate.Parameters.Add(new OleDbParameter("print_date", OleDbType.VarWChar, 10, "print_date"));
                    myUpdate.Parameters.Add(new OleDbParameter("note_s", OleDbType.VarWChar, 350, "note_s"));
                    // From here on the parameters feed the WHERE clause. Each is bound with
                    // DataRowVersion.Original, so it carries the value the row had before the
                    // edit, which after the merge above is the stored value. Their order follows
                    // the WHERE text, not the SET list: pre_entry_id first, then the other columns
                    // in the order they appear in the condition.
                    myUpdate.Parameters.Add(new OleDbParameter("Original_pre_entry_id", OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "pre_entry_id", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_PrdtID", OleDbType.VarWChar, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PrdtID", System.Data.DataRowVersion.Original, null));
                    // Nullable columns appear twice in the WHERE, so each gets a pair bound to the
                    // same source column: Original_PrdtID fills PrdtID = ? and Original_PrdtID1
                    // fills ? IS NULL. Example: an Original PrdtID of null makes the first test
                    // unknown and the second true, so a stored null is matched. An Original value
                    // of a given code matches only that stored code, because the second test is
                    // then false.
                    myUpdate.Parameters.Add(new OleDbParameter("Original_PrdtID1", OleDbType.VarWChar, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PrdtID", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_RaDeclNo", OleDbType.VarWChar, 18, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "RaDeclNo", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_RaDeclNo1", OleDbType.VarWChar, 18, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "RaDeclNo", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_RaManualNo", OleDbType.VarWChar, 12, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "RaManualNo", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_RaManualNo1", OleDbType.VarWChar, 12, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "RaManualNo", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_StoreNo", OleDbType.VarWChar, 32, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StoreNo", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_StoreNo1", OleDbType.VarWChar, 32, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StoreNo", System.Data.DataRowVersion.Original, null));
                    // agent_code has a single parameter because the WHERE compares it with a plain
                    // =. A null Original agent_code would make that test unknown and the header
                    // row would not be found.
                    myUpdate.Parameters.Add(new OleDbParameter("Original_agent_code", OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "agent_code", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_agent_name", OleDbType.VarWChar, 350, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "agent_name", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_appr_no", OleDbType.VarWChar, 32, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "appr_no", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_appr_no1", OleDbType.VarWChar, 32, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "appr_no", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_bill_no", OleDbType.VarWChar, 32, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "bill_no", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_contr_no", OleDbType.VarWChar, 70, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "contr_no", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_contr_no1", OleDbType.VarWChar, 70, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "contr_no", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_create_date", OleDbType.VarWChar, 19, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "create_date", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_customs_id", OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "customs_id", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_cut_mode", OleDbType.VarWChar, 3, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "cut_mode", System.Data.DataRowVersion.Original, null));
                    // d_date follows the paired form. Example: Original d_date null against a
                    // stored null matches through the IS NULL branch; Original d_date null against
                    // a stored date fails both branches, and the update affects no row.
                    myUpdate.Parameters.Add(new OleDbParameter("Original_d_date", OleDbType.VarWChar, 10, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "d_date", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_d_date1", OleDbType.VarWChar, 10, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "d_date", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_del_flag", OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "del_flag", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_distinate_port", OleDbType.VarWChar, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "distinate_port", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_district_code", OleDbType.VarWChar, 5, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "district_code", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_entry_group", OleDbType.VarWChar, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "entry_group", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_ex_source", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ex_source", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_fee_curr", OleDbType.VarWChar, 3, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "fee_curr", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_fee_curr1", OleDbType.VarWChar, 3, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "fee_curr", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_fee_mark", OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "fee_mark", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_fee_mark1", OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "fee_mark", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_fee_rate", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "fee_rate", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_fee_rate1", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "fee_rate", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_gross_wt", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "gross_wt", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_i_e_date", OleDbType.VarWChar, 10, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "i_e_date", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_i_e_date1", OleDbType.VarWChar, 10, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "i_e_date", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_i_e_port", OleDbType.VarWChar, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "i_e_port", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_i_e_port1", OleDbType.VarWChar, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "i_e_port", System.Data.DataRowVersion.Original, null));
                    // ie_flag is a required comparison with one placeholder, placed where ie_flag
                    // appears in the WHERE text, after the i_e_port pair and before the in_ratio
                    // pair.
                    myUpdate.Parameters.Add(new OleDbParameter("Original_ie_flag", OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ie_flag", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_in_ratio", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "in_ratio", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_in_ratio1", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "in_ratio", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_insur_curr", OleDbType.VarWChar, 3, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "insur_curr", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_insur_curr1", OleDbType.VarWChar, 3, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "insur_curr", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_insur_mark", OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "insur_mark", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_insur_mark1", OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "insur_mark", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_insur_rate", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "insur_rate", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_insur_rate1", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "insur_rate", System.Data.DataRowVersion.Original, null));
                    // is_status, like owner_code, trade_co and username further down, is compared
                    // with a plain =, so each of these has exactly one Original parameter in the
                    // list.
                    myUpdate.Parameters.Add(new OleDbParameter("Original_is_status", OleDbType.VarWChar, 30, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "is_status", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_lisence_no", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "lisence_no", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_lisence_no1", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "lisence_no", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_manual_no", OleDbType.VarWChar, 70, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "manual_no", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_manual_no1", OleDbType.VarWChar, 70, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "manual_no", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_net_wt", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "net_wt", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_note_s", OleDbType.VarWChar, 350, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "note_s", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_note_s1", OleDbType.VarWChar, 350, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "note_s", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_other_curr", OleDbType.VarWChar, 3, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "other_curr", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_other_curr1", OleDbType.VarWChar, 3, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "other_curr", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_other_mark", OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "other_mark", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_other_mark1", OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "other_mark", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_other_rate", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "other_rate", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_other_rate1", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "other_rate", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_owner_code", OleDbType.VarWChar, 30, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "owner_code", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_owner_name", OleDbType.VarWChar, 350, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "owner_name", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_pack_no", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "pack_no", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_pack_no1", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "pack_no", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_pay_way", OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "pay_way", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_pay_way1", OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "pay_way", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_print_date", OleDbType.VarWChar, 10, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "print_date", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_print_date1", OleDbType.VarWChar, 10, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "print_date", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_trade_co", OleDbType.VarWChar, 30, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "trade_co", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_trade_country", OleDbType.VarWChar, 3, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "trade_country", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_trade_mode", OleDbType.VarWChar, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "trade_mode", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_trade_name", OleDbType.VarWChar, 350, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "trade_name", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_traf_mode", OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "traf_mode", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_traf_name", OleDbType.VarWChar, 350, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "traf_name", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_trans_mode", OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "trans_mode", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_type_er", OleDbType.VarWChar, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "type_er", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_username", OleDbType.VarWChar, 18, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "username", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_voyage_no", OleDbType.VarWChar, 32, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "voyage_no", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_voyage_no1", OleDbType.VarWChar, 32, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "voyage_no", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_wrap_type", OleDbType.VarWChar, 32, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "wrap_type", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_wrap_type1", OleDbType.VarWChar, 32, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "wrap_type", System.Data.DataRowVersion.Original, null));
                    // Clearing first leaves exactly one mapping, from the source name Table to the
                    // DataSet table Form_Head. Update(DataTable) looks up the mapping by the
                    // DataTable's name. The column mappings are identity pairs, so each
                    // parameter's SourceColumn name is found directly among the DataTable's
                    // columns.
                    objDataAdpter.TableMappings.Clear();
                    objDataAdpter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                        new System.Data.Common.DataTableMapping("Table", "Form_Head", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("ie_flag", "ie_flag"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("pre_entry_id", "pre_entry_id"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("customs_id", "customs_id"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("manual_no", "manual_no"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("contr_no", "contr_no"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("i_e_date", "i_e_date"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("d_date", "d_date"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("trade_co", "trade_co"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("trade_name", "trade_name"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("owner_code", "owner_code"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("owner_name", "owner_name"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("agent_code", "agent_code"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("agent_name", "agent_name"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("traf_mode", "traf_mode"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("traf_name", "traf_name"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("voyage_no", "voyage_no"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("bill_no", "bill_no"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("trade_mode", "trade_mode"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("cut_mode", "cut_mode"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("in_ratio", "in_ratio"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("pay_way", "pay_way"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("lisence_no", "lisence_no"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("trade_country", "trade_country"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("distinate_port", "distinate_port"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("district_code", "district_code"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("appr_no", "appr_no"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("trans_mode", "trans_mode"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("fee_mark", "fee_mark"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("fee_rate", "fee_rate"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("fee_curr", "fee_curr"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("insur_mark", "insur_mark"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("insur_rate", "insur_rate"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("insur_curr", "insur_curr"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("other_mark", "other_mark"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("other_rate", "other_rate"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("other_curr", "other_curr"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("pack_no", "pack_no"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("wrap_type", "wrap_type"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("gross_wt", "gross_wt"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("net_wt", "net_wt"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("ex_source", "ex_source"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("type_er", "type_er"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("entry_group", "entry_group"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("is_status", "is_status"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("username", "username"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("create_date", "create_date"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("del_flag", "del_flag"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("RaDeclNo", "RaDeclNo"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("RaManualNo", "RaManualNo"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("StoreNo", "StoreNo"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("PrdtID", "PrdtID"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("i_e_port", "i_e_port"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("print_date", "print_date"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("note_s", "note_s")})});
                    // Only UpdateCommand is set for the header. Unchanged rows are skipped and
                    // Modified rows run this UPDATE. An Added or Deleted header row would make
                    // Update throw for lack of an insert or delete command, so the header must
                    // already exist in the database.
                    objDataAdpter.UpdateCommand = myUpdate;
                    // Written before any detail table. If the UPDATE changes no row, because the
                    // stored header no longer equals the Original values, the adapter raises
                    // DBConcurrencyException, and the catch below undoes the deletes too. After a
                    // successful write the adapter accepts the row's changes by default, so its
                    // Original version then equals what was written.
                    objDataAdpter.Update(((System.Data.DataTable)(sourceData.Form_Head)));
                    // The myUpdate variable is reused for a new command. The header command
                    // already handed to the adapter is left as it is, and the adapter's
                    // UpdateCommand is replaced again before the next Update.
                    myUpdate = new OleDbCommand();
                    myUpdate.Connection = cn;
                    myUpdate.Transaction = objTransaction;
                    // Form_List rows are identified by g_no together with pre_entry_id. The rest
                    // of the WHERE is the same check against Original values, with the nullable
                    // columns (code_s, contr_item, duty_mode, entry_group, g_model, prdt_no,
                    // qty_2, unit_2, use_to, ver_no and work_usd) in the paired form.
                    myUpdate.CommandText = "UPDATE Form_List SET pre_entry_id = ?, g_no = ?, code_t = ?, code_s = ?, g_name = ?, g_model = ?, qty_1 = ?, g_unit = ?, decl_price = ?, trade_total = ?, trade_curr = ?, qty_conv = ?, unit_1 = ?, ver_no = ?, prdt_no = ?, use_to = ?, origin_country = ?, contr_item = ?, qty_2 = ?, unit_2 = ?, duty_mode = ?, work_usd = ?, create_date = ?, entry_group = ? WHERE (g_no = ?) AND (pre_entry_id = ?) AND (code_s = ? OR ? IS NULL AND code_s IS NULL) AND (code_t = ?) AND (contr_item = ? OR ? IS NULL AND contr_item IS NULL) AND (create_date = ?) AND (decl_price = ?) AND (duty_mode = ? OR ? IS NULL AND duty_mode IS NULL) AND (entry_group = ? OR ? IS NULL AND entry_group IS NULL) AND (g_model = ? OR ? IS NULL AND g_model IS NULL) AND (g_name = ?) AND (g_unit = ?) AND (origin_country = ?) AND (prdt_no = ? OR ? IS NULL AND prdt_no IS NULL) AND (qty_1 = ?) AND (qty_2 = ? OR ? IS NULL AND qty_2 IS NULL) AND (qty_conv = ?) AND (trade_curr = ?) AND (trade_total = ?) AND (unit_1 = ?) AND (unit_2 = ? OR ? IS NULL AND unit_2 IS NULL) AND (use_to = ? OR ? IS NULL AND use_to IS NULL) AND (ver_no = ? OR ? IS NULL AND ver_no IS NULL) AND (work_usd = ? OR ? IS NULL AND work_usd IS NULL)";
                    // These current-version parameters follow the SET list one for one, from
                    // pre_entry_id to entry_group. Moving or dropping one would shift every later
                    // value into the wrong column.
                    myUpdate.Parameters.Add(new OleDbParameter("pre_entry_id", OleDbType.VarWChar, 50, "pre_entry_id"));
                    myUpdate.Parameters.Add(new OleDbParameter("g_no", OleDbType.VarWChar, 4, "g_no"));
                    myUpdate.Parameters.Add(new OleDbParameter("code_t", OleDbType.VarWChar, 30, "code_t"));
                    myUpdate.Parameters.Add(new OleDbParameter("code_s", OleDbType.VarWChar, 30, "code_s"));
                    myUpdate.Parameters.Add(new OleDbParameter("g_name", OleDbType.VarWChar, 350, "g_name"));
                    myUpdate.Parameters.Add(new OleDbParameter("g_model", OleDbType.VarWChar, 350, "g_model"));
                    myUpdate.Parameters.Add(new OleDbParameter("qty_1", OleDbType.VarWChar, 20, "qty_1"));
                    myUpdate.Parameters.Add(new OleDbParameter("g_unit", OleDbType.VarWChar, 3, "g_unit"));
                    myUpdate.Parameters.Add(new OleDbParameter("decl_price", OleDbType.VarWChar, 20, "decl_price"));
                    myUpdate.Parameters.Add(new OleDbParameter("trade_total", OleDbType.VarWChar, 20, "trade_total"));
                    myUpdate.Parameters.Add(new OleDbParameter("trade_curr", OleDbType.VarWChar, 3, "trade_curr"));
                    myUpdate.Parameters.Add(new OleDbParameter("qty_conv", OleDbType.VarWChar, 20, "qty_conv"));
                    myUpdate.Parameters.Add(new OleDbParameter("unit_1", OleDbType.VarWChar, 3, "unit_1"));
                    myUpdate.Parameters.Add(new OleDbParameter("ver_no", OleDbType.VarWChar, 32, "ver_no"));
                    myUpdate.Parameters.Add(new OleDbParameter("prdt_no", OleDbType.VarWChar, 32, "prdt_no"));
                    myUpdate.Parameters.Add(new OleDbParameter("use_to", OleDbType.VarWChar, 2, "use_to"));
                    myUpdate.Parameters.Add(new OleDbParameter("origin_country", OleDbType.VarWChar, 30, "origin_country"));
                    myUpdate.Parameters.Add(new OleDbParameter("contr_item", OleDbType.VarWChar, 9, "contr_item"));
                    myUpdate.Parameters.Add(new OleDbParameter("qty_2", OleDbType.VarWChar, 20, "qty_2"));
                    myUpdate.Parameters.Add(new OleDbParameter("unit_2", OleDbType.VarWChar, 3, "unit_2"));
                    myUpdate.Parameters.Add(new OleDbParameter("duty_mode", OleDbType.VarWChar, 1, "duty_mode"));
                    myUpdate.Parameters.Add(new OleDbParameter("work_usd", OleDbType.VarWChar, 20, "work_usd"));
                    myUpdate.Parameters.Add(new OleDbParameter("create_date", OleDbType.VarWChar, 10, "create_date"));
                    myUpdate.Parameters.Add(new OleDbParameter("entry_group", OleDbType.VarWChar, 4, "entry_group"));
                    // The Original parameters start with the key pair g_no and pre_entry_id, then
                    // follow the order of the WHERE text. Each nullable column, starting with
                    // code_s, takes two slots bound to the same source column.
                    myUpdate.Parameters.Add(new OleDbParameter("Original_g_no", OleDbType.VarWChar, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "g_no", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_pre_entry_id", OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "pre_entry_id", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_code_s", OleDbType.VarWChar, 30, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "code_s", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_code_s1", OleDbType.VarWChar, 30, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "code_s", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_code_t", OleDbType.VarWChar, 30, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "code_t", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_contr_item", OleDbType.VarWChar, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "contr_item", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_contr_item1", OleDbType.VarWChar, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "contr_item", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_create_date", OleDbType.VarWChar, 10, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "create_date", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_decl_price", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "decl_price", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_duty_mode", OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "duty_mode", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_duty_mode1", OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "duty_mode", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_entry_group", OleDbType.VarWChar, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "entry_group", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_entry_group1", OleDbType.VarWChar, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "entry_group", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_g_model", OleDbType.VarWChar, 350, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "g_model", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_g_model1", OleDbType.VarWChar, 350, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "g_model", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_g_name", OleDbType.VarWChar, 350, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "g_name", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_g_unit", OleDbType.VarWChar, 3, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "g_unit", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_origin_country", OleDbType.VarWChar, 30, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "origin_country", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_prdt_no", OleDbType.VarWChar, 32, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "prdt_no", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_prdt_no1", OleDbType.VarWChar, 32, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "prdt_no", System.Data.DataRowVersion.Original, null));
                    // qty_1 takes one slot and qty_2 two, matching qty_1 = ? and the nullable form
                    // used for qty_2 in the WHERE text.
                    myUpdate.Parameters.Add(new OleDbParameter("Original_qty_1", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "qty_1", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_qty_2", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "qty_2", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_qty_21", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "qty_2", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_qty_conv", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "qty_conv", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_trade_curr", OleDbType.VarWChar, 3, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "trade_curr", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_trade_total", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "trade_total", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_unit_1", OleDbType.VarWChar, 3, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "unit_1", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_unit_2", OleDbType.VarWChar, 3, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "unit_2", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_unit_21", OleDbType.VarWChar, 3, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "unit_2", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_use_to", OleDbType.VarWChar, 2, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "use_to", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_use_to1", OleDbType.VarWChar, 2, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "use_to", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_ver_no", OleDbType.VarWChar, 32, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ver_no", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_ver_no1", OleDbType.VarWChar, 32, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ver_no", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_work_usd", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "work_usd", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_work_usd1", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "work_usd", System.Data.DataRowVersion.Original, null));
                    // Used for Added rows. It lists the same columns in the same order as the
                    // UPDATE's SET text, takes only current values and has no WHERE. The text and
                    // connection are passed to the constructor here, and the transaction is set on
                    // the next line.
                    OleDbCommand myInsert = new OleDbCommand("INSERT INTO Form_List(pre_entry_id, g_no, code_t, code_s, g_name, g_model, qty_1, g_unit, decl_price, trade_total, trade_curr, qty_conv, unit_1, ver_no, prdt_no, use_to, origin_country, contr_item, qty_2, unit_2, duty_mode, work_usd, create_date, entry_group) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", cn);
                    myInsert.Transaction = objTransaction;
                    // Parameter order matches the INSERT column list exactly, so each ? in VALUES
                    // receives the column named at the same position.
                    myInsert.Parameters.Add(new OleDbParameter("pre_entry_id", OleDbType.VarWChar, 50, "pre_entry_id"));
                    myInsert.Parameters.Add(new OleDbParameter("g_no", OleDbType.VarWChar, 4, "g_no"));
                    myInsert.Parameters.Add(new OleDbParameter("code_t", OleDbType.VarWChar, 30, "code_t"));
                    myInsert.Parameters.Add(new OleDbParameter("code_s", OleDbType.VarWChar, 30, "code_s"));
                    myInsert.Parameters.Add(new OleDbParameter("g_name", OleDbType.VarWChar, 350, "g_name"));
                    myInsert.Parameters.Add(new OleDbParameter("g_model", OleDbType.VarWChar, 350, "g_model"));
                    myInsert.Parameters.Add(new OleDbParameter("qty_1", OleDbType.VarWChar, 20, "qty_1"));
                    myInsert.Parameters.Add(new OleDbParameter("g_unit", OleDbType.VarWChar, 3, "g_unit"));
                    myInsert.Parameters.Add(new OleDbParameter("decl_price", OleDbType.VarWChar, 20, "decl_price"));
                    myInsert.Parameters.Add(new OleDbParameter("trade_total", OleDbType.VarWChar, 20, "trade_total"));
                    myInsert.Parameters.Add(new OleDbParameter("trade_curr", OleDbType.VarWChar, 3, "trade_curr"));
                    myInsert.Parameters.Add(new OleDbParameter("qty_conv", OleDbType.VarWChar, 20, "qty_conv"));
                    myInsert.Parameters.Add(new OleDbParameter("unit_1", OleDbType.VarWChar, 3, "unit_1"));
                    myInsert.Parameters.Add(new OleDbParameter("ver_no", OleDbType.VarWChar, 32, "ver_no"));
                    myInsert.Parameters.Add(new OleDbParameter("prdt_no", OleDbType.VarWChar, 32, "prdt_no"));
                    myInsert.Parameters.Add(new OleDbParameter("use_to", OleDbType.VarWChar, 2, "use_to"));
                    myInsert.Parameters.Add(new OleDbParameter("origin_country", OleDbType.VarWChar, 30, "origin_country"));
                    myInsert.Parameters.Add(new OleDbParameter("contr_item", OleDbType.VarWChar, 9, "contr_item"));
                    myInsert.Parameters.Add(new OleDbParameter("qty_2", OleDbType.VarWChar, 20, "qty_2"));
                    myInsert.Parameters.Add(new OleDbParameter("unit_2", OleDbType.VarWChar, 3, "unit_2"));
                    myInsert.Parameters.Add(new OleDbParameter("duty_mode", OleDbType.VarWChar, 1, "duty_mode"));
                    myInsert.Parameters.Add(new OleDbParameter("work_usd", OleDbType.VarWChar, 20, "work_usd"));
                    myInsert.Parameters.Add(new OleDbParameter("create_date", OleDbType.VarWChar, 10, "create_date"));
                    myInsert.Parameters.Add(new OleDbParameter("entry_group", OleDbType.VarWChar, 4, "entry_group"));
                    // Used for rows in the Deleted state. A deleted row keeps only its Original
                    // version, which is why every parameter of this command is bound with
                    // DataRowVersion.Original.
                    OleDbCommand objDel = new OleDbCommand();
                    objDel.Connection = cn;
                    objDel.Transaction = objTransaction;
                    // The WHERE text is the same as in the Form_List UPDATE. Its parameter list is
                    // therefore the same list, in the same order, as that command's Original
                    // parameters.
                    objDel.CommandText = "DELETE FROM Form_List WHERE (g_no = ?) AND (pre_entry_id = ?) AND (code_s = ? OR ? IS NULL AND code_s IS NULL) AND (code_t = ?) AND (contr_item = ? OR ? IS NULL AND contr_item IS NULL) AND (create_date = ?) AND (decl_price = ?) AND (duty_mode = ? OR ? IS NULL AND duty_mode IS NULL) AND (entry_group = ? OR ? IS NULL AND entry_group IS NULL) AND (g_model = ? OR ? IS NULL AND g_model IS NULL) AND (g_name = ?) AND (g_unit = ?) AND (origin_country = ?) AND (prdt_no = ? OR ? IS NULL AND prdt_no IS NULL) AND (qty_1 = ?) AND (qty_2 = ? OR ? IS NULL AND qty_2 IS NULL) AND (qty_conv = ?) AND (trade_curr = ?) AND (trade_total = ?) AND (unit_1 = ?) AND (unit_2 = ? OR ? IS NULL AND unit_2 IS NULL) AND (use_to = ? OR ? IS NULL AND use_to IS NULL) AND (ver_no = ? OR ? IS NULL AND ver_no IS NULL) AND (work_usd = ? OR ? IS NULL AND work_usd IS NULL)";
                    // First the key pair, g_no then pre_entry_id, as in the WHERE text; a mismatch
                    // here would compare each column with the wrong value.
                    objDel.Parameters.Add(new OleDbParameter("Original_g_no", OleDbType.VarWChar, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "g_no", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_pre_entry_id", OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "pre_entry_id", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_code_s", OleDbType.VarWChar, 30, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "code_s", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_code_s1", OleDbType.VarWChar, 30, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "code_s", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_code_t", OleDbType.VarWChar, 30, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "code_t", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_contr_item", OleDbType.VarWChar, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "contr_item", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_contr_item1", OleDbType.VarWChar, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "contr_item", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_create_date", OleDbType.VarWChar, 10, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "create_date", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_decl_price", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "decl_price", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_duty_mode", OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "duty_mode", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_duty_mode1", OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "duty_mode", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_entry_group", OleDbType.VarWChar, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "entry_group", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_entry_group1", OleDbType.VarWChar, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "entry_group", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_g_model", OleDbType.VarWChar, 350, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "g_model", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_g_model1", OleDbType.VarWChar, 350, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "g_model", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_g_name", OleDbType.VarWChar, 350, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "g_name", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_g_unit", OleDbType.VarWChar, 3, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "g_unit", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_origin_country", OleDbType.VarWChar, 30, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "origin_country", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_prdt_no", OleDbType.VarWChar, 32, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "prdt_no", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_prdt_no1", OleDbType.VarWChar, 32, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "prdt_no", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_qty_1", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "qty_1", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_qty_2", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "qty_2", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_qty_21", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "qty_2", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_qty_conv", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "qty_conv", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_trade_curr", OleDbType.VarWChar, 3, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "trade_curr", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_trade_total", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "trade_total", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_unit_1", OleDbType.VarWChar, 3, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "unit_1", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_unit_2", OleDbType.VarWChar, 3, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "unit_2", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_unit_21", OleDbType.VarWChar, 3, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "unit_2", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_use_to", OleDbType.VarWChar, 2, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "use_to", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_use_to1", OleDbType.VarWChar, 2, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "use_to", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_ver_no", OleDbType.VarWChar, 32, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ver_no", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_ver_no1", OleDbType.VarWChar, 32, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ver_no", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_work_usd", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "work_usd", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_work_usd1", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "work_usd", System.Data.DataRowVersion.Original, null));
                    // The header mapping is cleared and replaced by one for Form_List, so this
                    // Update finds the Form_List DataTable by name and maps its columns one to
                    // one.
                    objDataAdpter.TableMappings.Clear();
                    objDataAdpter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                        new System.Data.Common.DataTableMapping("Table", "Form_List", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("pre_entry_id", "pre_entry_id"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("g_no", "g_no"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("code_t", "code_t"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("code_s", "code_s"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("g_name", "g_name"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("g_model", "g_model"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("qty_1", "qty_1"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("g_unit", "g_unit"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("decl_price", "decl_price"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("trade_total", "trade_total"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("trade_curr", "trade_curr"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("qty_conv", "qty_conv"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("unit_1", "unit_1"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("ver_no", "ver_no"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("prdt_no", "prdt_no"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("use_to", "use_to"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("origin_country", "origin_country"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("contr_item", "contr_item"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("qty_2", "qty_2"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("unit_2", "unit_2"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("duty_mode", "duty_mode"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("work_usd", "work_usd"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("create_date", "create_date"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("entry_group", "entry_group")})});
                    // All three commands are set because detail rows may be added, changed or
                    // removed. For each row the adapter picks the command that matches its
                    // RowState.
                    objDataAdpter.UpdateCommand = myUpdate;
                    objDataAdpter.InsertCommand = myInsert;
                    objDataAdpter.DeleteCommand = objDel;
                    // Rows are sent one at a time in table order. A row whose UPDATE or DELETE
                    // affects zero rows raises DBConcurrencyException, which sends control to the
                    // catch and rolls back everything done so far, header included.
                    objDataAdpter.Update(((System.Data.DataTable)(sourceData.Form_List)));
                    // Third table, Container_number. Its commands are built the same way, on the
                    // same connection and transaction.
                    myUpdate = new OleDbCommand();
                    myUpdate.Connection = cn;
                    myUpdate.Transaction = objTransaction;
                    // The WHERE identifies a container row by order_no and pre_entry_id. Only
                    // container_model and container_wt use the nullable form; container_no is
                    // compared with a plain =, so its Original value must be non-null for the row
                    // to be found.
                    myUpdate.CommandText = "UPDATE Container_number SET pre_entry_id = ?, order_no = ?, container_no = ?, container_model = ?, container_wt = ? WHERE (order_no = ?) AND (pre_entry_id = ?) AND (container_model = ? OR ? IS NULL AND container_model IS NULL) AND (container_no = ?) AND (container_wt = ? OR ? IS NULL AND container_wt IS NULL)";
                    myUpdate.Parameters.Add(new OleDbParameter("pre_entry_id", OleDbType.VarWChar, 50, "pre_entry_id"));
                    myUpdate.Parameters.Add(new OleDbParameter("order_no", OleDbType.VarWChar, 4, "order_no"));
                    myUpdate.Parameters.Add(new OleDbParameter("container_no", OleDbType.VarWChar, 70, "container_no"));
                    myUpdate.Parameters.Add(new OleDbParameter("container_model", OleDbType.VarWChar, 1, "container_model"));
                    myUpdate.Parameters.Add(new OleDbParameter("container_wt", OleDbType.VarWChar, 20, "container_wt"));
                    // Original parameters in WHERE order: order_no, pre_entry_id, the
                    // container_model pair, container_no, then the container_wt pair, giving seven
                    // values for seven placeholders.
                    myUpdate.Parameters.Add(new OleDbParameter("Original_order_no", OleDbType.VarWChar, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "order_no", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_pre_entry_id", OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "pre_entry_id", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_container_model", OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "container_model", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_container_model1", OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "container_model", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_container_no", OleDbType.VarWChar, 70, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "container_no", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_container_wt", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "container_wt", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_container_wt1", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "container_wt", System.Data.DataRowVersion.Original, null));
                    // myInsert is reassigned. The Form_List insert command already given to the
                    // adapter stays there until InsertCommand is replaced below.
                    myInsert = new OleDbCommand("INSERT INTO Container_number(pre_entry_id, order_no, container_no, container_model, container_wt) VALUES (?, ?, ?, ?, ?)", cn);
                    myInsert.Transaction = objTransaction;
                    myInsert.Parameters.Add(new OleDbParameter("pre_entry_id", OleDbType.VarWChar, 50, "pre_entry_id"));
                    myInsert.Parameters.Add(new OleDbParameter("order_no", OleDbType.VarWChar, 4, "order_no"));
                    myInsert.Parameters.Add(new OleDbParameter("container_no", OleDbType.VarWChar, 70, "container_no"));
                    myInsert.Parameters.Add(new OleDbParameter("container_model", OleDbType.VarWChar, 1, "container_model"));
                    myInsert.Parameters.Add(new OleDbParameter("container_wt", OleDbType.VarWChar, 20, "container_wt"));
                    // Deleted Container_number rows are matched with the same WHERE as the update,
                    // filled only from Original values.
                    objDel = new OleDbCommand();
                    objDel.Connection = cn;
                    objDel.Transaction = objTransaction;
                    // The placeholder layout repeats the UPDATE's WHERE, so the seven Original
                    // parameters below mirror the seven in the update command.
                    objDel.CommandText = "DELETE FROM Container_number WHERE (order_no = ?) AND (pre_entry_id = ?) AND (container_model = ? OR ? IS NULL AND container_model IS NULL) AND (container_no = ?) AND (container_wt = ? OR ? IS NULL AND container_wt IS NULL)";
                    objDel.Parameters.Add(new OleDbParameter("Original_order_no", OleDbType.VarWChar, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "order_no", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_pre_entry_id", OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "pre_entry_id", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_container_model", OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "container_model", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_container_model1", OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "container_model", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_container_no", OleDbType.VarWChar, 70, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "container_no", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_container_wt", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "container_wt", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_container_wt1", OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "container_wt", System.Data.DataRowVersion.Original, null));
                    // Cleared and rebuilt so that the only mapping names Container_number, the
                    // name under which the DataTable is looked up when Update runs.
                    objDataAdpter.TableMappings.Clear();
                    objDataAdpter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                        new System.Data.Common.DataTableMapping("Table", "Container_number", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                             new System.Data.Common.DataColumnMapping("pre_entry_id", "pre_entry_id"),
                                                                                                                                                                                                             new System.Data.Common.DataColumnMapping("order_no", "order_no"),
                                                                                                                                                                                                             new System.Data.Common.DataColumnMapping("container_no", "container_no"),
                                                                                                                                                                                                             new System.Data.Common.DataColumnMapping("container_model", "container_model"),
                                                                                                                                                                                                             new System.Data.Common.DataColumnMapping("container_wt", "container_wt")})});
                    // Replaces all three Form_List commands with the Container_number ones before
                    // the next Update.
                    objDataAdpter.UpdateCommand = myUpdate;
                    objDataAdpter.InsertCommand = myInsert;
                    objDataAdpter.DeleteCommand = objDel;
                    // Same rules as for Form_List: Added rows use the INSERT, Modified rows the
                    // UPDATE, Deleted rows the DELETE, and Unchanged rows are skipped. A zero-row
                    // UPDATE or DELETE ends the save through the rollback path.
                    objDataAdpter.Update(((System.Data.DataTable)(sourceData.Container_number)));
                    
                    
                    // Last table, Cert_List. Here Transaction is set before Connection; the order
                    // of the two assignments makes no difference as long as both are in place
                    // before the adapter runs the command.
                    myUpdate = new OleDbCommand();
                    myUpdate.Transaction = objTransaction;
                    myUpdate.Connection = cn;
                    // Every Cert_List column in the WHERE is compared with a plain =, so there are
                    // no paired parameters: four SET values, then four Original values for
                    // order_no, pre_entry_id, cert_code and docu_code, in that order. A null
                    // Original in any of them leaves the row unmatched.
                    myUpdate.CommandText = "UPDATE Cert_List SET pre_entry_id = ?, order_no = ?, docu_code = ?, cert_code = ? WHERE (order_no = ?) AND (pre_entry_id = ?) AND (cert_code = ?) AND (docu_code = ?)";
                    myUpdate.Parameters.Add(new OleDbParameter("pre_entry_id", OleDbType.VarWChar, 50, "pre_entry_id"));
                    myUpdate.Parameters.Add(new OleDbParameter("order_no", OleDbType.VarWChar, 4, "order_no"));
                    myUpdate.Parameters.Add(new OleDbParameter("docu_code", OleDbType.VarWChar, 1, "docu_code"));
                    myUpdate.Parameters.Add(new OleDbParameter("cert_code", OleDbType.VarWChar, 70, "cert_code"));
                    // The Original parameters start here and must keep the WHERE order order_no,
                    // pre_entry_id, cert_code, docu_code. This differs from the SET order, where
                    // docu_code comes before cert_code.
                    myUpdate.Parameters.Add(new OleDbParameter("Original_order_no", OleDbType.VarWChar, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "order_no", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_pre_entry_id", OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "pre_entry_id", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_cert_code", OleDbType.VarWChar, 70, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "cert_code", System.Data.DataRowVersion.Original, null));
                    myUpdate.Parameters.Add(new OleDbParameter("Original_docu_code", OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "docu_code", System.Data.DataRowVersion.Original, null));
                    // This insert command is built through property assignments instead of the
                    // constructor. It ends up in the same state as the other inserts: bound to cn,
                    // enlisted in the shared transaction and given its four current-value
                    // parameters.
                    myInsert = new OleDbCommand();
                    myInsert.Transaction = objTransaction;
                    myInsert.Connection = cn;
                    myInsert.CommandText = "INSERT INTO Cert_List(pre_entry_id, order_no, docu_code, cert_code) VALUES (?, ?, ?, ?)";
                    myInsert.Connection = cn;
                    // The INSERT parameters follow the column list pre_entry_id, order_no,
                    // docu_code, cert_code exactly.
                    myInsert.Parameters.Add(new OleDbParameter("pre_entry_id", OleDbType.VarWChar, 50, "pre_entry_id"));
                    myInsert.Parameters.Add(new OleDbParameter("order_no", OleDbType.VarWChar, 4, "order_no"));
                    myInsert.Parameters.Add(new OleDbParameter("docu_code", OleDbType.VarWChar, 1, "docu_code"));
                    myInsert.Parameters.Add(new OleDbParameter("cert_code", OleDbType.VarWChar, 70, "cert_code"));
                    // Deletes removed Cert_List rows with the same four Original-value conditions
                    // as the update.
                    objDel = new OleDbCommand();
                    objDel.Transaction = objTransaction;
                    objDel.Connection = cn;
                    objDel.CommandText = "DELETE FROM Cert_List WHERE (order_no = ?) AND (pre_entry_id = ?) AND (cert_code = ?) AND (docu_code = ?)";
                    objDel.Parameters.Add(new OleDbParameter("Original_order_no", OleDbType.VarWChar, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "order_no", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_pre_entry_id", OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "pre_entry_id", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_cert_code", OleDbType.VarWChar, 70, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "cert_code", System.Data.DataRowVersion.Original, null));
                    objDel.Parameters.Add(new OleDbParameter("Original_docu_code", OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "docu_code", System.Data.DataRowVersion.Original, null));
                    // One mapping again, now for Cert_List, so the last Update finds its table by
                    // name.
                    objDataAdpter.TableMappings.Clear();
                    objDataAdpter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                        new System.Data.Common.DataTableMapping("Table", "Cert_List", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                      new System.Data.Common.DataColumnMapping("pre_entry_id", "pre_entry_id"),
                                                                                                                                                                                                      new System.Data.Common.DataColumnMapping("order_no", "order_no"),
                                                                                                                                                                                                      new System.Data.Common.DataColumnMapping("docu_code", "docu_code"),
                                                                                                                                                                                                      new System.Data.Common.DataColumnMapping("cert_code", "cert_code")})});
                    // The three commands are assigned in a different order than for the other
                    // tables. The order has no effect; what matters is that all three are set
                    // before Update runs.
                    objDataAdpter.UpdateCommand = myUpdate;
                    objDataAdpter.DeleteCommand = objDel;
                    objDataAdpter.InsertCommand = myInsert;
                    // Last write in the transaction. An exception from here still undoes the
                    // header, the earlier detail tables and the three deletes.
                    objDataAdpter.Update(((System.Data.DataTable)(sourceData.Cert_List)));
                    // Commit comes only after all four Update calls have returned. Nothing written
                    // since BeginTransaction is permanent before this line, so an exception
                    // anywhere earlier leaves the stored data as it was.
                    objTransaction.Commit();
                }
                catch (Exception e)
                {
                    // Rolls back the deletes and every adapter write made so far. Rows the adapter
                    // already accepted in the DataSet keep their accepted state, so after a failed
                    // save the DataSet may no longer show those rows as changed.
                    objTransaction.Rollback();
                    // The caught exception is passed on as the inner exception, together with the
                    // error code, the message and the log handler taken from m_objPara. This throw
                    // happens inside the outer try, so the outer catch receives it as well.
                    throw new CusdeciException(ErrorCode.CUSTOM_DATAPROCESS, "修改单证信息错误", m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), e);
                }


                #endregion
                // Reached only after the commit; the finally block still runs and closes the
                // connection before the value reaches the caller.
                return true;

            }
            catch (Exception e)
            {
                #region 异常处理
                // Wraps every failure that reaches this point with the same code and message:
                // errors from opening the connection, the three deletes, the header read, the
                // merge and the encryption step, and also the CusdeciException thrown by the inner
                // catch.
                throw new CusdeciException(ErrorCode.CUSTOM_DATAPROCESS, "修改单证信息错误", m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), e);
                #endregion
            }
            finally
            {
                // Runs on every path once the connection was obtained. When an error came from
                // outside the inner try, the transaction is still pending here, and closing the
                // OleDbConnection rolls it back.
                cn.Close();
            }
        }
        #endregion
    }
}
