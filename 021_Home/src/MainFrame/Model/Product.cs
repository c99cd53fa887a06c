/*
 * Holds one [Product] row as string properties, each backed by a field that starts as an empty
 * string. Unlike the other models here, it implements IModel without deriving from BaseModel. Its
 * getters and setters pass values straight through, so a property set to null reads back null.
 */
using BellaLio.Model;

namespace com.obvolor.CALVORIX.MainFrame.Model
{
    public class Product : IModel
    {
        public enum KEYS
        {
            ProductID
        }

        public enum COLS
        {
            ProductID,
			UserId,
            ProductName,
            Category,
			CltPath
        }

		private string productID   = "";
		private string userId      = "";
		private string productName = "";
		private string category    = "";
		private string cltPath     = "";
		public string ProductID
		{
			get{return productID;}
			set{productID = value;}
		}

		public string UserId
		{
			get{return userId;}
			set{userId = value;}
		}

		public string ProductName
		{
			get{return productName;}
			set{productName = value;}
		}

		public string Category
		{
			get{return category;}
			set{category = value;}
		}

		public string CltPath
		{
			get{return cltPath;}
			set{cltPath = value;}
		}
    }
}
