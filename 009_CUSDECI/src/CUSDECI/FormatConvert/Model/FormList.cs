/*
 * Holds one FormList row as 22 get/set properties over private fields. COLS names them in the same
 * order, and KEYS holds PRE_ENTRY_ID alone. G_NO is the only int; G_QTY, QTY_1, QTY_2, DECL_PRICE,
 * DECL_TOTAL and WORK_USD are doubles; the rest are strings. No property computes from another, so
 * each value is exactly what a caller last set, and FormListDao's DB_COLS repeats COLS member for
 * member.
 */
namespace com.obvolor.cusdeci.FormatConvert.Model
{
    using com.obvolor.BellaLio;
    using System.Runtime.CompilerServices;

    public class FormList : IModel
    {
        private string pre_entry_id;
        /// <summary>
        /// Backs G_NO under the name g_mo, so a search for g_no finds only the property; as an int
        /// it starts at 0 and cannot hold a fraction.
        /// </summary>
        private int g_mo;
        private string code_ts;
        private string class_mark;
        private string g_name;
        private string g_model;
        private string origin_country;
        private string contr_item;
        /// <summary>
        /// g_qty, qty_1 and qty_2 are doubles, while their unit fields are strings; each quantity
        /// is followed directly by its unit field.
        /// </summary>
        private double g_qty;
        private string g_unit;
        private double qty_1;
        private string unit_1;
        private double qty_2;
        private string unit_2;
        private string trade_curr;
        private double decl_price;
        /// <summary>
        /// decl_total is stored on its own and is not derived from g_qty or decl_price.
        /// </summary>
        private double decl_total;
        private string use_to;
        private string duty_mode;
        private double work_usd;
        private string prdt_no;
        private string goods_id;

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

        /// <summary>
        /// Int-typed: assigning a double needs an explicit cast, which truncates toward zero; for
        /// example, (int)3.9 stores 3.
        /// </summary>
        public int G_NO
        {
            get
            {
                return this.g_mo;
            }
            set
            {
                this.g_mo = value;
            }
        }

        public string CODE_TS
        {
            get
            {
                return this.code_ts;
            }
            set
            {
                this.code_ts = value;
            }
        }

        public string CLASS_MARK
        {
            get
            {
                return this.class_mark;
            }
            set
            {
                this.class_mark = value;
            }
        }

        public string G_NAME
        {
            get
            {
                return this.g_name;
            }
            set
            {
                this.g_name = value;
            }
        }

        public string G_MODEL
        {
            get
            {
                return this.g_model;
            }
            set
            {
                this.g_model = value;
            }
        }

        public string ORIGIN_COUNTRY
        {
            get
            {
                return this.origin_country;
            }
            set
            {
                this.origin_country = value;
            }
        }

        public string CONTR_ITEM
        {
            get
            {
                return this.contr_item;
            }
            set
            {
                this.contr_item = value;
            }
        }

        /// <summary>
        /// Paired with G_UNIT at ordinals 8 and 9; QTY_1/UNIT_1 (10, 11) and QTY_2/UNIT_2 (12, 13)
        /// repeat the same quantity-then-unit pattern.
        /// </summary>
        public double G_QTY
        {
            get
            {
                return this.g_qty;
            }
            set
            {
                this.g_qty = value;
            }
        }

        public string G_UNIT
        {
            get
            {
                return this.g_unit;
            }
            set
            {
                this.g_unit = value;
            }
        }

        public double QTY_1
        {
            get
            {
                return this.qty_1;
            }
            set
            {
                this.qty_1 = value;
            }
        }

        public string UNIT_1
        {
            get
            {
                return this.unit_1;
            }
            set
            {
                this.unit_1 = value;
            }
        }

        public double QTY_2
        {
            get
            {
                return this.qty_2;
            }
            set
            {
                this.qty_2 = value;
            }
        }

        public string UNIT_2
        {
            get
            {
                return this.unit_2;
            }
            set
            {
                this.unit_2 = value;
            }
        }

        public string TRADE_CURR
        {
            get
            {
                return this.trade_curr;
            }
            set
            {
                this.trade_curr = value;
            }
        }

        /// <summary>
        /// Setting G_QTY to 3 and DECL_PRICE to 2.5 leaves DECL_TOTAL as it was (0 if never set); a
        /// caller that wants 7.5 there must assign it.
        /// </summary>
        public double DECL_PRICE
        {
            get
            {
                return this.decl_price;
            }
            set
            {
                this.decl_price = value;
            }
        }

        public double DECL_TOTAL
        {
            get
            {
                return this.decl_total;
            }
            set
            {
                this.decl_total = value;
            }
        }

        public string USE_TO
        {
            get
            {
                return this.use_to;
            }
            set
            {
                this.use_to = value;
            }
        }

        public string DUTY_MODE
        {
            get
            {
                return this.duty_mode;
            }
            set
            {
                this.duty_mode = value;
            }
        }

        /// <summary>
        /// WORK_USD, at ordinal 19, is a double that starts at 0.
        /// </summary>
        public double WORK_USD
        {
            get
            {
                return this.work_usd;
            }
            set
            {
                this.work_usd = value;
            }
        }

        public string PRDT_NO
        {
            get
            {
                return this.prdt_no;
            }
            set
            {
                this.prdt_no = value;
            }
        }

        /// <summary>
        /// GOODS_ID is last, at ordinal 21, closing the 22 columns.
        /// </summary>
        public string GOODS_ID
        {
            get
            {
                return this.goods_id;
            }
            set
            {
                this.goods_id = value;
            }
        }

        /// <summary>
        /// Kept in the same order as FormListDao.DB_COLS; ordinals count from 0 in declaration
        /// order, so G_NO is 1 and DECL_TOTAL is 16 in both.
        /// </summary>
        public enum COLS
        {
            PRE_ENTRY_ID,
            G_NO,
            CODE_TS,
            CLASS_MARK,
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
            GOODS_ID
        }

        /// <summary>
        /// G_NO is not a KEYS member; only PRE_ENTRY_ID is.
        /// </summary>
        public enum KEYS
        {
            PRE_ENTRY_ID
        }
    }
}
