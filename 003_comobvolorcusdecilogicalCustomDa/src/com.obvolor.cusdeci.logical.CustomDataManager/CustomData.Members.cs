// CustomData, the typed DataSet of the declaration data, is split over three fragments in 003
// (01.____/…/CustomDataManager.Designer.cs, Obvolor.CUSDECI.LOGICAL.SMS/…/CustomData.Designer.cs,
// OperateDataBase/…/CustomDataManager.Designer.cs). This piece holds the members none of them has.
// Columns are those of the tables as CustomDataManager writes them (INSERT column lists and
// DataColumnMappings), as QPXMLDataObjects/XmDataObjects fill them ('|' records in column order),
// as QPXMLFileObject reads Customs_Result (ItemArray order) and as MnlRec and CompyDBAddForm query
// MNL_HD/MNL_IN and co_type.
#pragma warning disable 1591

namespace com.obvolor.cusdeci.logical.CustomDataManager {

    public partial class CustomData : global::System.Data.DataSet {

        private CO_TYPEDataTable tableCO_TYPE;

        private Cert_ListDataTable tableCert_List;

        private Container_numberDataTable tableContainer_number;

        private Customs_ResultDataTable tableCustoms_Result;

        private Form_HeadDataTable tableForm_Head;

        private Form_ListDataTable tableForm_List;

        private Is_CheckResultDataTable tableIs_CheckResult;

        private MNL_EXDataTable tableMNL_EX;

        private MNL_HDDataTable tableMNL_HD;

        private MNL_INDataTable tableMNL_IN;

        public CustomData() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public CO_TYPEDataTable CO_TYPE {
            get {
                return this.tableCO_TYPE;
            }
        }

        public Cert_ListDataTable Cert_List {
            get {
                return this.tableCert_List;
            }
        }

        public Container_numberDataTable Container_number {
            get {
                return this.tableContainer_number;
            }
        }

        public Customs_ResultDataTable Customs_Result {
            get {
                return this.tableCustoms_Result;
            }
        }

        public Form_HeadDataTable Form_Head {
            get {
                return this.tableForm_Head;
            }
        }

        public Form_ListDataTable Form_List {
            get {
                return this.tableForm_List;
            }
        }

        public Is_CheckResultDataTable Is_CheckResult {
            get {
                return this.tableIs_CheckResult;
            }
        }

        public MNL_EXDataTable MNL_EX {
            get {
                return this.tableMNL_EX;
            }
        }

        public MNL_HDDataTable MNL_HD {
            get {
                return this.tableMNL_HD;
            }
        }

        public MNL_INDataTable MNL_IN {
            get {
                return this.tableMNL_IN;
            }
        }

        /// <summary>
        /// Returns a copy of the schema with no rows, as DataSet.Clone does. The override then
        /// rebinds the typed table fields so that properties such as CO_TYPE on the copy return the
        /// copy's own tables.
        /// </summary>
        public override global::System.Data.DataSet Clone() {
            // The cast succeeds because the base copy is created as an instance of this same
            // runtime type. An exception thrown by base.Clone reaches the caller before InitVars
            // runs.
            CustomData cln = ((CustomData)(base.Clone()));
            // Without this call, the clone's cached table fields could differ from the tables in
            // the clone's Tables collection. Typed access and name-based access would then reach
            // different objects.
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Rebinds each of the ten table fields by looking up its table name in Tables. Each table
        /// that is found also rebinds its own column fields. Clone calls this on the copy, and
        /// nothing in this class calls it on a set built by the constructor.
        /// </summary>
        internal void InitVars() {
            // The explicit cast throws InvalidCastException if a table named CO_TYPE exists but is
            // not a CO_TYPEDataTable, for example a plain DataTable added by name.
            this.tableCO_TYPE = ((CO_TYPEDataTable)(base.Tables["CO_TYPE"]));
            // When the set has no table of this name, the lookup gives null and the CO_TYPE
            // property will return null. The table-level InitVars is skipped because there is
            // nothing to rebind.
            if ((this.tableCO_TYPE != null)) {
                // Rebinding the columns keeps the row accessors of this table working against the
                // columns this table instance actually holds.
                this.tableCO_TYPE.InitVars();
            }
            // Same lookup-and-cast step for Cert_List. A missing table leaves tableCert_List null,
            // and a wrongly typed table throws InvalidCastException here.
            this.tableCert_List = ((Cert_ListDataTable)(base.Tables["Cert_List"]));
            if ((this.tableCert_List != null)) {
                this.tableCert_List.InitVars();
            }
            // Same step for Container_number. The name must match exactly the TableName that the
            // Container_numberDataTable constructor sets.
            this.tableContainer_number = ((Container_numberDataTable)(base.Tables["Container_number"]));
            if ((this.tableContainer_number != null)) {
                this.tableContainer_number.InitVars();
            }
            // Same step for Customs_Result. The string indexer by pre_Entry_ID on this table
            // relies on the table's own column fields, which its InitVars call below rebinds.
            this.tableCustoms_Result = ((Customs_ResultDataTable)(base.Tables["Customs_Result"]));
            if ((this.tableCustoms_Result != null)) {
                this.tableCustoms_Result.InitVars();
            }
            // Same step for Form_Head. Its table-level InitVars is invoked here, as for the other
            // nine tables, only when the table is present.
            this.tableForm_Head = ((Form_HeadDataTable)(base.Tables["Form_Head"]));
            if ((this.tableForm_Head != null)) {
                this.tableForm_Head.InitVars();
            }
            // Same step for Form_List, the table with twenty-four string columns that InitClass
            // builds.
            this.tableForm_List = ((Form_ListDataTable)(base.Tables["Form_List"]));
            if ((this.tableForm_List != null)) {
                this.tableForm_List.InitVars();
            }
            // Same step for Is_CheckResult. The table object is created in this set's InitClass
            // like the others and found here by the name "Is_CheckResult".
            this.tableIs_CheckResult = ((Is_CheckResultDataTable)(base.Tables["Is_CheckResult"]));
            if ((this.tableIs_CheckResult != null)) {
                this.tableIs_CheckResult.InitVars();
            }
            // Same step for MNL_EX, which InitClass adds between Is_CheckResult and MNL_HD.
            this.tableMNL_EX = ((MNL_EXDataTable)(base.Tables["MNL_EX"]));
            if ((this.tableMNL_EX != null)) {
                this.tableMNL_EX.InitVars();
            }
            // Same step for MNL_HD, the table whose twenty-seven columns AddMNL_HDRow fills in
            // order.
            this.tableMNL_HD = ((MNL_HDDataTable)(base.Tables["MNL_HD"]));
            if ((this.tableMNL_HD != null)) {
                this.tableMNL_HD.InitVars();
            }
            // Same step for MNL_IN, the last of the ten tables. After this line, every table field
            // either points into Tables or is null.
            this.tableMNL_IN = ((MNL_INDataTable)(base.Tables["MNL_IN"]));
            if ((this.tableMNL_IN != null)) {
                this.tableMNL_IN.InitVars();
            }
        }

        /// <summary>
        /// Builds the set's schema once, from the constructor. It sets the set-level XML naming,
        /// turns on constraint checking and creates and adds the ten typed tables. The order of the
        /// Add calls fixes each table's index in Tables.
        /// </summary>
        private void InitClass() {
            // DataSetName is the root element name that GetXml and WriteXml produce, so changing
            // it changes the outer tag of any XML this set writes.
            this.DataSetName = "CustomData";
            //DataRowXml 去掉 GetXml 中的这个命名空间
            this.Namespace = "http://www.tempuri.org/CustomData.xsd";
            // An empty Prefix means the elements written for this set carry no namespace prefix.
            this.Prefix = "";
            // With EnforceConstraints true, any unique or foreign-key constraints present on the
            // tables are checked on every change. This method itself adds no keys or constraints.
            this.EnforceConstraints = true;
            // Each typed table builds its own columns in its constructor before it is added here.
            // Tables.Add throws DuplicateNameException if a table with the same name is already in
            // the set.
            this.tableCO_TYPE = new CO_TYPEDataTable();
            // The add order sets the Tables indexes: CO_TYPE is Tables[0], Cert_List Tables[1],
            // and so on through MNL_IN at Tables[9].
            base.Tables.Add(this.tableCO_TYPE);
            // Cert_List becomes Tables[1], added directly after CO_TYPE.
            this.tableCert_List = new Cert_ListDataTable();
            base.Tables.Add(this.tableCert_List);
            // Container_number becomes Tables[2].
            this.tableContainer_number = new Container_numberDataTable();
            base.Tables.Add(this.tableContainer_number);
            // Customs_Result becomes Tables[3]. Code that reads it by position in Tables depends
            // on this order.
            this.tableCustoms_Result = new Customs_ResultDataTable();
            base.Tables.Add(this.tableCustoms_Result);
            // Form_Head becomes Tables[4].
            this.tableForm_Head = new Form_HeadDataTable();
            base.Tables.Add(this.tableForm_Head);
            // Form_List becomes Tables[5].
            this.tableForm_List = new Form_ListDataTable();
            base.Tables.Add(this.tableForm_List);
            // Is_CheckResult becomes Tables[6].
            this.tableIs_CheckResult = new Is_CheckResultDataTable();
            base.Tables.Add(this.tableIs_CheckResult);
            // MNL_EX becomes Tables[7].
            this.tableMNL_EX = new MNL_EXDataTable();
            base.Tables.Add(this.tableMNL_EX);
            // MNL_HD becomes Tables[8].
            this.tableMNL_HD = new MNL_HDDataTable();
            base.Tables.Add(this.tableMNL_HD);
            // MNL_IN becomes Tables[9], the last table added. A new table inserted earlier in this
            // sequence would shift every later index.
            this.tableMNL_IN = new MNL_INDataTable();
            base.Tables.Add(this.tableMNL_IN);
        }

        public partial class CO_TYPEDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// First column of CO_TYPE, so it takes index 0 of any ItemArray for this table.
            /// AddCO_TYPERow puts its co_owner argument there.
            /// </summary>
            private global::System.Data.DataColumn columnco_owner;

            /// <summary>
            /// Second and last column, index 1. AddCO_TYPERow("X", "Y") stores "Y" here.
            /// </summary>
            private global::System.Data.DataColumn columnco_ownersh;

            /// <summary>
            /// Sets TableName before BeginInit and InitClass, so the table already carries the name
            /// "CO_TYPE" that the dataset-level InitVars looks up.
            /// </summary>
            public CO_TYPEDataTable() {
                this.TableName = "CO_TYPE";
                this.BeginInit();
                // Adds the two string columns in a fixed order, which the two-argument
                // AddCO_TYPERow overload relies on.
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Rows.Count includes rows marked Deleted until AcceptChanges removes them. After
            /// Delete on one of three rows, this still returns 3.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Internal so that CO_TYPERow can index by the column object instead of by name. The
            /// field is null if InitVars ran on a table lacking a co_owner column.
            /// </summary>
            internal global::System.Data.DataColumn co_ownerColumn {
                get {
                    return this.columnco_owner;
                }
            }

            /// <summary>
            /// Column object used by the co_ownersh accessors of CO_TYPERow. The same null rule
            /// applies after InitVars as for co_ownerColumn.
            /// </summary>
            internal global::System.Data.DataColumn co_ownershColumn {
                get {
                    return this.columnco_ownersh;
                }
            }

            /// <summary>
            /// Casts the row at the given position. An index outside 0 to Count minus 1 throws
            /// IndexOutOfRangeException from the Rows collection. The position counts rows marked
            /// Deleted as well.
            /// </summary>
            public CO_TYPERow this[int index] {
                get {
                    return ((CO_TYPERow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Raised from OnRowChanged after the base handlers, with the typed row and the
            /// DataRowAction, for example Add or Change.
            /// </summary>
            public event CO_TYPERowChangeEventHandler CO_TYPERowChanged;

            /// <summary>
            /// Raised from OnRowChanging before a change takes effect. An exception thrown by a
            /// handler propagates to the code making the change.
            /// </summary>
            public event CO_TYPERowChangeEventHandler CO_TYPERowChanging;

            /// <summary>
            /// Raised after a row is marked Deleted. At that point the row's current field values
            /// can no longer be read through the typed properties.
            /// </summary>
            public event CO_TYPERowChangeEventHandler CO_TYPERowDeleted;

            /// <summary>
            /// Raised before a row is marked Deleted, while its values can still be read.
            /// </summary>
            public event CO_TYPERowChangeEventHandler CO_TYPERowDeleting;

            /// <summary>
            /// Adds a row made by NewCO_TYPERow. Rows.Add throws if the row already belongs to this
            /// or another table, or if it has been removed.
            /// </summary>
            public void AddCO_TYPERow(CO_TYPERow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Creates, fills and adds a row in one call. The argument order must match the column
            /// order built in InitClass, because the values go in through ItemArray by position.
            /// </summary>
            public CO_TYPERow AddCO_TYPERow(string co_owner, string co_ownersh) {
                // NewRow creates a detached CO_TYPERow through NewRowFromBuilder, so the cast
                // cannot fail.
                CO_TYPERow rowCO_TYPERow = ((CO_TYPERow)(this.NewRow()));
                // The array is built in column order: index 0 is co_owner and index 1 is
                // co_ownersh.
                object[] columnValuesArray = new object[] {
                        co_owner,
                        co_ownersh};
                // A null argument leaves that column at its new-row value, which is DBNull for
                // these columns because they have no DefaultValue. Reading that property
                // afterwards throws StrongTypingException.
                rowCO_TYPERow.ItemArray = columnValuesArray;
                // Adding raises RowChanging and RowChanged with action Add. A handler that throws
                // during RowChanging stops the add and the exception reaches the caller.
                this.Rows.Add(rowCO_TYPERow);
                // The same row object that is now in Rows, in the Added state until AcceptChanges.
                return rowCO_TYPERow;
            }

            /// <summary>
            /// Enumerates Rows in order, including rows marked Deleted. Reading a field of such a
            /// row through the typed properties throws DeletedRowInaccessibleException.
            /// </summary>
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Copies the table structure without rows. The copy's column fields are then rebound
            /// from its own Columns collection.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                CO_TYPEDataTable cln = ((CO_TYPEDataTable)(base.Clone()));
                // Ensures co_ownerColumn and co_ownershColumn on the copy refer to columns of the
                // copy, not of this table.
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// DataTable calls this whenever it needs a new empty instance of the same type, for
            /// example during Clone or Copy, so the result is a CO_TYPEDataTable rather than a
            /// plain DataTable.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new CO_TYPEDataTable();
            }

            /// <summary>
            /// Looks up both columns by name in Columns. A missing name gives null, and the row
            /// accessors that use that column then fail when called.
            /// </summary>
            internal void InitVars() {
                this.columnco_owner = base.Columns["co_owner"];
                this.columnco_ownersh = base.Columns["co_ownersh"];
            }

            /// <summary>
            /// Creates the two columns as string columns without an expression. MappingType.Element
            /// makes each column an XML element inside the row's element.
            /// </summary>
            private void InitClass() {
                // Its position among the Add calls, first, is what makes co_owner ItemArray index
                // 0.
                this.columnco_owner = new global::System.Data.DataColumn("co_owner", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnco_owner);
                this.columnco_ownersh = new global::System.Data.DataColumn("co_ownersh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnco_ownersh);
            }

            /// <summary>
            /// Returns a detached row with every column DBNull. It joins the table only when passed
            /// to AddCO_TYPERow or Rows.Add.
            /// </summary>
            public CO_TYPERow NewCO_TYPERow() {
                return ((CO_TYPERow)(this.NewRow()));
            }

            /// <summary>
            /// DataTable calls this from NewRow and when loading rows. Returning the typed row here
            /// is what lets every cast to CO_TYPERow in this class succeed.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CO_TYPERow(builder);
            }

            /// <summary>
            /// Tells DataTable which row class to use when it creates arrays of rows, so row arrays
            /// it returns hold CO_TYPERow elements.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(CO_TYPERow);
            }

            /// <summary>
            /// Runs the base handler first, so ordinary RowChanged subscribers have already run
            /// before the typed event is raised.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CO_TYPERowChanged != null)) {
                    // The cast is sound because NewRowFromBuilder makes every row of this table a
                    // CO_TYPERow.
                    this.CO_TYPERowChanged(this, new CO_TYPERowChangeEvent(((CO_TYPERow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs before the change is applied. The typed event follows the base RowChanging
            /// event and carries the same action.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CO_TYPERowChanging != null)) {
                    this.CO_TYPERowChanging(this, new CO_TYPERowChangeEvent(((CO_TYPERow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Fires after deletion. The typed handler receives the row, which is now in the
            /// Deleted state unless it was Added, in which case it has left the table.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CO_TYPERowDeleted != null)) {
                    this.CO_TYPERowDeleted(this, new CO_TYPERowChangeEvent(((CO_TYPERow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Fires before deletion, so a handler can still read co_owner and co_ownersh from the
            /// row.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CO_TYPERowDeleting != null)) {
                    this.CO_TYPERowDeleting(this, new CO_TYPERowChangeEvent(((CO_TYPERow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Rows.Remove deletes the row and removes it from the collection at once, so no
            /// Deleted row is left for a later write-back to find. Use Delete on the row when that
            /// state is needed.
            /// </summary>
            public void RemoveCO_TYPERow(CO_TYPERow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class CO_TYPERow : global::System.Data.DataRow {

            /// <summary>
            /// The owning table, cast once in the constructor, so each property reaches its column
            /// object without a lookup by name.
            /// </summary>
            private CO_TYPEDataTable tableCO_TYPE;

            /// <summary>
            /// Only DataTable creates rows of this class, through the builder passed into
            /// NewRowFromBuilder.
            /// </summary>
            internal CO_TYPERow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Table is already set by the base constructor. The cast holds because only
                // CO_TYPEDataTable creates CO_TYPERow through NewRowFromBuilder.
                this.tableCO_TYPE = ((CO_TYPEDataTable)(this.Table));
            }

            /// <summary>
            /// Reads the current value of co_owner. A DBNull value fails the string cast and is
            /// rethrown as StrongTypingException, so callers check Isco_ownerNull first when the
            /// value may be absent.
            /// </summary>
            public string co_owner {
                get {
                    try {
                        // For a row in the Deleted state this read throws
                        // DeletedRowInaccessibleException, which the catch below does not handle.
                        return ((string)(this[this.tableCO_TYPE.co_ownerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Only InvalidCastException is wrapped, and the original exception is kept
                        // as the inner exception.
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                // Assigning raises ColumnChanging and ColumnChanged and, for a row in a table,
                // RowChanging and RowChanged with action Change.
                set {
                    this[this.tableCO_TYPE.co_ownerColumn] = value;
                }
            }

            /// <summary>
            /// Same read pattern as co_owner, for the second column. A DBNull value becomes
            /// StrongTypingException.
            /// </summary>
            public string co_ownersh {
                get {
                    try {
                        return ((string)(this[this.tableCO_TYPE.co_ownershColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                // Writes the value into the row's current version of co_ownersh.
                set {
                    this[this.tableCO_TYPE.co_ownershColumn] = value;
                }
            }

            /// <summary>
            /// The safe check before reading co_owner. It returns true for DBNull and false for any
            /// string, including an empty one.
            /// </summary>
            public bool Isco_ownerNull() {
                return this.IsNull(this.tableCO_TYPE.co_ownerColumn);
            }

            /// <summary>
            /// Stores DBNull, after which the co_owner getter throws until a string is assigned
            /// again.
            /// </summary>
            public void Setco_ownerNull() {
                this[this.tableCO_TYPE.co_ownerColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Returns true when co_ownersh holds DBNull.
            /// </summary>
            public bool Isco_ownershNull() {
                return this.IsNull(this.tableCO_TYPE.co_ownershColumn);
            }

            /// <summary>
            /// Clears co_ownersh to DBNull and raises the same change events as an ordinary
            /// assignment.
            /// </summary>
            public void Setco_ownershNull() {
                this[this.tableCO_TYPE.co_ownershColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        /// Event argument passed with each of the four CO_TYPE row events. It only stores the row
        /// and the action given to its constructor.
        /// </summary>
        public class CO_TYPERowChangeEvent : global::System.EventArgs {

            private CO_TYPERow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Values are taken as given, and the row and action are not checked for null or
            /// consistency.
            /// </summary>
            public CO_TYPERowChangeEvent(CO_TYPERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The row the event concerns. For Deleted events it can no longer be read through the
            /// typed properties.
            /// </summary>
            public CO_TYPERow Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            /// The DataRowAction copied from the underlying DataRowChangeEventArgs, for example
            /// Add, Change or Delete.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class Cert_ListDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Index 0 of Cert_List. AddCert_ListRow puts its pre_entry_id argument here.
            /// </summary>
            private global::System.Data.DataColumn columnpre_entry_id;

            /// <summary>
            /// Index 1, the order_no column.
            /// </summary>
            private global::System.Data.DataColumn columnorder_no;

            /// <summary>
            /// Index 2, the docu_code column.
            /// </summary>
            private global::System.Data.DataColumn columndocu_code;

            /// <summary>
            /// Index 3, the last of the four columns.
            /// </summary>
            private global::System.Data.DataColumn columncert_code;

            /// <summary>
            /// Sets the table name "Cert_List" first, then builds the four columns inside BeginInit
            /// and EndInit.
            /// </summary>
            public Cert_ListDataTable() {
                this.TableName = "Cert_List";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Includes rows marked Deleted. Three added rows with one deleted still give 3 until
            /// AcceptChanges.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Column object used by Cert_ListRow.pre_entry_id and its null helpers.
            /// </summary>
            internal global::System.Data.DataColumn pre_entry_idColumn {
                get {
                    return this.columnpre_entry_id;
                }
            }

            /// <summary>
            /// Column object used by the order_no accessors.
            /// </summary>
            internal global::System.Data.DataColumn order_noColumn {
                get {
                    return this.columnorder_no;
                }
            }

            /// <summary>
            /// Column object used by the docu_code accessors.
            /// </summary>
            internal global::System.Data.DataColumn docu_codeColumn {
                get {
                    return this.columndocu_code;
                }
            }

            /// <summary>
            /// Column object used by the cert_code accessors.
            /// </summary>
            internal global::System.Data.DataColumn cert_codeColumn {
                get {
                    return this.columncert_code;
                }
            }

            /// <summary>
            /// Positional access with a cast. It throws IndexOutOfRangeException outside 0 to Count
            /// minus 1.
            /// </summary>
            public Cert_ListRow this[int index] {
                get {
                    return ((Cert_ListRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Raised after a Cert_List row is added or changed.
            /// </summary>
            public event Cert_ListRowChangeEventHandler Cert_ListRowChanged;

            /// <summary>
            /// Raised before a Cert_List row changes. An exception from a handler propagates to the
            /// code making the change.
            /// </summary>
            public event Cert_ListRowChangeEventHandler Cert_ListRowChanging;

            /// <summary>
            /// Raised after a Cert_List row is deleted.
            /// </summary>
            public event Cert_ListRowChangeEventHandler Cert_ListRowDeleted;

            /// <summary>
            /// Raised before a Cert_List row is deleted, while its values are still readable.
            /// </summary>
            public event Cert_ListRowChangeEventHandler Cert_ListRowDeleting;

            /// <summary>
            /// Adds a row created by NewCert_ListRow. Adding a row that is already attached to a
            /// table throws.
            /// </summary>
            public void AddCert_ListRow(Cert_ListRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// The four arguments go by position into the four columns. For example, ("P1", "2",
            /// "D", "C") gives pre_entry_id "P1" and cert_code "C".
            /// </summary>
            public Cert_ListRow AddCert_ListRow(string pre_entry_id, string order_no, string docu_code, string cert_code) {
                // NewRow returns a detached typed row built by NewRowFromBuilder.
                Cert_ListRow rowCert_ListRow = ((Cert_ListRow)(this.NewRow()));
                // Array order follows InitClass: pre_entry_id, order_no, docu_code, cert_code.
                object[] columnValuesArray = new object[] {
                        pre_entry_id,
                        order_no,
                        docu_code,
                        cert_code};
                // A null argument leaves that column as DBNull, and the matching property getter
                // then throws StrongTypingException.
                rowCert_ListRow.ItemArray = columnValuesArray;
                // Adding raises the Add change events. A handler throwing in RowChanging keeps the
                // row out of the table.
                this.Rows.Add(rowCert_ListRow);
                return rowCert_ListRow;
            }

            /// <summary>
            /// Enumerates all rows including Deleted ones, so loops over this table should check
            /// RowState before reading fields.
            /// </summary>
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Structure-only copy with the column fields rebound to the copy's columns.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                Cert_ListDataTable cln = ((Cert_ListDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets DataTable create a new Cert_ListDataTable for Clone and Copy instead of a plain
            /// DataTable.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new Cert_ListDataTable();
            }

            /// <summary>
            /// Looks up each of the four columns by name. A name missing from Columns leaves that
            /// field null.
            /// </summary>
            internal void InitVars() {
                this.columnpre_entry_id = base.Columns["pre_entry_id"];
                this.columnorder_no = base.Columns["order_no"];
                this.columndocu_code = base.Columns["docu_code"];
                this.columncert_code = base.Columns["cert_code"];
            }

            /// <summary>
            /// Creates four string element columns, so each row is written to XML as a Cert_List
            /// element with four child elements.
            /// </summary>
            private void InitClass() {
                this.columnpre_entry_id = new global::System.Data.DataColumn("pre_entry_id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpre_entry_id);
                this.columnorder_no = new global::System.Data.DataColumn("order_no", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnorder_no);
                this.columndocu_code = new global::System.Data.DataColumn("docu_code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndocu_code);
                this.columncert_code = new global::System.Data.DataColumn("cert_code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncert_code);
            }

            /// <summary>
            /// Returns a detached row with all four columns DBNull.
            /// </summary>
            public Cert_ListRow NewCert_ListRow() {
                return ((Cert_ListRow)(this.NewRow()));
            }

            /// <summary>
            /// Supplies the typed row class to NewRow, which keeps the casts in this table sound.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new Cert_ListRow(builder);
            }

            /// <summary>
            /// Row arrays the table creates are of type Cert_ListRow.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(Cert_ListRow);
            }

            /// <summary>
            /// The base RowChanged runs first, then the typed event.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.Cert_ListRowChanged != null)) {
                    this.Cert_ListRowChanged(this, new Cert_ListRowChangeEvent(((Cert_ListRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// The base RowChanging runs first, then the typed event, both before the change is
            /// applied.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.Cert_ListRowChanging != null)) {
                    this.Cert_ListRowChanging(this, new Cert_ListRowChangeEvent(((Cert_ListRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// The typed deleted event follows the base one.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.Cert_ListRowDeleted != null)) {
                    this.Cert_ListRowDeleted(this, new Cert_ListRowChangeEvent(((Cert_ListRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// The typed deleting event follows the base one, before the row changes state.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.Cert_ListRowDeleting != null)) {
                    this.Cert_ListRowDeleting(this, new Cert_ListRowChangeEvent(((Cert_ListRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes outright instead of marking Deleted, so nothing about this row remains for a
            /// later database update.
            /// </summary>
            public void RemoveCert_ListRow(Cert_ListRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class Cert_ListRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed owning table, fixed when the row is created.
            /// </summary>
            private Cert_ListDataTable tableCert_List;

            /// <summary>
            /// Called only through NewRowFromBuilder when the table makes a new row.
            /// </summary>
            internal Cert_ListRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCert_List = ((Cert_ListDataTable)(this.Table));
            }

            /// <summary>
            /// A DBNull value fails the cast and becomes StrongTypingException. Check
            /// Ispre_entry_idNull first when the column may be empty.
            /// </summary>
            public string pre_entry_id {
                get {
                    try {
                        // Reads the current version, and throws DeletedRowInaccessibleException
                        // for a row marked Deleted.
                        return ((string)(this[this.tableCert_List.pre_entry_idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                // Assignment raises column and row change events while the row is in the table.
                set {
                    this[this.tableCert_List.pre_entry_idColumn] = value;
                }
            }

            /// <summary>
            /// Same DBNull rule as pre_entry_id, for the order_no column, which is stored as a
            /// string like every column here.
            /// </summary>
            public string order_no {
                get {
                    try {
                        return ((string)(this[this.tableCert_List.order_noColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCert_List.order_noColumn] = value;
                }
            }

            /// <summary>
            /// Same DBNull rule for docu_code.
            /// </summary>
            public string docu_code {
                get {
                    try {
                        return ((string)(this[this.tableCert_List.docu_codeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCert_List.docu_codeColumn] = value;
                }
            }

            /// <summary>
            /// Same DBNull rule for cert_code, the last column.
            /// </summary>
            public string cert_code {
                get {
                    try {
                        return ((string)(this[this.tableCert_List.cert_codeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCert_List.cert_codeColumn] = value;
                }
            }

            /// <summary>
            /// True only when pre_entry_id holds DBNull. An empty string counts as a value.
            /// </summary>
            public bool Ispre_entry_idNull() {
                return this.IsNull(this.tableCert_List.pre_entry_idColumn);
            }

            /// <summary>
            /// Sets pre_entry_id to DBNull.
            /// </summary>
            public void Setpre_entry_idNull() {
                this[this.tableCert_List.pre_entry_idColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True when order_no holds DBNull.
            /// </summary>
            public bool Isorder_noNull() {
                return this.IsNull(this.tableCert_List.order_noColumn);
            }

            /// <summary>
            /// Sets order_no to DBNull.
            /// </summary>
            public void Setorder_noNull() {
                this[this.tableCert_List.order_noColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True when docu_code holds DBNull.
            /// </summary>
            public bool Isdocu_codeNull() {
                return this.IsNull(this.tableCert_List.docu_codeColumn);
            }

            /// <summary>
            /// Sets docu_code to DBNull.
            /// </summary>
            public void Setdocu_codeNull() {
                this[this.tableCert_List.docu_codeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True when cert_code holds DBNull.
            /// </summary>
            public bool Iscert_codeNull() {
                return this.IsNull(this.tableCert_List.cert_codeColumn);
            }

            /// <summary>
            /// Sets cert_code to DBNull.
            /// </summary>
            public void Setcert_codeNull() {
                this[this.tableCert_List.cert_codeColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        /// Carries the typed row and the action for each of the four Cert_List row events.
        /// </summary>
        public class Cert_ListRowChangeEvent : global::System.EventArgs {

            private Cert_ListRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores both values unchanged and performs no checks.
            /// </summary>
            public Cert_ListRowChangeEvent(Cert_ListRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The affected row, read-only for the handler's purposes. Its fields are not readable
            /// after deletion.
            /// </summary>
            public Cert_ListRow Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            /// The action reported by DataTable for this change.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class Container_numberDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Index 0 of Container_number, the pre_entry_id column.
            /// </summary>
            private global::System.Data.DataColumn columnpre_entry_id;

            /// <summary>
            /// Index 1, order_no.
            /// </summary>
            private global::System.Data.DataColumn columnorder_no;

            /// <summary>
            /// Index 2, container_no.
            /// </summary>
            private global::System.Data.DataColumn columncontainer_no;

            /// <summary>
            /// Index 3, container_model.
            /// </summary>
            private global::System.Data.DataColumn columncontainer_model;

            /// <summary>
            /// Index 4, the last column. Although the name suggests a weight, it is a string
            /// column, so any sorting or comparing is textual.
            /// </summary>
            private global::System.Data.DataColumn columncontainer_wt;

            /// <summary>
            /// Sets the name "Container_number" first, then builds the five columns inside
            /// BeginInit and EndInit.
            /// </summary>
            public Container_numberDataTable() {
                this.TableName = "Container_number";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Counts rows in Rows, including those marked Deleted.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Used by the pre_entry_id accessors of Container_numberRow.
            /// </summary>
            internal global::System.Data.DataColumn pre_entry_idColumn {
                get {
                    return this.columnpre_entry_id;
                }
            }

            /// <summary>
            /// Used by the order_no accessors.
            /// </summary>
            internal global::System.Data.DataColumn order_noColumn {
                get {
                    return this.columnorder_no;
                }
            }

            /// <summary>
            /// Used by the container_no accessors.
            /// </summary>
            internal global::System.Data.DataColumn container_noColumn {
                get {
                    return this.columncontainer_no;
                }
            }

            /// <summary>
            /// Used by the container_model accessors.
            /// </summary>
            internal global::System.Data.DataColumn container_modelColumn {
                get {
                    return this.columncontainer_model;
                }
            }

            /// <summary>
            /// Used by the container_wt accessors.
            /// </summary>
            internal global::System.Data.DataColumn container_wtColumn {
                get {
                    return this.columncontainer_wt;
                }
            }

            /// <summary>
            /// Positional access. The index counts every row in Rows, including rows marked
            /// Deleted.
            /// </summary>
            public Container_numberRow this[int index] {
                get {
                    return ((Container_numberRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Raised after a Container_number row is added or changed.
            /// </summary>
            public event Container_numberRowChangeEventHandler Container_numberRowChanged;

            /// <summary>
            /// Raised before a Container_number row changes.
            /// </summary>
            public event Container_numberRowChangeEventHandler Container_numberRowChanging;

            /// <summary>
            /// Raised after a Container_number row is deleted.
            /// </summary>
            public event Container_numberRowChangeEventHandler Container_numberRowDeleted;

            /// <summary>
            /// Raised before a Container_number row is deleted.
            /// </summary>
            public event Container_numberRowChangeEventHandler Container_numberRowDeleting;

            /// <summary>
            /// Attaches a previously created detached row. A row already in a table is rejected by
            /// Rows.Add.
            /// </summary>
            public void AddContainer_numberRow(Container_numberRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// The five arguments map by position. For example, the fifth argument, container_wt,
            /// lands at ItemArray index 4.
            /// </summary>
            public Container_numberRow AddContainer_numberRow(string pre_entry_id, string order_no, string container_no, string container_model, string container_wt) {
                Container_numberRow rowContainer_numberRow = ((Container_numberRow)(this.NewRow()));
                // The order here must match InitClass exactly. Adding or reordering a column in
                // one place but not the other puts values under the wrong column.
                object[] columnValuesArray = new object[] {
                        pre_entry_id,
                        order_no,
                        container_no,
                        container_model,
                        container_wt};
                // Null arguments leave DBNull in their columns.
                rowContainer_numberRow.ItemArray = columnValuesArray;
                // The row joins the table here and the Add events fire.
                this.Rows.Add(rowContainer_numberRow);
                return rowContainer_numberRow;
            }

            /// <summary>
            /// Walks every row in Rows, including rows marked Deleted.
            /// </summary>
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Structure-only copy with rebound column fields.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                Container_numberDataTable cln = ((Container_numberDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Gives DataTable a Container_numberDataTable whenever it needs a new instance of this
            /// table.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new Container_numberDataTable();
            }

            /// <summary>
            /// Rebinds the five column fields by name. Absent names leave null fields.
            /// </summary>
            internal void InitVars() {
                this.columnpre_entry_id = base.Columns["pre_entry_id"];
                this.columnorder_no = base.Columns["order_no"];
                this.columncontainer_no = base.Columns["container_no"];
                this.columncontainer_model = base.Columns["container_model"];
                this.columncontainer_wt = base.Columns["container_wt"];
            }

            /// <summary>
            /// Five string element columns, added in the order the ItemArray builder above expects.
            /// </summary>
            private void InitClass() {
                this.columnpre_entry_id = new global::System.Data.DataColumn("pre_entry_id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpre_entry_id);
                this.columnorder_no = new global::System.Data.DataColumn("order_no", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnorder_no);
                this.columncontainer_no = new global::System.Data.DataColumn("container_no", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncontainer_no);
                this.columncontainer_model = new global::System.Data.DataColumn("container_model", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncontainer_model);
                this.columncontainer_wt = new global::System.Data.DataColumn("container_wt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncontainer_wt);
            }

            /// <summary>
            /// Detached row with all five columns DBNull.
            /// </summary>
            public Container_numberRow NewContainer_numberRow() {
                return ((Container_numberRow)(this.NewRow()));
            }

            /// <summary>
            /// Keeps every row of this table a Container_numberRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new Container_numberRow(builder);
            }

            /// <summary>
            /// Row arrays created by the table use this row type.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(Container_numberRow);
            }

            /// <summary>
            /// Typed changed event after the base event.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.Container_numberRowChanged != null)) {
                    this.Container_numberRowChanged(this, new Container_numberRowChangeEvent(((Container_numberRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed changing event after the base event.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.Container_numberRowChanging != null)) {
                    this.Container_numberRowChanging(this, new Container_numberRowChangeEvent(((Container_numberRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed deleted event after the base event.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.Container_numberRowDeleted != null)) {
                    this.Container_numberRowDeleted(this, new Container_numberRowChangeEvent(((Container_numberRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed deleting event after the base event.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.Container_numberRowDeleting != null)) {
                    this.Container_numberRowDeleting(this, new Container_numberRowChangeEvent(((Container_numberRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes the row completely, leaving no Deleted row behind.
            /// </summary>
            public void RemoveContainer_numberRow(Container_numberRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class Container_numberRow : global::System.Data.DataRow {

            /// <summary>
            /// Owning typed table, cached at construction.
            /// </summary>
            private Container_numberDataTable tableContainer_number;

            /// <summary>
            /// Created only by the table through NewRowFromBuilder.
            /// </summary>
            internal Container_numberRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableContainer_number = ((Container_numberDataTable)(this.Table));
            }

            /// <summary>
            /// DBNull in pre_entry_id makes this getter throw StrongTypingException.
            /// </summary>
            public string pre_entry_id {
                get {
                    try {
                        return ((string)(this[this.tableContainer_number.pre_entry_idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableContainer_number.pre_entry_idColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in order_no makes this getter throw StrongTypingException.
            /// </summary>
            public string order_no {
                get {
                    try {
                        return ((string)(this[this.tableContainer_number.order_noColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableContainer_number.order_noColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in container_no makes this getter throw StrongTypingException.
            /// </summary>
            public string container_no {
                get {
                    try {
                        return ((string)(this[this.tableContainer_number.container_noColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableContainer_number.container_noColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in container_model makes this getter throw StrongTypingException.
            /// </summary>
            public string container_model {
                get {
                    try {
                        return ((string)(this[this.tableContainer_number.container_modelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableContainer_number.container_modelColumn] = value;
                }
            }

            /// <summary>
            /// Returns the stored text as is. No number parsing happens here, so "12.5" comes back
            /// as the string "12.5".
            /// </summary>
            public string container_wt {
                get {
                    try {
                        return ((string)(this[this.tableContainer_number.container_wtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableContainer_number.container_wtColumn] = value;
                }
            }

            /// <summary>
            /// Null test for pre_entry_id.
            /// </summary>
            public bool Ispre_entry_idNull() {
                return this.IsNull(this.tableContainer_number.pre_entry_idColumn);
            }

            /// <summary>
            /// Clears pre_entry_id to DBNull.
            /// </summary>
            public void Setpre_entry_idNull() {
                this[this.tableContainer_number.pre_entry_idColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for order_no.
            /// </summary>
            public bool Isorder_noNull() {
                return this.IsNull(this.tableContainer_number.order_noColumn);
            }

            /// <summary>
            /// Clears order_no to DBNull.
            /// </summary>
            public void Setorder_noNull() {
                this[this.tableContainer_number.order_noColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for container_no.
            /// </summary>
            public bool Iscontainer_noNull() {
                return this.IsNull(this.tableContainer_number.container_noColumn);
            }

            /// <summary>
            /// Clears container_no to DBNull.
            /// </summary>
            public void Setcontainer_noNull() {
                this[this.tableContainer_number.container_noColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for container_model.
            /// </summary>
            public bool Iscontainer_modelNull() {
                return this.IsNull(this.tableContainer_number.container_modelColumn);
            }

            /// <summary>
            /// Clears container_model to DBNull.
            /// </summary>
            public void Setcontainer_modelNull() {
                this[this.tableContainer_number.container_modelColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for container_wt.
            /// </summary>
            public bool Iscontainer_wtNull() {
                return this.IsNull(this.tableContainer_number.container_wtColumn);
            }

            /// <summary>
            /// Clears container_wt to DBNull.
            /// </summary>
            public void Setcontainer_wtNull() {
                this[this.tableContainer_number.container_wtColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        /// Event payload for the four Container_number row events.
        /// </summary>
        public class Container_numberRowChangeEvent : global::System.EventArgs {

            private Container_numberRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the row and action without validation.
            /// </summary>
            public Container_numberRowChangeEvent(Container_numberRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The row the event refers to.
            /// </summary>
            public Container_numberRow Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            /// The DataRowAction of the change.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class Customs_ResultDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Index 0 of Customs_Result and the column the string indexer below compares against.
            /// The capital E sets it apart from the lower-case pre_entry_id in other tables, and
            /// the column lookups by name in InitVars use this exact spelling.
            /// </summary>
            private global::System.Data.DataColumn columnpre_Entry_ID;

            /// <summary>
            /// Index 1, Entry_ID.
            /// </summary>
            private global::System.Data.DataColumn columnEntry_ID;

            /// <summary>
            /// Index 2, Notice_Date, held as a string and not as a DateTime, so date ordering
            /// depends on the text format.
            /// </summary>
            private global::System.Data.DataColumn columnNotice_Date;

            /// <summary>
            /// Index 3, Channel.
            /// </summary>
            private global::System.Data.DataColumn columnChannel;

            /// <summary>
            /// Index 4, Note.
            /// </summary>
            private global::System.Data.DataColumn columnNote;

            /// <summary>
            /// Index 5, Decl_Port.
            /// </summary>
            private global::System.Data.DataColumn columnDecl_Port;

            /// <summary>
            /// Index 6, Agent_Name.
            /// </summary>
            private global::System.Data.DataColumn columnAgent_Name;

            /// <summary>
            /// Index 7, Declare_No.
            /// </summary>
            private global::System.Data.DataColumn columnDeclare_No;

            /// <summary>
            /// Index 8, Trade_Co.
            /// </summary>
            private global::System.Data.DataColumn columnTrade_Co;

            /// <summary>
            /// Index 9, Customs_Field.
            /// </summary>
            private global::System.Data.DataColumn columnCustoms_Field;

            /// <summary>
            /// Index 10, Bonded_No.
            /// </summary>
            private global::System.Data.DataColumn columnBonded_No;

            /// <summary>
            /// Index 11, I_E_Date, a string column.
            /// </summary>
            private global::System.Data.DataColumn columnI_E_Date;

            /// <summary>
            /// Index 12, Pack_No.
            /// </summary>
            private global::System.Data.DataColumn columnPack_No;

            /// <summary>
            /// Index 13, Bill_No.
            /// </summary>
            private global::System.Data.DataColumn columnBill_No;

            /// <summary>
            /// Index 14, Traf_Mode.
            /// </summary>
            private global::System.Data.DataColumn columnTraf_Mode;

            /// <summary>
            /// Index 15, Voyage_No.
            /// </summary>
            private global::System.Data.DataColumn columnVoyage_No;

            /// <summary>
            /// Index 16, Net_WT. As a string column, "9" sorts after "10" in a text sort.
            /// </summary>
            private global::System.Data.DataColumn columnNet_WT;

            /// <summary>
            /// Index 17, Cross_WT, also a string.
            /// </summary>
            private global::System.Data.DataColumn columnCross_WT;

            /// <summary>
            /// Index 18, the last of the nineteen columns.
            /// </summary>
            private global::System.Data.DataColumn columnD_Date;

            /// <summary>
            /// Names the table "Customs_Result", then builds its nineteen columns inside BeginInit
            /// and EndInit.
            /// </summary>
            public Customs_ResultDataTable() {
                this.TableName = "Customs_Result";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Includes rows marked Deleted, which the string indexer skips but this count does
            /// not.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Used by the pre_Entry_ID property and, through it, by the lookup by pre-entry id.
            /// </summary>
            internal global::System.Data.DataColumn pre_Entry_IDColumn {
                get {
                    return this.columnpre_Entry_ID;
                }
            }

            /// <summary>
            /// Used by the Entry_ID accessors.
            /// </summary>
            internal global::System.Data.DataColumn Entry_IDColumn {
                get {
                    return this.columnEntry_ID;
                }
            }

            /// <summary>
            /// Used by the Notice_Date accessors.
            /// </summary>
            internal global::System.Data.DataColumn Notice_DateColumn {
                get {
                    return this.columnNotice_Date;
                }
            }

            /// <summary>
            /// Used by the Channel accessors.
            /// </summary>
            internal global::System.Data.DataColumn ChannelColumn {
                get {
                    return this.columnChannel;
                }
            }

            /// <summary>
            /// Used by the Note accessors.
            /// </summary>
            internal global::System.Data.DataColumn NoteColumn {
                get {
                    return this.columnNote;
                }
            }

            /// <summary>
            /// Used by the Decl_Port accessors.
            /// </summary>
            internal global::System.Data.DataColumn Decl_PortColumn {
                get {
                    return this.columnDecl_Port;
                }
            }

            /// <summary>
            /// Used by the Agent_Name accessors.
            /// </summary>
            internal global::System.Data.DataColumn Agent_NameColumn {
                get {
                    return this.columnAgent_Name;
                }
            }

            /// <summary>
            /// Used by the Declare_No accessors.
            /// </summary>
            internal global::System.Data.DataColumn Declare_NoColumn {
                get {
                    return this.columnDeclare_No;
                }
            }

            /// <summary>
            /// Used by the Trade_Co accessors.
            /// </summary>
            internal global::System.Data.DataColumn Trade_CoColumn {
                get {
                    return this.columnTrade_Co;
                }
            }

            /// <summary>
            /// Used by the Customs_Field accessors.
            /// </summary>
            internal global::System.Data.DataColumn Customs_FieldColumn {
                get {
                    return this.columnCustoms_Field;
                }
            }

            /// <summary>
            /// Used by the Bonded_No accessors.
            /// </summary>
            internal global::System.Data.DataColumn Bonded_NoColumn {
                get {
                    return this.columnBonded_No;
                }
            }

            /// <summary>
            /// Used by the I_E_Date accessors.
            /// </summary>
            internal global::System.Data.DataColumn I_E_DateColumn {
                get {
                    return this.columnI_E_Date;
                }
            }

            /// <summary>
            /// Used by the Pack_No accessors.
            /// </summary>
            internal global::System.Data.DataColumn Pack_NoColumn {
                get {
                    return this.columnPack_No;
                }
            }

            /// <summary>
            /// Used by the Bill_No accessors.
            /// </summary>
            internal global::System.Data.DataColumn Bill_NoColumn {
                get {
                    return this.columnBill_No;
                }
            }

            /// <summary>
            /// Used by the Traf_Mode accessors.
            /// </summary>
            internal global::System.Data.DataColumn Traf_ModeColumn {
                get {
                    return this.columnTraf_Mode;
                }
            }

            /// <summary>
            /// Used by the Voyage_No accessors.
            /// </summary>
            internal global::System.Data.DataColumn Voyage_NoColumn {
                get {
                    return this.columnVoyage_No;
                }
            }

            /// <summary>
            /// Used by the Net_WT accessors.
            /// </summary>
            internal global::System.Data.DataColumn Net_WTColumn {
                get {
                    return this.columnNet_WT;
                }
            }

            /// <summary>
            /// Used by the Cross_WT accessors.
            /// </summary>
            internal global::System.Data.DataColumn Cross_WTColumn {
                get {
                    return this.columnCross_WT;
                }
            }

            /// <summary>
            /// Used by the D_Date accessors.
            /// </summary>
            internal global::System.Data.DataColumn D_DateColumn {
                get {
                    return this.columnD_Date;
                }
            }

            /// <summary>
            /// Positional access. Index 0 is the first row in Rows, whatever its state.
            /// </summary>
            public Customs_ResultRow this[int index] {
                get {
                    return ((Customs_ResultRow)(this.Rows[index]));
                }
            }

            // CustomSendRsvManager 按预录入编号取回执行（入库失败的回执从结果中删除）
            public Customs_ResultRow this[string pre_Entry_ID] {
                // A linear scan, so each lookup costs time in proportion to the number of rows. No
                // index or primary key backs it.
                get {
                    // Iterates Rows in order. Detached rows are not in Rows and are never found.
                    foreach (Customs_ResultRow row in this.Rows) {
                        // The state test comes first because reading pre_Entry_ID on a Deleted row
                        // throws. The string == comparison is ordinal and case-sensitive. Any
                        // non-deleted row reached before a match whose pre_Entry_ID is DBNull
                        // makes the getter throw StrongTypingException.
                        if ((row.RowState != global::System.Data.DataRowState.Deleted) && (row.pre_Entry_ID == pre_Entry_ID)) {
                            // With duplicates, the earliest matching row in Rows order is
                            // returned, and later ones are never seen by this lookup.
                            return row;
                        }
                    }
                    // No live row matched. A null argument also ends here, as long as every
                    // scanned row holds a string value.
                    return null;
                }
            }

            /// <summary>
            /// Raised after a Customs_Result row is added or changed.
            /// </summary>
            public event Customs_ResultRowChangeEventHandler Customs_ResultRowChanged;

            /// <summary>
            /// Raised before a Customs_Result row changes.
            /// </summary>
            public event Customs_ResultRowChangeEventHandler Customs_ResultRowChanging;

            /// <summary>
            /// Raised after a Customs_Result row is deleted.
            /// </summary>
            public event Customs_ResultRowChangeEventHandler Customs_ResultRowDeleted;

            /// <summary>
            /// Raised before a Customs_Result row is deleted.
            /// </summary>
            public event Customs_ResultRowChangeEventHandler Customs_ResultRowDeleting;

            /// <summary>
            /// Attaches a row made by NewCustoms_ResultRow.
            /// </summary>
            public void AddCustoms_ResultRow(Customs_ResultRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Nineteen string arguments mapped by position. Swapping two adjacent arguments, such
            /// as Net_WT and Cross_WT, compiles silently and stores each value in the other's
            /// column.
            /// </summary>
            public Customs_ResultRow AddCustoms_ResultRow(string pre_Entry_ID, string Entry_ID, string Notice_Date, string Channel, string Note, string Decl_Port, string Agent_Name, string Declare_No, string Trade_Co, string Customs_Field, string Bonded_No, string I_E_Date, string Pack_No, string Bill_No, string Traf_Mode, string Voyage_No, string Net_WT, string Cross_WT, string D_Date) {
                // Detached typed row from NewRow.
                Customs_ResultRow rowCustoms_ResultRow = ((Customs_ResultRow)(this.NewRow()));
                // Values are laid out in the same order as the nineteen columns from InitClass,
                // from pre_Entry_ID at index 0 to D_Date at index 18.
                object[] columnValuesArray = new object[] {
                        pre_Entry_ID,
                        Entry_ID,
                        Notice_Date,
                        Channel,
                        Note,
                        Decl_Port,
                        Agent_Name,
                        Declare_No,
                        Trade_Co,
                        Customs_Field,
                        Bonded_No,
                        I_E_Date,
                        Pack_No,
                        Bill_No,
                        Traf_Mode,
                        Voyage_No,
                        Net_WT,
                        Cross_WT,
                        D_Date};
                // Null arguments leave DBNull in their columns, and the corresponding getters then
                // throw.
                rowCustoms_ResultRow.ItemArray = columnValuesArray;
                // The Add events fire here, and the row becomes visible to the pre_Entry_ID
                // lookup.
                this.Rows.Add(rowCustoms_ResultRow);
                return rowCustoms_ResultRow;
            }

            /// <summary>
            /// Includes Deleted rows, unlike the pre_Entry_ID lookup, which skips them.
            /// </summary>
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Structure-only copy with rebound column fields.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                Customs_ResultDataTable cln = ((Customs_ResultDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Provides a new Customs_ResultDataTable for Clone and Copy.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new Customs_ResultDataTable();
            }

            /// <summary>
            /// Rebinds all nineteen column fields by their exact names. Any name absent from
            /// Columns leaves its field null.
            /// </summary>
            internal void InitVars() {
                this.columnpre_Entry_ID = base.Columns["pre_Entry_ID"];
                this.columnEntry_ID = base.Columns["Entry_ID"];
                this.columnNotice_Date = base.Columns["Notice_Date"];
                this.columnChannel = base.Columns["Channel"];
                this.columnNote = base.Columns["Note"];
                this.columnDecl_Port = base.Columns["Decl_Port"];
                this.columnAgent_Name = base.Columns["Agent_Name"];
                this.columnDeclare_No = base.Columns["Declare_No"];
                this.columnTrade_Co = base.Columns["Trade_Co"];
                this.columnCustoms_Field = base.Columns["Customs_Field"];
                this.columnBonded_No = base.Columns["Bonded_No"];
                this.columnI_E_Date = base.Columns["I_E_Date"];
                this.columnPack_No = base.Columns["Pack_No"];
                this.columnBill_No = base.Columns["Bill_No"];
                this.columnTraf_Mode = base.Columns["Traf_Mode"];
                this.columnVoyage_No = base.Columns["Voyage_No"];
                this.columnNet_WT = base.Columns["Net_WT"];
                this.columnCross_WT = base.Columns["Cross_WT"];
                this.columnD_Date = base.Columns["D_Date"];
            }

            /// <summary>
            /// Creates nineteen string element columns, and their creation order fixes the
            /// ItemArray order that AddCustoms_ResultRow writes.
            /// </summary>
            private void InitClass() {
                this.columnpre_Entry_ID = new global::System.Data.DataColumn("pre_Entry_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpre_Entry_ID);
                this.columnEntry_ID = new global::System.Data.DataColumn("Entry_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEntry_ID);
                this.columnNotice_Date = new global::System.Data.DataColumn("Notice_Date", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNotice_Date);
                this.columnChannel = new global::System.Data.DataColumn("Channel", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChannel);
                this.columnNote = new global::System.Data.DataColumn("Note", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNote);
                this.columnDecl_Port = new global::System.Data.DataColumn("Decl_Port", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDecl_Port);
                this.columnAgent_Name = new global::System.Data.DataColumn("Agent_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAgent_Name);
                this.columnDeclare_No = new global::System.Data.DataColumn("Declare_No", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeclare_No);
                this.columnTrade_Co = new global::System.Data.DataColumn("Trade_Co", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTrade_Co);
                this.columnCustoms_Field = new global::System.Data.DataColumn("Customs_Field", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustoms_Field);
                this.columnBonded_No = new global::System.Data.DataColumn("Bonded_No", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBonded_No);
                this.columnI_E_Date = new global::System.Data.DataColumn("I_E_Date", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnI_E_Date);
                this.columnPack_No = new global::System.Data.DataColumn("Pack_No", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPack_No);
                this.columnBill_No = new global::System.Data.DataColumn("Bill_No", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBill_No);
                this.columnTraf_Mode = new global::System.Data.DataColumn("Traf_Mode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTraf_Mode);
                this.columnVoyage_No = new global::System.Data.DataColumn("Voyage_No", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVoyage_No);
                this.columnNet_WT = new global::System.Data.DataColumn("Net_WT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNet_WT);
                this.columnCross_WT = new global::System.Data.DataColumn("Cross_WT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCross_WT);
                this.columnD_Date = new global::System.Data.DataColumn("D_Date", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnD_Date);
            }

            /// <summary>
            /// Detached row with all nineteen columns DBNull.
            /// </summary>
            public Customs_ResultRow NewCustoms_ResultRow() {
                return ((Customs_ResultRow)(this.NewRow()));
            }

            /// <summary>
            /// Makes every row of this table a Customs_ResultRow, which the string lookup casts to
            /// in its foreach.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new Customs_ResultRow(builder);
            }

            /// <summary>
            /// Row arrays created by the table use Customs_ResultRow.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(Customs_ResultRow);
            }

            /// <summary>
            /// Typed changed event after the base event.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.Customs_ResultRowChanged != null)) {
                    this.Customs_ResultRowChanged(this, new Customs_ResultRowChangeEvent(((Customs_ResultRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed changing event after the base event.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.Customs_ResultRowChanging != null)) {
                    this.Customs_ResultRowChanging(this, new Customs_ResultRowChangeEvent(((Customs_ResultRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed deleted event after the base event.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.Customs_ResultRowDeleted != null)) {
                    this.Customs_ResultRowDeleted(this, new Customs_ResultRowChangeEvent(((Customs_ResultRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed deleting event after the base event.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.Customs_ResultRowDeleting != null)) {
                    this.Customs_ResultRowDeleting(this, new Customs_ResultRowChangeEvent(((Customs_ResultRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes the row entirely, so a later pre_Entry_ID lookup no longer finds it and no
            /// Deleted row is left behind.
            /// </summary>
            public void RemoveCustoms_ResultRow(Customs_ResultRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class Customs_ResultRow : global::System.Data.DataRow {

            /// <summary>
            /// Owning typed table, cached at construction.
            /// </summary>
            private Customs_ResultDataTable tableCustoms_Result;

            /// <summary>
            /// Created only by the table through NewRowFromBuilder.
            /// </summary>
            internal Customs_ResultRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCustoms_Result = ((Customs_ResultDataTable)(this.Table));
            }

            /// <summary>
            /// The key the table's string indexer matches on. A DBNull value here throws
            /// StrongTypingException, including during that lookup.
            /// </summary>
            public string pre_Entry_ID {
                get {
                    try {
                        return ((string)(this[this.tableCustoms_Result.pre_Entry_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustoms_Result.pre_Entry_IDColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Entry_ID makes this getter throw.
            /// </summary>
            public string Entry_ID {
                get {
                    try {
                        return ((string)(this[this.tableCustoms_Result.Entry_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustoms_Result.Entry_IDColumn] = value;
                }
            }

            /// <summary>
            /// Returned as stored text. No date parsing happens here.
            /// </summary>
            public string Notice_Date {
                get {
                    try {
                        return ((string)(this[this.tableCustoms_Result.Notice_DateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustoms_Result.Notice_DateColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Channel makes this getter throw.
            /// </summary>
            public string Channel {
                get {
                    try {
                        return ((string)(this[this.tableCustoms_Result.ChannelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustoms_Result.ChannelColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Note makes this getter throw.
            /// </summary>
            public string Note {
                get {
                    try {
                        return ((string)(this[this.tableCustoms_Result.NoteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustoms_Result.NoteColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Decl_Port makes this getter throw.
            /// </summary>
            public string Decl_Port {
                get {
                    try {
                        return ((string)(this[this.tableCustoms_Result.Decl_PortColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustoms_Result.Decl_PortColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Agent_Name makes this getter throw.
            /// </summary>
            public string Agent_Name {
                get {
                    try {
                        return ((string)(this[this.tableCustoms_Result.Agent_NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustoms_Result.Agent_NameColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Declare_No makes this getter throw.
            /// </summary>
            public string Declare_No {
                get {
                    try {
                        return ((string)(this[this.tableCustoms_Result.Declare_NoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustoms_Result.Declare_NoColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Trade_Co makes this getter throw.
            /// </summary>
            public string Trade_Co {
                get {
                    try {
                        return ((string)(this[this.tableCustoms_Result.Trade_CoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustoms_Result.Trade_CoColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Customs_Field makes this getter throw.
            /// </summary>
            public string Customs_Field {
                get {
                    try {
                        return ((string)(this[this.tableCustoms_Result.Customs_FieldColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustoms_Result.Customs_FieldColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Bonded_No makes this getter throw.
            /// </summary>
            public string Bonded_No {
                get {
                    try {
                        return ((string)(this[this.tableCustoms_Result.Bonded_NoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustoms_Result.Bonded_NoColumn] = value;
                }
            }

            /// <summary>
            /// Returned as stored text, like Notice_Date.
            /// </summary>
            public string I_E_Date {
                get {
                    try {
                        return ((string)(this[this.tableCustoms_Result.I_E_DateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustoms_Result.I_E_DateColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Pack_No makes this getter throw.
            /// </summary>
            public string Pack_No {
                get {
                    try {
                        return ((string)(this[this.tableCustoms_Result.Pack_NoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustoms_Result.Pack_NoColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Bill_No makes this getter throw.
            /// </summary>
            public string Bill_No {
                get {
                    try {
                        return ((string)(this[this.tableCustoms_Result.Bill_NoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustoms_Result.Bill_NoColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Traf_Mode makes this getter throw.
            /// </summary>
            public string Traf_Mode {
                get {
                    try {
                        return ((string)(this[this.tableCustoms_Result.Traf_ModeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustoms_Result.Traf_ModeColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Voyage_No makes this getter throw.
            /// </summary>
            public string Voyage_No {
                get {
                    try {
                        return ((string)(this[this.tableCustoms_Result.Voyage_NoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustoms_Result.Voyage_NoColumn] = value;
                }
            }

            /// <summary>
            /// Returned as text. Arithmetic needs a parse by the caller.
            /// </summary>
            public string Net_WT {
                get {
                    try {
                        return ((string)(this[this.tableCustoms_Result.Net_WTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustoms_Result.Net_WTColumn] = value;
                }
            }

            /// <summary>
            /// Returned as text, like Net_WT.
            /// </summary>
            public string Cross_WT {
                get {
                    try {
                        return ((string)(this[this.tableCustoms_Result.Cross_WTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustoms_Result.Cross_WTColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in D_Date makes this getter throw.
            /// </summary>
            public string D_Date {
                get {
                    try {
                        return ((string)(this[this.tableCustoms_Result.D_DateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustoms_Result.D_DateColumn] = value;
                }
            }

            /// <summary>
            /// Check this before reading pre_Entry_ID, or before relying on the table's string
            /// lookup, for rows that may lack the key.
            /// </summary>
            public bool Ispre_Entry_IDNull() {
                return this.IsNull(this.tableCustoms_Result.pre_Entry_IDColumn);
            }

            /// <summary>
            /// After this, the row's pre_Entry_ID getter throws, and so does any table lookup that
            /// reaches the row before a match.
            /// </summary>
            public void Setpre_Entry_IDNull() {
                this[this.tableCustoms_Result.pre_Entry_IDColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Entry_ID.
            /// </summary>
            public bool IsEntry_IDNull() {
                return this.IsNull(this.tableCustoms_Result.Entry_IDColumn);
            }

            /// <summary>
            /// Clears Entry_ID to DBNull.
            /// </summary>
            public void SetEntry_IDNull() {
                this[this.tableCustoms_Result.Entry_IDColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Notice_Date.
            /// </summary>
            public bool IsNotice_DateNull() {
                return this.IsNull(this.tableCustoms_Result.Notice_DateColumn);
            }

            /// <summary>
            /// Clears Notice_Date to DBNull.
            /// </summary>
            public void SetNotice_DateNull() {
                this[this.tableCustoms_Result.Notice_DateColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Channel.
            /// </summary>
            public bool IsChannelNull() {
                return this.IsNull(this.tableCustoms_Result.ChannelColumn);
            }

            /// <summary>
            /// Clears Channel to DBNull.
            /// </summary>
            public void SetChannelNull() {
                this[this.tableCustoms_Result.ChannelColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Note.
            /// </summary>
            public bool IsNoteNull() {
                return this.IsNull(this.tableCustoms_Result.NoteColumn);
            }

            /// <summary>
            /// Clears Note to DBNull.
            /// </summary>
            public void SetNoteNull() {
                this[this.tableCustoms_Result.NoteColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Decl_Port.
            /// </summary>
            public bool IsDecl_PortNull() {
                return this.IsNull(this.tableCustoms_Result.Decl_PortColumn);
            }

            /// <summary>
            /// Clears Decl_Port to DBNull.
            /// </summary>
            public void SetDecl_PortNull() {
                this[this.tableCustoms_Result.Decl_PortColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Agent_Name.
            /// </summary>
            public bool IsAgent_NameNull() {
                return this.IsNull(this.tableCustoms_Result.Agent_NameColumn);
            }

            /// <summary>
            /// Clears Agent_Name to DBNull.
            /// </summary>
            public void SetAgent_NameNull() {
                this[this.tableCustoms_Result.Agent_NameColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Declare_No.
            /// </summary>
            public bool IsDeclare_NoNull() {
                return this.IsNull(this.tableCustoms_Result.Declare_NoColumn);
            }

            /// <summary>
            /// Clears Declare_No to DBNull.
            /// </summary>
            public void SetDeclare_NoNull() {
                this[this.tableCustoms_Result.Declare_NoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Trade_Co.
            /// </summary>
            public bool IsTrade_CoNull() {
                return this.IsNull(this.tableCustoms_Result.Trade_CoColumn);
            }

            /// <summary>
            /// Clears Trade_Co to DBNull.
            /// </summary>
            public void SetTrade_CoNull() {
                this[this.tableCustoms_Result.Trade_CoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Customs_Field.
            /// </summary>
            public bool IsCustoms_FieldNull() {
                return this.IsNull(this.tableCustoms_Result.Customs_FieldColumn);
            }

            /// <summary>
            /// Clears Customs_Field to DBNull.
            /// </summary>
            public void SetCustoms_FieldNull() {
                this[this.tableCustoms_Result.Customs_FieldColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Bonded_No.
            /// </summary>
            public bool IsBonded_NoNull() {
                return this.IsNull(this.tableCustoms_Result.Bonded_NoColumn);
            }

            /// <summary>
            /// Clears Bonded_No to DBNull.
            /// </summary>
            public void SetBonded_NoNull() {
                this[this.tableCustoms_Result.Bonded_NoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for I_E_Date.
            /// </summary>
            public bool IsI_E_DateNull() {
                return this.IsNull(this.tableCustoms_Result.I_E_DateColumn);
            }

            /// <summary>
            /// Clears I_E_Date to DBNull.
            /// </summary>
            public void SetI_E_DateNull() {
                this[this.tableCustoms_Result.I_E_DateColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Pack_No.
            /// </summary>
            public bool IsPack_NoNull() {
                return this.IsNull(this.tableCustoms_Result.Pack_NoColumn);
            }

            /// <summary>
            /// Clears Pack_No to DBNull.
            /// </summary>
            public void SetPack_NoNull() {
                this[this.tableCustoms_Result.Pack_NoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Bill_No.
            /// </summary>
            public bool IsBill_NoNull() {
                return this.IsNull(this.tableCustoms_Result.Bill_NoColumn);
            }

            /// <summary>
            /// Clears Bill_No to DBNull.
            /// </summary>
            public void SetBill_NoNull() {
                this[this.tableCustoms_Result.Bill_NoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Traf_Mode.
            /// </summary>
            public bool IsTraf_ModeNull() {
                return this.IsNull(this.tableCustoms_Result.Traf_ModeColumn);
            }

            /// <summary>
            /// Clears Traf_Mode to DBNull.
            /// </summary>
            public void SetTraf_ModeNull() {
                this[this.tableCustoms_Result.Traf_ModeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Voyage_No.
            /// </summary>
            public bool IsVoyage_NoNull() {
                return this.IsNull(this.tableCustoms_Result.Voyage_NoColumn);
            }

            /// <summary>
            /// Clears Voyage_No to DBNull.
            /// </summary>
            public void SetVoyage_NoNull() {
                this[this.tableCustoms_Result.Voyage_NoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Net_WT.
            /// </summary>
            public bool IsNet_WTNull() {
                return this.IsNull(this.tableCustoms_Result.Net_WTColumn);
            }

            /// <summary>
            /// Clears Net_WT to DBNull.
            /// </summary>
            public void SetNet_WTNull() {
                this[this.tableCustoms_Result.Net_WTColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Cross_WT.
            /// </summary>
            public bool IsCross_WTNull() {
                return this.IsNull(this.tableCustoms_Result.Cross_WTColumn);
            }

            /// <summary>
            /// Clears Cross_WT to DBNull.
            /// </summary>
            public void SetCross_WTNull() {
                this[this.tableCustoms_Result.Cross_WTColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for D_Date.
            /// </summary>
            public bool IsD_DateNull() {
                return this.IsNull(this.tableCustoms_Result.D_DateColumn);
            }

            /// <summary>
            /// Clears D_Date to DBNull.
            /// </summary>
            public void SetD_DateNull() {
                this[this.tableCustoms_Result.D_DateColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        /// Event payload for the four Customs_Result row events.
        /// </summary>
        public class Customs_ResultRowChangeEvent : global::System.EventArgs {

            private Customs_ResultRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the row and action without checks.
            /// </summary>
            public Customs_ResultRowChangeEvent(Customs_ResultRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The row involved in the change.
            /// </summary>
            public Customs_ResultRow Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            /// The action reported for the change.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class Form_HeadDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Cached column object for ie_flag. Like the other Form_Head fields it is read through
            /// an internal property named after the column.
            /// </summary>
            private global::System.Data.DataColumn columnie_flag;

            /// <summary>
            /// Cached column object for pre_entry_id, in lower case as in Cert_List,
            /// Container_number and Form_List.
            /// </summary>
            private global::System.Data.DataColumn columnpre_entry_id;

            /// <summary>
            /// Cached column object for customs_id.
            /// </summary>
            private global::System.Data.DataColumn columncustoms_id;

            /// <summary>
            /// Cached column object for manual_no.
            /// </summary>
            private global::System.Data.DataColumn columnmanual_no;

            /// <summary>
            /// Cached column object for contr_no.
            /// </summary>
            private global::System.Data.DataColumn columncontr_no;

            /// <summary>
            /// Cached column object for i_e_date.
            /// </summary>
            private global::System.Data.DataColumn columni_e_date;

            /// <summary>
            /// Cached column object for d_date.
            /// </summary>
            private global::System.Data.DataColumn columnd_date;

            /// <summary>
            /// Cached column object for trade_co.
            /// </summary>
            private global::System.Data.DataColumn columntrade_co;

            /// <summary>
            /// Cached column object for trade_name.
            /// </summary>
            private global::System.Data.DataColumn columntrade_name;

            /// <summary>
            /// Cached column object for owner_code.
            /// </summary>
            private global::System.Data.DataColumn columnowner_code;

            /// <summary>
            /// Cached column object for owner_name.
            /// </summary>
            private global::System.Data.DataColumn columnowner_name;

            /// <summary>
            /// Cached column object for agent_code.
            /// </summary>
            private global::System.Data.DataColumn columnagent_code;

            /// <summary>
            /// Cached column object for agent_name.
            /// </summary>
            private global::System.Data.DataColumn columnagent_name;

            /// <summary>
            /// Cached column object for traf_mode.
            /// </summary>
            private global::System.Data.DataColumn columntraf_mode;

            /// <summary>
            /// Cached column object for traf_name.
            /// </summary>
            private global::System.Data.DataColumn columntraf_name;

            /// <summary>
            /// Cached column object for voyage_no.
            /// </summary>
            private global::System.Data.DataColumn columnvoyage_no;

            /// <summary>
            /// Cached column object for bill_no.
            /// </summary>
            private global::System.Data.DataColumn columnbill_no;

            /// <summary>
            /// Cached column object for trade_mode.
            /// </summary>
            private global::System.Data.DataColumn columntrade_mode;

            /// <summary>
            /// Cached column object for cut_mode.
            /// </summary>
            private global::System.Data.DataColumn columncut_mode;

            /// <summary>
            /// Cached column object for in_ratio.
            /// </summary>
            private global::System.Data.DataColumn columnin_ratio;

            /// <summary>
            /// Cached column object for pay_way.
            /// </summary>
            private global::System.Data.DataColumn columnpay_way;

            /// <summary>
            /// Cached column object, spelled lisence_no. The spelling must match wherever the
            /// column is looked up by name.
            /// </summary>
            private global::System.Data.DataColumn columnlisence_no;

            /// <summary>
            /// Cached column object for trade_country.
            /// </summary>
            private global::System.Data.DataColumn columntrade_country;

            /// <summary>
            /// Cached column object, spelled distinate_port. Lookups by name must use this exact
            /// spelling.
            /// </summary>
            private global::System.Data.DataColumn columndistinate_port;

            /// <summary>
            /// Cached column object for district_code.
            /// </summary>
            private global::System.Data.DataColumn columndistrict_code;

            /// <summary>
            /// Cached column object for appr_no.
            /// </summary>
            private global::System.Data.DataColumn columnappr_no;

            /// <summary>
            /// Cached column object for trans_mode.
            /// </summary>
            private global::System.Data.DataColumn columntrans_mode;

            /// <summary>
            /// First of the fee_ trio, fee_mark, fee_rate and fee_curr.
            /// </summary>
            private global::System.Data.DataColumn columnfee_mark;

            /// <summary>
            /// Cached column object for fee_rate.
            /// </summary>
            private global::System.Data.DataColumn columnfee_rate;

            /// <summary>
            /// Cached column object for fee_curr.
            /// </summary>
            private global::System.Data.DataColumn columnfee_curr;

            /// <summary>
            /// First of the insur_ trio, which follows the same mark, rate and currency pattern as
            /// the fee_ columns.
            /// </summary>
            private global::System.Data.DataColumn columninsur_mark;

            /// <summary>
            /// Cached column object for insur_rate.
            /// </summary>
            private global::System.Data.DataColumn columninsur_rate;

            /// <summary>
            /// Cached column object for insur_curr.
            /// </summary>
            private global::System.Data.DataColumn columninsur_curr;

            /// <summary>
            /// First of the other_ trio, with the same pattern again.
            /// </summary>
            private global::System.Data.DataColumn columnother_mark;

            /// <summary>
            /// Cached column object for other_rate.
            /// </summary>
            private global::System.Data.DataColumn columnother_rate;

            /// <summary>
            /// Cached column object for other_curr.
            /// </summary>
            private global::System.Data.DataColumn columnother_curr;

            /// <summary>
            /// Cached column object for pack_no.
            /// </summary>
            private global::System.Data.DataColumn columnpack_no;

            /// <summary>
            /// Cached column object for wrap_type.
            /// </summary>
            private global::System.Data.DataColumn columnwrap_type;

            /// <summary>
            /// Cached column object for gross_wt.
            /// </summary>
            private global::System.Data.DataColumn columngross_wt;

            /// <summary>
            /// Cached column object for net_wt.
            /// </summary>
            private global::System.Data.DataColumn columnnet_wt;

            /// <summary>
            /// Cached column object for ex_source.
            /// </summary>
            private global::System.Data.DataColumn columnex_source;

            /// <summary>
            /// Cached column object for type_er.
            /// </summary>
            private global::System.Data.DataColumn columntype_er;

            /// <summary>
            /// Cached column object for entry_group, a column name that Form_List also has.
            /// </summary>
            private global::System.Data.DataColumn columnentry_group;

            /// <summary>
            /// Cached column object for is_status.
            /// </summary>
            private global::System.Data.DataColumn columnis_status;

            /// <summary>
            /// Cached column object for username.
            /// </summary>
            private global::System.Data.DataColumn columnusername;

            /// <summary>
            /// Cached column object for create_date, another name shared with Form_List.
            /// </summary>
            private global::System.Data.DataColumn columncreate_date;

            /// <summary>
            /// Cached column object for del_flag.
            /// </summary>
            private global::System.Data.DataColumn columndel_flag;

            /// <summary>
            /// Cached column object for RaDeclNo, one of the few mixed-case names in this table.
            /// </summary>
            private global::System.Data.DataColumn columnRaDeclNo;

            /// <summary>
            /// Cached column object for RaManualNo.
            /// </summary>
            private global::System.Data.DataColumn columnRaManualNo;

            /// <summary>
            /// Cached column object for StoreNo.
            /// </summary>
            private global::System.Data.DataColumn columnStoreNo;

            /// <summary>
            /// Cached column object for PrdtID.
            /// </summary>
            private global::System.Data.DataColumn columnPrdtID;

            /// <summary>
            /// Cached column object for i_e_port.
            /// </summary>
            private global::System.Data.DataColumn columni_e_port;

            /// <summary>
            /// Cached column object for print_date.
            /// </summary>
            private global::System.Data.DataColumn columnprint_date;

            /// <summary>
            /// Cached column object for note_s.
            /// </summary>
            private global::System.Data.DataColumn columnnote_s;

            /// <summary>
            /// Sets the name "Form_Head" before initialization, the name the dataset-level InitVars
            /// looks up.
            /// </summary>
            public Form_HeadDataTable() {
                this.TableName = "Form_Head";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Includes rows marked Deleted until AcceptChanges.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Returns the cached column object without a lookup by name. It is internal, so only
            /// code in this assembly reaches it.
            /// </summary>
            internal global::System.Data.DataColumn ie_flagColumn {
                get {
                    return this.columnie_flag;
                }
            }

            /// <summary>
            /// Cached column for pre_entry_id. Reading it costs a field access instead of a Columns
            /// lookup by name.
            /// </summary>
            internal global::System.Data.DataColumn pre_entry_idColumn {
                get {
                    return this.columnpre_entry_id;
                }
            }

            /// <summary>
            /// Cached column for customs_id.
            /// </summary>
            internal global::System.Data.DataColumn customs_idColumn {
                get {
                    return this.columncustoms_id;
                }
            }

            /// <summary>
            /// Cached column for manual_no.
            /// </summary>
            internal global::System.Data.DataColumn manual_noColumn {
                get {
                    return this.columnmanual_no;
                }
            }

            /// <summary>
            /// Cached column for contr_no.
            /// </summary>
            internal global::System.Data.DataColumn contr_noColumn {
                get {
                    return this.columncontr_no;
                }
            }

            /// <summary>
            /// Cached column for i_e_date.
            /// </summary>
            internal global::System.Data.DataColumn i_e_dateColumn {
                get {
                    return this.columni_e_date;
                }
            }

            /// <summary>
            /// Cached column for d_date.
            /// </summary>
            internal global::System.Data.DataColumn d_dateColumn {
                get {
                    return this.columnd_date;
                }
            }

            /// <summary>
            /// Cached column for trade_co.
            /// </summary>
            internal global::System.Data.DataColumn trade_coColumn {
                get {
                    return this.columntrade_co;
                }
            }

            /// <summary>
            /// Cached column for trade_name.
            /// </summary>
            internal global::System.Data.DataColumn trade_nameColumn {
                get {
                    return this.columntrade_name;
                }
            }

            /// <summary>
            /// Cached column for owner_code.
            /// </summary>
            internal global::System.Data.DataColumn owner_codeColumn {
                get {
                    return this.columnowner_code;
                }
            }

            /// <summary>
            /// Cached column for owner_name.
            /// </summary>
            internal global::System.Data.DataColumn owner_nameColumn {
                get {
                    return this.columnowner_name;
                }
            }

            /// <summary>
            /// Cached column for agent_code.
            /// </summary>
            internal global::System.Data.DataColumn agent_codeColumn {
                get {
                    return this.columnagent_code;
                }
            }

            /// <summary>
            /// Cached column for agent_name.
            /// </summary>
            internal global::System.Data.DataColumn agent_nameColumn {
                get {
                    return this.columnagent_name;
                }
            }

            /// <summary>
            /// Cached column for traf_mode.
            /// </summary>
            internal global::System.Data.DataColumn traf_modeColumn {
                get {
                    return this.columntraf_mode;
                }
            }

            /// <summary>
            /// Cached column for traf_name.
            /// </summary>
            internal global::System.Data.DataColumn traf_nameColumn {
                get {
                    return this.columntraf_name;
                }
            }

            /// <summary>
            /// Cached column for voyage_no.
            /// </summary>
            internal global::System.Data.DataColumn voyage_noColumn {
                get {
                    return this.columnvoyage_no;
                }
            }

            /// <summary>
            /// Cached column for bill_no.
            /// </summary>
            internal global::System.Data.DataColumn bill_noColumn {
                get {
                    return this.columnbill_no;
                }
            }

            /// <summary>
            /// Cached column for trade_mode.
            /// </summary>
            internal global::System.Data.DataColumn trade_modeColumn {
                get {
                    return this.columntrade_mode;
                }
            }

            /// <summary>
            /// Cached column for cut_mode.
            /// </summary>
            internal global::System.Data.DataColumn cut_modeColumn {
                get {
                    return this.columncut_mode;
                }
            }

            /// <summary>
            /// Cached column for in_ratio.
            /// </summary>
            internal global::System.Data.DataColumn in_ratioColumn {
                get {
                    return this.columnin_ratio;
                }
            }

            /// <summary>
            /// Cached column for pay_way.
            /// </summary>
            internal global::System.Data.DataColumn pay_wayColumn {
                get {
                    return this.columnpay_way;
                }
            }

            /// <summary>
            /// Cached column for lisence_no, under the same spelling as its field.
            /// </summary>
            internal global::System.Data.DataColumn lisence_noColumn {
                get {
                    return this.columnlisence_no;
                }
            }

            /// <summary>
            /// Cached column for trade_country.
            /// </summary>
            internal global::System.Data.DataColumn trade_countryColumn {
                get {
                    return this.columntrade_country;
                }
            }

            /// <summary>
            /// Cached column for distinate_port, under the same spelling as its field.
            /// </summary>
            internal global::System.Data.DataColumn distinate_portColumn {
                get {
                    return this.columndistinate_port;
                }
            }

            /// <summary>
            /// Cached column for district_code.
            /// </summary>
            internal global::System.Data.DataColumn district_codeColumn {
                get {
                    return this.columndistrict_code;
                }
            }

            /// <summary>
            /// Cached column for appr_no.
            /// </summary>
            internal global::System.Data.DataColumn appr_noColumn {
                get {
                    return this.columnappr_no;
                }
            }

            /// <summary>
            /// Cached column for trans_mode.
            /// </summary>
            internal global::System.Data.DataColumn trans_modeColumn {
                get {
                    return this.columntrans_mode;
                }
            }

            /// <summary>
            /// Cached column for fee_mark.
            /// </summary>
            internal global::System.Data.DataColumn fee_markColumn {
                get {
                    return this.columnfee_mark;
                }
            }

            /// <summary>
            /// Cached column for fee_rate.
            /// </summary>
            internal global::System.Data.DataColumn fee_rateColumn {
                get {
                    return this.columnfee_rate;
                }
            }

            /// <summary>
            /// Cached column for fee_curr.
            /// </summary>
            internal global::System.Data.DataColumn fee_currColumn {
                get {
                    return this.columnfee_curr;
                }
            }

            /// <summary>
            /// Cached column for insur_mark.
            /// </summary>
            internal global::System.Data.DataColumn insur_markColumn {
                get {
                    return this.columninsur_mark;
                }
            }

            /// <summary>
            /// Cached column for insur_rate.
            /// </summary>
            internal global::System.Data.DataColumn insur_rateColumn {
                get {
                    return this.columninsur_rate;
                }
            }

            /// <summary>
            /// Cached column for insur_curr.
            /// </summary>
            internal global::System.Data.DataColumn insur_currColumn {
                get {
                    return this.columninsur_curr;
                }
            }

            /// <summary>
            /// Cached column for other_mark.
            /// </summary>
            internal global::System.Data.DataColumn other_markColumn {
                get {
                    return this.columnother_mark;
                }
            }

            /// <summary>
            /// Cached column for other_rate.
            /// </summary>
            internal global::System.Data.DataColumn other_rateColumn {
                get {
                    return this.columnother_rate;
                }
            }

            /// <summary>
            /// Cached column for other_curr.
            /// </summary>
            internal global::System.Data.DataColumn other_currColumn {
                get {
                    return this.columnother_curr;
                }
            }

            /// <summary>
            /// Cached column for pack_no.
            /// </summary>
            internal global::System.Data.DataColumn pack_noColumn {
                get {
                    return this.columnpack_no;
                }
            }

            /// <summary>
            /// Cached column for wrap_type.
            /// </summary>
            internal global::System.Data.DataColumn wrap_typeColumn {
                get {
                    return this.columnwrap_type;
                }
            }

            /// <summary>
            /// Cached column for gross_wt.
            /// </summary>
            internal global::System.Data.DataColumn gross_wtColumn {
                get {
                    return this.columngross_wt;
                }
            }

            /// <summary>
            /// Cached column for net_wt.
            /// </summary>
            internal global::System.Data.DataColumn net_wtColumn {
                get {
                    return this.columnnet_wt;
                }
            }

            /// <summary>
            /// Cached column for ex_source.
            /// </summary>
            internal global::System.Data.DataColumn ex_sourceColumn {
                get {
                    return this.columnex_source;
                }
            }

            /// <summary>
            /// Cached column for type_er.
            /// </summary>
            internal global::System.Data.DataColumn type_erColumn {
                get {
                    return this.columntype_er;
                }
            }

            /// <summary>
            /// Cached column for entry_group.
            /// </summary>
            internal global::System.Data.DataColumn entry_groupColumn {
                get {
                    return this.columnentry_group;
                }
            }

            /// <summary>
            /// Cached column for is_status.
            /// </summary>
            internal global::System.Data.DataColumn is_statusColumn {
                get {
                    return this.columnis_status;
                }
            }

            /// <summary>
            /// Cached column for username.
            /// </summary>
            internal global::System.Data.DataColumn usernameColumn {
                get {
                    return this.columnusername;
                }
            }

            /// <summary>
            /// Cached column for create_date.
            /// </summary>
            internal global::System.Data.DataColumn create_dateColumn {
                get {
                    return this.columncreate_date;
                }
            }

            /// <summary>
            /// Cached column for del_flag.
            /// </summary>
            internal global::System.Data.DataColumn del_flagColumn {
                get {
                    return this.columndel_flag;
                }
            }

            /// <summary>
            /// Cached column for RaDeclNo.
            /// </summary>
            internal global::System.Data.DataColumn RaDeclNoColumn {
                get {
                    return this.columnRaDeclNo;
                }
            }

            /// <summary>
            /// Cached column for RaManualNo.
            /// </summary>
            internal global::System.Data.DataColumn RaManualNoColumn {
                get {
                    return this.columnRaManualNo;
                }
            }

            /// <summary>
            /// Cached column for StoreNo.
            /// </summary>
            internal global::System.Data.DataColumn StoreNoColumn {
                get {
                    return this.columnStoreNo;
                }
            }

            /// <summary>
            /// Cached column for PrdtID.
            /// </summary>
            internal global::System.Data.DataColumn PrdtIDColumn {
                get {
                    return this.columnPrdtID;
                }
            }

            /// <summary>
            /// Cached column for i_e_port.
            /// </summary>
            internal global::System.Data.DataColumn i_e_portColumn {
                get {
                    return this.columni_e_port;
                }
            }

            /// <summary>
            /// Cached column for print_date.
            /// </summary>
            internal global::System.Data.DataColumn print_dateColumn {
                get {
                    return this.columnprint_date;
                }
            }
        }

        public partial class Form_ListDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Index 0 of Form_List. A line row's pre_entry_id value can be compared with the
            /// same-named column of Form_Head.
            /// </summary>
            private global::System.Data.DataColumn columnpre_entry_id;

            /// <summary>
            /// Index 1, g_no.
            /// </summary>
            private global::System.Data.DataColumn columng_no;

            /// <summary>
            /// Index 2, code_t.
            /// </summary>
            private global::System.Data.DataColumn columncode_t;

            /// <summary>
            /// Index 3, code_s.
            /// </summary>
            private global::System.Data.DataColumn columncode_s;

            /// <summary>
            /// Index 4, g_name.
            /// </summary>
            private global::System.Data.DataColumn columng_name;

            /// <summary>
            /// Index 5, g_model.
            /// </summary>
            private global::System.Data.DataColumn columng_model;

            /// <summary>
            /// Index 6, qty_1, a string column, so quantities are not summed or compared
            /// numerically by the table.
            /// </summary>
            private global::System.Data.DataColumn columnqty_1;

            /// <summary>
            /// Index 7, g_unit.
            /// </summary>
            private global::System.Data.DataColumn columng_unit;

            /// <summary>
            /// Index 8, decl_price, held as text.
            /// </summary>
            private global::System.Data.DataColumn columndecl_price;

            /// <summary>
            /// Index 9, trade_total, held as text.
            /// </summary>
            private global::System.Data.DataColumn columntrade_total;

            /// <summary>
            /// Index 10, trade_curr.
            /// </summary>
            private global::System.Data.DataColumn columntrade_curr;

            /// <summary>
            /// Index 11, qty_conv.
            /// </summary>
            private global::System.Data.DataColumn columnqty_conv;

            /// <summary>
            /// Index 12, unit_1.
            /// </summary>
            private global::System.Data.DataColumn columnunit_1;

            /// <summary>
            /// Index 13, ver_no.
            /// </summary>
            private global::System.Data.DataColumn columnver_no;

            /// <summary>
            /// Index 14, prdt_no.
            /// </summary>
            private global::System.Data.DataColumn columnprdt_no;

            /// <summary>
            /// Index 15, use_to.
            /// </summary>
            private global::System.Data.DataColumn columnuse_to;

            /// <summary>
            /// Index 16, origin_country.
            /// </summary>
            private global::System.Data.DataColumn columnorigin_country;

            /// <summary>
            /// Index 17, contr_item.
            /// </summary>
            private global::System.Data.DataColumn columncontr_item;

            /// <summary>
            /// Index 18, qty_2.
            /// </summary>
            private global::System.Data.DataColumn columnqty_2;

            /// <summary>
            /// Index 19, unit_2.
            /// </summary>
            private global::System.Data.DataColumn columnunit_2;

            /// <summary>
            /// Index 20, duty_mode.
            /// </summary>
            private global::System.Data.DataColumn columnduty_mode;

            /// <summary>
            /// Index 21, work_usd.
            /// </summary>
            private global::System.Data.DataColumn columnwork_usd;

            /// <summary>
            /// Index 22, create_date.
            /// </summary>
            private global::System.Data.DataColumn columncreate_date;

            /// <summary>
            /// Index 23, entry_group, the last of the twenty-four columns.
            /// </summary>
            private global::System.Data.DataColumn columnentry_group;

            /// <summary>
            /// Names the table "Form_List", then builds its twenty-four columns.
            /// </summary>
            public Form_ListDataTable() {
                this.TableName = "Form_List";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Includes rows marked Deleted.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Column used by Form_ListRow.pre_entry_id and its null helpers.
            /// </summary>
            internal global::System.Data.DataColumn pre_entry_idColumn {
                get {
                    return this.columnpre_entry_id;
                }
            }

            /// <summary>
            /// Column used by the g_no accessors.
            /// </summary>
            internal global::System.Data.DataColumn g_noColumn {
                get {
                    return this.columng_no;
                }
            }

            /// <summary>
            /// Column used by the code_t accessors.
            /// </summary>
            internal global::System.Data.DataColumn code_tColumn {
                get {
                    return this.columncode_t;
                }
            }

            /// <summary>
            /// Column used by the code_s accessors.
            /// </summary>
            internal global::System.Data.DataColumn code_sColumn {
                get {
                    return this.columncode_s;
                }
            }

            /// <summary>
            /// Column used by the g_name accessors.
            /// </summary>
            internal global::System.Data.DataColumn g_nameColumn {
                get {
                    return this.columng_name;
                }
            }

            /// <summary>
            /// Column used by the g_model accessors.
            /// </summary>
            internal global::System.Data.DataColumn g_modelColumn {
                get {
                    return this.columng_model;
                }
            }

            /// <summary>
            /// Column used by the qty_1 accessors.
            /// </summary>
            internal global::System.Data.DataColumn qty_1Column {
                get {
                    return this.columnqty_1;
                }
            }

            /// <summary>
            /// Column used by the g_unit accessors.
            /// </summary>
            internal global::System.Data.DataColumn g_unitColumn {
                get {
                    return this.columng_unit;
                }
            }

            /// <summary>
            /// Column used by the decl_price accessors.
            /// </summary>
            internal global::System.Data.DataColumn decl_priceColumn {
                get {
                    return this.columndecl_price;
                }
            }

            /// <summary>
            /// Column used by the trade_total accessors.
            /// </summary>
            internal global::System.Data.DataColumn trade_totalColumn {
                get {
                    return this.columntrade_total;
                }
            }

            /// <summary>
            /// Column used by the trade_curr accessors.
            /// </summary>
            internal global::System.Data.DataColumn trade_currColumn {
                get {
                    return this.columntrade_curr;
                }
            }

            /// <summary>
            /// Column used by the qty_conv accessors.
            /// </summary>
            internal global::System.Data.DataColumn qty_convColumn {
                get {
                    return this.columnqty_conv;
                }
            }

            /// <summary>
            /// Column used by the unit_1 accessors.
            /// </summary>
            internal global::System.Data.DataColumn unit_1Column {
                get {
                    return this.columnunit_1;
                }
            }

            /// <summary>
            /// Column used by the ver_no accessor.
            /// </summary>
            internal global::System.Data.DataColumn ver_noColumn {
                get {
                    return this.columnver_no;
                }
            }

            /// <summary>
            /// Column used by the prdt_no accessor.
            /// </summary>
            internal global::System.Data.DataColumn prdt_noColumn {
                get {
                    return this.columnprdt_no;
                }
            }

            /// <summary>
            /// Column used by the use_to accessor.
            /// </summary>
            internal global::System.Data.DataColumn use_toColumn {
                get {
                    return this.columnuse_to;
                }
            }

            /// <summary>
            /// Column used by the origin_country accessors.
            /// </summary>
            internal global::System.Data.DataColumn origin_countryColumn {
                get {
                    return this.columnorigin_country;
                }
            }

            /// <summary>
            /// Column used by the contr_item accessor.
            /// </summary>
            internal global::System.Data.DataColumn contr_itemColumn {
                get {
                    return this.columncontr_item;
                }
            }

            /// <summary>
            /// Column used by the qty_2 accessor.
            /// </summary>
            internal global::System.Data.DataColumn qty_2Column {
                get {
                    return this.columnqty_2;
                }
            }

            /// <summary>
            /// Column used by the unit_2 accessor.
            /// </summary>
            internal global::System.Data.DataColumn unit_2Column {
                get {
                    return this.columnunit_2;
                }
            }

            /// <summary>
            /// Column for duty_mode. Row code can reach it through this property.
            /// </summary>
            internal global::System.Data.DataColumn duty_modeColumn {
                get {
                    return this.columnduty_mode;
                }
            }

            /// <summary>
            /// Column for work_usd.
            /// </summary>
            internal global::System.Data.DataColumn work_usdColumn {
                get {
                    return this.columnwork_usd;
                }
            }

            /// <summary>
            /// Column for create_date, also used by the create_date null helpers on the row.
            /// </summary>
            internal global::System.Data.DataColumn create_dateColumn {
                get {
                    return this.columncreate_date;
                }
            }

            /// <summary>
            /// Column for entry_group, the last position in the ItemArray.
            /// </summary>
            internal global::System.Data.DataColumn entry_groupColumn {
                get {
                    return this.columnentry_group;
                }
            }

            /// <summary>
            /// Positional access over all rows, including those marked Deleted.
            /// </summary>
            public Form_ListRow this[int index] {
                get {
                    return ((Form_ListRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Raised after a Form_List row is added or changed.
            /// </summary>
            public event Form_ListRowChangeEventHandler Form_ListRowChanged;

            /// <summary>
            /// Raised before a Form_List row changes.
            /// </summary>
            public event Form_ListRowChangeEventHandler Form_ListRowChanging;

            /// <summary>
            /// Raised after a Form_List row is deleted.
            /// </summary>
            public event Form_ListRowChangeEventHandler Form_ListRowDeleted;

            /// <summary>
            /// Raised before a Form_List row is deleted.
            /// </summary>
            public event Form_ListRowChangeEventHandler Form_ListRowDeleting;

            /// <summary>
            /// Attaches a detached row made by NewForm_ListRow.
            /// </summary>
            public void AddForm_ListRow(Form_ListRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Twenty-four positional string arguments. For example, the seventh argument, qty_1,
            /// lands at index 6 and the last, entry_group, at index 23.
            /// </summary>
            public Form_ListRow AddForm_ListRow(string pre_entry_id, string g_no, string code_t, string code_s, string g_name, string g_model, string qty_1, string g_unit, string decl_price, string trade_total, string trade_curr, string qty_conv, string unit_1, string ver_no, string prdt_no, string use_to, string origin_country, string contr_item, string qty_2, string unit_2, string duty_mode, string work_usd, string create_date, string entry_group) {
                // Detached typed row from NewRow.
                Form_ListRow rowForm_ListRow = ((Form_ListRow)(this.NewRow()));
                // The order matches InitClass exactly. A column added there needs the same
                // position here and in the parameter list.
                object[] columnValuesArray = new object[] {
                        pre_entry_id,
                        g_no,
                        code_t,
                        code_s,
                        g_name,
                        g_model,
                        qty_1,
                        g_unit,
                        decl_price,
                        trade_total,
                        trade_curr,
                        qty_conv,
                        unit_1,
                        ver_no,
                        prdt_no,
                        use_to,
                        origin_country,
                        contr_item,
                        qty_2,
                        unit_2,
                        duty_mode,
                        work_usd,
                        create_date,
                        entry_group};
                // Null arguments leave DBNull, which the row getters turn into
                // StrongTypingException.
                rowForm_ListRow.ItemArray = columnValuesArray;
                // The Add events fire and the row joins Rows.
                this.Rows.Add(rowForm_ListRow);
                return rowForm_ListRow;
            }

            /// <summary>
            /// Enumerates every row in Rows, including those marked Deleted.
            /// </summary>
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Structure-only copy with rebound column fields.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                Form_ListDataTable cln = ((Form_ListDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Provides a Form_ListDataTable when DataTable needs a new instance.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new Form_ListDataTable();
            }

            /// <summary>
            /// Rebinds all twenty-four column fields by exact name. Missing names leave null
            /// fields.
            /// </summary>
            internal void InitVars() {
                this.columnpre_entry_id = base.Columns["pre_entry_id"];
                this.columng_no = base.Columns["g_no"];
                this.columncode_t = base.Columns["code_t"];
                this.columncode_s = base.Columns["code_s"];
                this.columng_name = base.Columns["g_name"];
                this.columng_model = base.Columns["g_model"];
                this.columnqty_1 = base.Columns["qty_1"];
                this.columng_unit = base.Columns["g_unit"];
                this.columndecl_price = base.Columns["decl_price"];
                this.columntrade_total = base.Columns["trade_total"];
                this.columntrade_curr = base.Columns["trade_curr"];
                this.columnqty_conv = base.Columns["qty_conv"];
                this.columnunit_1 = base.Columns["unit_1"];
                this.columnver_no = base.Columns["ver_no"];
                this.columnprdt_no = base.Columns["prdt_no"];
                this.columnuse_to = base.Columns["use_to"];
                this.columnorigin_country = base.Columns["origin_country"];
                this.columncontr_item = base.Columns["contr_item"];
                this.columnqty_2 = base.Columns["qty_2"];
                this.columnunit_2 = base.Columns["unit_2"];
                this.columnduty_mode = base.Columns["duty_mode"];
                this.columnwork_usd = base.Columns["work_usd"];
                this.columncreate_date = base.Columns["create_date"];
                this.columnentry_group = base.Columns["entry_group"];
            }

            /// <summary>
            /// Twenty-four string element columns, whose add order is the ItemArray order.
            /// </summary>
            private void InitClass() {
                this.columnpre_entry_id = new global::System.Data.DataColumn("pre_entry_id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpre_entry_id);
                this.columng_no = new global::System.Data.DataColumn("g_no", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columng_no);
                this.columncode_t = new global::System.Data.DataColumn("code_t", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncode_t);
                this.columncode_s = new global::System.Data.DataColumn("code_s", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncode_s);
                this.columng_name = new global::System.Data.DataColumn("g_name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columng_name);
                this.columng_model = new global::System.Data.DataColumn("g_model", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columng_model);
                this.columnqty_1 = new global::System.Data.DataColumn("qty_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnqty_1);
                this.columng_unit = new global::System.Data.DataColumn("g_unit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columng_unit);
                this.columndecl_price = new global::System.Data.DataColumn("decl_price", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecl_price);
                this.columntrade_total = new global::System.Data.DataColumn("trade_total", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntrade_total);
                this.columntrade_curr = new global::System.Data.DataColumn("trade_curr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntrade_curr);
                this.columnqty_conv = new global::System.Data.DataColumn("qty_conv", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnqty_conv);
                this.columnunit_1 = new global::System.Data.DataColumn("unit_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnunit_1);
                this.columnver_no = new global::System.Data.DataColumn("ver_no", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnver_no);
                this.columnprdt_no = new global::System.Data.DataColumn("prdt_no", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdt_no);
                this.columnuse_to = new global::System.Data.DataColumn("use_to", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnuse_to);
                this.columnorigin_country = new global::System.Data.DataColumn("origin_country", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnorigin_country);
                this.columncontr_item = new global::System.Data.DataColumn("contr_item", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncontr_item);
                this.columnqty_2 = new global::System.Data.DataColumn("qty_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnqty_2);
                this.columnunit_2 = new global::System.Data.DataColumn("unit_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnunit_2);
                this.columnduty_mode = new global::System.Data.DataColumn("duty_mode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnduty_mode);
                this.columnwork_usd = new global::System.Data.DataColumn("work_usd", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnwork_usd);
                this.columncreate_date = new global::System.Data.DataColumn("create_date", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncreate_date);
                this.columnentry_group = new global::System.Data.DataColumn("entry_group", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnentry_group);
            }

            /// <summary>
            /// Detached row with all columns DBNull.
            /// </summary>
            public Form_ListRow NewForm_ListRow() {
                return ((Form_ListRow)(this.NewRow()));
            }

            /// <summary>
            /// Keeps every row of this table a Form_ListRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new Form_ListRow(builder);
            }

            /// <summary>
            /// Row arrays created by the table use Form_ListRow.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(Form_ListRow);
            }

            /// <summary>
            /// Typed changed event after the base event.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.Form_ListRowChanged != null)) {
                    this.Form_ListRowChanged(this, new Form_ListRowChangeEvent(((Form_ListRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed changing event after the base event.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.Form_ListRowChanging != null)) {
                    this.Form_ListRowChanging(this, new Form_ListRowChangeEvent(((Form_ListRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed deleted event after the base event.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.Form_ListRowDeleted != null)) {
                    this.Form_ListRowDeleted(this, new Form_ListRowChangeEvent(((Form_ListRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed deleting event after the base event.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.Form_ListRowDeleting != null)) {
                    this.Form_ListRowDeleting(this, new Form_ListRowChangeEvent(((Form_ListRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes the row without leaving a Deleted state behind.
            /// </summary>
            public void RemoveForm_ListRow(Form_ListRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class Form_ListRow : global::System.Data.DataRow {

            /// <summary>
            /// Owning typed table, cached at construction.
            /// </summary>
            private Form_ListDataTable tableForm_List;

            /// <summary>
            /// Created only by the table through NewRowFromBuilder.
            /// </summary>
            internal Form_ListRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableForm_List = ((Form_ListDataTable)(this.Table));
            }

            /// <summary>
            /// DBNull in pre_entry_id makes this getter throw StrongTypingException.
            /// </summary>
            public string pre_entry_id {
                get {
                    try {
                        return ((string)(this[this.tableForm_List.pre_entry_idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_List.pre_entry_idColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in g_no makes this getter throw. The value is text, so "10" sorts before "9"
            /// in a string sort.
            /// </summary>
            public string g_no {
                get {
                    try {
                        return ((string)(this[this.tableForm_List.g_noColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_List.g_noColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in code_t makes this getter throw.
            /// </summary>
            public string code_t {
                get {
                    try {
                        return ((string)(this[this.tableForm_List.code_tColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_List.code_tColumn] = value;
                }
            }

            /// <summary>
            /// Has a getter and setter. To test for DBNull, read the row with IsNull on
            /// code_sColumn.
            /// </summary>
            public string code_s {
                get {
                    try {
                        return ((string)(this[this.tableForm_List.code_sColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_List.code_sColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in g_name makes this getter throw.
            /// </summary>
            public string g_name {
                get {
                    try {
                        return ((string)(this[this.tableForm_List.g_nameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_List.g_nameColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in g_model makes this getter throw. To test for DBNull, read the row with
            /// IsNull on g_modelColumn.
            /// </summary>
            public string g_model {
                get {
                    try {
                        return ((string)(this[this.tableForm_List.g_modelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_List.g_modelColumn] = value;
                }
            }

            /// <summary>
            /// Returned as text, and arithmetic requires the caller to parse it.
            /// </summary>
            public string qty_1 {
                get {
                    try {
                        return ((string)(this[this.tableForm_List.qty_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_List.qty_1Column] = value;
                }
            }

            /// <summary>
            /// DBNull in g_unit makes this getter throw.
            /// </summary>
            public string g_unit {
                get {
                    try {
                        return ((string)(this[this.tableForm_List.g_unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_List.g_unitColumn] = value;
                }
            }

            /// <summary>
            /// Returned as text.
            /// </summary>
            public string decl_price {
                get {
                    try {
                        return ((string)(this[this.tableForm_List.decl_priceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_List.decl_priceColumn] = value;
                }
            }

            /// <summary>
            /// Returned as text. The table does not tie this value to qty_1 or decl_price.
            /// </summary>
            public string trade_total {
                get {
                    try {
                        return ((string)(this[this.tableForm_List.trade_totalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_List.trade_totalColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in trade_curr makes this getter throw.
            /// </summary>
            public string trade_curr {
                get {
                    try {
                        return ((string)(this[this.tableForm_List.trade_currColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_List.trade_currColumn] = value;
                }
            }

            /// <summary>
            /// Returned as text.
            /// </summary>
            public string qty_conv {
                get {
                    try {
                        return ((string)(this[this.tableForm_List.qty_convColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_List.qty_convColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in unit_1 makes this getter throw.
            /// </summary>
            public string unit_1 {
                get {
                    try {
                        return ((string)(this[this.tableForm_List.unit_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_List.unit_1Column] = value;
                }
            }

            /// <summary>
            /// DBNull in ver_no makes this getter throw. The row has no Is…Null helper for it, so
            /// IsNull on ver_noColumn serves that purpose.
            /// </summary>
            public string ver_no {
                get {
                    try {
                        return ((string)(this[this.tableForm_List.ver_noColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_List.ver_noColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in prdt_no makes this getter throw, and IsNull on prdt_noColumn is the way to
            /// test it.
            /// </summary>
            public string prdt_no {
                get {
                    try {
                        return ((string)(this[this.tableForm_List.prdt_noColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_List.prdt_noColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in use_to makes this getter throw, and IsNull on use_toColumn is the way to
            /// test it.
            /// </summary>
            public string use_to {
                get {
                    try {
                        return ((string)(this[this.tableForm_List.use_toColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_List.use_toColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in origin_country makes this getter throw, and Isorigin_countryNull tests it
            /// first.
            /// </summary>
            public string origin_country {
                get {
                    try {
                        return ((string)(this[this.tableForm_List.origin_countryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_List.origin_countryColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in contr_item makes this getter throw, and IsNull on contr_itemColumn is the
            /// way to test it.
            /// </summary>
            public string contr_item {
                get {
                    try {
                        return ((string)(this[this.tableForm_List.contr_itemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_List.contr_itemColumn] = value;
                }
            }

            /// <summary>
            /// Returned as text. DBNull throws, and IsNull on qty_2Column is the test.
            /// </summary>
            public string qty_2 {
                get {
                    try {
                        return ((string)(this[this.tableForm_List.qty_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_List.qty_2Column] = value;
                }
            }

            /// <summary>
            /// DBNull in unit_2 makes this getter throw, and IsNull on unit_2Column is the test.
            /// </summary>
            public string unit_2 {
                get {
                    try {
                        return ((string)(this[this.tableForm_List.unit_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_List.unit_2Column] = value;
                }
            }

            /// <summary>
            /// Null test for pre_entry_id.
            /// </summary>
            public bool Ispre_entry_idNull() {
                return this.IsNull(this.tableForm_List.pre_entry_idColumn);
            }

            /// <summary>
            /// Clears pre_entry_id to DBNull.
            /// </summary>
            public void Setpre_entry_idNull() {
                this[this.tableForm_List.pre_entry_idColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for g_no.
            /// </summary>
            public bool Isg_noNull() {
                return this.IsNull(this.tableForm_List.g_noColumn);
            }

            /// <summary>
            /// Clears g_no to DBNull.
            /// </summary>
            public void Setg_noNull() {
                this[this.tableForm_List.g_noColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for code_t.
            /// </summary>
            public bool Iscode_tNull() {
                return this.IsNull(this.tableForm_List.code_tColumn);
            }

            /// <summary>
            /// Clears code_t to DBNull.
            /// </summary>
            public void Setcode_tNull() {
                this[this.tableForm_List.code_tColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for g_name.
            /// </summary>
            public bool Isg_nameNull() {
                return this.IsNull(this.tableForm_List.g_nameColumn);
            }

            /// <summary>
            /// Clears g_name to DBNull.
            /// </summary>
            public void Setg_nameNull() {
                this[this.tableForm_List.g_nameColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for qty_1.
            /// </summary>
            public bool Isqty_1Null() {
                return this.IsNull(this.tableForm_List.qty_1Column);
            }

            /// <summary>
            /// Clears qty_1 to DBNull.
            /// </summary>
            public void Setqty_1Null() {
                this[this.tableForm_List.qty_1Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for g_unit.
            /// </summary>
            public bool Isg_unitNull() {
                return this.IsNull(this.tableForm_List.g_unitColumn);
            }

            /// <summary>
            /// Clears g_unit to DBNull.
            /// </summary>
            public void Setg_unitNull() {
                this[this.tableForm_List.g_unitColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for decl_price.
            /// </summary>
            public bool Isdecl_priceNull() {
                return this.IsNull(this.tableForm_List.decl_priceColumn);
            }

            /// <summary>
            /// Clears decl_price to DBNull.
            /// </summary>
            public void Setdecl_priceNull() {
                this[this.tableForm_List.decl_priceColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for trade_total.
            /// </summary>
            public bool Istrade_totalNull() {
                return this.IsNull(this.tableForm_List.trade_totalColumn);
            }

            /// <summary>
            /// Clears trade_total to DBNull.
            /// </summary>
            public void Settrade_totalNull() {
                this[this.tableForm_List.trade_totalColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for trade_curr.
            /// </summary>
            public bool Istrade_currNull() {
                return this.IsNull(this.tableForm_List.trade_currColumn);
            }

            /// <summary>
            /// Clears trade_curr to DBNull.
            /// </summary>
            public void Settrade_currNull() {
                this[this.tableForm_List.trade_currColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for qty_conv.
            /// </summary>
            public bool Isqty_convNull() {
                return this.IsNull(this.tableForm_List.qty_convColumn);
            }

            /// <summary>
            /// Clears qty_conv to DBNull.
            /// </summary>
            public void Setqty_convNull() {
                this[this.tableForm_List.qty_convColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for unit_1.
            /// </summary>
            public bool Isunit_1Null() {
                return this.IsNull(this.tableForm_List.unit_1Column);
            }

            /// <summary>
            /// Clears unit_1 to DBNull.
            /// </summary>
            public void Setunit_1Null() {
                this[this.tableForm_List.unit_1Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for origin_country.
            /// </summary>
            public bool Isorigin_countryNull() {
                return this.IsNull(this.tableForm_List.origin_countryColumn);
            }

            /// <summary>
            /// Clears origin_country to DBNull.
            /// </summary>
            public void Setorigin_countryNull() {
                this[this.tableForm_List.origin_countryColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for create_date, which works through the column object even though the row
            /// exposes no create_date property.
            /// </summary>
            public bool Iscreate_dateNull() {
                return this.IsNull(this.tableForm_List.create_dateColumn);
            }

            /// <summary>
            /// Clears create_date to DBNull.
            /// </summary>
            public void Setcreate_dateNull() {
                this[this.tableForm_List.create_dateColumn] = global::System.Convert.DBNull;
            }
        }

        public partial class MNL_HDDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Index 0 of MNL_HD. Every column name in this table begins with W except ManualFile.
            /// </summary>
            private global::System.Data.DataColumn columnWhead_mark;

            /// <summary>
            /// Index 1, Wmanual_no.
            /// </summary>
            private global::System.Data.DataColumn columnWmanual_no;

            /// <summary>
            /// Index 2, Wtrade_co.
            /// </summary>
            private global::System.Data.DataColumn columnWtrade_co;

            /// <summary>
            /// Index 3, Wtrade_name.
            /// </summary>
            private global::System.Data.DataColumn columnWtrade_name;

            /// <summary>
            /// Index 4, Wowner_code.
            /// </summary>
            private global::System.Data.DataColumn columnWowner_code;

            /// <summary>
            /// Index 5, Wowner_name.
            /// </summary>
            private global::System.Data.DataColumn columnWowner_name;

            /// <summary>
            /// Index 6, Wtrade_mode.
            /// </summary>
            private global::System.Data.DataColumn columnWtrade_mode;

            /// <summary>
            /// Index 7, Wcut_mode.
            /// </summary>
            private global::System.Data.DataColumn columnWcut_mode;

            /// <summary>
            /// Index 8, Wagree_no.
            /// </summary>
            private global::System.Data.DataColumn columnWagree_no;

            /// <summary>
            /// Index 9, Wlicense_no, spelled differently from Form_Head's lisence_no.
            /// </summary>
            private global::System.Data.DataColumn columnWlicense_no;

            /// <summary>
            /// Index 10, Wappr_no.
            /// </summary>
            private global::System.Data.DataColumn columnWappr_no;

            /// <summary>
            /// Index 11, Wcontr_in.
            /// </summary>
            private global::System.Data.DataColumn columnWcontr_in;

            /// <summary>
            /// Index 12, Wcontr_out.
            /// </summary>
            private global::System.Data.DataColumn columnWcontr_out;

            /// <summary>
            /// Index 13, Wtrans_mode.
            /// </summary>
            private global::System.Data.DataColumn columnWtrans_mode;

            /// <summary>
            /// Index 14, Win_curr.
            /// </summary>
            private global::System.Data.DataColumn columnWin_curr;

            /// <summary>
            /// Index 15, Wex_curr.
            /// </summary>
            private global::System.Data.DataColumn columnWex_curr;

            /// <summary>
            /// Index 16, Wexe_mark.
            /// </summary>
            private global::System.Data.DataColumn columnWexe_mark;

            /// <summary>
            /// Index 17, Win_pnt.
            /// </summary>
            private global::System.Data.DataColumn columnWin_pnt;

            /// <summary>
            /// Index 18, Wex_pnt.
            /// </summary>
            private global::System.Data.DataColumn columnWex_pnt;

            /// <summary>
            /// Index 19, Wtr_pnt.
            /// </summary>
            private global::System.Data.DataColumn columnWtr_pnt;

            /// <summary>
            /// Index 20, Wde_pnt.
            /// </summary>
            private global::System.Data.DataColumn columnWde_pnt;

            /// <summary>
            /// Index 21, Wi_date, held as text.
            /// </summary>
            private global::System.Data.DataColumn columnWi_date;

            /// <summary>
            /// Index 22, We_date, held as text.
            /// </summary>
            private global::System.Data.DataColumn columnWe_date;

            /// <summary>
            /// Index 23, Wlimit_date.
            /// </summary>
            private global::System.Data.DataColumn columnWlimit_date;

            /// <summary>
            /// Index 24, Wclear_date.
            /// </summary>
            private global::System.Data.DataColumn columnWclear_date;

            /// <summary>
            /// Index 25, Wclose_date.
            /// </summary>
            private global::System.Data.DataColumn columnWclose_date;

            /// <summary>
            /// Index 26, ManualFile, the last of the twenty-seven columns.
            /// </summary>
            private global::System.Data.DataColumn columnManualFile;

            /// <summary>
            /// Names the table "MNL_HD", then builds its twenty-seven columns.
            /// </summary>
            public MNL_HDDataTable() {
                this.TableName = "MNL_HD";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Includes rows marked Deleted.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Column used by MNL_HDRow.Whead_mark and its null helpers.
            /// </summary>
            internal global::System.Data.DataColumn Whead_markColumn {
                get {
                    return this.columnWhead_mark;
                }
            }

            /// <summary>
            /// Column used by the Wmanual_no accessors.
            /// </summary>
            internal global::System.Data.DataColumn Wmanual_noColumn {
                get {
                    return this.columnWmanual_no;
                }
            }

            /// <summary>
            /// Column used by the Wtrade_co accessors.
            /// </summary>
            internal global::System.Data.DataColumn Wtrade_coColumn {
                get {
                    return this.columnWtrade_co;
                }
            }

            /// <summary>
            /// Column used by the Wtrade_name accessors.
            /// </summary>
            internal global::System.Data.DataColumn Wtrade_nameColumn {
                get {
                    return this.columnWtrade_name;
                }
            }

            /// <summary>
            /// Column used by the Wowner_code accessors.
            /// </summary>
            internal global::System.Data.DataColumn Wowner_codeColumn {
                get {
                    return this.columnWowner_code;
                }
            }

            /// <summary>
            /// Column used by the Wowner_name accessors.
            /// </summary>
            internal global::System.Data.DataColumn Wowner_nameColumn {
                get {
                    return this.columnWowner_name;
                }
            }

            /// <summary>
            /// Column used by the Wtrade_mode accessors.
            /// </summary>
            internal global::System.Data.DataColumn Wtrade_modeColumn {
                get {
                    return this.columnWtrade_mode;
                }
            }

            /// <summary>
            /// Column used by the Wcut_mode accessors.
            /// </summary>
            internal global::System.Data.DataColumn Wcut_modeColumn {
                get {
                    return this.columnWcut_mode;
                }
            }

            /// <summary>
            /// Column used by the Wagree_no accessors.
            /// </summary>
            internal global::System.Data.DataColumn Wagree_noColumn {
                get {
                    return this.columnWagree_no;
                }
            }

            /// <summary>
            /// Column used by the Wlicense_no accessors.
            /// </summary>
            internal global::System.Data.DataColumn Wlicense_noColumn {
                get {
                    return this.columnWlicense_no;
                }
            }

            /// <summary>
            /// Column used by the Wappr_no accessors.
            /// </summary>
            internal global::System.Data.DataColumn Wappr_noColumn {
                get {
                    return this.columnWappr_no;
                }
            }

            /// <summary>
            /// Column used by the Wcontr_in accessors.
            /// </summary>
            internal global::System.Data.DataColumn Wcontr_inColumn {
                get {
                    return this.columnWcontr_in;
                }
            }

            /// <summary>
            /// Column used by the Wcontr_out accessors.
            /// </summary>
            internal global::System.Data.DataColumn Wcontr_outColumn {
                get {
                    return this.columnWcontr_out;
                }
            }

            /// <summary>
            /// Column used by the Wtrans_mode accessors.
            /// </summary>
            internal global::System.Data.DataColumn Wtrans_modeColumn {
                get {
                    return this.columnWtrans_mode;
                }
            }

            /// <summary>
            /// Column used by the Win_curr accessors.
            /// </summary>
            internal global::System.Data.DataColumn Win_currColumn {
                get {
                    return this.columnWin_curr;
                }
            }

            /// <summary>
            /// Column used by the Wex_curr accessors.
            /// </summary>
            internal global::System.Data.DataColumn Wex_currColumn {
                get {
                    return this.columnWex_curr;
                }
            }

            /// <summary>
            /// Column used by the Wexe_mark accessors.
            /// </summary>
            internal global::System.Data.DataColumn Wexe_markColumn {
                get {
                    return this.columnWexe_mark;
                }
            }

            /// <summary>
            /// Column used by the Win_pnt accessors.
            /// </summary>
            internal global::System.Data.DataColumn Win_pntColumn {
                get {
                    return this.columnWin_pnt;
                }
            }

            /// <summary>
            /// Column used by the Wex_pnt accessors.
            /// </summary>
            internal global::System.Data.DataColumn Wex_pntColumn {
                get {
                    return this.columnWex_pnt;
                }
            }

            /// <summary>
            /// Column used by the Wtr_pnt accessors.
            /// </summary>
            internal global::System.Data.DataColumn Wtr_pntColumn {
                get {
                    return this.columnWtr_pnt;
                }
            }

            /// <summary>
            /// Column used by the Wde_pnt accessors.
            /// </summary>
            internal global::System.Data.DataColumn Wde_pntColumn {
                get {
                    return this.columnWde_pnt;
                }
            }

            /// <summary>
            /// Column used by the Wi_date accessors.
            /// </summary>
            internal global::System.Data.DataColumn Wi_dateColumn {
                get {
                    return this.columnWi_date;
                }
            }

            /// <summary>
            /// Column used by the We_date accessors.
            /// </summary>
            internal global::System.Data.DataColumn We_dateColumn {
                get {
                    return this.columnWe_date;
                }
            }

            /// <summary>
            /// Column used by the Wlimit_date accessors.
            /// </summary>
            internal global::System.Data.DataColumn Wlimit_dateColumn {
                get {
                    return this.columnWlimit_date;
                }
            }

            /// <summary>
            /// Column used by the Wclear_date accessors.
            /// </summary>
            internal global::System.Data.DataColumn Wclear_dateColumn {
                get {
                    return this.columnWclear_date;
                }
            }

            /// <summary>
            /// Column used by the Wclose_date accessors.
            /// </summary>
            internal global::System.Data.DataColumn Wclose_dateColumn {
                get {
                    return this.columnWclose_date;
                }
            }

            /// <summary>
            /// Column used by the ManualFile accessors.
            /// </summary>
            internal global::System.Data.DataColumn ManualFileColumn {
                get {
                    return this.columnManualFile;
                }
            }

            /// <summary>
            /// Positional access over all rows, including those marked Deleted.
            /// </summary>
            public MNL_HDRow this[int index] {
                get {
                    return ((MNL_HDRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Raised after an MNL_HD row is added or changed.
            /// </summary>
            public event MNL_HDRowChangeEventHandler MNL_HDRowChanged;

            /// <summary>
            /// Raised before an MNL_HD row changes.
            /// </summary>
            public event MNL_HDRowChangeEventHandler MNL_HDRowChanging;

            /// <summary>
            /// Raised after an MNL_HD row is deleted.
            /// </summary>
            public event MNL_HDRowChangeEventHandler MNL_HDRowDeleted;

            /// <summary>
            /// Raised before an MNL_HD row is deleted.
            /// </summary>
            public event MNL_HDRowChangeEventHandler MNL_HDRowDeleting;

            /// <summary>
            /// Attaches a detached row made by NewMNL_HDRow.
            /// </summary>
            public void AddMNL_HDRow(MNL_HDRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Twenty-seven positional string arguments. The first, Whead_mark, goes to index 0 and
            /// the last, ManualFile, to index 26. With this many strings, a shifted argument
            /// compiles without error.
            /// </summary>
            public MNL_HDRow AddMNL_HDRow(string Whead_mark, string Wmanual_no, string Wtrade_co, string Wtrade_name, string Wowner_code, string Wowner_name, string Wtrade_mode, string Wcut_mode, string Wagree_no, string Wlicense_no, string Wappr_no, string Wcontr_in, string Wcontr_out, string Wtrans_mode, string Win_curr, string Wex_curr, string Wexe_mark, string Win_pnt, string Wex_pnt, string Wtr_pnt, string Wde_pnt, string Wi_date, string We_date, string Wlimit_date, string Wclear_date, string Wclose_date, string ManualFile) {
                // Detached typed row from NewRow.
                MNL_HDRow rowMNL_HDRow = ((MNL_HDRow)(this.NewRow()));
                // The order matches InitClass exactly, and any column change must be made in the
                // same position in both places.
                object[] columnValuesArray = new object[] {
                        Whead_mark,
                        Wmanual_no,
                        Wtrade_co,
                        Wtrade_name,
                        Wowner_code,
                        Wowner_name,
                        Wtrade_mode,
                        Wcut_mode,
                        Wagree_no,
                        Wlicense_no,
                        Wappr_no,
                        Wcontr_in,
                        Wcontr_out,
                        Wtrans_mode,
                        Win_curr,
                        Wex_curr,
                        Wexe_mark,
                        Win_pnt,
                        Wex_pnt,
                        Wtr_pnt,
                        Wde_pnt,
                        Wi_date,
                        We_date,
                        Wlimit_date,
                        Wclear_date,
                        Wclose_date,
                        ManualFile};
                // Null arguments leave DBNull in their columns.
                rowMNL_HDRow.ItemArray = columnValuesArray;
                // The Add events fire and the row joins Rows.
                this.Rows.Add(rowMNL_HDRow);
                return rowMNL_HDRow;
            }

            /// <summary>
            /// Enumerates every row, including those marked Deleted.
            /// </summary>
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Structure-only copy with rebound column fields.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                MNL_HDDataTable cln = ((MNL_HDDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Provides an MNL_HDDataTable when DataTable needs a new instance.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new MNL_HDDataTable();
            }

            /// <summary>
            /// Rebinds all twenty-seven column fields by exact name. Missing names leave null
            /// fields.
            /// </summary>
            internal void InitVars() {
                this.columnWhead_mark = base.Columns["Whead_mark"];
                this.columnWmanual_no = base.Columns["Wmanual_no"];
                this.columnWtrade_co = base.Columns["Wtrade_co"];
                this.columnWtrade_name = base.Columns["Wtrade_name"];
                this.columnWowner_code = base.Columns["Wowner_code"];
                this.columnWowner_name = base.Columns["Wowner_name"];
                this.columnWtrade_mode = base.Columns["Wtrade_mode"];
                this.columnWcut_mode = base.Columns["Wcut_mode"];
                this.columnWagree_no = base.Columns["Wagree_no"];
                this.columnWlicense_no = base.Columns["Wlicense_no"];
                this.columnWappr_no = base.Columns["Wappr_no"];
                this.columnWcontr_in = base.Columns["Wcontr_in"];
                this.columnWcontr_out = base.Columns["Wcontr_out"];
                this.columnWtrans_mode = base.Columns["Wtrans_mode"];
                this.columnWin_curr = base.Columns["Win_curr"];
                this.columnWex_curr = base.Columns["Wex_curr"];
                this.columnWexe_mark = base.Columns["Wexe_mark"];
                this.columnWin_pnt = base.Columns["Win_pnt"];
                this.columnWex_pnt = base.Columns["Wex_pnt"];
                this.columnWtr_pnt = base.Columns["Wtr_pnt"];
                this.columnWde_pnt = base.Columns["Wde_pnt"];
                this.columnWi_date = base.Columns["Wi_date"];
                this.columnWe_date = base.Columns["We_date"];
                this.columnWlimit_date = base.Columns["Wlimit_date"];
                this.columnWclear_date = base.Columns["Wclear_date"];
                this.columnWclose_date = base.Columns["Wclose_date"];
                this.columnManualFile = base.Columns["ManualFile"];
            }

            /// <summary>
            /// Twenty-seven string element columns, whose add order is the ItemArray order.
            /// </summary>
            private void InitClass() {
                this.columnWhead_mark = new global::System.Data.DataColumn("Whead_mark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWhead_mark);
                this.columnWmanual_no = new global::System.Data.DataColumn("Wmanual_no", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWmanual_no);
                this.columnWtrade_co = new global::System.Data.DataColumn("Wtrade_co", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWtrade_co);
                this.columnWtrade_name = new global::System.Data.DataColumn("Wtrade_name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWtrade_name);
                this.columnWowner_code = new global::System.Data.DataColumn("Wowner_code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWowner_code);
                this.columnWowner_name = new global::System.Data.DataColumn("Wowner_name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWowner_name);
                this.columnWtrade_mode = new global::System.Data.DataColumn("Wtrade_mode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWtrade_mode);
                this.columnWcut_mode = new global::System.Data.DataColumn("Wcut_mode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWcut_mode);
                this.columnWagree_no = new global::System.Data.DataColumn("Wagree_no", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWagree_no);
                this.columnWlicense_no = new global::System.Data.DataColumn("Wlicense_no", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWlicense_no);
                this.columnWappr_no = new global::System.Data.DataColumn("Wappr_no", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWappr_no);
                this.columnWcontr_in = new global::System.Data.DataColumn("Wcontr_in", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWcontr_in);
                this.columnWcontr_out = new global::System.Data.DataColumn("Wcontr_out", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWcontr_out);
                this.columnWtrans_mode = new global::System.Data.DataColumn("Wtrans_mode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWtrans_mode);
                this.columnWin_curr = new global::System.Data.DataColumn("Win_curr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWin_curr);
                this.columnWex_curr = new global::System.Data.DataColumn("Wex_curr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWex_curr);
                this.columnWexe_mark = new global::System.Data.DataColumn("Wexe_mark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWexe_mark);
                this.columnWin_pnt = new global::System.Data.DataColumn("Win_pnt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWin_pnt);
                this.columnWex_pnt = new global::System.Data.DataColumn("Wex_pnt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWex_pnt);
                this.columnWtr_pnt = new global::System.Data.DataColumn("Wtr_pnt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWtr_pnt);
                this.columnWde_pnt = new global::System.Data.DataColumn("Wde_pnt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWde_pnt);
                this.columnWi_date = new global::System.Data.DataColumn("Wi_date", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWi_date);
                this.columnWe_date = new global::System.Data.DataColumn("We_date", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWe_date);
                this.columnWlimit_date = new global::System.Data.DataColumn("Wlimit_date", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWlimit_date);
                this.columnWclear_date = new global::System.Data.DataColumn("Wclear_date", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWclear_date);
                this.columnWclose_date = new global::System.Data.DataColumn("Wclose_date", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWclose_date);
                this.columnManualFile = new global::System.Data.DataColumn("ManualFile", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnManualFile);
            }

            /// <summary>
            /// Detached row with all columns DBNull.
            /// </summary>
            public MNL_HDRow NewMNL_HDRow() {
                return ((MNL_HDRow)(this.NewRow()));
            }

            /// <summary>
            /// Keeps every row of this table an MNL_HDRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MNL_HDRow(builder);
            }

            /// <summary>
            /// Row arrays created by the table use MNL_HDRow.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(MNL_HDRow);
            }

            /// <summary>
            /// Typed changed event after the base event.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.MNL_HDRowChanged != null)) {
                    this.MNL_HDRowChanged(this, new MNL_HDRowChangeEvent(((MNL_HDRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed changing event after the base event.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.MNL_HDRowChanging != null)) {
                    this.MNL_HDRowChanging(this, new MNL_HDRowChangeEvent(((MNL_HDRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed deleted event after the base event.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.MNL_HDRowDeleted != null)) {
                    this.MNL_HDRowDeleted(this, new MNL_HDRowChangeEvent(((MNL_HDRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed deleting event after the base event.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.MNL_HDRowDeleting != null)) {
                    this.MNL_HDRowDeleting(this, new MNL_HDRowChangeEvent(((MNL_HDRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes the row without leaving a Deleted state behind.
            /// </summary>
            public void RemoveMNL_HDRow(MNL_HDRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class MNL_HDRow : global::System.Data.DataRow {

            /// <summary>
            /// Owning typed table, cached at construction.
            /// </summary>
            private MNL_HDDataTable tableMNL_HD;

            /// <summary>
            /// Created only by the table through NewRowFromBuilder.
            /// </summary>
            internal MNL_HDRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMNL_HD = ((MNL_HDDataTable)(this.Table));
            }

            /// <summary>
            /// DBNull in Whead_mark makes this getter throw StrongTypingException. IsWhead_markNull
            /// tests it first.
            /// </summary>
            public string Whead_mark {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.Whead_markColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.Whead_markColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Wmanual_no makes this getter throw. The row field is reachable by the same
            /// text in MNL_IN's Imanual_no column, but nothing here links the two tables.
            /// </summary>
            public string Wmanual_no {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.Wmanual_noColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.Wmanual_noColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Wtrade_co makes this getter throw.
            /// </summary>
            public string Wtrade_co {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.Wtrade_coColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.Wtrade_coColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Wtrade_name makes this getter throw.
            /// </summary>
            public string Wtrade_name {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.Wtrade_nameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.Wtrade_nameColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Wowner_code makes this getter throw.
            /// </summary>
            public string Wowner_code {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.Wowner_codeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.Wowner_codeColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Wowner_name makes this getter throw.
            /// </summary>
            public string Wowner_name {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.Wowner_nameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.Wowner_nameColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Wtrade_mode makes this getter throw.
            /// </summary>
            public string Wtrade_mode {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.Wtrade_modeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.Wtrade_modeColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Wcut_mode makes this getter throw.
            /// </summary>
            public string Wcut_mode {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.Wcut_modeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.Wcut_modeColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Wagree_no makes this getter throw.
            /// </summary>
            public string Wagree_no {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.Wagree_noColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.Wagree_noColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Wlicense_no makes this getter throw.
            /// </summary>
            public string Wlicense_no {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.Wlicense_noColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.Wlicense_noColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Wappr_no makes this getter throw.
            /// </summary>
            public string Wappr_no {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.Wappr_noColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.Wappr_noColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Wcontr_in makes this getter throw.
            /// </summary>
            public string Wcontr_in {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.Wcontr_inColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.Wcontr_inColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Wcontr_out makes this getter throw.
            /// </summary>
            public string Wcontr_out {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.Wcontr_outColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.Wcontr_outColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Wtrans_mode makes this getter throw.
            /// </summary>
            public string Wtrans_mode {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.Wtrans_modeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.Wtrans_modeColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Win_curr makes this getter throw.
            /// </summary>
            public string Win_curr {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.Win_currColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.Win_currColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Wex_curr makes this getter throw.
            /// </summary>
            public string Wex_curr {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.Wex_currColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.Wex_currColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Wexe_mark makes this getter throw.
            /// </summary>
            public string Wexe_mark {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.Wexe_markColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.Wexe_markColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Win_pnt makes this getter throw.
            /// </summary>
            public string Win_pnt {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.Win_pntColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.Win_pntColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Wex_pnt makes this getter throw.
            /// </summary>
            public string Wex_pnt {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.Wex_pntColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.Wex_pntColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Wtr_pnt makes this getter throw.
            /// </summary>
            public string Wtr_pnt {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.Wtr_pntColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.Wtr_pntColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Wde_pnt makes this getter throw.
            /// </summary>
            public string Wde_pnt {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.Wde_pntColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.Wde_pntColumn] = value;
                }
            }

            /// <summary>
            /// Returned as stored text with no date parsing. DBNull throws.
            /// </summary>
            public string Wi_date {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.Wi_dateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.Wi_dateColumn] = value;
                }
            }

            /// <summary>
            /// Returned as stored text. DBNull throws.
            /// </summary>
            public string We_date {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.We_dateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.We_dateColumn] = value;
                }
            }

            /// <summary>
            /// Returned as stored text, so comparing two of these dates is a string comparison
            /// unless the caller parses them.
            /// </summary>
            public string Wlimit_date {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.Wlimit_dateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.Wlimit_dateColumn] = value;
                }
            }

            /// <summary>
            /// Returned as stored text. DBNull throws.
            /// </summary>
            public string Wclear_date {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.Wclear_dateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.Wclear_dateColumn] = value;
                }
            }

            /// <summary>
            /// Returned as stored text. DBNull throws.
            /// </summary>
            public string Wclose_date {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.Wclose_dateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.Wclose_dateColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in ManualFile makes this getter throw.
            /// </summary>
            public string ManualFile {
                get {
                    try {
                        return ((string)(this[this.tableMNL_HD.ManualFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_HD.ManualFileColumn] = value;
                }
            }

            /// <summary>
            /// Null test for Whead_mark.
            /// </summary>
            public bool IsWhead_markNull() {
                return this.IsNull(this.tableMNL_HD.Whead_markColumn);
            }

            /// <summary>
            /// Clears Whead_mark to DBNull.
            /// </summary>
            public void SetWhead_markNull() {
                this[this.tableMNL_HD.Whead_markColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Wmanual_no.
            /// </summary>
            public bool IsWmanual_noNull() {
                return this.IsNull(this.tableMNL_HD.Wmanual_noColumn);
            }

            /// <summary>
            /// Clears Wmanual_no to DBNull.
            /// </summary>
            public void SetWmanual_noNull() {
                this[this.tableMNL_HD.Wmanual_noColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Wtrade_co.
            /// </summary>
            public bool IsWtrade_coNull() {
                return this.IsNull(this.tableMNL_HD.Wtrade_coColumn);
            }

            /// <summary>
            /// Clears Wtrade_co to DBNull.
            /// </summary>
            public void SetWtrade_coNull() {
                this[this.tableMNL_HD.Wtrade_coColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Wtrade_name.
            /// </summary>
            public bool IsWtrade_nameNull() {
                return this.IsNull(this.tableMNL_HD.Wtrade_nameColumn);
            }

            /// <summary>
            /// Clears Wtrade_name to DBNull.
            /// </summary>
            public void SetWtrade_nameNull() {
                this[this.tableMNL_HD.Wtrade_nameColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Wowner_code.
            /// </summary>
            public bool IsWowner_codeNull() {
                return this.IsNull(this.tableMNL_HD.Wowner_codeColumn);
            }

            /// <summary>
            /// Clears Wowner_code to DBNull.
            /// </summary>
            public void SetWowner_codeNull() {
                this[this.tableMNL_HD.Wowner_codeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Wowner_name.
            /// </summary>
            public bool IsWowner_nameNull() {
                return this.IsNull(this.tableMNL_HD.Wowner_nameColumn);
            }

            /// <summary>
            /// Clears Wowner_name to DBNull.
            /// </summary>
            public void SetWowner_nameNull() {
                this[this.tableMNL_HD.Wowner_nameColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Wtrade_mode.
            /// </summary>
            public bool IsWtrade_modeNull() {
                return this.IsNull(this.tableMNL_HD.Wtrade_modeColumn);
            }

            /// <summary>
            /// Clears Wtrade_mode to DBNull.
            /// </summary>
            public void SetWtrade_modeNull() {
                this[this.tableMNL_HD.Wtrade_modeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Wcut_mode.
            /// </summary>
            public bool IsWcut_modeNull() {
                return this.IsNull(this.tableMNL_HD.Wcut_modeColumn);
            }

            /// <summary>
            /// Clears Wcut_mode to DBNull.
            /// </summary>
            public void SetWcut_modeNull() {
                this[this.tableMNL_HD.Wcut_modeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Wagree_no.
            /// </summary>
            public bool IsWagree_noNull() {
                return this.IsNull(this.tableMNL_HD.Wagree_noColumn);
            }

            /// <summary>
            /// Clears Wagree_no to DBNull.
            /// </summary>
            public void SetWagree_noNull() {
                this[this.tableMNL_HD.Wagree_noColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Wlicense_no.
            /// </summary>
            public bool IsWlicense_noNull() {
                return this.IsNull(this.tableMNL_HD.Wlicense_noColumn);
            }

            /// <summary>
            /// Clears Wlicense_no to DBNull.
            /// </summary>
            public void SetWlicense_noNull() {
                this[this.tableMNL_HD.Wlicense_noColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Wappr_no.
            /// </summary>
            public bool IsWappr_noNull() {
                return this.IsNull(this.tableMNL_HD.Wappr_noColumn);
            }

            /// <summary>
            /// Clears Wappr_no to DBNull.
            /// </summary>
            public void SetWappr_noNull() {
                this[this.tableMNL_HD.Wappr_noColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Wcontr_in.
            /// </summary>
            public bool IsWcontr_inNull() {
                return this.IsNull(this.tableMNL_HD.Wcontr_inColumn);
            }

            /// <summary>
            /// Clears Wcontr_in to DBNull.
            /// </summary>
            public void SetWcontr_inNull() {
                this[this.tableMNL_HD.Wcontr_inColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Wcontr_out.
            /// </summary>
            public bool IsWcontr_outNull() {
                return this.IsNull(this.tableMNL_HD.Wcontr_outColumn);
            }

            /// <summary>
            /// Clears Wcontr_out to DBNull.
            /// </summary>
            public void SetWcontr_outNull() {
                this[this.tableMNL_HD.Wcontr_outColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Wtrans_mode.
            /// </summary>
            public bool IsWtrans_modeNull() {
                return this.IsNull(this.tableMNL_HD.Wtrans_modeColumn);
            }

            /// <summary>
            /// Clears Wtrans_mode to DBNull.
            /// </summary>
            public void SetWtrans_modeNull() {
                this[this.tableMNL_HD.Wtrans_modeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Win_curr.
            /// </summary>
            public bool IsWin_currNull() {
                return this.IsNull(this.tableMNL_HD.Win_currColumn);
            }

            /// <summary>
            /// Clears Win_curr to DBNull.
            /// </summary>
            public void SetWin_currNull() {
                this[this.tableMNL_HD.Win_currColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Wex_curr.
            /// </summary>
            public bool IsWex_currNull() {
                return this.IsNull(this.tableMNL_HD.Wex_currColumn);
            }

            /// <summary>
            /// Clears Wex_curr to DBNull.
            /// </summary>
            public void SetWex_currNull() {
                this[this.tableMNL_HD.Wex_currColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Wexe_mark.
            /// </summary>
            public bool IsWexe_markNull() {
                return this.IsNull(this.tableMNL_HD.Wexe_markColumn);
            }

            /// <summary>
            /// Clears Wexe_mark to DBNull.
            /// </summary>
            public void SetWexe_markNull() {
                this[this.tableMNL_HD.Wexe_markColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Win_pnt.
            /// </summary>
            public bool IsWin_pntNull() {
                return this.IsNull(this.tableMNL_HD.Win_pntColumn);
            }

            /// <summary>
            /// Clears Win_pnt to DBNull.
            /// </summary>
            public void SetWin_pntNull() {
                this[this.tableMNL_HD.Win_pntColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Wex_pnt.
            /// </summary>
            public bool IsWex_pntNull() {
                return this.IsNull(this.tableMNL_HD.Wex_pntColumn);
            }

            /// <summary>
            /// Clears Wex_pnt to DBNull.
            /// </summary>
            public void SetWex_pntNull() {
                this[this.tableMNL_HD.Wex_pntColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Wtr_pnt.
            /// </summary>
            public bool IsWtr_pntNull() {
                return this.IsNull(this.tableMNL_HD.Wtr_pntColumn);
            }

            /// <summary>
            /// Clears Wtr_pnt to DBNull.
            /// </summary>
            public void SetWtr_pntNull() {
                this[this.tableMNL_HD.Wtr_pntColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Wde_pnt.
            /// </summary>
            public bool IsWde_pntNull() {
                return this.IsNull(this.tableMNL_HD.Wde_pntColumn);
            }

            /// <summary>
            /// Clears Wde_pnt to DBNull.
            /// </summary>
            public void SetWde_pntNull() {
                this[this.tableMNL_HD.Wde_pntColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Wi_date.
            /// </summary>
            public bool IsWi_dateNull() {
                return this.IsNull(this.tableMNL_HD.Wi_dateColumn);
            }

            /// <summary>
            /// Clears Wi_date to DBNull.
            /// </summary>
            public void SetWi_dateNull() {
                this[this.tableMNL_HD.Wi_dateColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for We_date.
            /// </summary>
            public bool IsWe_dateNull() {
                return this.IsNull(this.tableMNL_HD.We_dateColumn);
            }

            /// <summary>
            /// Clears We_date to DBNull.
            /// </summary>
            public void SetWe_dateNull() {
                this[this.tableMNL_HD.We_dateColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Wlimit_date.
            /// </summary>
            public bool IsWlimit_dateNull() {
                return this.IsNull(this.tableMNL_HD.Wlimit_dateColumn);
            }

            /// <summary>
            /// Clears Wlimit_date to DBNull.
            /// </summary>
            public void SetWlimit_dateNull() {
                this[this.tableMNL_HD.Wlimit_dateColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Wclear_date.
            /// </summary>
            public bool IsWclear_dateNull() {
                return this.IsNull(this.tableMNL_HD.Wclear_dateColumn);
            }

            /// <summary>
            /// Clears Wclear_date to DBNull.
            /// </summary>
            public void SetWclear_dateNull() {
                this[this.tableMNL_HD.Wclear_dateColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Wclose_date.
            /// </summary>
            public bool IsWclose_dateNull() {
                return this.IsNull(this.tableMNL_HD.Wclose_dateColumn);
            }

            /// <summary>
            /// Clears Wclose_date to DBNull.
            /// </summary>
            public void SetWclose_dateNull() {
                this[this.tableMNL_HD.Wclose_dateColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for ManualFile.
            /// </summary>
            public bool IsManualFileNull() {
                return this.IsNull(this.tableMNL_HD.ManualFileColumn);
            }

            /// <summary>
            /// Clears ManualFile to DBNull.
            /// </summary>
            public void SetManualFileNull() {
                this[this.tableMNL_HD.ManualFileColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        /// Event payload for the four MNL_HD row events.
        /// </summary>
        public class MNL_HDRowChangeEvent : global::System.EventArgs {

            private MNL_HDRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the row and action without checks.
            /// </summary>
            public MNL_HDRowChangeEvent(MNL_HDRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The row involved in the change.
            /// </summary>
            public MNL_HDRow Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            /// The action reported for the change.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class MNL_INDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Index 0 of MNL_IN. Every column name in this table begins with I.
            /// </summary>
            private global::System.Data.DataColumn columnIx_mark;

            /// <summary>
            /// Index 1, Imanual_no.
            /// </summary>
            private global::System.Data.DataColumn columnImanual_no;

            /// <summary>
            /// Index 2, Icontr_item.
            /// </summary>
            private global::System.Data.DataColumn columnIcontr_item;

            /// <summary>
            /// Index 3, Icode_t.
            /// </summary>
            private global::System.Data.DataColumn columnIcode_t;

            /// <summary>
            /// Index 4, Ig_name.
            /// </summary>
            private global::System.Data.DataColumn columnIg_name;

            /// <summary>
            /// Index 5, Ig_model.
            /// </summary>
            private global::System.Data.DataColumn columnIg_model;

            /// <summary>
            /// Index 6, Iunit_price, held as text.
            /// </summary>
            private global::System.Data.DataColumn columnIunit_price;

            /// <summary>
            /// Index 7, Iappr_qty, held as text.
            /// </summary>
            private global::System.Data.DataColumn columnIappr_qty;

            /// <summary>
            /// Index 8, Ifact_qty, held as text. The table does not compare it with Iappr_qty.
            /// </summary>
            private global::System.Data.DataColumn columnIfact_qty;

            /// <summary>
            /// Index 9, Iunit_1, the last of the ten columns.
            /// </summary>
            private global::System.Data.DataColumn columnIunit_1;

            /// <summary>
            /// Names the table "MNL_IN", then builds its ten columns.
            /// </summary>
            public MNL_INDataTable() {
                this.TableName = "MNL_IN";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Includes rows marked Deleted.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Column used by MNL_INRow.Ix_mark and its null helpers.
            /// </summary>
            internal global::System.Data.DataColumn Ix_markColumn {
                get {
                    return this.columnIx_mark;
                }
            }

            /// <summary>
            /// Column used by the Imanual_no accessors.
            /// </summary>
            internal global::System.Data.DataColumn Imanual_noColumn {
                get {
                    return this.columnImanual_no;
                }
            }

            /// <summary>
            /// Column used by the Icontr_item accessors.
            /// </summary>
            internal global::System.Data.DataColumn Icontr_itemColumn {
                get {
                    return this.columnIcontr_item;
                }
            }

            /// <summary>
            /// Column used by the Icode_t accessors.
            /// </summary>
            internal global::System.Data.DataColumn Icode_tColumn {
                get {
                    return this.columnIcode_t;
                }
            }

            /// <summary>
            /// Column used by the Ig_name accessors.
            /// </summary>
            internal global::System.Data.DataColumn Ig_nameColumn {
                get {
                    return this.columnIg_name;
                }
            }

            /// <summary>
            /// Column used by the Ig_model accessors.
            /// </summary>
            internal global::System.Data.DataColumn Ig_modelColumn {
                get {
                    return this.columnIg_model;
                }
            }

            /// <summary>
            /// Column used by the Iunit_price accessors.
            /// </summary>
            internal global::System.Data.DataColumn Iunit_priceColumn {
                get {
                    return this.columnIunit_price;
                }
            }

            /// <summary>
            /// Column used by the Iappr_qty accessors.
            /// </summary>
            internal global::System.Data.DataColumn Iappr_qtyColumn {
                get {
                    return this.columnIappr_qty;
                }
            }

            /// <summary>
            /// Column used by the Ifact_qty accessors.
            /// </summary>
            internal global::System.Data.DataColumn Ifact_qtyColumn {
                get {
                    return this.columnIfact_qty;
                }
            }

            /// <summary>
            /// Column used by the Iunit_1 accessors.
            /// </summary>
            internal global::System.Data.DataColumn Iunit_1Column {
                get {
                    return this.columnIunit_1;
                }
            }

            /// <summary>
            /// Positional access over all rows, including those marked Deleted.
            /// </summary>
            public MNL_INRow this[int index] {
                get {
                    return ((MNL_INRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Raised after an MNL_IN row is added or changed.
            /// </summary>
            public event MNL_INRowChangeEventHandler MNL_INRowChanged;

            /// <summary>
            /// Raised before an MNL_IN row changes.
            /// </summary>
            public event MNL_INRowChangeEventHandler MNL_INRowChanging;

            /// <summary>
            /// Raised after an MNL_IN row is deleted.
            /// </summary>
            public event MNL_INRowChangeEventHandler MNL_INRowDeleted;

            /// <summary>
            /// Raised before an MNL_IN row is deleted.
            /// </summary>
            public event MNL_INRowChangeEventHandler MNL_INRowDeleting;

            /// <summary>
            /// Attaches a detached row made by NewMNL_INRow.
            /// </summary>
            public void AddMNL_INRow(MNL_INRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Ten positional string arguments. For example, the ninth, Ifact_qty, lands at index
            /// 8.
            /// </summary>
            public MNL_INRow AddMNL_INRow(string Ix_mark, string Imanual_no, string Icontr_item, string Icode_t, string Ig_name, string Ig_model, string Iunit_price, string Iappr_qty, string Ifact_qty, string Iunit_1) {
                // Detached typed row from NewRow.
                MNL_INRow rowMNL_INRow = ((MNL_INRow)(this.NewRow()));
                // The order matches InitClass exactly.
                object[] columnValuesArray = new object[] {
                        Ix_mark,
                        Imanual_no,
                        Icontr_item,
                        Icode_t,
                        Ig_name,
                        Ig_model,
                        Iunit_price,
                        Iappr_qty,
                        Ifact_qty,
                        Iunit_1};
                // Null arguments leave DBNull in their columns.
                rowMNL_INRow.ItemArray = columnValuesArray;
                // The Add events fire and the row joins Rows.
                this.Rows.Add(rowMNL_INRow);
                return rowMNL_INRow;
            }

            /// <summary>
            /// Enumerates every row, including those marked Deleted.
            /// </summary>
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Structure-only copy with rebound column fields.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                MNL_INDataTable cln = ((MNL_INDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Provides an MNL_INDataTable when DataTable needs a new instance.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new MNL_INDataTable();
            }

            /// <summary>
            /// Rebinds the ten column fields by exact name. Missing names leave null fields.
            /// </summary>
            internal void InitVars() {
                this.columnIx_mark = base.Columns["Ix_mark"];
                this.columnImanual_no = base.Columns["Imanual_no"];
                this.columnIcontr_item = base.Columns["Icontr_item"];
                this.columnIcode_t = base.Columns["Icode_t"];
                this.columnIg_name = base.Columns["Ig_name"];
                this.columnIg_model = base.Columns["Ig_model"];
                this.columnIunit_price = base.Columns["Iunit_price"];
                this.columnIappr_qty = base.Columns["Iappr_qty"];
                this.columnIfact_qty = base.Columns["Ifact_qty"];
                this.columnIunit_1 = base.Columns["Iunit_1"];
            }

            /// <summary>
            /// Ten string element columns, whose add order is the ItemArray order.
            /// </summary>
            private void InitClass() {
                this.columnIx_mark = new global::System.Data.DataColumn("Ix_mark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIx_mark);
                this.columnImanual_no = new global::System.Data.DataColumn("Imanual_no", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImanual_no);
                this.columnIcontr_item = new global::System.Data.DataColumn("Icontr_item", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIcontr_item);
                this.columnIcode_t = new global::System.Data.DataColumn("Icode_t", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIcode_t);
                this.columnIg_name = new global::System.Data.DataColumn("Ig_name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIg_name);
                this.columnIg_model = new global::System.Data.DataColumn("Ig_model", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIg_model);
                this.columnIunit_price = new global::System.Data.DataColumn("Iunit_price", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIunit_price);
                this.columnIappr_qty = new global::System.Data.DataColumn("Iappr_qty", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIappr_qty);
                this.columnIfact_qty = new global::System.Data.DataColumn("Ifact_qty", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIfact_qty);
                this.columnIunit_1 = new global::System.Data.DataColumn("Iunit_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIunit_1);
            }

            /// <summary>
            /// Detached row with all columns DBNull.
            /// </summary>
            public MNL_INRow NewMNL_INRow() {
                return ((MNL_INRow)(this.NewRow()));
            }

            /// <summary>
            /// Keeps every row of this table an MNL_INRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MNL_INRow(builder);
            }

            /// <summary>
            /// Row arrays created by the table use MNL_INRow.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(MNL_INRow);
            }

            /// <summary>
            /// Typed changed event after the base event.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.MNL_INRowChanged != null)) {
                    this.MNL_INRowChanged(this, new MNL_INRowChangeEvent(((MNL_INRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed changing event after the base event.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.MNL_INRowChanging != null)) {
                    this.MNL_INRowChanging(this, new MNL_INRowChangeEvent(((MNL_INRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed deleted event after the base event.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.MNL_INRowDeleted != null)) {
                    this.MNL_INRowDeleted(this, new MNL_INRowChangeEvent(((MNL_INRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed deleting event after the base event.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.MNL_INRowDeleting != null)) {
                    this.MNL_INRowDeleting(this, new MNL_INRowChangeEvent(((MNL_INRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes the row without leaving a Deleted state behind.
            /// </summary>
            public void RemoveMNL_INRow(MNL_INRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class MNL_INRow : global::System.Data.DataRow {

            /// <summary>
            /// Owning typed table, cached at construction.
            /// </summary>
            private MNL_INDataTable tableMNL_IN;

            /// <summary>
            /// Created only by the table through NewRowFromBuilder.
            /// </summary>
            internal MNL_INRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMNL_IN = ((MNL_INDataTable)(this.Table));
            }

            /// <summary>
            /// DBNull in Ix_mark makes this getter throw StrongTypingException. IsIx_markNull tests
            /// it first.
            /// </summary>
            public string Ix_mark {
                get {
                    try {
                        return ((string)(this[this.tableMNL_IN.Ix_markColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_IN.Ix_markColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Imanual_no makes this getter throw.
            /// </summary>
            public string Imanual_no {
                get {
                    try {
                        return ((string)(this[this.tableMNL_IN.Imanual_noColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_IN.Imanual_noColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Icontr_item makes this getter throw.
            /// </summary>
            public string Icontr_item {
                get {
                    try {
                        return ((string)(this[this.tableMNL_IN.Icontr_itemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_IN.Icontr_itemColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Icode_t makes this getter throw.
            /// </summary>
            public string Icode_t {
                get {
                    try {
                        return ((string)(this[this.tableMNL_IN.Icode_tColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_IN.Icode_tColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Ig_name makes this getter throw.
            /// </summary>
            public string Ig_name {
                get {
                    try {
                        return ((string)(this[this.tableMNL_IN.Ig_nameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_IN.Ig_nameColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Ig_model makes this getter throw.
            /// </summary>
            public string Ig_model {
                get {
                    try {
                        return ((string)(this[this.tableMNL_IN.Ig_modelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_IN.Ig_modelColumn] = value;
                }
            }

            /// <summary>
            /// Returned as text, and the caller parses it for arithmetic.
            /// </summary>
            public string Iunit_price {
                get {
                    try {
                        return ((string)(this[this.tableMNL_IN.Iunit_priceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_IN.Iunit_priceColumn] = value;
                }
            }

            /// <summary>
            /// Returned as text.
            /// </summary>
            public string Iappr_qty {
                get {
                    try {
                        return ((string)(this[this.tableMNL_IN.Iappr_qtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_IN.Iappr_qtyColumn] = value;
                }
            }

            /// <summary>
            /// Returned as text.
            /// </summary>
            public string Ifact_qty {
                get {
                    try {
                        return ((string)(this[this.tableMNL_IN.Ifact_qtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_IN.Ifact_qtyColumn] = value;
                }
            }

            /// <summary>
            /// DBNull in Iunit_1 makes this getter throw.
            /// </summary>
            public string Iunit_1 {
                get {
                    try {
                        return ((string)(this[this.tableMNL_IN.Iunit_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_IN.Iunit_1Column] = value;
                }
            }

            /// <summary>
            /// Null test for Ix_mark.
            /// </summary>
            public bool IsIx_markNull() {
                return this.IsNull(this.tableMNL_IN.Ix_markColumn);
            }

            /// <summary>
            /// Clears Ix_mark to DBNull.
            /// </summary>
            public void SetIx_markNull() {
                this[this.tableMNL_IN.Ix_markColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Imanual_no.
            /// </summary>
            public bool IsImanual_noNull() {
                return this.IsNull(this.tableMNL_IN.Imanual_noColumn);
            }

            /// <summary>
            /// Clears Imanual_no to DBNull.
            /// </summary>
            public void SetImanual_noNull() {
                this[this.tableMNL_IN.Imanual_noColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Icontr_item.
            /// </summary>
            public bool IsIcontr_itemNull() {
                return this.IsNull(this.tableMNL_IN.Icontr_itemColumn);
            }

            /// <summary>
            /// Clears Icontr_item to DBNull.
            /// </summary>
            public void SetIcontr_itemNull() {
                this[this.tableMNL_IN.Icontr_itemColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Icode_t.
            /// </summary>
            public bool IsIcode_tNull() {
                return this.IsNull(this.tableMNL_IN.Icode_tColumn);
            }

            /// <summary>
            /// Clears Icode_t to DBNull.
            /// </summary>
            public void SetIcode_tNull() {
                this[this.tableMNL_IN.Icode_tColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Ig_name.
            /// </summary>
            public bool IsIg_nameNull() {
                return this.IsNull(this.tableMNL_IN.Ig_nameColumn);
            }

            /// <summary>
            /// Clears Ig_name to DBNull.
            /// </summary>
            public void SetIg_nameNull() {
                this[this.tableMNL_IN.Ig_nameColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Ig_model.
            /// </summary>
            public bool IsIg_modelNull() {
                return this.IsNull(this.tableMNL_IN.Ig_modelColumn);
            }

            /// <summary>
            /// Clears Ig_model to DBNull.
            /// </summary>
            public void SetIg_modelNull() {
                this[this.tableMNL_IN.Ig_modelColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Iunit_price.
            /// </summary>
            public bool IsIunit_priceNull() {
                return this.IsNull(this.tableMNL_IN.Iunit_priceColumn);
            }

            /// <summary>
            /// Clears Iunit_price to DBNull.
            /// </summary>
            public void SetIunit_priceNull() {
                this[this.tableMNL_IN.Iunit_priceColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Iappr_qty.
            /// </summary>
            public bool IsIappr_qtyNull() {
                return this.IsNull(this.tableMNL_IN.Iappr_qtyColumn);
            }

            /// <summary>
            /// Clears Iappr_qty to DBNull.
            /// </summary>
            public void SetIappr_qtyNull() {
                this[this.tableMNL_IN.Iappr_qtyColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Ifact_qty.
            /// </summary>
            public bool IsIfact_qtyNull() {
                return this.IsNull(this.tableMNL_IN.Ifact_qtyColumn);
            }

            /// <summary>
            /// Clears Ifact_qty to DBNull.
            /// </summary>
            public void SetIfact_qtyNull() {
                this[this.tableMNL_IN.Ifact_qtyColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for Iunit_1.
            /// </summary>
            public bool IsIunit_1Null() {
                return this.IsNull(this.tableMNL_IN.Iunit_1Column);
            }

            /// <summary>
            /// Clears Iunit_1 to DBNull.
            /// </summary>
            public void SetIunit_1Null() {
                this[this.tableMNL_IN.Iunit_1Column] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        /// Event payload for the four MNL_IN row events.
        /// </summary>
        public class MNL_INRowChangeEvent : global::System.EventArgs {

            private MNL_INRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the row and action without checks.
            /// </summary>
            public MNL_INRowChangeEvent(MNL_INRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The row involved in the change.
            /// </summary>
            public MNL_INRow Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            /// The action reported for the change.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }

}
