/*
 * Holds the path of an XML file and an XmlDocument loaded from it, which DAO code edits in memory.
 * Open first creates the file with an empty root element if it does not exist, then loads it.
 * Close only clears IsOpened and keeps the document; transactions check that flag before saving.
 */
using System.Xml;
using System.IO;

namespace com.obvolor.BellaLio.Xml
{
    public class XmlDomConnection : IEPDaoConnection
    {
        protected string connectionString;
        protected XmlDocument doc;
        protected string xmlRoot;
        protected bool isOpened;

        public string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        public XmlDocument Doc
        {
            get { return doc; }
            set { doc = value; }
        }

        public string XmlRoot
        {
            set { xmlRoot = value; }
            get
            {
                // When no root name was set, the name is the file name without directory or
                // extension, so data/users.xml gives users.
                if (xmlRoot == null || xmlRoot == "")
                {
                    xmlRoot = connectionString.Substring(connectionString.LastIndexOfAny(new char[] { '\\', '/' }) + 1);  // Mono: 路径分隔符也可能是 /
                    xmlRoot = xmlRoot.Remove(xmlRoot.LastIndexOf(@"."), xmlRoot.Length - xmlRoot.LastIndexOf(@"."));
                }
                return xmlRoot;
            }
        }

        public bool IsOpened
        {
            get { return isOpened; }
            set { isOpened = value; }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="connectionString">xml 文件路径</param>
        public XmlDomConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// 实现 IDisposable 接口
        /// </summary>
        public void Dispose()
        {
            this.Close();
        }

        /// <summary>
        /// 打开连接
        /// </summary>
        public void Open()
        {
            doc = new XmlDocument();
            // A null resolver keeps the document from fetching external resources such as DTDs
            // while loading.
            doc.XmlResolver = null;
            if (!File.Exists(connectionString))
                NewXmlFile();
            doc.Load(connectionString);
            isOpened = true;
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        public void Close()
        {
            isOpened = false;
        }

        /// <summary>
        /// 开启事务
        /// </summary>
        /// <returns></returns>
        public IEPDaoTransaction BeginTransaction()
        {
            return new XmlDomTransaction(this);
        }

        protected void NewXmlFile()
        {
            XmlTextWriter tr = new XmlTextWriter(connectionString, null);
            tr.Formatting = Formatting.Indented;
            tr.WriteStartDocument();
            // The new file holds an XML declaration, an xml-stylesheet processing instruction
            // naming the configured encoding, and an empty element named by XmlRoot, so the
            // following Load succeeds and inserts have a root to append to.
            tr.WriteProcessingInstruction("xml-stylesheet", "type='text/xml', encoding=\"" + ConfigHelper.Coding.BodyName + "\"");
            tr.WriteStartElement(XmlRoot);
            tr.WriteEndElement();
            tr.Close();
        }
    }
}
