using System.Data;
using com.obvolor.CALVORIX.CommonTool.DefineBase;

namespace com.obvolor.CALVORIX.CommonTool.DataAssembleDeassemble.Utility
{
	/// <summary>
	/// ADDataParaBase 数据相关参数基类。
	/// </summary>
	public class ADDataParaBase:ParaBase
	{
		/// <summary>
		/// 构建一个全局类。
		/// </summary>
		public ADDataParaBase():base()
		{
		}

		/// <summary>
		/// 以文件名作为构造函数参数。 
		/// </summary>
		/// <param name="strFile">文件名</param>
		public ADDataParaBase(string strFile):base(strFile)
		{
		}

		/// <summary>
		/// 类型名 
		/// </summary>
		public virtual string TypeID
		{
			get{return "DataParaBase";}
		}
    
		/// <summary>
		/// XSL资源字符串 
		/// </summary>
		public virtual string XslPath
		{
			get{return "";}
			set{}
		}   
      
		/// <summary>
		/// XML资源字符串 
		/// </summary>
		public virtual string XmlSource
		{
			get{return "";}
			set{}
		}
		/// <summary>
		/// XML目标字符串 
		/// </summary>
		public virtual string XmlDest
		{
			get{return "";}
			set{}
		}

		/// <summary>
		/// 转换的目的数据集 
		/// </summary>
		public virtual DataSet DataSource
		{
			get{return null;}
			set{}
		}
	}
}
