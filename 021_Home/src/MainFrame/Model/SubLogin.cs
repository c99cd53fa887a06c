/*
 * Holds one [SubLogin] row: an integer ID key plus product ID, login name, login password and
 * owning UserID. Fields start at 0 or an empty string. Getters and setters pass values straight
 * through, so a string set to null is returned as null.
 */
using BellaLio.Model;

namespace com.obvolor.CALVORIX.MainFrame.Model
{
    public class SubLogin : BaseModel, IModel
    {
        public enum KEYS
        {
            ID
        }

        public enum COLS
        {
            ID,
            ProductID,
            LoginName,
            LoginPassword,
			UserID
        }

		private int id                   = 0;
		private string productID         = "";
		private string loginName         = "";
		private string loginPassword     = "";
		private string userID            = "";
		public int ID
		{
			get{return id;}
			set{id = value;}
		}

		public string ProductID
		{
			get{return productID;}
			set{productID = value;}
		}

		public string LoginName
		{
			get{return loginName;}
			set{loginName = value;}
		}

		public string LoginPassword
		{
			get{return loginPassword;}
			set{loginPassword = value;}
		}

		public string UserID
		{
			get{return userID;}
			set{userID = value;}
		}
    }
}
