/*
 * Maps between two parallel enums, one naming database columns and one naming model properties,
 * and uses reflection to read and write model properties. The mapping is by position: the i-th
 * name in the column enum goes with the i-th value of the property enum. The GetModelVals methods
 * read property values in a caller-given order. SetValue turns a raw database value into the
 * property's type. IsRightTime decides, depending on configuration, whether extreme DateTime
 * values count as no value.
 */
using System;
using System.Reflection;
using System.Data.OleDb;
using System.Collections;

namespace com.obvolor.BellaLio {
	/// <summary>
	///ADaoReflector 的摘要说明。
	/// </summary>
	public abstract class ADaoReflector {
		/// <summary>
		/// Enum types describing the table and the model; the column and key enums on each side are
		/// matched by position, so their member order must correspond.
		/// </summary>
		public readonly Type DB_COLS_TYPE,DB_KEYS_TYPE,COLS_TYPE,KEYS_TYPE,MODEL_TYPE;
		public readonly String ENTITY_NAME;
		/// <summary>
		///构造方法
		/// </summary>
		public ADaoReflector(String entityName,
			Type dbCols,
			Type dbKeys,
			Type modelType,
			Type cols,
			Type keys)
		{
			// Only the model type is checked here; the enum types are used later without a null
			// check.
			if(modelType == null) throw new BellaLioException("Dao 构造方法中参数 modelType 不能为 NULL");
			MODEL_TYPE = modelType;
			DB_COLS_TYPE = dbCols;
			DB_KEYS_TYPE = dbKeys;
			COLS_TYPE = cols;
			KEYS_TYPE = keys;
			ENTITY_NAME = entityName;
		}
		/// <summary>
		/// 取得Model类中相对应的属性值列表 与数据库表结构顺序一致
		/// </summary>
		/// <param name="model">Model对象</param>
		public Object[] GetModelValsByDbCols(Object model,IList dbCols)
		{
			Object[] vals = new object[dbCols.Count];
			// Each database column is first translated to its model property name, so the returned
			// values follow the order of dbCols.
			for(int i=0;i<vals.Length;i++)
				vals[i] = GetProp(model,NameCol2Prop(dbCols[i]).ToString());
			return vals;
		}
		/// <summary>
		/// 取得Model类中相对应的属性值列表
		/// </summary>
		/// <param name="model">Model对象</param>
		/// <param name="cols">要取得的属性列表，属性名字必须与Dao内枚举保持一致</param>
		public Object[] GetModelValsByCols(Object model,IList cols)
		{
			Object[] vals = new object[cols.Count];
			// Here the list already holds property names (or enum values whose ToString is one),
			// so no translation is done.
			for(int i=0;i<vals.Length;i++)
				vals[i] = GetProp(model,cols[i].ToString());
			return vals;
		}
		/// <summary>
		/// 将.cs 中属性名转换成与数据库字段相对应的名称
		/// 注意：数量相同
		/// </summary>
		public Object NameProp2Col(Object o)
		{
			// Uses the name's index in COLS_TYPE to pick the same index in DB_COLS_TYPE; e.g.
			// property enum {Id, Name} and column enum {ID, USER_NAME} give Name → USER_NAME.
			String[] values = Enum.GetNames(COLS_TYPE);
			for(int i=0;i<values.Length;i++)
				if(values[i] == o.ToString())
					return Enum.GetValues(DB_COLS_TYPE).GetValue(i);
			throw new BellaLioException("对象属性不存在: " + o.ToString());
		}
		/// <summary>
		/// 将数据库字段名转换成与.cs 中相对应的属性名称
		/// 注意：数量相同
		/// </summary>
		/// <param name="col">当前数据库枚举类</param>
		/// <returns>.cs中对应的属性</returns>
		public Object NameCol2Prop(Object col)
		{
			// Name comparison is exact and case-sensitive, so a reader column named "user_name"
			// does not match USER_NAME and ends in the exception below.
			String[] values = Enum.GetNames(DB_COLS_TYPE);
			for(int i=0;i<values.Length;i++)
				if(values[i] == col.ToString())
					return Enum.GetValues(COLS_TYPE).GetValue(i);
			throw new BellaLioException("列名不存在: " + col);		
		}
		/// <summary>
		/// 修改对象的属性
		/// </summary>
		/// <param name="name">属性名</param>
		/// <param name="val">字段相对应的值</param>
		/// <param name="obj">属性所属对象</param>
		public void SetValue(Object obj,String name,Object val)
		{
			// Conversion is chosen by the property type's short Name, so a Nullable<T> property
			// reports Nullable`1 and reaches the unknown-type exception.
			PropertyInfo pro = obj.GetType().GetProperty(name);
			Type type = pro.PropertyType;
			try
			{
				// Database NULL and null both clear the property; for a non-string property a
				// blank or whitespace value is also treated as null.
				if(val == System.DBNull.Value || val == null)
					pro.SetValue(obj, null, null);						
				else if(type.Name != "String" && val.ToString().Trim() == String.Empty)
					pro.SetValue(obj, null, null);
				else if(type.Name == "String")
					pro.SetValue(obj,val.ToString(),null);				
				else if(type.Name == "Double")			
					pro.SetValue(obj,Convert.ToDouble(val),null);				
				else if(type.Name == "Int32")			
					pro.SetValue(obj,Convert.ToInt32(val),null);				
				else if(type.Name == "DateTime")				
				{
					// An out-of-range time is skipped, leaving the property at its earlier value
					// instead of setting it.
					if(IsRightTime(Convert.ToDateTime(val)))
						obj.GetType().GetProperty(name).SetValue(obj, Convert.ToDateTime(val), null);					
				}
				else if(type.Name == "Decimal")			
					pro.SetValue(obj,Convert.ToDecimal(val),null);				
				else if(type.Name == "Int64")			
					pro.SetValue(obj,Convert.ToInt64(val),null);
				else if(type.Name == "Blob")
					pro.SetValue(obj, new Blob(val.ToString()), null);
				else if(type.Name == "Object")
					pro.SetValue(obj, val, null);
				else
					throw new BellaLioException("未知成员变量类型: " + name + " 类型: " + type.Name);
			}
			catch(System.FormatException fex)
			{
				// Only FormatException is wrapped; cast or overflow errors from Convert pass
				// through unchanged.
				throw new BellaLioException("SetValue()方法错误，数据格式不能转换成指定的数据类型。\n" + fex.Message);
			}			
		}

		/// <summary>
		/// 根据 Model 定义生成对象实例
		/// </summary>
		public Object GetModelInstance()
		{
			// The model type needs a public parameterless constructor.
			return (Object)MODEL_TYPE.GetConstructor(Type.EmptyTypes).Invoke(null);
		}

		/// <summary>
		/// 获取对象属性值
		/// </summary>
		public static Object GetProp(Object obj,String name)
		{
			PropertyInfo p = obj.GetType().GetProperty(name);
			Object o = p.GetValue(obj, null);
			// DateTime properties holding a value rejected by IsRightTime are returned as null, so
			// they are written as NULL.
			if(p.PropertyType.Name == "DateTime")
			{
				if(IsRightTime(Convert.ToDateTime(o)))
					return o;
				else 
					return null;
			}				
			return o;
		}
		/// <summary>
		/// 时间大值小值的检查，确定没有异常值
		/// </summary>
		/// <param name="time"></param>
		/// <returns></returns>
		protected static bool IsRightTime(DateTime time)
		{
			if(!ConfigHelper.AllowInvalidTime)
			{
				// With invalid times not allowed, exactly DateTime.MinValue or DateTime.MaxValue
				// is rejected.
				if(time <= DateTime.MinValue || time >= DateTime.MaxValue)	return false;
				else return true;
			}
			else
				return true;
		}
	}
}
