/*
 * Holds a container row: two string properties and one double, each backed by a private field and
 * named by a COLS member in the same order.
 */
namespace com.obvolor.cusdeci.FormatConvert.Model
{
    using com.obvolor.BellaLio;
    using System.Runtime.CompilerServices;

    public class FormContainer : IModel
    {
        private string pre_entry_id;
        private string container_id;
        /// <summary>
        /// A double, so an unset CONTAINER_WT reads 0 rather than null, unlike the two string
        /// fields; the setter accepts any value, negative included.
        /// </summary>
        private double container_wt;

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

        public string CONTAINER_ID
        {
            get
            {
                return this.container_id;
            }
            set
            {
                this.container_id = value;
            }
        }

        public double CONTAINER_WT
        {
            get
            {
                return this.container_wt;
            }
            set
            {
                this.container_wt = value;
            }
        }

        public enum COLS
        {
            PRE_ENTRY_ID,
            CONTAINER_ID,
            CONTAINER_WT
        }

        /// <summary>
        /// Keyed on PRE_ENTRY_ID alone, as are FormCertificate and FormList.
        /// </summary>
        public enum KEYS
        {
            PRE_ENTRY_ID
        }
    }
}
