/*
 * Keeps customs form header records as rows of text columns inside the CustomData DataSet, keyed
 * by pre_entry_id, and gives typed ways to build, add, find, read, enumerate and remove them.
 * InitClass builds the columns, the primary key and the not-null rules, and stores each DataColumn
 * in a field. InitVars rebinds those fields by name when a copy of the table is made. Every row
 * the table creates comes from NewRowFromBuilder as a Form_HeadRow, which caches its owning table
 * and reads and writes cells through these column fields. Row change notifications pass through
 * the On... overrides, which raise typed events after the base events. The column fields must be
 * bound before any row is created or any row property is used.
 */
namespace com.obvolor.cusdeci.logical.CustomDataManager {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class CustomData : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class Form_HeadDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Returns the DataColumn bound to "note_s" by InitClass or InitVars. Row code indexes
            /// cells with this object rather than looking the column up by name on each access. If
            /// InitVars finds no column of that name, this returns null.
            /// </summary>
            internal global::System.Data.DataColumn note_sColumn {
                get {
                    return this.columnnote_s;
                }
            }
            
            /// <summary>
            /// Casts the row at a zero-based position in Rows to the typed row class. The cast
            /// holds because NewRowFromBuilder only ever builds Form_HeadRow objects. An index
            /// below 0 or at or beyond Rows.Count makes DataRowCollection throw
            /// IndexOutOfRangeException. Rows that were deleted but whose deletion was not yet
            /// accepted still occupy positions here.
            /// </summary>
            public Form_HeadRow this[int index] {
                get {
                    return ((Form_HeadRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Raised from OnRowChanged after the base RowChanged event has run. It carries the row
            /// already cast to Form_HeadRow, together with the DataRowAction of the change.
            /// </summary>
            public event Form_HeadRowChangeEventHandler Form_HeadRowChanged;
            
            /// <summary>
            /// Raised from OnRowChanging before a change is applied. The handlers run on the
            /// caller's thread, so an exception thrown in one of them reaches the code that made
            /// the change.
            /// </summary>
            public event Form_HeadRowChangeEventHandler Form_HeadRowChanging;
            
            /// <summary>
            /// Raised from OnRowDeleted once a row has been deleted. Reading that row's current
            /// values at this point throws, because a deleted row only keeps its original version.
            /// </summary>
            public event Form_HeadRowChangeEventHandler Form_HeadRowDeleted;
            
            /// <summary>
            /// Raised from OnRowDeleting before the deletion takes effect, while the row's values
            /// can still be read.
            /// </summary>
            public event Form_HeadRowChangeEventHandler Form_HeadRowDeleting;
            
            /// <summary>
            /// Attaches a row that the caller built with NewForm_HeadRow and filled in.
            /// DataRowCollection.Add throws ArgumentException if the row already belongs to this
            /// table or to another one. It throws ConstraintException if pre_entry_id duplicates an
            /// existing key, and NoNullAllowedException if a not-null column still holds DBNull.
            /// When any of these happens, the row stays detached.
            /// </summary>
            public void AddForm_HeadRow(Form_HeadRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Creates, fills and attaches a row in one call, taking one string for each column.
            /// The parameters follow the column order set up in InitClass. For example, the third
            /// argument becomes customs_id and the last one becomes note_s. The same constraint
            /// checks as the single-row overload apply when the row is added.
            /// </summary>
            public Form_HeadRow AddForm_HeadRow(string ie_flag, string pre_entry_id, string customs_id, string manual_no, string contr_no, string i_e_date, string d_date, string trade_co, string trade_name, string owner_code, string owner_name, string agent_code, string agent_name, string traf_mode, string traf_name, string voyage_no, string bill_no, string trade_mode, string cut_mode, string in_ratio, string pay_way, string lisence_no, string trade_country, string distinate_port, string district_code, string appr_no, string trans_mode, string fee_mark, string fee_rate, string fee_curr, string insur_mark, string insur_rate, string insur_curr, string other_mark, string other_rate, string other_curr, string pack_no, string wrap_type, string gross_wt, string net_wt, string ex_source, string type_er, string entry_group, string is_status, string username, string create_date, string del_flag, string RaDeclNo, string RaManualNo, string StoreNo, string PrdtID, string i_e_port, string print_date, string note_s) {
                // NewRow goes through NewRowFromBuilder, so this cast always matches the actual
                // row type. The new row is detached, and its cells start at the column defaults.
                Form_HeadRow rowForm_HeadRow = ((Form_HeadRow)(this.NewRow()));
                // The positions in this array must match the positions of the columns in Columns.
                // If the columns are reordered or one is inserted in InitClass, this list and the
                // parameter list must change the same way, or values will land in the wrong cells.
                object[] columnValuesArray = new object[] {
                        ie_flag,
                        pre_entry_id,
                        customs_id,
                        manual_no,
                        contr_no,
                        i_e_date,
                        d_date,
                        trade_co,
                        trade_name,
                        owner_code,
                        owner_name,
                        agent_code,
                        agent_name,
                        traf_mode,
                        traf_name,
                        voyage_no,
                        bill_no,
                        trade_mode,
                        cut_mode,
                        in_ratio,
                        pay_way,
                        lisence_no,
                        trade_country,
                        distinate_port,
                        district_code,
                        appr_no,
                        trans_mode,
                        fee_mark,
                        fee_rate,
                        fee_curr,
                        insur_mark,
                        insur_rate,
                        insur_curr,
                        other_mark,
                        other_rate,
                        other_curr,
                        pack_no,
                        wrap_type,
                        gross_wt,
                        net_wt,
                        ex_source,
                        type_er,
                        entry_group,
                        is_status,
                        username,
                        create_date,
                        del_flag,
                        RaDeclNo,
                        RaManualNo,
                        StoreNo,
                        PrdtID,
                        i_e_port,
                        print_date,
                        note_s};
                // Sets every cell of the row in one assignment, in column order. If the array were
                // longer than the column collection, DataRow would throw ArgumentException.
                rowForm_HeadRow.ItemArray = columnValuesArray;
                // This is the point where the uniqueness of pre_entry_id and the not-null rules
                // are checked. If the add fails, the exception propagates and the row is not
                // returned.
                this.Rows.Add(rowForm_HeadRow);
                // Returns the row now in the table, so the caller can read it or keep editing it
                // without looking it up again.
                return rowForm_HeadRow;
            }
            
            /// <summary>
            /// Looks up a row by its primary key. The key was set in InitClass by declaring
            /// Constraint1 on pre_entry_id with isPrimaryKey set to true. Rows.Find needs that key
            /// to exist, and it returns null when no row has the given value. The result is cast
            /// straight to the typed row.
            /// </summary>
            public Form_HeadRow FindBypre_entry_id(string pre_entry_id) {
                return ((Form_HeadRow)(this.Rows.Find(new object[] {
                            pre_entry_id})));
            }
            
            /// <summary>
            /// Makes foreach over the table walk Rows directly. Each element comes back as object
            /// and needs a cast to Form_HeadRow. Deleted rows that have not been accepted are still
            /// included, and reading their current values throws.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Copies the table's schema (columns and constraints) without its rows. base.Clone
            /// builds the new table through CreateInstance, which is why the cast to
            /// Form_HeadDataTable succeeds.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                Form_HeadDataTable cln = ((Form_HeadDataTable)(base.Clone()));
                // The copy's column fields must point at the copy's own DataColumn objects, not at
                // this table's. InitVars looks each column up by name in the copy's Columns to
                // achieve that. Without this step, rows of the copy would index cells with columns
                // that belong to a different table.
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// The base class calls this whenever it needs a new, empty table of the same kind, for
            /// example inside Clone. Returning the typed class keeps copies strongly typed.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new Form_HeadDataTable();
            }
            
            /// <summary>
            /// Points every column field at the column of the same name in Columns.
            /// DataColumnCollection returns null for a name it does not contain, so a column that
            /// is missing or renamed leaves its field null. The names used here must stay identical
            /// to the names given in InitClass.
            /// </summary>
            internal void InitVars() {
                this.columnie_flag = base.Columns["ie_flag"];
                this.columnpre_entry_id = base.Columns["pre_entry_id"];
                this.columncustoms_id = base.Columns["customs_id"];
                this.columnmanual_no = base.Columns["manual_no"];
                this.columncontr_no = base.Columns["contr_no"];
                this.columni_e_date = base.Columns["i_e_date"];
                this.columnd_date = base.Columns["d_date"];
                this.columntrade_co = base.Columns["trade_co"];
                this.columntrade_name = base.Columns["trade_name"];
                this.columnowner_code = base.Columns["owner_code"];
                this.columnowner_name = base.Columns["owner_name"];
                this.columnagent_code = base.Columns["agent_code"];
                this.columnagent_name = base.Columns["agent_name"];
                this.columntraf_mode = base.Columns["traf_mode"];
                this.columntraf_name = base.Columns["traf_name"];
                this.columnvoyage_no = base.Columns["voyage_no"];
                this.columnbill_no = base.Columns["bill_no"];
                this.columntrade_mode = base.Columns["trade_mode"];
                this.columncut_mode = base.Columns["cut_mode"];
                this.columnin_ratio = base.Columns["in_ratio"];
                this.columnpay_way = base.Columns["pay_way"];
                this.columnlisence_no = base.Columns["lisence_no"];
                this.columntrade_country = base.Columns["trade_country"];
                this.columndistinate_port = base.Columns["distinate_port"];
                this.columndistrict_code = base.Columns["district_code"];
                this.columnappr_no = base.Columns["appr_no"];
                this.columntrans_mode = base.Columns["trans_mode"];
                this.columnfee_mark = base.Columns["fee_mark"];
                this.columnfee_rate = base.Columns["fee_rate"];
                this.columnfee_curr = base.Columns["fee_curr"];
                this.columninsur_mark = base.Columns["insur_mark"];
                this.columninsur_rate = base.Columns["insur_rate"];
                this.columninsur_curr = base.Columns["insur_curr"];
                this.columnother_mark = base.Columns["other_mark"];
                this.columnother_rate = base.Columns["other_rate"];
                this.columnother_curr = base.Columns["other_curr"];
                this.columnpack_no = base.Columns["pack_no"];
                this.columnwrap_type = base.Columns["wrap_type"];
                this.columngross_wt = base.Columns["gross_wt"];
                this.columnnet_wt = base.Columns["net_wt"];
                this.columnex_source = base.Columns["ex_source"];
                this.columntype_er = base.Columns["type_er"];
                this.columnentry_group = base.Columns["entry_group"];
                this.columnis_status = base.Columns["is_status"];
                this.columnusername = base.Columns["username"];
                this.columncreate_date = base.Columns["create_date"];
                this.columndel_flag = base.Columns["del_flag"];
                this.columnRaDeclNo = base.Columns["RaDeclNo"];
                this.columnRaManualNo = base.Columns["RaManualNo"];
                this.columnStoreNo = base.Columns["StoreNo"];
                this.columnPrdtID = base.Columns["PrdtID"];
                this.columni_e_port = base.Columns["i_e_port"];
                this.columnprint_date = base.Columns["print_date"];
                this.columnnote_s = base.Columns["note_s"];
            }

            /// <summary>
            /// Builds the table's schema. It creates one string column per header field, adds each
            /// column in a fixed order, declares the primary key, and marks which columns reject
            /// DBNull. The order of the adds defines the positions that the value-taking
            /// AddForm_HeadRow relies on.
            /// </summary>
            private void InitClass() {
                // Each column holds text, has no computed expression, and maps to an XML element
                // when the DataSet is written to or read from XML.
                this.columnie_flag = new global::System.Data.DataColumn("ie_flag", typeof(string), null, global::System.Data.MappingType.Element);
                // Adding the column to Columns fixes its position, and its position is its index
                // in ItemArray.
                base.Columns.Add(this.columnie_flag);
                this.columnpre_entry_id = new global::System.Data.DataColumn("pre_entry_id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpre_entry_id);
                this.columncustoms_id = new global::System.Data.DataColumn("customs_id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncustoms_id);
                this.columnmanual_no = new global::System.Data.DataColumn("manual_no", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmanual_no);
                this.columncontr_no = new global::System.Data.DataColumn("contr_no", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncontr_no);
                this.columni_e_date = new global::System.Data.DataColumn("i_e_date", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columni_e_date);
                this.columnd_date = new global::System.Data.DataColumn("d_date", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnd_date);
                this.columntrade_co = new global::System.Data.DataColumn("trade_co", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntrade_co);
                this.columntrade_name = new global::System.Data.DataColumn("trade_name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntrade_name);
                this.columnowner_code = new global::System.Data.DataColumn("owner_code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnowner_code);
                this.columnowner_name = new global::System.Data.DataColumn("owner_name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnowner_name);
                this.columnagent_code = new global::System.Data.DataColumn("agent_code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnagent_code);
                this.columnagent_name = new global::System.Data.DataColumn("agent_name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnagent_name);
                this.columntraf_mode = new global::System.Data.DataColumn("traf_mode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntraf_mode);
                this.columntraf_name = new global::System.Data.DataColumn("traf_name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntraf_name);
                this.columnvoyage_no = new global::System.Data.DataColumn("voyage_no", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnvoyage_no);
                this.columnbill_no = new global::System.Data.DataColumn("bill_no", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbill_no);
                this.columntrade_mode = new global::System.Data.DataColumn("trade_mode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntrade_mode);
                this.columncut_mode = new global::System.Data.DataColumn("cut_mode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncut_mode);
                this.columnin_ratio = new global::System.Data.DataColumn("in_ratio", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnin_ratio);
                this.columnpay_way = new global::System.Data.DataColumn("pay_way", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpay_way);
                this.columnlisence_no = new global::System.Data.DataColumn("lisence_no", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlisence_no);
                this.columntrade_country = new global::System.Data.DataColumn("trade_country", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntrade_country);
                this.columndistinate_port = new global::System.Data.DataColumn("distinate_port", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndistinate_port);
                this.columndistrict_code = new global::System.Data.DataColumn("district_code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndistrict_code);
                this.columnappr_no = new global::System.Data.DataColumn("appr_no", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnappr_no);
                this.columntrans_mode = new global::System.Data.DataColumn("trans_mode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntrans_mode);
                this.columnfee_mark = new global::System.Data.DataColumn("fee_mark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfee_mark);
                this.columnfee_rate = new global::System.Data.DataColumn("fee_rate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfee_rate);
                this.columnfee_curr = new global::System.Data.DataColumn("fee_curr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfee_curr);
                this.columninsur_mark = new global::System.Data.DataColumn("insur_mark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninsur_mark);
                this.columninsur_rate = new global::System.Data.DataColumn("insur_rate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninsur_rate);
                this.columninsur_curr = new global::System.Data.DataColumn("insur_curr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninsur_curr);
                this.columnother_mark = new global::System.Data.DataColumn("other_mark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnother_mark);
                this.columnother_rate = new global::System.Data.DataColumn("other_rate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnother_rate);
                this.columnother_curr = new global::System.Data.DataColumn("other_curr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnother_curr);
                this.columnpack_no = new global::System.Data.DataColumn("pack_no", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpack_no);
                this.columnwrap_type = new global::System.Data.DataColumn("wrap_type", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnwrap_type);
                this.columngross_wt = new global::System.Data.DataColumn("gross_wt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columngross_wt);
                this.columnnet_wt = new global::System.Data.DataColumn("net_wt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnet_wt);
                this.columnex_source = new global::System.Data.DataColumn("ex_source", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnex_source);
                this.columntype_er = new global::System.Data.DataColumn("type_er", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntype_er);
                this.columnentry_group = new global::System.Data.DataColumn("entry_group", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnentry_group);
                this.columnis_status = new global::System.Data.DataColumn("is_status", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnis_status);
                this.columnusername = new global::System.Data.DataColumn("username", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnusername);
                this.columncreate_date = new global::System.Data.DataColumn("create_date", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncreate_date);
                this.columndel_flag = new global::System.Data.DataColumn("del_flag", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndel_flag);
                this.columnRaDeclNo = new global::System.Data.DataColumn("RaDeclNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRaDeclNo);
                this.columnRaManualNo = new global::System.Data.DataColumn("RaManualNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRaManualNo);
                this.columnStoreNo = new global::System.Data.DataColumn("StoreNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStoreNo);
                this.columnPrdtID = new global::System.Data.DataColumn("PrdtID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrdtID);
                this.columni_e_port = new global::System.Data.DataColumn("i_e_port", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columni_e_port);
                this.columnprint_date = new global::System.Data.DataColumn("print_date", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprint_date);
                this.columnnote_s = new global::System.Data.DataColumn("note_s", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnote_s);
                // Declares Constraint1 as a unique constraint on pre_entry_id. Passing true makes
                // pre_entry_id the table's PrimaryKey, which FindBypre_entry_id depends on. From
                // this point, adding or editing a row so that two rows share a pre_entry_id throws
                // ConstraintException.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnpre_entry_id}, true));
                // The not-null rules start here. A column set this way rejects DBNull when a row
                // is added or an edit is ended. Every column left out of this list may hold
                // DBNull, and that is why the row getters for those columns catch a failed cast.
                this.columnie_flag.AllowDBNull = false;
                this.columnpre_entry_id.AllowDBNull = false;
                // Marks the key column as unique, which matches the uniqueness already enforced by
                // Constraint1.
                this.columnpre_entry_id.Unique = true;
                this.columncustoms_id.AllowDBNull = false;
                this.columntrade_co.AllowDBNull = false;
                this.columntrade_name.AllowDBNull = false;
                this.columnowner_code.AllowDBNull = false;
                this.columnowner_name.AllowDBNull = false;
                this.columnagent_code.AllowDBNull = false;
                this.columnagent_name.AllowDBNull = false;
                this.columntraf_mode.AllowDBNull = false;
                this.columntraf_name.AllowDBNull = false;
                this.columnbill_no.AllowDBNull = false;
                this.columntrade_mode.AllowDBNull = false;
                this.columncut_mode.AllowDBNull = false;
                this.columntrade_country.AllowDBNull = false;
                this.columndistinate_port.AllowDBNull = false;
                this.columndistrict_code.AllowDBNull = false;
                this.columntrans_mode.AllowDBNull = false;
                this.columngross_wt.AllowDBNull = false;
                this.columnnet_wt.AllowDBNull = false;
                this.columnex_source.AllowDBNull = false;
                this.columntype_er.AllowDBNull = false;
                this.columnentry_group.AllowDBNull = false;
                this.columnis_status.AllowDBNull = false;
                this.columnusername.AllowDBNull = false;
                this.columncreate_date.AllowDBNull = false;
                this.columndel_flag.AllowDBNull = false;
            }
            
            /// <summary>
            /// Returns a detached row with this table's schema, typed as Form_HeadRow. The row only
            /// joins the table when it is passed to AddForm_HeadRow, so until then Find and the
            /// indexer will not see it.
            /// </summary>
            public Form_HeadRow NewForm_HeadRow() {
                return ((Form_HeadRow)(this.NewRow()));
            }
            
            /// <summary>
            /// DataTable calls this from NewRow and when it loads rows. Because of this override,
            /// every row held by the table is a Form_HeadRow, and the casts in the indexer, in
            /// Find, and in the event overrides depend on that.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new Form_HeadRow(builder);
            }
            
            /// <summary>
            /// Tells the base DataTable that Form_HeadRow is the class of its rows.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(Form_HeadRow);
            }
            
            /// <summary>
            /// Relays a completed change of a row (added, changed, committed, rolled back, and so
            /// on) to subscribers of the typed event. e.Action is passed on unchanged.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                // Calling the base first means handlers of the plain RowChanged event always run
                // before handlers of Form_HeadRowChanged.
                base.OnRowChanged(e);
                // The event field is null while nobody is subscribed, so the typed argument object
                // is only created when a handler exists.
                if ((this.Form_HeadRowChanged != null)) {
                    this.Form_HeadRowChanged(this, new Form_HeadRowChangeEvent(((Form_HeadRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Relays a pending change of a row before it is applied. Base handlers run first, then
            /// the typed handlers receive the same row, cast to Form_HeadRow.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.Form_HeadRowChanging != null)) {
                    this.Form_HeadRowChanging(this, new Form_HeadRowChangeEvent(((Form_HeadRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Relays a completed deletion. The row passed on is in the Deleted state, so handlers
            /// can only read its original values.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.Form_HeadRowDeleted != null)) {
                    this.Form_HeadRowDeleted(this, new Form_HeadRowChangeEvent(((Form_HeadRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Relays a pending deletion while the row's current values are still readable. The
            /// base RowDeleting event fires before the typed one.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.Form_HeadRowDeleting != null)) {
                    this.Form_HeadRowDeleting(this, new Form_HeadRowChangeEvent(((Form_HeadRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Takes the row out of Rows entirely. This acts as a delete followed by accepting the
            /// change for that row, so no pending deletion is kept to be sent on later, unlike
            /// calling Delete on the row. Passing a row that is not in this table makes
            /// DataRowCollection throw.
            /// </summary>
            public void RemoveForm_HeadRow(Form_HeadRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public partial class Form_HeadRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed reference to the owning table, set once in the constructor. The properties use
            /// it to reach the column fields, so each cell access goes through a column object
            /// instead of a name lookup.
            /// </summary>
            private Form_HeadDataTable tableForm_Head;

            /// <summary>
            /// Only reachable through the DataRowBuilder that the owning table passes in from
            /// NewRowFromBuilder. Code outside the assembly therefore obtains rows from
            /// NewForm_HeadRow, not with new.
            /// </summary>
            internal Form_HeadRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The builder has already tied the row to its table, so Table refers to a
                // Form_HeadDataTable here, and the cast succeeds for rows that this table creates.
                this.tableForm_Head = ((Form_HeadDataTable)(this.Table));
            }

            /// <summary>
            /// A not-null column, so its getter casts without a try block. If the cell still holds
            /// DBNull, for example on a fresh row from NewForm_HeadRow before this field is set,
            /// the cast throws a plain InvalidCastException rather than StrongTypingException.
            /// </summary>
            public string ie_flag {
                get {
                    return ((string)(this[this.tableForm_Head.ie_flagColumn]));
                }
                set {
                    this[this.tableForm_Head.ie_flagColumn] = value;
                }
            }
            
            /// <summary>
            /// Read and write the primary key value. For a row already in the table, assigning a
            /// value that another row already uses breaks Constraint1 and throws. This happens at
            /// once, or at EndEdit when the row is inside an edit. Changing the key also changes
            /// what FindBypre_entry_id finds.
            /// </summary>
            public string pre_entry_id {
                get {
                    return ((string)(this[this.tableForm_Head.pre_entry_idColumn]));
                }
                set {
                    this[this.tableForm_Head.pre_entry_idColumn] = value;
                }
            }
            
            /// <summary>
            /// Not null by schema, so the value must be set before the row is added. A DBNull cell
            /// surfaces as InvalidCastException when read.
            /// </summary>
            public string customs_id {
                get {
                    return ((string)(this[this.tableForm_Head.customs_idColumn]));
                }
                set {
                    this[this.tableForm_Head.customs_idColumn] = value;
                }
            }
            
            /// <summary>
            /// This column may hold DBNull, and casting DBNull to string fails. The getter turns
            /// that failure into a StrongTypingException, which keeps the original exception as its
            /// inner exception. Callers that expect empty cells must catch that exception, because
            /// the getter has no null-returning path.
            /// </summary>
            public string manual_no {
                get {
                    // The cast is the only step that can fail here. Indexing with a valid column
                    // on a row that has not been deleted just returns the stored object.
                    try {
                        return ((string)(this[this.tableForm_Head.manual_noColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Wraps the cast failure with a message saying that the cell is DBNull, so
                        // the caller sees a data-typing error instead of a bare cast error.
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                // Writes the string into the cell through the row indexer. Change events are
                // raised through the table's On... overrides, unless the row is in an edit, in
                // which case they come when the edit ends.
                set {
                    this[this.tableForm_Head.manual_noColumn] = value;
                }
            }
            
            /// <summary>
            /// Optional column. Reading it while the cell is DBNull throws StrongTypingException,
            /// as with manual_no.
            /// </summary>
            public string contr_no {
                get {
                    try {
                        return ((string)(this[this.tableForm_Head.contr_noColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_Head.contr_noColumn] = value;
                }
            }
            
            /// <summary>
            /// Holds the date as text. Nothing here parses or checks a date format, so any string
            /// is accepted and returned exactly as stored. Reading it while the cell is DBNull
            /// throws StrongTypingException.
            /// </summary>
            public string i_e_date {
                get {
                    try {
                        return ((string)(this[this.tableForm_Head.i_e_dateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_Head.i_e_dateColumn] = value;
                }
            }
            
            /// <summary>
            /// Another text-only date field. It may hold DBNull, and reading it in that state
            /// throws StrongTypingException.
            /// </summary>
            public string d_date {
                get {
                    try {
                        return ((string)(this[this.tableForm_Head.d_dateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_Head.d_dateColumn] = value;
                }
            }
            
            /// <summary>
            /// Required column, read with a direct cast. It is one of the code and name pairs
            /// (trade, owner, agent) that the schema requires to be filled before a row can be
            /// added.
            /// </summary>
            public string trade_co {
                get {
                    return ((string)(this[this.tableForm_Head.trade_coColumn]));
                }
                set {
                    this[this.tableForm_Head.trade_coColumn] = value;
                }
            }
            
            /// <summary>
            /// Required partner of trade_co. A row cannot be added while this cell is DBNull.
            /// </summary>
            public string trade_name {
                get {
                    return ((string)(this[this.tableForm_Head.trade_nameColumn]));
                }
                set {
                    this[this.tableForm_Head.trade_nameColumn] = value;
                }
            }
            
            /// <summary>
            /// Required column. A DBNull cell is rejected when the row is added, so for rows
            /// already in the table the direct cast in the getter succeeds.
            /// </summary>
            public string owner_code {
                get {
                    return ((string)(this[this.tableForm_Head.owner_codeColumn]));
                }
                set {
                    this[this.tableForm_Head.owner_codeColumn] = value;
                }
            }
            
            /// <summary>
            /// Required partner of owner_code, with the same direct cast and the same add-time
            /// not-null check.
            /// </summary>
            public string owner_name {
                get {
                    return ((string)(this[this.tableForm_Head.owner_nameColumn]));
                }
                set {
                    this[this.tableForm_Head.owner_nameColumn] = value;
                }
            }
            
            /// <summary>
            /// Required column, with no try block around the cast.
            /// </summary>
            public string agent_code {
                get {
                    return ((string)(this[this.tableForm_Head.agent_codeColumn]));
                }
                set {
                    this[this.tableForm_Head.agent_codeColumn] = value;
                }
            }
            
            /// <summary>
            /// Required partner of agent_code. It must hold a string before the row joins the
            /// table.
            /// </summary>
            public string agent_name {
                get {
                    return ((string)(this[this.tableForm_Head.agent_nameColumn]));
                }
                set {
                    this[this.tableForm_Head.agent_nameColumn] = value;
                }
            }
            
            /// <summary>
            /// Required column. It is stored as text, so any mode value is kept exactly as given.
            /// </summary>
            public string traf_mode {
                get {
                    return ((string)(this[this.tableForm_Head.traf_modeColumn]));
                }
                set {
                    this[this.tableForm_Head.traf_modeColumn] = value;
                }
            }
            
            /// <summary>
            /// Required column, read with a direct cast.
            /// </summary>
            public string traf_name {
                get {
                    return ((string)(this[this.tableForm_Head.traf_nameColumn]));
                }
                set {
                    this[this.tableForm_Head.traf_nameColumn] = value;
                }
            }
            
            /// <summary>
            /// One of the optional columns. A DBNull value shows up as StrongTypingException when
            /// read, not as null.
            /// </summary>
            public string voyage_no {
                get {
                    try {
                        return ((string)(this[this.tableForm_Head.voyage_noColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_Head.voyage_noColumn] = value;
                }
            }
            
            /// <summary>
            /// Required column. The add-time not-null check means rows in the table always carry a
            /// string here.
            /// </summary>
            public string bill_no {
                get {
                    return ((string)(this[this.tableForm_Head.bill_noColumn]));
                }
                set {
                    this[this.tableForm_Head.bill_noColumn] = value;
                }
            }
            
            /// <summary>
            /// Required column, stored and returned as text without any lookup or check.
            /// </summary>
            public string trade_mode {
                get {
                    return ((string)(this[this.tableForm_Head.trade_modeColumn]));
                }
                set {
                    this[this.tableForm_Head.trade_modeColumn] = value;
                }
            }
            
            /// <summary>
            /// Required column. A row still holding DBNull here is refused by AddForm_HeadRow with
            /// NoNullAllowedException.
            /// </summary>
            public string cut_mode {
                get {
                    return ((string)(this[this.tableForm_Head.cut_modeColumn]));
                }
                set {
                    this[this.tableForm_Head.cut_modeColumn] = value;
                }
            }
            
            /// <summary>
            /// Holds a ratio as text. No numeric conversion happens, so callers have to parse it
            /// themselves. The cell may be DBNull, which makes the getter throw
            /// StrongTypingException.
            /// </summary>
            public string in_ratio {
                get {
                    try {
                        return ((string)(this[this.tableForm_Head.in_ratioColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_Head.in_ratioColumn] = value;
                }
            }
            
            /// <summary>
            /// Optional column, wrapped the same way as manual_no.
            /// </summary>
            public string pay_way {
                get {
                    try {
                        return ((string)(this[this.tableForm_Head.pay_wayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_Head.pay_wayColumn] = value;
                }
            }
            
            /// <summary>
            /// Optional column. Reading it while the cell is DBNull throws StrongTypingException.
            /// </summary>
            public string lisence_no {
                get {
                    try {
                        return ((string)(this[this.tableForm_Head.lisence_noColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_Head.lisence_noColumn] = value;
                }
            }
            
            /// <summary>
            /// Required column, read with a direct cast.
            /// </summary>
            public string trade_country {
                get {
                    return ((string)(this[this.tableForm_Head.trade_countryColumn]));
                }
                set {
                    this[this.tableForm_Head.trade_countryColumn] = value;
                }
            }
            
            /// <summary>
            /// Required column. The property name matches the column name "distinate_port" exactly
            /// as spelled, and the cell is found through the matching column field.
            /// </summary>
            public string distinate_port {
                get {
                    return ((string)(this[this.tableForm_Head.distinate_portColumn]));
                }
                set {
                    this[this.tableForm_Head.distinate_portColumn] = value;
                }
            }
            
            /// <summary>
            /// Required column. The value must be present before the row is added.
            /// </summary>
            public string district_code {
                get {
                    return ((string)(this[this.tableForm_Head.district_codeColumn]));
                }
                set {
                    this[this.tableForm_Head.district_codeColumn] = value;
                }
            }
            
            /// <summary>
            /// Optional column. A DBNull cell turns into StrongTypingException when read.
            /// </summary>
            public string appr_no {
                get {
                    try {
                        return ((string)(this[this.tableForm_Head.appr_noColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_Head.appr_noColumn] = value;
                }
            }
            
            /// <summary>
            /// Required column, stored as text.
            /// </summary>
            public string trans_mode {
                get {
                    return ((string)(this[this.tableForm_Head.trans_modeColumn]));
                }
                set {
                    this[this.tableForm_Head.trans_modeColumn] = value;
                }
            }
            
            /// <summary>
            /// First of three optional fee cells: mark, rate and currency. Each of them may be
            /// DBNull independently of the others, and each getter throws StrongTypingException
            /// when its own cell is DBNull. Nothing here enforces that the three are set together.
            /// </summary>
            public string fee_mark {
                get {
                    try {
                        return ((string)(this[this.tableForm_Head.fee_markColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_Head.fee_markColumn] = value;
                }
            }
            
            /// <summary>
            /// Fee rate kept as text, with no numeric parsing. It may be DBNull.
            /// </summary>
            public string fee_rate {
                get {
                    try {
                        return ((string)(this[this.tableForm_Head.fee_rateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_Head.fee_rateColumn] = value;
                }
            }
            
            /// <summary>
            /// Fee currency as text. It may be DBNull, in which case reading it throws
            /// StrongTypingException.
            /// </summary>
            public string fee_curr {
                get {
                    try {
                        return ((string)(this[this.tableForm_Head.fee_currColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_Head.fee_currColumn] = value;
                }
            }
            
            /// <summary>
            /// First of the three optional insurance cells. They follow the same pattern as the fee
            /// trio: each one is checked only by its own getter.
            /// </summary>
            public string insur_mark {
                get {
                    try {
                        return ((string)(this[this.tableForm_Head.insur_markColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_Head.insur_markColumn] = value;
                }
            }
            
            /// <summary>
            /// Insurance rate as text. Reading it while the cell is DBNull throws
            /// StrongTypingException.
            /// </summary>
            public string insur_rate {
                get {
                    try {
                        return ((string)(this[this.tableForm_Head.insur_rateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_Head.insur_rateColumn] = value;
                }
            }
            
            /// <summary>
            /// Insurance currency as text. It is optional, and reading it while empty throws
            /// StrongTypingException.
            /// </summary>
            public string insur_curr {
                get {
                    try {
                        return ((string)(this[this.tableForm_Head.insur_currColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_Head.insur_currColumn] = value;
                }
            }
            
            /// <summary>
            /// First of the three optional "other" cells. Mark, rate and currency each stand alone
            /// and can be DBNull separately.
            /// </summary>
            public string other_mark {
                get {
                    try {
                        return ((string)(this[this.tableForm_Head.other_markColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_Head.other_markColumn] = value;
                }
            }
            
            /// <summary>
            /// Rate stored as text. It is optional, so a DBNull cell throws StrongTypingException
            /// when read.
            /// </summary>
            public string other_rate {
                get {
                    try {
                        return ((string)(this[this.tableForm_Head.other_rateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_Head.other_rateColumn] = value;
                }
            }
            
            /// <summary>
            /// Optional currency cell. As with every wrapped getter here, reading a DBNull cell
            /// throws StrongTypingException with the cast failure as its inner exception, and
            /// assigning a string replaces the DBNull.
            /// </summary>
            public string other_curr {
                get {
                    try {
                        return ((string)(this[this.tableForm_Head.other_currColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_Head.other_currColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
