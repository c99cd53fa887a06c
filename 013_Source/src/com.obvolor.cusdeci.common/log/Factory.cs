/*
 * Configures log4net once, when LogFactory is first used. It loads the plug-in's log4net config
 * and sets the value of the file's first param element to an absolute error-log path under the
 * application base directory. It then saves the file and configures log4net from it. Any failure
 * shows a message box instead of throwing.
 */
using System;
using com.obvolor.cusdeci.common.interfacedefination;
using System.IO;
using log4net;
using log4net.Config;
using System.Xml;

namespace com.obvolor.cusdeci.common.log
{
    public class LogFactory : com.obvolor.cusdeci.common.interfacedefination.ILog
    {
        #region 主应用程序的日志的配置
        /// <summary>
        /// 主应用程序的日志
        /// </summary>
        public readonly static log4net.ILog logMain;
        #endregion
        #region 静态构造方法进行对象的创建
        static LogFactory()
        {
            // Obtained before the try block, so logMain is set even if configuration fails.
            logMain = LogManager.GetLogger("LogCustomInput");
            try
            {
                XmlDocument doc = new XmlDocument();
                // Clearing XmlResolver stops the loader from fetching external DTDs or entities.
                doc.XmlResolver = null;
                doc.Load(System.AppDomain.CurrentDomain.BaseDirectory + @"PlugIn\CUSDECI\Conf\log4net.config");
                // Takes the first param element anywhere in the document; if there is none, ele is
                // null, SetAttribute throws, and the catch handles it.
                XmlElement ele=(XmlElement)doc.SelectNodes("//param")[0];
                string value = AppDomain.CurrentDomain.BaseDirectory + @"PlugIn\CUSDECI\log\error\log";
                // Doubles every backslash before the path is written, for example C:\App\ becomes
                // C:\\App\\.
                value = value.Replace("\\", @"\\");
                ele.SetAttribute("value", value);
                doc.Save(System.AppDomain.CurrentDomain.BaseDirectory + @"PlugIn\CUSDECI\Conf\log4net.config");
                // Runs after Save so that log4net reads the rewritten path.
                XmlConfigurator.Configure(new FileInfo(System.AppDomain.CurrentDomain.BaseDirectory + @"PlugIn\CUSDECI\Conf\log4net.config"));
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("错误的日志文件或者日志配置文件未找到");
            }
        }
        #endregion
    }
}
