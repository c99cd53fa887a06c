namespace com.obvolor.cusdeci.common.datatype
{
    /// <summary>
    /// ConfigItem
    /// </summary>
    public class ConfigItem
    {
        /// <summary>
        /// ConfigItem public constructor
        /// </summary>
        public ConfigItem()
        {
        }

        private string m_strValue;
        /// <summary>
        /// ConfigValue
        /// </summary>
        public string ConfigValue
        {
            get { return m_strValue; }
            set { m_strValue = value; }
        }
    }
}
