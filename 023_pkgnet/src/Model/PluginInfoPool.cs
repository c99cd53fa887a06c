/*
 * Stores PluginInfo objects with a string indexer. Although the parameter is called ProductID, the
 * indexer matches it against each entry's PPath.
 */
using System.Collections;

using com.obvolor.CALVORIX.PluginManager.Global;

namespace com.obvolor.CALVORIX.PluginManager.Model
{
	using PluginInfo = com.obvolor.CALVORIX.PluginManager.Global.PluginInfo;
	/// <summary>
	/// PluginManager类使用 插件信息容器
	/// </summary>
	public class PluginInfoPool : ArrayList
	{
        public PluginInfoPool() { }

        public PluginInfo this[string ProductID]
        {
            get
            {
                foreach ( PluginInfo pluginInfo in this)
                {
                    // There is no null check here, so a null entry ahead of the match throws. The
                    // string comparison is ordinal and case-sensitive.
                    if (pluginInfo.PPath == ProductID )
                    {
                        return pluginInfo;
                    }
                }

                return null;
            }
        }
	}

}
