/*
 * Stores DependentRelation objects in an ArrayList and adds a lookup by product ID.
 */
using System.Collections;

namespace com.obvolor.CALVORIX.PluginManager.Model
{
	/// <summary>
	/// PluginManager类使用 依赖信息容器
	/// </summary>
	public class DependentRelationPool : ArrayList
	{
		public DependentRelationPool(){}
        public DependentRelation this[string ProductID]
        {
            get
            {
                // The indexer scans in insertion order and returns the first match, or null. The
                // foreach casts each item, so an item of another type added through Add throws
                // InvalidCastException, and a null item throws NullReferenceException.
                foreach (DependentRelation dr in this)
                {
                    if (dr.ProductID == ProductID)
                    {
                        return dr;
                    }
                }

                return null;
            }
        }


	}
}
