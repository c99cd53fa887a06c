using System;
using System.Xml;

namespace com.obvolor.CALVORIX.CommonTool.DefineBase
{
	/// <summary>
	/// CodeDecodeTool 参数编码解码工具。
	/// </summary>
	internal class CodeDecodeTool
	{
		private CodeDecodeTool()
		{
		}

		/// <summary>
		/// 解码参数
		/// </summary>
		/// <param name="Value">编码后的参数</param>
		public static string Decode(string Value)
		{
			if (Value == null)
				return "";
			if ("" == Value.Trim())
				return "";
			return XmlConvert.DecodeName(Value);
		}

		/// <summary>
		/// 编码参数
		/// </summary>
		/// <param name="Value">原始参数</param>
		public static string Encode(string Value)
		{
			if (Value == null)
				return "";
			if ("" == Value.Trim())
				return "";
			return XmlConvert.EncodeName(Value);
		}
	}
}
