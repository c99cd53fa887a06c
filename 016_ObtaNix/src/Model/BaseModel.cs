/*
 * Renders a model's public properties as indented text through reflection. Strings are quoted and
 * dates are braced. List items are printed one per line with their index, and items that are
 * themselves BaseModel objects are rendered recursively.
 */
using System;
using System.Text;
using System.Reflection;
using System.Collections;

namespace BellaLio.Model
{
    /// <summary>
    /// 复写ToString()方法,数组里的每一项占一行,对象占多行(递归调用)
    /// </summary>
	public class BaseModel
	{
		public override string ToString()
		{
			return ToString("    ", 0);
		}

		private string ToString(string prefix, int nestLevel)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(GetType().Name + ": {\n");

			PropertyInfo[] p = GetType().GetProperties();
			foreach (PropertyInfo pi in p)
			{
				sb.Append(prefix + pi.Name);

				// 输出"= 值"
				sb.Append(": ");
				object o = pi.GetValue(this, null);
				if (o == null)
				{
					sb.Append("<null>");
				}
				else if (o is string)
				{
					sb.Append("\"" + o + "\"");
				}
				else if (o is DateTime)
				{
					sb.Append("{" + o + "}");
				}
				else if (o is IList)
				{
					string prefix2 = "";
					nestLevel++;
					for (int i2 = 0; i2 < nestLevel; i2++)
					{
						prefix2 = prefix + "    ";
					}
					sb.Append("[");

					// 输出"值数组"					
					IList x = (IList)o;
					// The enumerator advances together with the index, so each item is printed
					// with its position, such as "(0): ...".
					IEnumerator enu = x.GetEnumerator();
					for (int i = 0; i < x.Count; i++)
					{
						enu.MoveNext();
						if (enu.Current is BaseModel)
						{
							sb.Append("\n" + prefix2 + "(" + i + "): " + ((BaseModel)enu.Current).ToString(prefix2, nestLevel));
						}
						else
						{
							sb.Append("\n" + prefix2 + "(" + i + "): " + enu.Current.ToString());
						}
					}
					sb.Append("]");
				}
				else
				{
					sb.Append(o);
				}
				sb.Append("; \n");
			}
			// Removes four characters to indent the closing brace one level less; the prefix must
			// be at least four characters long, as it is when called from ToString().
			prefix = prefix.Remove(prefix.Length - 4, 4);
			sb.Append(prefix + "}");
			return sb.ToString();
		}
	}
}
