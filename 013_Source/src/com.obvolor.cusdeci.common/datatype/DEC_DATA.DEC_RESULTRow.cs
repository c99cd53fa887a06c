/*
 * Adds null handling and a row-change event type to the DEC_DATA typed DataSet. The DEC_RESULTRow
 * methods come in pairs, one pair per column. IsXNull tests the column through DataRow.IsNull, and
 * SetXNull writes DBNull into it; both reach the column object through tableDEC_RESULT instead of
 * by name. DEC_RESULTRowChangeEvent carries one row and the DataRowAction that happened to it. The
 * delegates give each table's row-change events a typed handler signature.
 */
namespace com.obvolor.cusdeci.common.datatype {
    using System;
    using System.Data;
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class DEC_DATA : DataSet {
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public partial class DEC_RESULTRow : DataRow {
            
            /// <summary>
            /// Writing Convert.DBNull sets the database-null state that IsTRAF_MODENull detects;
            /// like any other assignment, it can change the row's RowState.
            /// </summary>
            public void SetTRAF_MODENull() {
                this[this.tableDEC_RESULT.TRAF_MODEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Only DBNull counts as null here, so an empty string or a zero value makes this
            /// return false.
            /// </summary>
            public bool IsVOYAGE_NONull() {
                return this.IsNull(this.tableDEC_RESULT.VOYAGE_NOColumn);
            }
            
            public void SetVOYAGE_NONull() {
                this[this.tableDEC_RESULT.VOYAGE_NOColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsNET_WTNull() {
                return this.IsNull(this.tableDEC_RESULT.NET_WTColumn);
            }
            
            public void SetNET_WTNull() {
                this[this.tableDEC_RESULT.NET_WTColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsGROSS_WTNull() {
                return this.IsNull(this.tableDEC_RESULT.GROSS_WTColumn);
            }
            
            public void SetGROSS_WTNull() {
                this[this.tableDEC_RESULT.GROSS_WTColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsD_DATENull() {
                return this.IsNull(this.tableDEC_RESULT.D_DATEColumn);
            }
            
            public void SetD_DATENull() {
                this[this.tableDEC_RESULT.D_DATEColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class DEC_RESULTRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Both fields are set once in the constructor and exposed read-only, so a handler
            /// cannot swap the row or the action.
            /// </summary>
            private DEC_RESULTRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores the row and the action exactly as given, with no check that row is non-null.
            /// </summary>
            public DEC_RESULTRowChangeEvent(DEC_RESULTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public DEC_RESULTRow Row {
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
        /// Handlers receive the sender plus the typed argument, so they can read e.Row as a
        /// DEC_RESULTRow without casting.
        /// </summary>
        public delegate void DEC_RESULTRowChangeEventHandler(object sender, DEC_RESULTRowChangeEvent e);
        
        /// <summary>
        /// The remaining delegates follow the same pattern, each paired with its own table's
        /// row-change argument class.
        /// </summary>
        public delegate void FORM_CERTIFICATERowChangeEventHandler(object sender, FORM_CERTIFICATERowChangeEvent e);
        
        public delegate void FORM_CONTAINERRowChangeEventHandler(object sender, FORM_CONTAINERRowChangeEvent e);
        
        public delegate void FORM_FREETXTRowChangeEventHandler(object sender, FORM_FREETXTRowChangeEvent e);
        
        public delegate void FORM_HEADRowChangeEventHandler(object sender, FORM_HEADRowChangeEvent e);
        
        public delegate void FORM_LISTRowChangeEventHandler(object sender, FORM_LISTRowChangeEvent e);
        
        public delegate void FORM_RISKRowChangeEventHandler(object sender, FORM_RISKRowChangeEvent e);
        
        public delegate void FORM_SIGNRowChangeEventHandler(object sender, FORM_SIGNRowChangeEvent e);
        
        public delegate void INTERFACE_VERSIONRowChangeEventHandler(object sender, INTERFACE_VERSIONRowChangeEvent e);
    }
}
