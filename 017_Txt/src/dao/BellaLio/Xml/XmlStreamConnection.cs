/*
 * Holds the file stream, the shared StreamWriter and the root element name used by the XML stream
 * DAOs. Open creates the file when it is missing and records that it is new, which tells Insert to
 * write the declaration. Close closes the stream and deletes a file it created that is still
 * empty. The root name comes from the file name until InitRootName reads the real root element on
 * the first query, whose reader that query then continues with.
 */
using System;
using System.IO;
using System.Xml;
namespace com.obvolor.BellaLio.Xml
{
    public class XmlStreamConnection : IEPDaoConnection
    {
        private string connectionString;
        private string xmlRoot;
        private bool isOpened;
        private FileStream stream;
        private StreamWriter writer = null;
        /// <summary>
        /// isNew and isCreate are always set together in Open, and both are true only when the file
        /// did not exist.
        /// </summary>
        private bool isNew;
        private bool isCreate;
        private bool haveTranscation;
        private bool isInitRootName;
        public String ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        public string XmlRoot
        {
            set { xmlRoot = value; }
            get
            {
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
        }

        public FileStream Stream
        {
            get { return stream; }
            set { stream = value; }
        }

        public StreamWriter Writer
        {
            set { writer = value; }
            get { return writer; }
        }

        internal bool IsNew
        {
            get { return isNew; }
            set { isNew = value; }
        }

        internal bool IsCreate
        {
            get { return isCreate; }
            set { isCreate = value; }
        }

        private bool HaveTranscation
        {
            set { haveTranscation = value; }
            get { return haveTranscation; }
        }

        private bool IsInitRootName
        {
            get { return isInitRootName; }
            set { isInitRootName = value; }
        }

        public XmlStreamConnection(String connectionString)
        {
            this.connectionString = connectionString;
        }

        public void Open()
        {
            if (!File.Exists(connectionString))
            {
                this.isNew = true;
                stream = new FileStream(connectionString, FileMode.Create, FileAccess.ReadWrite);
                //由于文件流是新创建的，所以就可以实现在写操作的时候将文件头写入文件流
                this.isCreate = true;
            }
            else
            {
                this.isNew = false;
                stream = new FileStream(connectionString, FileMode.Open, FileAccess.ReadWrite);
                this.isCreate = false;
            }
            this.isOpened = true;
            this.haveTranscation = false;
            this.isInitRootName = false;
        }

        public void Close()
        {
            if (!this.IsOpened)
                throw new BellaLioException("连接关闭异常，可能是连接还未打开!");
            this.isOpened = false;
            // The writer is only detached, not closed, and it stays assigned once a transaction
            // has begun.
            if (!this.haveTranscation && this.Writer != null)
                this.Writer = null;
            if (this.stream != null)
                this.stream.Close();
            //判断当前文件的长度，如果通过操作没有写入数据，则将操作过程中创建的文件删除
            if (File.Exists(this.ConnectionString))
            {
                FileInfo fi = new FileInfo(this.ConnectionString);
                // Only a file this connection created and left at zero bytes is deleted; an
                // existing empty file is kept.
                if (fi.Length == 0 && this.IsCreate)
                    fi.Delete();
            }
        }

        public IEPDaoTransaction BeginTransaction()
        {
            // Marks the connection so that Close leaves the writer assigned.
            this.haveTranscation = true;
            return new XmlStreamTranscation(this);
        }

        public void Dispose()
        {
            if (this.isOpened)
                this.Close();
        }

        internal XmlTextReader InitRootName()
        {
            // Runs once per Open, since Open clears the flag.
            if (!this.isInitRootName)
            {
                XmlTextReader tr = new XmlTextReader(this.stream);
                tr.XmlResolver = null;
                //查找指定深度为0的Node Name，并将之赋值给 XmlRoot 属性
                while (tr.Read())
                    if (tr.Depth == 0 && tr.Name != "" && tr.Value == "")
                    {
                        this.XmlRoot = tr.Name;
                        break;
                    }
                this.isInitRootName = true;
                // Returned still positioned on the root start tag, so the first Query reads on
                // from there.
                return tr;
            }
            else
                return null;
        }
    }
}
