namespace com.obvolor.cusdeci.logical.CustomDataManager {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class CustomData : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class Form_HeadRow : global::System.Data.DataRow {
            /// <summary>
            ///Gets or sets the pack_no column's value in this row.
            ///</summary>
            public string pack_no {
                get {
                    // Casting DBNull to string fails, so this getter never returns null for an
                    // empty cell. Call Ispack_noNull first wherever the column may be empty.
                    try {
                        return ((string)(this[this.tableForm_Head.pack_noColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The failed cast is rethrown as StrongTypingException with the original
                        // exception kept as the inner one. Callers that catch the typed-data
                        // exception therefore handle every DBNull read from this getter the same
                        // way.
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    // Assigning through the row indexer runs the table's column-change events and
                    // column checks before the value is stored, so this setter can throw. To mark
                    // the column empty explicitly, call Setpack_noNull instead.
                    this[this.tableForm_Head.pack_noColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the wrap_type column's value in this row.
            ///</summary>
            public string wrap_type {
                get {
                    try {
                        // A DBNull cell throws StrongTypingException here. Test Iswrap_typeNull
                        // first.
                        return ((string)(this[this.tableForm_Head.wrap_typeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_Head.wrap_typeColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the gross_wt column's value in this row.
            ///</summary>
            public string gross_wt {
                get {
                    // This getter has no catch, so reading it while the cell holds DBNull throws a
                    // plain InvalidCastException, not StrongTypingException. The same is true of
                    // net_wt, ex_source, type_er, entry_group, is_status, username, create_date
                    // and del_flag below. Callers that catch only StrongTypingException will not
                    // catch these.
                    return ((string)(this[this.tableForm_Head.gross_wtColumn]));
                }
                set {
                    this[this.tableForm_Head.gross_wtColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the net_wt column's value in this row.
            ///</summary>
            public string net_wt {
                get {
                    return ((string)(this[this.tableForm_Head.net_wtColumn]));
                }
                set {
                    this[this.tableForm_Head.net_wtColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the ex_source column's value in this row.
            ///</summary>
            public string ex_source {
                get {
                    return ((string)(this[this.tableForm_Head.ex_sourceColumn]));
                }
                set {
                    this[this.tableForm_Head.ex_sourceColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the type_er column's value in this row.
            ///</summary>
            public string type_er {
                get {
                    return ((string)(this[this.tableForm_Head.type_erColumn]));
                }
                set {
                    this[this.tableForm_Head.type_erColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the entry_group column's value in this row.
            ///</summary>
            public string entry_group {
                get {
                    return ((string)(this[this.tableForm_Head.entry_groupColumn]));
                }
                set {
                    this[this.tableForm_Head.entry_groupColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the is_status column's value in this row.
            ///</summary>
            public string is_status {
                get {
                    return ((string)(this[this.tableForm_Head.is_statusColumn]));
                }
                set {
                    this[this.tableForm_Head.is_statusColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the username column's value in this row.
            ///</summary>
            public string username {
                get {
                    return ((string)(this[this.tableForm_Head.usernameColumn]));
                }
                set {
                    this[this.tableForm_Head.usernameColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the create_date column's value in this row.
            ///</summary>
            public string create_date {
                // The value is kept as a string, so no date format is enforced by this property.
                // It also has no DBNull catch, as noted for gross_wt.
                get {
                    return ((string)(this[this.tableForm_Head.create_dateColumn]));
                }
                set {
                    this[this.tableForm_Head.create_dateColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the del_flag column's value in this row.
            ///</summary>
            public string del_flag {
                get {
                    return ((string)(this[this.tableForm_Head.del_flagColumn]));
                }
                set {
                    this[this.tableForm_Head.del_flagColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the RaDeclNo column's value in this row.
            ///</summary>
            public string RaDeclNo {
                get {
                    try {
                        // Same rule as pack_no: a DBNull cell throws StrongTypingException here.
                        // Test IsRaDeclNoNull first.
                        return ((string)(this[this.tableForm_Head.RaDeclNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_Head.RaDeclNoColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the RaManualNo column's value in this row.
            ///</summary>
            public string RaManualNo {
                get {
                    try {
                        // A DBNull cell throws StrongTypingException here. Test IsRaManualNoNull
                        // first.
                        return ((string)(this[this.tableForm_Head.RaManualNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_Head.RaManualNoColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the StoreNo column's value in this row.
            ///</summary>
            public string StoreNo {
                get {
                    try {
                        // A DBNull cell throws StrongTypingException here. Test IsStoreNoNull
                        // first.
                        return ((string)(this[this.tableForm_Head.StoreNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_Head.StoreNoColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the PrdtID column's value in this row.
            ///</summary>
            public string PrdtID {
                get {
                    try {
                        // A DBNull cell throws StrongTypingException here. Test IsPrdtIDNull
                        // first.
                        return ((string)(this[this.tableForm_Head.PrdtIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_Head.PrdtIDColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the i_e_port column's value in this row.
            ///</summary>
            public string i_e_port {
                get {
                    try {
                        // A DBNull cell throws StrongTypingException here. Test Isi_e_portNull
                        // first.
                        return ((string)(this[this.tableForm_Head.i_e_portColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_Head.i_e_portColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the print_date column's value in this row.
            ///</summary>
            public string print_date {
                get {
                    try {
                        // A DBNull cell throws StrongTypingException here. Test Isprint_dateNull
                        // first. The value is read as a string, so any date parsing is up to the
                        // caller.
                        return ((string)(this[this.tableForm_Head.print_dateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_Head.print_dateColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the note_s column's value in this row.
            ///</summary>
            public string note_s {
                get {
                    try {
                        // A DBNull cell throws StrongTypingException here. Test Isnote_sNull
                        // first.
                        return ((string)(this[this.tableForm_Head.note_sColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_Head.note_sColumn] = value;
                }
            }

            /// <summary>
            ///Indicates whether the manual_no column contains a null value.
            ///</summary>
            public bool Ismanual_noNull() {
                // IsNull is true only when the cell holds DBNull. An empty string is a stored
                // value and makes this return false.
                return this.IsNull(this.tableForm_Head.manual_noColumn);
            }

            /// <summary>
            ///Sets the manual_no column to a null value.
            ///</summary>
            public void Setmanual_noNull() {
                // Convert.DBNull is the DBNull.Value instance. Writing it is what later makes
                // Ismanual_noNull return true. The write goes through the same events and checks
                // as any other assignment, so a column that disallows nulls may reject it.
                this[this.tableForm_Head.manual_noColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the contr_no column contains a null value.
            ///</summary>
            public bool Iscontr_noNull() {
                // Only tells whether contr_no holds DBNull. It says nothing about whether the
                // stored string is empty.
                return this.IsNull(this.tableForm_Head.contr_noColumn);
            }

            /// <summary>
            ///Sets the contr_no column to a null value.
            ///</summary>
            public void Setcontr_noNull() {
                // Each Set...Null below writes DBNull through the indexer in the same way and can
                // be undone only by assigning a value.
                this[this.tableForm_Head.contr_noColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the i_e_date column contains a null value.
            ///</summary>
            public bool Isi_e_dateNull() {
                // Only tells whether i_e_date holds DBNull. It says nothing about whether the
                // stored string is empty.
                return this.IsNull(this.tableForm_Head.i_e_dateColumn);
            }

            /// <summary>
            ///Sets the i_e_date column to a null value.
            ///</summary>
            public void Seti_e_dateNull() {
                this[this.tableForm_Head.i_e_dateColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the d_date column contains a null value.
            ///</summary>
            public bool Isd_dateNull() {
                return this.IsNull(this.tableForm_Head.d_dateColumn);
            }

            /// <summary>
            ///Sets the d_date column to a null value.
            ///</summary>
            public void Setd_dateNull() {
                this[this.tableForm_Head.d_dateColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the voyage_no column contains a null value.
            ///</summary>
            public bool Isvoyage_noNull() {
                return this.IsNull(this.tableForm_Head.voyage_noColumn);
            }

            /// <summary>
            ///Sets the voyage_no column to a null value.
            ///</summary>
            public void Setvoyage_noNull() {
                this[this.tableForm_Head.voyage_noColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the in_ratio column contains a null value.
            ///</summary>
            public bool Isin_ratioNull() {
                // Only tells whether in_ratio holds DBNull. It says nothing about whether the
                // stored string is empty.
                return this.IsNull(this.tableForm_Head.in_ratioColumn);
            }

            /// <summary>
            ///Sets the in_ratio column to a null value.
            ///</summary>
            public void Setin_ratioNull() {
                this[this.tableForm_Head.in_ratioColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the pay_way column contains a null value.
            ///</summary>
            public bool Ispay_wayNull() {
                return this.IsNull(this.tableForm_Head.pay_wayColumn);
            }

            /// <summary>
            ///Sets the pay_way column to a null value.
            ///</summary>
            public void Setpay_wayNull() {
                this[this.tableForm_Head.pay_wayColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the lisence_no column contains a null value.
            ///</summary>
            public bool Islisence_noNull() {
                return this.IsNull(this.tableForm_Head.lisence_noColumn);
            }

            /// <summary>
            ///Sets the lisence_no column to a null value.
            ///</summary>
            public void Setlisence_noNull() {
                this[this.tableForm_Head.lisence_noColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the appr_no column contains a null value.
            ///</summary>
            public bool Isappr_noNull() {
                return this.IsNull(this.tableForm_Head.appr_noColumn);
            }

            /// <summary>
            ///Sets the appr_no column to a null value.
            ///</summary>
            public void Setappr_noNull() {
                this[this.tableForm_Head.appr_noColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the fee_mark column contains a null value.
            ///</summary>
            public bool Isfee_markNull() {
                return this.IsNull(this.tableForm_Head.fee_markColumn);
            }

            /// <summary>
            ///Sets the fee_mark column to a null value.
            ///</summary>
            public void Setfee_markNull() {
                this[this.tableForm_Head.fee_markColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the fee_rate column contains a null value.
            ///</summary>
            public bool Isfee_rateNull() {
                return this.IsNull(this.tableForm_Head.fee_rateColumn);
            }

            /// <summary>
            ///Sets the fee_rate column to a null value.
            ///</summary>
            public void Setfee_rateNull() {
                this[this.tableForm_Head.fee_rateColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the fee_curr column contains a null value.
            ///</summary>
            public bool Isfee_currNull() {
                return this.IsNull(this.tableForm_Head.fee_currColumn);
            }

            /// <summary>
            ///Sets the fee_curr column to a null value.
            ///</summary>
            public void Setfee_currNull() {
                this[this.tableForm_Head.fee_currColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the insur_mark column contains a null value.
            ///</summary>
            public bool Isinsur_markNull() {
                return this.IsNull(this.tableForm_Head.insur_markColumn);
            }

            /// <summary>
            ///Sets the insur_mark column to a null value.
            ///</summary>
            public void Setinsur_markNull() {
                this[this.tableForm_Head.insur_markColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the insur_rate column contains a null value.
            ///</summary>
            public bool Isinsur_rateNull() {
                return this.IsNull(this.tableForm_Head.insur_rateColumn);
            }

            /// <summary>
            ///Sets the insur_rate column to a null value.
            ///</summary>
            public void Setinsur_rateNull() {
                this[this.tableForm_Head.insur_rateColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the insur_curr column contains a null value.
            ///</summary>
            public bool Isinsur_currNull() {
                return this.IsNull(this.tableForm_Head.insur_currColumn);
            }

            /// <summary>
            ///Sets the insur_curr column to a null value.
            ///</summary>
            public void Setinsur_currNull() {
                this[this.tableForm_Head.insur_currColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the other_mark column contains a null value.
            ///</summary>
            public bool Isother_markNull() {
                return this.IsNull(this.tableForm_Head.other_markColumn);
            }

            /// <summary>
            ///Sets the other_mark column to a null value.
            ///</summary>
            public void Setother_markNull() {
                this[this.tableForm_Head.other_markColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the other_rate column contains a null value.
            ///</summary>
            public bool Isother_rateNull() {
                return this.IsNull(this.tableForm_Head.other_rateColumn);
            }

            /// <summary>
            ///Sets the other_rate column to a null value.
            ///</summary>
            public void Setother_rateNull() {
                this[this.tableForm_Head.other_rateColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the other_curr column contains a null value.
            ///</summary>
            public bool Isother_currNull() {
                return this.IsNull(this.tableForm_Head.other_currColumn);
            }

            /// <summary>
            ///Sets the other_curr column to a null value.
            ///</summary>
            public void Setother_currNull() {
                this[this.tableForm_Head.other_currColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the pack_no column contains a null value.
            ///</summary>
            public bool Ispack_noNull() {
                // When this returns false, reading pack_no does not hit the DBNull branch of its
                // getter. Check this before reading whenever the row may come from a source that
                // leaves the column empty.
                return this.IsNull(this.tableForm_Head.pack_noColumn);
            }

            /// <summary>
            ///Sets the pack_no column to a null value.
            ///</summary>
            public void Setpack_noNull() {
                // After this call, reading pack_no throws StrongTypingException until a new value
                // is assigned.
                this[this.tableForm_Head.pack_noColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the wrap_type column contains a null value.
            ///</summary>
            public bool Iswrap_typeNull() {
                return this.IsNull(this.tableForm_Head.wrap_typeColumn);
            }

            /// <summary>
            ///Sets the wrap_type column to a null value.
            ///</summary>
            public void Setwrap_typeNull() {
                // After this call, reading wrap_type throws StrongTypingException until a new
                // value is assigned.
                this[this.tableForm_Head.wrap_typeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the RaDeclNo column contains a null value.
            ///</summary>
            public bool IsRaDeclNoNull() {
                // Guard for the RaDeclNo getter, which throws StrongTypingException when this is
                // true.
                return this.IsNull(this.tableForm_Head.RaDeclNoColumn);
            }

            /// <summary>
            ///Sets the RaDeclNo column to a null value.
            ///</summary>
            public void SetRaDeclNoNull() {
                // After this call, reading RaDeclNo throws until it is assigned again.
                this[this.tableForm_Head.RaDeclNoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the RaManualNo column contains a null value.
            ///</summary>
            public bool IsRaManualNoNull() {
                // Guard for the RaManualNo getter, which throws StrongTypingException when this is
                // true.
                return this.IsNull(this.tableForm_Head.RaManualNoColumn);
            }

            /// <summary>
            ///Sets the RaManualNo column to a null value.
            ///</summary>
            public void SetRaManualNoNull() {
                this[this.tableForm_Head.RaManualNoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the StoreNo column contains a null value.
            ///</summary>
            public bool IsStoreNoNull() {
                // Guard for the StoreNo getter, which throws StrongTypingException when this is
                // true.
                return this.IsNull(this.tableForm_Head.StoreNoColumn);
            }

            /// <summary>
            ///Sets the StoreNo column to a null value.
            ///</summary>
            public void SetStoreNoNull() {
                this[this.tableForm_Head.StoreNoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the PrdtID column contains a null value.
            ///</summary>
            public bool IsPrdtIDNull() {
                // Guard for the PrdtID getter, which throws StrongTypingException when this is
                // true.
                return this.IsNull(this.tableForm_Head.PrdtIDColumn);
            }

            /// <summary>
            ///Sets the PrdtID column to a null value.
            ///</summary>
            public void SetPrdtIDNull() {
                this[this.tableForm_Head.PrdtIDColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the i_e_port column contains a null value.
            ///</summary>
            public bool Isi_e_portNull() {
                // Guard for the i_e_port getter, which throws StrongTypingException when this is
                // true.
                return this.IsNull(this.tableForm_Head.i_e_portColumn);
            }

            /// <summary>
            ///Sets the i_e_port column to a null value.
            ///</summary>
            public void Seti_e_portNull() {
                this[this.tableForm_Head.i_e_portColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the print_date column contains a null value.
            ///</summary>
            public bool Isprint_dateNull() {
                // Guard for the print_date getter, which throws StrongTypingException when this is
                // true.
                return this.IsNull(this.tableForm_Head.print_dateColumn);
            }

            /// <summary>
            ///Sets the print_date column to a null value.
            ///</summary>
            public void Setprint_dateNull() {
                this[this.tableForm_Head.print_dateColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the note_s column contains a null value.
            ///</summary>
            public bool Isnote_sNull() {
                // Guard for the note_s getter, which throws StrongTypingException when this is
                // true.
                return this.IsNull(this.tableForm_Head.note_sColumn);
            }

            /// <summary>
            ///Sets the note_s column to a null value.
            ///</summary>
            public void Setnote_sNull() {
                this[this.tableForm_Head.note_sColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class Form_HeadRowChangeEvent : global::System.EventArgs {
            /// <summary>
            /// Set once in the constructor and never reassigned, so an event instance always
            /// describes the row and action it was created with.
            /// </summary>
            private Form_HeadRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Neither argument is checked. A null row is handed to handlers unchanged.
            /// </summary>
            public Form_HeadRowChangeEvent(Form_HeadRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// Returns the reference that was passed in, not a copy. A handler that edits it edits
            /// that row object.
            /// </summary>
            public Form_HeadRow Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            /// Tells handlers what happened to Row, for example Add, Change, Delete, Commit or
            /// Rollback. Handlers that react to only some changes should test this first.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        /// Each handler type takes its own matching RowChangeEvent class. A handler written for one
        /// table's rows therefore cannot be attached where another table's rows are reported.
        /// </summary>
        public delegate void CO_TYPERowChangeEventHandler(object sender, CO_TYPERowChangeEvent e);

        public delegate void Cert_ListRowChangeEventHandler(object sender, Cert_ListRowChangeEvent e);

        public delegate void Container_numberRowChangeEventHandler(object sender, Container_numberRowChangeEvent e);

        public delegate void Customs_ResultRowChangeEventHandler(object sender, Customs_ResultRowChangeEvent e);

        /// <summary>
        /// Handlers of this type receive Form_HeadRowChangeEvent, so they get the typed
        /// Form_HeadRow without casting.
        /// </summary>
        public delegate void Form_HeadRowChangeEventHandler(object sender, Form_HeadRowChangeEvent e);

        public delegate void Form_ListRowChangeEventHandler(object sender, Form_ListRowChangeEvent e);

        public delegate void Is_CheckResultRowChangeEventHandler(object sender, Is_CheckResultRowChangeEvent e);

        public delegate void MNL_EXRowChangeEventHandler(object sender, MNL_EXRowChangeEvent e);

        public delegate void MNL_HDRowChangeEventHandler(object sender, MNL_HDRowChangeEvent e);

        public delegate void MNL_INRowChangeEventHandler(object sender, MNL_INRowChangeEvent e);
    }
}
