namespace com.obvolor.cusdeci.logical.CustomDataManager {
    
    
    public partial class CustomData : global::System.Data.DataSet {

        /// <summary>
        ///数据库中Form_List表的各项属性
        ///</summary>
        public partial class Form_ListRow : global::System.Data.DataRow {

            public string duty_mode {
                get {
                    try {
                        return ((string)(this[this.tableForm_List.duty_modeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_List.duty_modeColumn] = value;
                }
            }
            
            public string work_usd {
                get {
                    try {
                        return ((string)(this[this.tableForm_List.work_usdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_List.work_usdColumn] = value;
                }
            }
            
            public string create_date {
                get {
                    return ((string)(this[this.tableForm_List.create_dateColumn]));
                }
                set {
                    this[this.tableForm_List.create_dateColumn] = value;
                }
            }
            
            public string entry_group {
                get {
                    try {
                        return ((string)(this[this.tableForm_List.entry_groupColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm_List.entry_groupColumn] = value;
                }
            }
            
            public bool Iscode_sNull() {
                return this.IsNull(this.tableForm_List.code_sColumn);
            }
            
            public void Setcode_sNull() {
                this[this.tableForm_List.code_sColumn] = global::System.Convert.DBNull;
            }
            
            public bool Isg_modelNull() {
                return this.IsNull(this.tableForm_List.g_modelColumn);
            }
            
            public void Setg_modelNull() {
                this[this.tableForm_List.g_modelColumn] = global::System.Convert.DBNull;
            }
            
            public bool Isver_noNull() {
                return this.IsNull(this.tableForm_List.ver_noColumn);
            }
            
            public void Setver_noNull() {
                this[this.tableForm_List.ver_noColumn] = global::System.Convert.DBNull;
            }
            
            public bool Isprdt_noNull() {
                return this.IsNull(this.tableForm_List.prdt_noColumn);
            }
            
            public void Setprdt_noNull() {
                this[this.tableForm_List.prdt_noColumn] = global::System.Convert.DBNull;
            }
            
            public bool Isuse_toNull() {
                return this.IsNull(this.tableForm_List.use_toColumn);
            }
            
            public void Setuse_toNull() {
                this[this.tableForm_List.use_toColumn] = global::System.Convert.DBNull;
            }
            
            public bool Iscontr_itemNull() {
                return this.IsNull(this.tableForm_List.contr_itemColumn);
            }
            
            public void Setcontr_itemNull() {
                this[this.tableForm_List.contr_itemColumn] = global::System.Convert.DBNull;
            }
            
            public bool Isqty_2Null() {
                return this.IsNull(this.tableForm_List.qty_2Column);
            }
            
            public void Setqty_2Null() {
                this[this.tableForm_List.qty_2Column] = global::System.Convert.DBNull;
            }
            
            public bool Isunit_2Null() {
                return this.IsNull(this.tableForm_List.unit_2Column);
            }
            
            public void Setunit_2Null() {
                this[this.tableForm_List.unit_2Column] = global::System.Convert.DBNull;
            }
            
            public bool Isduty_modeNull() {
                return this.IsNull(this.tableForm_List.duty_modeColumn);
            }
            
            public void Setduty_modeNull() {
                this[this.tableForm_List.duty_modeColumn] = global::System.Convert.DBNull;
            }
            
            public bool Iswork_usdNull() {
                return this.IsNull(this.tableForm_List.work_usdColumn);
            }
            
            public void Setwork_usdNull() {
                this[this.tableForm_List.work_usdColumn] = global::System.Convert.DBNull;
            }
            
            public bool Isentry_groupNull() {
                return this.IsNull(this.tableForm_List.entry_groupColumn);
            }
            
            public void Setentry_groupNull() {
                this[this.tableForm_List.entry_groupColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Form_List变化后的事件处理表
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class Form_ListRowChangeEvent : global::System.EventArgs {
            
            private Form_ListRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public Form_ListRowChangeEvent(Form_ListRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            ///数据库中Form_List表的各项属性
            ///</summary>
            public Form_ListRow Row {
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

        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class Is_CheckResultDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnIs_Status;

            private global::System.Data.DataColumn columnIs_Status_Name;
            
            internal Is_CheckResultDataTable() : 
                    base("Is_CheckResult") {
                this.InitClass();
            }
            
			internal Is_CheckResultDataTable(global::System.Data.DataTable table) : base(table.TableName) {
				if((table.CaseSensitive != table.DataSet.CaseSensitive)) {
					this.CaseSensitive = table.CaseSensitive;
				}
				if((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
					this.Locale = table.Locale;
				}
				if((table.Namespace != table.DataSet.Namespace)) {
					this.Namespace = table.Namespace;
				}
				this.Prefix = table.Prefix;
				this.MinimumCapacity = table.MinimumCapacity;
				this.DisplayExpression = table.DisplayExpression;
			}

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn Is_StatusColumn {
                get {
                    return this.columnIs_Status;
                }
            }
            
            internal global::System.Data.DataColumn Is_Status_NameColumn {
                get {
                    return this.columnIs_Status_Name;
                }
            }
            
            public Is_CheckResultRow this[int index] {
                get {
                    return ((Is_CheckResultRow)(this.Rows[index]));
                }
            }
            
            public event Is_CheckResultRowChangeEventHandler Is_CheckResultRowChanged;

            public event Is_CheckResultRowChangeEventHandler Is_CheckResultRowChanging;

            public event Is_CheckResultRowChangeEventHandler Is_CheckResultRowDeleted;

            public event Is_CheckResultRowChangeEventHandler Is_CheckResultRowDeleting;

            public void AddIs_CheckResultRow(Is_CheckResultRow row) {
                this.Rows.Add(row);
            }
            
            public Is_CheckResultRow AddIs_CheckResultRow(string Is_Status, string Is_Status_Name) {
                Is_CheckResultRow rowIs_CheckResultRow = ((Is_CheckResultRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        Is_Status,
                        Is_Status_Name};
                rowIs_CheckResultRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowIs_CheckResultRow);
                return rowIs_CheckResultRow;
            }
            
            public Is_CheckResultRow FindByIs_Status(string Is_Status) {
                return ((Is_CheckResultRow)(this.Rows.Find(new object[] {
                            Is_Status})));
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                Is_CheckResultDataTable cln = ((Is_CheckResultDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new Is_CheckResultDataTable();
            }
            
            internal void InitVars() {
                this.columnIs_Status = base.Columns["Is_Status"];
                this.columnIs_Status_Name = base.Columns["Is_Status_Name"];
            }
            
            private void InitClass() {
                this.columnIs_Status = new global::System.Data.DataColumn("Is_Status", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIs_Status);
                this.columnIs_Status_Name = new global::System.Data.DataColumn("Is_Status_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIs_Status_Name);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIs_Status}, true));
                this.columnIs_Status.AllowDBNull = false;
                this.columnIs_Status.Unique = true;
            }
            
            public Is_CheckResultRow NewIs_CheckResultRow() {
                return ((Is_CheckResultRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new Is_CheckResultRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(Is_CheckResultRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.Is_CheckResultRowChanged != null)) {
                    this.Is_CheckResultRowChanged(this, new Is_CheckResultRowChangeEvent(((Is_CheckResultRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.Is_CheckResultRowChanging != null)) {
                    this.Is_CheckResultRowChanging(this, new Is_CheckResultRowChangeEvent(((Is_CheckResultRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.Is_CheckResultRowDeleted != null)) {
                    this.Is_CheckResultRowDeleted(this, new Is_CheckResultRowChangeEvent(((Is_CheckResultRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.Is_CheckResultRowDeleting != null)) {
                    this.Is_CheckResultRowDeleting(this, new Is_CheckResultRowChangeEvent(((Is_CheckResultRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveIs_CheckResultRow(Is_CheckResultRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///数据库中Is_CheckResult表的各项属性
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class Is_CheckResultRow : global::System.Data.DataRow {
            
            private Is_CheckResultDataTable tableIs_CheckResult;
            
            internal Is_CheckResultRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIs_CheckResult = ((Is_CheckResultDataTable)(this.Table));
            }
            
            public string Is_Status {
                get {
                    return ((string)(this[this.tableIs_CheckResult.Is_StatusColumn]));
                }
                set {
                    this[this.tableIs_CheckResult.Is_StatusColumn] = value;
                }
            }
            
            public string Is_Status_Name {
                get {
                    try {
                        return ((string)(this[this.tableIs_CheckResult.Is_Status_NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIs_CheckResult.Is_Status_NameColumn] = value;
                }
            }
            
            public bool IsIs_Status_NameNull() {
                return this.IsNull(this.tableIs_CheckResult.Is_Status_NameColumn);
            }
            
            public void SetIs_Status_NameNull() {
                this[this.tableIs_CheckResult.Is_Status_NameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Is_CheckResult变化后的事件处理表
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class Is_CheckResultRowChangeEvent : global::System.EventArgs {
            
            private Is_CheckResultRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            public Is_CheckResultRowChangeEvent(Is_CheckResultRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            ///数据库中Is_CheckResult表的各项属性
            ///</summary>
            public Is_CheckResultRow Row {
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
        /// <summary>
        ///数据库中MNL_EX表的各项属性
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class MNL_EXDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnEx_mark;
            
            private global::System.Data.DataColumn columnEmanual_no;
            
            private global::System.Data.DataColumn columnEcontr_item;
            
            private global::System.Data.DataColumn columnEcode_t;
            
            private global::System.Data.DataColumn columnEg_name;
            
            private global::System.Data.DataColumn columnEg_model;
            
            private global::System.Data.DataColumn columnEunit_price;
            
            private global::System.Data.DataColumn columnEappr_qty;
            
            private global::System.Data.DataColumn columnEfact_qty;
            
            private global::System.Data.DataColumn columnEunit_1;
            
            internal MNL_EXDataTable() : 
                    base("MNL_EX") {
                this.InitClass();
            }
            
			internal MNL_EXDataTable(global::System.Data.DataTable table) : base(table.TableName) {
				if((table.CaseSensitive != table.DataSet.CaseSensitive)) {
					this.CaseSensitive = table.CaseSensitive;
				}
				if((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
					this.Locale = table.Locale;
				}
				if((table.Namespace != table.DataSet.Namespace)) {
					this.Namespace = table.Namespace;
				}
				this.Prefix = table.Prefix;
				this.MinimumCapacity = table.MinimumCapacity;
				this.DisplayExpression = table.DisplayExpression;
			}

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn Ex_markColumn {
                get {
                    return this.columnEx_mark;
                }
            }
            
            internal global::System.Data.DataColumn Emanual_noColumn {
                get {
                    return this.columnEmanual_no;
                }
            }
            
            internal global::System.Data.DataColumn Econtr_itemColumn {
                get {
                    return this.columnEcontr_item;
                }
            }
            
            internal global::System.Data.DataColumn Ecode_tColumn {
                get {
                    return this.columnEcode_t;
                }
            }
            
            internal global::System.Data.DataColumn Eg_nameColumn {
                get {
                    return this.columnEg_name;
                }
            }
            
            internal global::System.Data.DataColumn Eg_modelColumn {
                get {
                    return this.columnEg_model;
                }
            }
            
            internal global::System.Data.DataColumn Eunit_priceColumn {
                get {
                    return this.columnEunit_price;
                }
            }
            
            internal global::System.Data.DataColumn Eappr_qtyColumn {
                get {
                    return this.columnEappr_qty;
                }
            }
            
            internal global::System.Data.DataColumn Efact_qtyColumn {
                get {
                    return this.columnEfact_qty;
                }
            }
            
            internal global::System.Data.DataColumn Eunit_1Column {
                get {
                    return this.columnEunit_1;
                }
            }
            
            public MNL_EXRow this[int index] {
                get {
                    return ((MNL_EXRow)(this.Rows[index]));
                }
            }
            
            public event MNL_EXRowChangeEventHandler MNL_EXRowChanged;

            public event MNL_EXRowChangeEventHandler MNL_EXRowChanging;

            public event MNL_EXRowChangeEventHandler MNL_EXRowDeleted;

            public event MNL_EXRowChangeEventHandler MNL_EXRowDeleting;

            public void AddMNL_EXRow(MNL_EXRow row) {
                this.Rows.Add(row);
            }
            
            public MNL_EXRow AddMNL_EXRow(string Ex_mark, string Emanual_no, string Econtr_item, string Ecode_t, string Eg_name, string Eg_model, string Eunit_price, string Eappr_qty, string Efact_qty, string Eunit_1) {
                MNL_EXRow rowMNL_EXRow = ((MNL_EXRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        Ex_mark,
                        Emanual_no,
                        Econtr_item,
                        Ecode_t,
                        Eg_name,
                        Eg_model,
                        Eunit_price,
                        Eappr_qty,
                        Efact_qty,
                        Eunit_1};
                rowMNL_EXRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowMNL_EXRow);
                return rowMNL_EXRow;
            }
            
            public MNL_EXRow FindByEmanual_noEcontr_item(string Emanual_no, string Econtr_item) {
                return ((MNL_EXRow)(this.Rows.Find(new object[] {
                            Emanual_no,
                            Econtr_item})));
            }
            
            public  global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                MNL_EXDataTable cln = ((MNL_EXDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new MNL_EXDataTable();
            }
            
            internal void InitVars() {
                this.columnEx_mark = base.Columns["Ex_mark"];
                this.columnEmanual_no = base.Columns["Emanual_no"];
                this.columnEcontr_item = base.Columns["Econtr_item"];
                this.columnEcode_t = base.Columns["Ecode_t"];
                this.columnEg_name = base.Columns["Eg_name"];
                this.columnEg_model = base.Columns["Eg_model"];
                this.columnEunit_price = base.Columns["Eunit_price"];
                this.columnEappr_qty = base.Columns["Eappr_qty"];
                this.columnEfact_qty = base.Columns["Efact_qty"];
                this.columnEunit_1 = base.Columns["Eunit_1"];
            }
            
            private void InitClass() {
                this.columnEx_mark = new global::System.Data.DataColumn("Ex_mark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEx_mark);
                this.columnEmanual_no = new global::System.Data.DataColumn("Emanual_no", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmanual_no);
                this.columnEcontr_item = new global::System.Data.DataColumn("Econtr_item", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEcontr_item);
                this.columnEcode_t = new global::System.Data.DataColumn("Ecode_t", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEcode_t);
                this.columnEg_name = new global::System.Data.DataColumn("Eg_name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEg_name);
                this.columnEg_model = new global::System.Data.DataColumn("Eg_model", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEg_model);
                this.columnEunit_price = new global::System.Data.DataColumn("Eunit_price", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEunit_price);
                this.columnEappr_qty = new global::System.Data.DataColumn("Eappr_qty", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEappr_qty);
                this.columnEfact_qty = new global::System.Data.DataColumn("Efact_qty", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEfact_qty);
                this.columnEunit_1 = new global::System.Data.DataColumn("Eunit_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEunit_1);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnEmanual_no,
                                this.columnEcontr_item}, true));
                this.columnEmanual_no.AllowDBNull = false;
                this.columnEcontr_item.AllowDBNull = false;
            }
            
            public MNL_EXRow NewMNL_EXRow() {
                return ((MNL_EXRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MNL_EXRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(MNL_EXRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.MNL_EXRowChanged != null)) {
                    this.MNL_EXRowChanged(this, new MNL_EXRowChangeEvent(((MNL_EXRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.MNL_EXRowChanging != null)) {
                    this.MNL_EXRowChanging(this, new MNL_EXRowChangeEvent(((MNL_EXRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.MNL_EXRowDeleted != null)) {
                    this.MNL_EXRowDeleted(this, new MNL_EXRowChangeEvent(((MNL_EXRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.MNL_EXRowDeleting != null)) {
                    this.MNL_EXRowDeleting(this, new MNL_EXRowChangeEvent(((MNL_EXRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveMNL_EXRow(MNL_EXRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///数据库中MNL_EX表的各项属性
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class MNL_EXRow : global::System.Data.DataRow {

            private MNL_EXDataTable tableMNL_EX;
            
            internal MNL_EXRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMNL_EX = ((MNL_EXDataTable)(this.Table));
            }
            
            public string Ex_mark {
                get {
                    try {
                        return ((string)(this[this.tableMNL_EX.Ex_markColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_EX.Ex_markColumn] = value;
                }
            }
            
            public string Emanual_no {
                get {
                    return ((string)(this[this.tableMNL_EX.Emanual_noColumn]));
                }
                set {
                    this[this.tableMNL_EX.Emanual_noColumn] = value;
                }
            }
            
            public string Econtr_item {
                get {
                    return ((string)(this[this.tableMNL_EX.Econtr_itemColumn]));
                }
                set {
                    this[this.tableMNL_EX.Econtr_itemColumn] = value;
                }
            }
            
            public string Ecode_t {
                get {
                    try {
                        return ((string)(this[this.tableMNL_EX.Ecode_tColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_EX.Ecode_tColumn] = value;
                }
            }
            
            public string Eg_name {
                get {
                    try {
                        return ((string)(this[this.tableMNL_EX.Eg_nameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_EX.Eg_nameColumn] = value;
                }
            }
            
            public string Eg_model {
                get {
                    try {
                        return ((string)(this[this.tableMNL_EX.Eg_modelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_EX.Eg_modelColumn] = value;
                }
            }
            
            public string Eunit_price {
                get {
                    try {
                        return ((string)(this[this.tableMNL_EX.Eunit_priceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_EX.Eunit_priceColumn] = value;
                }
            }
            
            public string Eappr_qty {
                get {
                    try {
                        return ((string)(this[this.tableMNL_EX.Eappr_qtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_EX.Eappr_qtyColumn] = value;
                }
            }
            
            public string Efact_qty {
                get {
                    try {
                        return ((string)(this[this.tableMNL_EX.Efact_qtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_EX.Efact_qtyColumn] = value;
                }
            }
            
            public string Eunit_1 {
                get {
                    try {
                        return ((string)(this[this.tableMNL_EX.Eunit_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMNL_EX.Eunit_1Column] = value;
                }
            }
            
            public bool IsEx_markNull() {
                return this.IsNull(this.tableMNL_EX.Ex_markColumn);
            }
            
            public void SetEx_markNull() {
                this[this.tableMNL_EX.Ex_markColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEcode_tNull() {
                return this.IsNull(this.tableMNL_EX.Ecode_tColumn);
            }
            
            public void SetEcode_tNull() {
                this[this.tableMNL_EX.Ecode_tColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEg_nameNull() {
                return this.IsNull(this.tableMNL_EX.Eg_nameColumn);
            }
            
            public void SetEg_nameNull() {
                this[this.tableMNL_EX.Eg_nameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEg_modelNull() {
                return this.IsNull(this.tableMNL_EX.Eg_modelColumn);
            }
            
            public void SetEg_modelNull() {
                this[this.tableMNL_EX.Eg_modelColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEunit_priceNull() {
                return this.IsNull(this.tableMNL_EX.Eunit_priceColumn);
            }
            
            public void SetEunit_priceNull() {
                this[this.tableMNL_EX.Eunit_priceColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEappr_qtyNull() {
                return this.IsNull(this.tableMNL_EX.Eappr_qtyColumn);
            }
            
            public void SetEappr_qtyNull() {
                this[this.tableMNL_EX.Eappr_qtyColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEfact_qtyNull() {
                return this.IsNull(this.tableMNL_EX.Efact_qtyColumn);
            }
            
            public void SetEfact_qtyNull() {
                this[this.tableMNL_EX.Efact_qtyColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEunit_1Null() {
                return this.IsNull(this.tableMNL_EX.Eunit_1Column);
            }
            
            public void SetEunit_1Null() {
                this[this.tableMNL_EX.Eunit_1Column] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///MNL_EX变化后的事件类
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class MNL_EXRowChangeEvent : global::System.EventArgs {
            
            private MNL_EXRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            public MNL_EXRowChangeEvent(MNL_EXRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            ///数据库中MNL_EX表的各项属性
            ///</summary>
            public MNL_EXRow Row {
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
    }
}
