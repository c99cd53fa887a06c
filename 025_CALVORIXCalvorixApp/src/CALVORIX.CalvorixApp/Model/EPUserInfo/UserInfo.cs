/*
 * Holds one user's details as six string properties. Each property reads and writes its own field,
 * and every field starts as an empty string. COLS names those properties in field order, while
 * KEYS names only UserId.
 */
using BellaLio.Model;

namespace com.obvolor.CALVORIX.EPUserInfo.Model
{
    /// <summary>
    /// 用于EPCF WEB服务用户信息,如用户名。
    /// </summary>
    public class UserInfo : IModel
    {
        /// <summary>
        /// Empty-string defaults mean a new instance returns "" rather than null until a caller
        /// assigns null, which the setters do not reject.
        /// </summary>
        private string userId = "";
        private string company = "";
        private string addr = "";
        private string phone = "";
        private string contactPerson = "";
        private string pwd = "";

        /// <summary>
        /// Values follow declaration order, so UserId is 0 and Pwd is 5, matching the field order
        /// above.
        /// </summary>
        public enum COLS
        {
            UserId,
            Company,
            Addr,
            Phone,
            ContactPerson,
            Pwd
        };

        /// <summary>
        /// UserId is the only member, making it the sole key entry.
        /// </summary>
        public enum KEYS
        {
            UserId
        };
    	
        public UserInfo()
        {

        }
        
        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }
        
        public string Company
        {
            get { return company; }
            set { company = value; }
        }
        
        public string Addr
        {
            get { return addr; }
            set { addr = value; }
        }
        
        public string Phone
        {
            get { return phone; }
            set { phone = value; }
        }
        
        public string ContactPerson
        {
            get { return contactPerson; }
            set { contactPerson = value; }
        }
        
        public string Pwd
        {
            get { return pwd; }
            set { pwd = value; }
        }
    }
	
}
