using System;

namespace com.obvolor.CALVORIX.CommonTool.DataAssembleDeassemble.Assemble.BJ
{
	/// <summary>
	/// ADCommParaBJ 北京地区通信参数。 
	/// </summary>
	public class ADCommParaBJ:Utility.ADCommParaBase
	{
		/// <summary>
		/// 构建一个全局类。
		/// </summary>
		public ADCommParaBJ():base()
		{     
		}        

		/// <summary>
		/// 指定适配器类 
		/// </summary>
		public override Type ADAdapter
		{
			get{return typeof(ADTransformAdapterBJ);}
		}
      
		public override string TypeID
		{
			get{return "ADCommParaBJ";}
		}
	}
}
