/*
 * Stores plugins that are already initialised, with a lookup by plugin ID. The string indexer
 * scans in insertion order and returns the first plugin whose ID equals the key, or null.
 */
using System.Collections;

using com.obvolor.CALVORIX.PlugInterface;
using com.obvolor.CALVORIX.PluginManager.Global;

namespace com.obvolor.CALVORIX.PluginManager.Model
{
	/// <summary>
	/// PluginManager类使用 已经初始化的插件
	/// </summary>
	public class InitializedPluginPool : ArrayList
	{
		public InitializedPluginPool(){}
        public IPlugin this[string ProductID]
        {
            get
            {
                foreach (IPlugin plugin in this)
                {
                    // Null entries are skipped rather than dereferenced. An item that is not an
                    // IPlugin still fails the foreach cast.
                    if (plugin != null && plugin.ID == ProductID)
                    {
                        return plugin;
                    }
                }

                return null;
            }
        }
	}

}
