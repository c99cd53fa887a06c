/*
 * Holds one FormHead record as 57 get/set properties, each over a private field. A COLS enum
 * carries the same names in the same order, and a KEYS enum has PRE_ENTRY_ID as the single key.
 * Seven properties are doubles (IN_RATIO, CONTAINER_NO, FEE_RATE, INSUR_RATE, PACK_NO, GROSS_WT,
 * NET_WT) and the other fifty are strings. Setters store values unchecked and getters return them
 * unchanged, so callers do all parsing and validation. FormHeadDao's DB_COLS repeats the COLS list
 * member for member.
 */
namespace com.obvolor.cusdeci.FormatConvert.Model
{
    using com.obvolor.BellaLio;
    using System.Runtime.CompilerServices;

    public class FormHead : IModel
    {
        /// <summary>
        /// Fields are declared in the same order as the properties and COLS members. A new column
        /// therefore takes a field, a property, a COLS entry and the matching DB_COLS entry in
        /// FormHeadDao, placed at the same position in each, so that the lists keep lining up.
        /// </summary>
        private string pre_entry_id;
        private string entry_type;
        private string entry_id;
        private string i_e_flag;
        private string decl_port;
        private string i_e_port;
        private string i_e_date;
        private string d_date;
        private string destination_port;
        private string traf_mode;
        private string traf_name;
        private string voyage_no;
        private string bill_no;
        private string trade_co;
        private string trade_name;
        private string co_owner;
        private string owner_code;
        private string owner_name;
        /// <summary>
        /// Backs the DISTRICT_CODE property; the field name and the property name differ, so a text
        /// search for one will not find the other.
        /// </summary>
        private string distinct_code;
        private string agent_code;
        private string agent_name;
        private string contr_no;
        /// <summary>
        /// in_ratio is the first of the seven double fields; like the others, it is 0.0 until set,
        /// so an absent value and an explicit zero look the same to a reader.
        /// </summary>
        private double in_ratio;
        private string trade_country;
        private string trade_mode;
        private string cut_mode;
        private string trans_mode;
        /// <summary>
        /// Held as a double, so a setter given 2 stores 2.0, and nothing rounds the value or checks
        /// that it is a whole number.
        /// </summary>
        private double container_no;
        private string pay_way;
        private string fee_mark;
        private string fee_curr;
        /// <summary>
        /// fee_rate and insur_rate are doubles, but other_rate is a string, so the three rates need
        /// different handling when they are read or written.
        /// </summary>
        private double fee_rate;
        private string insur_mark;
        private string insur_curr;
        private double insur_rate;
        private string other_mark;
        private string other_curr;
        private string other_rate;
        /// <summary>
        /// pack_no, gross_wt and net_wt are consecutive doubles; Customs_Result keeps the two
        /// weights as strings but pack_no as a double.
        /// </summary>
        private double pack_no;
        private double gross_wt;
        private double net_wt;
        private string wrap_type;
        private string license_no;
        private string appr_no;
        private string manual_no;
        private string relative_id;
        private string relative_manual_no;
        private string bonded_no;
        private string customs_field;
        private string edi_id;
        private string edi_remark;
        private string partener_id;
        private string p_date;
        private string typist_no;
        private string declare_no;
        private string bp_no;
        private string note_s;

        /// <summary>
        /// Ordinal 0 in COLS, and the only KEYS member; FormList, FormContainer and FormCertificate
        /// declare the same key name.
        /// </summary>
        public string PRE_ENTRY_ID
        {
            get
            {
                return this.pre_entry_id;
            }
            set
            {
                this.pre_entry_id = value;
            }
        }

        public string ENTRY_TYPE
        {
            get
            {
                return this.entry_type;
            }
            set
            {
                this.entry_type = value;
            }
        }

        public string ENTRY_ID
        {
            get
            {
                return this.entry_id;
            }
            set
            {
                this.entry_id = value;
            }
        }

        public string I_E_FLAG
        {
            get
            {
                return this.i_e_flag;
            }
            set
            {
                this.i_e_flag = value;
            }
        }

        public string DECL_PORT
        {
            get
            {
                return this.decl_port;
            }
            set
            {
                this.decl_port = value;
            }
        }

        public string I_E_PORT
        {
            get
            {
                return this.i_e_port;
            }
            set
            {
                this.i_e_port = value;
            }
        }

        /// <summary>
        /// I_E_DATE, D_DATE and, further down, P_DATE are plain strings; no date format is enforced
        /// or parsed here, so any text, including null, is accepted.
        /// </summary>
        public string I_E_DATE
        {
            get
            {
                return this.i_e_date;
            }
            set
            {
                this.i_e_date = value;
            }
        }

        public string D_DATE
        {
            get
            {
                return this.d_date;
            }
            set
            {
                this.d_date = value;
            }
        }

        public string DESTINATION_PORT
        {
            get
            {
                return this.destination_port;
            }
            set
            {
                this.destination_port = value;
            }
        }

        public string TRAF_MODE
        {
            get
            {
                return this.traf_mode;
            }
            set
            {
                this.traf_mode = value;
            }
        }

        public string TRAF_NAME
        {
            get
            {
                return this.traf_name;
            }
            set
            {
                this.traf_name = value;
            }
        }

        public string VOYAGE_NO
        {
            get
            {
                return this.voyage_no;
            }
            set
            {
                this.voyage_no = value;
            }
        }

        public string BILL_NO
        {
            get
            {
                return this.bill_no;
            }
            set
            {
                this.bill_no = value;
            }
        }

        public string TRADE_CO
        {
            get
            {
                return this.trade_co;
            }
            set
            {
                this.trade_co = value;
            }
        }

        public string TRADE_NAME
        {
            get
            {
                return this.trade_name;
            }
            set
            {
                this.trade_name = value;
            }
        }

        public string CO_OWNER
        {
            get
            {
                return this.co_owner;
            }
            set
            {
                this.co_owner = value;
            }
        }

        public string OWNER_CODE
        {
            get
            {
                return this.owner_code;
            }
            set
            {
                this.owner_code = value;
            }
        }

        public string OWNER_NAME
        {
            get
            {
                return this.owner_name;
            }
            set
            {
                this.owner_name = value;
            }
        }

        /// <summary>
        /// Reads and writes distinct_code; COLS and FormHeadDao.DB_COLS both list DISTRICT_CODE at
        /// ordinal 18.
        /// </summary>
        public string DISTRICT_CODE
        {
            get
            {
                return this.distinct_code;
            }
            set
            {
                this.distinct_code = value;
            }
        }

        public string AGENT_CODE
        {
            get
            {
                return this.agent_code;
            }
            set
            {
                this.agent_code = value;
            }
        }

        public string AGENT_NAME
        {
            get
            {
                return this.agent_name;
            }
            set
            {
                this.agent_name = value;
            }
        }

        public string CONTR_NO
        {
            get
            {
                return this.contr_no;
            }
            set
            {
                this.contr_no = value;
            }
        }

        /// <summary>
        /// Ordinal 22 in COLS; returns 0 when never set, because the backing double starts at its
        /// default.
        /// </summary>
        public double IN_RATIO
        {
            get
            {
                return this.in_ratio;
            }
            set
            {
                this.in_ratio = value;
            }
        }

        public string TRADE_COUNTRY
        {
            get
            {
                return this.trade_country;
            }
            set
            {
                this.trade_country = value;
            }
        }

        public string TRADE_MODE
        {
            get
            {
                return this.trade_mode;
            }
            set
            {
                this.trade_mode = value;
            }
        }

        public string CUT_MODE
        {
            get
            {
                return this.cut_mode;
            }
            set
            {
                this.cut_mode = value;
            }
        }

        public string TRANS_MODE
        {
            get
            {
                return this.trans_mode;
            }
            set
            {
                this.trans_mode = value;
            }
        }

        /// <summary>
        /// Ordinal 27; the setter places no limit on the value, so fractional or negative values
        /// are stored as given.
        /// </summary>
        public double CONTAINER_NO
        {
            get
            {
                return this.container_no;
            }
            set
            {
                this.container_no = value;
            }
        }

        public string PAY_WAY
        {
            get
            {
                return this.pay_way;
            }
            set
            {
                this.pay_way = value;
            }
        }

        /// <summary>
        /// FEE_MARK, FEE_CURR and FEE_RATE open three parallel groups, FEE, INSUR and OTHER, at
        /// ordinals 29 to 37; each group is laid out as _MARK, _CURR, _RATE.
        /// </summary>
        public string FEE_MARK
        {
            get
            {
                return this.fee_mark;
            }
            set
            {
                this.fee_mark = value;
            }
        }

        public string FEE_CURR
        {
            get
            {
                return this.fee_curr;
            }
            set
            {
                this.fee_curr = value;
            }
        }

        /// <summary>
        /// A double at ordinal 31; it shares its type with INSUR_RATE (34) but not with OTHER_RATE
        /// (37), which is a string.
        /// </summary>
        public double FEE_RATE
        {
            get
            {
                return this.fee_rate;
            }
            set
            {
                this.fee_rate = value;
            }
        }

        public string INSUR_MARK
        {
            get
            {
                return this.insur_mark;
            }
            set
            {
                this.insur_mark = value;
            }
        }

        public string INSUR_CURR
        {
            get
            {
                return this.insur_curr;
            }
            set
            {
                this.insur_curr = value;
            }
        }

        /// <summary>
        /// Ordinal 34; like FEE_RATE, an unset value reads 0.
        /// </summary>
        public double INSUR_RATE
        {
            get
            {
                return this.insur_rate;
            }
            set
            {
                this.insur_rate = value;
            }
        }

        public string OTHER_MARK
        {
            get
            {
                return this.other_mark;
            }
            set
            {
                this.other_mark = value;
            }
        }

        public string OTHER_CURR
        {
            get
            {
                return this.other_curr;
            }
            set
            {
                this.other_curr = value;
            }
        }

        /// <summary>
        /// A string-typed rate: a value such as "0.5" comes back as the same text with no numeric
        /// parse, whereas FEE_RATE and INSUR_RATE would hold 0.5 as a double.
        /// </summary>
        public string OTHER_RATE
        {
            get
            {
                return this.other_rate;
            }
            set
            {
                this.other_rate = value;
            }
        }

        /// <summary>
        /// PACK_NO (38), GROSS_WT (39) and NET_WT (40) are consecutive doubles; the setters accept
        /// any pair, for example GROSS_WT 10 with NET_WT 12.
        /// </summary>
        public double PACK_NO
        {
            get
            {
                return this.pack_no;
            }
            set
            {
                this.pack_no = value;
            }
        }

        public double GROSS_WT
        {
            get
            {
                return this.gross_wt;
            }
            set
            {
                this.gross_wt = value;
            }
        }

        public double NET_WT
        {
            get
            {
                return this.net_wt;
            }
            set
            {
                this.net_wt = value;
            }
        }

        public string WRAP_TYPE
        {
            get
            {
                return this.wrap_type;
            }
            set
            {
                this.wrap_type = value;
            }
        }

        public string LICENSE_NO
        {
            get
            {
                return this.license_no;
            }
            set
            {
                this.license_no = value;
            }
        }

        public string APPR_NO
        {
            get
            {
                return this.appr_no;
            }
            set
            {
                this.appr_no = value;
            }
        }

        public string MANUAL_NO
        {
            get
            {
                return this.manual_no;
            }
            set
            {
                this.manual_no = value;
            }
        }

        public string RELATIVE_ID
        {
            get
            {
                return this.relative_id;
            }
            set
            {
                this.relative_id = value;
            }
        }

        public string RELATIVE_MANUAL_NO
        {
            get
            {
                return this.relative_manual_no;
            }
            set
            {
                this.relative_manual_no = value;
            }
        }

        /// <summary>
        /// BONDED_NO, CUSTOMS_FIELD and DECLARE_NO are strings here and in Customs_Result, so they
        /// copy between the two records as is.
        /// </summary>
        public string BONDED_NO
        {
            get
            {
                return this.bonded_no;
            }
            set
            {
                this.bonded_no = value;
            }
        }

        public string CUSTOMS_FIELD
        {
            get
            {
                return this.customs_field;
            }
            set
            {
                this.customs_field = value;
            }
        }

        public string EDI_ID
        {
            get
            {
                return this.edi_id;
            }
            set
            {
                this.edi_id = value;
            }
        }

        public string EDI_REMARK
        {
            get
            {
                return this.edi_remark;
            }
            set
            {
                this.edi_remark = value;
            }
        }

        /// <summary>
        /// PARTENER_ID keeps the same spelling in the property, in COLS and in FormHeadDao.DB_COLS,
        /// so all three must be changed together if it is renamed.
        /// </summary>
        public string PARTENER_ID
        {
            get
            {
                return this.partener_id;
            }
            set
            {
                this.partener_id = value;
            }
        }

        public string P_DATE
        {
            get
            {
                return this.p_date;
            }
            set
            {
                this.p_date = value;
            }
        }

        public string TYPIST_NO
        {
            get
            {
                return this.typist_no;
            }
            set
            {
                this.typist_no = value;
            }
        }

        public string DECLARE_NO
        {
            get
            {
                return this.declare_no;
            }
            set
            {
                this.declare_no = value;
            }
        }

        public string BP_NO
        {
            get
            {
                return this.bp_no;
            }
            set
            {
                this.bp_no = value;
            }
        }

        /// <summary>
        /// The last property and the last COLS member, at ordinal 56, which makes 57 columns in all
        /// (0 to 56).
        /// </summary>
        public string NOTE_S
        {
            get
            {
                return this.note_s;
            }
            set
            {
                this.note_s = value;
            }
        }

        /// <summary>
        /// Ordinals follow declaration order from 0, so inserting a member mid-list shifts every
        /// later value. FormHeadDao.DB_COLS holds the same names at the same ordinals, and the two
        /// lists stay aligned only if they are edited together.
        /// </summary>
        public enum COLS
        {
            PRE_ENTRY_ID,
            ENTRY_TYPE,
            ENTRY_ID,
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
            PARTENER_ID,
            P_DATE,
            TYPIST_NO,
            DECLARE_NO,
            BP_NO,
            NOTE_S
        }

        /// <summary>
        /// A single key; FormList, FormContainer and FormCertificate also list PRE_ENTRY_ID as
        /// their only KEYS member.
        /// </summary>
        public enum KEYS
        {
            PRE_ENTRY_ID
        }
    }
}
