/*
 * Reads, downloads, stores and deletes customs manual records kept in three tables: a header table
 * MNL_HD and the item tables MNL_IN and MNL_EX, all keyed by manual number. Every method first
 * reaches the parameter object stored by Init, so Init must run before anything else. GetMnlHeadQP
 * fetches a manual from a remote proxy service after card verification and signing. It returns
 * header, import and export records in the same shapes that InsertMnlRec writes in one
 * transaction. The query methods return DataSets, and GetMnlHD and QueryMnlRec add a computed
 * CO_OWNER column taken from the header's trade code.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Xml;
using com.obvolor.cusdeci.common.log;
using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.ParameterManager.Service;
using com.obvolor.eportca;

namespace com.obvolor.cusdeci.ParameterManager
{
	/// <summary>
	/// Holds no state other than the parameter object, so one instance can serve repeated calls
	/// once Init has run.
	/// </summary>
	public class MnlRec
	{
		/// <summary>
		/// Supplies the system services, the CA service, the IC card code and the card password
		/// used by the methods below; it stays unset until Init is called.
		/// </summary>
		private IInitParameter m_objPara;
		public MnlRec()
		{
		}

		/// <summary>
		/// Loads the single header row of one manual and appends CO_OWNER. A null connection gives
		/// an empty DataSet with no tables. Zero or several matching rows give null. A query
		/// exception gives the DataSet as filled so far. Otherwise the result is one row with
		/// CO_OWNER set.
		/// </summary>
		public DataSet GetMnlHD(String MnlNo)
		{
			OleDbCommand objCommand = new OleDbCommand();
			OleDbDataAdapter objAdapter = new OleDbDataAdapter();
			// The cast expects the manager to return an OleDbConnection for this connection type;
			// a null result makes the method return an empty DataSet with no tables.
			OleDbConnection conn = (OleDbConnection)m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.MnlCustoms);
			if(conn == null)
			{
				return new DataSet();
			}

			DataSet objDataSet = new DataSet();
			DataTable objTable;
			// The table is created and named MNL_HD before filling so that Fill and the later
			// lookups by that name all use the same table.
			objTable = new DataTable("MNL_HD");
			objDataSet.Tables.Add(objTable);
			string owner_code = "";
			string owner = "";
			try
			{
				objCommand.Connection = conn;
				objCommand.Connection.Open();
				
				objCommand.CommandText = "select MNL_HD.Wmanual_no, MNL_HD.Wtrade_co, MNL_HD.Wtrade_name, MNL_HD.Wowner_code, MNL_HD.Wowner_name from MNL_HD where MNL_HD.Wmanual_no = ?";
				// OLE DB binds ? placeholders by position, not by name, so the parameter name is
				// only a label; a null manual number is sent as an empty string.
				objCommand.Parameters.Add(new OleDbParameter("MnlNo", MnlNo == null ? "" : MnlNo));
				objAdapter.SelectCommand = objCommand;
				objAdapter.Fill(objDataSet.Tables["MNL_HD"]);
				// With no filter and no sort, this returns every current row of the filled table.
				DataRow[] rows = objDataSet.Tables["MNL_HD"].Select(null,null,DataViewRowState.CurrentRows);
				// Exactly one header must match; with zero or duplicate headers the method returns
				// null, and the finally block still closes the connection.
				if (rows.Length != 1) {
					return null;
				}
				// The cast needs a string value; a DBNull trade code throws InvalidCastException
				// here, and the catch then returns the DataSet without CO_OWNER.
				owner_code = (string)rows[0]["Wtrade_co"];
			}
			catch
			{
				return objDataSet;
			}
			finally
			{ 
				conn.Close();
			}
			// CO_OWNER is the sixth character of the trade code: for a code ABCDE7XYZ, record[5]
			// is '7' and owner becomes "7". This runs outside both try blocks, so a code shorter
			// than six characters throws IndexOutOfRangeException to the caller.
			char[] record = owner_code.ToCharArray();
			owner = record[5].ToString();
		
			DataColumn myDataColumn;
			try
			{
				// The column is added only after the fill, so the SELECT never names it and it
				// does not clash with the filled schema.
				myDataColumn = new DataColumn();
				myDataColumn.DataType = System.Type.GetType("System.String");
				myDataColumn.ColumnName = "CO_OWNER";
				myDataColumn.Caption = "CO_OWNER";
				objDataSet.Tables["MNL_HD"].Columns.Add(myDataColumn);
				
				// A fresh Select is needed because the earlier rows array was scoped to the first
				// try block; rows[0] is the single header confirmed above.
				DataRow[] rows = objDataSet.Tables["MNL_HD"].Select(null,null,DataViewRowState.CurrentRows);

				rows[0]["CO_OWNER"] = owner;
				return objDataSet;
			}
			catch
			{
				// If adding the column or setting its value fails, the DataSet is returned as
				// filled, without CO_OWNER.
				return objDataSet;
			}
		}

		/// <summary>
		/// Fetches one item, matched by manual number and contract item number, from either MNL_IN
		/// or MNL_EX. Type "1" starts from MNL_IN and any other value from MNL_EX. A non-blank
		/// TradeMode that appears in the matching config list swaps the table. Any failure,
		/// including a null TradeMode, returns the DataSet as filled so far.
		/// </summary>
		public DataSet GetMnlBY(String MnlNo, String ContrNo, String Type, String TradeMode)
		{
			OleDbCommand objCommand = new OleDbCommand();
			OleDbDataAdapter objAdapter = new OleDbDataAdapter();
			OleDbConnection conn = (OleDbConnection)m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.MnlCustoms);
			if(conn == null)
			{
				return new DataSet();
			}

			DataSet objDataSet = new DataSet();
			try
			{
				objCommand.Connection = conn;

				// 取每项明细商品的信息, 最小计量单位
				string strSQL = "";

				// Blank TradeMode: the table is chosen from Type alone.
				if(TradeMode.Trim() == "")
				{
					if(Type == "1")
					{
						strSQL = "SELECT MNL_IN.Icontr_item, MNL_IN.Icode_t, MNL_IN.Ig_name, MNL_IN.Ig_model, MNL_IN.Iunit_price, MNL_IN.Iappr_qty,MNL_IN.Iunit_1 from MNL_IN WHERE MNL_IN.Imanual_no = ?"+" AND MNL_IN.Icontr_item = ?";
					}
					else
					{
						strSQL = "SELECT MNL_EX.Econtr_item, MNL_EX.Ecode_t, MNL_EX.Eg_name, MNL_EX.Eg_model, MNL_EX.Eunit_price, MNL_EX.Eappr_qty,MNL_EX.Eunit_1 from MNL_EX WHERE MNL_EX.Emanual_no = ?"+" AND MNL_EX.Econtr_item = ?";
					}
				}
				else
				{
					if(Type == "1")
					{
						// For Type "1", a TradeMode equal to a configured import code reads from
						// MNL_EX instead. The first match ends the loop; a TradeMode not listed
						// leaves strSQL empty, and the default applies below.
						ArrayList objConfigCollection = this.m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().ImportCode;
						foreach(ConfigItem objStuConfig in objConfigCollection)
						{
							if(objStuConfig.ConfigValue == TradeMode)
							{
								strSQL = "SELECT MNL_EX.Econtr_item, MNL_EX.Ecode_t, MNL_EX.Eg_name, MNL_EX.Eg_model, MNL_EX.Eunit_price, MNL_EX.Eappr_qty,MNL_EX.Eunit_1 from MNL_EX WHERE MNL_EX.Emanual_no = ?"+" AND MNL_EX.Econtr_item = ?";
								break;
							}
						}
						// strSQL is still empty only when no config value matched, so the MNL_IN
						// query is used.
						if(strSQL.Trim() == "")
						{
							strSQL = "SELECT MNL_IN.Icontr_item, MNL_IN.Icode_t, MNL_IN.Ig_name, MNL_IN.Ig_model, MNL_IN.Iunit_price, MNL_IN.Iappr_qty,MNL_IN.Iunit_1 from MNL_IN WHERE MNL_IN.Imanual_no = ?"+" AND MNL_IN.Icontr_item = ?";
						}
					}
					else
					{
						// Mirrors the import branch: a TradeMode equal to a configured export code
						// reads from MNL_IN, otherwise the MNL_EX query is used.
						ArrayList objConfigCollection = this.m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().ExportCode;
						foreach(ConfigItem objStuConfig in objConfigCollection)
						{
							if(objStuConfig.ConfigValue == TradeMode)
							{
								strSQL = "SELECT MNL_IN.Icontr_item, MNL_IN.Icode_t, MNL_IN.Ig_name, MNL_IN.Ig_model, MNL_IN.Iunit_price, MNL_IN.Iappr_qty,MNL_IN.Iunit_1 from MNL_IN WHERE MNL_IN.Imanual_no = ?"+" AND MNL_IN.Icontr_item = ?";
								break;
							}
						}
						if(strSQL.Trim() == "")
						{
							strSQL = "SELECT MNL_EX.Econtr_item, MNL_EX.Ecode_t, MNL_EX.Eg_name, MNL_EX.Eg_model, MNL_EX.Eunit_price, MNL_EX.Eappr_qty,MNL_EX.Eunit_1 from MNL_EX WHERE MNL_EX.Emanual_no = ?"+" AND MNL_EX.Econtr_item = ?";
						}
					}
				}
				// Every candidate query has two placeholders, manual number first and item number
				// second, so the parameters must be added in that order.
				objCommand.CommandText = strSQL;
				objCommand.Parameters.Add(new OleDbParameter("MnlNo", MnlNo == null ? "" : MnlNo));
				objCommand.Parameters.Add(new OleDbParameter("ContrNo", ContrNo == null ? "" : ContrNo));
				// The connection opens only after a query has been chosen, and it is still open
				// when the finally block closes it.
				objCommand.Connection.Open();
				objAdapter.SelectCommand = objCommand;
				// Filling the whole DataSet creates a table named Table, not MNL_IN or MNL_EX, so
				// callers must read the rows from that table.
				objAdapter.Fill(objDataSet);
				return objDataSet;
			}
			catch
			{
				return objDataSet;
			}
			finally
			{ 
				conn.Close();
			}
		}

		/// <summary>
		/// Must be called before any other method; it stores the parameter object without checking
		/// it.
		/// </summary>
		public void Init(IInitParameter Para)
		{
			this.m_objPara = Para;
		}

		/// <summary>
		/// Downloads a manual's header, import list and export list from the remote proxy service,
		/// signing the request with the IC card certificate. The result is a three-element array:
		/// Mnl_Hd_Rec at index 0, Mnl_Im_Rec[] at 1 and Mnl_Ex_Rec[] at 2. Elements 1 and 2 stay
		/// null when the response has no such list. Each failure surfaces as a CusdeciException
		/// with code E_040107.
		/// </summary>
		public object[] GetMnlHeadQP(string MnlNo, string TradeCo)
		{
			object[] retObj = new object[3];			// 0:MNl_HD, 1:MNL_IM, 2:MNL_EX
			Mnl_Hd_Rec recMnlHd = new Mnl_Hd_Rec();
			Mnl_Im_Rec [] recMnlIm = null;
			Mnl_Ex_Rec [] recMnlEx = null;

			try
			{
				// The service list is refreshed before the URL lookup; a null or blank URL falls
				// back to the DefaultDataIP option.
				m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().RefeshService();
				string serviceUrl = m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().getServiceUrl("/DCAProxyService");
				if(serviceUrl == null || serviceUrl.Trim() == "")
				{
					serviceUrl = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().DefaultDataIP;
				}

				try
				{
					// The CA service is initialised and the card password submitted before any
					// certificate or signing call. The finally block below releases the CA service
					// on every path out of this try.
					this.m_objPara.EPortCAService.Init();
					this.m_objPara.EPortCAService.AchieveCALink("VERIFYPASSWD", m_objPara.ICCardPassWord);

					string strUrl			= serviceUrl;
					DCAProxyService wsProxy = new DCAProxyService(strUrl);
					
					EmsDataInfo emsDataInfo = new EmsDataInfo();
					emsDataInfo.downType = "1";
					emsDataInfo.tradeCode = TradeCo;
					// The 14-digit timestamp in yyyyMMddHHmmss form is both sent as questTime and
					// signed below, so both uses read this one stored value.
					emsDataInfo.questTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
					emsDataInfo.gno = "";
					emsDataInfo.icCode = m_objPara.ICCode;
					emsDataInfo.certNo = "";
					emsDataInfo.manualNo = MnlNo;
					// A unit certificate number is required; on failure the download stops, and
					// the exception carries the CA service's text, which the catch below wraps.
					Result result = this.m_objPara.EPortCAService.AchieveCALink("GETUNITINFOCERT");
					if (result.blnSucced.Equals(true))
					{
						emsDataInfo.certNo = result.strInfo;
					}
					else
					{
						throw new Exception("获取证书号失败," + result.strInfo);
					}

					string sign = "";
					// The signed text is the manual number, two vertical bars, then the request
					// timestamp, so the signature covers both values sent in the request.
					string src = MnlNo + "||" + emsDataInfo.questTime;
					Result result1 = this.m_objPara.EPortCAService.AchieveCALink("SIGNDATA", "TRUE", m_objPara.ICCardPassWord, src);
					if (result1.blnSucced)
					{
						sign = result1.strInfo;
					}
					else
					{
						throw new Exception("加签失败，" + result1.strInfo);
					}
					emsDataInfo.signData = sign;

					DCAMsgInfo msgInfo = wsProxy.getEmsDownLoad(emsDataInfo);
					string inputXml = string.Empty;
					// The response bytes are gzip-compressed and decoded as UTF-8; the full text
					// stays in m_strxml1 for the error path below.
					string m_strxml1 = this.m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().UnGZipBytes(msgInfo.response, "UTF-8");
					string m_strxml = m_strxml1;
					m_strxml = m_strxml.Trim();
					// The payload is the text between <ResultData> and </ResultData>. 12 is the
					// length of the opening tag, so Substring(pos + 12) starts just after it, and
					// cutting at the closing tag leaves only the inner content.
					int pos = m_strxml.IndexOf("<ResultData>");
					m_strxml = m_strxml.Substring(pos + 12);
					pos = m_strxml.IndexOf("</ResultData>");
					m_strxml = m_strxml.Substring(0, pos);
					// An empty ResultData means no data came back; the whole response is parsed
					// and its ResultInfo text becomes the exception message.
					if (m_strxml.Length == 0)
					{
						XmlDocument xmlDoc = new XmlDocument();
						// A null XmlResolver stops the parser from fetching external DTDs or
						// entities while loading the response.
						xmlDoc.XmlResolver = null;
						xmlDoc.LoadXml(m_strxml1);
						string strResultInfo = xmlDoc.DocumentElement.SelectSingleNode("//ResultInfo").InnerText;
						throw new Exception(strResultInfo);
					}
					inputXml = m_strxml;
					
					// The extracted fragment must deserialize as DownEmsDataResponse; if its root
					// element does not match, Deserialize throws and the catch below wraps the
					// error.
					System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(DownEmsDataResponse));
					DownEmsDataResponse downEmsData = new DownEmsDataResponse();
					System.IO.TextReader textReader = new System.IO.StringReader(inputXml);
					System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(textReader);
					xmlReader.XmlResolver = null;
					downEmsData = serializer.Deserialize(xmlReader) as DownEmsDataResponse;
					xmlReader.Close();
					// The head mark is set even when PtsEmsHead is absent, so the returned header
					// object is never null but may carry only the mark.
					recMnlHd.Whead_Mark = "/hd/";
					if (downEmsData.PtsEmsHead != null)
					{
						// Only the fields the download supplies are copied; the rest are set to
						// empty strings. Wi_Date and We_Date are not set here.
						recMnlHd.Wmanual_No = MnlNo;
						recMnlHd.Wtrade_Co = downEmsData.PtsEmsHead.TradeCode;
						recMnlHd.WTrade_Name = downEmsData.PtsEmsHead.TradeName;
						recMnlHd.Wowner_Code = downEmsData.PtsEmsHead.OwnerCode;
						recMnlHd.Wowner_Name = downEmsData.PtsEmsHead.OwnerName;
						recMnlHd.Wtrade_Mode = downEmsData.PtsEmsHead.TradeMode;
						recMnlHd.Wcut_Mode = downEmsData.PtsEmsHead.CutMode;
						recMnlHd.Wagree_No = "";
						recMnlHd.Wlicense_No = "";
						recMnlHd.Wappr_No = "";
						recMnlHd.Wcontr_In = downEmsData.PtsEmsHead.ContrIn;
						recMnlHd.Wcontr_Out = downEmsData.PtsEmsHead.ContrOut;
						recMnlHd.Wtrans_Mode = "";
						recMnlHd.Win_Curr = "";
						recMnlHd.Wex_Curr = "";
						recMnlHd.Wexe_Mark = "";
						recMnlHd.Win_Pnt = "";
						recMnlHd.Wex_Pnt = "";
						recMnlHd.Wtr_Pnt = "";
						recMnlHd.Wde_Pnt = "";
						recMnlHd.Wlimit_Date = "";
						recMnlHd.Wclear_Date = "";
						recMnlHd.Wclose_Date = "";
						recMnlHd.ManualFile = "";
					}
					// i indexes the output array in step with the foreach, filling an array sized
					// to the list length in order.
					int i=0;
					if (downEmsData.PtsEmsImgLists != null && downEmsData.PtsEmsImgLists.Length>0)
					{
						recMnlIm = new Mnl_Im_Rec[downEmsData.PtsEmsImgLists.Length];
						foreach (PtsEmsList list in downEmsData.PtsEmsImgLists)
						{
							recMnlIm[i] = new Mnl_Im_Rec();
							recMnlIm[i].Ix_Mark = "/im/";
							recMnlIm[i].Imanual_No = MnlNo;
							recMnlIm[i].Icontr_Item = list.GNo.ToString();
							recMnlIm[i].Icode_T = list.CodeT;
							recMnlIm[i].Ig_Name = list.GName;
							recMnlIm[i].Ig_Model = list.GModel;
							recMnlIm[i].Iunit_Price = list.DecPrice.ToString();
							recMnlIm[i].Iappr_Qty = list.MaxQty.ToString();
							recMnlIm[i].Iunit_l = list.Unit;
							i++;
						}
					}
					// The counter is reset so the export array also starts at index 0.
					i=0;
					if (downEmsData.PtsEmsExgLists != null && downEmsData.PtsEmsExgLists.Length>0)
					{
						recMnlEx = new Mnl_Ex_Rec[downEmsData.PtsEmsExgLists.Length];

						foreach (PtsEmsList list in downEmsData.PtsEmsExgLists)
						{
							recMnlEx[i] = new Mnl_Ex_Rec();
							recMnlEx[i].Ex_Mark = "/ex/";
							recMnlEx[i].Emanual_No = MnlNo;
							recMnlEx[i].Econtr_Item = list.GNo.ToString();
							recMnlEx[i].Ecode_T = list.CodeT;
							recMnlEx[i].Eg_Name = list.GName;
							recMnlEx[i].Eg_Model = list.GModel;
							recMnlEx[i].Eunit_Price = list.DecPrice.ToString();
							recMnlEx[i].Eappr_Qty = list.MaxQty.ToString();
							// Export records also carry the actual quantity from Qty; import
							// records leave Ifact_Qty unset.
							recMnlEx[i].Efact_Qty = list.Qty.ToString();
							recMnlEx[i].Eunit_l = list.Unit;
							i++;
						}
					}

					retObj[0] = recMnlHd;
					retObj[1] = recMnlIm;
					retObj[2] = recMnlEx;

					return(retObj);
				}
				catch(System.Exception ex)
				{
					// Any failure in the download, including the certificate, signing and parse
					// errors thrown above, is rethrown with the original message appended.
					throw new CusdeciException(ErrorCode.E_040107, "访问服务时发生错误:" + ex.Message, m_objPara.SystemService.GetUtilityHandler().GetLogHandler());
				}
				finally
				{
					// Runs after success as well as after failure, so the CA service is released
					// whether or not the array is returned.
					this.m_objPara.EPortCAService.release();
				}
			}
			catch(CusdeciException ex)
			{
				// CusdeciExceptions from the inner block pass through; other exceptions, which can
				// only arise before the inner try, such as in the service refresh or URL lookup,
				// are wrapped with a fixed message and the original as inner exception.
				throw ex;
			}
			catch(System.Exception ex)
			{
				throw new CusdeciException(ErrorCode.E_040107, "通关平台服务器停止,请稍后再试", m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), ex);
			}
		}
	    /// <summary>
	    /// Delegates to a new ContractDownClient set up with the same parameter object, and returns
	    /// that client's array.
	    /// </summary>
	    public object [] GetMnlHead(String ID)
		{
			ContractDownClient m_SerProxy = new ContractDownClient();
			m_SerProxy.Init(m_objPara);
			return  m_SerProxy.GetMnlHead(ID);
		}
	    /// <summary>
	    /// Same as the one-argument form, but it also passes the company identifier to the client.
	    /// </summary>
	    public object [] GetMnlHead(String ID,String CompanyID)
		{
			ContractDownClient m_SerProxy = new ContractDownClient();
			m_SerProxy.Init(m_objPara);
			return  m_SerProxy.GetMnlHead(ID, CompanyID);
		}

		/// <summary>
		/// Loads a manual's header and all of its import and export items into the tables MNL_HD,
		/// MNL_IN and MNL_EX, then adds CO_OWNER to the header. Unlike GetMnlHD, any exception or a
		/// missing header returns null. Several header rows are accepted, and the first one
		/// supplies CO_OWNER.
		/// </summary>
		public DataSet QueryMnlRec(String MnlNo)
		{
			OleDbCommand objCommand = new OleDbCommand();
			OleDbDataAdapter objAdapter = new OleDbDataAdapter();
			OleDbConnection conn = (OleDbConnection)m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.MnlCustoms);
			if(conn == null)
			{
				return new DataSet();
			}

			DataSet objDataSet = new DataSet();
			DataTable objTable;
			objTable = new DataTable("MNL_HD");
			objDataSet.Tables.Add(objTable);
			objTable = new DataTable("MNL_IN");
			objDataSet.Tables.Add(objTable);
			objTable = new DataTable("MNL_EX");
			objDataSet.Tables.Add(objTable);
			string owner_code = "";
			string owner = "";
			try
			{
				objCommand.Connection = conn;
				objCommand.Connection.Open();
				// The parameter is added once and reused by all three queries, since each query
				// has exactly one placeholder for the manual number.
				objCommand.Parameters.Add(new OleDbParameter("MnlNo", MnlNo == null ? "" : MnlNo));
				
				objCommand.CommandText = "select MNL_HD.Wmanual_no, MNL_HD.Wtrade_co, MNL_HD.Wtrade_name, MNL_HD.Wowner_code, MNL_HD.Wowner_name from MNL_HD where MNL_HD.Wmanual_no = ?";
				objAdapter.SelectCommand = objCommand;
				objAdapter.Fill(objDataSet.Tables["MNL_HD"]);

				objCommand.CommandText = "select MNL_IN.Icontr_item, MNL_IN.Icode_t, MNL_IN.Ig_name, MNL_IN.Ig_model, MNL_IN.IUnit_price, MNL_IN.Iappr_qty, MNL_IN.IUnit_1 from MNL_IN where MNL_IN.Imanual_no = ?";
				objAdapter.SelectCommand = objCommand;
				objAdapter.Fill(objDataSet.Tables["MNL_IN"]);

				objCommand.CommandText = "select MNL_EX.Econtr_item, MNL_EX.Ecode_t, MNL_EX.Eg_name, MNL_EX.Eg_model, MNL_EX.Eunit_price, MNL_EX.Eappr_qty, MNL_EX.Eunit_1 from MNL_EX where MNL_EX.Emanual_no = ?";
				objAdapter.SelectCommand = objCommand;
				objAdapter.Fill(objDataSet.Tables["MNL_EX"]);

				// The connection is closed here and again in finally; closing an already closed
				// OleDbConnection has no effect.
				conn.Close();

				DataRow[] rows = objDataSet.Tables["MNL_HD"].Select(null,null,DataViewRowState.CurrentRows);
				// Only a missing header returns null; any item rows already loaded are then
				// discarded along with the DataSet.
				if (rows.Length < 1) {
					return null;
				}
				owner_code = (string)rows[0]["Wtrade_co"];
			}
			catch
			{
				return null;
			}
			finally
			{ 
				conn.Close();
			}
			// Same derivation as in GetMnlHD: the sixth character of the first header's trade
			// code, outside any try, so a shorter code throws to the caller.
			char[] record = owner_code.ToCharArray();
			owner = record[5].ToString();
		
			DataColumn myDataColumn;
			try
			{
				myDataColumn = new DataColumn();
				myDataColumn.DataType = System.Type.GetType("System.String");
				myDataColumn.ColumnName = "CO_OWNER";
				myDataColumn.Caption = "CO_OWNER";
				objDataSet.Tables["MNL_HD"].Columns.Add(myDataColumn);
				
				DataRow[] rows = objDataSet.Tables["MNL_HD"].Select(null,null,DataViewRowState.CurrentRows);

				rows[0]["CO_OWNER"] = owner;
				return objDataSet;
			}
			catch
			{
				// Failure to add or set CO_OWNER returns null rather than the loaded data.
				return null;
			}
		}

		/// <summary>
		/// Deletes a manual's import items, export items and header in one transaction, items
		/// before header. A failure inside the try rolls back all three deletes, and the method
		/// then returns normally without passing the error on. A null connection also returns
		/// silently.
		/// </summary>
		public void DelMnlRec(String MnlNo)
		{
			OleDbConnection conn = (OleDbConnection)m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.MnlCustoms);
			if(conn == null)
			{
				return;
			}

			OleDbCommand objCommand = new OleDbCommand();
			objCommand.Connection = conn;

			// Open the connection and start a transaction
			objCommand.Connection.Open();
			// Opening the connection and beginning the transaction happen outside the try, so a
			// failure there reaches the caller with no rollback attempt.
			OleDbTransaction parTa = conn.BeginTransaction();
			try
			{
				objCommand.Transaction = parTa;
				// One parameter serves all three deletes because each statement has a single
				// placeholder.
				objCommand.Parameters.Add(new OleDbParameter("MnlNo", MnlNo == null ? "" : MnlNo));
				
				// Items go first and the header last; a manual number with no rows deletes nothing
				// and still commits.
				objCommand.CommandText = "delete from MNL_IN where MNL_IN.Imanual_no = ?";
				objCommand.ExecuteNonQuery();

				objCommand.CommandText = "delete from MNL_EX where MNL_EX.Emanual_no = ?";
				objCommand.ExecuteNonQuery();

				objCommand.CommandText = "delete from MNL_HD where MNL_HD.Wmanual_no = ?";
				objCommand.ExecuteNonQuery();
				
				// Commit the transaction
				parTa.Commit();
			} 
			catch (Exception ex) 
			{
				// Attempt to roll back the transaction
				try 
				{
					// If the rollback itself throws an OleDbException, a message is written to the
					// console and the method still returns normally.
					parTa.Rollback();
				} 
				catch (OleDbException exRollback) 
				{
					// Catch rollback exception
					if (parTa.Connection != null) 
					{
						Console.WriteLine("An Exception of type" + exRollback.GetType() + 
							"was encountered while attempting to roll back the transaction.");
					}
				}
			}
			finally
			{
				conn.Close();			
			}
		}

		/// <summary>
		/// Writes one header plus optional import and export items in a single transaction. The
		/// records are first copied into an MNLData typed DataSet as added rows. Three adapter
		/// updates, header first, then run one INSERT per row. On any error the transaction, if
		/// started, is rolled back and a CusdeciException with code S_040101 is thrown; a null
		/// connection returns without writing.
		/// </summary>
		public void InsertMnlRec(Mnl_Hd_Rec mnl_Hd_Rec,Mnl_Im_Rec [] mnl_Im_Rec, Mnl_Ex_Rec [] mnl_Ex_Rec)
		{
			OleDbTransaction transaction=null;
		    OleDbConnection conn=null;
			try
			{
				MNLData objMnlData = new MNLData();
				OleDbCommand objCommand;
				OleDbDataAdapter objAdapter = new OleDbDataAdapter();
				
				conn = (OleDbConnection)m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.MnlCustoms);
				if(conn == null)
				{
					return;
				}
				
				// Values are passed by position, so their order must match the column order of the
				// MNLData.MNL_HD table.
				objMnlData.MNL_HD.Rows.Add(new object[]{
															mnl_Hd_Rec.Whead_Mark,
															mnl_Hd_Rec.Wmanual_No,
															mnl_Hd_Rec.Wtrade_Co,
															mnl_Hd_Rec.WTrade_Name,
															mnl_Hd_Rec.Wowner_Code,
															mnl_Hd_Rec.Wowner_Name,
															
															mnl_Hd_Rec.Wtrade_Mode,
															mnl_Hd_Rec.Wcut_Mode,
															mnl_Hd_Rec.Wagree_No,
															mnl_Hd_Rec.Wlicense_No,
															
															mnl_Hd_Rec.Wappr_No,
															mnl_Hd_Rec.Wcontr_In,
															mnl_Hd_Rec.Wcontr_Out,
															mnl_Hd_Rec.Wtrans_Mode,
															mnl_Hd_Rec.Win_Curr,
															
															mnl_Hd_Rec.Wex_Curr,
															mnl_Hd_Rec.Wexe_Mark,
															mnl_Hd_Rec.Win_Pnt,
															mnl_Hd_Rec.Wex_Pnt,
															mnl_Hd_Rec.Wtr_Pnt,
															
															mnl_Hd_Rec.Wde_Pnt,
															mnl_Hd_Rec.Wi_Date,
															mnl_Hd_Rec.We_Date,
															mnl_Hd_Rec.Wlimit_Date,
															mnl_Hd_Rec.Wclear_Date,
															
															mnl_Hd_Rec.Wclose_Date,
															mnl_Hd_Rec.ManualFile
														}
												);

				// A null item array adds no rows, and the later Update on that empty table sends
				// no INSERT.
				if (mnl_Im_Rec!=null)
				{
					foreach (Mnl_Im_Rec rec in mnl_Im_Rec)
					{
						objMnlData.MNL_IN.Rows.Add(new object[]{
															rec.Ix_Mark,
															rec.Imanual_No,
															rec.Icontr_Item,
															rec.Icode_T,
															rec.Ig_Name,

															rec.Ig_Model,
															rec.Iunit_Price,
															rec.Iappr_Qty,
															rec.Ifact_Qty,
															rec.Iunit_l
														}
						);
					}
				}
				if (mnl_Ex_Rec!=null)
				{
					foreach (Mnl_Ex_Rec rec in mnl_Ex_Rec)
					{
						objMnlData.MNL_EX.Rows.Add(new object[]{
															rec.Ex_Mark,
															rec.Emanual_No,
															rec.Econtr_Item,
															rec.Ecode_T,
															rec.Eg_Name,

															rec.Eg_Model,
															rec.Eunit_Price,
															rec.Eappr_Qty,
															rec.Efact_Qty,
															rec.Eunit_l
														}
						);
					}
				}
				// The connection opens only after all rows are built, so an error while adding
				// rows leaves transaction null and there is nothing to roll back.
				conn.Open();
				transaction=conn.BeginTransaction();

				objCommand=new OleDbCommand();
				objCommand.Connection=conn;
				objCommand.Transaction=transaction;
				// Each ? is bound in order through its parameter's source column, which reads that
				// column from every added row; the sizes cap the characters sent, for example 70
				// for the manual number.
				objCommand.CommandText="INSERT INTO MNL_HD(Whead_mark, Wmanual_no, Wtrade_co, Wtrade_name, Wowner_code, Wowner_name, Wtrade_mode, Wcut_mode, Wagree_no, Wlicense_no, Wappr_no, Wcontr_in, Wcontr_out, Wtrans_mode, Win_curr, Wex_curr, Wexe_mark, Win_pnt, Wex_pnt, Wtr_pnt, Wde_pnt, Wi_date, We_date, Wlimit_date, Wclear_date, Wclose_date, ManualFile) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
				objCommand.Parameters.Add(new OleDbParameter("Whead_mark", OleDbType.VarWChar, 4, "Whead_mark"));
				objCommand.Parameters.Add(new OleDbParameter("Wmanual_no", OleDbType.VarWChar, 70, "Wmanual_no"));
				objCommand.Parameters.Add(new OleDbParameter("Wtrade_co", OleDbType.VarWChar, 30, "Wtrade_co"));
				objCommand.Parameters.Add(new OleDbParameter("Wtrade_name", OleDbType.VarWChar, 60, "Wtrade_name"));
				objCommand.Parameters.Add(new OleDbParameter("Wowner_code", OleDbType.VarWChar, 30, "Wowner_code"));
				objCommand.Parameters.Add(new OleDbParameter("Wowner_name", OleDbType.VarWChar, 60, "Wowner_name"));
				objCommand.Parameters.Add(new OleDbParameter("Wtrade_mode", OleDbType.VarWChar, 4, "Wtrade_mode"));
				objCommand.Parameters.Add(new OleDbParameter("Wcut_mode", OleDbType.VarWChar, 4, "Wcut_mode"));
				objCommand.Parameters.Add(new OleDbParameter("Wagree_no", OleDbType.VarWChar, 60, "Wagree_no"));
				objCommand.Parameters.Add(new OleDbParameter("Wlicense_no", OleDbType.VarWChar, 20, "Wlicense_no"));
				objCommand.Parameters.Add(new OleDbParameter("Wappr_no", OleDbType.VarWChar, 20, "Wappr_no"));
				objCommand.Parameters.Add(new OleDbParameter("Wcontr_in", OleDbType.VarWChar, 20, "Wcontr_in"));
				objCommand.Parameters.Add(new OleDbParameter("Wcontr_out", OleDbType.VarWChar, 20, "Wcontr_out"));
				objCommand.Parameters.Add(new OleDbParameter("Wtrans_mode", OleDbType.VarWChar, 1, "Wtrans_mode"));
				objCommand.Parameters.Add(new OleDbParameter("Win_curr", OleDbType.VarWChar, 4, "Win_curr"));
				objCommand.Parameters.Add(new OleDbParameter("Wex_curr", OleDbType.VarWChar, 4, "Wex_curr"));
				objCommand.Parameters.Add(new OleDbParameter("Wexe_mark", OleDbType.VarWChar, 1, "Wexe_mark"));
				objCommand.Parameters.Add(new OleDbParameter("Win_pnt", OleDbType.VarWChar, 4, "Win_pnt"));
				objCommand.Parameters.Add(new OleDbParameter("Wex_pnt", OleDbType.VarWChar, 4, "Wex_pnt"));
				objCommand.Parameters.Add(new OleDbParameter("Wtr_pnt", OleDbType.VarWChar, 4, "Wtr_pnt"));
				objCommand.Parameters.Add(new OleDbParameter("Wde_pnt", OleDbType.VarWChar, 4, "Wde_pnt"));
				objCommand.Parameters.Add(new OleDbParameter("Wi_date", OleDbType.VarWChar, 8, "Wi_date"));
				objCommand.Parameters.Add(new OleDbParameter("We_date", OleDbType.VarWChar, 8, "We_date"));
				objCommand.Parameters.Add(new OleDbParameter("Wlimit_date", OleDbType.VarWChar, 8, "Wlimit_date"));
				objCommand.Parameters.Add(new OleDbParameter("Wclear_date", OleDbType.VarWChar, 8, "Wclear_date"));
				objCommand.Parameters.Add(new OleDbParameter("Wclose_date", OleDbType.VarWChar, 8, "Wclose_date"));
				objCommand.Parameters.Add(new OleDbParameter("ManualFile", OleDbType.VarWChar, 255, "ManualFile"));
				// The mappings map Table to MNL_HD with identical column names; they are cleared
				// first because the same adapter is reused for all three tables.
				objAdapter.TableMappings.Clear();
				objAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {new System.Data.Common.DataTableMapping("Table", "MNL_HD", new System.Data.Common.DataColumnMapping[] {new System.Data.Common.DataColumnMapping("Whead_mark", "Whead_mark"), new System.Data.Common.DataColumnMapping("Wmanual_no", "Wmanual_no"), new System.Data.Common.DataColumnMapping("Wtrade_co", "Wtrade_co"), new System.Data.Common.DataColumnMapping("Wtrade_name", "Wtrade_name"), new System.Data.Common.DataColumnMapping("Wowner_code", "Wowner_code"), new System.Data.Common.DataColumnMapping("Wowner_name", "Wowner_name"), new System.Data.Common.DataColumnMapping("Wtrade_mode", "Wtrade_mode"), new System.Data.Common.DataColumnMapping("Wcut_mode", "Wcut_mode"), new System.Data.Common.DataColumnMapping("Wagree_no", "Wagree_no"), new System.Data.Common.DataColumnMapping("Wlicense_no", "Wlicense_no"), new System.Data.Common.DataColumnMapping("Wappr_no", "Wappr_no"), new System.Data.Common.DataColumnMapping("Wcontr_in", "Wcontr_in"), new System.Data.Common.DataColumnMapping("Wcontr_out", "Wcontr_out"), new System.Data.Common.DataColumnMapping("Wtrans_mode", "Wtrans_mode"), new System.Data.Common.DataColumnMapping("Win_curr", "Win_curr"), new System.Data.Common.DataColumnMapping("Wex_curr", "Wex_curr"), new System.Data.Common.DataColumnMapping("Wexe_mark", "Wexe_mark"), new System.Data.Common.DataColumnMapping("Win_pnt", "Win_pnt"), new System.Data.Common.DataColumnMapping("Wex_pnt", "Wex_pnt"), new System.Data.Common.DataColumnMapping("Wtr_pnt", "Wtr_pnt"), new System.Data.Common.DataColumnMapping("Wde_pnt", "Wde_pnt"), new System.Data.Common.DataColumnMapping("Wi_date", "Wi_date"), new System.Data.Common.DataColumnMapping("We_date", "We_date"), new System.Data.Common.DataColumnMapping("Wlimit_date", "Wlimit_date"), new System.Data.Common.DataColumnMapping("Wclear_date", "Wclear_date"), new System.Data.Common.DataColumnMapping("Wclose_date", "Wclose_date"), new System.Data.Common.DataColumnMapping("ManualFile", "ManualFile")})});

				objAdapter.InsertCommand = objCommand;
				// Update runs the InsertCommand once for each row in the Added state, and all
				// three updates share the one transaction.
				objAdapter.Update(objMnlData.MNL_HD);
				
				// A new command is built for each table so the previous INSERT's parameters do not
				// carry over.
				objCommand=new OleDbCommand();
				objCommand.Connection=conn;
				objCommand.Transaction=transaction;
				objCommand.CommandText="INSERT INTO MNL_IN(Ix_mark, Imanual_no, Icontr_item, Icode_t, Ig_name, Ig_model, Iunit_price, Iappr_qty, Ifact_qty, Iunit_1) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
				objCommand.Parameters.Add(new OleDbParameter("Ix_mark", OleDbType.VarWChar, 4, "Ix_mark"));
				objCommand.Parameters.Add(new OleDbParameter("Imanual_no", OleDbType.VarWChar, 70, "Imanual_no"));
				objCommand.Parameters.Add(new OleDbParameter("Icontr_item", OleDbType.VarWChar, 30, "Icontr_item"));
				objCommand.Parameters.Add(new OleDbParameter("Icode_t", OleDbType.VarWChar, 30, "Icode_t"));
				objCommand.Parameters.Add(new OleDbParameter("Ig_name", OleDbType.VarWChar, 60, "Ig_name"));
				objCommand.Parameters.Add(new OleDbParameter("Ig_model", OleDbType.VarWChar, 30, "Ig_model"));
				objCommand.Parameters.Add(new OleDbParameter("Iunit_price", OleDbType.VarWChar, 20, "Iunit_price"));
				objCommand.Parameters.Add(new OleDbParameter("Iappr_qty", OleDbType.VarWChar, 20, "Iappr_qty"));
				objCommand.Parameters.Add(new OleDbParameter("Ifact_qty", OleDbType.VarWChar, 20, "Ifact_qty"));
				objCommand.Parameters.Add(new OleDbParameter("Iunit_1", OleDbType.VarWChar, 4, "Iunit_1"));
				objAdapter.TableMappings.Clear();
				objAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {new System.Data.Common.DataTableMapping("Table", "MNL_IN", new System.Data.Common.DataColumnMapping[] {new System.Data.Common.DataColumnMapping("Ix_mark", "Ix_mark"), new System.Data.Common.DataColumnMapping("Imanual_no", "Imanual_no"), new System.Data.Common.DataColumnMapping("Icontr_item", "Icontr_item"), new System.Data.Common.DataColumnMapping("Icode_t", "Icode_t"), new System.Data.Common.DataColumnMapping("Ig_name", "Ig_name"), new System.Data.Common.DataColumnMapping("Ig_model", "Ig_model"), new System.Data.Common.DataColumnMapping("Iunit_price", "Iunit_price"), new System.Data.Common.DataColumnMapping("Iappr_qty", "Iappr_qty"), new System.Data.Common.DataColumnMapping("Ifact_qty", "Ifact_qty"), new System.Data.Common.DataColumnMapping("Iunit_1", "Iunit_1")})});

				objAdapter.InsertCommand = objCommand;
				objAdapter.Update(objMnlData.MNL_IN);

				objCommand=new OleDbCommand();
				objCommand.Connection=conn;
				objCommand.Transaction=transaction;
				objCommand.CommandText="INSERT INTO MNL_EX(Ex_mark, Emanual_no, Econtr_item, Ecode_t, Eg_name, Eg_model, Eunit_price, Eappr_qty, Efact_qty, Eunit_1) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
				objCommand.Parameters.Add(new OleDbParameter("Ex_mark", OleDbType.VarWChar, 4, "Ex_mark"));
				objCommand.Parameters.Add(new OleDbParameter("Emanual_no", OleDbType.VarWChar, 70, "Emanual_no"));
				objCommand.Parameters.Add(new OleDbParameter("Econtr_item", OleDbType.VarWChar, 30, "Econtr_item"));
				objCommand.Parameters.Add(new OleDbParameter("Ecode_t", OleDbType.VarWChar, 30, "Ecode_t"));
				objCommand.Parameters.Add(new OleDbParameter("Eg_name", OleDbType.VarWChar, 60, "Eg_name"));
				objCommand.Parameters.Add(new OleDbParameter("Eg_model", OleDbType.VarWChar, 30, "Eg_model"));
				objCommand.Parameters.Add(new OleDbParameter("Eunit_price", OleDbType.VarWChar, 20, "Eunit_price"));
				objCommand.Parameters.Add(new OleDbParameter("Eappr_qty", OleDbType.VarWChar, 20, "Eappr_qty"));
				objCommand.Parameters.Add(new OleDbParameter("Efact_qty", OleDbType.VarWChar, 20, "Efact_qty"));
				objCommand.Parameters.Add(new OleDbParameter("Eunit_1", OleDbType.VarWChar, 4, "Eunit_1"));
				objAdapter.TableMappings.Clear();
				objAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {new System.Data.Common.DataTableMapping("Table", "MNL_EX", new System.Data.Common.DataColumnMapping[] {new System.Data.Common.DataColumnMapping("Ex_mark", "Ex_mark"), new System.Data.Common.DataColumnMapping("Emanual_no", "Emanual_no"), new System.Data.Common.DataColumnMapping("Econtr_item", "Econtr_item"), new System.Data.Common.DataColumnMapping("Ecode_t", "Ecode_t"), new System.Data.Common.DataColumnMapping("Eg_name", "Eg_name"), new System.Data.Common.DataColumnMapping("Eg_model", "Eg_model"), new System.Data.Common.DataColumnMapping("Eunit_price", "Eunit_price"), new System.Data.Common.DataColumnMapping("Eappr_qty", "Eappr_qty"), new System.Data.Common.DataColumnMapping("Efact_qty", "Efact_qty"), new System.Data.Common.DataColumnMapping("Eunit_1", "Eunit_1")})});

				objAdapter.InsertCommand = objCommand;
				objAdapter.Update(objMnlData.MNL_EX);

				// Commits only after all three updates succeed; an exception before this point
				// rolls back every row inserted so far.
				transaction.Commit();

			}
			catch(System.Exception ex)
			{
				if (transaction != null)
				{
					// The CusdeciException thrown next carries a fixed code and message, and the
					// original exception is not attached.
					transaction.Rollback();
				}
				throw new CusdeciException(ErrorCode.S_040101,"添加手册信息错误",m_objPara.SystemService.GetUtilityHandler().GetLogHandler());
			}
			finally
			{
				// conn is still null if the connection lookup threw, so it is checked before
				// closing.
				if (conn != null)
				{
					conn.Close();
				}
			}
		}
	}
}
