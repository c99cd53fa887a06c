/*
 * Holds the BJ data parameters: the DataSet lives in a private field, while the three path strings
 * are stored through the inherited indexer under their own property names, replacing the base
 * class versions that return empty and discard writes.
 */
using com.obvolor.CALVORIX.CommonTool.DataAssembleDeassemble.Utility;
using System.Data;

namespace com.obvolor.CALVORIX.CommonTool.DataAssembleDeassemble.Assemble.BJ
{   
	/// <summary>
	/// ADDataParaBJ 北京地区数据相关参数。 
	/// </summary>
	public class ADDataParaBJ:ADDataParaBase
	{
		/// <summary>
		/// Stays null until a caller sets it, and the BJ adapter's ToData throws while it is null.
		/// </summary>
		private DataSet m_DataSource;
		/// <summary>
		/// 构建一个全局类。
		/// </summary>
		public ADDataParaBJ():base()
		{
		}

		/// <summary>
		/// 以文件名作为构造函数参数。 
		/// </summary>
		/// <param name="strFile">文件名</param>
		public ADDataParaBJ(string strFile):base(strFile)
		{
		}

		/// <summary>
		/// 转换的目的数据集 
		/// </summary>
		public override DataSet DataSource
		{
			get{return m_DataSource;}
			set{m_DataSource = value;}
		}

		public override string TypeID
		{
			get{return "ADDataParaBJ";}
		}

		public override string XmlDest
		{
			get{return this["XmlDest"];}
			set{this["XmlDest"] = value;}
		}

		public override string XmlSource
		{
			get{return this["XmlSource"];}
			set{this["XmlSource"] = value;}
		}
  
		public override string XslPath
		{
			get{return this["XslPath"];}
			set{this["XslPath"] = value;}
		}
	}
}
