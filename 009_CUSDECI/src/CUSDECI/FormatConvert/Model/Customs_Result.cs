/*
 * Holds one customs result record as plain get/set properties over private fields, with a COLS
 * enum naming each property and a KEYS enum naming the key columns. Each of the 19 COLS members
 * has a property of the same name at the same position in the class, so the enum and the
 * properties stay in step. No property validates or converts: a setter stores what it is given and
 * the getter returns it, so null strings and any double are accepted.
 */
namespace com.obvolor.cusdeci.FormatConvert.Model
{
    using com.obvolor.BellaLio;
    using System.Runtime.CompilerServices;

    public class Customs_Result : IModel
    {
        /// <summary>
        /// Every field except pack_no is a string, so dates and weights are carried as text exactly
        /// as set; the strings start null until assigned.
        /// </summary>
        private string pre_entry_id;
        private string entry_id;
        private string notice_Date;
        private string channel;
        private string note;
        private string decl_port;
        private string agent_name;
        private string declare_no;
        private string trade_co;
        private string customs_field;
        private string bonded_no;
        private string i_e_date;
        /// <summary>
        /// The only numeric field in this record: an unset PACK_NO reads 0, which cannot be told
        /// apart from an explicit zero.
        /// </summary>
        private double pack_no;
        private string bill_no;
        private string traf_mode;
        private string voyage_no;
        private string net_wt;
        private string gross_wt;
        private string d_date;

        /// <summary>
        /// PRE_ENTRY_ID is also the first of the two KEYS members.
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

        /// <summary>
        /// NOTICE_DATE is the second key column, so a key value here is made of two strings rather
        /// than one.
        /// </summary>
        public string NOTICE_DATE
        {
            get
            {
                return this.notice_Date;
            }
            set
            {
                this.notice_Date = value;
            }
        }

        public string CHANNEL
        {
            get
            {
                return this.channel;
            }
            set
            {
                this.channel = value;
            }
        }

        public string NOTE
        {
            get
            {
                return this.note;
            }
            set
            {
                this.note = value;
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

        /// <summary>
        /// CUSTOMS_FIELD, BONDED_NO, DECLARE_NO, TRADE_CO and DECL_PORT are strings here and in
        /// FormHead, so they can be copied between the two records without conversion.
        /// </summary>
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

        /// <summary>
        /// Typed double, as in FormHead, so copying PACK_NO to or from FormHead needs no parse.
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

        /// <summary>
        /// Stored as a string, so a value such as "12.5" is kept verbatim; FormHead.NET_WT and
        /// FormHead.GROSS_WT are doubles, so copying weights between the two records needs a
        /// text-to-number step.
        /// </summary>
        public string NET_WT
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

        public string GROSS_WT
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

        /// <summary>
        /// D_DATE is last both among the properties and in COLS, at ordinal 18.
        /// </summary>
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

        /// <summary>
        /// Ordinals follow declaration order from 0, running from PRE_ENTRY_ID at 0 to D_DATE at
        /// 18, the same order as the properties above.
        /// </summary>
        public enum COLS
        {
            PRE_ENTRY_ID,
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
            D_DATE
        }

        /// <summary>
        /// Names two key columns, PRE_ENTRY_ID and NOTICE_DATE; every other model in these files
        /// has at most one KEYS member.
        /// </summary>
        public enum KEYS
        {
            PRE_ENTRY_ID,
            NOTICE_DATE
        }
    }
}
