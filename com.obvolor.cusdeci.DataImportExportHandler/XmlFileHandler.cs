/*
 * Moves declaration message text between the program and files, asking for a file through an Open
 * or Save dialog whenever no file name is passed. Import reads the whole file as UTF-8 text.
 * Export writes the message and returns the path it used.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using com.obvolor.cusdeci.common.interfacedefination;

namespace com.obvolor.cusdeci.utility.ImporExport
{
	/// <summary>
	/// 报关单数据文件的导入导出：单证报文（CUSDECI 根元素的 XML）与文件之间。
	/// 导入时 Data 为文件名，为空则选择文件，返回文件中的报文；导出时 Data 为报文，Type 为文件名，为空则选择文件。
	/// 取消选择时返回 null。
	/// </summary>
	public class XmlFileHandler : IDataImportExportHandler
	{
		/// <summary>
		/// Shared by both dialogs, as description and pattern pairs separated by '|': XML files
		/// first, then all files.
		/// </summary>
		private const string Filter = "报关单数据文件(*.xml)|*.xml|所有文件(*.*)|*.*";
		private IInitParameter m_objPara;

		public string ID
		{
			get { return "XmlFileHandler"; }
		}

		public void Init(IInitParameter Para)
		{
			m_objPara = Para;
		}

		public object CUSDECIInvoke(string RsverID, object[] Parameter, bool LostFocus)
		{
			return null;
		}

		public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack)
		{
		}

		public object ImportToSystem(object Data, object Type)
		{
			string strFile = Data as string;
			if (strFile == null || strFile.Length == 0)
			{
				using (OpenFileDialog dlg = new OpenFileDialog())
				{
					dlg.Title = "数据导入";
					dlg.Filter = Filter;
					if (dlg.ShowDialog() != DialogResult.OK)
					{
						return null;
					}
					strFile = dlg.FileName;
				}
			}
			// Returns the text itself, not a parsed document; a missing file throws.
			return File.ReadAllText(strFile, Encoding.UTF8);
		}

		public object ExportFromSystem(object Data, object Type)
		{
			string strFile = Type as string;
			if (strFile == null || strFile.Length == 0)
			{
				using (SaveFileDialog dlg = new SaveFileDialog())
				{
					dlg.Title = "数据导出";
					dlg.Filter = Filter;
					if (dlg.ShowDialog() != DialogResult.OK)
					{
						return null;
					}
					strFile = dlg.FileName;
				}
			}
			XmlDocument xmlDoc = Data as XmlDocument;
			// An XmlDocument is written as its OuterXml and any other Data as its ToString(), so
			// Data must not be null.
			File.WriteAllText(strFile, xmlDoc != null ? xmlDoc.OuterXml : Data.ToString(), Encoding.UTF8);
			return strFile;
		}
	}
}
