using System.Data;
using System.Collections;
namespace com.obvolor.BellaLio
{
	/// <summary>
	/// Summary description for DataSetHelper.
	/// </summary>
	public abstract class DataSetHelper
	{
		/// <summary>
		/// 将实体对象列表填充到DataTable，仅复制指定属性的相应字段。
		/// </summary>
		/// <param name="dt">DataTable</param>
		/// <param name="list">对象列表</param>
		/// <param name="cols">属性列表</param>
		public static void FillDataTable( DataTable dt , IList list , IList cols )
		{
			dt.Rows.Clear() ;
			
			if ( list == null ) return ;
			
			foreach( object o in list )
			{
				if ( o == null ) continue ;

				DataRow row = dt.NewRow() ;
                
				for ( int i = 0 ; i < cols.Count ; i++ )
					row[i] = ADaoReflector.GetProp( o , cols[i].ToString() ) ;

				dt.Rows.Add( row ) ;
			}
		}
	}
}
