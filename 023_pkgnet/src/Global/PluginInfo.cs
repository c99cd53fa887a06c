/*
 * Holds what is known about one plugin: its loaded assembly, path, display name, type name and
 * icon. These are plain get/set properties with no checks, and every one starts out null.
 */
using System;
using System.Drawing;

namespace com.obvolor.CALVORIX.PluginManager.Global
{
    /// <summary>
    /// 插件基本信息类
    /// </summary>
    public class PluginInfo
    {
        #region for PPath
        private System.Reflection.Assembly pAssembly;
        public System.Reflection.Assembly PAssembly
        {
            get { return pAssembly; }
            set { pAssembly = value; }
        }
        private string pPath;
        /// <summary>
        /// PluginInfoPool's string indexer compares its key against this property, so the value
        /// must be unique within a pool for lookups to be unambiguous.
        /// </summary>
        public string PPath
        {
            get { return pPath; }
            set { pPath = value; }
        }
        #endregion

        #region for name
        private string sName;
        public string Name
        {
            get { return sName; }
            set { sName = value; }
        }
        #endregion

        #region for Type name
        private string sTypeName;
        public string TypeName
        {
            get { return sTypeName; }
            set { sTypeName = value; }
        }
        #endregion

        #region for Plugin Icon
        /// <summary>
        /// The property is named PlugIcon while its field is sPluginIcon. It holds a
        /// System.Drawing.Icon.
        /// </summary>
        private Icon sPluginIcon;
        public Icon PlugIcon
        {
            get { return sPluginIcon; }
            set { sPluginIcon = value; }
        }
        #endregion

    }
}
