/*
 * Holds one XML document in memory between Open and Close and reads or edits its Config entries by
 * Key. Open must come first: every lookup goes through FindNode, which throws while no document is
 * loaded. Setters and removals only mark the document changed, and Close writes it back to the
 * same path only when something changed.
 */
using System;
using System.IO;
using System.Xml;

namespace com.obvolor.cusdeci.common.config
{
	/// <summary>
	/// CConfig 配置文件类：一个 XML 文件（路径即构造参数）中按 Key 存取的字符串参数项，
	/// &lt;CONFIG&gt;&lt;Config Key="…"&gt;&lt;Value&gt;…&lt;/Value&gt;&lt;Type&gt;string&lt;/Type&gt;&lt;/Config&gt;&lt;/CONFIG&gt;。
	/// Open 读入（文件不存在时新建），Close 在有修改时保存。
	/// 与 CommonTool 的 ParaBase.CConfig 同一格式。
	/// </summary>
	public class CConfig
	{
		private string m_strFilePath;
		private XmlDocument m_clsXD = null;
		private bool m_bHaveChanged = false;
		/// <summary>
		/// Folder part of the path; stays empty when the path has no slash, and Open then creates
		/// no folder.
		/// </summary>
		private string m_strPurePath = "";

		public CConfig(string strName)
		{
			m_strFilePath = strName.Trim();
			//读取配置文件夹路径
			int IntPos = m_strFilePath.LastIndexOfAny(new char[] { '\\', '/' });
			if (IntPos != -1)
				m_strPurePath = m_strFilePath.Substring(0, IntPos);
		}

		public void Open()
		{
			m_clsXD = new XmlDocument();
			// With no resolver, DTDs and other external references in the file are not fetched
			// while loading.
			m_clsXD.XmlResolver = null;
			if (!File.Exists(m_strFilePath))
			{
				if (m_strPurePath != "" && !Directory.Exists(m_strPurePath))
				{
					Directory.CreateDirectory(m_strPurePath);
				}
				// A missing file is written at once with an empty CONFIG root, so the path exists
				// before any Close.
				m_clsXD.LoadXml(@"<CONFIG></CONFIG>");
				m_clsXD.Save(m_strFilePath);
			}
			else
			{
				m_clsXD.Load(m_strFilePath);
			}
		}

		public void Close()
		{
			if (m_bHaveChanged)
			{
				if (m_clsXD == null) throw new Exception("文件未打开异常");
				m_clsXD.Save(m_strFilePath);
				m_bHaveChanged = false;
			}
		}

		private XmlNode FindNode(string strName)
		{
			if (m_clsXD == null) throw new Exception("文件未打开异常");
			// Scans the root's direct Config children in document order; with duplicate keys the
			// first one wins.
			foreach (XmlNode Node in m_clsXD.DocumentElement.SelectNodes("Config"))
			{
				if (((XmlElement)Node).GetAttribute("Key") == strName)
					return Node;
			}
			return null;
		}

		public bool HaveProPerty(string strName)
		{
			return FindNode(strName) != null;
		}

		/// <summary>
		/// 取参数项，不存在的项返回空字符串
		/// </summary>
		public string GetProperty(string strName)
		{
			XmlNode Node = FindNode(strName);
			// A missing key and an entry without a Value child both give an empty string;
			// HaveProPerty tells a missing key apart.
			if (Node == null || Node["Value"] == null)
				return "";
			return Node["Value"].InnerText;
		}

		public void SetProperty(string strName, string strValue)
		{
			XmlNode Node = FindNode(strName);
			if (Node == null)
			{
				// New entries are appended after the existing ones, with empty Value and Type
				// children.
				XmlElement TempN = m_clsXD.CreateElement("Config");
				TempN.SetAttribute("Key", strName);
				TempN.AppendChild(m_clsXD.CreateElement("Value"));
				TempN.AppendChild(m_clsXD.CreateElement("Type"));
				m_clsXD.DocumentElement.AppendChild(TempN);
				Node = TempN;
			}
			// An existing entry is assumed to carry both Value and Type children, as entries
			// created here do.
			Node["Value"].InnerText = strValue;
			Node["Type"].InnerText = "string";
			// Set even when the value is unchanged, so the next Close writes the file.
			m_bHaveChanged = true;
		}

		public void RemoveProperty(string strName)
		{
			XmlNode Node = FindNode(strName);
			if (Node != null)
			{
				Node.ParentNode.RemoveChild(Node);
				// Marked changed only when an entry was actually removed.
				m_bHaveChanged = true;
			}
		}
	}
}
