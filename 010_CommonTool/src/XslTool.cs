using System.Xml.Xsl;

namespace com.obvolor.CALVORIX.CommonTool.DataAssembleDeassemble.Utility
{
	/// <summary>
	/// XslTool 类。
	/// </summary>
	public class XslTool
	{
		public XslTool()
		{
		}

		#region 文件转换算法
		/// <summary>
		/// 将XML文件转换
		/// </summary>
		/// <param name="XslSource">XSL转换文件</param>
		/// <param name="xmlSource">源XML文件</param>
		/// <param name="xmlDest">目标XML文件</param>
		public static void ToFile(string XslSource,string xmlSource,string xmlDest)
		{
			XslTransform xslt = new XslTransform();     

			//加载XSL文件
			xslt.Load(XslSource);  

			xslt.Transform(xmlSource,xmlDest,null);  
		}
		#endregion
	}
}
