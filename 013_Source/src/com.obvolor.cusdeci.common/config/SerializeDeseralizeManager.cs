/*
 * Both methods build an XmlSerializer for the given type on every call and work on in-memory
 * strings; Serialize writes through a StringWriter, so its XML declaration names UTF-16.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace com.obvolor.cusdeci.common.config
{
	/// <summary>
	/// SerializeDeseralizeManager 对象与 XML 字符串之间的序列化（存入 CConfig 的参数项）。
	/// </summary>
	public class SerializeDeseralizeManager
	{
		public static string Serialize(object Obj, Type ObjType)
		{
			XmlSerializer serializer = new XmlSerializer(ObjType);
			StringWriter writer = new StringWriter();
			serializer.Serialize(writer, Obj);
			return writer.ToString();
		}

		public static object Deserialize(string Xml, Type ObjType)
		{
			XmlSerializer serializer = new XmlSerializer(ObjType);
			// Throws InvalidOperationException when the text is not valid XML for ObjType; the
			// caller casts the returned object.
			return serializer.Deserialize(new StringReader(Xml));
		}
	}
}
