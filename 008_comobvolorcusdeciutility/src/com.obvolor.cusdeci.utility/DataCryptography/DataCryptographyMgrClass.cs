/*
 * Finds and holds one default data cryptography processor by loading each file in a
 * DataCryptography folder under the start path as an assembly and creating the first type in it
 * that implements IDataCryptography. Init(Para) must run first. It stores the start path, then
 * ReadConfig reads the preferred processor ID from the DataCryptography config file. FillPool then
 * scans the folder and takes the processor whose ID matches that preference, or else the first one
 * that loads. The chosen ID is written back to the config, so later starts prefer it, and
 * GetDefaultProcessor and GetProcessor read the result.
 */
using System;
using System.Reflection;
using System.IO;

using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.config;
using com.obvolor.cusdeci.common.interfacedefination;

namespace com.obvolor.cusdeci.utility.DataCryptography{
    public class DataCryptographyMgrClass:IDataCryptographyMgr, ICUSDECIUnit
    {
        /// <summary>
        /// Chosen processor; stays null when no file in the folder yields one.
        /// </summary>
        private IDataCryptography m_DefaultProcessor;
        /// <summary>
        /// Pool consulted by GetProcessor when it is not null; while it is null, only the default
        /// processor can be found.
        /// </summary>
        private CUSDECICollection m_arrProcessorPool;
        /// <summary>
        /// Set by Init(Para); its StartPath roots both the config file and the processor folder, so
        /// it must be set before ReadConfig and FillPool run.
        /// </summary>
        private IInitParameter m_objPara;


        /// <summary>
        /// Preferred processor ID from config; while it is empty or blank, FillPool skips the
        /// matching pass.
        /// </summary>
        private string m_strDefaultID = "";
        #region Basic Function

        public DataCryptographyMgrClass(){}
        private  void Init()
        {
            ReadConfig();
            FillPool();
        }
        private void ReadConfig()
        {
            // Not wrapped in a try, so a config failure escapes Init(Para); if the DefaultAssemble
            // key is absent, m_strDefaultID keeps its empty value.
            CConfig cConfig = new CConfig(m_objPara.StartPath + "Conf\\DataCryptography");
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
                string strDataTranDllPath = m_objPara.StartPath + "DataCryptography";
                DirectoryInfo objfolder = new DirectoryInfo(strDataTranDllPath);
                // A missing folder is created here, and it starts empty, so no processor is found
                // on that run.
                if (!objfolder.Exists)
                {
                    objfolder.Create();
                }

                // First pass: every file is tried until one yields a processor whose ID equals the
                // preferred ID exactly. Each processor that does not match has its ID recorded in
                // the config as a key mapping to itself.
                if (m_strDefaultID.Trim() != "" && objfolder.Exists)
                {
                    FileInfo[] fInfos = objfolder.GetFiles();
                    foreach (FileInfo fInfo in fInfos)
                    {
                        // A file that is not a loadable assembly, or holds no type with the
                        // interface, throws and is skipped by the empty catch.
                        try
                        {
                            IDataCryptography objHandler = LoadProcessor(strDataTranDllPath + "\\" + fInfo.Name);
                            if (objHandler != null)
                            {

                                if (objHandler.ID == m_strDefaultID)
                                {
                                    m_DefaultProcessor = objHandler;
                                    CConfig cConfig = new CConfig(m_objPara.StartPath + "Conf\\DataCryptography");
                                    cConfig.Open();
                                    cConfig.SetProperty("DefaultAssemble", objHandler.ID);
                                    cConfig.Close();
                                    // Ends the scan at the match, so files after it are neither
                                    // loaded nor recorded.
                                    return;
                                }
                                else
                                {
                                    CConfig cConfig = new CConfig(m_objPara.StartPath + "Conf\\DataCryptography");
                                    cConfig.Open();
                                    cConfig.SetProperty(objHandler.ID, objHandler.ID);
                                    cConfig.Close();
                                }
                              
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                if (m_DefaultProcessor != null)
                {
                    return;
                }

                // Second pass, reached only when no preferred processor was found: the first file
                // in the folder that loads becomes the default, and its ID replaces
                // DefaultAssemble.
                if (objfolder.Exists)
                {
                    FileInfo[] fInfos = objfolder.GetFiles();
                    foreach (FileInfo fInfo in fInfos)
                    {
                        try
                        {
                            IDataCryptography objHandler = LoadProcessor(strDataTranDllPath + "\\" + fInfo.Name);
                            if (objHandler != null)
                            {
                                m_DefaultProcessor = objHandler;
                                CConfig cConfig = new CConfig(m_objPara.StartPath + "Conf\\DataCryptography");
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
                // Any failure outside the per-file handling, such as in GetFiles, leaves no
                // default processor.
                m_DefaultProcessor = null;
            }
        }

        /// <summary>
        /// Loads the assembly at strPath, takes the first type whose interfaces include one named
        /// IDataCryptography, and creates it through its public parameterless constructor. If no
        /// type matches, objType stays null and the last line throws; FillPool's per-file catch
        /// absorbs that.
        /// </summary>
        private IDataCryptography LoadProcessor(string strPath)
        {
            Assembly objAssembly = Assembly.LoadFrom(strPath);
            Type[] types = objAssembly.GetTypes();
            Type objType = null;
            bool bFound = false;
            foreach (Type type in types)
            {
                foreach (Type t in type.GetInterfaces())
                {
                    // Compares simple names only, so an interface with this name from any
                    // namespace or assembly counts as a match.
                    if (t.Name == typeof(IDataCryptography).Name)
                    {
                        objType = type;
                        bFound = true;
                        break;
                    }
                }
                if (bFound)
                    break;
            }
            return objAssembly.CreateInstance(objType.FullName) as IDataCryptography;
        }
        #endregion
        #region IDataCryptographyMgr成员

        /// <summary>
        /// Runs ReadConfig and then FillPool synchronously; it must be called before either getter
        /// returns anything but null.
        /// </summary>
        public void Init(IInitParameter Para)
        {
            m_objPara = Para;
            Init();
        }

        public string ID
        {
            get
            {
                return "DataCryptographyMgrClass";
            }
        }

        /// <summary>
        /// Both CUSDECIInvoke overloads do nothing here, and the synchronous one always returns
        /// null.
        /// </summary>
        public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack)
        {
        
        }

        public object CUSDECIInvoke(string RsverID, object[] Parameter, bool LostFocus)
        {
            return null;
        }

        public IDataCryptography GetDefaultProcessor()
        {
            return m_DefaultProcessor;
        }

        /// <summary>
        /// With no pool, returns the default processor only when its ID equals ID exactly
        /// (case-sensitive), otherwise null; with a pool, the pool's ID lookup decides.
        /// </summary>
        public IDataCryptography GetProcessor(string ID)
        {
            if (m_arrProcessorPool == null)
                return (m_DefaultProcessor != null && m_DefaultProcessor.ID == ID) ? m_DefaultProcessor : null;
            return m_arrProcessorPool.GetICUSDECIUnitByID(ID) as IDataCryptography;
        }
        #endregion
    }
}
