/*
 * Holds one MessageHead row as 14 string properties over private fields. COLS names them in
 * declaration order, and KEYS holds MESSAGE_TYPE alone. No property is numeric, so dates, times,
 * sizes and the delimiter are all carried as text exactly as set, and each is null until assigned.
 * MessageHeadDao's DB_COLS lists the same 14 names in the same order.
 */
namespace com.obvolor.cusdeci.FormatConvert.Model
{
    using com.obvolor.BellaLio;
    using System.Runtime.CompilerServices;

    public class MessageHead : IModel
    {
        private string message_type;
        private string file_name;
        private string sender_id;
        private string receiver_id;
        /// <summary>
        /// send_date and send_time are separate strings; nothing here joins or parses them, or
        /// checks their format.
        /// </summary>
        private string send_date;
        private string send_time;
        private string version;
        private string messref_no;
        private string application_id;
        /// <summary>
        /// Held as a string, so a multi-character value is stored as given rather than limited to a
        /// single char.
        /// </summary>
        private string delimiter;
        private string sign_type;
        private string notes;
        /// <summary>
        /// sign_size is text, not a number, so a value such as "128" must be parsed by the caller
        /// before any arithmetic.
        /// </summary>
        private string sign_size;
        private string hash_sign;

        /// <summary>
        /// MESSAGE_TYPE, at ordinal 0, is the only key column.
        /// </summary>
        public string MESSAGE_TYPE
        {
            get
            {
                return this.message_type;
            }
            set
            {
                this.message_type = value;
            }
        }

        public string FILE_NAME
        {
            get
            {
                return this.file_name;
            }
            set
            {
                this.file_name = value;
            }
        }

        public string SENDER_ID
        {
            get
            {
                return this.sender_id;
            }
            set
            {
                this.sender_id = value;
            }
        }

        public string RECEIVER_ID
        {
            get
            {
                return this.receiver_id;
            }
            set
            {
                this.receiver_id = value;
            }
        }

        public string SEND_DATE
        {
            get
            {
                return this.send_date;
            }
            set
            {
                this.send_date = value;
            }
        }

        public string SEND_TIME
        {
            get
            {
                return this.send_time;
            }
            set
            {
                this.send_time = value;
            }
        }

        public string VERSION
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
            }
        }

        public string MESSREF_NO
        {
            get
            {
                return this.messref_no;
            }
            set
            {
                this.messref_no = value;
            }
        }

        public string APPLICATION_ID
        {
            get
            {
                return this.application_id;
            }
            set
            {
                this.application_id = value;
            }
        }

        /// <summary>
        /// DELIMITER sits at ordinal 9 in both COLS and MessageHeadDao.DB_COLS.
        /// </summary>
        public string DELIMITER
        {
            get
            {
                return this.delimiter;
            }
            set
            {
                this.delimiter = value;
            }
        }

        public string SIGN_TYPE
        {
            get
            {
                return this.sign_type;
            }
            set
            {
                this.sign_type = value;
            }
        }

        public string NOTES
        {
            get
            {
                return this.notes;
            }
            set
            {
                this.notes = value;
            }
        }

        public string SIGN_SIZE
        {
            get
            {
                return this.sign_size;
            }
            set
            {
                this.sign_size = value;
            }
        }

        /// <summary>
        /// HASH_SIGN is last, at ordinal 13, and is stored and returned verbatim.
        /// </summary>
        public string HASH_SIGN
        {
            get
            {
                return this.hash_sign;
            }
            set
            {
                this.hash_sign = value;
            }
        }

        /// <summary>
        /// Ordinals run from MESSAGE_TYPE at 0 to HASH_SIGN at 13. Reordering here without the same
        /// change to MessageHeadDao.DB_COLS gives one name different ordinals in the two lists.
        /// </summary>
        public enum COLS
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

        /// <summary>
        /// A single-key record, like every form model in these files except Customs_Result and the
        /// keyless EndRow.
        /// </summary>
        public enum KEYS
        {
            MESSAGE_TYPE
        }
    }
}
