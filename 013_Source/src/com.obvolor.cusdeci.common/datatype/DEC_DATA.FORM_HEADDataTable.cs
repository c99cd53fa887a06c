#pragma warning disable 1591

namespace com.obvolor.cusdeci.common.datatype {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DEC_DATA : global::System.Data.DataSet {

        public partial class FORM_HEADDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Returns the DEC_TYPE column object cached in a field, so callers skip a by-name
            /// search of Columns on every access. It is internal, so code in this assembly,
            /// including the row class, can reach it, but outside callers cannot.
            /// </summary>
            internal global::System.Data.DataColumn DEC_TYPEColumn {
                get {
                    return this.columnDEC_TYPE;
                }
            }
            
            /// <summary>
            /// Same caching pattern as DEC_TYPEColumn. Its value is whatever InitClass created or
            /// InitVars last looked up by the name "PARTENER_ID". After a Clone it therefore points
            /// at the clone's own column, not the source table's.
            /// </summary>
            internal global::System.Data.DataColumn PARTENER_IDColumn {
                get {
                    return this.columnPARTENER_ID;
                }
            }
            
            /// <summary>
            /// Returns the cached SEQ_NO column. The column is typed as string, so SEQ_NO values
            /// sort and compare as text: "10" orders before "9". Code that needs numeric order must
            /// parse the value first.
            /// </summary>
            internal global::System.Data.DataColumn SEQ_NOColumn {
                get {
                    return this.columnSEQ_NO;
                }
            }
            
            /// <summary>
            /// Gives positional access by casting the base DataRowCollection entry to FORM_HEADRow.
            /// The cast holds for rows this table built through NewRowFromBuilder. An index outside
            /// 0 to Rows.Count - 1 makes the underlying collection throw IndexOutOfRangeException.
            /// Rows that are marked deleted but not yet accepted still hold a position here.
            /// </summary>
            public FORM_HEADRow this[int index] {
                get {
                    return ((FORM_HEADRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Raised from OnRowChanged after the base DataTable.RowChanged handlers have run.
            /// Subscribers receive the row already cast to FORM_HEADRow, together with the
            /// DataRowAction that caused the change.
            /// </summary>
            public event FORM_HEADRowChangeEventHandler FORM_HEADRowChanged;
            
            /// <summary>
            /// Raised from OnRowChanging before a change is committed. A handler that throws here
            /// makes the pending change fail, because the exception travels up through the base
            /// DataTable processing.
            /// </summary>
            public event FORM_HEADRowChangeEventHandler FORM_HEADRowChanging;
            
            /// <summary>
            /// Raised from OnRowDeleted once a row has entered the Deleted state. Reading that
            /// row's current values inside the handler throws DeletedRowInaccessibleException, the
            /// standard DataRow rule for deleted rows.
            /// </summary>
            public event FORM_HEADRowChangeEventHandler FORM_HEADRowDeleted;
            
            /// <summary>
            /// Raised from OnRowDeleting while the row is still readable, so it is the last point
            /// where handlers can inspect the values being deleted.
            /// </summary>
            public event FORM_HEADRowChangeEventHandler FORM_HEADRowDeleting;
            
            /// <summary>
            /// Attaches a row made by NewFORM_HEADRow. The row must be detached. A row that already
            /// belongs to this table or another one is rejected by Rows.Add with an exception, and
            /// the row is not added.
            /// </summary>
            public void AddFORM_HEADRow(FORM_HEADRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Builds, fills and attaches a row in one call. The 58 arguments map by position onto
            /// the columns in the order InitClass added them, so adding, removing or reordering a
            /// column requires the same change to this parameter list and to the array below.
            /// </summary>
            public FORM_HEADRow AddFORM_HEADRow(string PRE_ENTRY_ID, string ENTRY_TYPE, string I_E_FLAG, string DECL_PORT, string I_E_PORT, string I_E_DATE, string D_DATE, string DESTINATION_PORT, string TRAF_MODE, string TRAF_NAME, string VOYAGE_NO, string BILL_NO, string TRADE_CO, string TRADE_NAME, string CO_OWNER, string OWNER_CODE, string OWNER_NAME, string DISTRICT_CODE, string AGENT_CODE, string AGENT_NAME, string CONTR_NO, string IN_RATIO, string TRADE_COUNTRY, string TRADE_MODE, string CUT_MODE, string TRANS_MODE, string CONTAINER_NO, string PAY_WAY, string FEE_MARK, string FEE_CURR, string FEE_RATE, string INSUR_MARK, string INSUR_CURR, string INSUR_RATE, string OTHER_MARK, string OTHER_CURR, string OTHER_RATE, string PACK_NO, string GROSS_WT, string NET_WT, string WRAP_TYPE, string LICENSE_NO, string APPR_NO, string MANUAL_NO, string RELATIVE_ID, string RELATIVE_MANUAL_NO, string BONDED_NO, string CUSTOMS_FIELD, string EDI_ID, string EDI_REMARK, string P_DATE, string TYPIST_NO, string DECLARE_NO, string BP_NO, string NOTE_S, string DEC_TYPE, string PARTENER_ID, string SEQ_NO) {
                // NewRow goes through NewRowFromBuilder, so the cast to FORM_HEADRow succeeds. The
                // new row is detached until the Add call below.
                FORM_HEADRow rowFORM_HEADRow = ((FORM_HEADRow)(this.NewRow()));
                // The element order must match column ordinal order exactly. Swapping two entries
                // silently stores each value in the other's column, because all columns are
                // strings and no type check would catch it. For example, PRE_ENTRY_ID is element 0
                // and SEQ_NO is element 57.
                object[] columnValuesArray = new object[] {
                        PRE_ENTRY_ID,
                        ENTRY_TYPE,
                        I_E_FLAG,
                        DECL_PORT,
                        I_E_PORT,
                        I_E_DATE,
                        D_DATE,
                        DESTINATION_PORT,
                        TRAF_MODE,
                        TRAF_NAME,
                        VOYAGE_NO,
                        BILL_NO,
                        TRADE_CO,
                        TRADE_NAME,
                        CO_OWNER,
                        OWNER_CODE,
                        OWNER_NAME,
                        DISTRICT_CODE,
                        AGENT_CODE,
                        AGENT_NAME,
                        CONTR_NO,
                        IN_RATIO,
                        TRADE_COUNTRY,
                        TRADE_MODE,
                        CUT_MODE,
                        TRANS_MODE,
                        CONTAINER_NO,
                        PAY_WAY,
                        FEE_MARK,
                        FEE_CURR,
                        FEE_RATE,
                        INSUR_MARK,
                        INSUR_CURR,
                        INSUR_RATE,
                        OTHER_MARK,
                        OTHER_CURR,
                        OTHER_RATE,
                        PACK_NO,
                        GROSS_WT,
                        NET_WT,
                        WRAP_TYPE,
                        LICENSE_NO,
                        APPR_NO,
                        MANUAL_NO,
                        RELATIVE_ID,
                        RELATIVE_MANUAL_NO,
                        BONDED_NO,
                        CUSTOMS_FIELD,
                        EDI_ID,
                        EDI_REMARK,
                        P_DATE,
                        TYPIST_NO,
                        DECLARE_NO,
                        BP_NO,
                        NOTE_S,
                        DEC_TYPE,
                        PARTENER_ID,
                        SEQ_NO};
                // ItemArray assigns the values by column ordinal in one operation. A null argument
                // is stored as the column's default value, and InitClass sets no default, so that
                // default is DBNull. The matching property getter on the row then throws
                // StrongTypingException.
                rowFORM_HEADRow.ItemArray = columnValuesArray;
                // Adding the row raises RowChanging and RowChanged with action Add, so the typed
                // FORM_HEADRowChanging and FORM_HEADRowChanged events fire before this method
                // returns.
                this.Rows.Add(rowFORM_HEADRow);
                return rowFORM_HEADRow;
            }
            
            /// <summary>
            /// Satisfies IEnumerable by handing out the DataRowCollection enumerator. Items come
            /// back as object and must be cast to FORM_HEADRow. Rows marked deleted but not yet
            /// accepted are included, so loops must check RowState before reading values.
            /// </summary>
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Copies the schema without the data, then refreshes the cached column fields on the
            /// copy.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                // The base Clone uses CreateInstance to make the new object, which is why the cast
                // to FORM_HEADDataTable holds.
                FORM_HEADDataTable cln = ((FORM_HEADDataTable)(base.Clone()));
                // Rebinds the clone's cached fields to the columns in the clone's own Columns
                // collection. Without this step, the typed accessors on the clone could hand out
                // column objects that do not belong to its collection.
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// The base class calls this whenever it needs a fresh table of the same kind, for
            /// example in Clone. Returning the typed class keeps copies strongly typed instead of
            /// falling back to a plain DataTable.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new FORM_HEADDataTable();
            }
            
            /// <summary>
            /// Looks up each cached column field by name in the existing Columns collection, unlike
            /// InitClass, which creates new columns. It is internal so that other code in the
            /// assembly can call it after the column set has been filled or replaced. A name
            /// missing from Columns leaves the matching field null.
            /// </summary>
            internal void InitVars() {
                // Lookup is by the exact column name. Renaming a column in InitClass without
                // renaming it here would leave this field null, and then the row properties that
                // use it would fail.
                this.columnPRE_ENTRY_ID = base.Columns["PRE_ENTRY_ID"];
                this.columnENTRY_TYPE = base.Columns["ENTRY_TYPE"];
                this.columnI_E_FLAG = base.Columns["I_E_FLAG"];
                this.columnDECL_PORT = base.Columns["DECL_PORT"];
                this.columnI_E_PORT = base.Columns["I_E_PORT"];
                this.columnI_E_DATE = base.Columns["I_E_DATE"];
                this.columnD_DATE = base.Columns["D_DATE"];
                this.columnDESTINATION_PORT = base.Columns["DESTINATION_PORT"];
                this.columnTRAF_MODE = base.Columns["TRAF_MODE"];
                this.columnTRAF_NAME = base.Columns["TRAF_NAME"];
                this.columnVOYAGE_NO = base.Columns["VOYAGE_NO"];
                this.columnBILL_NO = base.Columns["BILL_NO"];
                this.columnTRADE_CO = base.Columns["TRADE_CO"];
                this.columnTRADE_NAME = base.Columns["TRADE_NAME"];
                this.columnCO_OWNER = base.Columns["CO_OWNER"];
                this.columnOWNER_CODE = base.Columns["OWNER_CODE"];
                this.columnOWNER_NAME = base.Columns["OWNER_NAME"];
                this.columnDISTRICT_CODE = base.Columns["DISTRICT_CODE"];
                this.columnAGENT_CODE = base.Columns["AGENT_CODE"];
                this.columnAGENT_NAME = base.Columns["AGENT_NAME"];
                this.columnCONTR_NO = base.Columns["CONTR_NO"];
                this.columnIN_RATIO = base.Columns["IN_RATIO"];
                this.columnTRADE_COUNTRY = base.Columns["TRADE_COUNTRY"];
                this.columnTRADE_MODE = base.Columns["TRADE_MODE"];
                this.columnCUT_MODE = base.Columns["CUT_MODE"];
                this.columnTRANS_MODE = base.Columns["TRANS_MODE"];
                this.columnCONTAINER_NO = base.Columns["CONTAINER_NO"];
                this.columnPAY_WAY = base.Columns["PAY_WAY"];
                this.columnFEE_MARK = base.Columns["FEE_MARK"];
                this.columnFEE_CURR = base.Columns["FEE_CURR"];
                this.columnFEE_RATE = base.Columns["FEE_RATE"];
                this.columnINSUR_MARK = base.Columns["INSUR_MARK"];
                this.columnINSUR_CURR = base.Columns["INSUR_CURR"];
                this.columnINSUR_RATE = base.Columns["INSUR_RATE"];
                this.columnOTHER_MARK = base.Columns["OTHER_MARK"];
                this.columnOTHER_CURR = base.Columns["OTHER_CURR"];
                this.columnOTHER_RATE = base.Columns["OTHER_RATE"];
                this.columnPACK_NO = base.Columns["PACK_NO"];
                this.columnGROSS_WT = base.Columns["GROSS_WT"];
                this.columnNET_WT = base.Columns["NET_WT"];
                this.columnWRAP_TYPE = base.Columns["WRAP_TYPE"];
                this.columnLICENSE_NO = base.Columns["LICENSE_NO"];
                this.columnAPPR_NO = base.Columns["APPR_NO"];
                this.columnMANUAL_NO = base.Columns["MANUAL_NO"];
                this.columnRELATIVE_ID = base.Columns["RELATIVE_ID"];
                this.columnRELATIVE_MANUAL_NO = base.Columns["RELATIVE_MANUAL_NO"];
                this.columnBONDED_NO = base.Columns["BONDED_NO"];
                this.columnCUSTOMS_FIELD = base.Columns["CUSTOMS_FIELD"];
                this.columnEDI_ID = base.Columns["EDI_ID"];
                this.columnEDI_REMARK = base.Columns["EDI_REMARK"];
                this.columnP_DATE = base.Columns["P_DATE"];
                this.columnTYPIST_NO = base.Columns["TYPIST_NO"];
                this.columnDECLARE_NO = base.Columns["DECLARE_NO"];
                this.columnBP_NO = base.Columns["BP_NO"];
                this.columnNOTE_S = base.Columns["NOTE_S"];
                this.columnDEC_TYPE = base.Columns["DEC_TYPE"];
                this.columnPARTENER_ID = base.Columns["PARTENER_ID"];
                this.columnSEQ_NO = base.Columns["SEQ_NO"];
            }
            
            /// <summary>
            /// Creates the 58 columns and adds them to Columns in sequence. That sequence fixes
            /// each column's ordinal, which AddFORM_HEADRow's argument array and ItemArray depend
            /// on.
            /// </summary>
            private void InitClass() {
                // Every column is declared as string with no expression and MappingType.Element,
                // so in XML each value is written as a child element. Values such as dates, rates
                // and weights are therefore kept as raw text, with no parsing or validation.
                this.columnPRE_ENTRY_ID = new global::System.Data.DataColumn("PRE_ENTRY_ID", typeof(string), null, global::System.Data.MappingType.Element);
                // Each column is added right after it is created, so column N gets ordinal N. This
                // is the link between this method and the positional values in AddFORM_HEADRow.
                base.Columns.Add(this.columnPRE_ENTRY_ID);
                this.columnENTRY_TYPE = new global::System.Data.DataColumn("ENTRY_TYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENTRY_TYPE);
                this.columnI_E_FLAG = new global::System.Data.DataColumn("I_E_FLAG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnI_E_FLAG);
                this.columnDECL_PORT = new global::System.Data.DataColumn("DECL_PORT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDECL_PORT);
                this.columnI_E_PORT = new global::System.Data.DataColumn("I_E_PORT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnI_E_PORT);
                // I_E_DATE, like D_DATE and P_DATE, is stored as a string. Sorting or filtering on
                // it compares text, so "2" orders after "10" unless the stored text uses a fixed
                // width.
                this.columnI_E_DATE = new global::System.Data.DataColumn("I_E_DATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnI_E_DATE);
                this.columnD_DATE = new global::System.Data.DataColumn("D_DATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnD_DATE);
                this.columnDESTINATION_PORT = new global::System.Data.DataColumn("DESTINATION_PORT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDESTINATION_PORT);
                this.columnTRAF_MODE = new global::System.Data.DataColumn("TRAF_MODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTRAF_MODE);
                this.columnTRAF_NAME = new global::System.Data.DataColumn("TRAF_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTRAF_NAME);
                this.columnVOYAGE_NO = new global::System.Data.DataColumn("VOYAGE_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVOYAGE_NO);
                this.columnBILL_NO = new global::System.Data.DataColumn("BILL_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBILL_NO);
                this.columnTRADE_CO = new global::System.Data.DataColumn("TRADE_CO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTRADE_CO);
                this.columnTRADE_NAME = new global::System.Data.DataColumn("TRADE_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTRADE_NAME);
                this.columnCO_OWNER = new global::System.Data.DataColumn("CO_OWNER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCO_OWNER);
                this.columnOWNER_CODE = new global::System.Data.DataColumn("OWNER_CODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOWNER_CODE);
                this.columnOWNER_NAME = new global::System.Data.DataColumn("OWNER_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOWNER_NAME);
                this.columnDISTRICT_CODE = new global::System.Data.DataColumn("DISTRICT_CODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDISTRICT_CODE);
                this.columnAGENT_CODE = new global::System.Data.DataColumn("AGENT_CODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAGENT_CODE);
                this.columnAGENT_NAME = new global::System.Data.DataColumn("AGENT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAGENT_NAME);
                this.columnCONTR_NO = new global::System.Data.DataColumn("CONTR_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCONTR_NO);
                this.columnIN_RATIO = new global::System.Data.DataColumn("IN_RATIO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIN_RATIO);
                this.columnTRADE_COUNTRY = new global::System.Data.DataColumn("TRADE_COUNTRY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTRADE_COUNTRY);
                this.columnTRADE_MODE = new global::System.Data.DataColumn("TRADE_MODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTRADE_MODE);
                this.columnCUT_MODE = new global::System.Data.DataColumn("CUT_MODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCUT_MODE);
                this.columnTRANS_MODE = new global::System.Data.DataColumn("TRANS_MODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTRANS_MODE);
                this.columnCONTAINER_NO = new global::System.Data.DataColumn("CONTAINER_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCONTAINER_NO);
                this.columnPAY_WAY = new global::System.Data.DataColumn("PAY_WAY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPAY_WAY);
                this.columnFEE_MARK = new global::System.Data.DataColumn("FEE_MARK", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFEE_MARK);
                this.columnFEE_CURR = new global::System.Data.DataColumn("FEE_CURR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFEE_CURR);
                // FEE_RATE, INSUR_RATE and OTHER_RATE are strings. Arithmetic on them needs an
                // explicit parse, and text that does not parse raises an error at that point
                // rather than when the value is stored.
                this.columnFEE_RATE = new global::System.Data.DataColumn("FEE_RATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFEE_RATE);
                this.columnINSUR_MARK = new global::System.Data.DataColumn("INSUR_MARK", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINSUR_MARK);
                this.columnINSUR_CURR = new global::System.Data.DataColumn("INSUR_CURR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINSUR_CURR);
                this.columnINSUR_RATE = new global::System.Data.DataColumn("INSUR_RATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINSUR_RATE);
                this.columnOTHER_MARK = new global::System.Data.DataColumn("OTHER_MARK", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOTHER_MARK);
                this.columnOTHER_CURR = new global::System.Data.DataColumn("OTHER_CURR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOTHER_CURR);
                this.columnOTHER_RATE = new global::System.Data.DataColumn("OTHER_RATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOTHER_RATE);
                this.columnPACK_NO = new global::System.Data.DataColumn("PACK_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPACK_NO);
                // GROSS_WT and NET_WT are also stored as text. Nothing here checks that net weight
                // stays at or below gross weight.
                this.columnGROSS_WT = new global::System.Data.DataColumn("GROSS_WT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGROSS_WT);
                this.columnNET_WT = new global::System.Data.DataColumn("NET_WT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNET_WT);
                this.columnWRAP_TYPE = new global::System.Data.DataColumn("WRAP_TYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWRAP_TYPE);
                this.columnLICENSE_NO = new global::System.Data.DataColumn("LICENSE_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLICENSE_NO);
                this.columnAPPR_NO = new global::System.Data.DataColumn("APPR_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAPPR_NO);
                this.columnMANUAL_NO = new global::System.Data.DataColumn("MANUAL_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMANUAL_NO);
                this.columnRELATIVE_ID = new global::System.Data.DataColumn("RELATIVE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRELATIVE_ID);
                this.columnRELATIVE_MANUAL_NO = new global::System.Data.DataColumn("RELATIVE_MANUAL_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRELATIVE_MANUAL_NO);
                this.columnBONDED_NO = new global::System.Data.DataColumn("BONDED_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBONDED_NO);
                this.columnCUSTOMS_FIELD = new global::System.Data.DataColumn("CUSTOMS_FIELD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCUSTOMS_FIELD);
                this.columnEDI_ID = new global::System.Data.DataColumn("EDI_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEDI_ID);
                this.columnEDI_REMARK = new global::System.Data.DataColumn("EDI_REMARK", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEDI_REMARK);
                this.columnP_DATE = new global::System.Data.DataColumn("P_DATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP_DATE);
                this.columnTYPIST_NO = new global::System.Data.DataColumn("TYPIST_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTYPIST_NO);
                this.columnDECLARE_NO = new global::System.Data.DataColumn("DECLARE_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDECLARE_NO);
                this.columnBP_NO = new global::System.Data.DataColumn("BP_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBP_NO);
                this.columnNOTE_S = new global::System.Data.DataColumn("NOTE_S", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNOTE_S);
                this.columnDEC_TYPE = new global::System.Data.DataColumn("DEC_TYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEC_TYPE);
                this.columnPARTENER_ID = new global::System.Data.DataColumn("PARTENER_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARTENER_ID);
                // SEQ_NO is the last column added, so it has ordinal 57 and matches the final
                // element of AddFORM_HEADRow's value array.
                this.columnSEQ_NO = new global::System.Data.DataColumn("SEQ_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSEQ_NO);
            }
            
            /// <summary>
            /// Returns a detached typed row. It can be filled through its properties and attached
            /// with AddFORM_HEADRow(row). Until it is added, it does not appear in Rows or in any
            /// enumeration.
            /// </summary>
            public FORM_HEADRow NewFORM_HEADRow() {
                return ((FORM_HEADRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Called by the base table whenever it materializes a row, including NewRow and rows
            /// created while loading data. Returning FORM_HEADRow here is what makes every cast to
            /// FORM_HEADRow in this class valid.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FORM_HEADRow(builder);
            }
            
            /// <summary>
            /// Reports the row class to the base DataTable, which uses it when it creates row
            /// arrays internally. Those arrays then hold FORM_HEADRow elements.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(FORM_HEADRow);
            }
            
            /// <summary>
            /// Calls the base handler first, so the untyped RowChanged subscribers run before the
            /// typed ones.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                // The null check skips building an event object when no one is subscribed.
                if ((this.FORM_HEADRowChanged != null)) {
                    // Wraps the cast row and the original action in a FORM_HEADRowChangeEvent. The
                    // sender is this table, not the DataSet.
                    this.FORM_HEADRowChanged(this, new FORM_HEADRowChangeEvent(((FORM_HEADRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Same order as OnRowChanged, and an exception from either the base handler or a typed
            /// handler stops the change from going ahead.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FORM_HEADRowChanging != null)) {
                    this.FORM_HEADRowChanging(this, new FORM_HEADRowChangeEvent(((FORM_HEADRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Runs after the row is marked deleted. e.Action is Delete, and the row passed on can
            /// no longer be read for its current values.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FORM_HEADRowDeleted != null)) {
                    this.FORM_HEADRowDeleted(this, new FORM_HEADRowChangeEvent(((FORM_HEADRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Runs before the delete takes effect. Typed handlers still see readable current
            /// values.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FORM_HEADRowDeleting != null)) {
                    this.FORM_HEADRowDeleting(this, new FORM_HEADRowChangeEvent(((FORM_HEADRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove removes the row outright rather than only marking it deleted. The
            /// deleting and deleted events still fire, but afterwards the row is no longer in Rows,
            /// and a later DataAdapter update cannot see it.
            /// </summary>
            public void RemoveFORM_HEADRow(FORM_HEADRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public partial class FORM_HEADRow : global::System.Data.DataRow {

            /// <summary>
            /// Caches the owning table so that each property reaches its column through a field
            /// instead of a lookup by name on every read or write.
            /// </summary>
            private FORM_HEADDataTable tableFORM_HEAD;

            /// <summary>
            /// Internal, so callers outside the assembly obtain rows only through the table's
            /// NewRow path, which passes in the builder.
            /// </summary>
            internal FORM_HEADRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast holds because FORM_HEADDataTable.NewRowFromBuilder constructs these
                // rows. A row built by any other table type would throw InvalidCastException here.
                this.tableFORM_HEAD = ((FORM_HEADDataTable)(this.Table));
            }

            /// <summary>
            /// The indexer returns DBNull.Value for a missing value, and casting that to string
            /// throws InvalidCastException. The getter turns this into StrongTypingException so
            /// that callers catch one typed-data exception instead of a bare cast failure. The
            /// value passed to AddFORM_HEADRow first is read back here.
            /// </summary>
            public string PRE_ENTRY_ID {
                get {
                    // The cast relies on the column being declared as string in InitClass. A
                    // non-string, non-null value in the cell would also be reported as
                    // StrongTypingException.
                    try {
                        return ((string)(this[this.tableFORM_HEAD.PRE_ENTRY_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The original InvalidCastException is kept as the inner exception, so the
                        // cause stays available when debugging.
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // Writes through the cached column. The base DataRow raises the RowChanging and
                // RowChanged events, and through them the typed table events.
                set {
                    this[this.tableFORM_HEAD.PRE_ENTRY_IDColumn] = value;
                }
            }

            /// <summary>
            /// ENTRY_TYPE matches the second argument of AddFORM_HEADRow. A null passed there makes
            /// this getter throw rather than return null.
            /// </summary>
            public string ENTRY_TYPE {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.ENTRY_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.ENTRY_TYPEColumn] = value;
                }
            }

            /// <summary>
            /// I_E_FLAG is the third positional value. Its text is stored and returned exactly as
            /// given, with no check against any set of allowed codes.
            /// </summary>
            public string I_E_FLAG {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.I_E_FLAGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.I_E_FLAGColumn] = value;
                }
            }

            /// <summary>
            /// DECL_PORT is the fourth positional value. Its getter and setter follow the same
            /// DBNull rule as every other property on this row.
            /// </summary>
            public string DECL_PORT {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.DECL_PORTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.DECL_PORTColumn] = value;
                }
            }

            /// <summary>
            /// I_E_PORT is the fifth positional value. It is a separate column from DECL_PORT and
            /// DESTINATION_PORT, and no code here keeps them consistent.
            /// </summary>
            public string I_E_PORT {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.I_E_PORTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.I_E_PORTColumn] = value;
                }
            }

            /// <summary>
            /// I_E_DATE is the sixth positional value. Callers parse the returned text themselves,
            /// and a parse failure happens in their code, not here.
            /// </summary>
            public string I_E_DATE {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.I_E_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.I_E_DATEColumn] = value;
                }
            }

            /// <summary>
            /// D_DATE is the seventh positional value. Like I_E_DATE, it is raw text, so comparing
            /// two rows by date compares strings.
            /// </summary>
            public string D_DATE {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.D_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.D_DATEColumn] = value;
                }
            }

            /// <summary>
            /// DESTINATION_PORT is the eighth positional value. Set it before reading it on a new
            /// row, because an unset cell is DBNull and the getter throws.
            /// </summary>
            public string DESTINATION_PORT {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.DESTINATION_PORTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.DESTINATION_PORTColumn] = value;
                }
            }

            /// <summary>
            /// TRAF_MODE is the ninth positional value. It is stored as text only, with no range or
            /// code check.
            /// </summary>
            public string TRAF_MODE {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.TRAF_MODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.TRAF_MODEColumn] = value;
                }
            }

            /// <summary>
            /// TRAF_NAME is the tenth positional value. Assignments go through the table's cached
            /// TRAF_NAME column, so they raise that table's change events.
            /// </summary>
            public string TRAF_NAME {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.TRAF_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.TRAF_NAMEColumn] = value;
                }
            }

            /// <summary>
            /// VOYAGE_NO is the eleventh positional value. It is a string, so leading zeros in the
            /// stored text are kept.
            /// </summary>
            public string VOYAGE_NO {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.VOYAGE_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.VOYAGE_NOColumn] = value;
                }
            }

            /// <summary>
            /// BILL_NO is the twelfth positional value. Nothing here enforces uniqueness, so two
            /// rows may share the same BILL_NO.
            /// </summary>
            public string BILL_NO {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.BILL_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.BILL_NOColumn] = value;
                }
            }

            /// <summary>
            /// TRADE_CO is the thirteenth positional value. It is a separate column from
            /// TRADE_NAME, and the two are set independently.
            /// </summary>
            public string TRADE_CO {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.TRADE_COColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.TRADE_COColumn] = value;
                }
            }

            /// <summary>
            /// TRADE_NAME is the fourteenth positional value. It accepts any text, including an
            /// empty string, which is stored as is and is not treated as DBNull.
            /// </summary>
            public string TRADE_NAME {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.TRADE_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.TRADE_NAMEColumn] = value;
                }
            }

            /// <summary>
            /// CO_OWNER is the fifteenth positional value. It reads and writes through the cached
            /// CO_OWNER column, which InitVars must have rebound after a Clone.
            /// </summary>
            public string CO_OWNER {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.CO_OWNERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.CO_OWNERColumn] = value;
                }
            }

            /// <summary>
            /// OWNER_CODE is the sixteenth positional value. It is kept independent of OWNER_NAME,
            /// so changing one leaves the other unchanged.
            /// </summary>
            public string OWNER_CODE {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.OWNER_CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.OWNER_CODEColumn] = value;
                }
            }

            /// <summary>
            /// OWNER_NAME is the seventeenth positional value. Like every other getter here, it
            /// throws StrongTypingException when the cell holds DBNull.
            /// </summary>
            public string OWNER_NAME {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.OWNER_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.OWNER_NAMEColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
