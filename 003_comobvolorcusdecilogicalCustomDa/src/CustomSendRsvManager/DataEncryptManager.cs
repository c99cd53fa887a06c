/*
 * Encrypts and decrypts selected text fields of a CustomData set, or single strings, with the
 * utility handler's default IDataCryptography processor. The static Init must run first, since
 * every other method reads the stored parameter. When no default processor of that type exists,
 * each method returns its input unchanged.
 */
using System.Text;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.logical.CustomDataManager;

namespace com.obvolor.cusdeci.logical.CustomDataManager
{
    public class DataEncryptor
    {
        /// <summary>
        /// Shared by all callers and null until Init runs, so any other method called earlier
        /// throws NullReferenceException.
        /// </summary>
        private static IInitParameter m_objPara;
        public static void Init(IInitParameter Para)
        {
            m_objPara = Para;
        }

        public static CustomData EncryptData(CustomData objData)
        {
            // The processor is fetched anew on every call, so a change of the default processor
            // takes effect on the next call.
            IDataCryptography tempCryptography = m_objPara.SystemService.GetUtilityHandler().GetDataCrytographyManager().
                GetDefaultProcessor() as IDataCryptography;
            if (tempCryptography == null)
            {
                return objData;
            }

            // Rows are changed in place and the same object is returned; only these seven head
            // columns and five list columns are passed through SetString.
            foreach (CustomData.Form_HeadRow row in objData.Form_Head)
            {
                row.contr_no = tempCryptography.SetString(row.contr_no);
                row.owner_code = tempCryptography.SetString(row.owner_code);
                row.owner_name = tempCryptography.SetString(row.owner_name);

                row.agent_code = tempCryptography.SetString(row.agent_code);
                row.agent_name = tempCryptography.SetString(row.agent_name);

                row.traf_mode = tempCryptography.SetString(row.traf_mode);
                row.traf_name = tempCryptography.SetString(row.traf_name);
            }
            foreach (CustomData.Form_ListRow row in objData.Form_List)
            {
                row.origin_country = tempCryptography.SetString(row.origin_country);
                row.code_t = tempCryptography.SetString(row.code_t);
                row.code_s = tempCryptography.SetString(row.code_s);
                row.g_name = tempCryptography.SetString(row.g_name);
                row.g_model = tempCryptography.SetString(row.g_model);
            }
            return objData;
        }

        /// <summary>
        /// Counterpart of EncryptData: the same columns, updated in place, through GetString;
        /// GetData calls it on received replies before passing them on.
        /// </summary>
        public static CustomData DecryptData(CustomData objData)
        {
            IDataCryptography tempCryptography = m_objPara.SystemService.GetUtilityHandler().GetDataCrytographyManager().
                GetDefaultProcessor() as IDataCryptography;
            if (tempCryptography == null)
            {
                return objData;
            }

            foreach (CustomData.Form_HeadRow row in objData.Form_Head)
            {
                row.contr_no = tempCryptography.GetString(row.contr_no);
                row.owner_code = tempCryptography.GetString(row.owner_code);
                row.owner_name = tempCryptography.GetString(row.owner_name);

                row.agent_code = tempCryptography.GetString(row.agent_code);
                row.agent_name = tempCryptography.GetString(row.agent_name);

                row.traf_mode = tempCryptography.GetString(row.traf_mode);
                row.traf_name = tempCryptography.GetString(row.traf_name);
            }
            foreach (CustomData.Form_ListRow row in objData.Form_List)
            {
                row.origin_country = tempCryptography.GetString(row.origin_country);
                row.code_t = tempCryptography.GetString(row.code_t);
                row.code_s = tempCryptography.GetString(row.code_s);
                row.g_name = tempCryptography.GetString(row.g_name);
                row.g_model = tempCryptography.GetString(row.g_model);
            }
            return objData;
        }


        /// <summary>
        /// 加密文本
        /// </summary>
        /// <param name="str"></param>
        /// <returns>加密后的文件</returns>
        public static string Encrypt(string str)
        {
            // Returns str unchanged when no default processor is available; otherwise the result
            // of SetString.
            IDataCryptography tempCryptography = m_objPara.SystemService.GetUtilityHandler().GetDataCrytographyManager().
                GetDefaultProcessor() as IDataCryptography;
            if (tempCryptography == null)
            {
                return str;
            }
            return tempCryptography.SetString(str);
        }
        /// <summary>
        /// 解密文本
        /// </summary>
        /// <param name="str"></param>
        /// <returns>解密后的文本</returns>
        public static string Decrypt(string str)
        {
            // Returns str unchanged when no default processor is available; otherwise the result
            // of GetString.
            IDataCryptography tempCryptography = m_objPara.SystemService.GetUtilityHandler().GetDataCrytographyManager().
                GetDefaultProcessor() as IDataCryptography;
            if (tempCryptography == null)
            {
                return str;
            }
            return tempCryptography.GetString(str);
        }
    }
}
