/*
 * Stores model objects as XML elements in one file opened through XmlStreamConnection, writing
 * text straight onto the stream and reading it back with a forward-only XmlTextReader rather than
 * a loaded document. Every Insert overload ends in Insert(cols, vals): the first write through a
 * connection adds the declaration and root start tag, and later writes overwrite the trailing root
 * end tag so each new entity lands inside the root. Query walks the nodes once, filling a fresh
 * model per entity element and keeping rows whose values match the conditions as text. QueryAll,
 * QueryOne and Exists(model) are built on Query. The writer, the stream and the root name live on
 * the connection and are shared by every DAO that uses it.
 */
using System;
using System.Collections;
using com.obvolor.BellaLio;
using System.Xml;
using System.IO;
using System.Security;
namespace com.obvolor.BellaLio.Xml
{
    /// <summary>
    /// Subclasses pass the entity element name and the column and key enum types to the
    /// ADaoReflector base; database columns and model columns are paired by their position in the
    /// enums.
    /// </summary>
    public abstract class AXmlStreamDao : ADaoReflector
    {
        public readonly XmlStreamConnection conn;
        public readonly XmlStreamTranscation trans;
        private XmlTextReader tr;
        private IList dbCols;//数据库字段列表
        private IList modelCols;//Model字段列表	

        /// <summary>
        /// Stream length just after this instance wrote the declaration and root start tag; it
        /// stays 0 when the file already had content, so any non-empty file then counts as holding
        /// data in the check before each non-transactional write.
        /// </summary>
        private long xmlHeadLength = 0;

        public AXmlStreamDao(XmlStreamConnection conn, XmlStreamTranscation trans, String rootName,
            Type dbCols, Type dbKeys, Type modelType, Type cols, Type keys)
            : base(rootName, dbCols, dbKeys, modelType, cols, keys)
        {
            this.conn = conn;
            this.trans = trans;
            // Both lists are enum values in declaration order, and Insert(model) pairs the i-th
            // model column with the i-th database column, which is why the two counts must match.
            this.dbCols = Enum.GetValues(DB_COLS_TYPE);
            this.modelCols = Enum.GetValues(COLS_TYPE);
            if (this.dbCols.Count != this.modelCols.Count)
                throw new BellaLioException("构造方法出错，Dao 与 Model 相对应的字段枚举值数量不一致！\n" +
                        "Dao 中字段为 " + this.dbCols.Count + " 个，Model 类中字段为 " + this.modelCols.Count + " 个。");
        }

        public void Insert(IModel model)
        {
            // Values are read by model column but written under the database column at the same
            // index.
            Insert(dbCols, GetModelValsByCols(model, modelCols));
        }

        public void Insert(IModel model, IList dbCols)
        {
            Insert(dbCols, GetModelValsByDbCols(model, dbCols));
        }

        /// <summary>
        /// Column names become element names as they are, so they must be valid XML names; only the
        /// values are escaped.
        /// </summary>
        public void Insert(IList cols, IList vals)
        {
            if (cols.Count != vals.Count)
                throw new BellaLioException("Insert()方法参数中字段列数和值列数不一致");

            //如果在文件写入对象尚未创建，并且尚未进行关闭操作，且文件是新建的
            if (conn.Writer == null)
            {
                // The writer is kept on the connection, so this setup runs only for the first
                // insert made through that connection.
                conn.Writer = new StreamWriter(conn.Stream, ConfigHelper.Coding);
                if (this.trans == null)//默认为行刷新，即写完一行后立刻写入文件，占用磁盘IO
                    conn.Writer.AutoFlush = true;
                else//否则做存储，提高文件操作性能
                    conn.Writer.AutoFlush = false;
                if (conn.IsNew && conn.IsCreate)//如果文件是新建的，并且尚未写入过一行数据，则写入文件头
                {
                    conn.Writer.WriteLine("<?xml version=\"1.0\" encoding=\"" + ConfigHelper.Coding.BodyName + "\" ?>");
                    conn.Writer.WriteLine("<" + conn.XmlRoot + ">");
                    xmlHeadLength = conn.Stream.Length;
                }
                else
                {
                    //文件流游标在文件大小-根元素大小-换行符大小
                    long seekPos = conn.Stream.Seek(0, SeekOrigin.End) - conn.XmlRoot.Length - 3;
                    //如果游标大于或等于0，证明该xml文档是存在数据的，即不是新建的，直接定位游标位置为文件大小-根元素大小-换行符大小
                    //处理成这样，是为了满足追加数据的需求，这样就不用要去解析该xml文档了
                    if (seekPos >= 0)
                        conn.Stream.Position = seekPos;
                    else//否则相当于新建的xml文档（比方说之前是使用的XmlDom方式进行存储的）
                    {
                        // A file shorter than the closing tag is treated as empty and is rewritten
                        // from the start with a new declaration and root start tag.
                        conn.Stream.Position = 0;
                        conn.Writer.WriteLine("<?xml version=\"1.0\" encoding=\"" + ConfigHelper.Coding.BodyName + "\" ?>");
                        conn.Writer.WriteLine("<" + conn.XmlRoot + ">");
                        xmlHeadLength = conn.Stream.Length;
                    }
                }
            }

            //如果没有声明事务，则进行实时提交，相当于事务直接提交方式
            if (trans == null)
            {
                // Each non-transactional insert leaves the root end tag at the end of the file, so
                // before writing, the position moves back over it whenever the file holds more
                // than the header written here.
                conn.Writer.AutoFlush = true;
                //如果文件是写入了数据的（除了文件头外还写入了至少一行的数据），则先移动游标到文件头后
                //以文件大小-根元素大小-换行符大小 的位置进行文件头和数据的拼接
                if (conn.Stream.Seek(0, SeekOrigin.End) > xmlHeadLength)
                {
                    // Example: for root "users" the file ends with "</users>", 8 characters = 5 +
                    // 3 for "</" and ">", so moving back 8 places the next entity over that
                    // closing tag, provided each character is one byte.
                    long seekPos = conn.Stream.Seek(0, SeekOrigin.End) - conn.XmlRoot.Length - 3;
                    if(seekPos >= 0)
                        conn.Stream.Position = seekPos;
                }
            }
            else
                conn.Writer.AutoFlush = false;

            // Entity and column elements are written one per line with fixed indentation; Query
            // skips the resulting whitespace text because it contains newlines.
            conn.Writer.WriteLine("  <" + ENTITY_NAME + ">");
            for (int i = 0; i < cols.Count; i++)
            {
                // DateTime.MinValue stands for an unset date and is written as an empty element
                // rather than as a date.
                if (vals[i] is DateTime && vals[i].Equals(DateTime.MinValue))
                    vals[i] = string.Empty;
                // A null value becomes an empty element when ConfigHelper.IsAddTag is set;
                // otherwise its element is left out, and Query then never sets that property.
                if (vals[i] == null)
                {
                    if (ConfigHelper.IsAddTag)
                        vals[i] = string.Empty;
                    else
                        continue;
                }
                conn.Writer.WriteLine("    <" + cols[i] + ">" + SecurityElement.Escape(vals[i].ToString()) + "</" + cols[i] + ">");
            }
            conn.Writer.WriteLine("  </" + ENTITY_NAME + ">");
            // Write rather than WriteLine, so the file ends exactly with the closing tag that the
            // next insert moves back over; inside a transaction the tag is not written here.
            if (trans == null)
                conn.Writer.Write("</" + conn.XmlRoot + ">");
        }

        /// <summary>
        /// cols limits which element values are copied into the models; whereCols and whereVals,
        /// when both are non-null, must be the same length, and every pair must match for a row to
        /// be kept.
        /// </summary>
        public IList Query(IList cols, IList whereCols, IList whereVals)
        {
            if (cols == null)
                throw new BellaLioException("Query()方法中参数 cols 不能为 NULL");

            if (whereCols != null && whereVals != null && whereCols.Count != whereVals.Count)
                throw new BellaLioException("列与值没有一一对应！");

            IList l = new ArrayList();
            Object model = GetModelInstance();
            String currCol = "";
            Boolean ord = true;
            Boolean flag = false;

            // Reading restarts at the beginning of the file; the first read on a connection reuses
            // the reader that InitRootName left on the root start tag, and later reads create a
            // new reader and skip to the root themselves.
            conn.Stream.Position = 0;
            tr = conn.InitRootName();
            if (tr == null)
            {
                tr = new XmlTextReader(conn.Stream);
                tr.XmlResolver = null;
                while (tr.Read())
                    if (tr.Name == conn.XmlRoot) break;
            }

            while (tr.Read())
            {
                if (tr.LineNumber == 120)
                {
                    System.Console.WriteLine("Start Debug");
                }
                //如果读到了根元素的结束标签，则证明文档已经全部读完
                if (tr.Name == conn.XmlRoot)
                    break;
                //如果是换行或回车，则不进行下面的判断
                if (tr.Value.IndexOf("\n") != -1 ||
                    tr.Value.IndexOf("\r\n") != -1 ||
                    tr.Value.IndexOf("\r") != -1)
                    continue;

                //证明读到数据行了
                if (tr.Name == ENTITY_NAME)
                {
                    // ord starts true and flips on both the start and the end tag of the entity
                    // element. Example: <user> makes ord false and sets flag so values are
                    // collected; </user> makes it true, and the row is checked, stored and
                    // replaced by a new model.
                    ord = !ord;
                    //表明开始读取一条数据库表里的数据
                    if (ord)
                    {
                        //如果没有指定查询条件，则将数据添加到数据集中
                        if (whereCols == null || whereVals == null)
                        {
                            l.Add(model);
                            model = GetModelInstance();
                        }
                        else//否则判断当前行数据是否符合查询条件
                        {
                            // k counts down once per matching condition and reaches 0 only when
                            // all of them match; with the empty arrays QueryAll passes, k starts
                            // at 0 and every row is kept.
                            Int32 k = whereCols.Count;
                            for (int i = 0; i < whereCols.Count; i++)
                            {
                                Object tmp = GetProp(model, NameCol2Prop(whereCols[i].ToString()).ToString());
                                String currVal = tmp == null ? "" : tmp.ToString();
                                // Both sides are compared as ToString text, so a stored 5 matches
                                // a condition value of 5 or "5".
                                if (currVal == whereVals[i].ToString())
                                    k--;
                            }
                            if (k == 0)
                                l.Add(model);
                            model = GetModelInstance();
                        }
                        flag = false;
                    }
                    else
                        flag = true;
                }
                //如果读取到Node Name，则记录
                if (tr.Name != "")
                    currCol = tr.Name;
                else//如果读到Node Value，则记录Model的值
                {
                    //如果没有读取到data则不进行值记录
                    if (tr.Value != "" && flag == true)
                    {
                        // currCol holds the name of the last named node, so a text node goes to
                        // the column element opened just before it; columns not listed in cols are
                        // skipped.
                        foreach (Object col in cols)
                        {
                            if (col.ToString() == currCol)
                            {
                                Object val = tr.Value;
                                // The raw text is passed as a string, and any conversion to the
                                // property type is left to SetValue.
                                SetValue(model, NameCol2Prop(currCol).ToString(), val);
                                break;
                            }
                        }
                    }
                }
            }

            return l;
        }

        public IList QueryAll()
        {
            Array dbCols = Enum.GetValues(DB_COLS_TYPE);
            // Empty arrays rather than null take Query's filtered branch, where zero conditions
            // match every row.
            return Query(dbCols, new Object[] { }, new Object[] { });
        }

        public IModel QueryOne(Object col, Object val)
        {
            return QueryOne(new Object[] { col }, new Object[] { val });
        }

        public IModel QueryOne(IList whereCols, IList whereVals)
        {
            // All database columns are loaded and the whole file is read even though only the
            // first match is returned.
            IList l = Query(Enum.GetValues(DB_COLS_TYPE), whereCols, whereVals);
            if (l.Count == 0)
                return null;
            return (IModel)l[0];
        }

        public Boolean Exists(IList cols, IList vals)
        {
            // Loads only the given columns from every row, then compares them in memory with
            // Object.Equals.
            IList l = Query(cols, null, null);
            if (l == null)
                return false;
            for (int i = 0; i < l.Count; i++)
            {
                // j counts down for each equal column and is 0 only when all of them match; with
                // an empty vals the first row matches, and with no rows the result is false.
                int j = vals.Count;
                for (int k = 0; k < vals.Count; k++)
                {
                    Object m = l[i];
                    Object val = GetProp(m, NameCol2Prop(cols[k].ToString()).ToString());
                    if (Object.Equals(val, vals[k]))
                        j--;
                }
                if (j == 0)
                    return true;
            }
            return false;
        }

        public Boolean Exists(IModel model)
        {
            // The key enum values serve both as the loaded columns and as the conditions, so a
            // model exists when every key's text matches a stored row.
            IList l = Enum.GetValues(DB_KEYS_TYPE);
            IList vals = GetModelValsByDbCols(model, l);
            IList ll = Query(l, l, vals);
            return ll.Count == 0 ? false : true;
        }
    }
}
