using System;
using com.obvolor.CALVORIX.CommonTool.DefineBase;

namespace com.obvolor.CALVORIX.CommonTool.DataAssembleDeassemble.Utility
{
	/// <summary>
	/// ADCommParaBase 数据集转换通信参数基类。 
	/// </summary>
	public class ADCommParaBase : ParaBase
	{
		/// <summary>
		/// 构建一个全局类。
		/// </summary>
		public ADCommParaBase():base()
		{
		}
		
		/// <summary>
		/// 以文件名作为构造函数参数。 
		/// </summary>
		/// <param name="strFileName">文件名</param>
		public ADCommParaBase(string strFileName):base(strFileName)
		{
		}       
		
		/// <summary>
		/// 参数类名称，用于描述 
		/// </summary>
		public virtual string TypeID
		{
			get{return "CommParaBase";}
		}             
		
		/// <summary>
		/// 指定适配器类 
		/// </summary>
		public virtual Type ADAdapter
		{
			get{return null;}
		}
	}
}
