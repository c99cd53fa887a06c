/*
 * Holds a certificate row of three strings, PRE_ENTRY_ID, DOCU_CODE and CERT_CODE. Each is a plain
 * get/set property whose COLS member has the same name and the same position.
 */
namespace com.obvolor.cusdeci.FormatConvert.Model
{
    using com.obvolor.BellaLio;
    using System.Runtime.CompilerServices;

    public class FormCertificate : IModel
    {
        private string pre_entry_id;
        private string docu_code;
        private string cert_code;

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

        public string DOCU_CODE
        {
            get
            {
                return this.docu_code;
            }
            set
            {
                this.docu_code = value;
            }
        }

        public string CERT_CODE
        {
            get
            {
                return this.cert_code;
            }
            set
            {
                this.cert_code = value;
            }
        }

        /// <summary>
        /// Ordinals run from 0 to 2 in property order; all three properties are null until set.
        /// </summary>
        public enum COLS
        {
            PRE_ENTRY_ID,
            DOCU_CODE,
            CERT_CODE
        }

        /// <summary>
        /// PRE_ENTRY_ID is the sole key, the same key name FormHead uses.
        /// </summary>
        public enum KEYS
        {
            PRE_ENTRY_ID
        }
    }
}
