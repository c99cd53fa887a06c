/*
 * Binds the MessageHead model to a text-backed store using the MHeadTemp.txt template file. Unlike
 * the two form DAOs, it passes null as the template name to the base class. QueryAll returns the
 * base class's list as is.
 */
namespace com.obvolor.cusdeci.FormatConvert.DAL
{
    using com.obvolor.cusdeci.FormatConvert.Model;
    using com.obvolor.BellaLio;
    using com.obvolor.BellaLio.Txt;
    using System.Collections;
    using System.Runtime.CompilerServices;

    public class MessageHeadDao : ATxtDao, IDao
    {
        public IList QueryAll()
        {
            return base.QueryAll();
        }

        /// <summary>
        /// Chains with a null transaction.
        /// </summary>
        public MessageHeadDao(TxtConnection con) : this(con, null)
        {
        }

        /// <summary>
        /// The last base argument is the literal null, which is why this class declares no
        /// templateName field.
        /// </summary>
        public MessageHeadDao(TxtConnection con, TxtTransaction trans) : base(con, trans, typeof(DB_COLS), typeof(DB_KEYS), typeof(MessageHead), typeof(MessageHead.COLS), typeof(MessageHead.KEYS), templatePath, null)
        {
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

        internal static string templatePath = "MHeadTemp.txt";
        /// <summary>
        /// Matches MessageHead.COLS in name and order across all 14 members; MESSAGE_TYPE, the sole
        /// key, is ordinal 0 in both.
        /// </summary>
        public enum DB_COLS
        {
            MESSAGE_TYPE,
            FILE_NAME,
            SENDER_ID,
            RECEIVER_ID,
            SEND_DATE,
            SEND_TIME,
            VERSION,
            MESSREF_NO,
            APPLICATION_ID,
            DELIMITER,
            SIGN_TYPE,
            NOTES,
            SIGN_SIZE,
            HASH_SIGN
        }

        public enum DB_KEYS
        {
            MESSAGE_TYPE
        }
    }
}
