// DEC_DATA, the QP declaration message (报关单QP报文), is split over three fragments in 013
// (Csharp/…/DEC_DATA.Designer.cs, _____Install/…/DEC_DATA.Designer.cs, VS2.0Code/…/DEC_DATA_1-1.cs).
// This piece holds the members none of them has. Tables and columns are those that
// QPXMLDataObjects (003 QPXMLData.cs) writes with Add…Row and reads back by element name, and that
// QPXMLFileObject (003) signs; FORM_RISK and INTERFACE_VERSION are only written, with empty values
// and "V2.0", so their column names are this file's own.
#pragma warning disable 1591

namespace com.obvolor.cusdeci.common.datatype {

    public partial class DEC_DATA : global::System.Data.DataSet {

        /// <summary>
        /// Cached reference to the INTERFACE_VERSION table, set by InitClass while the constructor
        /// runs and reset by InitVars after Clone. The INTERFACE_VERSION property returns this
        /// field as it stands, without looking the name up in Tables.
        /// </summary>
        private INTERFACE_VERSIONDataTable tableINTERFACE_VERSION;

        /// <summary>
        /// Refers to the FORM_RISK table, which InitClass adds second, so in a freshly built
        /// DEC_DATA it is also Tables[1].
        /// </summary>
        private FORM_RISKDataTable tableFORM_RISK;

        /// <summary>
        /// Refers to FORM_SIGN, the third table added and so Tables[2] of a new instance.
        /// </summary>
        private FORM_SIGNDataTable tableFORM_SIGN;

        /// <summary>
        /// Refers to FORM_HEAD, Tables[3]; its column accessors are internal, so code in other
        /// assemblies reaches head cells through the row properties or by column name.
        /// </summary>
        private FORM_HEADDataTable tableFORM_HEAD;

        /// <summary>
        /// Refers to FORM_LIST, Tables[4], the twenty-column table declared further down.
        /// </summary>
        private FORM_LISTDataTable tableFORM_LIST;

        /// <summary>
        /// Refers to FORM_CONTAINER, Tables[5] of a new instance.
        /// </summary>
        private FORM_CONTAINERDataTable tableFORM_CONTAINER;

        /// <summary>
        /// Refers to FORM_CERTIFICATE, Tables[6] of a new instance.
        /// </summary>
        private FORM_CERTIFICATEDataTable tableFORM_CERTIFICATE;

        /// <summary>
        /// Refers to FORM_FREETXT, Tables[7] of a new instance.
        /// </summary>
        private FORM_FREETXTDataTable tableFORM_FREETXT;

        /// <summary>
        /// Refers to DEC_RESULT, the last table InitClass adds, Tables[8].
        /// </summary>
        private DEC_RESULTDataTable tableDEC_RESULT;

        /// <summary>
        /// Builds the whole schema at once: after construction all nine tables exist with their
        /// columns and no rows, whichever of them a message later fills.
        /// </summary>
        public DEC_DATA() {
            this.BeginInit();
            // InitClass runs inside the BeginInit and EndInit pair that DataSet offers through
            // ISupportInitialize, so the table setup counts as one initialization step.
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// Returns the cached field; it is null only when InitVars found no table of this name, as
        /// in a clone of an instance whose Tables no longer held one.
        /// </summary>
        public INTERFACE_VERSIONDataTable INTERFACE_VERSION {
            get {
                return this.tableINTERFACE_VERSION;
            }
        }

        /// <summary>
        /// Like every table property here, it reads the field and never re-checks Tables, so
        /// removing FORM_RISK from Tables does not make this return null.
        /// </summary>
        public FORM_RISKDataTable FORM_RISK {
            get {
                return this.tableFORM_RISK;
            }
        }

        /// <summary>
        /// Typed way into the FORM_SIGN rows, with that table's own Add overloads, indexer and
        /// events.
        /// </summary>
        public FORM_SIGNDataTable FORM_SIGN {
            get {
                return this.tableFORM_SIGN;
            }
        }

        /// <summary>
        /// The same object as Tables["FORM_HEAD"] for as long as the field matches the collection,
        /// which InitClass and InitVars keep true.
        /// </summary>
        public FORM_HEADDataTable FORM_HEAD {
            get {
                return this.tableFORM_HEAD;
            }
        }

        /// <summary>
        /// Typed access to the FORM_LIST table; its rows are FORM_LISTRow objects.
        /// </summary>
        public FORM_LISTDataTable FORM_LIST {
            get {
                return this.tableFORM_LIST;
            }
        }

        /// <summary>
        /// Typed access to FORM_CONTAINER, whose rows hold three string cells.
        /// </summary>
        public FORM_CONTAINERDataTable FORM_CONTAINER {
            get {
                return this.tableFORM_CONTAINER;
            }
        }

        /// <summary>
        /// Typed access to FORM_CERTIFICATE, whose rows hold two string cells.
        /// </summary>
        public FORM_CERTIFICATEDataTable FORM_CERTIFICATE {
            get {
                return this.tableFORM_CERTIFICATE;
            }
        }

        /// <summary>
        /// Typed access to FORM_FREETXT, whose rows hold six string cells.
        /// </summary>
        public FORM_FREETXTDataTable FORM_FREETXT {
            get {
                return this.tableFORM_FREETXT;
            }
        }

        /// <summary>
        /// Typed access to DEC_RESULT, whose rows hold nineteen string cells.
        /// </summary>
        public DEC_RESULTDataTable DEC_RESULT {
            get {
                return this.tableDEC_RESULT;
            }
        }

        /// <summary>
        /// Copies the structure, not the rows, as DataSet.Clone does; base.Clone builds an object
        /// of the runtime type, which is why the cast to DEC_DATA holds.
        /// </summary>
        public override global::System.Data.DataSet Clone() {
            DEC_DATA cln = ((DEC_DATA)(base.Clone()));
            // Points the clone's nine fields at the tables its own Tables collection holds, found
            // by name, so its typed properties return the clone's tables.
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Rebinds each table field by name, then lets that table rebind its column fields. A
        /// lookup can give null, hence the guard on every call; a table of the right name but
        /// another class would fail the cast with InvalidCastException.
        /// </summary>
        internal void InitVars() {
            // Example: with no table named INTERFACE_VERSION in Tables, the indexer returns null,
            // the cast of null succeeds, the field becomes null and the guarded call below is
            // skipped.
            this.tableINTERFACE_VERSION = ((INTERFACE_VERSIONDataTable)(base.Tables["INTERFACE_VERSION"]));
            if ((this.tableINTERFACE_VERSION != null)) {
                // Refreshes the VERSION column field inside the table object itself.
                this.tableINTERFACE_VERSION.InitVars();
            }
            this.tableFORM_RISK = ((FORM_RISKDataTable)(base.Tables["FORM_RISK"]));
            if ((this.tableFORM_RISK != null)) {
                this.tableFORM_RISK.InitVars();
            }
            // FORM_SIGN rebinds its seven column fields in its own InitVars.
            this.tableFORM_SIGN = ((FORM_SIGNDataTable)(base.Tables["FORM_SIGN"]));
            if ((this.tableFORM_SIGN != null)) {
                this.tableFORM_SIGN.InitVars();
            }
            // FORM_HEAD rebinds its own column fields, such as the PRE_ENTRY_ID field declared
            // further down.
            this.tableFORM_HEAD = ((FORM_HEADDataTable)(base.Tables["FORM_HEAD"]));
            if ((this.tableFORM_HEAD != null)) {
                this.tableFORM_HEAD.InitVars();
            }
            // FORM_LIST rebinds its twenty column fields.
            this.tableFORM_LIST = ((FORM_LISTDataTable)(base.Tables["FORM_LIST"]));
            if ((this.tableFORM_LIST != null)) {
                this.tableFORM_LIST.InitVars();
            }
            this.tableFORM_CONTAINER = ((FORM_CONTAINERDataTable)(base.Tables["FORM_CONTAINER"]));
            if ((this.tableFORM_CONTAINER != null)) {
                this.tableFORM_CONTAINER.InitVars();
            }
            this.tableFORM_CERTIFICATE = ((FORM_CERTIFICATEDataTable)(base.Tables["FORM_CERTIFICATE"]));
            if ((this.tableFORM_CERTIFICATE != null)) {
                this.tableFORM_CERTIFICATE.InitVars();
            }
            this.tableFORM_FREETXT = ((FORM_FREETXTDataTable)(base.Tables["FORM_FREETXT"]));
            if ((this.tableFORM_FREETXT != null)) {
                this.tableFORM_FREETXT.InitVars();
            }
            // Last of the nine; once it returns, each typed property of the dataset and of each
            // table matches the collections.
            this.tableDEC_RESULT = ((DEC_RESULTDataTable)(base.Tables["DEC_RESULT"]));
            if ((this.tableDEC_RESULT != null)) {
                this.tableDEC_RESULT.InitVars();
            }
        }

        /// <summary>
        /// Sets the dataset-level properties, then creates and adds the nine tables in a fixed
        /// order; the constructor calls it.
        /// </summary>
        private void InitClass() {
            // DataSetName becomes the root element name when the dataset is written with WriteXml.
            this.DataSetName = "DEC_DATA";
            // An empty Prefix keeps the dataset's XML element names unprefixed.
            this.Prefix = "";
            // With constraints enforced, a change that breaks a constraint of any table throws
            // where the change is made, not later.
            this.EnforceConstraints = true;
            // Each table comes out of its constructor with its columns already in place and is
            // then added; this add order fixes the positions in Tables.
            this.tableINTERFACE_VERSION = new INTERFACE_VERSIONDataTable();
            base.Tables.Add(this.tableINTERFACE_VERSION);
            this.tableFORM_RISK = new FORM_RISKDataTable();
            base.Tables.Add(this.tableFORM_RISK);
            this.tableFORM_SIGN = new FORM_SIGNDataTable();
            base.Tables.Add(this.tableFORM_SIGN);
            this.tableFORM_HEAD = new FORM_HEADDataTable();
            base.Tables.Add(this.tableFORM_HEAD);
            this.tableFORM_LIST = new FORM_LISTDataTable();
            base.Tables.Add(this.tableFORM_LIST);
            this.tableFORM_CONTAINER = new FORM_CONTAINERDataTable();
            base.Tables.Add(this.tableFORM_CONTAINER);
            this.tableFORM_CERTIFICATE = new FORM_CERTIFICATEDataTable();
            base.Tables.Add(this.tableFORM_CERTIFICATE);
            this.tableFORM_FREETXT = new FORM_FREETXTDataTable();
            base.Tables.Add(this.tableFORM_FREETXT);
            // Added last, so DEC_RESULT ends up as Tables[8].
            this.tableDEC_RESULT = new DEC_RESULTDataTable();
            base.Tables.Add(this.tableDEC_RESULT);
        }

        public partial class INTERFACE_VERSIONDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Only column of this table; InitClass creates it and InitVars points it at the
            /// matching column of a clone.
            /// </summary>
            private global::System.Data.DataColumn columnVERSION;

            /// <summary>
            /// TableName is set before InitClass and must stay INTERFACE_VERSION, the name
            /// DEC_DATA.InitVars looks up after a clone.
            /// </summary>
            public INTERFACE_VERSIONDataTable() {
                this.TableName = "INTERFACE_VERSION";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Equals Rows.Count, which still counts rows marked Deleted until AcceptChanges; rows
            /// taken out with RemoveINTERFACE_VERSIONRow are no longer counted.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Internal, so the row class reads its cell without a name lookup; code in other
            /// assemblies uses Columns["VERSION"].
            /// </summary>
            internal global::System.Data.DataColumn VERSIONColumn {
                get {
                    return this.columnVERSION;
                }
            }

            /// <summary>
            /// Casts the untyped row; the cast holds because NewRowFromBuilder makes every row of
            /// this table. An index outside 0 to Count - 1 throws from Rows.
            /// </summary>
            public INTERFACE_VERSIONRow this[int index] {
                get {
                    return ((INTERFACE_VERSIONRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Raised after the untyped RowChanged event, with the row passed as
            /// INTERFACE_VERSIONRow; OnRowChanged below raises it.
            /// </summary>
            public event INTERFACE_VERSIONRowChangeEventHandler INTERFACE_VERSIONRowChanged;

            /// <summary>
            /// Raised before a change is applied, after the untyped RowChanging handlers have run.
            /// </summary>
            public event INTERFACE_VERSIONRowChangeEventHandler INTERFACE_VERSIONRowChanging;

            /// <summary>
            /// Raised once Delete has been applied to a row.
            /// </summary>
            public event INTERFACE_VERSIONRowChangeEventHandler INTERFACE_VERSIONRowDeleted;

            /// <summary>
            /// Raised before Delete is applied to a row.
            /// </summary>
            public event INTERFACE_VERSIONRowChangeEventHandler INTERFACE_VERSIONRowDeleting;

            /// <summary>
            /// Adds a row built by NewINTERFACE_VERSIONRow; Rows.Add throws ArgumentException if
            /// that row already belongs to a table.
            /// </summary>
            public void AddINTERFACE_VERSIONRow(INTERFACE_VERSIONRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Creates, fills and adds a row in one call and returns it, so the caller can keep
            /// editing it.
            /// </summary>
            public INTERFACE_VERSIONRow AddINTERFACE_VERSIONRow(string VERSION) {
                INTERFACE_VERSIONRow rowINTERFACE_VERSIONRow = ((INTERFACE_VERSIONRow)(this.NewRow()));
                // One value per column in column order: VERSION at index 0.
                object[] columnValuesArray = new object[] {
                        VERSION};
                // ItemArray assigns by position, so the argument order must follow the column
                // order InitClass creates.
                rowINTERFACE_VERSIONRow.ItemArray = columnValuesArray;
                // Adding raises RowChanging and RowChanged with Action Add, so the typed events
                // fire here as well.
                this.Rows.Add(rowINTERFACE_VERSIONRow);
                return rowINTERFACE_VERSIONRow;
            }

            /// <summary>
            /// Lets foreach run over the table itself; items arrive as object and are cast by the
            /// loop variable's type.
            /// </summary>
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Schema-only copy: DataTable.Clone makes the new table through CreateInstance, then
            /// InitVars binds columnVERSION to the copy's own column.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                INTERFACE_VERSIONDataTable cln = ((INTERFACE_VERSIONDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// DataTable.Clone and Copy call this, so copies stay INTERFACE_VERSIONDataTable
            /// instead of plain DataTable.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new INTERFACE_VERSIONDataTable();
            }

            /// <summary>
            /// Looks the column up by name; a name not found in Columns leaves the field null.
            /// </summary>
            internal void InitVars() {
                this.columnVERSION = base.Columns["VERSION"];
            }

            private void InitClass() {
                // String column with no expression; MappingType.Element writes it as a VERSION
                // child element in XML, not as an attribute.
                this.columnVERSION = new global::System.Data.DataColumn("VERSION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVERSION);
            }

            /// <summary>
            /// Returns a detached row: it is not in Rows and not counted until one of the Add
            /// methods adds it.
            /// </summary>
            public INTERFACE_VERSIONRow NewINTERFACE_VERSIONRow() {
                return ((INTERFACE_VERSIONRow)(this.NewRow()));
            }

            /// <summary>
            /// DataTable.NewRow calls this, so each row of this table is an INTERFACE_VERSIONRow
            /// and the casts elsewhere hold.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new INTERFACE_VERSIONRow(builder);
            }

            /// <summary>
            /// Tells the base table which row class this table produces.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(INTERFACE_VERSIONRow);
            }

            /// <summary>
            /// The base call comes first, so untyped RowChanged handlers see the change before
            /// typed ones; the typed event is skipped when nobody subscribed, since invoking a null
            /// delegate would throw.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.INTERFACE_VERSIONRowChanged != null)) {
                    this.INTERFACE_VERSIONRowChanged(this, new INTERFACE_VERSIONRowChangeEvent(((INTERFACE_VERSIONRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Untyped RowChanging handlers run first; an exception thrown by any handler
            /// propagates out of the add or edit that raised it.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.INTERFACE_VERSIONRowChanging != null)) {
                    this.INTERFACE_VERSIONRowChanging(this, new INTERFACE_VERSIONRowChangeEvent(((INTERFACE_VERSIONRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed notice raised after the base RowDeleted event.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.INTERFACE_VERSIONRowDeleted != null)) {
                    this.INTERFACE_VERSIONRowDeleted(this, new INTERFACE_VERSIONRowChangeEvent(((INTERFACE_VERSIONRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed notice raised before Delete is applied, while the row's values can still be
            /// read.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.INTERFACE_VERSIONRowDeleting != null)) {
                    this.INTERFACE_VERSIONRowDeleting(this, new INTERFACE_VERSIONRowChangeEvent(((INTERFACE_VERSIONRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Takes the row out of Rows outright instead of marking it Deleted, so later
            /// GetChanges calls do not report it.
            /// </summary>
            public void RemoveINTERFACE_VERSIONRow(INTERFACE_VERSIONRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class INTERFACE_VERSIONRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed table captured once in the constructor, so each accessor reaches its column
            /// field without casting Table again.
            /// </summary>
            private INTERFACE_VERSIONDataTable tableINTERFACE_VERSION;

            internal INTERFACE_VERSIONRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The builder has already bound the row to this table, so Table is set and the
                // cast holds.
                this.tableINTERFACE_VERSION = ((INTERFACE_VERSIONDataTable)(this.Table));
            }

            public string VERSION {
                get {
                    try {
                        // Casting the cell to string throws InvalidCastException when it holds
                        // DBNull; the catch turns that into StrongTypingException. Call
                        // IsVERSIONNull first when the cell may be unset.
                        return ((string)(this[this.tableINTERFACE_VERSION.VERSIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // InnerException keeps the original InvalidCastException; the message says
                        // the value is DBNull.
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Writes the cell; for a row already in the table this raises the row change
                    // events with Action Change.
                    this[this.tableINTERFACE_VERSION.VERSIONColumn] = value;
                }
            }

            /// <summary>
            /// True while the cell holds DBNull, as in a new row whose VERSION was never assigned.
            /// </summary>
            public bool IsVERSIONNull() {
                return this.IsNull(this.tableINTERFACE_VERSION.VERSIONColumn);
            }

            /// <summary>
            /// Stores DBNull, after which the VERSION getter throws until a string is assigned
            /// again.
            /// </summary>
            public void SetVERSIONNull() {
                this[this.tableINTERFACE_VERSION.VERSIONColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        /// Argument of the four typed INTERFACE_VERSION events; it pairs the typed row with the
        /// DataRowAction taken from the base event.
        /// </summary>
        public class INTERFACE_VERSIONRowChangeEvent : global::System.EventArgs {

            private INTERFACE_VERSIONRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Both values are stored as given; the class has no setters, so handlers cannot change
            /// them.
            /// </summary>
            public INTERFACE_VERSIONRowChangeEvent(INTERFACE_VERSIONRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The affected row, already typed.
            /// </summary>
            public INTERFACE_VERSIONRow Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            /// What happened to the row, for example Add from Rows.Add or Change from a cell write.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class FORM_RISKDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// First of four string columns; AddFORM_RISKRow takes its value at index 0.
            /// </summary>
            private global::System.Data.DataColumn columnRISK_TYPE;

            /// <summary>
            /// Second column, index 1 in the value array.
            /// </summary>
            private global::System.Data.DataColumn columnRISK_CODE;

            /// <summary>
            /// Third column, index 2.
            /// </summary>
            private global::System.Data.DataColumn columnRISK_LEVEL;

            /// <summary>
            /// Fourth and last column, index 3.
            /// </summary>
            private global::System.Data.DataColumn columnRISK_NOTE;

            /// <summary>
            /// The name FORM_RISK is the key DEC_DATA.InitVars uses to find this table in a clone.
            /// </summary>
            public FORM_RISKDataTable() {
                this.TableName = "FORM_RISK";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Row count as Rows keeps it, rows marked Deleted included until AcceptChanges.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Internal column handles used by FORM_RISKRow's properties; this one and the other
            /// three are rebound by InitVars after a clone.
            /// </summary>
            internal global::System.Data.DataColumn RISK_TYPEColumn {
                get {
                    return this.columnRISK_TYPE;
                }
            }

            internal global::System.Data.DataColumn RISK_CODEColumn {
                get {
                    return this.columnRISK_CODE;
                }
            }

            internal global::System.Data.DataColumn RISK_LEVELColumn {
                get {
                    return this.columnRISK_LEVEL;
                }
            }

            internal global::System.Data.DataColumn RISK_NOTEColumn {
                get {
                    return this.columnRISK_NOTE;
                }
            }

            /// <summary>
            /// Typed indexer; with Count 2 the valid indexes are 0 and 1.
            /// </summary>
            public FORM_RISKRow this[int index] {
                get {
                    return ((FORM_RISKRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Typed counterpart of RowChanged; OnRowChanged raises it after the base event.
            /// </summary>
            public event FORM_RISKRowChangeEventHandler FORM_RISKRowChanged;

            public event FORM_RISKRowChangeEventHandler FORM_RISKRowChanging;

            /// <summary>
            /// Typed counterpart of RowDeleted, raised by OnRowDeleted.
            /// </summary>
            public event FORM_RISKRowChangeEventHandler FORM_RISKRowDeleted;

            public event FORM_RISKRowChangeEventHandler FORM_RISKRowDeleting;

            /// <summary>
            /// Adds a row obtained from NewFORM_RISKRow; the row must not already be in this or
            /// another table.
            /// </summary>
            public void AddFORM_RISKRow(FORM_RISKRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Builds a row from four strings. Empty strings are stored as empty strings, not
            /// DBNull, so IsRISK_TYPENull then returns false and the getter returns an empty
            /// string.
            /// </summary>
            public FORM_RISKRow AddFORM_RISKRow(string RISK_TYPE, string RISK_CODE, string RISK_LEVEL, string RISK_NOTE) {
                FORM_RISKRow rowFORM_RISKRow = ((FORM_RISKRow)(this.NewRow()));
                // Array order is the column order: RISK_TYPE, RISK_CODE, RISK_LEVEL and RISK_NOTE
                // at indexes 0 to 3.
                object[] columnValuesArray = new object[] {
                        RISK_TYPE,
                        RISK_CODE,
                        RISK_LEVEL,
                        RISK_NOTE};
                // Fills all four cells of the detached row at once, before the row joins the
                // table.
                rowFORM_RISKRow.ItemArray = columnValuesArray;
                // Rows.Add raises FORM_RISKRowChanging and FORM_RISKRowChanged, through the
                // overrides below, with Action Add.
                this.Rows.Add(rowFORM_RISKRow);
                return rowFORM_RISKRow;
            }

            /// <summary>
            /// Enumerates the live Rows collection; adding or removing rows during the loop makes
            /// the enumerator throw InvalidOperationException.
            /// </summary>
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Copies columns, not rows; InitVars then points the four column fields at the copy's
            /// columns.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                FORM_RISKDataTable cln = ((FORM_RISKDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Makes DataTable.Clone and Copy produce FORM_RISKDataTable objects, which the cast in
            /// Clone relies on.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new FORM_RISKDataTable();
            }

            /// <summary>
            /// Rebinds the four fields by column name; a name not found in Columns leaves that
            /// field null.
            /// </summary>
            internal void InitVars() {
                this.columnRISK_TYPE = base.Columns["RISK_TYPE"];
                this.columnRISK_CODE = base.Columns["RISK_CODE"];
                this.columnRISK_LEVEL = base.Columns["RISK_LEVEL"];
                this.columnRISK_NOTE = base.Columns["RISK_NOTE"];
            }

            /// <summary>
            /// Creates the four columns in the order that AddFORM_RISKRow's parameters and the
            /// ItemArray positions follow.
            /// </summary>
            private void InitClass() {
                // Every column here is a string column without expression, written as a child
                // element in XML.
                this.columnRISK_TYPE = new global::System.Data.DataColumn("RISK_TYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRISK_TYPE);
                this.columnRISK_CODE = new global::System.Data.DataColumn("RISK_CODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRISK_CODE);
                this.columnRISK_LEVEL = new global::System.Data.DataColumn("RISK_LEVEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRISK_LEVEL);
                this.columnRISK_NOTE = new global::System.Data.DataColumn("RISK_NOTE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRISK_NOTE);
            }

            /// <summary>
            /// New detached row with every cell DBNull until assigned.
            /// </summary>
            public FORM_RISKRow NewFORM_RISKRow() {
                return ((FORM_RISKRow)(this.NewRow()));
            }

            /// <summary>
            /// Lets NewRow hand out FORM_RISKRow objects.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FORM_RISKRow(builder);
            }

            /// <summary>
            /// Row class reported to the base table.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(FORM_RISKRow);
            }

            /// <summary>
            /// Base handlers first, then the typed event if anyone subscribed.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FORM_RISKRowChanged != null)) {
                    this.FORM_RISKRowChanged(this, new FORM_RISKRowChangeEvent(((FORM_RISKRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Same order before a change: untyped RowChanging, then FORM_RISKRowChanging; a
            /// throwing handler stops the pending add or edit.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FORM_RISKRowChanging != null)) {
                    this.FORM_RISKRowChanging(this, new FORM_RISKRowChangeEvent(((FORM_RISKRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed notice after Delete has been applied.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FORM_RISKRowDeleted != null)) {
                    this.FORM_RISKRowDeleted(this, new FORM_RISKRowChangeEvent(((FORM_RISKRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed notice before Delete is applied.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FORM_RISKRowDeleting != null)) {
                    this.FORM_RISKRowDeleting(this, new FORM_RISKRowChangeEvent(((FORM_RISKRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes the row from Rows at once, leaving no Deleted row for GetChanges.
            /// </summary>
            public void RemoveFORM_RISKRow(FORM_RISKRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class FORM_RISKRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed table kept from the constructor for the column lookups below.
            /// </summary>
            private FORM_RISKDataTable tableFORM_RISK;

            internal FORM_RISKRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast matches because FORM_RISKDataTable.NewRowFromBuilder is what creates
                // these rows.
                this.tableFORM_RISK = ((FORM_RISKDataTable)(this.Table));
            }

            public string RISK_TYPE {
                get {
                    try {
                        // Throws StrongTypingException, through the catch below, when RISK_TYPE
                        // holds DBNull; check IsRISK_TYPENull first.
                        return ((string)(this[this.tableFORM_RISK.RISK_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Assigning a cell of a row in the table raises the row change events with
                    // Action Change.
                    this[this.tableFORM_RISK.RISK_TYPEColumn] = value;
                }
            }

            public string RISK_CODE {
                get {
                    try {
                        // Same DBNull rule as RISK_TYPE: test IsRISK_CODENull before reading.
                        return ((string)(this[this.tableFORM_RISK.RISK_CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_RISK.RISK_CODEColumn] = value;
                }
            }

            public string RISK_LEVEL {
                get {
                    try {
                        // Reading RISK_LEVEL of a fresh row throws until a string has been stored.
                        return ((string)(this[this.tableFORM_RISK.RISK_LEVELColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_RISK.RISK_LEVELColumn] = value;
                }
            }

            public string RISK_NOTE {
                get {
                    try {
                        // RISK_NOTE follows the same rule; an empty string reads back as empty,
                        // DBNull throws.
                        return ((string)(this[this.tableFORM_RISK.RISK_NOTEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_RISK.RISK_NOTEColumn] = value;
                }
            }

            /// <summary>
            /// True for a new row whose RISK_TYPE was never set, false once any string, even an
            /// empty one, was stored.
            /// </summary>
            public bool IsRISK_TYPENull() {
                return this.IsNull(this.tableFORM_RISK.RISK_TYPEColumn);
            }

            /// <summary>
            /// Puts DBNull back, so the RISK_TYPE getter throws again.
            /// </summary>
            public void SetRISK_TYPENull() {
                this[this.tableFORM_RISK.RISK_TYPEColumn] = global::System.Convert.DBNull;
            }

            public bool IsRISK_CODENull() {
                return this.IsNull(this.tableFORM_RISK.RISK_CODEColumn);
            }

            public void SetRISK_CODENull() {
                this[this.tableFORM_RISK.RISK_CODEColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True while RISK_LEVEL holds DBNull.
            /// </summary>
            public bool IsRISK_LEVELNull() {
                return this.IsNull(this.tableFORM_RISK.RISK_LEVELColumn);
            }

            public void SetRISK_LEVELNull() {
                this[this.tableFORM_RISK.RISK_LEVELColumn] = global::System.Convert.DBNull;
            }

            public bool IsRISK_NOTENull() {
                return this.IsNull(this.tableFORM_RISK.RISK_NOTEColumn);
            }

            /// <summary>
            /// Stores DBNull in RISK_NOTE; IsRISK_NOTENull then returns true.
            /// </summary>
            public void SetRISK_NOTENull() {
                this[this.tableFORM_RISK.RISK_NOTEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        /// Carries the row and the action for the four FORM_RISK typed events.
        /// </summary>
        public class FORM_RISKRowChangeEvent : global::System.EventArgs {

            private FORM_RISKRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Keeps the two values unchanged; there are no setters.
            /// </summary>
            public FORM_RISKRowChangeEvent(FORM_RISKRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FORM_RISKRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class FORM_SIGNDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// First of seven string columns; AddFORM_SIGNRow's argument order starts here at index
            /// 0.
            /// </summary>
            private global::System.Data.DataColumn columnOP_TYPE;

            /// <summary>
            /// Second column, index 1.
            /// </summary>
            private global::System.Data.DataColumn columnIC_CODE;

            private global::System.Data.DataColumn columnCOP_CODE;

            private global::System.Data.DataColumn columnOPER_TYPE;

            /// <summary>
            /// Fifth column, index 4.
            /// </summary>
            private global::System.Data.DataColumn columnBILL_SEQ_NO;

            /// <summary>
            /// Sixth column, index 5 in the value array.
            /// </summary>
            private global::System.Data.DataColumn columnSIGN;

            /// <summary>
            /// Seventh and last column, index 6.
            /// </summary>
            private global::System.Data.DataColumn columnSIGN_DATE;

            /// <summary>
            /// The name FORM_SIGN is what DEC_DATA.InitVars looks for after a clone; under another
            /// name DEC_DATA's field would end up null there.
            /// </summary>
            public FORM_SIGNDataTable() {
                this.TableName = "FORM_SIGN";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Count of Rows, including rows marked Deleted and not yet accepted.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Column handle read by FORM_SIGNRow.OP_TYPE; visible only inside this assembly.
            /// </summary>
            internal global::System.Data.DataColumn OP_TYPEColumn {
                get {
                    return this.columnOP_TYPE;
                }
            }

            internal global::System.Data.DataColumn IC_CODEColumn {
                get {
                    return this.columnIC_CODE;
                }
            }

            internal global::System.Data.DataColumn COP_CODEColumn {
                get {
                    return this.columnCOP_CODE;
                }
            }

            internal global::System.Data.DataColumn OPER_TYPEColumn {
                get {
                    return this.columnOPER_TYPE;
                }
            }

            internal global::System.Data.DataColumn BILL_SEQ_NOColumn {
                get {
                    return this.columnBILL_SEQ_NO;
                }
            }

            /// <summary>
            /// Handle for the SIGN column, used by FORM_SIGNRow.SIGN and its two null helpers.
            /// </summary>
            internal global::System.Data.DataColumn SIGNColumn {
                get {
                    return this.columnSIGN;
                }
            }

            internal global::System.Data.DataColumn SIGN_DATEColumn {
                get {
                    return this.columnSIGN_DATE;
                }
            }

            /// <summary>
            /// Typed row by position in Rows; an index outside 0 to Count - 1 throws.
            /// </summary>
            public FORM_SIGNRow this[int index] {
                get {
                    return ((FORM_SIGNRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Typed notice after a change, raised from OnRowChanged.
            /// </summary>
            public event FORM_SIGNRowChangeEventHandler FORM_SIGNRowChanged;

            /// <summary>
            /// Typed notice before a change, raised from OnRowChanging.
            /// </summary>
            public event FORM_SIGNRowChangeEventHandler FORM_SIGNRowChanging;

            public event FORM_SIGNRowChangeEventHandler FORM_SIGNRowDeleted;

            public event FORM_SIGNRowChangeEventHandler FORM_SIGNRowDeleting;

            /// <summary>
            /// Adds a row from NewFORM_SIGNRow; Rows.Add throws ArgumentException if that row
            /// already belongs to a table.
            /// </summary>
            public void AddFORM_SIGNRow(FORM_SIGNRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Seven strings in column order; the method adds the row and returns it.
            /// </summary>
            public FORM_SIGNRow AddFORM_SIGNRow(string OP_TYPE, string IC_CODE, string COP_CODE, string OPER_TYPE, string BILL_SEQ_NO, string SIGN, string SIGN_DATE) {
                FORM_SIGNRow rowFORM_SIGNRow = ((FORM_SIGNRow)(this.NewRow()));
                // Positions: OP_TYPE 0, IC_CODE 1, COP_CODE 2, OPER_TYPE 3, BILL_SEQ_NO 4, SIGN 5,
                // SIGN_DATE 6, matching InitClass.
                object[] columnValuesArray = new object[] {
                        OP_TYPE,
                        IC_CODE,
                        COP_CODE,
                        OPER_TYPE,
                        BILL_SEQ_NO,
                        SIGN,
                        SIGN_DATE};
                // Fills the detached row by position before Rows.Add.
                rowFORM_SIGNRow.ItemArray = columnValuesArray;
                // Raises the typed changing and changed events with Action Add.
                this.Rows.Add(rowFORM_SIGNRow);
                return rowFORM_SIGNRow;
            }

            /// <summary>
            /// foreach over the table walks Rows; cast each item to FORM_SIGNRow in the loop
            /// variable.
            /// </summary>
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Structure-only copy whose seven column fields InitVars rebinds.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                FORM_SIGNDataTable cln = ((FORM_SIGNDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Keeps clones and copies of this table typed.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new FORM_SIGNDataTable();
            }

            /// <summary>
            /// Rebinds all seven fields by name after a clone.
            /// </summary>
            internal void InitVars() {
                this.columnOP_TYPE = base.Columns["OP_TYPE"];
                this.columnIC_CODE = base.Columns["IC_CODE"];
                this.columnCOP_CODE = base.Columns["COP_CODE"];
                this.columnOPER_TYPE = base.Columns["OPER_TYPE"];
                this.columnBILL_SEQ_NO = base.Columns["BILL_SEQ_NO"];
                this.columnSIGN = base.Columns["SIGN"];
                this.columnSIGN_DATE = base.Columns["SIGN_DATE"];
            }

            /// <summary>
            /// Creates the seven columns; their order here is the order AddFORM_SIGNRow and
            /// ItemArray rely on.
            /// </summary>
            private void InitClass() {
                this.columnOP_TYPE = new global::System.Data.DataColumn("OP_TYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOP_TYPE);
                this.columnIC_CODE = new global::System.Data.DataColumn("IC_CODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIC_CODE);
                this.columnCOP_CODE = new global::System.Data.DataColumn("COP_CODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOP_CODE);
                this.columnOPER_TYPE = new global::System.Data.DataColumn("OPER_TYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOPER_TYPE);
                this.columnBILL_SEQ_NO = new global::System.Data.DataColumn("BILL_SEQ_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBILL_SEQ_NO);
                // SIGN is typed string like the rest; this class stores whatever text it is given.
                this.columnSIGN = new global::System.Data.DataColumn("SIGN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSIGN);
                this.columnSIGN_DATE = new global::System.Data.DataColumn("SIGN_DATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSIGN_DATE);
            }

            /// <summary>
            /// Detached row, all seven cells DBNull.
            /// </summary>
            public FORM_SIGNRow NewFORM_SIGNRow() {
                return ((FORM_SIGNRow)(this.NewRow()));
            }

            /// <summary>
            /// Source of typed rows for NewRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FORM_SIGNRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(FORM_SIGNRow);
            }

            /// <summary>
            /// Untyped handlers first, then FORM_SIGNRowChanged if subscribed.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FORM_SIGNRowChanged != null)) {
                    this.FORM_SIGNRowChanged(this, new FORM_SIGNRowChangeEvent(((FORM_SIGNRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Untyped RowChanging first, then FORM_SIGNRowChanging; a throwing handler stops the
            /// pending change.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FORM_SIGNRowChanging != null)) {
                    this.FORM_SIGNRowChanging(this, new FORM_SIGNRowChangeEvent(((FORM_SIGNRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed notice after Delete was applied to the row.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FORM_SIGNRowDeleted != null)) {
                    this.FORM_SIGNRowDeleted(this, new FORM_SIGNRowChangeEvent(((FORM_SIGNRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed notice before Delete is applied.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FORM_SIGNRowDeleting != null)) {
                    this.FORM_SIGNRowDeleting(this, new FORM_SIGNRowChangeEvent(((FORM_SIGNRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes the row from Rows immediately; no Deleted row stays behind.
            /// </summary>
            public void RemoveFORM_SIGNRow(FORM_SIGNRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class FORM_SIGNRow : global::System.Data.DataRow {

            /// <summary>
            /// Cached typed table for the seven accessors.
            /// </summary>
            private FORM_SIGNDataTable tableFORM_SIGN;

            internal FORM_SIGNRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Table is already set by the builder, so the cast holds.
                this.tableFORM_SIGN = ((FORM_SIGNDataTable)(this.Table));
            }

            public string OP_TYPE {
                get {
                    try {
                        // DBNull in OP_TYPE surfaces as StrongTypingException; IsOP_TYPENull
                        // avoids it.
                        return ((string)(this[this.tableFORM_SIGN.OP_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_SIGN.OP_TYPEColumn] = value;
                }
            }

            public string IC_CODE {
                get {
                    try {
                        // IC_CODE throws the same way when unset.
                        return ((string)(this[this.tableFORM_SIGN.IC_CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_SIGN.IC_CODEColumn] = value;
                }
            }

            public string COP_CODE {
                get {
                    try {
                        return ((string)(this[this.tableFORM_SIGN.COP_CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_SIGN.COP_CODEColumn] = value;
                }
            }

            public string OPER_TYPE {
                get {
                    try {
                        return ((string)(this[this.tableFORM_SIGN.OPER_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_SIGN.OPER_TYPEColumn] = value;
                }
            }

            public string BILL_SEQ_NO {
                get {
                    try {
                        // BILL_SEQ_NO throws the same way when unset.
                        return ((string)(this[this.tableFORM_SIGN.BILL_SEQ_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_SIGN.BILL_SEQ_NOColumn] = value;
                }
            }

            public string SIGN {
                get {
                    try {
                        // Reading SIGN before it is set throws StrongTypingException, like the
                        // other accessors.
                        return ((string)(this[this.tableFORM_SIGN.SIGNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Writing a cell of a row in the table fires FORM_SIGNRowChanging and
                    // FORM_SIGNRowChanged with Action Change.
                    this[this.tableFORM_SIGN.SIGNColumn] = value;
                }
            }

            public string SIGN_DATE {
                get {
                    try {
                        // SIGN_DATE is text; no date parsing happens here.
                        return ((string)(this[this.tableFORM_SIGN.SIGN_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_SIGN.SIGN_DATEColumn] = value;
                }
            }

            /// <summary>
            /// True while OP_TYPE holds DBNull.
            /// </summary>
            public bool IsOP_TYPENull() {
                return this.IsNull(this.tableFORM_SIGN.OP_TYPEColumn);
            }

            public void SetOP_TYPENull() {
                this[this.tableFORM_SIGN.OP_TYPEColumn] = global::System.Convert.DBNull;
            }

            public bool IsIC_CODENull() {
                return this.IsNull(this.tableFORM_SIGN.IC_CODEColumn);
            }

            public void SetIC_CODENull() {
                this[this.tableFORM_SIGN.IC_CODEColumn] = global::System.Convert.DBNull;
            }

            public bool IsCOP_CODENull() {
                return this.IsNull(this.tableFORM_SIGN.COP_CODEColumn);
            }

            public void SetCOP_CODENull() {
                this[this.tableFORM_SIGN.COP_CODEColumn] = global::System.Convert.DBNull;
            }

            public bool IsOPER_TYPENull() {
                return this.IsNull(this.tableFORM_SIGN.OPER_TYPEColumn);
            }

            public void SetOPER_TYPENull() {
                this[this.tableFORM_SIGN.OPER_TYPEColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True while BILL_SEQ_NO holds DBNull.
            /// </summary>
            public bool IsBILL_SEQ_NONull() {
                return this.IsNull(this.tableFORM_SIGN.BILL_SEQ_NOColumn);
            }

            public void SetBILL_SEQ_NONull() {
                this[this.tableFORM_SIGN.BILL_SEQ_NOColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True while SIGN holds DBNull, as in a row from NewFORM_SIGNRow not yet filled.
            /// </summary>
            public bool IsSIGNNull() {
                return this.IsNull(this.tableFORM_SIGN.SIGNColumn);
            }

            /// <summary>
            /// Puts DBNull in SIGN, after which the SIGN getter throws.
            /// </summary>
            public void SetSIGNNull() {
                this[this.tableFORM_SIGN.SIGNColumn] = global::System.Convert.DBNull;
            }

            public bool IsSIGN_DATENull() {
                return this.IsNull(this.tableFORM_SIGN.SIGN_DATEColumn);
            }

            /// <summary>
            /// Stores DBNull in SIGN_DATE; an empty string would instead count as set.
            /// </summary>
            public void SetSIGN_DATENull() {
                this[this.tableFORM_SIGN.SIGN_DATEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        /// Carrier for the FORM_SIGN typed events.
        /// </summary>
        public class FORM_SIGNRowChangeEvent : global::System.EventArgs {

            private FORM_SIGNRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores row and action as given.
            /// </summary>
            public FORM_SIGNRowChangeEvent(FORM_SIGNRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FORM_SIGNRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class FORM_HEADDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// First of 58 column fields of the head table; the internal accessors below expose
            /// them to the row class.
            /// </summary>
            private global::System.Data.DataColumn columnPRE_ENTRY_ID;

            private global::System.Data.DataColumn columnENTRY_TYPE;

            private global::System.Data.DataColumn columnI_E_FLAG;

            /// <summary>
            /// Handle field for DECL_PORT of the head table; DEC_RESULT keeps a separate column
            /// with the same name.
            /// </summary>
            private global::System.Data.DataColumn columnDECL_PORT;

            private global::System.Data.DataColumn columnI_E_PORT;

            private global::System.Data.DataColumn columnI_E_DATE;

            private global::System.Data.DataColumn columnD_DATE;

            private global::System.Data.DataColumn columnDESTINATION_PORT;

            private global::System.Data.DataColumn columnTRAF_MODE;

            private global::System.Data.DataColumn columnTRAF_NAME;

            private global::System.Data.DataColumn columnVOYAGE_NO;

            private global::System.Data.DataColumn columnBILL_NO;

            /// <summary>
            /// Handle field for TRADE_CO; DEC_RESULT has its own TRADE_CO column, not shared with
            /// this one.
            /// </summary>
            private global::System.Data.DataColumn columnTRADE_CO;

            private global::System.Data.DataColumn columnTRADE_NAME;

            private global::System.Data.DataColumn columnCO_OWNER;

            private global::System.Data.DataColumn columnOWNER_CODE;

            private global::System.Data.DataColumn columnOWNER_NAME;

            private global::System.Data.DataColumn columnDISTRICT_CODE;

            private global::System.Data.DataColumn columnAGENT_CODE;

            private global::System.Data.DataColumn columnAGENT_NAME;

            private global::System.Data.DataColumn columnCONTR_NO;

            private global::System.Data.DataColumn columnIN_RATIO;

            private global::System.Data.DataColumn columnTRADE_COUNTRY;

            private global::System.Data.DataColumn columnTRADE_MODE;

            private global::System.Data.DataColumn columnCUT_MODE;

            private global::System.Data.DataColumn columnTRANS_MODE;

            private global::System.Data.DataColumn columnCONTAINER_NO;

            private global::System.Data.DataColumn columnPAY_WAY;

            private global::System.Data.DataColumn columnFEE_MARK;

            private global::System.Data.DataColumn columnFEE_CURR;

            private global::System.Data.DataColumn columnFEE_RATE;

            private global::System.Data.DataColumn columnINSUR_MARK;

            private global::System.Data.DataColumn columnINSUR_CURR;

            private global::System.Data.DataColumn columnINSUR_RATE;

            private global::System.Data.DataColumn columnOTHER_MARK;

            private global::System.Data.DataColumn columnOTHER_CURR;

            private global::System.Data.DataColumn columnOTHER_RATE;

            /// <summary>
            /// PACK_NO, GROSS_WT and NET_WT of the head are fields here; DEC_RESULT declares its
            /// own columns under the same names.
            /// </summary>
            private global::System.Data.DataColumn columnPACK_NO;

            private global::System.Data.DataColumn columnGROSS_WT;

            private global::System.Data.DataColumn columnNET_WT;

            private global::System.Data.DataColumn columnWRAP_TYPE;

            private global::System.Data.DataColumn columnLICENSE_NO;

            private global::System.Data.DataColumn columnAPPR_NO;

            private global::System.Data.DataColumn columnMANUAL_NO;

            private global::System.Data.DataColumn columnRELATIVE_ID;

            private global::System.Data.DataColumn columnRELATIVE_MANUAL_NO;

            private global::System.Data.DataColumn columnBONDED_NO;

            private global::System.Data.DataColumn columnCUSTOMS_FIELD;

            private global::System.Data.DataColumn columnEDI_ID;

            private global::System.Data.DataColumn columnEDI_REMARK;

            private global::System.Data.DataColumn columnP_DATE;

            private global::System.Data.DataColumn columnTYPIST_NO;

            private global::System.Data.DataColumn columnDECLARE_NO;

            private global::System.Data.DataColumn columnBP_NO;

            private global::System.Data.DataColumn columnNOTE_S;

            /// <summary>
            /// Field for DEC_TYPE; IsDEC_TYPENull and SetDEC_TYPENull on FORM_HEADRow work on this
            /// column.
            /// </summary>
            private global::System.Data.DataColumn columnDEC_TYPE;

            private global::System.Data.DataColumn columnPARTENER_ID;

            /// <summary>
            /// Field for SEQ_NO of the head, separate from the SEQ_NO column of DEC_RESULT.
            /// </summary>
            private global::System.Data.DataColumn columnSEQ_NO;

            /// <summary>
            /// The name FORM_HEAD must match the lookup in DEC_DATA.InitVars.
            /// </summary>
            public FORM_HEADDataTable() {
                this.TableName = "FORM_HEAD";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Row total from Rows, rows marked Deleted included until AcceptChanges.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Internal handle for PRE_ENTRY_ID; accessors like this let the typed row skip name
            /// lookups.
            /// </summary>
            internal global::System.Data.DataColumn PRE_ENTRY_IDColumn {
                get {
                    return this.columnPRE_ENTRY_ID;
                }
            }

            internal global::System.Data.DataColumn ENTRY_TYPEColumn {
                get {
                    return this.columnENTRY_TYPE;
                }
            }

            /// <summary>
            /// Handle for I_E_FLAG, returned as the cached field.
            /// </summary>
            internal global::System.Data.DataColumn I_E_FLAGColumn {
                get {
                    return this.columnI_E_FLAG;
                }
            }

            internal global::System.Data.DataColumn DECL_PORTColumn {
                get {
                    return this.columnDECL_PORT;
                }
            }

            internal global::System.Data.DataColumn I_E_PORTColumn {
                get {
                    return this.columnI_E_PORT;
                }
            }

            internal global::System.Data.DataColumn I_E_DATEColumn {
                get {
                    return this.columnI_E_DATE;
                }
            }

            internal global::System.Data.DataColumn D_DATEColumn {
                get {
                    return this.columnD_DATE;
                }
            }

            internal global::System.Data.DataColumn DESTINATION_PORTColumn {
                get {
                    return this.columnDESTINATION_PORT;
                }
            }

            internal global::System.Data.DataColumn TRAF_MODEColumn {
                get {
                    return this.columnTRAF_MODE;
                }
            }

            internal global::System.Data.DataColumn TRAF_NAMEColumn {
                get {
                    return this.columnTRAF_NAME;
                }
            }

            internal global::System.Data.DataColumn VOYAGE_NOColumn {
                get {
                    return this.columnVOYAGE_NO;
                }
            }

            internal global::System.Data.DataColumn BILL_NOColumn {
                get {
                    return this.columnBILL_NO;
                }
            }

            /// <summary>
            /// Handle for TRADE_CO, returned as the cached field.
            /// </summary>
            internal global::System.Data.DataColumn TRADE_COColumn {
                get {
                    return this.columnTRADE_CO;
                }
            }

            internal global::System.Data.DataColumn TRADE_NAMEColumn {
                get {
                    return this.columnTRADE_NAME;
                }
            }

            internal global::System.Data.DataColumn CO_OWNERColumn {
                get {
                    return this.columnCO_OWNER;
                }
            }

            internal global::System.Data.DataColumn OWNER_CODEColumn {
                get {
                    return this.columnOWNER_CODE;
                }
            }

            internal global::System.Data.DataColumn OWNER_NAMEColumn {
                get {
                    return this.columnOWNER_NAME;
                }
            }

            internal global::System.Data.DataColumn DISTRICT_CODEColumn {
                get {
                    return this.columnDISTRICT_CODE;
                }
            }

            internal global::System.Data.DataColumn AGENT_CODEColumn {
                get {
                    return this.columnAGENT_CODE;
                }
            }

            internal global::System.Data.DataColumn AGENT_NAMEColumn {
                get {
                    return this.columnAGENT_NAME;
                }
            }

            internal global::System.Data.DataColumn CONTR_NOColumn {
                get {
                    return this.columnCONTR_NO;
                }
            }

            internal global::System.Data.DataColumn IN_RATIOColumn {
                get {
                    return this.columnIN_RATIO;
                }
            }

            internal global::System.Data.DataColumn TRADE_COUNTRYColumn {
                get {
                    return this.columnTRADE_COUNTRY;
                }
            }

            internal global::System.Data.DataColumn TRADE_MODEColumn {
                get {
                    return this.columnTRADE_MODE;
                }
            }

            internal global::System.Data.DataColumn CUT_MODEColumn {
                get {
                    return this.columnCUT_MODE;
                }
            }

            internal global::System.Data.DataColumn TRANS_MODEColumn {
                get {
                    return this.columnTRANS_MODE;
                }
            }

            internal global::System.Data.DataColumn CONTAINER_NOColumn {
                get {
                    return this.columnCONTAINER_NO;
                }
            }

            internal global::System.Data.DataColumn PAY_WAYColumn {
                get {
                    return this.columnPAY_WAY;
                }
            }

            internal global::System.Data.DataColumn FEE_MARKColumn {
                get {
                    return this.columnFEE_MARK;
                }
            }

            internal global::System.Data.DataColumn FEE_CURRColumn {
                get {
                    return this.columnFEE_CURR;
                }
            }

            internal global::System.Data.DataColumn FEE_RATEColumn {
                get {
                    return this.columnFEE_RATE;
                }
            }

            internal global::System.Data.DataColumn INSUR_MARKColumn {
                get {
                    return this.columnINSUR_MARK;
                }
            }

            internal global::System.Data.DataColumn INSUR_CURRColumn {
                get {
                    return this.columnINSUR_CURR;
                }
            }

            internal global::System.Data.DataColumn INSUR_RATEColumn {
                get {
                    return this.columnINSUR_RATE;
                }
            }

            internal global::System.Data.DataColumn OTHER_MARKColumn {
                get {
                    return this.columnOTHER_MARK;
                }
            }

            internal global::System.Data.DataColumn OTHER_CURRColumn {
                get {
                    return this.columnOTHER_CURR;
                }
            }

            internal global::System.Data.DataColumn OTHER_RATEColumn {
                get {
                    return this.columnOTHER_RATE;
                }
            }

            internal global::System.Data.DataColumn PACK_NOColumn {
                get {
                    return this.columnPACK_NO;
                }
            }

            internal global::System.Data.DataColumn GROSS_WTColumn {
                get {
                    return this.columnGROSS_WT;
                }
            }

            internal global::System.Data.DataColumn NET_WTColumn {
                get {
                    return this.columnNET_WT;
                }
            }

            internal global::System.Data.DataColumn WRAP_TYPEColumn {
                get {
                    return this.columnWRAP_TYPE;
                }
            }

            internal global::System.Data.DataColumn LICENSE_NOColumn {
                get {
                    return this.columnLICENSE_NO;
                }
            }

            internal global::System.Data.DataColumn APPR_NOColumn {
                get {
                    return this.columnAPPR_NO;
                }
            }

            /// <summary>
            /// Handle for MANUAL_NO, returned as the cached field.
            /// </summary>
            internal global::System.Data.DataColumn MANUAL_NOColumn {
                get {
                    return this.columnMANUAL_NO;
                }
            }

            internal global::System.Data.DataColumn RELATIVE_IDColumn {
                get {
                    return this.columnRELATIVE_ID;
                }
            }

            internal global::System.Data.DataColumn RELATIVE_MANUAL_NOColumn {
                get {
                    return this.columnRELATIVE_MANUAL_NO;
                }
            }

            internal global::System.Data.DataColumn BONDED_NOColumn {
                get {
                    return this.columnBONDED_NO;
                }
            }

            internal global::System.Data.DataColumn CUSTOMS_FIELDColumn {
                get {
                    return this.columnCUSTOMS_FIELD;
                }
            }

            internal global::System.Data.DataColumn EDI_IDColumn {
                get {
                    return this.columnEDI_ID;
                }
            }

            internal global::System.Data.DataColumn EDI_REMARKColumn {
                get {
                    return this.columnEDI_REMARK;
                }
            }

            internal global::System.Data.DataColumn P_DATEColumn {
                get {
                    return this.columnP_DATE;
                }
            }

            internal global::System.Data.DataColumn TYPIST_NOColumn {
                get {
                    return this.columnTYPIST_NO;
                }
            }

            internal global::System.Data.DataColumn DECLARE_NOColumn {
                get {
                    return this.columnDECLARE_NO;
                }
            }

            internal global::System.Data.DataColumn BP_NOColumn {
                get {
                    return this.columnBP_NO;
                }
            }

            /// <summary>
            /// Last column accessor in this class; SetNOTE_SNull below writes through it.
            /// </summary>
            internal global::System.Data.DataColumn NOTE_SColumn {
                get {
                    return this.columnNOTE_S;
                }
            }
        }

        public partial class FORM_HEADRow : global::System.Data.DataRow {

            /// <summary>
            /// Stores DBNull in NOTE_S through the handle above.
            /// </summary>
            public void SetNOTE_SNull() {
                this[this.tableFORM_HEAD.NOTE_SColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True while DEC_TYPE holds DBNull; check it before reading the value.
            /// </summary>
            public bool IsDEC_TYPENull() {
                return this.IsNull(this.tableFORM_HEAD.DEC_TYPEColumn);
            }

            /// <summary>
            /// Stores DBNull in DEC_TYPE.
            /// </summary>
            public void SetDEC_TYPENull() {
                this[this.tableFORM_HEAD.DEC_TYPEColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True while PARTENER_ID holds DBNull.
            /// </summary>
            public bool IsPARTENER_IDNull() {
                return this.IsNull(this.tableFORM_HEAD.PARTENER_IDColumn);
            }

            /// <summary>
            /// Puts DBNull in PARTENER_ID.
            /// </summary>
            public void SetPARTENER_IDNull() {
                this[this.tableFORM_HEAD.PARTENER_IDColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True while the head row's SEQ_NO holds DBNull.
            /// </summary>
            public bool IsSEQ_NONull() {
                return this.IsNull(this.tableFORM_HEAD.SEQ_NOColumn);
            }

            /// <summary>
            /// Clears SEQ_NO to DBNull.
            /// </summary>
            public void SetSEQ_NONull() {
                this[this.tableFORM_HEAD.SEQ_NOColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        /// Argument type of the FORM_HEAD row events, pairing a FORM_HEADRow with its
        /// DataRowAction.
        /// </summary>
        public class FORM_HEADRowChangeEvent : global::System.EventArgs {

            private FORM_HEADRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores row and action as given; both are read-only afterwards.
            /// </summary>
            public FORM_HEADRowChangeEvent(FORM_HEADRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The affected head row, already typed.
            /// </summary>
            public FORM_HEADRow Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            /// The action copied from the base event, for example Add or Change.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class FORM_LISTDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// G_NO is the first of twenty string columns and index 0 for AddFORM_LISTRow.
            /// </summary>
            private global::System.Data.DataColumn columnG_NO;

            /// <summary>
            /// CODE_TS, index 1.
            /// </summary>
            private global::System.Data.DataColumn columnCODE_TS;

            private global::System.Data.DataColumn columnG_NAME;

            private global::System.Data.DataColumn columnG_MODEL;

            private global::System.Data.DataColumn columnORIGIN_COUNTRY;

            private global::System.Data.DataColumn columnCONTR_ITEM;

            /// <summary>
            /// G_QTY is a string column: quantities are held as text and never parsed here.
            /// </summary>
            private global::System.Data.DataColumn columnG_QTY;

            private global::System.Data.DataColumn columnG_UNIT;

            /// <summary>
            /// QTY_1, index 8; UNIT_1 follows at index 9.
            /// </summary>
            private global::System.Data.DataColumn columnQTY_1;

            private global::System.Data.DataColumn columnUNIT_1;

            /// <summary>
            /// QTY_2, index 10; UNIT_2 follows at index 11.
            /// </summary>
            private global::System.Data.DataColumn columnQTY_2;

            private global::System.Data.DataColumn columnUNIT_2;

            private global::System.Data.DataColumn columnTRADE_CURR;

            /// <summary>
            /// DECL_PRICE, index 13, held as text.
            /// </summary>
            private global::System.Data.DataColumn columnDECL_PRICE;

            /// <summary>
            /// DECL_TOTAL, index 14; nothing here checks it against quantity times price.
            /// </summary>
            private global::System.Data.DataColumn columnDECL_TOTAL;

            private global::System.Data.DataColumn columnUSE_TO;

            private global::System.Data.DataColumn columnDUTY_MODE;

            private global::System.Data.DataColumn columnWORK_USD;

            private global::System.Data.DataColumn columnPRDT_NO;

            /// <summary>
            /// GOODS_ID is the last column, index 19.
            /// </summary>
            private global::System.Data.DataColumn columnGOODS_ID;

            /// <summary>
            /// The name FORM_LIST must match DEC_DATA.InitVars' lookup.
            /// </summary>
            public FORM_LISTDataTable() {
                this.TableName = "FORM_LIST";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Count of Rows, rows marked Deleted included until AcceptChanges.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Column handles used by FORM_LISTRow; internal, so other assemblies go through
            /// Columns by name.
            /// </summary>
            internal global::System.Data.DataColumn G_NOColumn {
                get {
                    return this.columnG_NO;
                }
            }

            internal global::System.Data.DataColumn CODE_TSColumn {
                get {
                    return this.columnCODE_TS;
                }
            }

            internal global::System.Data.DataColumn G_NAMEColumn {
                get {
                    return this.columnG_NAME;
                }
            }

            internal global::System.Data.DataColumn G_MODELColumn {
                get {
                    return this.columnG_MODEL;
                }
            }

            internal global::System.Data.DataColumn ORIGIN_COUNTRYColumn {
                get {
                    return this.columnORIGIN_COUNTRY;
                }
            }

            internal global::System.Data.DataColumn CONTR_ITEMColumn {
                get {
                    return this.columnCONTR_ITEM;
                }
            }

            internal global::System.Data.DataColumn G_QTYColumn {
                get {
                    return this.columnG_QTY;
                }
            }

            internal global::System.Data.DataColumn G_UNITColumn {
                get {
                    return this.columnG_UNIT;
                }
            }

            internal global::System.Data.DataColumn QTY_1Column {
                get {
                    return this.columnQTY_1;
                }
            }

            internal global::System.Data.DataColumn UNIT_1Column {
                get {
                    return this.columnUNIT_1;
                }
            }

            internal global::System.Data.DataColumn QTY_2Column {
                get {
                    return this.columnQTY_2;
                }
            }

            internal global::System.Data.DataColumn UNIT_2Column {
                get {
                    return this.columnUNIT_2;
                }
            }

            internal global::System.Data.DataColumn TRADE_CURRColumn {
                get {
                    return this.columnTRADE_CURR;
                }
            }

            internal global::System.Data.DataColumn DECL_PRICEColumn {
                get {
                    return this.columnDECL_PRICE;
                }
            }

            internal global::System.Data.DataColumn DECL_TOTALColumn {
                get {
                    return this.columnDECL_TOTAL;
                }
            }

            internal global::System.Data.DataColumn USE_TOColumn {
                get {
                    return this.columnUSE_TO;
                }
            }

            internal global::System.Data.DataColumn DUTY_MODEColumn {
                get {
                    return this.columnDUTY_MODE;
                }
            }

            internal global::System.Data.DataColumn WORK_USDColumn {
                get {
                    return this.columnWORK_USD;
                }
            }

            internal global::System.Data.DataColumn PRDT_NOColumn {
                get {
                    return this.columnPRDT_NO;
                }
            }

            internal global::System.Data.DataColumn GOODS_IDColumn {
                get {
                    return this.columnGOODS_ID;
                }
            }

            /// <summary>
            /// Typed indexer; with Count 3 the valid indexes are 0, 1 and 2.
            /// </summary>
            public FORM_LISTRow this[int index] {
                get {
                    return ((FORM_LISTRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Typed notice after a change to a goods line.
            /// </summary>
            public event FORM_LISTRowChangeEventHandler FORM_LISTRowChanged;

            /// <summary>
            /// Typed notice before a change to a goods line.
            /// </summary>
            public event FORM_LISTRowChangeEventHandler FORM_LISTRowChanging;

            public event FORM_LISTRowChangeEventHandler FORM_LISTRowDeleted;

            public event FORM_LISTRowChangeEventHandler FORM_LISTRowDeleting;

            /// <summary>
            /// Adds a row obtained from NewFORM_LISTRow; a row already in a table makes Rows.Add
            /// throw ArgumentException.
            /// </summary>
            public void AddFORM_LISTRow(FORM_LISTRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// All twenty parameters are strings, so the compiler cannot catch two swapped
            /// arguments; the order must follow InitClass.
            /// </summary>
            public FORM_LISTRow AddFORM_LISTRow(string G_NO, string CODE_TS, string G_NAME, string G_MODEL, string ORIGIN_COUNTRY, string CONTR_ITEM, string G_QTY, string G_UNIT, string QTY_1, string UNIT_1, string QTY_2, string UNIT_2, string TRADE_CURR, string DECL_PRICE, string DECL_TOTAL, string USE_TO, string DUTY_MODE, string WORK_USD, string PRDT_NO, string GOODS_ID) {
                FORM_LISTRow rowFORM_LISTRow = ((FORM_LISTRow)(this.NewRow()));
                // Positions: G_NO 0, CODE_TS 1, G_NAME 2, G_MODEL 3, ORIGIN_COUNTRY 4, CONTR_ITEM
                // 5, G_QTY 6, G_UNIT 7, QTY_1 8, UNIT_1 9, QTY_2 10, UNIT_2 11, TRADE_CURR 12,
                // DECL_PRICE 13, DECL_TOTAL 14, USE_TO 15, DUTY_MODE 16, WORK_USD 17, PRDT_NO 18,
                // GOODS_ID 19.
                object[] columnValuesArray = new object[] {
                        G_NO,
                        CODE_TS,
                        G_NAME,
                        G_MODEL,
                        ORIGIN_COUNTRY,
                        CONTR_ITEM,
                        G_QTY,
                        G_UNIT,
                        QTY_1,
                        UNIT_1,
                        QTY_2,
                        UNIT_2,
                        TRADE_CURR,
                        DECL_PRICE,
                        DECL_TOTAL,
                        USE_TO,
                        DUTY_MODE,
                        WORK_USD,
                        PRDT_NO,
                        GOODS_ID};
                // Fills all twenty cells of the detached row by position.
                rowFORM_LISTRow.ItemArray = columnValuesArray;
                // Adding fires FORM_LISTRowChanging and FORM_LISTRowChanged with Action Add.
                this.Rows.Add(rowFORM_LISTRow);
                return rowFORM_LISTRow;
            }

            /// <summary>
            /// Walks the live Rows; changing the row set inside the loop makes the enumerator
            /// throw.
            /// </summary>
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Copies the twenty columns without rows, then rebinds the fields to the copy.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                FORM_LISTDataTable cln = ((FORM_LISTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Keeps Clone and Copy results typed as FORM_LISTDataTable.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new FORM_LISTDataTable();
            }

            /// <summary>
            /// Rebinds twenty fields by name; a renamed column would leave its field null.
            /// </summary>
            internal void InitVars() {
                this.columnG_NO = base.Columns["G_NO"];
                this.columnCODE_TS = base.Columns["CODE_TS"];
                this.columnG_NAME = base.Columns["G_NAME"];
                this.columnG_MODEL = base.Columns["G_MODEL"];
                this.columnORIGIN_COUNTRY = base.Columns["ORIGIN_COUNTRY"];
                this.columnCONTR_ITEM = base.Columns["CONTR_ITEM"];
                this.columnG_QTY = base.Columns["G_QTY"];
                this.columnG_UNIT = base.Columns["G_UNIT"];
                this.columnQTY_1 = base.Columns["QTY_1"];
                this.columnUNIT_1 = base.Columns["UNIT_1"];
                this.columnQTY_2 = base.Columns["QTY_2"];
                this.columnUNIT_2 = base.Columns["UNIT_2"];
                this.columnTRADE_CURR = base.Columns["TRADE_CURR"];
                this.columnDECL_PRICE = base.Columns["DECL_PRICE"];
                this.columnDECL_TOTAL = base.Columns["DECL_TOTAL"];
                this.columnUSE_TO = base.Columns["USE_TO"];
                this.columnDUTY_MODE = base.Columns["DUTY_MODE"];
                this.columnWORK_USD = base.Columns["WORK_USD"];
                this.columnPRDT_NO = base.Columns["PRDT_NO"];
                this.columnGOODS_ID = base.Columns["GOODS_ID"];
            }

            /// <summary>
            /// Creates twenty string columns in the order the Add overload and the ItemArray
            /// positions rely on.
            /// </summary>
            private void InitClass() {
                this.columnG_NO = new global::System.Data.DataColumn("G_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnG_NO);
                this.columnCODE_TS = new global::System.Data.DataColumn("CODE_TS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE_TS);
                this.columnG_NAME = new global::System.Data.DataColumn("G_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnG_NAME);
                this.columnG_MODEL = new global::System.Data.DataColumn("G_MODEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnG_MODEL);
                this.columnORIGIN_COUNTRY = new global::System.Data.DataColumn("ORIGIN_COUNTRY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORIGIN_COUNTRY);
                this.columnCONTR_ITEM = new global::System.Data.DataColumn("CONTR_ITEM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCONTR_ITEM);
                // G_QTY, like QTY_1 and QTY_2 below, is typed string.
                this.columnG_QTY = new global::System.Data.DataColumn("G_QTY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnG_QTY);
                this.columnG_UNIT = new global::System.Data.DataColumn("G_UNIT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnG_UNIT);
                this.columnQTY_1 = new global::System.Data.DataColumn("QTY_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQTY_1);
                this.columnUNIT_1 = new global::System.Data.DataColumn("UNIT_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUNIT_1);
                this.columnQTY_2 = new global::System.Data.DataColumn("QTY_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQTY_2);
                this.columnUNIT_2 = new global::System.Data.DataColumn("UNIT_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUNIT_2);
                this.columnTRADE_CURR = new global::System.Data.DataColumn("TRADE_CURR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTRADE_CURR);
                this.columnDECL_PRICE = new global::System.Data.DataColumn("DECL_PRICE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDECL_PRICE);
                this.columnDECL_TOTAL = new global::System.Data.DataColumn("DECL_TOTAL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDECL_TOTAL);
                this.columnUSE_TO = new global::System.Data.DataColumn("USE_TO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSE_TO);
                this.columnDUTY_MODE = new global::System.Data.DataColumn("DUTY_MODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDUTY_MODE);
                this.columnWORK_USD = new global::System.Data.DataColumn("WORK_USD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWORK_USD);
                this.columnPRDT_NO = new global::System.Data.DataColumn("PRDT_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRDT_NO);
                this.columnGOODS_ID = new global::System.Data.DataColumn("GOODS_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGOODS_ID);
            }

            /// <summary>
            /// Detached row, all twenty cells DBNull.
            /// </summary>
            public FORM_LISTRow NewFORM_LISTRow() {
                return ((FORM_LISTRow)(this.NewRow()));
            }

            /// <summary>
            /// Makes NewRow return FORM_LISTRow objects.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FORM_LISTRow(builder);
            }

            /// <summary>
            /// Row class reported to the base table.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(FORM_LISTRow);
            }

            /// <summary>
            /// Untyped handlers first, then FORM_LISTRowChanged if subscribed.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FORM_LISTRowChanged != null)) {
                    this.FORM_LISTRowChanged(this, new FORM_LISTRowChangeEvent(((FORM_LISTRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Untyped RowChanging first; a throwing handler stops the add or edit in progress.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FORM_LISTRowChanging != null)) {
                    this.FORM_LISTRowChanging(this, new FORM_LISTRowChangeEvent(((FORM_LISTRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed notice after Delete has been applied.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FORM_LISTRowDeleted != null)) {
                    this.FORM_LISTRowDeleted(this, new FORM_LISTRowChangeEvent(((FORM_LISTRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed notice before Delete is applied.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FORM_LISTRowDeleting != null)) {
                    this.FORM_LISTRowDeleting(this, new FORM_LISTRowChangeEvent(((FORM_LISTRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes the row from Rows at once; it will not show up in GetChanges.
            /// </summary>
            public void RemoveFORM_LISTRow(FORM_LISTRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class FORM_LISTRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed table kept for the twenty accessors.
            /// </summary>
            private FORM_LISTDataTable tableFORM_LIST;

            internal FORM_LISTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The builder has set Table, so the cast holds.
                this.tableFORM_LIST = ((FORM_LISTDataTable)(this.Table));
            }

            public string G_NO {
                get {
                    try {
                        // DBNull in G_NO throws StrongTypingException; test IsG_NONull first.
                        return ((string)(this[this.tableFORM_LIST.G_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Writing a cell of a row in the table raises the typed change events with
                    // Action Change.
                    this[this.tableFORM_LIST.G_NOColumn] = value;
                }
            }

            public string CODE_TS {
                get {
                    try {
                        // CODE_TS is returned as stored text, DBNull throwing as above.
                        return ((string)(this[this.tableFORM_LIST.CODE_TSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_LIST.CODE_TSColumn] = value;
                }
            }

            public string G_NAME {
                get {
                    try {
                        return ((string)(this[this.tableFORM_LIST.G_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_LIST.G_NAMEColumn] = value;
                }
            }

            public string G_MODEL {
                get {
                    try {
                        return ((string)(this[this.tableFORM_LIST.G_MODELColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_LIST.G_MODELColumn] = value;
                }
            }

            public string ORIGIN_COUNTRY {
                get {
                    try {
                        return ((string)(this[this.tableFORM_LIST.ORIGIN_COUNTRYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_LIST.ORIGIN_COUNTRYColumn] = value;
                }
            }

            public string CONTR_ITEM {
                get {
                    try {
                        return ((string)(this[this.tableFORM_LIST.CONTR_ITEMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_LIST.CONTR_ITEMColumn] = value;
                }
            }

            public string G_QTY {
                get {
                    try {
                        // G_QTY comes back as the stored text, for example 10.5; any conversion is
                        // the caller's task.
                        return ((string)(this[this.tableFORM_LIST.G_QTYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_LIST.G_QTYColumn] = value;
                }
            }

            public string G_UNIT {
                get {
                    try {
                        return ((string)(this[this.tableFORM_LIST.G_UNITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_LIST.G_UNITColumn] = value;
                }
            }

            public string QTY_1 {
                get {
                    try {
                        return ((string)(this[this.tableFORM_LIST.QTY_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_LIST.QTY_1Column] = value;
                }
            }

            public string UNIT_1 {
                get {
                    try {
                        return ((string)(this[this.tableFORM_LIST.UNIT_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_LIST.UNIT_1Column] = value;
                }
            }

            public string QTY_2 {
                get {
                    try {
                        return ((string)(this[this.tableFORM_LIST.QTY_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_LIST.QTY_2Column] = value;
                }
            }

            public string UNIT_2 {
                get {
                    try {
                        return ((string)(this[this.tableFORM_LIST.UNIT_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_LIST.UNIT_2Column] = value;
                }
            }

            public string TRADE_CURR {
                get {
                    try {
                        return ((string)(this[this.tableFORM_LIST.TRADE_CURRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_LIST.TRADE_CURRColumn] = value;
                }
            }

            public string DECL_PRICE {
                get {
                    try {
                        // DECL_PRICE is returned as text, with the same DBNull rule.
                        return ((string)(this[this.tableFORM_LIST.DECL_PRICEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_LIST.DECL_PRICEColumn] = value;
                }
            }

            public string DECL_TOTAL {
                get {
                    try {
                        return ((string)(this[this.tableFORM_LIST.DECL_TOTALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_LIST.DECL_TOTALColumn] = value;
                }
            }

            public string USE_TO {
                get {
                    try {
                        return ((string)(this[this.tableFORM_LIST.USE_TOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_LIST.USE_TOColumn] = value;
                }
            }

            public string DUTY_MODE {
                get {
                    try {
                        return ((string)(this[this.tableFORM_LIST.DUTY_MODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_LIST.DUTY_MODEColumn] = value;
                }
            }

            public string WORK_USD {
                get {
                    try {
                        return ((string)(this[this.tableFORM_LIST.WORK_USDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_LIST.WORK_USDColumn] = value;
                }
            }

            public string PRDT_NO {
                get {
                    try {
                        return ((string)(this[this.tableFORM_LIST.PRDT_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_LIST.PRDT_NOColumn] = value;
                }
            }

            public string GOODS_ID {
                get {
                    try {
                        // GOODS_ID throws StrongTypingException while unset.
                        return ((string)(this[this.tableFORM_LIST.GOODS_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_LIST.GOODS_IDColumn] = value;
                }
            }

            /// <summary>
            /// True while G_NO holds DBNull, as in a row from NewFORM_LISTRow.
            /// </summary>
            public bool IsG_NONull() {
                return this.IsNull(this.tableFORM_LIST.G_NOColumn);
            }

            /// <summary>
            /// Stores DBNull in G_NO.
            /// </summary>
            public void SetG_NONull() {
                this[this.tableFORM_LIST.G_NOColumn] = global::System.Convert.DBNull;
            }

            public bool IsCODE_TSNull() {
                return this.IsNull(this.tableFORM_LIST.CODE_TSColumn);
            }

            public void SetCODE_TSNull() {
                this[this.tableFORM_LIST.CODE_TSColumn] = global::System.Convert.DBNull;
            }

            public bool IsG_NAMENull() {
                return this.IsNull(this.tableFORM_LIST.G_NAMEColumn);
            }

            public void SetG_NAMENull() {
                this[this.tableFORM_LIST.G_NAMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsG_MODELNull() {
                return this.IsNull(this.tableFORM_LIST.G_MODELColumn);
            }

            public void SetG_MODELNull() {
                this[this.tableFORM_LIST.G_MODELColumn] = global::System.Convert.DBNull;
            }

            public bool IsORIGIN_COUNTRYNull() {
                return this.IsNull(this.tableFORM_LIST.ORIGIN_COUNTRYColumn);
            }

            public void SetORIGIN_COUNTRYNull() {
                this[this.tableFORM_LIST.ORIGIN_COUNTRYColumn] = global::System.Convert.DBNull;
            }

            public bool IsCONTR_ITEMNull() {
                return this.IsNull(this.tableFORM_LIST.CONTR_ITEMColumn);
            }

            public void SetCONTR_ITEMNull() {
                this[this.tableFORM_LIST.CONTR_ITEMColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True while G_QTY holds DBNull; an empty string counts as set.
            /// </summary>
            public bool IsG_QTYNull() {
                return this.IsNull(this.tableFORM_LIST.G_QTYColumn);
            }

            public void SetG_QTYNull() {
                this[this.tableFORM_LIST.G_QTYColumn] = global::System.Convert.DBNull;
            }

            public bool IsG_UNITNull() {
                return this.IsNull(this.tableFORM_LIST.G_UNITColumn);
            }

            public void SetG_UNITNull() {
                this[this.tableFORM_LIST.G_UNITColumn] = global::System.Convert.DBNull;
            }

            public bool IsQTY_1Null() {
                return this.IsNull(this.tableFORM_LIST.QTY_1Column);
            }

            public void SetQTY_1Null() {
                this[this.tableFORM_LIST.QTY_1Column] = global::System.Convert.DBNull;
            }

            public bool IsUNIT_1Null() {
                return this.IsNull(this.tableFORM_LIST.UNIT_1Column);
            }

            public void SetUNIT_1Null() {
                this[this.tableFORM_LIST.UNIT_1Column] = global::System.Convert.DBNull;
            }

            public bool IsQTY_2Null() {
                return this.IsNull(this.tableFORM_LIST.QTY_2Column);
            }

            public void SetQTY_2Null() {
                this[this.tableFORM_LIST.QTY_2Column] = global::System.Convert.DBNull;
            }

            public bool IsUNIT_2Null() {
                return this.IsNull(this.tableFORM_LIST.UNIT_2Column);
            }

            public void SetUNIT_2Null() {
                this[this.tableFORM_LIST.UNIT_2Column] = global::System.Convert.DBNull;
            }

            public bool IsTRADE_CURRNull() {
                return this.IsNull(this.tableFORM_LIST.TRADE_CURRColumn);
            }

            public void SetTRADE_CURRNull() {
                this[this.tableFORM_LIST.TRADE_CURRColumn] = global::System.Convert.DBNull;
            }

            public bool IsDECL_PRICENull() {
                return this.IsNull(this.tableFORM_LIST.DECL_PRICEColumn);
            }

            public void SetDECL_PRICENull() {
                this[this.tableFORM_LIST.DECL_PRICEColumn] = global::System.Convert.DBNull;
            }

            public bool IsDECL_TOTALNull() {
                return this.IsNull(this.tableFORM_LIST.DECL_TOTALColumn);
            }

            public void SetDECL_TOTALNull() {
                this[this.tableFORM_LIST.DECL_TOTALColumn] = global::System.Convert.DBNull;
            }

            public bool IsUSE_TONull() {
                return this.IsNull(this.tableFORM_LIST.USE_TOColumn);
            }

            public void SetUSE_TONull() {
                this[this.tableFORM_LIST.USE_TOColumn] = global::System.Convert.DBNull;
            }

            public bool IsDUTY_MODENull() {
                return this.IsNull(this.tableFORM_LIST.DUTY_MODEColumn);
            }

            public void SetDUTY_MODENull() {
                this[this.tableFORM_LIST.DUTY_MODEColumn] = global::System.Convert.DBNull;
            }

            public bool IsWORK_USDNull() {
                return this.IsNull(this.tableFORM_LIST.WORK_USDColumn);
            }

            public void SetWORK_USDNull() {
                this[this.tableFORM_LIST.WORK_USDColumn] = global::System.Convert.DBNull;
            }

            public bool IsPRDT_NONull() {
                return this.IsNull(this.tableFORM_LIST.PRDT_NOColumn);
            }

            public void SetPRDT_NONull() {
                this[this.tableFORM_LIST.PRDT_NOColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True while GOODS_ID holds DBNull.
            /// </summary>
            public bool IsGOODS_IDNull() {
                return this.IsNull(this.tableFORM_LIST.GOODS_IDColumn);
            }

            /// <summary>
            /// Stores DBNull in GOODS_ID.
            /// </summary>
            public void SetGOODS_IDNull() {
                this[this.tableFORM_LIST.GOODS_IDColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        /// Carrier for the FORM_LIST typed events.
        /// </summary>
        public class FORM_LISTRowChangeEvent : global::System.EventArgs {

            private FORM_LISTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores row and action as given; no setters follow.
            /// </summary>
            public FORM_LISTRowChangeEvent(FORM_LISTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FORM_LISTRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class FORM_CONTAINERDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// First of three string columns, index 0.
            /// </summary>
            private global::System.Data.DataColumn columnCONTAINER_ID;

            /// <summary>
            /// CONTAINER_TYPE, index 1.
            /// </summary>
            private global::System.Data.DataColumn columnCONTAINER_TYPE;

            /// <summary>
            /// CONTAINER_WT, index 2, held as text.
            /// </summary>
            private global::System.Data.DataColumn columnCONTAINER_WT;

            /// <summary>
            /// The name FORM_CONTAINER must match DEC_DATA.InitVars' lookup.
            /// </summary>
            public FORM_CONTAINERDataTable() {
                this.TableName = "FORM_CONTAINER";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Count of Rows, rows marked Deleted included.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Internal handle used by FORM_CONTAINERRow.CONTAINER_ID.
            /// </summary>
            internal global::System.Data.DataColumn CONTAINER_IDColumn {
                get {
                    return this.columnCONTAINER_ID;
                }
            }

            internal global::System.Data.DataColumn CONTAINER_TYPEColumn {
                get {
                    return this.columnCONTAINER_TYPE;
                }
            }

            internal global::System.Data.DataColumn CONTAINER_WTColumn {
                get {
                    return this.columnCONTAINER_WT;
                }
            }

            /// <summary>
            /// Typed indexer over Rows.
            /// </summary>
            public FORM_CONTAINERRow this[int index] {
                get {
                    return ((FORM_CONTAINERRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Typed notice after a container row changed.
            /// </summary>
            public event FORM_CONTAINERRowChangeEventHandler FORM_CONTAINERRowChanged;

            public event FORM_CONTAINERRowChangeEventHandler FORM_CONTAINERRowChanging;

            public event FORM_CONTAINERRowChangeEventHandler FORM_CONTAINERRowDeleted;

            public event FORM_CONTAINERRowChangeEventHandler FORM_CONTAINERRowDeleting;

            /// <summary>
            /// Adds a row from NewFORM_CONTAINERRow; it must not already belong to a table.
            /// </summary>
            public void AddFORM_CONTAINERRow(FORM_CONTAINERRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Three strings in column order: CONTAINER_ID, CONTAINER_TYPE, CONTAINER_WT.
            /// </summary>
            public FORM_CONTAINERRow AddFORM_CONTAINERRow(string CONTAINER_ID, string CONTAINER_TYPE, string CONTAINER_WT) {
                FORM_CONTAINERRow rowFORM_CONTAINERRow = ((FORM_CONTAINERRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CONTAINER_ID,
                        CONTAINER_TYPE,
                        CONTAINER_WT};
                // Fills the three cells by position.
                rowFORM_CONTAINERRow.ItemArray = columnValuesArray;
                // Fires the typed changing and changed events with Action Add.
                this.Rows.Add(rowFORM_CONTAINERRow);
                return rowFORM_CONTAINERRow;
            }

            /// <summary>
            /// Walks the live Rows for foreach.
            /// </summary>
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Structure-only copy with its three fields rebound.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                FORM_CONTAINERDataTable cln = ((FORM_CONTAINERDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Keeps copies typed.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new FORM_CONTAINERDataTable();
            }

            /// <summary>
            /// Rebinds the three fields by name.
            /// </summary>
            internal void InitVars() {
                this.columnCONTAINER_ID = base.Columns["CONTAINER_ID"];
                this.columnCONTAINER_TYPE = base.Columns["CONTAINER_TYPE"];
                this.columnCONTAINER_WT = base.Columns["CONTAINER_WT"];
            }

            /// <summary>
            /// Creates the three columns in Add order.
            /// </summary>
            private void InitClass() {
                this.columnCONTAINER_ID = new global::System.Data.DataColumn("CONTAINER_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCONTAINER_ID);
                this.columnCONTAINER_TYPE = new global::System.Data.DataColumn("CONTAINER_TYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCONTAINER_TYPE);
                this.columnCONTAINER_WT = new global::System.Data.DataColumn("CONTAINER_WT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCONTAINER_WT);
            }

            /// <summary>
            /// Detached row, three DBNull cells.
            /// </summary>
            public FORM_CONTAINERRow NewFORM_CONTAINERRow() {
                return ((FORM_CONTAINERRow)(this.NewRow()));
            }

            /// <summary>
            /// Source of typed rows for NewRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FORM_CONTAINERRow(builder);
            }

            /// <summary>
            /// Row class reported to the base table.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(FORM_CONTAINERRow);
            }

            /// <summary>
            /// Base handlers first, then the typed event.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FORM_CONTAINERRowChanged != null)) {
                    this.FORM_CONTAINERRowChanged(this, new FORM_CONTAINERRowChangeEvent(((FORM_CONTAINERRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Base RowChanging first; a throwing handler stops the change.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FORM_CONTAINERRowChanging != null)) {
                    this.FORM_CONTAINERRowChanging(this, new FORM_CONTAINERRowChangeEvent(((FORM_CONTAINERRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed notice after Delete.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FORM_CONTAINERRowDeleted != null)) {
                    this.FORM_CONTAINERRowDeleted(this, new FORM_CONTAINERRowChangeEvent(((FORM_CONTAINERRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed notice before Delete.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FORM_CONTAINERRowDeleting != null)) {
                    this.FORM_CONTAINERRowDeleting(this, new FORM_CONTAINERRowChangeEvent(((FORM_CONTAINERRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes the row outright, not marking it Deleted.
            /// </summary>
            public void RemoveFORM_CONTAINERRow(FORM_CONTAINERRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class FORM_CONTAINERRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed table kept for the three accessors.
            /// </summary>
            private FORM_CONTAINERDataTable tableFORM_CONTAINER;

            internal FORM_CONTAINERRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The builder has set Table, so the cast holds.
                this.tableFORM_CONTAINER = ((FORM_CONTAINERDataTable)(this.Table));
            }

            public string CONTAINER_ID {
                get {
                    try {
                        // DBNull in CONTAINER_ID throws StrongTypingException; test
                        // IsCONTAINER_IDNull first.
                        return ((string)(this[this.tableFORM_CONTAINER.CONTAINER_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Writing a cell of a row in the table raises the typed change events.
                    this[this.tableFORM_CONTAINER.CONTAINER_IDColumn] = value;
                }
            }

            public string CONTAINER_TYPE {
                get {
                    try {
                        return ((string)(this[this.tableFORM_CONTAINER.CONTAINER_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_CONTAINER.CONTAINER_TYPEColumn] = value;
                }
            }

            public string CONTAINER_WT {
                get {
                    try {
                        // CONTAINER_WT is returned as stored text.
                        return ((string)(this[this.tableFORM_CONTAINER.CONTAINER_WTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_CONTAINER.CONTAINER_WTColumn] = value;
                }
            }

            /// <summary>
            /// True while CONTAINER_ID holds DBNull.
            /// </summary>
            public bool IsCONTAINER_IDNull() {
                return this.IsNull(this.tableFORM_CONTAINER.CONTAINER_IDColumn);
            }

            /// <summary>
            /// Stores DBNull in CONTAINER_ID.
            /// </summary>
            public void SetCONTAINER_IDNull() {
                this[this.tableFORM_CONTAINER.CONTAINER_IDColumn] = global::System.Convert.DBNull;
            }

            public bool IsCONTAINER_TYPENull() {
                return this.IsNull(this.tableFORM_CONTAINER.CONTAINER_TYPEColumn);
            }

            public void SetCONTAINER_TYPENull() {
                this[this.tableFORM_CONTAINER.CONTAINER_TYPEColumn] = global::System.Convert.DBNull;
            }

            public bool IsCONTAINER_WTNull() {
                return this.IsNull(this.tableFORM_CONTAINER.CONTAINER_WTColumn);
            }

            /// <summary>
            /// Stores DBNull in CONTAINER_WT.
            /// </summary>
            public void SetCONTAINER_WTNull() {
                this[this.tableFORM_CONTAINER.CONTAINER_WTColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        /// Carrier for the FORM_CONTAINER typed events.
        /// </summary>
        public class FORM_CONTAINERRowChangeEvent : global::System.EventArgs {

            private FORM_CONTAINERRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public FORM_CONTAINERRowChangeEvent(FORM_CONTAINERRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FORM_CONTAINERRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class FORM_CERTIFICATEDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// First of two string columns, index 0.
            /// </summary>
            private global::System.Data.DataColumn columnDOCU_CODE;

            /// <summary>
            /// Second column, index 1.
            /// </summary>
            private global::System.Data.DataColumn columnCERT_CODE;

            /// <summary>
            /// The name FORM_CERTIFICATE must match DEC_DATA.InitVars' lookup.
            /// </summary>
            public FORM_CERTIFICATEDataTable() {
                this.TableName = "FORM_CERTIFICATE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Count of Rows, rows marked Deleted included.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Internal handle used by FORM_CERTIFICATERow.DOCU_CODE.
            /// </summary>
            internal global::System.Data.DataColumn DOCU_CODEColumn {
                get {
                    return this.columnDOCU_CODE;
                }
            }

            internal global::System.Data.DataColumn CERT_CODEColumn {
                get {
                    return this.columnCERT_CODE;
                }
            }

            /// <summary>
            /// Typed indexer over Rows.
            /// </summary>
            public FORM_CERTIFICATERow this[int index] {
                get {
                    return ((FORM_CERTIFICATERow)(this.Rows[index]));
                }
            }

            public event FORM_CERTIFICATERowChangeEventHandler FORM_CERTIFICATERowChanged;

            public event FORM_CERTIFICATERowChangeEventHandler FORM_CERTIFICATERowChanging;

            public event FORM_CERTIFICATERowChangeEventHandler FORM_CERTIFICATERowDeleted;

            public event FORM_CERTIFICATERowChangeEventHandler FORM_CERTIFICATERowDeleting;

            /// <summary>
            /// Adds a row from NewFORM_CERTIFICATERow; a row already in a table is refused by
            /// Rows.Add.
            /// </summary>
            public void AddFORM_CERTIFICATERow(FORM_CERTIFICATERow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Two strings in column order: DOCU_CODE, then CERT_CODE.
            /// </summary>
            public FORM_CERTIFICATERow AddFORM_CERTIFICATERow(string DOCU_CODE, string CERT_CODE) {
                FORM_CERTIFICATERow rowFORM_CERTIFICATERow = ((FORM_CERTIFICATERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DOCU_CODE,
                        CERT_CODE};
                // Fills both cells by position.
                rowFORM_CERTIFICATERow.ItemArray = columnValuesArray;
                // Fires the typed events with Action Add.
                this.Rows.Add(rowFORM_CERTIFICATERow);
                return rowFORM_CERTIFICATERow;
            }

            /// <summary>
            /// Walks the live Rows for foreach.
            /// </summary>
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Copies the two columns without rows and rebinds them.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                FORM_CERTIFICATEDataTable cln = ((FORM_CERTIFICATEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Keeps copies typed.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new FORM_CERTIFICATEDataTable();
            }

            /// <summary>
            /// Rebinds both fields by name.
            /// </summary>
            internal void InitVars() {
                this.columnDOCU_CODE = base.Columns["DOCU_CODE"];
                this.columnCERT_CODE = base.Columns["CERT_CODE"];
            }

            /// <summary>
            /// Creates the two columns in Add order.
            /// </summary>
            private void InitClass() {
                this.columnDOCU_CODE = new global::System.Data.DataColumn("DOCU_CODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCU_CODE);
                this.columnCERT_CODE = new global::System.Data.DataColumn("CERT_CODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCERT_CODE);
            }

            /// <summary>
            /// Detached row, both cells DBNull.
            /// </summary>
            public FORM_CERTIFICATERow NewFORM_CERTIFICATERow() {
                return ((FORM_CERTIFICATERow)(this.NewRow()));
            }

            /// <summary>
            /// Source of typed rows for NewRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FORM_CERTIFICATERow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(FORM_CERTIFICATERow);
            }

            /// <summary>
            /// Base handlers first, then FORM_CERTIFICATERowChanged.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FORM_CERTIFICATERowChanged != null)) {
                    this.FORM_CERTIFICATERowChanged(this, new FORM_CERTIFICATERowChangeEvent(((FORM_CERTIFICATERow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Base RowChanging first; a throwing handler stops the change.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FORM_CERTIFICATERowChanging != null)) {
                    this.FORM_CERTIFICATERowChanging(this, new FORM_CERTIFICATERowChangeEvent(((FORM_CERTIFICATERow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed notice after Delete.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FORM_CERTIFICATERowDeleted != null)) {
                    this.FORM_CERTIFICATERowDeleted(this, new FORM_CERTIFICATERowChangeEvent(((FORM_CERTIFICATERow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed notice before Delete.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FORM_CERTIFICATERowDeleting != null)) {
                    this.FORM_CERTIFICATERowDeleting(this, new FORM_CERTIFICATERowChangeEvent(((FORM_CERTIFICATERow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes the row outright.
            /// </summary>
            public void RemoveFORM_CERTIFICATERow(FORM_CERTIFICATERow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class FORM_CERTIFICATERow : global::System.Data.DataRow {

            /// <summary>
            /// Typed table kept for the two accessors.
            /// </summary>
            private FORM_CERTIFICATEDataTable tableFORM_CERTIFICATE;

            internal FORM_CERTIFICATERow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFORM_CERTIFICATE = ((FORM_CERTIFICATEDataTable)(this.Table));
            }

            public string DOCU_CODE {
                get {
                    try {
                        // DBNull in DOCU_CODE throws StrongTypingException; test IsDOCU_CODENull
                        // first.
                        return ((string)(this[this.tableFORM_CERTIFICATE.DOCU_CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_CERTIFICATE.DOCU_CODEColumn] = value;
                }
            }

            public string CERT_CODE {
                get {
                    try {
                        // CERT_CODE throws the same way while unset.
                        return ((string)(this[this.tableFORM_CERTIFICATE.CERT_CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Writing the cell raises the typed change events for a row in the table.
                    this[this.tableFORM_CERTIFICATE.CERT_CODEColumn] = value;
                }
            }

            /// <summary>
            /// True while DOCU_CODE holds DBNull.
            /// </summary>
            public bool IsDOCU_CODENull() {
                return this.IsNull(this.tableFORM_CERTIFICATE.DOCU_CODEColumn);
            }

            public void SetDOCU_CODENull() {
                this[this.tableFORM_CERTIFICATE.DOCU_CODEColumn] = global::System.Convert.DBNull;
            }

            public bool IsCERT_CODENull() {
                return this.IsNull(this.tableFORM_CERTIFICATE.CERT_CODEColumn);
            }

            /// <summary>
            /// Stores DBNull in CERT_CODE.
            /// </summary>
            public void SetCERT_CODENull() {
                this[this.tableFORM_CERTIFICATE.CERT_CODEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        /// Carrier for the FORM_CERTIFICATE typed events.
        /// </summary>
        public class FORM_CERTIFICATERowChangeEvent : global::System.EventArgs {

            private FORM_CERTIFICATERow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public FORM_CERTIFICATERowChangeEvent(FORM_CERTIFICATERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FORM_CERTIFICATERow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class FORM_FREETXTDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// First of six string columns, index 0.
            /// </summary>
            private global::System.Data.DataColumn columnRELID;

            /// <summary>
            /// Second column, index 1.
            /// </summary>
            private global::System.Data.DataColumn columnRELMANNO;

            /// <summary>
            /// Third column, index 2.
            /// </summary>
            private global::System.Data.DataColumn columnBONNO;

            /// <summary>
            /// Fourth column, index 3.
            /// </summary>
            private global::System.Data.DataColumn columnCUSFIE;

            /// <summary>
            /// Fifth column, index 4.
            /// </summary>
            private global::System.Data.DataColumn columnDECNO;

            /// <summary>
            /// Sixth and last column, index 5.
            /// </summary>
            private global::System.Data.DataColumn columnDECBPNO;

            /// <summary>
            /// The name FORM_FREETXT must match DEC_DATA.InitVars' lookup.
            /// </summary>
            public FORM_FREETXTDataTable() {
                this.TableName = "FORM_FREETXT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Count of Rows, rows marked Deleted included.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Internal handle used by FORM_FREETXTRow.RELID.
            /// </summary>
            internal global::System.Data.DataColumn RELIDColumn {
                get {
                    return this.columnRELID;
                }
            }

            internal global::System.Data.DataColumn RELMANNOColumn {
                get {
                    return this.columnRELMANNO;
                }
            }

            internal global::System.Data.DataColumn BONNOColumn {
                get {
                    return this.columnBONNO;
                }
            }

            internal global::System.Data.DataColumn CUSFIEColumn {
                get {
                    return this.columnCUSFIE;
                }
            }

            internal global::System.Data.DataColumn DECNOColumn {
                get {
                    return this.columnDECNO;
                }
            }

            internal global::System.Data.DataColumn DECBPNOColumn {
                get {
                    return this.columnDECBPNO;
                }
            }

            /// <summary>
            /// Typed indexer over Rows.
            /// </summary>
            public FORM_FREETXTRow this[int index] {
                get {
                    return ((FORM_FREETXTRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Typed notice after a row changed.
            /// </summary>
            public event FORM_FREETXTRowChangeEventHandler FORM_FREETXTRowChanged;

            public event FORM_FREETXTRowChangeEventHandler FORM_FREETXTRowChanging;

            public event FORM_FREETXTRowChangeEventHandler FORM_FREETXTRowDeleted;

            public event FORM_FREETXTRowChangeEventHandler FORM_FREETXTRowDeleting;

            /// <summary>
            /// Adds a row from NewFORM_FREETXTRow; it must not already belong to a table.
            /// </summary>
            public void AddFORM_FREETXTRow(FORM_FREETXTRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Six strings in column order, one per column.
            /// </summary>
            public FORM_FREETXTRow AddFORM_FREETXTRow(string RELID, string RELMANNO, string BONNO, string CUSFIE, string DECNO, string DECBPNO) {
                FORM_FREETXTRow rowFORM_FREETXTRow = ((FORM_FREETXTRow)(this.NewRow()));
                // Positions: RELID 0, RELMANNO 1, BONNO 2, CUSFIE 3, DECNO 4, DECBPNO 5.
                object[] columnValuesArray = new object[] {
                        RELID,
                        RELMANNO,
                        BONNO,
                        CUSFIE,
                        DECNO,
                        DECBPNO};
                // Fills the six cells by position.
                rowFORM_FREETXTRow.ItemArray = columnValuesArray;
                // Fires the typed events with Action Add.
                this.Rows.Add(rowFORM_FREETXTRow);
                return rowFORM_FREETXTRow;
            }

            /// <summary>
            /// Walks the live Rows for foreach.
            /// </summary>
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Structure-only copy with six fields rebound.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                FORM_FREETXTDataTable cln = ((FORM_FREETXTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Keeps copies typed.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new FORM_FREETXTDataTable();
            }

            /// <summary>
            /// Rebinds the six fields by name.
            /// </summary>
            internal void InitVars() {
                this.columnRELID = base.Columns["RELID"];
                this.columnRELMANNO = base.Columns["RELMANNO"];
                this.columnBONNO = base.Columns["BONNO"];
                this.columnCUSFIE = base.Columns["CUSFIE"];
                this.columnDECNO = base.Columns["DECNO"];
                this.columnDECBPNO = base.Columns["DECBPNO"];
            }

            /// <summary>
            /// Creates the six columns in Add order.
            /// </summary>
            private void InitClass() {
                this.columnRELID = new global::System.Data.DataColumn("RELID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRELID);
                this.columnRELMANNO = new global::System.Data.DataColumn("RELMANNO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRELMANNO);
                this.columnBONNO = new global::System.Data.DataColumn("BONNO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBONNO);
                this.columnCUSFIE = new global::System.Data.DataColumn("CUSFIE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCUSFIE);
                this.columnDECNO = new global::System.Data.DataColumn("DECNO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDECNO);
                this.columnDECBPNO = new global::System.Data.DataColumn("DECBPNO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDECBPNO);
            }

            /// <summary>
            /// Detached row, six DBNull cells.
            /// </summary>
            public FORM_FREETXTRow NewFORM_FREETXTRow() {
                return ((FORM_FREETXTRow)(this.NewRow()));
            }

            /// <summary>
            /// Source of typed rows for NewRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FORM_FREETXTRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(FORM_FREETXTRow);
            }

            /// <summary>
            /// Base handlers first, then the typed event.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FORM_FREETXTRowChanged != null)) {
                    this.FORM_FREETXTRowChanged(this, new FORM_FREETXTRowChangeEvent(((FORM_FREETXTRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Base RowChanging first; a throwing handler stops the change.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FORM_FREETXTRowChanging != null)) {
                    this.FORM_FREETXTRowChanging(this, new FORM_FREETXTRowChangeEvent(((FORM_FREETXTRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed notice after Delete.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FORM_FREETXTRowDeleted != null)) {
                    this.FORM_FREETXTRowDeleted(this, new FORM_FREETXTRowChangeEvent(((FORM_FREETXTRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed notice before Delete.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FORM_FREETXTRowDeleting != null)) {
                    this.FORM_FREETXTRowDeleting(this, new FORM_FREETXTRowChangeEvent(((FORM_FREETXTRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes the row outright.
            /// </summary>
            public void RemoveFORM_FREETXTRow(FORM_FREETXTRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class FORM_FREETXTRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed table kept for the six accessors.
            /// </summary>
            private FORM_FREETXTDataTable tableFORM_FREETXT;

            internal FORM_FREETXTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFORM_FREETXT = ((FORM_FREETXTDataTable)(this.Table));
            }

            public string RELID {
                get {
                    try {
                        // DBNull in RELID throws StrongTypingException; test IsRELIDNull first.
                        return ((string)(this[this.tableFORM_FREETXT.RELIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Writing the cell raises the typed change events for a row in the table.
                    this[this.tableFORM_FREETXT.RELIDColumn] = value;
                }
            }

            public string RELMANNO {
                get {
                    try {
                        return ((string)(this[this.tableFORM_FREETXT.RELMANNOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_FREETXT.RELMANNOColumn] = value;
                }
            }

            public string BONNO {
                get {
                    try {
                        return ((string)(this[this.tableFORM_FREETXT.BONNOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_FREETXT.BONNOColumn] = value;
                }
            }

            public string CUSFIE {
                get {
                    try {
                        return ((string)(this[this.tableFORM_FREETXT.CUSFIEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_FREETXT.CUSFIEColumn] = value;
                }
            }

            public string DECNO {
                get {
                    try {
                        return ((string)(this[this.tableFORM_FREETXT.DECNOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_FREETXT.DECNOColumn] = value;
                }
            }

            public string DECBPNO {
                get {
                    try {
                        // DECBPNO throws the same way while unset.
                        return ((string)(this[this.tableFORM_FREETXT.DECBPNOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_FREETXT.DECBPNOColumn] = value;
                }
            }

            /// <summary>
            /// True while RELID holds DBNull.
            /// </summary>
            public bool IsRELIDNull() {
                return this.IsNull(this.tableFORM_FREETXT.RELIDColumn);
            }

            public void SetRELIDNull() {
                this[this.tableFORM_FREETXT.RELIDColumn] = global::System.Convert.DBNull;
            }

            public bool IsRELMANNONull() {
                return this.IsNull(this.tableFORM_FREETXT.RELMANNOColumn);
            }

            public void SetRELMANNONull() {
                this[this.tableFORM_FREETXT.RELMANNOColumn] = global::System.Convert.DBNull;
            }

            public bool IsBONNONull() {
                return this.IsNull(this.tableFORM_FREETXT.BONNOColumn);
            }

            public void SetBONNONull() {
                this[this.tableFORM_FREETXT.BONNOColumn] = global::System.Convert.DBNull;
            }

            public bool IsCUSFIENull() {
                return this.IsNull(this.tableFORM_FREETXT.CUSFIEColumn);
            }

            public void SetCUSFIENull() {
                this[this.tableFORM_FREETXT.CUSFIEColumn] = global::System.Convert.DBNull;
            }

            public bool IsDECNONull() {
                return this.IsNull(this.tableFORM_FREETXT.DECNOColumn);
            }

            public void SetDECNONull() {
                this[this.tableFORM_FREETXT.DECNOColumn] = global::System.Convert.DBNull;
            }

            public bool IsDECBPNONull() {
                return this.IsNull(this.tableFORM_FREETXT.DECBPNOColumn);
            }

            /// <summary>
            /// Stores DBNull in DECBPNO.
            /// </summary>
            public void SetDECBPNONull() {
                this[this.tableFORM_FREETXT.DECBPNOColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        /// Carrier for the FORM_FREETXT typed events.
        /// </summary>
        public class FORM_FREETXTRowChangeEvent : global::System.EventArgs {

            private FORM_FREETXTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public FORM_FREETXTRowChangeEvent(FORM_FREETXTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FORM_FREETXTRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class DEC_RESULTDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// First of nineteen string columns, index 0.
            /// </summary>
            private global::System.Data.DataColumn columnSEQ_NO;

            /// <summary>
            /// ENTRY_ID, index 1.
            /// </summary>
            private global::System.Data.DataColumn columnENTRY_ID;

            private global::System.Data.DataColumn columnNOTICE_DATE;

            /// <summary>
            /// CHANNEL, index 3.
            /// </summary>
            private global::System.Data.DataColumn columnCHANNEL;

            private global::System.Data.DataColumn columnNOTE;

            private global::System.Data.DataColumn columnDECL_PORT;

            private global::System.Data.DataColumn columnAGENT_NAME;

            private global::System.Data.DataColumn columnDECLARE_NO;

            private global::System.Data.DataColumn columnTRADE_CO;

            private global::System.Data.DataColumn columnCUSTOMS_FIELD;

            private global::System.Data.DataColumn columnBONDED_NO;

            /// <summary>
            /// I_E_DATE, index 11, held as text.
            /// </summary>
            private global::System.Data.DataColumn columnI_E_DATE;

            private global::System.Data.DataColumn columnPACK_NO;

            private global::System.Data.DataColumn columnBILL_NO;

            private global::System.Data.DataColumn columnTRAF_MODE;

            private global::System.Data.DataColumn columnVOYAGE_NO;

            private global::System.Data.DataColumn columnNET_WT;

            private global::System.Data.DataColumn columnGROSS_WT;

            /// <summary>
            /// D_DATE is the last column, index 18.
            /// </summary>
            private global::System.Data.DataColumn columnD_DATE;

            /// <summary>
            /// The name DEC_RESULT must match DEC_DATA.InitVars' lookup.
            /// </summary>
            public DEC_RESULTDataTable() {
                this.TableName = "DEC_RESULT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Count of Rows, rows marked Deleted included.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Internal handle used by DEC_RESULTRow.SEQ_NO.
            /// </summary>
            internal global::System.Data.DataColumn SEQ_NOColumn {
                get {
                    return this.columnSEQ_NO;
                }
            }

            internal global::System.Data.DataColumn ENTRY_IDColumn {
                get {
                    return this.columnENTRY_ID;
                }
            }

            internal global::System.Data.DataColumn NOTICE_DATEColumn {
                get {
                    return this.columnNOTICE_DATE;
                }
            }

            internal global::System.Data.DataColumn CHANNELColumn {
                get {
                    return this.columnCHANNEL;
                }
            }

            internal global::System.Data.DataColumn NOTEColumn {
                get {
                    return this.columnNOTE;
                }
            }

            internal global::System.Data.DataColumn DECL_PORTColumn {
                get {
                    return this.columnDECL_PORT;
                }
            }

            internal global::System.Data.DataColumn AGENT_NAMEColumn {
                get {
                    return this.columnAGENT_NAME;
                }
            }

            internal global::System.Data.DataColumn DECLARE_NOColumn {
                get {
                    return this.columnDECLARE_NO;
                }
            }

            internal global::System.Data.DataColumn TRADE_COColumn {
                get {
                    return this.columnTRADE_CO;
                }
            }

            internal global::System.Data.DataColumn CUSTOMS_FIELDColumn {
                get {
                    return this.columnCUSTOMS_FIELD;
                }
            }

            internal global::System.Data.DataColumn BONDED_NOColumn {
                get {
                    return this.columnBONDED_NO;
                }
            }

            internal global::System.Data.DataColumn I_E_DATEColumn {
                get {
                    return this.columnI_E_DATE;
                }
            }

            internal global::System.Data.DataColumn PACK_NOColumn {
                get {
                    return this.columnPACK_NO;
                }
            }

            internal global::System.Data.DataColumn BILL_NOColumn {
                get {
                    return this.columnBILL_NO;
                }
            }

            internal global::System.Data.DataColumn TRAF_MODEColumn {
                get {
                    return this.columnTRAF_MODE;
                }
            }

            internal global::System.Data.DataColumn VOYAGE_NOColumn {
                get {
                    return this.columnVOYAGE_NO;
                }
            }

            internal global::System.Data.DataColumn NET_WTColumn {
                get {
                    return this.columnNET_WT;
                }
            }

            internal global::System.Data.DataColumn GROSS_WTColumn {
                get {
                    return this.columnGROSS_WT;
                }
            }

            internal global::System.Data.DataColumn D_DATEColumn {
                get {
                    return this.columnD_DATE;
                }
            }

            /// <summary>
            /// Typed indexer over Rows.
            /// </summary>
            public DEC_RESULTRow this[int index] {
                get {
                    return ((DEC_RESULTRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Typed notice after a result row changed.
            /// </summary>
            public event DEC_RESULTRowChangeEventHandler DEC_RESULTRowChanged;

            public event DEC_RESULTRowChangeEventHandler DEC_RESULTRowChanging;

            public event DEC_RESULTRowChangeEventHandler DEC_RESULTRowDeleted;

            public event DEC_RESULTRowChangeEventHandler DEC_RESULTRowDeleting;

            /// <summary>
            /// Adds a row from NewDEC_RESULTRow; it must not already belong to a table.
            /// </summary>
            public void AddDEC_RESULTRow(DEC_RESULTRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Nineteen strings, every parameter a string, so only their position tells them apart.
            /// </summary>
            public DEC_RESULTRow AddDEC_RESULTRow(string SEQ_NO, string ENTRY_ID, string NOTICE_DATE, string CHANNEL, string NOTE, string DECL_PORT, string AGENT_NAME, string DECLARE_NO, string TRADE_CO, string CUSTOMS_FIELD, string BONDED_NO, string I_E_DATE, string PACK_NO, string BILL_NO, string TRAF_MODE, string VOYAGE_NO, string NET_WT, string GROSS_WT, string D_DATE) {
                DEC_RESULTRow rowDEC_RESULTRow = ((DEC_RESULTRow)(this.NewRow()));
                // Positions: SEQ_NO 0, ENTRY_ID 1, NOTICE_DATE 2, CHANNEL 3, NOTE 4, DECL_PORT 5,
                // AGENT_NAME 6, DECLARE_NO 7, TRADE_CO 8, CUSTOMS_FIELD 9, BONDED_NO 10, I_E_DATE
                // 11, PACK_NO 12, BILL_NO 13, TRAF_MODE 14, VOYAGE_NO 15, NET_WT 16, GROSS_WT 17,
                // D_DATE 18.
                object[] columnValuesArray = new object[] {
                        SEQ_NO,
                        ENTRY_ID,
                        NOTICE_DATE,
                        CHANNEL,
                        NOTE,
                        DECL_PORT,
                        AGENT_NAME,
                        DECLARE_NO,
                        TRADE_CO,
                        CUSTOMS_FIELD,
                        BONDED_NO,
                        I_E_DATE,
                        PACK_NO,
                        BILL_NO,
                        TRAF_MODE,
                        VOYAGE_NO,
                        NET_WT,
                        GROSS_WT,
                        D_DATE};
                // Fills the nineteen cells by position.
                rowDEC_RESULTRow.ItemArray = columnValuesArray;
                // Fires the typed events with Action Add.
                this.Rows.Add(rowDEC_RESULTRow);
                return rowDEC_RESULTRow;
            }

            /// <summary>
            /// Walks the live Rows for foreach.
            /// </summary>
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Structure-only copy with its nineteen fields rebound.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                DEC_RESULTDataTable cln = ((DEC_RESULTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Keeps copies typed.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new DEC_RESULTDataTable();
            }

            /// <summary>
            /// Rebinds the nineteen fields by name.
            /// </summary>
            internal void InitVars() {
                this.columnSEQ_NO = base.Columns["SEQ_NO"];
                this.columnENTRY_ID = base.Columns["ENTRY_ID"];
                this.columnNOTICE_DATE = base.Columns["NOTICE_DATE"];
                this.columnCHANNEL = base.Columns["CHANNEL"];
                this.columnNOTE = base.Columns["NOTE"];
                this.columnDECL_PORT = base.Columns["DECL_PORT"];
                this.columnAGENT_NAME = base.Columns["AGENT_NAME"];
                this.columnDECLARE_NO = base.Columns["DECLARE_NO"];
                this.columnTRADE_CO = base.Columns["TRADE_CO"];
                this.columnCUSTOMS_FIELD = base.Columns["CUSTOMS_FIELD"];
                this.columnBONDED_NO = base.Columns["BONDED_NO"];
                this.columnI_E_DATE = base.Columns["I_E_DATE"];
                this.columnPACK_NO = base.Columns["PACK_NO"];
                this.columnBILL_NO = base.Columns["BILL_NO"];
                this.columnTRAF_MODE = base.Columns["TRAF_MODE"];
                this.columnVOYAGE_NO = base.Columns["VOYAGE_NO"];
                this.columnNET_WT = base.Columns["NET_WT"];
                this.columnGROSS_WT = base.Columns["GROSS_WT"];
                this.columnD_DATE = base.Columns["D_DATE"];
            }

            /// <summary>
            /// Creates the nineteen string columns in Add order.
            /// </summary>
            private void InitClass() {
                this.columnSEQ_NO = new global::System.Data.DataColumn("SEQ_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSEQ_NO);
                this.columnENTRY_ID = new global::System.Data.DataColumn("ENTRY_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENTRY_ID);
                this.columnNOTICE_DATE = new global::System.Data.DataColumn("NOTICE_DATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNOTICE_DATE);
                this.columnCHANNEL = new global::System.Data.DataColumn("CHANNEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHANNEL);
                this.columnNOTE = new global::System.Data.DataColumn("NOTE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNOTE);
                this.columnDECL_PORT = new global::System.Data.DataColumn("DECL_PORT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDECL_PORT);
                this.columnAGENT_NAME = new global::System.Data.DataColumn("AGENT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAGENT_NAME);
                this.columnDECLARE_NO = new global::System.Data.DataColumn("DECLARE_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDECLARE_NO);
                this.columnTRADE_CO = new global::System.Data.DataColumn("TRADE_CO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTRADE_CO);
                this.columnCUSTOMS_FIELD = new global::System.Data.DataColumn("CUSTOMS_FIELD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCUSTOMS_FIELD);
                this.columnBONDED_NO = new global::System.Data.DataColumn("BONDED_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBONDED_NO);
                this.columnI_E_DATE = new global::System.Data.DataColumn("I_E_DATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnI_E_DATE);
                this.columnPACK_NO = new global::System.Data.DataColumn("PACK_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPACK_NO);
                this.columnBILL_NO = new global::System.Data.DataColumn("BILL_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBILL_NO);
                this.columnTRAF_MODE = new global::System.Data.DataColumn("TRAF_MODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTRAF_MODE);
                this.columnVOYAGE_NO = new global::System.Data.DataColumn("VOYAGE_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVOYAGE_NO);
                this.columnNET_WT = new global::System.Data.DataColumn("NET_WT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNET_WT);
                this.columnGROSS_WT = new global::System.Data.DataColumn("GROSS_WT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGROSS_WT);
                this.columnD_DATE = new global::System.Data.DataColumn("D_DATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnD_DATE);
            }

            /// <summary>
            /// Detached row, all cells DBNull.
            /// </summary>
            public DEC_RESULTRow NewDEC_RESULTRow() {
                return ((DEC_RESULTRow)(this.NewRow()));
            }

            /// <summary>
            /// Source of typed rows for NewRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEC_RESULTRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(DEC_RESULTRow);
            }

            /// <summary>
            /// Base handlers first, then DEC_RESULTRowChanged.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DEC_RESULTRowChanged != null)) {
                    this.DEC_RESULTRowChanged(this, new DEC_RESULTRowChangeEvent(((DEC_RESULTRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Base RowChanging first; a throwing handler stops the change.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DEC_RESULTRowChanging != null)) {
                    this.DEC_RESULTRowChanging(this, new DEC_RESULTRowChangeEvent(((DEC_RESULTRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed notice after Delete.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DEC_RESULTRowDeleted != null)) {
                    this.DEC_RESULTRowDeleted(this, new DEC_RESULTRowChangeEvent(((DEC_RESULTRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed notice before Delete.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DEC_RESULTRowDeleting != null)) {
                    this.DEC_RESULTRowDeleting(this, new DEC_RESULTRowChangeEvent(((DEC_RESULTRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes the row outright.
            /// </summary>
            public void RemoveDEC_RESULTRow(DEC_RESULTRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class DEC_RESULTRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed table kept for the nineteen accessors.
            /// </summary>
            private DEC_RESULTDataTable tableDEC_RESULT;

            internal DEC_RESULTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDEC_RESULT = ((DEC_RESULTDataTable)(this.Table));
            }

            public string SEQ_NO {
                get {
                    try {
                        // DBNull in SEQ_NO throws StrongTypingException; test IsSEQ_NONull first.
                        return ((string)(this[this.tableDEC_RESULT.SEQ_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Writing the cell raises the typed change events for a row in the table.
                    this[this.tableDEC_RESULT.SEQ_NOColumn] = value;
                }
            }

            public string ENTRY_ID {
                get {
                    try {
                        return ((string)(this[this.tableDEC_RESULT.ENTRY_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDEC_RESULT.ENTRY_IDColumn] = value;
                }
            }

            public string NOTICE_DATE {
                get {
                    try {
                        return ((string)(this[this.tableDEC_RESULT.NOTICE_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDEC_RESULT.NOTICE_DATEColumn] = value;
                }
            }

            public string CHANNEL {
                get {
                    try {
                        // CHANNEL is returned as stored text; DBNull throws.
                        return ((string)(this[this.tableDEC_RESULT.CHANNELColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDEC_RESULT.CHANNELColumn] = value;
                }
            }

            public string NOTE {
                get {
                    try {
                        return ((string)(this[this.tableDEC_RESULT.NOTEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDEC_RESULT.NOTEColumn] = value;
                }
            }

            public string DECL_PORT {
                get {
                    try {
                        return ((string)(this[this.tableDEC_RESULT.DECL_PORTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDEC_RESULT.DECL_PORTColumn] = value;
                }
            }

            public string AGENT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableDEC_RESULT.AGENT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDEC_RESULT.AGENT_NAMEColumn] = value;
                }
            }

            public string DECLARE_NO {
                get {
                    try {
                        return ((string)(this[this.tableDEC_RESULT.DECLARE_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDEC_RESULT.DECLARE_NOColumn] = value;
                }
            }

            public string TRADE_CO {
                get {
                    try {
                        return ((string)(this[this.tableDEC_RESULT.TRADE_COColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDEC_RESULT.TRADE_COColumn] = value;
                }
            }

            public string CUSTOMS_FIELD {
                get {
                    try {
                        return ((string)(this[this.tableDEC_RESULT.CUSTOMS_FIELDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDEC_RESULT.CUSTOMS_FIELDColumn] = value;
                }
            }

            public string BONDED_NO {
                get {
                    try {
                        return ((string)(this[this.tableDEC_RESULT.BONDED_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDEC_RESULT.BONDED_NOColumn] = value;
                }
            }

            public string I_E_DATE {
                get {
                    try {
                        return ((string)(this[this.tableDEC_RESULT.I_E_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDEC_RESULT.I_E_DATEColumn] = value;
                }
            }

            public string PACK_NO {
                get {
                    try {
                        return ((string)(this[this.tableDEC_RESULT.PACK_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDEC_RESULT.PACK_NOColumn] = value;
                }
            }

            public string BILL_NO {
                get {
                    try {
                        return ((string)(this[this.tableDEC_RESULT.BILL_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDEC_RESULT.BILL_NOColumn] = value;
                }
            }

            public string TRAF_MODE {
                get {
                    try {
                        return ((string)(this[this.tableDEC_RESULT.TRAF_MODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDEC_RESULT.TRAF_MODEColumn] = value;
                }
            }

            public string VOYAGE_NO {
                get {
                    try {
                        return ((string)(this[this.tableDEC_RESULT.VOYAGE_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDEC_RESULT.VOYAGE_NOColumn] = value;
                }
            }

            public string NET_WT {
                get {
                    try {
                        return ((string)(this[this.tableDEC_RESULT.NET_WTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDEC_RESULT.NET_WTColumn] = value;
                }
            }

            public string GROSS_WT {
                get {
                    try {
                        // GROSS_WT is returned as text; no numeric check here.
                        return ((string)(this[this.tableDEC_RESULT.GROSS_WTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDEC_RESULT.GROSS_WTColumn] = value;
                }
            }

            public string D_DATE {
                get {
                    try {
                        return ((string)(this[this.tableDEC_RESULT.D_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDEC_RESULT.D_DATEColumn] = value;
                }
            }

            /// <summary>
            /// True while SEQ_NO holds DBNull.
            /// </summary>
            public bool IsSEQ_NONull() {
                return this.IsNull(this.tableDEC_RESULT.SEQ_NOColumn);
            }

            public void SetSEQ_NONull() {
                this[this.tableDEC_RESULT.SEQ_NOColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True while ENTRY_ID holds DBNull.
            /// </summary>
            public bool IsENTRY_IDNull() {
                return this.IsNull(this.tableDEC_RESULT.ENTRY_IDColumn);
            }

            public void SetENTRY_IDNull() {
                this[this.tableDEC_RESULT.ENTRY_IDColumn] = global::System.Convert.DBNull;
            }

            public bool IsNOTICE_DATENull() {
                return this.IsNull(this.tableDEC_RESULT.NOTICE_DATEColumn);
            }

            public void SetNOTICE_DATENull() {
                this[this.tableDEC_RESULT.NOTICE_DATEColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True while CHANNEL holds DBNull.
            /// </summary>
            public bool IsCHANNELNull() {
                return this.IsNull(this.tableDEC_RESULT.CHANNELColumn);
            }

            public void SetCHANNELNull() {
                this[this.tableDEC_RESULT.CHANNELColumn] = global::System.Convert.DBNull;
            }

            public bool IsNOTENull() {
                return this.IsNull(this.tableDEC_RESULT.NOTEColumn);
            }

            public void SetNOTENull() {
                this[this.tableDEC_RESULT.NOTEColumn] = global::System.Convert.DBNull;
            }

            public bool IsDECL_PORTNull() {
                return this.IsNull(this.tableDEC_RESULT.DECL_PORTColumn);
            }

            public void SetDECL_PORTNull() {
                this[this.tableDEC_RESULT.DECL_PORTColumn] = global::System.Convert.DBNull;
            }

            public bool IsAGENT_NAMENull() {
                return this.IsNull(this.tableDEC_RESULT.AGENT_NAMEColumn);
            }

            public void SetAGENT_NAMENull() {
                this[this.tableDEC_RESULT.AGENT_NAMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsDECLARE_NONull() {
                return this.IsNull(this.tableDEC_RESULT.DECLARE_NOColumn);
            }

            public void SetDECLARE_NONull() {
                this[this.tableDEC_RESULT.DECLARE_NOColumn] = global::System.Convert.DBNull;
            }

            public bool IsTRADE_CONull() {
                return this.IsNull(this.tableDEC_RESULT.TRADE_COColumn);
            }

            public void SetTRADE_CONull() {
                this[this.tableDEC_RESULT.TRADE_COColumn] = global::System.Convert.DBNull;
            }

            public bool IsCUSTOMS_FIELDNull() {
                return this.IsNull(this.tableDEC_RESULT.CUSTOMS_FIELDColumn);
            }

            public void SetCUSTOMS_FIELDNull() {
                this[this.tableDEC_RESULT.CUSTOMS_FIELDColumn] = global::System.Convert.DBNull;
            }

            public bool IsBONDED_NONull() {
                return this.IsNull(this.tableDEC_RESULT.BONDED_NOColumn);
            }

            public void SetBONDED_NONull() {
                this[this.tableDEC_RESULT.BONDED_NOColumn] = global::System.Convert.DBNull;
            }

            public bool IsI_E_DATENull() {
                return this.IsNull(this.tableDEC_RESULT.I_E_DATEColumn);
            }

            public void SetI_E_DATENull() {
                this[this.tableDEC_RESULT.I_E_DATEColumn] = global::System.Convert.DBNull;
            }

            public bool IsPACK_NONull() {
                return this.IsNull(this.tableDEC_RESULT.PACK_NOColumn);
            }

            public void SetPACK_NONull() {
                this[this.tableDEC_RESULT.PACK_NOColumn] = global::System.Convert.DBNull;
            }

            public bool IsBILL_NONull() {
                return this.IsNull(this.tableDEC_RESULT.BILL_NOColumn);
            }

            public void SetBILL_NONull() {
                this[this.tableDEC_RESULT.BILL_NOColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True while TRAF_MODE holds DBNull.
            /// </summary>
            public bool IsTRAF_MODENull() {
                return this.IsNull(this.tableDEC_RESULT.TRAF_MODEColumn);
            }
        }
    }

}
