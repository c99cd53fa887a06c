/*
 * Builds signed customs declaration XML files from CustomData head rows, and reads customs receipt
 * XML files back into a CustomData result set. Init must run first: it stores the parameter
 * object, creates the Send and Rsv folders under the start path plus the configured import and
 * export folders, and allocates the list that ToDataObject fills. For each head row, ToPlatFile
 * derives a file name, builds DEC_DATA, signs a concatenation of its fields through the supplied
 * delegate and writes GB2312 XML; rows that fail are collected for GetError. ToDataObject parses
 * each receipt in the current user's Rsv folder, records the files it accepts, and returns the
 * rows ordered by notice date. SendRsvConfig and ConfigItem hold a list of receipt settings looked
 * up by ID.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;
using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;


namespace com.obvolor.cusdeci.logical.CustomDataManager
{
    /// <summary>
    /// QPXMLFileObject 的摘要说明。
    /// </summary>
    public class QPXMLFileObject
    {
        #region 成员变量

        /// <summary>
        /// Set only by Init; every public method reaches system services through it, so ToPlatFile
        /// or ToDataObject called before Init fails with a null reference.
        /// </summary>
        private IInitParameter m_objPara;
        /// <summary>
        /// One SucessItem per receipt accepted by ToDataObject. It is created in Init and never
        /// cleared here, so entries accumulate across calls until Init runs again.
        /// </summary>
        private ArrayList m_SucessFiles;
        /// <summary>
        /// Send folder under StartPath where ToPlatFile writes the .DEC files; the path is built by
        /// plain concatenation, so StartPath has to end with a separator.
        /// </summary>
        private string m_strRoot = "";
        /// <summary>
        /// Pipe-separated pre-entry ids of the rows that failed in the latest ToPlatFile call; it
        /// is reset at the start of each call, and two failures give "A|B".
        /// </summary>
        private string m_FailedPreEnrryIDs = "";
        /// <summary>
        /// 返回报文存放目录
        /// </summary>
        private string m_strRsvRoot = "";
        /// <summary>
        /// 自主报关导入目录
        /// </summary>
        private string m_strImportDir = "";
        /// <summary>
        /// 自主报关待发送目录
        /// </summary>
        private string m_strExportDir = "";

        #endregion

        #region 构造函数

        public QPXMLFileObject()
        {
        }
        #endregion

        #region 私有函数

        /// <summary>
        /// 获取用于数字签名的字符串
        /// </summary>
        /// <param name="objData"></param>
        /// <returns></returns>
        private string GetString2Sign(DEC_DATA objData)
        {
            // DOCU_CODE gathers every certificate's document code, joined without separators, for
            // insertion into the head section below.
            string ResultStr2Sign = "", DOCU_CODE = "";

            //单证名称    
            foreach (DEC_DATA.FORM_CERTIFICATERow CertificateRow in objData.FORM_CERTIFICATE)
            {
                DOCU_CODE = DOCU_CODE + CertificateRow.DOCU_CODE;
            }

            // The signed text is a plain concatenation with no separators, so the order of the
            // fields here fixes the signed content, and any change to it changes every signature.
            // FORM_SIGN, FORM_HEAD and FORM_FREETXT each need at least one row; otherwise the
            // index throws, and ToPlatFile catches that as a failed row.
            ResultStr2Sign = ResultStr2Sign + objData.FORM_SIGN[0].BILL_SEQ_NO +
                             objData.FORM_HEAD[0].PRE_ENTRY_ID + objData.FORM_HEAD[0].MANUAL_NO +
                             objData.FORM_HEAD[0].DECL_PORT + objData.FORM_HEAD[0].I_E_PORT +
                             objData.FORM_HEAD[0].CONTR_NO + objData.FORM_HEAD[0].D_DATE + objData.FORM_HEAD[0].BILL_NO +
                             objData.FORM_HEAD[0].TRANS_MODE + objData.FORM_HEAD[0].TRAF_NAME +
                             objData.FORM_HEAD[0].CONTAINER_NO + objData.FORM_HEAD[0].PAY_WAY +
                             objData.FORM_HEAD[0].CO_OWNER + objData.FORM_HEAD[0].TRADE_CO +
                             objData.FORM_HEAD[0].TRADE_NAME + objData.FORM_HEAD[0].OWNER_CODE +
                             objData.FORM_HEAD[0].OWNER_NAME + objData.FORM_HEAD[0].AGENT_CODE +
                             objData.FORM_HEAD[0].AGENT_NAME + objData.FORM_HEAD[0].DISTRICT_CODE +
                             objData.FORM_HEAD[0].TRADE_COUNTRY + objData.FORM_HEAD[0].TRADE_MODE +
                             objData.FORM_HEAD[0].DESTINATION_PORT + objData.FORM_HEAD[0].TRANS_MODE +
                             objData.FORM_HEAD[0].CUT_MODE + objData.FORM_HEAD[0].FEE_MARK + objData.FORM_HEAD[0].FEE_RATE +
                             objData.FORM_HEAD[0].FEE_CURR + objData.FORM_HEAD[0].LICENSE_NO + objData.FORM_HEAD[0].INSUR_MARK +
                             objData.FORM_HEAD[0].INSUR_RATE + objData.FORM_HEAD[0].INSUR_CURR + objData.FORM_HEAD[0].APPR_NO +
                             objData.FORM_HEAD[0].OTHER_MARK + objData.FORM_HEAD[0].OTHER_RATE + objData.FORM_HEAD[0].OTHER_CURR +
                             objData.FORM_HEAD[0].WRAP_TYPE + objData.FORM_HEAD[0].PACK_NO + objData.FORM_HEAD[0].GROSS_WT +
                             objData.FORM_HEAD[0].NET_WT + DOCU_CODE + objData.FORM_HEAD[0].NOTE_S + objData.FORM_HEAD[0].ENTRY_TYPE +
                             objData.FORM_HEAD[0].I_E_DATE;

            // Goods rows are appended in table order, so reordering FORM_LIST changes the signed
            // text even when the content is the same.
            foreach (DEC_DATA.FORM_LISTRow ListRow in objData.FORM_LIST)
            {
                ResultStr2Sign = ResultStr2Sign + ListRow.G_NO + ListRow.CONTR_ITEM + ListRow.CODE_TS + ListRow.G_NAME +
                                 ListRow.G_MODEL + ListRow.QTY_1 + ListRow.UNIT_1 +
                                 ListRow.G_QTY + ListRow.G_UNIT + ListRow.QTY_2 +
                                 ListRow.UNIT_2 + ListRow.ORIGIN_COUNTRY +
                                 ListRow.TRADE_CURR + ListRow.DECL_PRICE + ListRow.USE_TO + ListRow.DUTY_MODE;
            }

            // Container rows follow the goods, one id, type and weight run per container.
            foreach (DEC_DATA.FORM_CONTAINERRow ContainerRow in objData.FORM_CONTAINER)
                ResultStr2Sign = ResultStr2Sign + ContainerRow.CONTAINER_ID + ContainerRow.CONTAINER_TYPE +
                                 ContainerRow.CONTAINER_WT;

            // Certificates appear a second time, each code paired with its certificate number. For
            // example, codes A and B with numbers 1 and 2 give "AB" in the head section and "A1B2"
            // here.
            foreach (DEC_DATA.FORM_CERTIFICATERow CertificateRow in objData.FORM_CERTIFICATE)
                ResultStr2Sign = ResultStr2Sign + CertificateRow.DOCU_CODE + CertificateRow.CERT_CODE;

            // Fields of the first free-text row close the string; any further FORM_FREETXT rows
            // are not signed.
            ResultStr2Sign = ResultStr2Sign + objData.FORM_FREETXT[0].RELID + objData.FORM_FREETXT[0].RELMANNO +
                             objData.FORM_FREETXT[0].BONNO + objData.FORM_FREETXT[0].CUSFIE + objData.FORM_FREETXT[0].DECNO +
                             objData.FORM_FREETXT[0].DECBPNO;
            return ResultStr2Sign;
        }

        /// <summary>
        /// 根据类型获取EDI伙伴代码
        /// </summary>
        /// <param name="strType"></param>
        /// <returns></returns>
        private string GetEDIPartenerID(string strType)
        {
            string strPartenerID = "";
            switch (strType)
            {
                case "0":
                case "1":
                case "2":
                case "3":
                    strPartenerID = "CNC22001";
                    break;
                case "4":
                case "5":
                case "6":
                case "7":
                    strPartenerID = "CNC22003";
                    break;
            }
            return strPartenerID;
        }

        /// <summary>
        /// 根据类型获取EDI备注
        /// </summary>
        /// <param name="strType"></param>
        /// <returns></returns>
        private string GetEDIRemark(string strType)
        {
            string strRemark = "";
            switch (strType)
            {
                case "0":
                case "1":
                    strRemark = "0" + new string(' ', 31);
                    break;
                case "2":
                case "3":
                    strRemark = "0" + new string(' ', 5) + "C" + new string(' ', 25);
                    break;
                case "4":
                case "5":
                    strRemark = "W" + new string(' ', 31);
                    break;
                case "6":
                case "7":
                    strRemark = "W" + new string(' ', 5) + "C" + new string(' ', 25);
                    break;
            }
            return strRemark;
        }

        /// <summary>
        /// 将EDI备注第8位置为S
        /// </summary>
        /// <param name="strEDIRemark"></param>
        /// <returns></returns>
        private string SEDIRemark(string strEDIRemark)
        {
            string strHead = strEDIRemark.Substring(0, 7);
            string strTail = strEDIRemark.Substring(8, 24);
            return strHead + "S" + strTail;
        }

        /// <summary>
        /// 根据类型获取进出口标志
        /// </summary>
        /// <param name="Flag"></param>
        /// <returns></returns>
        private string GetIE_Flag(string Flag)
        {
            string strIEFlag = "";
            switch (Flag)
            {
                case "0":
                case "2":
                case "4":
                case "6":
                    strIEFlag = "E";
                    break;
                case "1":
                case "3":
                case "5":
                case "7":
                    strIEFlag = "I";
                    break;
            }
            return strIEFlag;
        }

        /// <summary>
        /// 获取归类标志
        /// </summary>
        /// <param name="strCodet"></param>
        /// <param name="strgName"></param>
        /// <returns></returns>
        private string GetClassMark(string strCodet, string strgName)
        {
            IParameterManager paraManager = m_objPara.SystemService.GetBusinessHandler().GetParameterManager();
            string strTable = "CLASSIFY";
            string[] fields = new string[] { "G_NAME", "CODE_T" };
            string[] values = new string[] { strgName, strCodet };
            DataSet ds = paraManager.GetParameter(strTable, fields, values);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return " ";
            }
            return "1";
        }

        /// <summary>
        /// 将字符串转换成时间
        /// </summary>
        /// <param name="strDate"></param>
        /// <returns></returns>
        private DateTime GetDateTime(string strDate)
        {
            int year = int.Parse(strDate.Substring(0, 4));
            int month = int.Parse(strDate.Substring(4, 2));
            int day = int.Parse(strDate.Substring(6, 2));
            int hour = int.Parse(strDate.Substring(9, 2));
            int minute = int.Parse(strDate.Substring(11, 2));
            int second = int.Parse(strDate.Substring(13, 2));
            int millisecond = int.Parse(strDate.Substring(15, 2));
            DateTime dt = new DateTime(year, month, day, hour, minute, second, millisecond);
            return dt;
        }

        /// <summary>
        /// 判断是否需要设置EDI备注S标志
        /// </summary>
        /// <param name="Typer"></param>
        /// <returns></returns>
        private bool CheckEdiRemarkS(string Typer)
        {
            bool bResult = false;
            switch (Typer)
            {
                case "1":
                    bResult = true;
                    break;
            }
            return bResult;
        }

        #endregion

        #region 实现接口方法

        /// <summary>
        /// 初始化功能
        /// </summary>
        /// <param name="Para"></param>
        public void Init(IInitParameter Para)
        {
            // Init has to precede every other call, because the folders and the success list are
            // set up here.
            m_objPara = Para;
            // Send and Rsv are created if missing, and creating a folder that already exists does
            // no harm.
            m_strRoot = m_objPara.StartPath + @"Send\";
            DirectoryInfo di = new DirectoryInfo(m_strRoot);
            if (!di.Exists)
            {
                di.Create();
            }
            // ToDataObject reads from a subfolder of this root named after the current user, which
            // Init does not create.
            m_strRsvRoot = m_objPara.StartPath + @"Rsv\";
            di = new DirectoryInfo(m_strRsvRoot);
            if (!di.Exists)
            {
                di.Create();
            }

            // A fresh list replaces any earlier one, so a second Init discards the success records
            // collected before it.
            this.m_SucessFiles = new ArrayList();

            // Any exception while reading the options or creating the import and export folders is
            // swallowed, so Init still completes and those paths may stay empty.
            try
            {
                this.m_strImportDir = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().SelfImportDir;
                DirectoryInfo import = new DirectoryInfo(m_strImportDir);
                if (!import.Exists)
                    import.Create();
                this.m_strExportDir = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().SelfExportDir;
                DirectoryInfo export = new DirectoryInfo(m_strExportDir);
                if (!export.Exists)
                    export.Create();
            }
            catch { }

        }

        /// <summary>
        /// 存储解析报文错误的预录入号
        /// </summary>
        /// <returns></returns>
        public string GetError()
        {
            // Returns the failures of the latest ToPlatFile call; an empty string means every row
            // was written.
            return m_FailedPreEnrryIDs;
        }

        /// <summary>
        /// 转换成气泡文件，存储到约定的驱动器根目录开始的目录结构下，作为发送模块，气泡文件的生成依赖于清单函数
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="SignMethod"></param>
        public void ToPlatFile(CustomData Data, GetSign SignMethod)
        {
            // This value is overwritten for every row below, so it only stands when Data.Form_Head
            // has no rows, and then no file is written.
            string CustomID = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().CustomCode;
            m_FailedPreEnrryIDs = "";
            int i = 0;
            foreach (CustomData.Form_HeadRow Row in Data.Form_Head)
            {
                // customs_id must have at least four characters. This line is outside the try
                // block, so a shorter id throws out of ToPlatFile and stops the remaining rows.
                CustomID = Row.customs_id.Substring(0, 4);
                // For example, a customs_id starting "1234" gives the prefix "CUS1234H2K1234".
                string FilePrefix = "CUS" + CustomID + "H2K" + CustomID;
                // The timestamp is taken per row. Rows that match in prefix, time, mark and trade
                // code get the same name, and the later row replaces the earlier file.
                string curTime = System.DateTime.Now.ToString("yyyyMMddHHmmmss");
                string mIE_MARK = "";
                // The external-exchange connection is set only for the mapping lookup and released
                // after the switch. It is not in a try block, so an exception in the lookup leaves
                // it unreleased and ends the method.
                m_objPara.SystemService.GetBusinessHandler().GetOdditionalManager()
                    .SetConn(
                        m_objPara.SystemService.GetDataAccessManager()
                            .GetConnection(ConnType.ConnForExternalExchange));
                // A mapped value of "1" for this customs id fixes the mark at "11". Any other
                // value falls through to the manual-number rules.
                switch (
                    m_objPara.SystemService.GetBusinessHandler().GetOdditionalManager().GetMappingValue("QPEBook",
                        Row.customs_id).Trim())
                {
                    case "1":
                        mIE_MARK = "11"; //账册固定为备案
                        break;
                    default:
                        // 根据手册号修改海关EDI报文中的mIE_MARK
                        mIE_MARK = "10";
                        // Example: a manual_no starting with E gives "11". "B1234567890A" has '7'
                        // as its eighth character, which is at or above '5', so it gives "11".
                        // "B1234560890A" stays "10", and so does a null or differently prefixed
                        // number. The comparison is by character code, so letters in that position
                        // also count as at or above '5'.
                        if (!Row.Ismanual_noNull())
                        {
                            string strPreID = Row.manual_no;
                            if (strPreID.StartsWith("E"))
                            {
                                mIE_MARK = "11";
                            }
                            else if (strPreID.StartsWith("B") || strPreID.StartsWith("C"))
                            {
                                if (strPreID.Length == 12 && strPreID[7]>='5')
                                {
                                    mIE_MARK = "11";
                                }
                            }
                            
                        }
                        break;
                }
                m_objPara.SystemService.GetBusinessHandler().GetOdditionalManager().ReleaseConn();
                // Fallback used when customs_id is shorter than 18 characters, since Substring(9,
                // 9) then throws and the empty catch keeps this value.
                string mTrad_CO = "19770408";
                try
                {
                    // Characters 10 to 18 of customs_id.
                    mTrad_CO = Row.customs_id.Substring(9, 9);
                }
                catch
                {
                }
                // Name = prefix + time + two-character mark + nine-character trade code + ".DEC".
                string fname = FilePrefix + curTime + mIE_MARK + mTrad_CO + ".DEC";
                m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Info("-----------------Begin Generate File---------------FileName:" +
                                                                                 fname);

                try
                {

                    // A null result is turned into an exception so the row goes to the failure
                    // list like any other error.
                    DEC_DATA rstDataMsg = QPXMLDataObjects.GetQPData(m_objPara, Row, false, m_objPara.ICCode, "") as DEC_DATA;
                    if (rstDataMsg == null)
                    {
                        throw new Exception("生成的QP数据格式发生错误");
                    }

                    string signStr = "";
                    // The signature covers the data as built. It is stored in FORM_SIGN[0].SIGN
                    // only after the string is formed, and SIGN is not part of that string, so the
                    // written XML carries the signature of its own fields.
                    string oSrcData = GetString2Sign(rstDataMsg);
                    SignMethod(oSrcData, out signStr);


                    rstDataMsg.FORM_SIGN[0].SIGN = signStr;


                    // An existing file with the same name is deleted first, so reruns overwrite
                    // rather than append.
                    FileInfo fi = new FileInfo(m_strRoot + fname);
                    if (fi.Exists)
                    {
                        fi.Delete();
                    }
                    FileStream fs = new FileStream(fi.FullName, FileMode.Create);
                    // The encoding and the declaration are both GB2312, so the header written by
                    // WriteProcessingInstruction matches the bytes that follow. Closing the writer
                    // also closes the FileStream.
                    XmlTextWriter xmlWriter = new XmlTextWriter(fs, System.Text.Encoding.GetEncoding("GB2312"));
                    xmlWriter.WriteProcessingInstruction("xml", "version='1.0' encoding='GB2312'");
                    rstDataMsg.WriteXml(xmlWriter);
                    xmlWriter.Close();
                }
                catch (Exception ex)
                {
                    // A failed row adds its pre_entry_id, with "|" before every id except the
                    // first. continue skips the End log line, while finally still runs.
                    if (m_FailedPreEnrryIDs.Trim() == "")
                    {
                        m_FailedPreEnrryIDs += Row.pre_entry_id;
                    }
                    else
                    {
                        m_FailedPreEnrryIDs += "|" + Row.pre_entry_id;
                    }
                    m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Info("-----------------Error in Generating File---------------FileName:" + fname, ex);
                    continue;
                }
                finally
                {
                    i++;
                }
                // Logged only for rows whose file was written.
                m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Info("-----------------End Generate File---------------FileName:" + fname);
            }
        }

        /// <summary>
        /// 将回执报文转换成系统使用的数据集合
        /// </summary>
        /// <returns></returns>
        public CustomData ToDataObject()
        {
            // If the current user's folder does not exist, GetFiles throws and the exception
            // leaves ToDataObject, since it is outside the per-file try block.
            DirectoryInfo direcotryInfoRsv = new DirectoryInfo(m_strRsvRoot + m_objPara.SystemService.CurrentUser);
            // data holds the accepted rows unsorted, loadData holds each parsed file, and outData
            // receives copies of the rows in sorted order and is what the method returns.
            CustomData outData = new CustomData();
            CustomData data = new CustomData();
            CustomData loadData = new CustomData();
            ArrayList aryResult = new ArrayList();
            // Each receipt file is handled in its own try block, so one bad file is logged and
            // skipped without stopping the rest.
            foreach (FileInfo FileInfo in direcotryInfoRsv.GetFiles("*.XML"))
            {
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(m_strRsvRoot + m_objPara.SystemService.CurrentUser + "\\" + FileInfo.Name);
                    // If the transformation returns something other than CustomData, the as cast
                    // yields null; the next line then throws, and the file is logged as a parse
                    // failure.
                    loadData =
                        m_objPara.SystemService.GetBusinessHandler().GetQPDataTransformationManager()
                            .GetDefaultHandler()
                            .GetData(xmlDoc) as CustomData;
                    // A receipt with no result rows is rejected and is not recorded as a success.
                    if (loadData.Customs_Result.Rows.Count == 0)
                    {
                        throw new Exception("回执无信息");
                    }
                    CustomData.Customs_ResultRow NewRow;
                    NewRow = data.Customs_Result.NewCustoms_ResultRow();
                    // Only the first result row of each receipt is used.
                    object[] obj = loadData.Customs_Result[0].ItemArray;

                    // Every column value is replaced by its text; DBNull becomes "", and a value
                    // whose ToString throws is set to "".
                    for (int i = 0; i < obj.Length; i++)
                    {
                        try
                        {
                            obj[i] = obj[i].ToString();
                        }
                        catch
                        {
                            obj[i] = "";
                        }
                    }
                    if (obj[2] == null || obj[2] == "")
                    {
                        continue; //不处理空节点和消息类型编号为
                    }
                    // Positions are fixed: 0 is the pre-entry id, 1 the entry id, and 2 to 18 the
                    // fields assigned here. Changing the column order of Customs_Result breaks
                    // this mapping.
                    NewRow.Notice_Date = obj[2].ToString();
                    NewRow.Channel = obj[3].ToString();
                    NewRow.Note = obj[4].ToString();
                    NewRow.Decl_Port = obj[5].ToString();
                    NewRow.Agent_Name = obj[6].ToString();
                    NewRow.Declare_No = obj[7].ToString();
                    NewRow.Trade_Co = obj[8].ToString();
                    NewRow.Customs_Field = obj[9].ToString();
                    NewRow.Bonded_No = obj[10].ToString();
                    NewRow.I_E_Date = obj[11].ToString();
                    NewRow.Pack_No = obj[12].ToString();
                    NewRow.Bill_No = obj[13].ToString();
                    NewRow.Traf_Mode = obj[14].ToString();
                    NewRow.Voyage_No = obj[15].ToString();
                    NewRow.Net_WT = obj[16].ToString();
                    NewRow.Cross_WT = obj[17].ToString();
                    NewRow.D_Date = obj[18].ToString();
                    NewRow.pre_Entry_ID = obj[0].ToString();

                    //增加关单长度的判断
                    if (NewRow.pre_Entry_ID != null && NewRow.pre_Entry_ID.ToString().Length == 9)
                    {
                        throw new Exception("报关单预录入号为9位，格式错误！");
                    }

                    NewRow.Entry_ID = obj[1].ToString();

                    //增加关单长度的判断
                    if (NewRow.Entry_ID != null && NewRow.Entry_ID.ToString().Length == 9)
                    {
                        throw new Exception("报关单预录入号为9位，格式错误！");
                    }

                    // The row is attached to data's table. outData later gets new rows filled from
                    // ItemArray, because a DataRow can belong to only one table.
                    aryResult.Add(NewRow);
                    data.Customs_Result.AddCustoms_ResultRow(NewRow);
                    // The success record pairs the file with the pre-entry id read from the loaded
                    // receipt, not with the converted copy.
                    SucessItem item = new SucessItem();
                    item.FileItem = FileInfo;
                    item.Key = loadData.Customs_Result[0].pre_Entry_ID;
                    m_SucessFiles.Add(item);
                }
                catch (Exception ex)
                {
                    m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Error("报文解析失败:" + FileInfo.Name + "[" +
                                                                                      ex.Message + "]");
                }
            }
            // Sorting compares Notice_Date as text, so the order is chronological only when all
            // dates share one fixed-width format.
            aryResult.Sort(new CompareMethod());
            for (int i = 0; i < aryResult.Count; i++)
            {
                try
                {
                    CustomData.Customs_ResultRow rowCompare = aryResult[i] as CustomData.Customs_ResultRow;
                    if (rowCompare != null)
                    {
                        // A copy is made in outData's own table so the returned set is independent
                        // of data.
                        CustomData.Customs_ResultRow rowTemp = outData.Customs_Result.NewCustoms_ResultRow();
                        rowTemp.ItemArray = rowCompare.ItemArray;
                        outData.Customs_Result.AddCustoms_ResultRow(rowTemp);
                    }
                }
                catch
                {
                    m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Error("回执排序错误");
                }
            }
            return outData;
        }
        #endregion

        #region 输送包结构

        /// <summary>
        /// 输送包结构
        /// </summary>
        public class SucessItem
        {
            /// <summary>
            /// Back the FileItem and Key properties; both stay null until assigned.
            /// </summary>
            private FileInfo m_FileItem;
            private string m_strID;

            public SucessItem()
            {
            }

            /// <summary>
            /// 发送成功的文件相关信息
            /// </summary>
            public FileInfo FileItem
            {
                get { return m_FileItem; }
                set { m_FileItem = value; }
            }

            /// <summary>
            /// 发送成功的预录入号
            /// </summary>
            public string Key
            {
                get { return m_strID; }
                set { m_strID = value; }
            }
        }
        /// <summary>
        /// Returns the live list created by Init, not a copy, so callers see later additions and
        /// any changes they make affect this object. It is null before Init.
        /// </summary>
        internal ArrayList SucessFiles()
        {
            return m_SucessFiles;
        }
        #endregion

        #region 比较函数
        /// <summary>
        /// 报文回执比较函数
        /// </summary>
        private class CompareMethod : IComparer
        {
            public CompareMethod()
            {
            }
            /// <summary>
            /// Rows are ordered by Notice_Date with string.Compare. The result is -1 when either
            /// argument is not a result row or the comparison throws.
            /// </summary>
            public int Compare(object a, object b)
            {
                try
                {
                    CustomData.Customs_ResultRow aRow = a as CustomData.Customs_ResultRow;
                    CustomData.Customs_ResultRow bRow = b as CustomData.Customs_ResultRow;


                    if (aRow != null && bRow != null)
                        return string.Compare(aRow.Notice_Date, bRow.Notice_Date);
                    else return -1;
                }
                catch
                {
                    return -1;
                }
            }
        }
        #endregion
    }

    #region 回执配置

    /// <summary>
    /// 回执配置
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(ConfigItem))]
    public class SendRsvConfig : ArrayList
    {
        public SendRsvConfig()
        {
        }

        /// <summary>
        /// 是否包含该ID
        /// </summary>
        /// <param name="ID">回执ID</param>
        /// <returns>bool</returns>
        public bool CheckID(string ID)
        {
            // Linear scan with exact string equality. The foreach casts each element to
            // ConfigItem, so any other element type in the list throws InvalidCastException.
            foreach (ConfigItem Item in this)
            {
                if (Item.ID == ID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取指定ID的回执配置
        /// </summary>
        /// <param name="ID">回执ID</param>
        /// <returns>ConfigItem</returns>
        public ConfigItem GetItem(string ID)
        {
            // Returns the first item with a matching ID, or null when none matches, so callers
            // must check for null.
            foreach (ConfigItem Item in this)
            {
                if (Item.ID == ID)
                {
                    return Item;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// 回执配置项
    /// </summary>
    public class ConfigItem
    {
        #region 构造函数

        public ConfigItem()
        {
        }
        #endregion

        #region 成员变量

        /// <summary>
        /// ID, Name and Version start as null and Order as 0 until set, for example by XML
        /// deserialization.
        /// </summary>
        private string m_strID;
        private string m_strName;
        private int m_iOrder;
        private string m_strVersion;
        /// <summary>
        /// New items ignore errors by default and start unselected.
        /// </summary>
        private bool m_bIgnoreError = true;
        private bool m_bInUse = false;

        #endregion

        #region 属性

        /// <summary>
        /// 回执报文标识，约定
        /// </summary>
        public string ID
        {
            get { return m_strID; }
            set { m_strID = value; }
        }

        /// <summary>
        /// 报文描述字符串，显示用
        /// </summary>
        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        /// <summary>
        /// 当前节点对应的调用顺序
        /// </summary>
        public int Order
        {
            get { return m_iOrder; }
            set { m_iOrder = value; }
        }

        /// <summary>
        /// 是否允许发送错误
        /// </summary>
        public bool IgnoreError
        {
            get { return m_bIgnoreError; }
            set { m_bIgnoreError = value; }
        }

        /// <summary>
        /// 解析使用的版本号
        /// </summary>
        public string Version
        {
            get { return m_strVersion; }
            set { m_strVersion = value; }
        }

        /// <summary>
        /// 是否选中运行
        /// </summary>
        public bool InUse
        {
            get { return m_bInUse; }
            set { m_bInUse = value; }
        }
        #endregion
    }
    #endregion
}
