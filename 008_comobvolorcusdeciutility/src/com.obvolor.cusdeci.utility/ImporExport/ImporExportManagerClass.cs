/*
 * Loads one import/export handler from the assemblies in a DataImportExportHandler folder under
 * the start path and hands it out to callers. Init stores the parameter object, reads the
 * preferred handler ID from a config file, then scans the folder. The scan first looks for a
 * handler whose ID matches that preference, and otherwise takes the first file that yields any
 * handler. The chosen ID is written back to the config, and the handler is initialised with the
 * same parameter object. GetHandler and GetDefaultHandler both return that one handler, or null if
 * none loaded.
 */
using System;


using com.obvolor.cusdeci.common.datatype;
using System.IO;
using System.Reflection;

using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.config;


namespace com.obvolor.cusdeci.utility.ImporExport
{
	/// <summary>
	/// Summary description for ImporExportManagerClass.
	/// </summary>
	public class ImporExportManagerClass : IDataImportExportManager, ICUSDECIUnit
	{
        /// <summary>
        /// Set by Init(IInitParameter); ReadConfig and FillPool read StartPath from it, so calling
        /// them earlier throws NullReferenceException.
        /// </summary>
        private IInitParameter m_objPara;
        private IDataImportExportHandler m_ProcessorMgr;

        /// <summary>
        /// Empty means no preference, and FillPool then skips the matching pass.
        /// </summary>
        private string m_strDefaultID = "";

        #region Basic Function
        public ImporExportManagerClass(){}

        /// <summary>
        /// ReadConfig must run first because it supplies m_strDefaultID for FillPool; exceptions
        /// from ReadConfig are not caught and leave Init.
        /// </summary>
        private  void Init()
        {
            ReadConfig();
            FillPool();
        }
        private void ReadConfig()
        {
            // StartPath is concatenated directly, so it must already end with a path separator.
            CConfig cConfig = new CConfig(m_objPara.StartPath + "Conf\\DataImportExportHandler");
            cConfig.Open();
            if (cConfig.HaveProPerty("DefaultAssemble"))
            {
                m_strDefaultID = cConfig.GetProperty("DefaultAssemble");
            }
            cConfig.Close();
        }
        private void FillPool()
        {
            try
            {
                string strDataTranDllPath = m_objPara.StartPath + "DataImportExportHandler";
                DirectoryInfo objfolder = new DirectoryInfo(strDataTranDllPath);

                // GetFiles on a missing folder would throw, so the folder is created first.
                if (!objfolder.Exists)
                {
                    objfolder.Create();
                }

                if (m_strDefaultID.Trim() != "" && objfolder.Exists)
                {
                    FileInfo[] fInfos = objfolder.GetFiles();
                    foreach (FileInfo fInfo in fInfos)
                    {
                        try
                        {
                            // Every file is tried, not only DLLs; a file that fails to load or
                            // holds no handler type throws, and the empty catch skips it.
                            IDataImportExportHandler objHandler = LoadProcessor(strDataTranDllPath + "\\" + fInfo.Name);
                            if (objHandler != null && objHandler.ID == m_strDefaultID)
                            {
                                m_ProcessorMgr = objHandler;
                                // The same ID is written back, so the config keeps pointing at the
                                // handler that actually loaded.
                                CConfig cConfig = new CConfig(m_objPara.StartPath + "Conf\\DataImportExportHandler");
                                cConfig.Open();
                                cConfig.SetProperty("DefaultAssemble", objHandler.ID);
                                cConfig.Close();
                                // Returning inside try still runs the finally block, so the
                                // handler's Init is called.
                                return;
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                // Reached when no preferred ID was set or no file matched it.
                if (m_ProcessorMgr != null)
                    return;

                // Fallback pass: the first file in GetFiles order that yields any handler wins,
                // and its ID becomes the new default.
                if (objfolder.Exists)
                {
                    FileInfo[] fInfos = objfolder.GetFiles();
                    foreach (FileInfo fInfo in fInfos)
                    {
                        try
                        {
                            IDataImportExportHandler objHandler = LoadProcessor(strDataTranDllPath + "\\" + fInfo.Name);
                            if (objHandler != null)
                            {
                                m_ProcessorMgr = objHandler;
                                CConfig cConfig = new CConfig(m_objPara.StartPath + "Conf\\DataImportExportHandler");
                                cConfig.Open();
                                cConfig.SetProperty("DefaultAssemble", objHandler.ID);
                                cConfig.Close();
                                return;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
                // Covers errors outside the per-file catches, such as failing to create the
                // folder.
                m_ProcessorMgr = null;
            }
            finally
            {
                if (m_ProcessorMgr != null)
                {
                    // The finally block runs on every exit path, including both returns; an
                    // exception from the handler's own Init propagates to the caller.
                    m_ProcessorMgr.Init(m_objPara);
                }
            }
        }
        /// <summary>
        /// Matches the interface by simple name, not type identity. CreateInstance then needs a
        /// public parameterless constructor, and the 'as' cast gives null if the instance is not
        /// this interface. If no type matches, objType stays null and the FullName access throws,
        /// which the caller's catch absorbs.
        /// </summary>
        private IDataImportExportHandler LoadProcessor(string strPath)
        {
            Assembly objAssembly = Assembly.LoadFrom(strPath);
            Type[] types = objAssembly.GetTypes();
            Type objType = null;
            bool bFound = false;
            foreach (Type type in types)
            {
                foreach (Type t in type.GetInterfaces())
                {
                    if (t.Name == typeof(IDataImportExportHandler).Name)
                    {
                        objType = type;
                        bFound = true;
                        break;
                    }
                }
                if (bFound)
                    break;
            }
            return objAssembly.CreateInstance(objType.FullName) as IDataImportExportHandler;
        }
        #endregion
        #region IDataImportExportManager成员

        /// <summary>
        /// ID is ignored; the single loaded handler is returned whatever is asked for.
        /// </summary>
        public IDataImportExportHandler GetHandler(string ID)
        {
            return GetDefaultHandler();
        }

        public IDataImportExportHandler GetDefaultHandler()
        {
            return m_ProcessorMgr;
        }
        #endregion
        #region ICUSDECIUnit成员

        public void Init(IInitParameter Para)
        {
            m_objPara = Para;
            Init();
        }

        public string ID
        {
            get
            {
                // Returns null, so this unit reports no ID.
                return null;
            }
        }

        /// <summary>
        /// Does nothing and never invokes AsyCallBack.
        /// </summary>
        public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack)
        {
        }

        public object CUSDECIInvoke(string RsverID, object[] Parameter, bool LostFocus)
        {
            return null;
        }
        #endregion
    }
}
