/*
 * Binds the FormHead model to a text-backed store. Each constructor passes the base class the
 * stored column and key enums, then the model type with its own COLS and KEYS enums, then the
 * template file and template name held in the static fields below. Reading all rows goes through
 * QueryAll, which hands back the base class's list as is.
 */
namespace com.obvolor.cusdeci.FormatConvert.DAL
{
    using com.obvolor.cusdeci.FormatConvert.Model;
    using com.obvolor.BellaLio;
    using com.obvolor.BellaLio.Txt;
    using System.Collections;
    using System.Runtime.CompilerServices;

    public class FormHeadDao : ATxtDao, IDao
    {
        /// <summary>
        /// Chains to the two-argument constructor and passes null for the transaction.
        /// </summary>
        public FormHeadDao(TxtConnection con) : this(con, null)
        {
        }

        /// <summary>
        /// The arguments pair the stored-layout enums (DB_COLS, DB_KEYS) with the model type and
        /// its COLS and KEYS. Static field initializers run before any constructor, so templatePath
        /// and templateName already hold their values here.
        /// </summary>
        public FormHeadDao(TxtConnection con, TxtTransaction trans) : base(con, trans, typeof(DB_COLS), typeof(DB_KEYS), typeof(FormHead), typeof(FormHead.COLS), typeof(FormHead.KEYS), templatePath, templateName)
        {
        }

        /// <summary>
        /// Forwards to the base class's QueryAll and returns its list without touching it.
        /// </summary>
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
        /// Static and not readonly: a reassignment is seen only by FormHeadDao instances built
        /// afterwards, because ones already built received the earlier string.
        /// </summary>
        internal static string templatePath = "FMtemp.txt";
        protected static string templateName = "FORM_HEAD";
        /// <summary>
        /// Lists the same 57 names in the same order as FormHead.COLS, so each name has the same
        /// ordinal in both enums; for example, DISTRICT_CODE is 18 in each.
        /// </summary>
        public enum DB_COLS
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
        /// PRE_ENTRY_ID is the only key, matching FormHead.KEYS.
        /// </summary>
        public enum DB_KEYS
        {
            PRE_ENTRY_ID
        }
    }
}
