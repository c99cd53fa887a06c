/*
 * Stores string settings by key in one XML configuration file per instance. The indexer encodes
 * values with CodeDecodeTool on write and decodes them on read. GetString and SetString each build
 * a new CConfig, Open it, touch one Config element and Close it, so every access reloads the file
 * and a write is saved at once. CConfig holds the loaded XmlDocument and a changed flag; Open must
 * come before any property call, and Close writes to disk only when the flag is set.
 */
using System;
using System.Xml;
using System.IO;

namespace com.obvolor.CALVORIX.CommonTool.DefineBase
{
	/// <summary>
	/// ParaBase 通信参数基类。
	/// </summary>
	public class ParaBase
	{
		private string m_strFile = @"c:\CommonTool.Conf";
		/// <summary>
		/// 构建一个全局类。
		/// </summary>
		public ParaBase()
		{

		}

		/// <summary>
		/// 以文件名作为构造函数参数。 
		/// </summary>
		/// <param name="strFileName">文件名</param>
		public ParaBase(string strFileName)
		{
			m_strFile = strFileName;
		}
		/// <summary>
		/// 系统配置参数，使用做索引器方式，通过Key获取参数参数 
		/// </summary>
		public string this[String Key]
		{
			// A missing key or any read failure gives "", and Encode stores an empty value as "",
			// so both read back the same.
			get { return CodeDecodeTool.Decode(GetString(Key)); }
			set { SetString(Key, CodeDecodeTool.Encode(value)); }
		}
		#region 读取系统配置参数、修改系统配置参数
		private string GetString(String Key)
		{
			string Re = "";
			try
			{
				CConfig Setup = new CConfig(m_strFile);
				Setup.Open();
				if (Setup.HaveProPerty(Key))
				{
					Re = Setup.GetProperty(Key);
				}
				// A plain read saves nothing, unless GetProperty removed an entry whose Value
				// could not be read.
				Setup.Close();
				return Re;
			}
			catch
			{
				return "";
			}


		}
		/// <summary>
		/// 设置参数项参数
		/// </summary>
		/// <param name="Key">项名称</param>
		/// <param name="Value">参数</param>
		private void SetString(String Key, string Value)
		{
			// Unlike GetString, failures here are not caught and reach the caller.
			CConfig Setup = new CConfig(m_strFile);
			Setup.Open();
			// SetProperty only edits the in-memory document and sets the changed flag; Close
			// writes the file.
			Setup.SetProperty(Key, Value);
			Setup.Close();
		}
		#endregion

		#region 定义配置文件类
		/// <summary>
		/// Wraps one XML file whose root holds Config elements, each with a Key attribute and Value
		/// and Type children.
		/// </summary>
		public class CConfig
		{
			private String m_strName;
			private string m_strFilePath;
			private XmlDocument m_clsXD = null;
			private bool m_bHaveChanged = false;
			private string m_strPurePath = "";
			/// <summary>
			/// The trimmed name is the path, and the text before its last backslash is the folder
			/// that Open creates: "dir\a.conf" gives "dir", while a name with no backslash gives ""
			/// and no folder is made.
			/// </summary>
			public CConfig(String strName)
			{
				m_strName = strName.Trim();
				m_strFilePath = m_strName;
				//读取配置文件夹路径

				int IntPos = m_strFilePath.LastIndexOf("\\");
				if (IntPos != -1)
					m_strPurePath = m_strFilePath.Substring(0, IntPos);
			}

			public String FilePathName
			{
				set { m_strFilePath = value; }
			}

			/// <summary>
			/// Saves pending changes if Close was never called; any exception is swallowed.
			/// </summary>
			~CConfig()
			{
				try
				{
					Close();
				}
				catch
				{
				}
			}

			public void Open()
			{
				try
				{
					if (!File.Exists(m_strFilePath))
					{
						if (m_strPurePath != "" && !Directory.Exists(m_strPurePath))
						{
							Directory.CreateDirectory(m_strPurePath);
						}
						// A missing file is created with an empty CONFIG root and saved
						// immediately, so it exists even if nothing is set later.
						m_clsXD = new XmlDocument();
						m_clsXD.XmlResolver = null;
						m_clsXD.LoadXml(@"<CONFIG></CONFIG>");
						m_clsXD.Save(m_strFilePath);
					}
					else
					{
						m_clsXD = new XmlDocument();
						m_clsXD.XmlResolver = null;
						m_clsXD.Load(m_strFilePath);
					}
				}
				catch (Exception er)
				{
					throw er;
				}
			}
			/// <summary>
			/// Deletes the file strName plus ".CUSDECI" in the configuration folder, if present.
			/// </summary>
			internal void Delete(string strName)
			{
				string strTempName = strName + ".CUSDECI";
				if (File.Exists(m_strPurePath + "\\" + strTempName))
					File.Delete(m_strPurePath + "\\" + strTempName);
			}
			public void Close()
			{
				try
				{
					if (m_bHaveChanged)
					{
						if (m_clsXD == null) throw new Exception("文件未打开异常");
						m_clsXD.Save(m_strFilePath);
						m_bHaveChanged = false;
					}
				}
				catch (Exception er)
				{
					throw er;
				}
			}


			public String GetProperty(String strName)
			{
				try
				{
					if (m_clsXD == null) throw new Exception("文件未打开异常");

					String strSQLName = "//Config[@Key='" + strName + "']";
					XmlNode Node = m_clsXD.SelectSingleNode(strSQLName);
					if (Node == null)
					{
						throw new Exception("不存在的信息项");
					}
					// Any failure, such as a missing Value child, lands in the catch: the entry is
					// removed if present and "" is returned.
					return Node["Value"].InnerText;
				}
				catch
				{
					if (this.HaveProPerty(strName))
						this.RemoveProperty(strName);
					return "";
				}
			}
			public bool HaveProPerty(String strName)
			{
				try
				{
					if (m_clsXD == null) throw new Exception("文件未打开异常");

					String strSQLName = "//Config[@Key='" + strName + "']";
					XmlNode Node = m_clsXD.SelectSingleNode(strSQLName);
					if (Node == null)
					{
						return false;
					}
					return true;
				}
				catch
				{
					return false;
				}
			}
			/// <summary>
			/// Reads the byte[] format of SetProperty, where each byte is followed by an
			/// apostrophe; any failure becomes a generic exception.
			/// </summary>
			public void GetProperty(String strName, out byte[] arrBytValue)
			{
				try
				{
					if (m_clsXD == null) throw new Exception("文件未打开异常");

					String strSqlName = "//Config[@Key='" + strName + "']";
					XmlNode Node = m_clsXD.SelectSingleNode(strSqlName);
					if (Node == null)
					{
						throw new Exception("不存在的信息项");
					}
					string arySrc = Node["Value"].InnerText;
					string[] aryStr = arySrc.Split(new char[] { '\'' });
					// "1'2'" splits into "1", "2", "", and Length - 1 drops the trailing empty
					// piece, giving {1,2}.
					byte[] ret = new byte[aryStr.Length - 1];
					for (int i = 0; i < aryStr.Length - 1; i++)
					{
						ret[i] = byte.Parse(aryStr[i]);
					}
					arrBytValue = ret;
					return;
				}
				catch
				{
					throw new Exception("Error");
				}
			}
			public void SetProperty(String strName, String strValue)
			{
				try
				{
					if (m_clsXD == null) throw new Exception("文件未打开异常");
					String strSQLName = "//Config[@Key='" + strName + "']";
					XmlNode Node = m_clsXD.SelectSingleNode(strSQLName);
					if (Node == null)
					{
						// New entries get Value and Type children in that order, the shape
						// GetProperty reads; Type is "string" here and "byte[]" in the other
						// overload.
						XmlElement TempN = m_clsXD.CreateElement("Config");
						XmlElement TempV = m_clsXD.CreateElement("Value");
						XmlElement TypeV = m_clsXD.CreateElement("Type");
						XmlAttribute TempK = m_clsXD.CreateAttribute("Key");
						TempN.SetAttributeNode(TempK);
						TempN.SetAttribute("Key", strName);
						TempV.AppendChild(m_clsXD.CreateTextNode(strValue));
						TypeV.AppendChild(m_clsXD.CreateTextNode("string"));
						TempN.AppendChild(TempV);
						TempN.AppendChild(TypeV);
						m_clsXD.DocumentElement.AppendChild(TempN);
					}
					else
					{
						// Existing entries are updated in place, which needs both Value and Type
						// children to exist.
						Node["Value"].InnerText = strValue;
						Node["Type"].InnerText = "string";
					}
					m_bHaveChanged = true;
				}
				catch
				{
					throw;
				}
			}
			public void SetProperty(String strName, byte[] arrBytValue)
			{
				string arryString = "";
				for (int i = 0; i < arrBytValue.Length; i++)
				{
					// Each byte is written in decimal plus an apostrophe, so {1,2} becomes "1'2'"
					// and an empty array becomes "".
					arryString = arryString + arrBytValue[i].ToString() + "'";
				}
				try
				{
					if (m_clsXD == null) throw new Exception("文件未打开异常");
					String strSQLName = "//Config[@Key='" + strName + "']";
					XmlNode Node = m_clsXD.SelectSingleNode(strSQLName);
					if (Node == null)
					{
						XmlElement TempN = m_clsXD.CreateElement("Config");
						XmlElement TempV = m_clsXD.CreateElement("Value");
						XmlElement TypeV = m_clsXD.CreateElement("Type");
						XmlAttribute TempK = m_clsXD.CreateAttribute("Key");
						TempN.SetAttributeNode(TempK);
						TempN.SetAttribute("Key", strName);
						TempV.AppendChild(m_clsXD.CreateTextNode(arryString));
						TypeV.AppendChild(m_clsXD.CreateTextNode("byte[]"));
						TempN.AppendChild(TempV);
						TempN.AppendChild(TypeV);
						m_clsXD.DocumentElement.AppendChild(TempN);
					}
					else
					{
						Node["Value"].InnerText = arryString;
						Node["Type"].InnerText = "byte[]";
					}
					m_bHaveChanged = true;
				}
				catch
				{
					throw new Exception("Error");
				}
			}
			/// <summary>
			/// Only the first matching Config element is removed; a missing key leaves the document
			/// and changed flag untouched.
			/// </summary>
			public void RemoveProperty(String strName)
			{
				if (m_clsXD == null) throw new Exception("文件未打开异常");
				String strSQLName = "//Config[@Key='" + strName + "']";
				XmlNode Node = m_clsXD.SelectSingleNode(strSQLName);
				if (Node != null)
				{
					Node.ParentNode.RemoveChild(Node);
					m_bHaveChanged = true;
				}
			}

		}
		#endregion

	}
}
