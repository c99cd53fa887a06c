/*
 * Holds the same five product fields as the Product model, but does not derive from BaseModel, so
 * the Dao layer does not map it. Every field starts as an empty string, so an unset property reads
 * as "" rather than null.
 */
namespace com.obvolor.CALVORIX.PluginManager.Global
{
    public class ProductInfo
    {
        private string productID = "";
        /// <summary>
        /// 产品ID
        /// </summary>
        public string ProductID
        {
            get { return productID; }
            set { productID = value; }
        }

        private string userId = "";
        /// <summary>
        ///当前登录我们软件的用户
        /// </summary>
        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        private string productName = "";
        /// <summary>
        /// 产品的中文名称
        /// </summary>
        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }

        private string category = "";
        /// <summary>
        /// 列目
        /// </summary>
        public string Category
        {
            get { return category; }
            set { category = value; }
        }

        /// <summary>
        /// Unlike Product.CltPath, this getter returns null unchanged if null was assigned.
        /// </summary>
        private string cltPath = "";
        /// <summary>
        /// 插件路径
        /// </summary>
        public string CltPath
        {
            get { return cltPath; }
            set { cltPath = value; }
        }
    }
}
