/*
 * Stores plugins that are still waiting to be initialised. It has the same ID lookup as
 * InitializedPluginPool and relies on the implicit parameterless constructor.
 */
using System.Collections;

using com.obvolor.CALVORIX.PlugInterface;

namespace com.obvolor.CALVORIX.PluginManager.Model
{
	/// <summary>
	/// PluginManager类使用 等待初始化的插件
	/// </summary>
	public class UnInitializedPluginPool : ArrayList
	{
        public IPlugin this[string ProductID]
        {
            get
            {
                foreach (IPlugin plugin in this)
                {
                    // Null entries are skipped. The first plugin whose ID equals the key is
                    // returned, and null is returned when nothing matches.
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
