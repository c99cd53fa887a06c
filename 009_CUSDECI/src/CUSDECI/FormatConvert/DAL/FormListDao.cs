/*
 * Binds the FormList model to a text-backed store in the same way as FormHeadDao, using the
 * FLtemp.txt template file and the FORM_LIST template name; QueryAll returns the base class's list
 * as is.
 */
namespace com.obvolor.cusdeci.FormatConvert.DAL
{
    using com.obvolor.cusdeci.FormatConvert.Model;
    using com.obvolor.BellaLio;
    using com.obvolor.BellaLio.Txt;
    using System.Collections;
    using System.Runtime.CompilerServices;

    public class FormListDao : ATxtDao, IDao
    {
        /// <summary>
        /// Chains to the two-argument constructor with a null transaction.
        /// </summary>
        public FormListDao(TxtConnection con) : this(con, null)
        {
        }

        public FormListDao(TxtConnection con, TxtTransaction trans) : base(con, trans, typeof(DB_COLS), typeof(DB_KEYS), typeof(FormList), typeof(FormList.COLS), typeof(FormList.KEYS), templatePath, templateName)
        {
        }

        public IList QueryAll()
        {
            return base.QueryAll();
        }

        public void Update(IModel model)
        {
        }

        public void Delete(string id)
        {
        }

        public IModel QueryById(string id)
        {
            return null;
        }

        /// <summary>
        /// Static and writable: a new value reaches only FormListDao instances built after the
        /// change.
        /// </summary>
        internal static string templatePath = "FLtemp.txt";
        protected static string templateName = "FORM_LIST";
        /// <summary>
        /// Mirrors FormList.COLS name for name and in order across all 22 members, so G_NO is
        /// ordinal 1 in both.
        /// </summary>
        public enum DB_COLS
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
        /// Same single key as FormList.KEYS.
        /// </summary>
        public enum DB_KEYS
        {
            PRE_ENTRY_ID
        }
    }
}
