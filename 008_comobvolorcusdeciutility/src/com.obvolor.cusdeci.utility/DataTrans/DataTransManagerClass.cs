/*
 * Finds and holds one default data transformation handler by loading each file in a DataTran
 * folder under the start path as an assembly and creating the first type that implements
 * IDataTransformationHandler. Init(Para) must run first. It stores the start path, and ReadConfig
 * takes the preferred handler ID from the DataTran config file. FillPool then picks the handler
 * whose ID matches that preference, or else the first one that loads, and writes the chosen ID
 * back as DefaultAssemble. GetHandler serves lookups by ID, GetDefaultHandler returns null, and
 * SetDeafultHandler does nothing.
 */
using System;

using System.IO;
using System.Reflection;

using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.config;
using com.obvolor.cusdeci.common.interfacedefination;


namespace com.obvolor.cusdeci.utility.DataTrans
{
	/// <summary>
	/// Summary description for DataTransManagerClass.
	/// </summary>
	public class DataTransManagerClass : IDataTransManager, ICUSDECIUnit
	{
        /// <summary>
        /// Chosen handler; stays null when no file in the folder yields one.
        /// </summary>
        private IDataTransformationHandler m_DefaultProcessor;
        /// <summary>
        /// Pool consulted by GetHandler when it is not null; while it is null, only the default
        /// handler can be found.
        /// </summary>
        private CUSDECICollection m_arrProcessorPool;
        /// <summary>
        /// Set by Init(Para); its StartPath roots the config file and the handler folder, so it is
        /// needed before ReadConfig runs.
        /// </summary>
        private IInitParameter m_objPara;


        /// <summary>
        /// Preferred handler ID; while it is empty or blank, FillPool goes straight to taking the
        /// first loadable handler.
        /// </summary>
        private string m_strDefaultID = "";

        #region Basic Fucntion
        public DataTransManagerClass(){}
        private  void Init()
        {
            ReadConfig();
            FillPool();
        }
        private void ReadConfig()
        {
            // Not inside a try, so a config failure escapes Init(Para); without a DefaultAssemble
            // key the preference stays empty.
            CConfig cConfig = new CConfig(m_objPara.StartPath + "Conf\\DataTran");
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
                string strDataTranDllPath = m_objPara.StartPath + "DataTran";
                // The folder is not created here; if it is missing, both passes are skipped and no
                // handler is chosen.
                DirectoryInfo objfolder = new DirectoryInfo(strDataTranDllPath);

                if (m_strDefaultID.Trim() != "" && objfolder.Exists)
                {
                    FileInfo[] fInfos = objfolder.GetFiles();
                    foreach (FileInfo fInfo in fInfos)
                    {
                        try
                        {
                            IDataTransformationHandler objHandler = LoadProcessor(strDataTranDllPath + "\\" + fInfo.Name);
                            // Handlers whose ID does not match are discarded without being
                            // recorded, and the scan stops at the first exact, case-sensitive
                            // match.
                            if (objHandler != null && objHandler.ID == m_strDefaultID)
                            {
                                m_DefaultProcessor = objHandler;
                                CConfig cConfig = new CConfig(m_objPara.StartPath + "Conf\\DataTran");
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

                if (m_DefaultProcessor != null)
                    return;

                // Fallback, reached only when no preferred handler was found: the first file that
                // yields a handler becomes the default, and its ID overwrites DefaultAssemble, so
                // the next start prefers it.
                if (objfolder.Exists)
                {
                    FileInfo[] fInfos = objfolder.GetFiles();
                    foreach (FileInfo fInfo in fInfos)
                    {
                        try
                        {
                            IDataTransformationHandler objHandler = LoadProcessor(strDataTranDllPath + "\\" + fInfo.Name);
                            if (objHandler != null)
                            {
                                m_DefaultProcessor = objHandler;
                                CConfig cConfig = new CConfig(m_objPara.StartPath + "Conf\\DataTran");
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
                // A failure outside the per-file handling, such as listing the folder, leaves no
                // default handler.
                m_DefaultProcessor = null;
            }
        }
        /// <summary>
        /// Loads the assembly, takes the first type whose interfaces include one named
        /// IDataTransformationHandler, and creates it with its public parameterless constructor.
        /// With no such type, objType stays null and the last line throws into the caller's catch.
        /// </summary>
        private IDataTransformationHandler LoadProcessor(string strPath)
        {
            Assembly objAssembly = Assembly.LoadFrom(strPath);
            Type[] types = objAssembly.GetTypes();
            Type objType = null;
            bool bFound = false;
            foreach (Type type in types)
            {
                foreach (Type t in type.GetInterfaces())
                {
                    // Matches on the simple interface name only, ignoring namespace and the
                    // assembly it came from.
                    if (t.Name == typeof(IDataTransformationHandler).Name)
                    {
                        objType = type;
                        bFound = true;
                        break;
                    }
                }
                if (bFound)
                    break;
            }
            return objAssembly.CreateInstance(objType.FullName) as IDataTransformationHandler;
        }
        #endregion
        #region IDataTransManager成员

        /// <summary>
        /// With no pool, yields the default handler only if its ID equals ID exactly, otherwise
        /// null.
        /// </summary>
        public IDataTransformationHandler GetHandler(string ID)
        {
            if (m_arrProcessorPool == null)
                return (m_DefaultProcessor != null && m_DefaultProcessor.ID == ID) ? m_DefaultProcessor : null;
            return m_arrProcessorPool.GetICUSDECIUnitByID(ID) as IDataTransformationHandler;
        }

        /// <summary>
        /// Returns null whatever FillPool chose; the chosen handler is reachable only through
        /// GetHandler with its ID.
        /// </summary>
        public IDataTransformationHandler GetDefaultHandler()
        {
            return null;
        }

        public void SetDeafultHandler(IDataTransformationHandler Handler)
        {
        }
        #endregion

        #region IDataTransManager成员


        /// <summary>
        /// Runs ReadConfig and then FillPool synchronously; call it before GetHandler, which
        /// otherwise returns null.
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
                return "DataTransManager";
            }
        }

        /// <summary>
        /// Both CUSDECIInvoke overloads are no-ops, and the synchronous one returns null.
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
