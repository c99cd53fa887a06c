/*
 * Stores model objects in the connection's in-memory XmlDocument. Each record is a child of the
 * root named ENTITY_NAME, with one child element per column whose tag is the column enum member
 * name and whose text is the value. Inserts append records and either save at once or, inside a
 * transaction, leave saving to Commit. Queries filter records by exact text match and fill new
 * model instances through the base-class reflection helpers. The connection must be opened first,
 * because every method reads conn.Doc.
 */
using System;
using System.Collections;
using com.obvolor.BellaLio;
using System.Xml;
namespace com.obvolor.BellaLio.Xml
{
    public abstract class AXmlDomDao : ADaoReflector
    {
        public readonly XmlDomConnection conn;
        public readonly XmlDomTransaction trans;
        private IList dbCols;//数据库字段列表
        private IList modelCols;//Model字段列表	

        public AXmlDomDao(XmlDomConnection conn, XmlDomTransaction trans, String rootName,
        Type dbCols, Type dbKeys, Type modelType, Type cols, Type keys)
            : base(rootName, dbCols, dbKeys, modelType, cols, keys)
        {
            this.conn = conn;
            this.trans = trans;
            this.dbCols = Enum.GetValues(DB_COLS_TYPE);
            this.modelCols = Enum.GetValues(COLS_TYPE);
            // Insert(IModel) pairs database columns and model columns by position, so both enums
            // need the same number of members; for example, three database columns and two model
            // columns throws here.
            if (this.dbCols.Count != this.modelCols.Count)
                throw new BellaLioException("构造方法出错，Dao 与 Model 相对应的字段枚举值数量不一致！\n" +
                        "Dao 中字段为 " + this.dbCols.Count + " 个，Model 类中字段为 " + this.modelCols.Count + " 个。");
        }

        public void Insert(IModel model)
        {
            Insert(dbCols, GetModelValsByCols(model, modelCols));
        }

        public void Insert(IModel model, IList dbCols)
        {
            Insert(dbCols, GetModelValsByDbCols(model, dbCols));
        }

        public void Insert(IList cols, IList vals)
        {
            if (cols.Count != vals.Count)
                throw new BellaLioException("Insert()方法参数中字段列数和值列数不一致");

            XmlDocument doc = conn.Doc;
            XmlElement root = doc.DocumentElement;
            XmlNode node = doc.CreateElement(ENTITY_NAME);
            for (int i = 0; i < cols.Count; i++)
            {
                // A null value either becomes an empty element, which also replaces the null in
                // the caller's vals list with an empty string, or is left out of the record when
                // ConfigHelper.IsAddTag is false.
                if (vals[i] == null)
                {
                    if (ConfigHelper.IsAddTag)
                        vals[i] = string.Empty;
                    else
                        continue;
                }
                XmlElement elemEntryKey = doc.CreateElement(cols[i].ToString());
                XmlText txtEntryKey = doc.CreateTextNode(vals[i].ToString());
                elemEntryKey.AppendChild(txtEntryKey);
                node.AppendChild(elemEntryKey);
            }
            root.AppendChild(node);

            // Without a transaction each insert rewrites the whole file; with one, the change
            // stays in conn.Doc until the transaction's Commit saves it.
            if (trans == null)
                doc.Save(conn.ConnectionString);
        }

        public IList QueryAll()
        {
            Array dbCols = Enum.GetValues(DB_COLS_TYPE);
            // Empty where lists make MeetsCriteria accept every record.
            return Query(dbCols, new object[] { }, new object[] { });
        }

        public IModel QueryOne(Object col, Object val)
        {
            return QueryOne(new object[] { col }, new object[] { val });
        }

        public IModel QueryOne(IList whereCols, IList whereVals)
        {
            IList l = Query(Enum.GetValues(DB_COLS_TYPE), whereCols, whereVals);
            if (l.Count == 0)
                return null;
            // Returns the first matching record in document order, or null when none match.
            return (IModel)l[0];
        }

        public IList Query(IList cols, IList whereCols, IList whereVals)
        {
            if (cols == null)
                throw new BellaLioException("Query()方法中参数 clos 不能为 NULL");

            IList l = new ArrayList();
            XmlDocument doc = conn.Doc;
            XmlElement root = doc.DocumentElement;

            //选择根节点下面的所有ID节点
            XmlNodeList xnl = root.GetElementsByTagName(ENTITY_NAME);
            // The records come from GetElementsByTagName, which matches descendants at any depth,
            // not only direct children of the root.
            foreach (XmlNode xn in xnl)
            {
                if (!MeetsCriteria(xn, whereCols, whereVals))
                    continue;

                Object model = GetModelInstance();
                for (int i = 0; i < cols.Count; i++)
                {
                    XmlElement xe = (XmlElement)xn;
                    XmlNodeList xnl1 = xe.GetElementsByTagName(cols[i].ToString());
                    // A requested column that is absent from the record is skipped, so that
                    // property keeps the value the new instance starts with.
                    if (xnl1 == null || xnl1.Count == 0)
                        continue;
                    // Only the first element with the column's tag is used, and its text is passed
                    // to SetValue as a string under the property name derived from the tag.
                    SetValue(model, NameCol2Prop(xnl1[0].Name).ToString(), xnl1[0].InnerText);
                }
                l.Add(model);
            }
            return l;
        }

        public Boolean Exists(IList cols, IList vals)
        {
            XmlDocument doc = conn.Doc;
            XmlElement root = doc.DocumentElement;
            XmlNodeList xnl = root.ChildNodes;
            IList l = Enum.GetValues(DB_KEYS_TYPE);
            int key_size = l.Count;
            // A record matches when each key column's text equals the supplied value: key_size
            // counts down from the number of keys and reaches zero only on a full match. For
            // example, keys Id and Type with vals [5, A] match <Id>5</Id><Type>A</Type>.
            foreach (XmlNode xn in xnl)
            {
                key_size = l.Count;
                for (int i = 0; i < l.Count; i++)
                {
                    XmlNode node = xn.SelectSingleNode(l[i].ToString());
                    String val = "";
                    for (int j = 0; j < cols.Count; j++)
                    {
                        if (cols[j].ToString() == l[i].ToString())
                        {
                            if (vals[j] == null)
                                throw new BellaLioException("传入的主键中的值为空");
                            val = vals[j].ToString();
                            break;
                        }
                    }
                    // A key column that is not present in cols is compared with the empty string.
                    if (node.InnerText == val)
                        key_size--;
                }
                if (key_size == 0)
                    return true;
            }

            return false;
        }

        public Boolean Exists(IModel model)
        {
            XmlDocument doc = conn.Doc;
            XmlElement root = doc.DocumentElement;
            XmlNodeList xnl = root.ChildNodes;
            IList l = Enum.GetValues(DB_KEYS_TYPE);
            int key_size = l.Count;
            foreach (XmlNode xn in xnl)
            {
                key_size = l.Count;
                for (int i = 0; i < l.Count; i++)
                {
                    XmlNode node = xn.SelectSingleNode(l[i].ToString());
                    // Applies the same full-key test as the overload above, but each expected
                    // value is the model's property for that key, converted to text.
                    if (node.InnerText ==
                        GetProp(model, NameCol2Prop(l[i].ToString()).ToString()).ToString())
                        key_size--;
                }
                if (key_size == 0)
                    return true;
            }

            return false;
        }

        private Boolean MeetsCriteria(XmlNode xn, IList whereCols, IList whereVals)
        {
            // A null where list means no filtering, so every record matches.
            if (whereCols == null || whereVals == null)
                return true;

            Boolean flag = true;
            for (int i = 0; i < whereCols.Count; i++)
            {
                XmlNodeList xnl = ((XmlElement)xn).GetElementsByTagName(whereCols[i].ToString());
                if (xnl == null || xnl.Count == 0)
                {
                    flag = false;
                    break;
                }
                XmlNode node = xnl[0];

                // Compares ordinal text on the first element with that tag. A where value of 30
                // matches <Age>30</Age>, but not <Age>030</Age> or a record without Age.
                if (node.InnerText != whereVals[i].ToString())
                {
                    flag = false;
                    break;
                }
            }

            return flag;
        }
    }
}
