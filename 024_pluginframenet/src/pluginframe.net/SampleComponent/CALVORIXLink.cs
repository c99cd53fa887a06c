/*
 * Parses and rebuilds links of the form header, RightID, backslash, ProductID, backslash,
 * function, "?para=", arguments. The string constructor takes the parts off from left to right,
 * cutting each consumed prefix from a working string. ToString joins them back in the same order
 * with the same markers. LinkHeader, LinkCompart and LinkParaTag only expose the shared static
 * strings, so parsing and formatting always agree on the markers.
 */
using System;

namespace com.obvolor.CALVORIX.PlugInterface
{
	/// <summary>
	/// 
	/// CALVORIX 链接
	/// 格式：
	///   CALVORIX:\\<RightID>\<ProductID>\<Function>?para=<argumenst>
	/// </summary>
	public class CALVORIXLink
	{
		
		/// <summary>
		/// All parts start empty, so a default-built or rejected link formats as just the header,
		/// separators and tag.
		/// </summary>
		private string m_strRightID="";
		private string m_strProductID="";
		private string m_strFunction="";
		private string m_strPara="";

		/// <summary>
		/// In C# escapes, the header is CALVORIX: followed by two backslashes, and the separator is
		/// one backslash.
		/// </summary>
		private static string CALVORIXLinkHeader = "CALVORIX:\\\\";
		private static string CALVORIXLinkCompart = "\\";
		private static string CALVORIXLinkParaTag = "?para=";

		/// <summary>
		/// 类的默认构造函数
		/// </summary>
		public CALVORIXLink()
		{

		}
		
		/// <summary>
		/// 类的构造函数
		/// </summary>
		/// <param name="Link">EPCF链接</param>
		public CALVORIXLink(string Link)
		{
			
			string Head = Link.Substring(0,this.LinkHeader.Length);
			// Without the header every part keeps its empty initial value; a Link shorter than the
			// header throws in Substring first.
			if(Head!=this.LinkHeader) return;
			string sLink = Link.Substring(this.LinkHeader.Length);

			string[] sArray = sLink.Split(this.LinkCompart.ToCharArray());

			//Get the RightID 
			int n = sLink.IndexOf(this.LinkCompart);
			// Example: after the header, R1\P2\Open?para=x gives RightID R1 here, then ProductID
			// P2, Funtion Open and Para x.
			this.RightID = sLink.Substring(0,n);
			sLink = sLink.Substring(n+1);

			//Get the ProductID
			n = sLink.IndexOf(this.LinkCompart);
			this.ProductID = sLink.Substring(0,n);
			sLink = sLink.Substring(n+1);

			//Get the Funtion
			n = sLink.IndexOf(this.LinkParaTag);
			// The function is everything before the first ?para=, so any further backslashes stay
			// in it.
			this.Funtion = sLink.Substring(0,n);
			sLink = sLink.Substring(n+1);

			//Get the para
			sLink = sLink.Substring(this.LinkParaTag.Length-1);
			this.Para = sLink;

		}
		
		#region Public property:

		/// <summary>
		/// 标识单位以注册用户的唯一标识
		/// </summary>
		public string RightID
		{
			get {return this.m_strRightID;}
			set {this.m_strRightID = value;}
		}

		/// <summary>
		/// 应用组件ID，同时作为ProgID用于创建组件实例。
		/// </summary>
		public string ProductID
		{
			get {return this.m_strProductID;}
			set{this.m_strProductID = value;}
		}
		
		/// <summary>
		/// 组件函数
		/// </summary>
		public string Funtion
		{
			get {return this.m_strFunction;}
			set {this.m_strFunction = value;}
		}
		
		/// <summary>
		/// 函数参数
		/// </summary>
		public string Para
		{
			get {return this.m_strPara;}
			set {this.m_strPara = value;}
		}
		
		/// <summary>
		/// EPCF链接的开头符
		/// </summary>
		public string LinkHeader
		{
			get {return CALVORIXLink.CALVORIXLinkHeader;}
		}
		
		/// <summary>
		/// EPCF链接的分隔符
		/// </summary>
		public string LinkCompart
		{
			get {return CALVORIXLink.CALVORIXLinkCompart;}
		}
		
		/// <summary>
		/// EPCF链接中参数的开始符
		/// </summary>
		public string LinkParaTag
		{
			get {return CALVORIXLink.CALVORIXLinkParaTag;}
		}
		
		#endregion

		#region Public method:

		/// <summary>
		/// string 格式的EPCF链接
		/// </summary>
		/// <returns>EPCF链接的标准字符串格式</returns>
		public override string ToString()
		{
			// Rebuilds the parts in parse order, so a link parsed by the string constructor comes
			// back unchanged.
			return LinkHeader + this.RightID + this.LinkCompart + 
				this.ProductID + this.LinkCompart +  
				this.Funtion +  
				this.LinkParaTag + 
				this.Para;
		}

		#endregion
	}
}
