using System.Data;
using System.Xml.Xsl;
using com.obvolor.CALVORIX.CommonTool;
using com.obvolor.CALVORIX.CommonTool.InterfaceDef;

namespace com.obvolor.CALVORIX.CommonTool.DataAssembleDeassemble.Utility
{
	/// <summary>
	/// ADTransformAdapter 数据集转换器通信器基类。
	/// </summary>
	public class ADTransformAdapter
	{
		/// <summary>
		/// ADTransformAdapter构造函数
		/// </summary>
		public ADTransformAdapter()
		{
		}       

		/// <summary>
		/// 初始化 
		/// </summary>
		/// <param name="Para">参数对象</param>
		public virtual void Init(IADInitPara Para)
		{
		}
      

		/// <summary>
		/// 数据集转换到文件 
		/// </summary>
		/// <param name="Data">数据参数</param>
		public virtual string ToFile(ADDataParaBase Data)
		{ 
			return "";
		}

		/// <summary>
		/// 文件转换到数据集  
		/// </summary>
		/// <param name="Data">数据参数</param>
		public virtual DataSet ToData(ADDataParaBase Data)
		{
			return null;
		}          
		
		/// <summary>
		/// 类型名 
		/// </summary>
		public virtual string TypeID
		{
			get{return "TransformBase";}
		}

		/// <summary>
		/// 反初始化 
		/// </summary>
		public virtual void UnInit()
		{
		}
	}
}
