/*
 * Pairs a product ID with the string IDs in Reliers. Reliers stays null until it is assigned, so
 * check it before iterating.
 */
namespace com.obvolor.CALVORIX.PluginManager.Model
{
    public class DependentRelation
    {
        private string m_strProductID = "";
        public string ProductID
        {
            get { return m_strProductID; }
            set { m_strProductID = value; }
        }
        public string[] Reliers = null;
        public DependentRelation(){}
    }



}
