/*
 * Builds, for a model type, a Hashtable whose keys are the column names the dao maps each public
 * property to, with every value null, ready to be filled by reflection.
 */
using System;
using System.Collections;
using System.Reflection;

namespace com.obvolor.BellaLio.Txt {
	/// <summary>
	/// 此类用于设置Model类的模式，将其属性与Dao的DB_COLS进行对应，反射给属性赋值一般都是使用的此属性取得赋值
	/// </summary>
	internal class ModelTypeFactory {
		private static Hashtable modelTypePools = new Hashtable();
		
		public static Hashtable GetTable(Type modelType, ADaoReflector dao) {
			if (modelTypePools.ContainsKey(modelType.ToString())) {
				return (Hashtable)modelTypePools[modelType.ToString()];
			} else {
				PropertyInfo[] properties = modelType.GetProperties();	//取得属性集
				Hashtable table = new Hashtable();
	
				foreach (PropertyInfo p in properties) {
					// Add throws if two properties map to the same column name.
					table.Add(dao.NameProp2Col(p.Name).ToString(), null);
				}
				
				return table;
			}
			
		}
	}
}
