/*
 * Represents one row of the Product table for BaseModel-based data access. ProductDao's
 * constructor passes typeof(Product), Product.COLS and Product.KEYS, so these enums describe the
 * columns and keys to the base Dao. String fields start as "". Category and CltPath also turn a
 * stored null into "" when read.
 */
using BellaLio.Model;

namespace com.obvolor.CALVORIX.PluginManager.Model
{
    public class Product : BaseModel
    {
        /// <summary>
        /// Names and order match ProductDao.COLS, so change both enums together.
        /// </summary>
        public enum COLS
        {
            ProductID   ,
            UserId      ,
            ProductName ,
            Category    ,
            CltPath
        };
        /// <summary>
        /// ProductID and UserId together identify a row, which matches ProductDao.KEYS.
        /// </summary>
        public enum KEYS
        {
            ProductID,
            UserId
        };
       

        #region public members
        private string productID = "";
        public string ProductID
        {
            get { return productID; }
            set { productID = value; }
        }

        private string userId = "";
        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        private string productName = "";
        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }

        private string category = "";
        public string Category
        {
            get
            {
                // If a null is assigned, the getter returns "" while the field keeps null, so
                // reads never see null.
                if (category != null)
                {
                    return category;
                }
                else
                {
                    return "";
                }
            }
            set { category = value; }
        }

        private string cltPath = "";
        public string CltPath
        {
            get 
            {
                // The same null-to-empty rule as Category. For example, after CltPath = null,
                // reading CltPath gives "".
                if (cltPath != null)
                {
                    return cltPath;
                }
                else
                {
                    return "";
                }
            }
            set { cltPath = value; }
        }
        #endregion
    }
}
