/*
 * Converts declaration data into flat text message files and reads receipt files back into
 * declaration data. ToPlatFile writes one file per head row into the Send folder. Each row is
 * first built into a DEC_DATA set by QPXMLDataObjects.GetQPData. Each segment (message head, form
 * head, list rows, containers, certificates, end row) is then passed as an XML string from ToXml
 * to its FormatConvert manager, inside one TxtTransaction. ToDataObject parses every file in the
 * per-user Rsv folder, returns the result rows ordered by notice date and records each parsed file
 * for SucessFiles. Init must run first, since it sets both folders and the success list.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Xml;
using com.obvolor.BellaLio.Txt;
using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.FormatConvert.BLL;

namespace com.obvolor.cusdeci.logical.CustomDataManager
{
	/// <summary>
	/// FlatFileObject 海关EDI文本报文（FTP通道）与报关单数据之间的转换，与企普通道的 QPXMLFileObject 相对应。
	/// 发送：每张报关单生成一个报文文件（报文头、表头、表体、集装箱、随附单证、报文尾），存放在 Send 目录，
	/// 各段的格式由 FormatConvert 的文本模板（MHeadTemp.txt、FMtemp.txt、FLtemp.txt、FCOtemp.txt、FCEtemp.txt）决定；
	/// 接收：Rsv\当前用户 目录下的回执报文按模板 CusResulttemp.txt 读成回执数据。
	/// </summary>
	public class FlatFileObject
	{
		#region 成员变量

		private IInitParameter m_objPara;
		/// <summary>
		/// Receipt files parsed by ToDataObject, each paired with the last pre-entry ID read from
		/// it. Only Init replaces this list, so entries build up over repeated ToDataObject calls.
		/// </summary>
		private ArrayList m_SucessFiles;
		private string m_strRoot = "";
		private string m_strRsvRoot = "";
		/// <summary>
		/// Customs IDs of the head rows whose file failed, joined with '|'. The field is reset at
		/// the start of each ToPlatFile call.
		/// </summary>
		private string m_FailedPreEnrryIDs = "";

		#endregion

		public FlatFileObject()
		{
		}

		/// <summary>
		/// 初始化功能
		/// </summary>
		public void Init(IInitParameter Para)
		{
			m_objPara = Para;
			m_strRoot = m_objPara.StartPath + @"Send\";
			DirectoryInfo di = new DirectoryInfo(m_strRoot);
			if (!di.Exists)
			{
				di.Create();
			}
			// Receipts are read per current user, so each user has a separate subfolder.
			m_strRsvRoot = m_objPara.StartPath + @"Rsv\" + m_objPara.SystemService.CurrentUser + @"\";
			di = new DirectoryInfo(m_strRsvRoot);
			if (!di.Exists)
			{
				di.Create();
			}
			m_SucessFiles = new ArrayList();
		}

		/// <summary>
		/// 生成报文出错的报关单（海关编号，以“|”分隔）
		/// </summary>
		public string GetError()
		{
			return m_FailedPreEnrryIDs;
		}

		/// <summary>
		/// 将报关单生成EDI文本报文，存放在 Send 目录下，由发送模块发出
		/// </summary>
		public void ToPlatFile(CustomData Data)
		{
			m_FailedPreEnrryIDs = "";
			foreach (CustomData.Form_HeadRow Row in Data.Form_Head)
			{
				// Substring(0, 4) runs before the try block, so a customs_id shorter than four
				// characters ends the whole call instead of marking only that row as failed.
				string CustomID = Row.customs_id.Substring(0, 4);
				DateTime now = DateTime.Now;
				string fname = "CUS" + CustomID + "H2K" + CustomID + now.ToString("yyyyMMddHHmmss") + ".TXT";
				// Names carry a timestamp to the second, so rows written within the same second
				// would share a name. The clock is stepped one second at a time until the name is
				// free: if the 12:00:00 name exists, 12:00:01 is tried next. The stepped time is
				// also what goes into send_date and send_time.
				while (File.Exists(m_strRoot + fname))
				{
					now = now.AddSeconds(1);
					fname = "CUS" + CustomID + "H2K" + CustomID + now.ToString("yyyyMMddHHmmss") + ".TXT";
				}
				string strFile = m_strRoot + fname;
				m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Info("-----------------Begin Generate File---------------FileName:" + fname);
				try
				{
					DEC_DATA objData = QPXMLDataObjects.GetQPData(m_objPara, Row, false, m_objPara.ICCode, "") as DEC_DATA;
					if (objData == null)
					{
						// A null result is turned into an exception so it takes the same failure
						// path as any other error.
						throw new Exception("生成的报文数据格式发生错误");
					}
					// The first head row of the built set supplies the pre-entry ID that is
					// stamped on every list, container and certificate segment.
					string PreEntryID = objData.FORM_HEAD[0].PRE_ENTRY_ID;

					using (TxtConnection conn = new TxtConnection(strFile))
					{
						conn.Open();
						TxtTransaction trans = conn.BeginTransaction() as TxtTransaction;

						// The message head is built from name/value pairs only, with no data row.
						// Several of its fields are written as empty strings.
						new MessageHeadMgr(strFile, m_objPara).Insert(ToXml(null,
							"message_type", "DEC", "file_name", fname,
							"sender_id", "CUS" + CustomID, "receiver_id", "H2K" + CustomID,
							"send_date", now.ToString("yyyyMMdd"), "send_time", now.ToString("HHmmss"),
							"version", "V2.0", "messref_no", Row.customs_id, "application_id", m_objPara.ICCode,
							"delimiter", "", "sign_type", "", "notes", "", "sign_size", "", "hash_sign", ""), conn, trans);
						// An empty entry_id element is appended after the head row's own columns.
						new FormHeadMgr(strFile, m_objPara).Insert(ToXml(objData.FORM_HEAD[0], "entry_id", ""), conn, trans);
						FormListMgr listMgr = new FormListMgr(strFile, m_objPara);
						foreach (DEC_DATA.FORM_LISTRow ListRow in objData.FORM_LIST)
						{
							listMgr.Insert(ToXml(ListRow, "pre_entry_id", PreEntryID, "class_mark", ""), conn, trans);
						}
						FormContainerMgr containerMgr = new FormContainerMgr(strFile, m_objPara);
						foreach (DEC_DATA.FORM_CONTAINERRow ContainerRow in objData.FORM_CONTAINER)
						{
							containerMgr.Insert(ToXml(ContainerRow, "pre_entry_id", PreEntryID), conn, trans);
						}
						FormCertificateMgr certMgr = new FormCertificateMgr(strFile, m_objPara);
						foreach (DEC_DATA.FORM_CERTIFICATERow CertRow in objData.FORM_CERTIFICATE)
						{
							certMgr.Insert(ToXml(CertRow, "pre_entry_id", PreEntryID), conn, trans);
						}
						new EndRow(strFile, m_objPara).Insert(conn, trans);
						// Commit is reached only after every segment has been inserted without
						// error.
						trans.Commit();
					}
				}
				catch (Exception ex)
				{
					// Example: failures for rows A and then B give "A|B".
					if (m_FailedPreEnrryIDs.Trim() == "")
					{
						m_FailedPreEnrryIDs += Row.customs_id;
					}
					else
					{
						m_FailedPreEnrryIDs += "|" + Row.customs_id;
					}
					m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Info("-----------------Error in Generating File---------------FileName:" + fname, ex);
					// Skips the end-of-file log line, so only the error entry records this file.
					continue;
				}
				m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Info("-----------------End Generate File---------------FileName:" + fname);
			}
		}

		/// <summary>
		/// 将回执报文转换成系统使用的数据集合（按回执时间排序）
		/// </summary>
		public CustomData ToDataObject()
		{
			CustomData outData = new CustomData();
			ArrayList aryResult = new ArrayList();
			foreach (FileInfo FileItem in new DirectoryInfo(m_strRsvRoot).GetFiles())
			{
				try
				{
					IList results = new Customs_ResultMgr(FileItem.FullName, m_objPara).QueryAll();
					// An empty receipt counts as a parse failure, so the file is logged and kept
					// out of the success list.
					if (results.Count == 0)
					{
						throw new Exception("回执无信息");
					}
					string Key = "";
					foreach (com.obvolor.cusdeci.FormatConvert.Model.Customs_Result result in results)
					{
						CustomData.Customs_ResultRow NewRow = outData.Customs_Result.NewCustoms_ResultRow();
						NewRow.pre_Entry_ID = result.PRE_ENTRY_ID;
						NewRow.Entry_ID = result.ENTRY_ID;
						NewRow.Notice_Date = result.NOTICE_DATE;
						NewRow.Channel = result.CHANNEL;
						NewRow.Note = result.NOTE;
						NewRow.Decl_Port = result.DECL_PORT;
						NewRow.Agent_Name = result.AGENT_NAME;
						NewRow.Declare_No = result.DECLARE_NO;
						NewRow.Trade_Co = result.TRADE_CO;
						NewRow.Customs_Field = result.CUSTOMS_FIELD;
						NewRow.Bonded_No = result.BONDED_NO;
						NewRow.I_E_Date = result.I_E_DATE;
						NewRow.Pack_No = result.PACK_NO.ToString();
						NewRow.Bill_No = result.BILL_NO;
						NewRow.Traf_Mode = result.TRAF_MODE;
						NewRow.Voyage_No = result.VOYAGE_NO;
						NewRow.Net_WT = result.NET_WT;
						NewRow.Cross_WT = result.GROSS_WT;
						NewRow.D_Date = result.D_DATE;
						aryResult.Add(NewRow);
						// After the loop, Key holds the pre-entry ID of the file's last result.
						Key = result.PRE_ENTRY_ID;
					}
					SucessItem item = new SucessItem();
					item.FileItem = FileItem;
					item.Key = Key;
					m_SucessFiles.Add(item);
				}
				catch (Exception ex)
				{
					// Failures are only logged; the loop goes on with the next file.
					m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Error("报文解析失败:" + FileItem.Name + "[" + ex.Message + "]");
				}
			}
			// Rows are sorted before being added, so the table holds them in notice-date order.
			// CompareMethod compares the dates as text, so they sort by time only when they share
			// one fixed-width, year-first format.
			aryResult.Sort(new CompareMethod());
			foreach (CustomData.Customs_ResultRow row in aryResult)
			{
				outData.Customs_Result.AddCustoms_ResultRow(row);
			}
			return outData;
		}

		/// <summary>
		/// 转换成功的回执文件
		/// </summary>
		internal ArrayList SucessFiles()
		{
			return m_SucessFiles;
		}

		/// <summary>
		/// 报文段的数据：数据行各列（列名小写）加上其他项，作为 FormatConvert 各段 Insert 的参数
		/// </summary>
		private static string ToXml(DataRow Row, params string[] NameValues)
		{
			// Builds a DATA element with one child per column, named in lower case and holding the
			// value's ToString() (DBNull gives an empty string), then one child per name/value
			// pair. The i + 1 bound drops a trailing name that has no value. Example: a null row
			// with "a", "1", "b" gives DATA with a single child a holding 1.
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("DATA");
			doc.AppendChild(root);
			if (Row != null)
			{
				foreach (DataColumn col in Row.Table.Columns)
				{
					root.AppendChild(doc.CreateElement(col.ColumnName.ToLower())).InnerText = Row[col].ToString();
				}
			}
			for (int i = 0; i + 1 < NameValues.Length; i += 2)
			{
				root.AppendChild(doc.CreateElement(NameValues[i])).InnerText = NameValues[i + 1];
			}
			return doc.OuterXml;
		}

		/// <summary>
		/// 转换成功的回执文件及其预录入号
		/// </summary>
		public class SucessItem
		{
			private FileInfo m_FileItem;
			private string m_strID;

			public FileInfo FileItem
			{
				get { return m_FileItem; }
				set { m_FileItem = value; }
			}

			public string Key
			{
				get { return m_strID; }
				set { m_strID = value; }
			}
		}

		/// <summary>
		/// 报文回执比较函数（按回执时间）
		/// </summary>
		private class CompareMethod : IComparer
		{
			public int Compare(object a, object b)
			{
				CustomData.Customs_ResultRow aRow = a as CustomData.Customs_ResultRow;
				CustomData.Customs_ResultRow bRow = b as CustomData.Customs_ResultRow;
				return string.Compare(aRow.Notice_Date, bRow.Notice_Date);
			}
		}
	}
}
