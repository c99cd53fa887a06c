using System.Collections;
using com.obvolor.cusdeci.common.interfacedefination;

namespace com.obvolor.cusdeci.common.datatype
{
    /// <summary>
    ///  a list of objects that inherits ConfigItem
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(ConfigItem))]
    public class ConfigCollection : System.Collections.ArrayList
    {
        /// <summary>
        /// RemoveItem(ConfigItem obj)
        /// </summary>
        /// <param name="obj"></param>
        public void RemoveItem(ConfigItem obj)
        {
            foreach (ConfigItem tempItem in this)
            {
                if (tempItem.ConfigValue == obj.ConfigValue)
                {
                    this.Remove(tempItem);
                    return;
                }
            }
        }
    }
}
