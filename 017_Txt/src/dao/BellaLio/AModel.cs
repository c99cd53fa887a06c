/*
 * Gives model classes a reflection-based shallow copy and a readable multi-line dump of their
 * public properties. Both methods walk GetProperties() of the runtime type, so derived classes get
 * them without extra code. The dump recurses into list elements that are themselves AModel
 * instances, indenting each nesting level by four more spaces.
 */
using System;
using System.Reflection;
using System.Text;
using System.Collections;
namespace com.obvolor.BellaLio
{
    public abstract class AModel
    {
        public override string ToString()
        {
            return this.ToString("    ", 0);
        }

        /// <summary>
        /// 拷贝方法
        /// </summary>
        /// <returns></returns>
        public object MemberwiseClone()
        {
            //创建一个新对象
            object newObj = this.GetType().GetConstructor(System.Type.EmptyTypes).Invoke(null);
            //获取当前类的所有属性
            PropertyInfo[] pis = this.GetType().GetProperties();
            // Copies each public property by reference, so lists and other objects are shared with
            // the original. The runtime type needs a public parameterless constructor, and each
            // public property needs a setter, or reflection throws.
            foreach (PropertyInfo pi in pis)
            {
                //遍历属性，通过反射获取相应的值
                PropertyInfo newPi = newObj.GetType().GetProperty(pi.Name);
                object newObjVal = pi.GetValue(this, null);
                if (newObjVal == null)
                    newPi.SetValue(newObj, null, null);
                else
                    newPi.SetValue(newObj, newObjVal, null);
            }
            return newObj;
        }

        /// <summary>
        /// Builds text such as Foo: { followed by one line per property like     Name: "a"; and
        /// then a closing }. A null value shows as &lt;null&gt;, strings are quoted and DateTime
        /// values are wrapped in braces.
        /// </summary>
        private string ToString(string prefix, int nestLevel)
        {
            StringBuilder sb = new StringBuilder();

            //获取当前类名
            string className = this.GetType().Name;
            sb.Append(className + ": {\n");
            PropertyInfo[] pis = this.GetType().GetProperties();
            foreach (PropertyInfo pi in pis)
            {
                sb.Append(prefix + pi.Name);
                sb.Append(": ");
                object value = pi.GetValue(this, null);
                if (value == null)
                {
                    sb.Append("<" + "null" + ">");
                }
                else if (value is string)
                {
                    sb.Append("\"" + value + "\"");
                }
                else if (value is DateTime)
                {
                    sb.Append("{" + value + "}");
                }
                else if (value is IList)
                {
                    string p = "";
                    // p ends up as the caller's prefix plus four spaces, so list items and nested
                    // models indent one level deeper than the property that holds them.
                    nestLevel = nestLevel + 1;
                    for (int i = 0; i < nestLevel; i++)
                        p = prefix + "    ";
                    sb.Append("[");
                    IList l = (IList)value;
                    IEnumerator iterator = l.GetEnumerator();
                    for (int i = 0; i < l.Count; i++)
                    {
                        iterator.MoveNext();
                        if (iterator.Current is AModel)
                            sb.Append("\n" + p + "(" + i + "): " + ((AModel)iterator.Current).ToString(p, nestLevel));
                        else
                            sb.Append("\n" + p + "(" + i + "): " + iterator.Current.ToString());
                    }
                    sb.Append("]");
                }
                else
                    sb.Append(value);
                sb.Append("; \n");
            }
            // Drops four spaces so the closing brace sits one level left of the properties; with
            // the top-level prefix of four spaces, the brace gets no indent.
            prefix = prefix.Remove(prefix.Length - 4, 4);
            sb.Append(prefix + "}");
            return sb.ToString();
        }
    }
}
