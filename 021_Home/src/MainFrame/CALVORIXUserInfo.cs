/*
 * Holds the application directory and user ID that plugins read through IUserInfo. Init sets both
 * values, and the path methods build directories ending in a backslash from the stored path.
 */
namespace com.obvolor.CALVORIX.MainFrame
{
    /// <summary>
    /// 提供插件读取的用户的信息
    /// </summary>
    public class CALVORIXUserInfo : PlugInterface.IUserInfo
    {
        private string m_strSysPath = "";
        private string m_strUserID = "";

        public CALVORIXUserInfo()
        {
        }

        /// <summary>
        /// 获取容器运行目录
        /// </summary>
        /// <returns></returns>
        public string GetCALVORIXSysPath()
        {
            // Example: after Init("C:\App", ...) this returns "C:\App\". A path that already ends
            // in a backslash would get a second one.
            return m_strSysPath + "\\";
        }

        /// <summary>
        /// 获取插件运行目录
        /// </summary>
        /// <returns></returns>
        public string GetPlugInSysPath(string ProductID)
        {
            // Example: path "C:\App" with ProductID "P1" gives "C:\App\PlugIn\P1\".
            return m_strSysPath + "\\PlugIn\\" + ProductID + "\\";
        }

        /// <summary>
        /// 获取当前用户的系统ID
        /// </summary>
        /// <returns></returns>
        public string UserID
        {
            get { return this.m_strUserID; }
        }

        /// <summary>
        /// 初始化容器提供的信息
        /// </summary>
        /// <param name="Path">应用程序目录</param>
        /// <param name="UserID">用户ID</param>
        public void Init(string Path, string UserID)
        {
            this.m_strUserID = UserID;
            this.m_strSysPath = Path;
        }
    }
}
