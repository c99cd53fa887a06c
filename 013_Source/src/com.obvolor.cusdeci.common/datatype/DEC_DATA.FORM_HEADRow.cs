/*
 * Gives typed string access to the columns of one FORM_HEAD row in the DEC_DATA dataset, plus
 * paired helpers that test a column for DBNull or clear it to DBNull. Each property getter reads
 * the cell through the DataRow indexer, using a column object taken from the owning table field
 * tableFORM_HEAD, and casts it to string. When the cell holds DBNull, that cast raises
 * InvalidCastException, which the getter rethrows as a StrongTypingException. Setters write the
 * value straight back through the same indexer. Callers reading a column that may be empty should
 * test its Is...Null method first, and should clear a column with Set...Null.
 */
namespace com.obvolor.cusdeci.common.datatype {
	
	
	/// <summary>
	///Represents a strongly typed in-memory cache of data.
	///</summary>
	public partial class DEC_DATA : System.Data.DataSet {
		
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		public partial class FORM_HEADRow : global::System.Data.DataRow {
			
			/// <summary>
			/// String view of the DISTRICT_CODE column. Reading throws StrongTypingException while
			/// the cell is DBNull, so test IsDISTRICT_CODENull before reading a row whose district
			/// may be unset.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string DISTRICT_CODE {
				// Looks the cell up by DataColumn object rather than by name or index, so a column
				// reordering in the table does not change which cell is read.
				get {
					try {
						// Trace: with the cell set to "2201" the cast returns "2201". With the
						// cell holding DBNull.Value the cast fails, because DBNull is not a
						// string, and control moves to the catch below.
						return ((string)(this[this.tableFORM_HEAD.DISTRICT_CODEColumn]));
					}
					catch (global::System.InvalidCastException e) {
						// Wraps the cast failure so callers see the typed-dataset exception, with
						// the original InvalidCastException kept as the inner exception. Any other
						// non-string cell value would also land here and get the same DBNull
						// message.
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					// Writing through the row indexer raises the table's column-change events and
					// marks an unchanged row as modified, so an adapter update will later pick
					// this row up.
					this[this.tableFORM_HEAD.DISTRICT_CODEColumn] = value;
				}
			}
			
			/// <summary>
			/// AGENT_CODE string accessor, built the same way as DISTRICT_CODE: a DBNull cell makes
			/// the getter throw instead of returning null. IsAGENT_CODENull and SetAGENT_CODENull
			/// below are its null-safe companions.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string AGENT_CODE {
				get {
					try {
						// Returns the stored string unchanged. An empty string is a real value
						// here and comes back as "", not as an error; only DBNull fails the cast.
						return ((string)(this[this.tableFORM_HEAD.AGENT_CODEColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					// Assigns through the indexer, which checks the value against the column's
					// type and constraints. A write to a row that has been deleted is rejected by
					// DataRow before any value is stored.
					this[this.tableFORM_HEAD.AGENT_CODEColumn] = value;
				}
			}
			
			/// <summary>
			/// AGENT_NAME string accessor. It reads from the same row as AGENT_CODE, but nothing
			/// here links the two columns, so either one can be set or left DBNull independently.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string AGENT_NAME {
				get {
					try {
						// Cast succeeds for any stored string. For example, a cell set to "X"
						// earlier through the setter is returned as "X" on the next read.
						return ((string)(this[this.tableFORM_HEAD.AGENT_NAMEColumn]));
					}
					catch (global::System.InvalidCastException e) {
						// Reached when AGENT_NAME is DBNull, for instance after SetAGENT_NAMENull
						// has run. The StrongTypingException carries the cast failure as its inner
						// exception.
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.AGENT_NAMEColumn] = value;
				}
			}
			
			/// <summary>
			/// CONTR_NO string accessor. Reading it on a freshly created row whose cell is still
			/// DBNull throws, so IsCONTR_NONull is the check to make before reading it.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string CONTR_NO {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.CONTR_NOColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					// Stores the given string as the new cell value; the row keeps its original
					// version, so the previous value stays available to a change-tracking
					// comparison.
					this[this.tableFORM_HEAD.CONTR_NOColumn] = value;
				}
			}
			
			/// <summary>
			/// IN_RATIO is stored and returned as a string, not a number. Any numeric use needs the
			/// caller to parse it, and a parse failure would come from that caller, not from this
			/// accessor.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string IN_RATIO {
				get {
					try {
						// The value is returned as text exactly as stored, so "0.5" and ".5" are
						// distinct values to this accessor; no normalisation takes place.
						return ((string)(this[this.tableFORM_HEAD.IN_RATIOColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					// Writes the text as given. A null written here is passed straight to the
					// DataRow indexer, which decides how to store it; this setter performs no
					// check of its own.
					this[this.tableFORM_HEAD.IN_RATIOColumn] = value;
				}
			}
			
			/// <summary>
			/// TRADE_COUNTRY string accessor. Its null test and clearing helpers are
			/// IsTRADE_COUNTRYNull and SetTRADE_COUNTRYNull further down.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string TRADE_COUNTRY {
				get {
					try {
						// Same read path as the other columns: indexer lookup by column object,
						// then a direct cast to string with no conversion of other types.
						return ((string)(this[this.tableFORM_HEAD.TRADE_COUNTRYColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.TRADE_COUNTRYColumn] = value;
				}
			}
			
			/// <summary>
			/// TRADE_MODE string accessor; reading throws while the cell is DBNull, and writing
			/// replaces the cell's current value.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string TRADE_MODE {
				get {
					try {
						// The cast is a plain reference cast, so a cell holding a boxed value of
						// any non-string type also throws here rather than being converted with
						// ToString.
						return ((string)(this[this.tableFORM_HEAD.TRADE_MODEColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.TRADE_MODEColumn] = value;
				}
			}
			
			/// <summary>
			/// CUT_MODE string accessor, exposed as text like the other code-style columns in this
			/// row.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string CUT_MODE {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.CUT_MODEColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					// The set replaces the whole cell; there is no append or merge with the
					// previous value.
					this[this.tableFORM_HEAD.CUT_MODEColumn] = value;
				}
			}
			
			/// <summary>
			/// TRANS_MODE string accessor. TRAF_MODE, a different column, has its own null helpers
			/// below; the two are not tied together here.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string TRANS_MODE {
				get {
					try {
						// Read of TRANS_MODE by column object; throws StrongTypingException
						// through the catch when the cell is DBNull.
						return ((string)(this[this.tableFORM_HEAD.TRANS_MODEColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.TRANS_MODEColumn] = value;
				}
			}
			
			/// <summary>
			/// CONTAINER_NO string accessor; each row holds one value for this column, stored as a
			/// single string.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string CONTAINER_NO {
				get {
					try {
						// Returns the stored string as is, whatever its length or content;
						// splitting or validation is left to callers.
						return ((string)(this[this.tableFORM_HEAD.CONTAINER_NOColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.CONTAINER_NOColumn] = value;
				}
			}
			
			/// <summary>
			/// PAY_WAY string accessor, read and written through the same column object that
			/// IsPAY_WAYNull and SetPAY_WAYNull use.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string PAY_WAY {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.PAY_WAYColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.PAY_WAYColumn] = value;
				}
			}
			
			/// <summary>
			/// FEE_MARK string accessor. FEE_MARK, FEE_CURR and FEE_RATE sit in separate columns,
			/// and nothing in this class keeps them consistent with each other.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string FEE_MARK {
				get {
					try {
						// Reading FEE_MARK alone does not touch FEE_CURR or FEE_RATE; each
						// property maps to exactly one cell.
						return ((string)(this[this.tableFORM_HEAD.FEE_MARKColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.FEE_MARKColumn] = value;
				}
			}
			
			/// <summary>
			/// FEE_CURR string accessor; it can be DBNull while FEE_MARK holds a value, so each
			/// column needs its own null check before reading.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string FEE_CURR {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.FEE_CURRColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.FEE_CURRColumn] = value;
				}
			}
			
			/// <summary>
			/// FEE_RATE is kept as text. Example: setting "1.5" stores the string "1.5", and a
			/// later read returns the same string, not a number.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string FEE_RATE {
				get {
					try {
						// No numeric parsing happens here, so a non-numeric rate string is
						// returned without error.
						return ((string)(this[this.tableFORM_HEAD.FEE_RATEColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.FEE_RATEColumn] = value;
				}
			}
			
			/// <summary>
			/// INSUR_MARK string accessor, the first of three insurance columns that mirror the
			/// FEE_ trio in shape.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string INSUR_MARK {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.INSUR_MARKColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.INSUR_MARKColumn] = value;
				}
			}
			
			/// <summary>
			/// INSUR_CURR string accessor; throws on DBNull like its neighbours, so check
			/// IsINSUR_CURRNull first.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string INSUR_CURR {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.INSUR_CURRColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.INSUR_CURRColumn] = value;
				}
			}
			
			/// <summary>
			/// INSUR_RATE string accessor, stored as text in the same way as FEE_RATE.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string INSUR_RATE {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.INSUR_RATEColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					// Writing the rate does not recompute or check any other column in the row.
					this[this.tableFORM_HEAD.INSUR_RATEColumn] = value;
				}
			}
			
			/// <summary>
			/// OTHER_MARK string accessor, first of the OTHER_ trio that follows the same mark,
			/// currency and rate layout as the fee and insurance columns.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string OTHER_MARK {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.OTHER_MARKColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.OTHER_MARKColumn] = value;
				}
			}
			
			/// <summary>
			/// OTHER_CURR string accessor, read by the same cast-and-wrap pattern.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string OTHER_CURR {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.OTHER_CURRColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.OTHER_CURRColumn] = value;
				}
			}
			
			/// <summary>
			/// OTHER_RATE string accessor; text in, text out, with no parsing.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string OTHER_RATE {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.OTHER_RATEColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.OTHER_RATEColumn] = value;
				}
			}
			
			/// <summary>
			/// PACK_NO is held as a string, so a count like "12" is only a number once a caller
			/// parses it.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string PACK_NO {
				get {
					try {
						// Returns the text unchanged; leading zeros or spaces in the stored value
						// are preserved.
						return ((string)(this[this.tableFORM_HEAD.PACK_NOColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.PACK_NOColumn] = value;
				}
			}
			
			/// <summary>
			/// GROSS_WT string accessor. Weight values are text here; comparing GROSS_WT with
			/// NET_WT needs parsing by the caller, since string comparison of "9" and "10" orders
			/// them by character, not by value.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string GROSS_WT {
				get {
					try {
						// DBNull in GROSS_WT makes this cast fail and the catch rethrow;
						// IsGROSS_WTNull avoids that.
						return ((string)(this[this.tableFORM_HEAD.GROSS_WTColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.GROSS_WTColumn] = value;
				}
			}
			
			/// <summary>
			/// NET_WT string accessor, independent of GROSS_WT; no rule relating the two weights is
			/// enforced here.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string NET_WT {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.NET_WTColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.NET_WTColumn] = value;
				}
			}
			
			/// <summary>
			/// WRAP_TYPE string accessor for the row's WRAP_TYPE column.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string WRAP_TYPE {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.WRAP_TYPEColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.WRAP_TYPEColumn] = value;
				}
			}
			
			/// <summary>
			/// LICENSE_NO string accessor; an unset licence cell reads as an exception, not as
			/// null.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string LICENSE_NO {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.LICENSE_NOColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.LICENSE_NOColumn] = value;
				}
			}
			
			/// <summary>
			/// APPR_NO string accessor, same cast-and-wrap pattern.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string APPR_NO {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.APPR_NOColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.APPR_NOColumn] = value;
				}
			}
			
			/// <summary>
			/// MANUAL_NO string accessor. RELATIVE_MANUAL_NO further down is a separate column with
			/// its own accessor.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string MANUAL_NO {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.MANUAL_NOColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.MANUAL_NOColumn] = value;
				}
			}
			
			/// <summary>
			/// RELATIVE_ID string accessor; the value is just text in this row, and no lookup of
			/// another row is made here.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string RELATIVE_ID {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.RELATIVE_IDColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.RELATIVE_IDColumn] = value;
				}
			}
			
			/// <summary>
			/// RELATIVE_MANUAL_NO string accessor, independent of MANUAL_NO in this class.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string RELATIVE_MANUAL_NO {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.RELATIVE_MANUAL_NOColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.RELATIVE_MANUAL_NOColumn] = value;
				}
			}
			
			/// <summary>
			/// BONDED_NO string accessor for the BONDED_NO column.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string BONDED_NO {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.BONDED_NOColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.BONDED_NOColumn] = value;
				}
			}
			
			/// <summary>
			/// CUSTOMS_FIELD string accessor; throws StrongTypingException while the cell is
			/// DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string CUSTOMS_FIELD {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.CUSTOMS_FIELDColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.CUSTOMS_FIELDColumn] = value;
				}
			}
			
			/// <summary>
			/// EDI_ID string accessor. Reading it on a row where it was never assigned fails, so
			/// IsEDI_IDNull should guard the read.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string EDI_ID {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.EDI_IDColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.EDI_IDColumn] = value;
				}
			}
			
			/// <summary>
			/// EDI_REMARK string accessor; free text is stored and returned as given.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string EDI_REMARK {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.EDI_REMARKColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.EDI_REMARKColumn] = value;
				}
			}
			
			/// <summary>
			/// P_DATE is a string column, not a DateTime. Any date parsing or formatting belongs to
			/// callers, and a malformed date string reads back without error.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string P_DATE {
				get {
					try {
						// Because the cast is to string, a cell holding a boxed DateTime would
						// throw here and be reported as a DBNull failure, even though it is not
						// null.
						return ((string)(this[this.tableFORM_HEAD.P_DATEColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.P_DATEColumn] = value;
				}
			}
			
			/// <summary>
			/// TYPIST_NO string accessor for the TYPIST_NO column.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string TYPIST_NO {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.TYPIST_NOColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.TYPIST_NOColumn] = value;
				}
			}
			
			/// <summary>
			/// DECLARE_NO string accessor; reads throw on DBNull and writes overwrite the current
			/// value.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string DECLARE_NO {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.DECLARE_NOColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.DECLARE_NOColumn] = value;
				}
			}
			
			/// <summary>
			/// BP_NO string accessor, same pattern as the others.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string BP_NO {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.BP_NOColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.BP_NOColumn] = value;
				}
			}
			
			/// <summary>
			/// NOTE_S string accessor. Its null test, IsNOTE_SNull, is the last method in this
			/// class.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string NOTE_S {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.NOTE_SColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.NOTE_SColumn] = value;
				}
			}
			
			/// <summary>
			/// DEC_TYPE string accessor for the DEC_TYPE column.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string DEC_TYPE {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.DEC_TYPEColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.DEC_TYPEColumn] = value;
				}
			}
			
			/// <summary>
			/// PARTENER_ID string accessor; the member keeps the column's own spelling, so renaming
			/// it would break code bound to this name.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string PARTENER_ID {
				get {
					try {
						return ((string)(this[this.tableFORM_HEAD.PARTENER_IDColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.PARTENER_IDColumn] = value;
				}
			}
			
			/// <summary>
			/// SEQ_NO string accessor. It is held as text, so any ordering by sequence done on this
			/// value is string ordering unless the caller parses it.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public string SEQ_NO {
				get {
					try {
						// Same cast path; a DBNull SEQ_NO surfaces as StrongTypingException from
						// the catch below.
						return ((string)(this[this.tableFORM_HEAD.SEQ_NOColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFORM_HEAD.SEQ_NOColumn] = value;
				}
			}
			
			/// <summary>
			/// Reports whether PRE_ENTRY_ID currently holds DBNull. It reads the cell through
			/// DataRow.IsNull, which does not throw on null, so this is the check to make before
			/// any typed read of that column.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsPRE_ENTRY_IDNull() {
				// DataRow.IsNull returns true only for a DBNull cell; an empty string counts as
				// not null here.
				return this.IsNull(this.tableFORM_HEAD.PRE_ENTRY_IDColumn);
			}
			
			/// <summary>
			/// Clears PRE_ENTRY_ID by storing DBNull rather than an empty string, so
			/// IsPRE_ENTRY_IDNull returns true afterwards.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetPRE_ENTRY_IDNull() {
				// Convert.DBNull is the same singleton as DBNull.Value. The write raises
				// column-change events and, on an unchanged row, moves it to the modified state.
				this[this.tableFORM_HEAD.PRE_ENTRY_IDColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Null test for ENTRY_TYPE; true when the cell is DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsENTRY_TYPENull() {
				return this.IsNull(this.tableFORM_HEAD.ENTRY_TYPEColumn);
			}
			
			/// <summary>
			/// Sets ENTRY_TYPE to DBNull. If the column disallows nulls, the DataRow indexer
			/// rejects the write with an exception instead of storing it.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetENTRY_TYPENull() {
				this[this.tableFORM_HEAD.ENTRY_TYPEColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Null test for I_E_FLAG, safe to call whatever the cell holds.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsI_E_FLAGNull() {
				return this.IsNull(this.tableFORM_HEAD.I_E_FLAGColumn);
			}
			
			/// <summary>
			/// Clears I_E_FLAG to DBNull through the indexer, the same path a normal assignment
			/// takes.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetI_E_FLAGNull() {
				this[this.tableFORM_HEAD.I_E_FLAGColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Null test for DECL_PORT.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsDECL_PORTNull() {
				return this.IsNull(this.tableFORM_HEAD.DECL_PORTColumn);
			}
			
			/// <summary>
			/// Clears DECL_PORT. Calling it twice in a row leaves the cell DBNull both times; the
			/// second call stores the same DBNull value again.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetDECL_PORTNull() {
				this[this.tableFORM_HEAD.DECL_PORTColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Null test for I_E_PORT. It is a separate column from DECL_PORT and DESTINATION_PORT,
			/// each with its own pair of helpers.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsI_E_PORTNull() {
				return this.IsNull(this.tableFORM_HEAD.I_E_PORTColumn);
			}
			
			/// <summary>
			/// Clears I_E_PORT to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetI_E_PORTNull() {
				this[this.tableFORM_HEAD.I_E_PORTColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Null test for I_E_DATE; a true result means the cell holds DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsI_E_DATENull() {
				return this.IsNull(this.tableFORM_HEAD.I_E_DATEColumn);
			}
			
			/// <summary>
			/// Clears I_E_DATE by writing DBNull; a later IsI_E_DATENull call then returns true.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetI_E_DATENull() {
				this[this.tableFORM_HEAD.I_E_DATEColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Null test for D_DATE, independent of I_E_DATE and P_DATE.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsD_DATENull() {
				return this.IsNull(this.tableFORM_HEAD.D_DATEColumn);
			}
			
			/// <summary>
			/// Clears D_DATE to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetD_DATENull() {
				this[this.tableFORM_HEAD.D_DATEColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Null test for DESTINATION_PORT.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsDESTINATION_PORTNull() {
				return this.IsNull(this.tableFORM_HEAD.DESTINATION_PORTColumn);
			}
			
			/// <summary>
			/// Clears DESTINATION_PORT to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetDESTINATION_PORTNull() {
				this[this.tableFORM_HEAD.DESTINATION_PORTColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Null test for TRAF_MODE, a column distinct from TRANS_MODE.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsTRAF_MODENull() {
				return this.IsNull(this.tableFORM_HEAD.TRAF_MODEColumn);
			}
			
			/// <summary>
			/// Clears TRAF_MODE to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetTRAF_MODENull() {
				this[this.tableFORM_HEAD.TRAF_MODEColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Null test for TRAF_NAME.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsTRAF_NAMENull() {
				return this.IsNull(this.tableFORM_HEAD.TRAF_NAMEColumn);
			}
			
			/// <summary>
			/// Clears TRAF_NAME to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetTRAF_NAMENull() {
				this[this.tableFORM_HEAD.TRAF_NAMEColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Null test for VOYAGE_NO.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsVOYAGE_NONull() {
				return this.IsNull(this.tableFORM_HEAD.VOYAGE_NOColumn);
			}
			
			/// <summary>
			/// Clears VOYAGE_NO to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetVOYAGE_NONull() {
				this[this.tableFORM_HEAD.VOYAGE_NOColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Null test for BILL_NO.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsBILL_NONull() {
				return this.IsNull(this.tableFORM_HEAD.BILL_NOColumn);
			}
			
			/// <summary>
			/// Clears BILL_NO to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetBILL_NONull() {
				this[this.tableFORM_HEAD.BILL_NOColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Null test for TRADE_CO; TRADE_NAME, TRADE_MODE and TRADE_COUNTRY are separate
			/// columns with their own tests.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsTRADE_CONull() {
				return this.IsNull(this.tableFORM_HEAD.TRADE_COColumn);
			}
			
			/// <summary>
			/// Clears TRADE_CO to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetTRADE_CONull() {
				this[this.tableFORM_HEAD.TRADE_COColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Null test for TRADE_NAME.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsTRADE_NAMENull() {
				return this.IsNull(this.tableFORM_HEAD.TRADE_NAMEColumn);
			}
			
			/// <summary>
			/// Clears TRADE_NAME to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetTRADE_NAMENull() {
				this[this.tableFORM_HEAD.TRADE_NAMEColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Null test for CO_OWNER.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsCO_OWNERNull() {
				return this.IsNull(this.tableFORM_HEAD.CO_OWNERColumn);
			}
			
			/// <summary>
			/// Clears CO_OWNER to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetCO_OWNERNull() {
				this[this.tableFORM_HEAD.CO_OWNERColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Null test for OWNER_CODE; OWNER_NAME is checked separately.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsOWNER_CODENull() {
				return this.IsNull(this.tableFORM_HEAD.OWNER_CODEColumn);
			}
			
			/// <summary>
			/// Clears OWNER_CODE to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetOWNER_CODENull() {
				this[this.tableFORM_HEAD.OWNER_CODEColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Null test for OWNER_NAME.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsOWNER_NAMENull() {
				return this.IsNull(this.tableFORM_HEAD.OWNER_NAMEColumn);
			}
			
			/// <summary>
			/// Clears OWNER_NAME to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetOWNER_NAMENull() {
				this[this.tableFORM_HEAD.OWNER_NAMEColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the DISTRICT_CODE getter: when this returns true, reading DISTRICT_CODE
			/// would throw StrongTypingException.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsDISTRICT_CODENull() {
				return this.IsNull(this.tableFORM_HEAD.DISTRICT_CODEColumn);
			}
			
			/// <summary>
			/// Puts DISTRICT_CODE back to DBNull; after this, the DISTRICT_CODE getter throws until
			/// a string is assigned again.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetDISTRICT_CODENull() {
				this[this.tableFORM_HEAD.DISTRICT_CODEColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the AGENT_CODE getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsAGENT_CODENull() {
				return this.IsNull(this.tableFORM_HEAD.AGENT_CODEColumn);
			}
			
			/// <summary>
			/// Clears AGENT_CODE, so the AGENT_CODE getter throws until a new value is set.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetAGENT_CODENull() {
				this[this.tableFORM_HEAD.AGENT_CODEColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the AGENT_NAME getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsAGENT_NAMENull() {
				return this.IsNull(this.tableFORM_HEAD.AGENT_NAMEColumn);
			}
			
			/// <summary>
			/// Clears AGENT_NAME to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetAGENT_NAMENull() {
				this[this.tableFORM_HEAD.AGENT_NAMEColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the CONTR_NO getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsCONTR_NONull() {
				return this.IsNull(this.tableFORM_HEAD.CONTR_NOColumn);
			}
			
			/// <summary>
			/// Clears CONTR_NO to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetCONTR_NONull() {
				this[this.tableFORM_HEAD.CONTR_NOColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the IN_RATIO getter; an empty-string ratio still reports false here.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsIN_RATIONull() {
				return this.IsNull(this.tableFORM_HEAD.IN_RATIOColumn);
			}
			
			/// <summary>
			/// Clears IN_RATIO to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetIN_RATIONull() {
				this[this.tableFORM_HEAD.IN_RATIOColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the TRADE_COUNTRY getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsTRADE_COUNTRYNull() {
				return this.IsNull(this.tableFORM_HEAD.TRADE_COUNTRYColumn);
			}
			
			/// <summary>
			/// Clears TRADE_COUNTRY to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetTRADE_COUNTRYNull() {
				this[this.tableFORM_HEAD.TRADE_COUNTRYColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the TRADE_MODE getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsTRADE_MODENull() {
				return this.IsNull(this.tableFORM_HEAD.TRADE_MODEColumn);
			}
			
			/// <summary>
			/// Clears TRADE_MODE to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetTRADE_MODENull() {
				this[this.tableFORM_HEAD.TRADE_MODEColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the CUT_MODE getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsCUT_MODENull() {
				return this.IsNull(this.tableFORM_HEAD.CUT_MODEColumn);
			}
			
			/// <summary>
			/// Clears CUT_MODE to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetCUT_MODENull() {
				this[this.tableFORM_HEAD.CUT_MODEColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the TRANS_MODE getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsTRANS_MODENull() {
				return this.IsNull(this.tableFORM_HEAD.TRANS_MODEColumn);
			}
			
			/// <summary>
			/// Clears TRANS_MODE to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetTRANS_MODENull() {
				this[this.tableFORM_HEAD.TRANS_MODEColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the CONTAINER_NO getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsCONTAINER_NONull() {
				return this.IsNull(this.tableFORM_HEAD.CONTAINER_NOColumn);
			}
			
			/// <summary>
			/// Clears CONTAINER_NO to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetCONTAINER_NONull() {
				this[this.tableFORM_HEAD.CONTAINER_NOColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the PAY_WAY getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsPAY_WAYNull() {
				return this.IsNull(this.tableFORM_HEAD.PAY_WAYColumn);
			}
			
			/// <summary>
			/// Clears PAY_WAY to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetPAY_WAYNull() {
				this[this.tableFORM_HEAD.PAY_WAYColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the FEE_MARK getter; FEE_CURR and FEE_RATE must be checked on their own.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsFEE_MARKNull() {
				return this.IsNull(this.tableFORM_HEAD.FEE_MARKColumn);
			}
			
			/// <summary>
			/// Clears only FEE_MARK; FEE_CURR and FEE_RATE keep their values.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetFEE_MARKNull() {
				this[this.tableFORM_HEAD.FEE_MARKColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the FEE_CURR getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsFEE_CURRNull() {
				return this.IsNull(this.tableFORM_HEAD.FEE_CURRColumn);
			}
			
			/// <summary>
			/// Clears FEE_CURR to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetFEE_CURRNull() {
				this[this.tableFORM_HEAD.FEE_CURRColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the FEE_RATE getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsFEE_RATENull() {
				return this.IsNull(this.tableFORM_HEAD.FEE_RATEColumn);
			}
			
			/// <summary>
			/// Clears FEE_RATE to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetFEE_RATENull() {
				this[this.tableFORM_HEAD.FEE_RATEColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the INSUR_MARK getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsINSUR_MARKNull() {
				return this.IsNull(this.tableFORM_HEAD.INSUR_MARKColumn);
			}
			
			/// <summary>
			/// Clears only INSUR_MARK; the other insurance columns are untouched.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetINSUR_MARKNull() {
				this[this.tableFORM_HEAD.INSUR_MARKColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the INSUR_CURR getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsINSUR_CURRNull() {
				return this.IsNull(this.tableFORM_HEAD.INSUR_CURRColumn);
			}
			
			/// <summary>
			/// Clears INSUR_CURR to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetINSUR_CURRNull() {
				this[this.tableFORM_HEAD.INSUR_CURRColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the INSUR_RATE getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsINSUR_RATENull() {
				return this.IsNull(this.tableFORM_HEAD.INSUR_RATEColumn);
			}
			
			/// <summary>
			/// Clears INSUR_RATE to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetINSUR_RATENull() {
				this[this.tableFORM_HEAD.INSUR_RATEColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the OTHER_MARK getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsOTHER_MARKNull() {
				return this.IsNull(this.tableFORM_HEAD.OTHER_MARKColumn);
			}
			
			/// <summary>
			/// Clears OTHER_MARK to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetOTHER_MARKNull() {
				this[this.tableFORM_HEAD.OTHER_MARKColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the OTHER_CURR getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsOTHER_CURRNull() {
				return this.IsNull(this.tableFORM_HEAD.OTHER_CURRColumn);
			}
			
			/// <summary>
			/// Clears OTHER_CURR to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetOTHER_CURRNull() {
				this[this.tableFORM_HEAD.OTHER_CURRColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the OTHER_RATE getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsOTHER_RATENull() {
				return this.IsNull(this.tableFORM_HEAD.OTHER_RATEColumn);
			}
			
			/// <summary>
			/// Clears OTHER_RATE to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetOTHER_RATENull() {
				this[this.tableFORM_HEAD.OTHER_RATEColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the PACK_NO getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsPACK_NONull() {
				return this.IsNull(this.tableFORM_HEAD.PACK_NOColumn);
			}
			
			/// <summary>
			/// Clears PACK_NO to DBNull, which is distinct from storing "0".
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetPACK_NONull() {
				this[this.tableFORM_HEAD.PACK_NOColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the GROSS_WT getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsGROSS_WTNull() {
				return this.IsNull(this.tableFORM_HEAD.GROSS_WTColumn);
			}
			
			/// <summary>
			/// Clears GROSS_WT to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetGROSS_WTNull() {
				this[this.tableFORM_HEAD.GROSS_WTColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the NET_WT getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsNET_WTNull() {
				return this.IsNull(this.tableFORM_HEAD.NET_WTColumn);
			}
			
			/// <summary>
			/// Clears NET_WT to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetNET_WTNull() {
				this[this.tableFORM_HEAD.NET_WTColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the WRAP_TYPE getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsWRAP_TYPENull() {
				return this.IsNull(this.tableFORM_HEAD.WRAP_TYPEColumn);
			}
			
			/// <summary>
			/// Clears WRAP_TYPE to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetWRAP_TYPENull() {
				this[this.tableFORM_HEAD.WRAP_TYPEColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the LICENSE_NO getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsLICENSE_NONull() {
				return this.IsNull(this.tableFORM_HEAD.LICENSE_NOColumn);
			}
			
			/// <summary>
			/// Clears LICENSE_NO to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetLICENSE_NONull() {
				this[this.tableFORM_HEAD.LICENSE_NOColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the APPR_NO getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsAPPR_NONull() {
				return this.IsNull(this.tableFORM_HEAD.APPR_NOColumn);
			}
			
			/// <summary>
			/// Clears APPR_NO to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetAPPR_NONull() {
				this[this.tableFORM_HEAD.APPR_NOColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the MANUAL_NO getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsMANUAL_NONull() {
				return this.IsNull(this.tableFORM_HEAD.MANUAL_NOColumn);
			}
			
			/// <summary>
			/// Clears MANUAL_NO to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetMANUAL_NONull() {
				this[this.tableFORM_HEAD.MANUAL_NOColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the RELATIVE_ID getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsRELATIVE_IDNull() {
				return this.IsNull(this.tableFORM_HEAD.RELATIVE_IDColumn);
			}
			
			/// <summary>
			/// Clears RELATIVE_ID to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetRELATIVE_IDNull() {
				this[this.tableFORM_HEAD.RELATIVE_IDColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the RELATIVE_MANUAL_NO getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsRELATIVE_MANUAL_NONull() {
				return this.IsNull(this.tableFORM_HEAD.RELATIVE_MANUAL_NOColumn);
			}
			
			/// <summary>
			/// Clears RELATIVE_MANUAL_NO to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetRELATIVE_MANUAL_NONull() {
				this[this.tableFORM_HEAD.RELATIVE_MANUAL_NOColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the BONDED_NO getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsBONDED_NONull() {
				return this.IsNull(this.tableFORM_HEAD.BONDED_NOColumn);
			}
			
			/// <summary>
			/// Clears BONDED_NO to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetBONDED_NONull() {
				this[this.tableFORM_HEAD.BONDED_NOColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the CUSTOMS_FIELD getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsCUSTOMS_FIELDNull() {
				return this.IsNull(this.tableFORM_HEAD.CUSTOMS_FIELDColumn);
			}
			
			/// <summary>
			/// Clears CUSTOMS_FIELD to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetCUSTOMS_FIELDNull() {
				this[this.tableFORM_HEAD.CUSTOMS_FIELDColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the EDI_ID getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsEDI_IDNull() {
				return this.IsNull(this.tableFORM_HEAD.EDI_IDColumn);
			}
			
			/// <summary>
			/// Clears EDI_ID to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetEDI_IDNull() {
				this[this.tableFORM_HEAD.EDI_IDColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the EDI_REMARK getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsEDI_REMARKNull() {
				return this.IsNull(this.tableFORM_HEAD.EDI_REMARKColumn);
			}
			
			/// <summary>
			/// Clears EDI_REMARK to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetEDI_REMARKNull() {
				this[this.tableFORM_HEAD.EDI_REMARKColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the P_DATE getter; true means there is no date text stored at all.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsP_DATENull() {
				return this.IsNull(this.tableFORM_HEAD.P_DATEColumn);
			}
			
			/// <summary>
			/// Clears P_DATE to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetP_DATENull() {
				this[this.tableFORM_HEAD.P_DATEColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the TYPIST_NO getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsTYPIST_NONull() {
				return this.IsNull(this.tableFORM_HEAD.TYPIST_NOColumn);
			}
			
			/// <summary>
			/// Clears TYPIST_NO to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetTYPIST_NONull() {
				this[this.tableFORM_HEAD.TYPIST_NOColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the DECLARE_NO getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsDECLARE_NONull() {
				return this.IsNull(this.tableFORM_HEAD.DECLARE_NOColumn);
			}
			
			/// <summary>
			/// Clears DECLARE_NO to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetDECLARE_NONull() {
				this[this.tableFORM_HEAD.DECLARE_NOColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the BP_NO getter.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsBP_NONull() {
				return this.IsNull(this.tableFORM_HEAD.BP_NOColumn);
			}
			
			/// <summary>
			/// Clears BP_NO to DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public void SetBP_NONull() {
				this[this.tableFORM_HEAD.BP_NOColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guard for the NOTE_S getter: when this returns true, reading NOTE_S throws
			/// StrongTypingException.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			public bool IsNOTE_SNull() {
				return this.IsNull(this.tableFORM_HEAD.NOTE_SColumn);
			}
		}
	}
}
