/*
 * Maps model objects to rows of one table by building parameterized OleDb SQL from enum types. The
 * column enum and the property enum are matched by position, so the i-th column belongs to the
 * i-th model property. Insert, Delete, Update and Query put statement text together from clause
 * helpers. They bind values in the same order as the '?' placeholders through SetCmdParameter, and
 * they run on the connection and transaction given to the constructor. Results become new model
 * instances filled by reflection, or object arrays. When a sequence column is set without a
 * sequence name, that column is left out of INSERT and SET text and its value is skipped.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Reflection;

namespace BellaLio.DAL
{
	/// <summary>
	/// 公用类(模板)
	/// </summary>
	public partial class Dao
	{
		public readonly Type DB_COLS_TYPE;  // 数据库一个表的列的枚举
		public readonly Type DB_KEYS_TYPE;  // 数据库一个表的关键列的枚举,复合主键就有多个列
		public readonly Type COLS_TYPE;     // 模型类的属性枚举
		public readonly Type KEYS_TYPE;     // 模型类的属性关键字枚举
		public readonly string TBL_NAME;    // 数据库表名
		public readonly Type MODEL_TYPE;    // 模型类
		/// <summary>
		/// Every OleDbCommand this class creates uses this connection and transaction. The
		/// connection must already be open before any statement runs.
		/// </summary>
		public readonly OleDbConnection con;
		public readonly OleDbTransaction trans;
		/// <summary>
		/// Column enum value of the sequence-driven column. Its ToString is the column name
		/// searched for when it is cut from INSERT and UPDATE text.
		/// </summary>
		public readonly Object SEQ_COL;
		/// <summary>
		/// Sequence name read by GetSeqNext. When null while SEQ_COL is set, the sequence column is
		/// removed from generated INSERT and UPDATE statements.
		/// </summary>
		public readonly string SEQ_NAME;

		/// <summary>
		/// dbCols and cols, like the two key enums, must list their members in matching order,
		/// because every column-to-property lookup goes by index.
		/// </summary>
		public Dao(OleDbConnection con, OleDbTransaction trans, string tblName, string seqName, Object seqCol, Type dbCols, Type dbKeys, Type model, Type cols, Type keys)
		{
			this.con = con;
			this.trans = trans;
			this.TBL_NAME = tblName;
			this.SEQ_COL = seqCol;
			this.SEQ_NAME = seqName;
			this.DB_COLS_TYPE = dbCols;
			this.DB_KEYS_TYPE = dbKeys;
			this.MODEL_TYPE = model;
			this.COLS_TYPE = cols;
			this.KEYS_TYPE = keys;
		}

		/// <summary>
		/// 插入
		/// </summary>
		/// <param name="cols">需要插入的字段,如果有序列自动生成字段,则必须包含该字段值为NULL</param>
		/// <param name="model"></param>
		/// <returns>返回序列生成值,如果没有序列,返回空字符串串</returns>
		public string Insert(IList cols, object model)
		{
			string ret = "";
			// With a sequence, the next value is fetched first and written into the model's
			// property for SEQ_COL, so GetModelVals below reads it as that column's value.
			if (SEQ_NAME != null)
			{
				long seq = GetSeqNext();
				ret = seq.ToString();
				SetValue(model, NameCol2Prop(SEQ_COL).ToString(), seq);
			}
			Insert(cols, GetModelVals(model, cols));
			return ret;
		}

		/// <summary>
		/// 执行Insert语句
		/// </summary>
		/// <param name="cols">数据库表字段</param>
		/// <param name="vals">插入数据</param>
		public void Insert(IList cols, IList vals)
		{
			StringBuilder sqlStr = new StringBuilder();
			sqlStr.Append("insert into " + TBL_NAME + " (");
			sqlStr.Append(GetColumClause(cols));
			sqlStr.Append(") ");
			sqlStr.Append(GetValuesClause(vals));
			string s = sqlStr.ToString();
			// Without a sequence name, the sequence column is cut out of the text. For example,
			// "insert into T (ID,NAME) \nvalues (?,?) " becomes "(NAME)" after the Replace, then
			// Remove deletes the first '?' and the comma after it, giving "values (?)". This needs
			// SEQ_COL to be first in cols and its value to be a plain '?', not a SqlFunc.
			if (SEQ_NAME == null && SEQ_COL != null)
			{
				s = s.Replace("(" + SEQ_COL.ToString() + ",", "(");
				s = s.Remove(s.IndexOf('?', 0), 2);
			}
			using (OleDbCommand cmd = new OleDbCommand(s, con, trans))
			{
				// The first value is dropped so the bound parameters stay aligned with the
				// placeholders that remain in the text.
				ArrayList vl = new ArrayList(vals);
				if (SEQ_NAME == null && SEQ_COL != null)
				{
					vl.RemoveAt(0); // 把?去掉
				}
				SetCmdParameter(cmd, vl);
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="where"></param>
		/// <param name="val"></param>
		public void Delete(object where, object val)
		{
			Delete(new object[] { where }, new object[] { val });
		}

		/// <summary>
		/// 执行Delete语句,删除符合条件的行
		/// </summary>
		/// <param name="whereCols">列名段</param>
		/// <param name="whereVals">匹配值</param>
		public void Delete(IList whereCols, IList whereVals)
		{
			StringBuilder sqlStr = new StringBuilder();
			sqlStr.Append("delete from " + TBL_NAME);
			// The WHERE placeholders are bound from whereVals in the same order they were listed.
			sqlStr.Append(GetWhereClause(whereCols, whereVals));
			using (OleDbCommand cmd = new OleDbCommand(sqlStr.ToString(), con, trans))
			{
				SetCmdParameter(cmd, whereVals);
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// 查询某字段值,如果没有返回null
		/// </summary>
		/// <param name="col">列名</param>
		/// <param name="val">匹配值</param>
		/// <returns></returns>
		public object QueryOne(object col, object val)
		{
			return QueryOne(new object[] { col }, new object[] { val });
		}

		/// <summary>
		/// 查询某字段值,如果没有返回null
		/// </summary>
		/// <param name="whereCols">列名段</param>
		/// <param name="whereVals">匹配值</param>
		/// <returns></returns>
		public object QueryOne(IList whereCols, IList whereVals)
		{
			// Reads every matching row into a model and returns only the first, or null when
			// nothing matches.
			IList r = QueryModel(whereCols, whereVals, null, null, null, false);
			if (r.Count == 0) return null;
			return r[0];
		}

		/// <summary>
		/// 查询,构造模型
		/// </summary>
		/// <param name="whereCols">列名段</param>
		/// <param name="whereVals">匹配值</param>
		/// <param name="orderCols">列名段</param>
		/// <param name="orderDesc">列名段</param>
		/// <param name="groupCols"></param>
		/// <param name="isDistinct"></param>
		/// <returns></returns>
		public IList QueryModel(IList whereCols, IList whereVals, IList orderCols, IList orderDesc, IList groupCols, bool isDistinct)
		{
			// Selects every member of the column enum, so each result column maps back to a model
			// property.
			return Query(Enum.GetValues(DB_COLS_TYPE), true, whereCols, whereVals, orderCols, orderDesc, groupCols, isDistinct);
		}

		/// <summary>
		/// 查询
		/// </summary>
		/// <param name="whereCols">列名段</param>
		/// <param name="whereVals">匹配值</param>
		/// <param name="orderCols">列名段</param>
		/// <param name="orderDesc">列名段</param>
		/// <param name="groupCols"></param>
		/// <param name="isDistinct"></param>
		/// <returns></returns>
		public IList Query(IList cols, bool isModelResult, IList whereCols, IList whereVals, IList orderCols, IList orderDesc, IList groupCols, bool isDistinct)
		{
			// Clauses are appended in SQL order: select list, from, where, group by, order by.
			// GetGroupClause returns null when there is no grouping, and Append ignores null.
			StringBuilder sqlStr = new StringBuilder("select ");
			if (isDistinct) sqlStr.Append(" distinct ");
			sqlStr.Append(GetColumClause(cols));
			sqlStr.Append("\nfrom " + TBL_NAME);
			sqlStr.Append(GetWhereClause(whereCols, whereVals));
			sqlStr.Append(GetGroupClause(groupCols));
			sqlStr.Append(GetOrderClause(orderCols, orderDesc));

			using (OleDbCommand cmd = new OleDbCommand(sqlStr.ToString(), con, trans))
			{
				// Only whereVals are bound, so the select list, group and order parts must not
				// contain '?' placeholders.
				SetCmdParameter(cmd, whereVals);
				// The reader is read to the end by GetModelFromReader or GetListFromReader before
				// it is disposed, so the returned list does not depend on it.
				using (OleDbDataReader r = cmd.ExecuteReader())
				{
					if (isModelResult)
					{
						return GetModelFromReader(r);
					}
					else
					{
						return GetListFromReader(r);
					}
				}
			}
		}

		/// <summary>
		/// 用参数为条件修改表,主键不能修改
		/// </summary>
		/// <param name="o"></param>
		public void Update(object o)
		{
			// Writes every column of the model, keyed by the key enum columns.
			Update(o, Enum.GetValues(DB_COLS_TYPE));
		}

		/// <summary>
		/// 用参数为条件修改表,主键不能修改
		/// </summary>
		/// <param name="o"></param>
		/// <param name="cols"></param>
		public void Update(object o, IList cols)
		{
			// The key columns and their values both come from the model, so the model must already
			// hold the key of the row to change.
			IList whereCols = Enum.GetValues(DB_KEYS_TYPE);
			Update(cols, GetModelVals(o, cols), whereCols, GetModelVals(o, whereCols));
		}

		/// <summary>
		/// 修改值
		/// </summary>
		/// <param name="col"></param>
		/// <param name="val"></param>
		/// <param name="whereCol"></param>
		/// <param name="whereVal"></param>
		public void Update(object col, object val, object whereCol, object whereVal)
		{
			Update(new object[] { col }, new object[] { val }, new object[] { whereCol }, new object[] { whereVal });
		}

		/// <summary>
		/// 执行修改操作
		/// </summary>
		/// <param name="cols"></param>
		/// <param name="vals"></param>
		/// <param name="whereCols"></param>
		/// <param name="whereVals"></param>
		public void Update(IList cols, IList vals, IList whereCols, IList whereVals)
		{
			StringBuilder sqlStr = new StringBuilder();
			sqlStr.Append("update " + TBL_NAME + " set ");
			sqlStr.Append(GetUpdateClause(cols, vals));
			sqlStr.Append(GetWhereClause(whereCols, whereVals));
			string s = sqlStr.ToString();
			string s2 = "";
			// Without a sequence name, "set COL = ?," for the sequence column is cut so that
			// column is not assigned. This only matches when it is first in cols. The length
			// comparison below confirms the text really changed before the first value is dropped.
			if (SEQ_NAME == null && SEQ_COL != null)
			{
				s2 = s.Replace("set " + SEQ_COL.ToString() + " = ?,", "set ");
			}
			ArrayList vl = new ArrayList(vals);
			if (SEQ_NAME == null && SEQ_COL != null && s2.Length < s.Length)
			{
				vl.RemoveAt(0); // 把?,去掉
				s = s2;
			}
			using (OleDbCommand cmd = new OleDbCommand(s.ToString(), con, trans))
			{

				// SET values are bound before WHERE values, matching the placeholder order in the
				// statement.
				SetCmdParameter(cmd, vl);
				SetCmdParameter(cmd, whereVals);
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// 查询数量
		/// </summary>
		/// <param name="sql"></param>
		/// <param name="vals"></param>
		/// <returns></returns>
		public int Count(string sql, IList vals)
		{
			// A null scalar, as returned when the query yields no rows, converts to 0.
			return Convert.ToInt32(ExecuteScalar(sql, vals));
		}

		/// <summary>
		/// 安装准备好的sql查询
		/// </summary>
		/// <param name="sql"></param>
		/// <param name="vals"></param>
		/// <returns>返回第一行第一列数据</returns>
		public object ExecuteScalar(string sql, IList vals)
		{
			using (OleDbCommand cmd = new OleDbCommand(sql.ToString(), con, trans))
			{
				SetCmdParameter(cmd, vals);
				return cmd.ExecuteScalar();
			}
		}

		/// <summary>
		/// NameProp(属性枚举名)转换到DbCol(列枚举名)
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		public object NameProp2Col(object o)
		{
			// Finds the name's position in the property enum and returns the column enum value at
			// that same position; the third property name maps to the third column.
			string[] names = Enum.GetNames(COLS_TYPE);
			for (int i = 0; i < names.Length; i++)
			{
				if (names[i] == o.ToString())
				{
					return Enum.GetValues(DB_COLS_TYPE).GetValue(i);
				}
			}
			throw new Exception("属性不存在: " + o.ToString());
		}

		/// <summary>
		/// NameCol(列枚举名)转换到NameProp(属性枚举名)
		/// </summary>
		/// <param name="col"></param>
		/// <returns></returns>
		public object NameCol2Prop(string col)
		{
			// Finds the column name's position in the column enum and returns the property enum
			// value at that same position; an unknown name throws.
			string[] names = Enum.GetNames(DB_COLS_TYPE);
			for (int i = 0; i < names.Length; i++)
			{
				if (names[i] == col)
				{
					return Enum.GetValues(COLS_TYPE).GetValue(i);
				}
			}
			throw new Exception("列名不存在: " + col);
		}

		/// <summary>
		/// NameCol2Prop 重载
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		public object NameCol2Prop(object o)
		{
			return NameCol2Prop(o.ToString());
		}

		/// <summary>
		/// 设置模型类的属性值
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="name">属性名</param>
		/// <param name="val"></param>
		public static void SetValue(object obj, string name, object val)
		{
			// Picks a conversion by the property's type name. GetProperty returns null for an
			// unknown name, so a wrong name fails on the next line.
			PropertyInfo p = obj.GetType().GetProperty(name);
			Type type = p.PropertyType;
			// Both DBNull and null are passed to the property as null.
			if (val == DBNull.Value || val == null)
			{
				p.SetValue(obj, null, null);
			}
			else if (type.Name == "String")
			{
				p.SetValue(obj, val.ToString(), null);
			}
			else if (type.Name == "Double")
			{
				p.SetValue(obj, double.Parse(val.ToString()), null);
			}
			else if (type.Name == "Int64")
			{
				// Integer properties are parsed through double first, so text such as "12.0" is
				// accepted. Convert rounds any fraction to the nearest even integer, so 2.5
				// becomes 2.
				p.SetValue(obj, Convert.ToInt64(double.Parse(val.ToString())), null);
			}
			else if (type.Name == "Int32")
			{
				p.SetValue(obj, Convert.ToInt32(double.Parse(val.ToString())), null);
			}
			else if (type.Name == "DateTime")
			{
				// DateTime and Object properties take the value unchanged.
				p.SetValue(obj, val, null);
			}
			else if (type.Name == "Object")
			{
				p.SetValue(obj, val, null);
			}
			else
			{
				throw new Exception("未知成员变量类型: " + name + " 类型: " + type.Name);
			}

		}

		/// <summary>
		/// get property value
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="name"></param>
		/// <returns></returns>
		public static object GetProp(object obj, string name)
		{
			PropertyInfo p = obj.GetType().GetProperty(name);
			return p.GetValue(obj, null);
		}

		/// <summary>
		/// 生成SQL的"列表达式部分"  -- 当使用SqlFunc对象时,只插入它的Func属性
		/// </summary>
		/// <param name="cols"></param>
		/// <returns>例如"id, name, address"</returns>
		protected string GetColumClause(IList cols)
		{
			// Joins the ToString of each item with commas and no spaces. Enum values give their
			// names, and a SqlFunc gives its Func text.
			string[] a = new string[cols.Count];
			for (int i = 0; i < a.Length; i++)
			{
				a[i] = cols[i].ToString();
			}
			return string.Join(",", a);
		}

		/// <summary>
		/// 生成SQL的"group部分"
		/// </summary>
		/// <param name="cols"></param>
		/// <returns></returns>
		private string GetGroupClause(IList cols)
		{
			if (cols == null || cols.Count == 0) return null;
			string[] a = new string[cols.Count];
			for (int i = 0; i < a.Length; i++)
			{
				a[i] = cols[i].ToString();
			}
			return "\ngroup by " + string.Join(",", a);
		}

		/// <summary>
		/// INSERT语句生成"VALUES ... 部分"
		/// </summary>
		/// <param name="vals">值</param>
		/// <returns>例如:  values (?, ?, ?)</returns>
		private string GetValuesClause(IList vals)
		{
			// A SqlFunc contributes its own text, which may itself hold '?', and any other value
			// contributes one '?'. For example, [5, SqlFunc.SysDate()] gives "values (?,SYSDATE)".
			ArrayList parms = new ArrayList();
			foreach (object o in vals)
			{
				if (o is SqlFunc)
				{
					parms.Add(((SqlFunc)o).Func);
				}
				else
				{
					parms.Add("?");
				}
			}
			string[] a = (string[])parms.ToArray(typeof(string));
			return "\nvalues (" + string.Join(",", a) + ") ";
		}

		/// <summary>
		/// 从模型类对象o中得到属性值数组
		/// </summary>
		/// <param name="model">模型类对象,即业务逻辑类,和泛型不同的是,使用反射直接访问其属性,效率较低</param>
		/// <param name="cols">数据库字段列</param>
		/// <returns></returns>
		private object[] GetModelVals(object model, IList cols)
		{
			// Each column is mapped to its property by position and read by reflection, so the
			// values come out in the same order as cols.
			object[] vals = new object[cols.Count];
			for (int i = 0; i < vals.Length; i++)
			{
				vals[i] = GetProp(model, NameCol2Prop(cols[i]).ToString());
			}
			return vals;
		}

		/// <summary>
		/// 读取DataReader到ArrayList对象集合
		/// </summary>
		/// <param name="r"></param>
		/// <returns></returns>
		private IList GetListFromReader(OleDbDataReader r)
		{
			IList ret = new ArrayList();
			while (r.Read())
			{
				// DBNull fields stay null in the row array.
				object[] o = new object[r.FieldCount];
				for (int i = 0; i < o.Length; i++)
				{
					if (!r.IsDBNull(i))
					{
						o[i] = r.GetValue(i);
					}
				}
				ret.Add(o);
			}
			return ret;
		}

		/// <summary>
		/// 读取DataReader到ArrayList对象集合
		/// </summary>
		/// <param name="r"></param>
		/// <returns></returns>
		protected IList GetModelFromReader(OleDbDataReader r)
		{
			IList ret = new ArrayList();
			while (r.Read())
			{
				// MODEL_TYPE needs a public parameterless constructor. Every result column name
				// must match a column enum name, or NameCol2Prop throws.
				object o = MODEL_TYPE.GetConstructor(Type.EmptyTypes).Invoke(null);
				for (int i = 0; i < r.FieldCount; i++)
				{
					SetValue(o, NameCol2Prop(r.GetName(i)).ToString(), r.GetValue(i));
				}
				ret.Add(o);
			}
			return ret;
		}
		/// <summary>
		/// Adds one positional parameter per value, in order, because OleDb binds '?' by position.
		/// A SqlFunc adds nothing when its Val is null, as with SYSDATE. It adds each item when Val
		/// is a list, as from SqlFunc.In, and otherwise adds its single Val.
		/// </summary>
		private void SetCmdParameter(OleDbCommand cmd, IList vals)
		{
			if (vals == null) return;
			foreach (object o in vals)
			{
				object parm = o;
				if (o is SqlFunc) // 特殊处理SqlFunc
				{
					SqlFunc sqlFunc = (SqlFunc)o;

					if (sqlFunc.Val == null) continue;
					else if (sqlFunc.Val is IList)
					{
						SetCmdParameter(cmd, (IList)sqlFunc.Val);
						continue;
					}
					else
					{
						parm = sqlFunc.Val;
					}
				}
				// 把date类型的DateTime.MinValue转换为null
				parm = (parm is DateTime && (DateTime)parm == DateTime.MinValue) ? null : parm;
				cmd.Parameters.Add(new OleDbParameter(null, parm));
			}
		}

		/// <summary>
		/// Oracle序列
		/// </summary>
		/// <returns></returns>
		public long GetSeqNext()
		{
			// Uses Oracle sequence syntax against dual, inside the shared transaction.
			string sqlStr = "select " + SEQ_NAME + ".NEXTVAL from dual";
			string ret = null;
			using (OleDbCommand cmd = new OleDbCommand(sqlStr, con, trans))
			{
				ret = cmd.ExecuteScalar().ToString();
				return Convert.ToInt64(ret);
			}
		}

		/// <summary>
		/// 取得数据库系统时间
		/// </summary>
		/// <returns></returns>
		public DateTime GetSysDate()
		{
			string sqlStr = "select SYSDATE from dual";
			using (OleDbCommand cmd = new OleDbCommand(sqlStr, con, trans))
			{
				// The scalar is cast directly, so the provider must return a DateTime for SYSDATE.
				return (DateTime)cmd.ExecuteScalar();
			}
		}

		/// <summary>
		/// 用符合条件的数据填充数据集
		/// </summary>
		/// <param name="dt">要填充的数据集</param>
		/// <param name="list">数据</param>
		/// <param name="cols">dt的列名</param>
		public static void FillDataTable(DataTable dt, IList list, IList cols)
		{
			// Existing rows are removed first, so a null list leaves the table empty. Null items
			// are skipped, and cols[i] names the model property written into the i-th DataTable
			// column.
			dt.Rows.Clear();
			if (list == null) return;
			foreach (object o in list)
			{
				if (o == null) continue;
				DataRow dr = dt.NewRow();
				for (int i = 0; i < cols.Count; i++)
				{
					dr[i] = Dao.GetProp(o, cols[i].ToString());
				}
				dt.Rows.Add(dr);
			}
		}
	}
}
