/*
 * Holds one [UserInfo] row: user ID, company, address, phone, contact person and stored password.
 * Every getter turns null into an empty string, so callers such as ValidateUserInfo, which passes
 * Pwd to Decrypt, never receive null from them.
 */
using BellaLio.Model;

namespace com.obvolor.CALVORIX.MainFrame.Model
{
    public class UserInfo : BaseModel, IModel
    {
        public enum KEYS
        {
            UserId
        }

        public enum COLS
        {
            UserId,
            Company,
            Addr,
            Phone,
            ContactPerson,
            Pwd
        }

		/// <summary>
		/// Some private fields are named differently from their properties, such as address for
		/// Addr and linkman for ContactPerson. It is the public property names that match the COLS
		/// members.
		/// </summary>
		private string userID        = "";
		private string company       = "";
		private string address       = "";
		private string phone         = "";
		private string linkman       = "";
		private string password      = "";
		public string UserId
		{
			get
			{
				if(userID == null) 
					return "";
				else 
					return userID;
			}
			set{userID = value;}
		}

		public string Company
		{
			get
			{
				if(company == null) 
					return "";
				else 
					return company;					
			}
			set{company = value;}
		}

		public string Addr
		{
			get
			{
				if(address == null) 
					return "";
				else 
					return address;
			}
			set{address = value;}
		}

		public string Phone
		{
			get
			{
				if(phone == null) 
					return "";
				else 
					return phone;
			}
			set{phone = value;}
		}

		public string ContactPerson
		{
			get
			{
				if(linkman == null) 
					return "";
				else 
					return linkman;
			}
			set{linkman = value;}
		}

		public string Pwd
		{
			get
			{
				if(password == null) 
					return "";
				else 
					return password;
			}
			set{password = value;}
		}
    }
}
