/*
 * Coordinates sending and receiving customs data through a pool of processor plugins.
 * Init(IInitParameter) must run first: it reads the SendRsv configuration, loads the SendRsv
 * folder's DLLs as processors, forwards their messages to this object's event and sorts the pool.
 * Receive methods turn reply files into a CustomData set, store each result row, update status,
 * dates and ID mappings, then delete, copy or move the source files in a finally block. Send
 * methods write files from the dataset, pass them to the DataFtpProcessor unit and set status "2"
 * on forms without errors. GetData and SendData also chain the data through the other in-use
 * processors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.config;
using com.obvolor.cusdeci.common.log;
using com.obvolor.cusdeci.common.datatype;

namespace com.obvolor.cusdeci.logical.CustomDataManager
{
    public class CustomSendRsvManager : ICustomDataSendRsvProcessor, ICUSDECIUnit
    {
        /// <summary>
        /// Holds the pre_Entry_ID of a result row whose storing failed; the receive methods use it
        /// to mark that row deleted in the returned data and to keep its reply file off the normal
        /// delete or backup path.
        /// </summary>
        private class FailItem
        {
            public string ID;
        }

        /// <summary>
        /// Backing delegate of OnCustomDataSendRsvMessage; it is null while no handler is attached,
        /// which DoWithMessageIn checks before invoking it.
        /// </summary>
        private EventCustomDataSendRsvMessage m_EventCustomDataSendRsvMessage;
        public event EventCustomDataSendRsvMessage OnCustomDataSendRsvMessage
        {
            // Combine and Remove return a new delegate, so reading and writing the field must not
            // interleave; Synchronized locks this instance for the whole accessor, so two
            // concurrent subscribers cannot lose one another's handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_EventCustomDataSendRsvMessage =
                    (EventCustomDataSendRsvMessage)Delegate.Combine(this.m_EventCustomDataSendRsvMessage, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_EventCustomDataSendRsvMessage =
                    (EventCustomDataSendRsvMessage)Delegate.Remove(this.m_EventCustomDataSendRsvMessage, value);
            }
        }

        /// <summary>
        /// Set only by the public Init; ReadConfig, FillPool and the send and receive methods all
        /// dereference it, so calling them before Init throws NullReferenceException.
        /// </summary>
        private IInitParameter m_objPara;
        /// <summary>
        /// Starts empty and is replaced by the deserialized DefaultAssemble property; a pooled
        /// processor takes part in the chained GetData and SendData steps only if it has an item
        /// here with InUse set.
        /// </summary>
        private SendRsvConfig m_Config;

        private CUSDECICollection m_arrPool; //存储可以与ftp通讯的方法
        /// <summary>
        /// Replaced on each receive call by the file object's success list and cleared in that
        /// call's finally block, so between calls it is empty.
        /// </summary>
        private ArrayList m_ArrSucessFiles; //记录转换成功的文件

        /// <summary>
        /// Gives the config and pool empty defaults for Init to fill; m_ArrSucessFiles stays null
        /// until Init runs.
        /// </summary>
        public CustomSendRsvManager()
        {
            m_Config = new SendRsvConfig();
            m_arrPool = new CUSDECICollection();
        }

        /// <summary>
        /// ReadConfig must precede FillPool, because FillPool checks m_Config for a
        /// DataFtpProcessor item before adding a default one; m_ArrSucessFiles must exist before
        /// any receive method's finally block enumerates it.
        /// </summary>
        private void Init()
        {
            ReadConfig();
            FillPool();
            m_ArrSucessFiles = new ArrayList();

            // Backup folders under the start path; GetQPData copies received reply files into the
            // Rsv one when NeedBackupBW is set. The strings are joined without adding a separator,
            // so StartPath must end with one for these folders to fall under it.
            string strPath = m_objPara.StartPath + @"EBookBackup\Send\";
            string strPath2 = m_objPara.StartPath + @"EBookBackup\Rsv\";
            DirectoryInfo aimDir = new DirectoryInfo(strPath);
            if (!aimDir.Exists)
            {
                aimDir.Create();
            }
            aimDir = new DirectoryInfo(strPath2);
            if (!aimDir.Exists)
            {
                aimDir.Create();
            }

        }

        /// <summary>
        /// When DefaultAssemble is absent, m_Config keeps the empty instance from the constructor,
        /// so no pooled processor counts as in use until FillPool adds the default DataFtpProcessor
        /// item.
        /// </summary>
        private void ReadConfig()
        {
            CConfig conf = new CConfig(m_objPara.StartPath + @"Conf\SendRsv");
            conf.Open();
            if (conf.HaveProPerty(@"DefaultAssemble"))
            {
                string strProPerty = conf.GetProperty(@"DefaultAssemble");
                m_Config = SerializeDeseralizeManager.Deserialize(strProPerty, typeof(SendRsvConfig)) as SendRsvConfig;
            }
            conf.Close();
        }


        /// <summary>
        /// Loads every DLL in the SendRsv folder as a processor, initialises it with the same
        /// parameter and adds it to the pool; any failure for one file is swallowed and only that
        /// file is skipped. A missing folder is created and the pool stays empty.
        /// </summary>
        private void FillPool()
        {
            string strPath = m_objPara.StartPath + @"SendRsv";
            DirectoryInfo aimDir = new DirectoryInfo(strPath);
            if (aimDir.Exists)
            {
                FileInfo[] files = aimDir.GetFiles();
                ICustomDataSendRsvProcessor objTempProcessor;
                foreach (FileInfo file in files)
                {
                    try
                    {
                        // The comparison is case-insensitive through ToUpper, so any casing of the
                        // .dll extension loads; every other file is skipped.
                        if (file.Extension.ToUpper() != @".DLL")
                        {
                            continue;
                        }
                        // When the assembly yields no matching instance, the null result makes the
                        // ID access below throw, which the empty catch turns into skipping the
                        // file, so the null check further down only ever sees a loaded processor.
                        objTempProcessor = LoadProcessor(strPath + @"\" + file.Name);
                        // On first load of DataFtpProcessor with no config entry, a default item
                        // (in use, errors not ignored) is added and the whole config is written
                        // back as DefaultAssemble, so later starts read it from the file.
                        if (objTempProcessor.ID == @"DataFtpProcessor" && m_Config.GetItem("DataFtpProcessor") == null)
                        {
                            CConfig conf = new CConfig(m_objPara.StartPath + @"Conf\SendRsv");
                            conf.Open();
                            ConfigItem item = new ConfigItem();
                            item.ID = objTempProcessor.ID;
                            item.IgnoreError = false;
                            item.InUse = true;
                            item.Name = objTempProcessor.ID;
                            item.Version = @"1.0.0.0";
                            m_Config.Add(item);
                            string strProPerty = SerializeDeseralizeManager.Serialize(m_Config, typeof(SendRsvConfig));
                            conf.SetProperty(@"DefaultAssemble", strProPerty);
                            conf.Close();
                        }

                        if (objTempProcessor != null)
                        {
                            // Delegates with the same target and method compare equal, so removing
                            // before adding keeps at most one DoWithMessageIn subscription per
                            // processor; its messages are then re-raised on this object's event.
                            objTempProcessor.OnCustomDataSendRsvMessage -=
                                new EventCustomDataSendRsvMessage(DoWithMessageIn);
                            objTempProcessor.OnCustomDataSendRsvMessage +=
								new EventCustomDataSendRsvMessage(DoWithMessageIn);
                            objTempProcessor.Init(m_objPara);
                            m_arrPool.AddICUSDECIUnit(objTempProcessor);
                            // Loading a processor with this ID sets HasEmsProcessor on the system
                            // option manager; nothing in this class clears the flag again.
                            if (objTempProcessor.ID == "ReplyForEmsProcessor")
                            {
                                m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().HasEmsProcessor =
                                    true;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                aimDir.Create();
            }
            //根据订单序号排序，如果启动排序错误为不报错信息，确保系统正常运行
            try
            {
                // Sorting goes through CompareMethod, which reads ConfigItem.Order; if the
                // comparison throws, the error is only logged and startup continues with the pool
                // as it stands.
                m_arrPool.Sort(new CompareMethod());

            }
            catch
            {
                m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Error("进行发送接受数据操作者排序错误!");
            }          
        }

        /// <summary>
        /// Loads the assembly at the given path and creates an instance of the first type whose
        /// interfaces include one named like ICustomDataSendRsvProcessor. If no type matches, t
        /// stays null and t.FullName throws NullReferenceException; GetTypes can also throw when a
        /// type cannot be loaded. FillPool catches both.
        /// </summary>
        private ICustomDataSendRsvProcessor LoadProcessor(string strPath)
        {
            //Mono：以 \ 拼接的路径载入后，DllImport 的库（wininet）不在其目录中查找
            Assembly helloLib = Assembly.LoadFrom(strPath.Replace('\\', Path.DirectorySeparatorChar));

            Type[] interfaceArray = helloLib.GetTypes();

            Type t = null;
            bool bFinded = false;
            foreach (Type intertype in interfaceArray)
            {
                foreach (Type settype in intertype.GetInterfaces())
                {
                    // Matching is by simple name only, so an interface of that name from another
                    // assembly also matches; the as cast below then yields null for a type that
                    // does not implement this exact interface.
                    if (settype.Name == typeof(ICustomDataSendRsvProcessor).Name)
                    {
                        t = intertype;
                        bFinded = true;
                        break;
                    }
                }
                if (bFinded)
                {
                    break;
                }
            }
            // CreateInstance needs a public parameterless constructor and returns null when no
            // type of that full name is found.
            ICustomDataSendRsvProcessor objProcessor =
                helloLib.CreateInstance(t.FullName) as ICustomDataSendRsvProcessor;
            return objProcessor;

        }

        #region ICustomDataSendRsvProcessor 成员

        public void SetSubProcessor(ICustomDataSendRsvProcessor Processor)
        {
        }

        /// <summary>
        /// Receives replies: the DataFtpProcessor unit fetches, FlatFileObject converts the files
        /// to CustomData, each Customs_Result row is stored and applied to its declaration, the
        /// data is decrypted and chained through the other in-use processors, and rows that failed
        /// to store are marked deleted. Without a DataFtpProcessor in the pool the input is
        /// returned as is, though the finally block still runs. Any exception escaping the per-row
        /// handling is wrapped in a CusdeciException.
        /// </summary>
        public DataSet GetData(DataSet xml)
        {
            ArrayList arrFaileID = new ArrayList();
            try
            {
                ICustomDataSendRsvProcessor objPro = m_arrPool.GetICUSDECIUnitByID("DataFtpProcessor") as ICustomDataSendRsvProcessor;
                if (objPro == null)
                {
                    return xml;
                }
                // Its return value is not used; the received data is rebuilt below from the files
                // that FlatFileObject reads.
                objPro.GetData(xml);

                //接受，将文件转换成电子帐册对象
                FlatFileObject objFlat = new FlatFileObject();
                objFlat.Init(m_objPara);
                CustomData objData = objFlat.ToDataObject();
                xml = objData;
                // Remembers which files converted, so the finally block can delete or move them
                // once their rows have been stored.
                m_ArrSucessFiles = objFlat.SucessFiles();

                //单进回执的过程按回执流水进行,忽略其他回执...
                foreach (CustomData.Customs_ResultRow row in objData.Customs_Result)
                {
                    try
                    {
                        //写回执数据库
                        CustomData objTempData = new CustomData();
                        CustomData.Customs_ResultRow temprow = objTempData.Customs_Result.NewCustoms_ResultRow();
                        temprow.ItemArray = row.ItemArray;
                        objTempData.Customs_Result.AddCustoms_ResultRow(temprow);
                        m_objPara.SystemService.GetBusinessHandler().GetCustomManager().AddCustomData(objTempData);

                        //报文处理,并处理预录入编号
                        string status = "2";
                        // Maps Channel to the status to set: the first letter group gives "3", the
                        // second "6", the third "4", the listed digits give an empty status
                        // meaning no status change, and any other value also gives "3", so the
                        // initial "2" is always overwritten. For example Channel "W" gives "4",
                        // which also triggers the date updates below.
                        switch (row.Channel)
                        {
                            case "A":
                            case "D":
                            case "H":
                            case "L":
                            case "M":
                            case "B":
                                {
                                    status = "3";
                                    break;
                                }
                            case "E":
                            case "N":
                            case "Y":
                            case "Z":
                            case "T":
                                {
                                    status = "6";
                                    break;
                                }
                            case "W":
                            case "C":
                            case "I":
                            case "F":
                            case "G":
                            case "R":
                                {
                                    status = "4";
                                    break;
                                }
                            case "2":
                            case "6":
                            case "3":
                            case "4":
                            case "7":
                            case "8":
                            case "9":
                                {
                                    status = "";
                                    break;
                                }
                            default:
                                {
                                    status = "3";
                                    break;
                                }
                        }
                        //读取临时预录入编码
                        string tempstatus = m_objPara.SystemService.GetBusinessHandler().GetCustomManager().GetStatusByID(row.Entry_ID);

                        //ID映射规则
                        if (row.Channel != @"N" && row.pre_Entry_ID != row.Entry_ID &&
                            m_objPara.SystemService.GetBusinessHandler().GetCustomManager().GetEDIIDByPre(row.pre_Entry_ID).Trim() == "")
                        {
                            m_objPara.SystemService.GetBusinessHandler().GetCustomManager().AddPreEntryidMapping(
                                row.pre_Entry_ID, row.Entry_ID);
                        }
                        // From here on pre_Entry_ID equals Entry_ID, so the date updates and any
                        // failure record made after this point use the Entry_ID.
                        row.pre_Entry_ID = row.Entry_ID;

                        // Only status "4" updates the declaration and import/export dates, each
                        // converted by GetDate; a malformed or short date makes just that update
                        // fail, silently.
                        if (status == "4")
                        {
                            try
                            {
                                m_objPara.SystemService.GetBusinessHandler().GetCustomManager().ChangeDeclDate(row.pre_Entry_ID,
                                                                                                  GetDate(row.D_Date));
                            }
                            catch
                            {
                            }
                            try
                            {
                                m_objPara.SystemService.GetBusinessHandler().GetCustomManager().ChangeIEDate(row.pre_Entry_ID,
                                                                                                GetDate(row.I_E_Date));
                            }
                            catch
                            {
                            }
                        }
                        // A stored status of "4" is never overwritten by a later reply, and an
                        // empty status leaves the stored one unchanged.
                        if (tempstatus != "4" && status != "")
                        {
                            m_objPara.SystemService.GetBusinessHandler().GetCustomManager().ChangeCustomDataStatus(row.Entry_ID, status);
                        }
                    }
                    catch
                    {
                        // The failed row's ID is kept so its reply file is moved to Error instead
                        // of deleted, and the row is marked deleted before returning.
                        FailItem item = new FailItem();
                        item.ID = row.pre_Entry_ID;
                        arrFaileID.Add(item);
                        m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Error("入库失败:" + row.pre_Entry_ID);
                    }
                }
                // Decrypts the header and list fields in place before the data goes to the other
                // processors and back to the caller.
                DataEncryptor.DecryptData(objData);

                //报文执行
                for (int i = 0; i < m_arrPool.Count; i++)
                {
                    ICustomDataSendRsvProcessor tempPro = m_arrPool[i] as ICustomDataSendRsvProcessor;
                    if (tempPro != null)
                    {
                        ConfigItem item = m_Config.GetItem(tempPro.ID);
                        if (item != null && item.InUse)
                        {
                            try
                            {
                                // The fetching processor already ran above; continue inside the
                                // try still moves on to the next processor.
                                if (tempPro.ID == "DataFtpProcessor")
                                {
                                    continue;
                                }
                                xml = tempPro.GetData(xml);
                            }
                            catch
                            {
                                m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Error("收发执行错误:" + tempPro.ID);
                            }
                        }
                    }
                }

                // The indexer looks up the row by the recorded ID; Delete marks it as deleted in
                // the returned set.
                foreach (FailItem item in arrFaileID)
                {
                    objData.Customs_Result[item.ID].Delete();
                }
                // The returned set is objData; the xml results of the chained processors are not
                // returned.
                return objData;
            }
            catch (Exception e)
            {
                throw new CusdeciException(ErrorCode.DataConvertError,
                                           "接收数据错误",
                                           m_objPara.SystemService.GetUtilityHandler().GetLogHandler(),
                                           e);
            }
            finally
            {
                //删除已经成功入库的数据
                //不管报文是否成功,只要电子帐冊回执成功,就移动.
                DirectoryInfo SucessDirectory =
                    new DirectoryInfo(m_objPara.StartPath + @"Rsv\" + m_objPara.SystemService.CurrentUser + @"\Error");
                if (!SucessDirectory.Exists)
                {
                    SucessDirectory.Create();
                }
                foreach (FlatFileObject.SucessItem item in m_ArrSucessFiles)
                {
                    bool bFailedToMove = false;

                    //这里的FlatFileObject自行维护了一个SuccessFile,不包括移动到Error和Backup下面的文件
                    foreach (FailItem fail in arrFaileID)
                    {
                        // A file counts as failed when its Key equals a recorded ID; with no
                        // failures every listed file is deleted.
                        if (fail.ID == item.Key)
                        {
                            bFailedToMove = true;
                            break;
                        }
                    }
                    //在这里按都需求逐个移动文件...
                    if (!bFailedToMove)
                    {
                        //不需要备份在原有目录,直接删除
                        try
                        {
                            item.FileItem.Delete();
                            continue;
                        }
                        catch (Exception ex)
                        {
                            // A delete failure is shown in a message box, the file stays in place
                            // and the loop goes on with the next file.
                            MessageBox.Show("删除时发生错误:" + ex.Message);
                            continue;
                        }
                    }
                    item.FileItem.MoveTo(SucessDirectory.FullName + @"\" + item.FileItem.Name);
                }
                // Cleared so the next call starts with an empty list.
                m_ArrSucessFiles.Clear();
            }
        }

        /// <summary>
        /// Sends data: FlatFileObject writes files for the dataset, the DataFtpProcessor unit sends
        /// them, each form head whose customs_id is absent from the file object's error text gets
        /// status "2", and the other in-use processors run in pool order. When no DataFtpProcessor
        /// is pooled, files are still written but the input is returned unchanged and no status
        /// changes.
        /// </summary>
        public DataSet SendData(DataSet xml)
        {
            try
            {
                //生成文件
                FlatFileObject objFlat = new FlatFileObject();
                objFlat.Init(m_objPara);
                m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Info("-----------------Begin Generate File---------------");
                objFlat.ToPlatFile(xml as CustomData);
                m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Info("-----------------End Generate File-----------------");
                //获取发送者
                m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Info("-----------------Begin Send File---------------");
                ICustomDataSendRsvProcessor objPro = m_arrPool.GetICUSDECIUnitByID("DataFtpProcessor") as ICustomDataSendRsvProcessor;
                if (objPro == null)
                {
                    return xml;
                }
                objPro.SendData(xml);
                m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Info("-----------------End Send File---------------");
                m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Info("-----------------Begin Update Status---------------");
                string strError = objFlat.GetError();
                CustomData srcData = xml as CustomData;
                // Clone copies only the schema, so backData starts empty and ends up holding just
                // the form heads without errors.
                CustomData backData = srcData.Clone() as CustomData;
                foreach (CustomData.Form_HeadRow row in srcData.Form_Head)
                {
                    // A plain substring test: an empty customs_id, or one contained anywhere in
                    // the error text, counts as failed, e.g. "123" is skipped when the text
                    // contains "91234".
                    if (strError.IndexOf(row.customs_id) < 0)
                    {
                        m_objPara.SystemService.GetBusinessHandler().GetCustomManager().ChangeCustomDataStatus(row.customs_id, "2");
                        backData.Form_Head.Rows.Add(
                            row.ItemArray);
                    }
                }
                m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Info("-----------------End Update Status---------------");
                // Chains the input through each other in-use processor; failures are swallowed
                // without logging, and their results do not change the returned backData.
                for (int i = 0; i < m_arrPool.Count; i++)
                {
                    ICustomDataSendRsvProcessor tempPro = m_arrPool[i] as ICustomDataSendRsvProcessor;
                    if (tempPro != null)
                    {
                        ConfigItem item = m_Config.GetItem(tempPro.ID);
                        if (item != null && item.InUse)
                        {
                            try
                            {
                                if (tempPro.ID == "DataFtpProcessor")
                                {
                                    continue;
                                }
                                xml = tempPro.SendData(xml);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                return backData;
            }
            catch (Exception e)
            {
                throw new CusdeciException(ErrorCode.DataConvertError,
                                           "发送数据错误",
                                           m_objPara.SystemService.GetUtilityHandler().GetLogHandler(),
                                           e);
            }
        }

        /// <summary>
        /// Runs a receive and then a send on the same input and returns that input; both methods'
        /// results are discarded, and an exception from GetData prevents the send.
        /// </summary>
        public DataSet GetSendData(DataSet xml)
        {
            GetData(xml);
            SendData(xml);
            return xml;
        }

        #region 企普通道
        /// <summary>
        /// 企普通道接收回执
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public DataSet GetQPData(DataSet xml)
        {
            // Receives replies for the QP channel with the same row handling as GetData, but files
            // are read by QPXMLFileObject, no processor fetches first and no pooled processor runs
            // afterwards.
            ArrayList arrFaileID = new ArrayList();
            try
            {
                //接受，将文件转换成电子帐册对象
                QPXMLFileObject objFile = new QPXMLFileObject();
                objFile.Init(m_objPara);
                CustomData objData = objFile.ToDataObject();
                xml = objData;
                m_ArrSucessFiles = objFile.SucessFiles();

                //单进回执的过程按回执流水进行,忽略其他回执...
                foreach (CustomData.Customs_ResultRow row in objData.Customs_Result)
                {
                    try
                    {
                        //写回执数据库

                        CustomData objTempData = new CustomData();
                        CustomData.Customs_ResultRow temprow = objTempData.Customs_Result.NewCustoms_ResultRow();
                        temprow.ItemArray = row.ItemArray;
                        objTempData.Customs_Result.AddCustoms_ResultRow(temprow);
                        
                        m_objPara.SystemService.GetBusinessHandler().GetCustomManager().AddCustomData(objTempData);

                        //报文处理,并处理预录入编号
                        string status = "2";
                        switch (row.Channel)
                        {
                            case "A":
                            case "D":
                            case "H":
                            case "L":
                            case "M":
                            case "B":
                                {
                                    status = "3";
                                    break;
                                }
                            case "E":
                            case "N":
                            case "Y":
                            case "Z":
                            case "T":
                                {
                                    status = "6";
                                    break;
                                }
                            case "W":
                            case "C":
                            case "I":
                            case "F":
                            case "G":
                            case "R":
                                {
                                    status = "4";
                                    break;
                                }
                            case "2":
                            case "6":
                            case "3":
                            case "4":
                            case "7":
                            case "8":
                            case "9":
                                {
                                    status = "";
                                    break;
                                }
                            default:
                                {
                                    status = "3";
                                    break;
                                }
                        }
                        //读取临时预录入编码
                        string tempstatus = m_objPara.SystemService.GetBusinessHandler().GetCustomManager().GetStatusByID(row.Entry_ID);

                        //ID映射规则
                        if (row.Channel != @"N" && row.pre_Entry_ID != row.Entry_ID &&
                            m_objPara.SystemService.GetBusinessHandler().GetCustomManager().GetEDIIDByPre(row.pre_Entry_ID).Trim() == "")
                        {
                            m_objPara.SystemService.GetBusinessHandler().GetCustomManager().AddPreEntryidMapping(
                                row.pre_Entry_ID, row.Entry_ID);
                        }
                        row.pre_Entry_ID = row.Entry_ID;

                        if (status == "4")
                        {
                            try
                            {
                                m_objPara.SystemService.GetBusinessHandler().GetCustomManager().ChangeDeclDate(row.pre_Entry_ID,
                                                                                                  GetDate(row.D_Date));
                            }
                            catch
                            {
                            }
                            try
                            {
                                m_objPara.SystemService.GetBusinessHandler().GetCustomManager().ChangeIEDate(row.pre_Entry_ID,
                                                                                                GetDate(row.I_E_Date));
                            }
                            catch
                            {
                            }
                        }
                        if (tempstatus != "4" && status != "")
                        {
                            m_objPara.SystemService.GetBusinessHandler().GetCustomManager().ChangeCustomDataStatus(row.Entry_ID, status);
                        }
                    }
                    catch
                    {
                        FailItem item = new FailItem();
                        item.ID = row.pre_Entry_ID;
                        arrFaileID.Add(item);
                        m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Error("入库失败:" + row.pre_Entry_ID);
                    }
                }
                DataEncryptor.DecryptData(objData);
                foreach (FailItem item in arrFaileID)
                {
                    objData.Customs_Result[item.ID].Delete();
                }
                return objData;
            }
            catch (Exception e)
            {
                throw new CusdeciException(ErrorCode.DataConvertError,
                                           "接收电子手册回执数据错误",
                                           m_objPara.SystemService.GetUtilityHandler().GetLogHandler(),
                                           e);
            }
            finally
            {
                // Failed rows' files are copied to Error under ReplyFileDir; successful ones are
                // copied to the EBookBackup Rsv folder only when NeedBackupBW is set. Every listed
                // file is then deleted, so with backup off a successful reply file is not kept
                // anywhere.
                DirectoryInfo SucessDirectory =
                    new DirectoryInfo(m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().ReplyFileDir + @"\Error");
                if (!SucessDirectory.Exists)
                {
                    SucessDirectory.Create();
                }
                foreach (QPXMLFileObject.SucessItem item in m_ArrSucessFiles)
                {
                    bool bFailedToMove = false;

                    //这里的FlatFileObject自行维护了一个SuccessFile,不包括移动到Error和Backup下面的文件
                    foreach (FailItem fail in arrFaileID)
                    {
                        if (fail.ID == item.Key)
                        {
                            bFailedToMove = true;
                            break;
                        }
                    }
                    //在这里按都需求逐个移动文件...
                    if (!bFailedToMove)
                    {
                        //备份目录维护监听,并备份回执数据
                        if (m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().NeedBackupBW)
                        {
                            // Overwrites an existing backup of the same name; Init created this
                            // folder.
                            item.FileItem.CopyTo(m_objPara.StartPath + @"EBookBackup\Rsv\" + item.FileItem.Name,
                                                 true);
                        }
                    }
                    else
                    {
                        item.FileItem.CopyTo(SucessDirectory.FullName + @"\" + item.FileItem.Name, true);
                    }
                    try
                    {
                        item.FileItem.Delete();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("删除时发生错误:" + ex.Message);
                    }
                }
                m_ArrSucessFiles.Clear();
            }
        }

        /// <summary>
        /// 企普通道发送报文
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="SignMethod">签名委托</param>
        /// <returns></returns>
        public DataSet SendQPData(DataSet xml, GetSign SignMethod)
        {
            // Sends over the QP channel: QPXMLFileObject writes the files using SignMethod for
            // signing, then the DataFtpProcessor unit sends them and error-free forms get status
            // "2" as in SendData. Unlike SendData, no other pooled processor runs.
            try
            {
                //生成文件
                QPXMLFileObject objFile = new QPXMLFileObject();
                objFile.Init(m_objPara);
                m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Info("-----------------Begin Generate File---------------");
                objFile.ToPlatFile(xml as CustomData, SignMethod);
                m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Info("-----------------End Generate File-----------------");
                //获取发送者
                m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Info("-----------------Begin Send File---------------");
                ICustomDataSendRsvProcessor objPro = m_arrPool.GetICUSDECIUnitByID("DataFtpProcessor") as ICustomDataSendRsvProcessor;
                if (objPro == null)
                {
                    return xml;
                }
                objPro.SendData(xml);
                m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Info("-----------------End Send File---------------");
                m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Info("-----------------Begin Update Status---------------");
                string strError = objFile.GetError();
                CustomData srcData = xml as CustomData;
                CustomData backData = srcData.Clone() as CustomData;
                foreach (CustomData.Form_HeadRow row in srcData.Form_Head)
                {
                    if (strError.IndexOf(row.customs_id) < 0)
                    {
                        m_objPara.SystemService.GetBusinessHandler().GetCustomManager().ChangeCustomDataStatus(row.customs_id, "2");
                        backData.Form_Head.Rows.
                            Add(row.ItemArray);
                    }
                }
                m_objPara.SystemService.GetUtilityHandler().GetLogHandler().Info("-----------------End Update Status---------------");
                return backData;
            }
            catch (Exception e)
            {
                throw new CusdeciException(ErrorCode.DataConvertError,
                                           "发送数据错误",
                                           m_objPara.SystemService.GetUtilityHandler().GetLogHandler(),
                                           e);
            }
        }
        #endregion
        /// <summary>
        /// 消息转发
        /// </summary>
        /// <param name="Message"></param>
        /// <param name="Type"></param>
        private void DoWithMessageIn(string Message, string Type)
        {
            // Re-raises a pooled processor's message to this object's subscribers; the null check
            // skips the call when nobody subscribed.
            if (m_EventCustomDataSendRsvMessage != null)
            {
                m_EventCustomDataSendRsvMessage(Message, Type);
            }
        }

        /// <summary>
        /// The getter always returns null and the setter discards the value.
        /// </summary>
        public int[] ResultStatic
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        #endregion

        #region ICUSDECIUnit 成员

        public string ID
        {
            get
            {
                return "CustomSendRsvManager";
            }
        }

        /// <summary>
        /// Stores the parameter and runs the private Init; call it once before any send or receive,
        /// since a second call would load the DLLs again and add them to the existing pool.
        /// </summary>
        public void Init(IInitParameter Para)
        {
            m_objPara = Para;
            Init();
        }

        public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack)
        {
        }

        public object CUSDECIInvoke(string RsverID, object[] Parameter, bool LostFocus)
        {
            return null;
        }

        #endregion

        #region 私有函数
        /// <summary>
        /// Removes the first success item with a matching Key; the break is needed because removing
        /// from the ArrayList invalidates the foreach enumerator, and every item must be a
        /// FlatFileObject.SucessItem or the cast throws.
        /// </summary>
        private void RemoveSucessItem(string Key)
        {
            foreach (FlatFileObject.SucessItem item in m_ArrSucessFiles)
            {
                if (item.Key == Key)
                {
                    m_ArrSucessFiles.Remove(item);
                    break;
                }
            }
        }
        /// <summary>
        /// 消除海关回执格式不规范的日期连接符
        /// </summary>
        /// <param name="t"></param>
        /// <returns>正常时间</returns>
        private string GetDate(string t)
        {
            // Turns a date with "T" before the time into dash-separated form: "12345678T9" becomes
            // "12345678 9", then "1234-5678 9", then "1234-56-78 9" and finally "1234-56-78".
            // Input shorter than eight characters throws in Insert or Substring, and null throws
            // too.
            t = t.Replace("T", " ");
            t = t.Insert(4, "-");
            t = t.Insert(7, "-");
            t = t.Substring(0, 10);
            return t;
        }
        #endregion
    }



    /// <summary>
    /// Orders ConfigItem values by ascending Order; an argument that is not a ConfigItem becomes
    /// null and the Order access throws NullReferenceException, which FillPool catches and logs.
    /// </summary>
    public class CompareMethod : IComparer
    {
        #region IComparer 成员

        public int Compare(object a, object b)
        {
            ConfigItem itema = a as ConfigItem;
            ConfigItem itemb = b as ConfigItem;
            return itema.Order.CompareTo(itemb.Order);
        }

        #endregion
    }
}
