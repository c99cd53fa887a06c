/*
 * Holds FTP and service settings fetched from the parameter web service and exposes them as
 * properties, and adds GZip helpers for text. Init must come first, because RefeshService,
 * GetMnlPattern and getServiceUrl reach the system option manager through the stored parameter
 * object. RefeshService replaces the cached FtpParam only when automatic communication is on;
 * until then the properties read an empty FtpParam and return null. GetMnlPattern makes its own
 * service call and caches the download flag after the first success. getServiceUrl picks a URL
 * from a '|'-separated list, preferring the fetched list and copying it into the option manager.
 */
using System;
using com.obvolor.cusdeci.common.interfacedefination;
using System.Text;
using System.IO;
using ICSharpCode.SharpZipLib.GZip;

namespace com.obvolor.cusdeci.utility.comunication{
    public class CommunicationManager : com.obvolor.cusdeci.common.interfacedefination.ICommunicationManager
    {
        private IInitParameter m_objParaInit;
        /// <summary>
        /// Starts as an empty object, so the getters return null rather than throwing before any
        /// refresh.
        /// </summary>
        private com.obvolor.cusdeci.utility.CommunicationService.FtpParam  m_objPara = new com.obvolor.cusdeci.utility.CommunicationService.FtpParam();
        private bool m_bPatternVisited = false;//敏感字串加密模式访问检测：某个用户只访问服务器一次这个字串即可
        private string m_strPattern = string.Empty;//数据中心指定的敏感字串加密模式

        public CommunicationManager(){
            
        }

        public string CustomAuthInfoIP
        {
            get { return m_objPara.validateIp; }
        }
        public string GetCustomDataAccessInfoIP
        {
            get { return m_objPara.ip; }
        }
        public string GetCustomDataAccessInfoUserID
        {
            get { return m_objPara.userName; }
        }
        public string GetCustomDataAccessInfoUserPwd
        {
            get { return m_objPara.password; }
        }
        public string GetCustomDataAccessInfoPort
        {
            get { return m_objPara.port; }
        }
        public string GetOtherServiceAddressIP
        {
            // Always empty.
            get { return ""; }
        }
        public string GetUpLoadFlag
        {
            get
            {
                // If a refresh left m_objPara null, reading it throws and the getter returns
                // "EDI"; a null uploadType itself is returned as null.
                try
                {
                    return m_objPara.uploadType;
                }
                catch
                {
                }
                return "EDI";
            }
        }

        public void RefeshService()
        {
            // When automatic communication is off, the cached settings stay unchanged.
            if (!m_objParaInit.SystemService.GetBusinessHandler().GetSystemOptionManager().AutoComunication)
                return;

            com.obvolor.cusdeci.utility.CommunicationService.ParaDownService objParaDown = null;
            try
            {
                string strDefaultIP = m_objParaInit.SystemService.GetBusinessHandler().GetSystemOptionManager().DefaultDataIP;
                objParaDown = new com.obvolor.cusdeci.utility.CommunicationService.ParaDownService(strDefaultIP);
                // Any failure, such as an unreachable address or a SOAP fault, is swallowed and
                // the previous settings are kept.
                m_objPara = objParaDown.getParameter();
            }
            catch
            {
            }
        }


        public string GetFTPSendDir
        {
            get {return m_objPara.sendDir;}
        }
        public string GetFTPTempDir
        {
            get { return m_objPara.tempDir; }
        }
        public string GetFTPRsvDir
        {
            get { return m_objPara.receiveDir; }
        }
        //获取手套模块的下载模式
        public string GetMnlPattern
        {
            get
            {
                // The flag is set only after a successful call, so a failure is retried on the
                // next read while m_strPattern keeps its old value, initially empty. This call
                // does not update m_objPara and ignores the AutoComunication option.
                if(!m_bPatternVisited)
                {
                    com.obvolor.cusdeci.utility.CommunicationService.ParaDownService objParaDown = null;
                    try
                    {
                        string strDefaultIP = m_objParaInit.SystemService.GetBusinessHandler().GetSystemOptionManager().DefaultDataIP;
                        objParaDown = new com.obvolor.cusdeci.utility.CommunicationService.ParaDownService(strDefaultIP);
                        com.obvolor.cusdeci.utility.CommunicationService.FtpParam ftpPara = objParaDown.getParameter();
                        m_strPattern = ftpPara.downloadFlag;
                        m_bPatternVisited = true;
                    }
                    catch (Exception ex)
                    {
                        // The message is captured and discarded; the getter still returns the
                        // current pattern.
                        string strExc = ex.Message;
                    }
                }
                return m_strPattern;
            }
        }

        public void Init(IInitParameter Para)
        {
            this.m_objParaInit = Para;
        }

        public string UnGZipBytes(byte[] zipByte)
        {
            // Decompresses through GZipInputStream in 2048-byte chunks until Read returns 0 or
            // less, then decodes the collected bytes as GB2312.
            MemoryStream memBuffer = new MemoryStream(zipByte, false);
            GZipInputStream zipinputStream = new GZipInputStream(memBuffer);
            MemoryStream mem = new MemoryStream();
            int bufferSize = 2048;
            int readSize;
            byte[] buffer = new byte[bufferSize];
            try
            {
                while (true)
                {
                    readSize = zipinputStream.Read(buffer, 0, buffer.Length);
                    if (readSize <= 0)
                        break;
                    mem.Write(buffer, 0, readSize);
                }
            }
            catch (Exception ex)
            {
                // Rethrown as a plain Exception with the same message, so callers see neither the
                // original exception type nor its stack.
                throw new Exception(ex.Message);
            }
            finally
            {
                zipinputStream.Close();
            }

            byte[] mBuffer = mem.ToArray();
            mem.Close();
            string strResult = Encoding.GetEncoding("gb2312").GetString(mBuffer);
            return strResult;
        }

        /// <summary>
        /// EncodingType is any name Encoding.GetEncoding accepts; an unknown name throws
        /// ArgumentException, and only after the data has been fully decompressed.
        /// </summary>
        public string UnGZipBytes(byte[] zipByte,string EncodingType)
        {
            MemoryStream memBuffer = new MemoryStream(zipByte, false);
            GZipInputStream zipinputStream = new GZipInputStream(memBuffer);
            MemoryStream mem = new MemoryStream();
            int bufferSize = 2048;
            int readSize;
            byte[] buffer = new byte[bufferSize];
            try
            {
                while (true)
                {
                    readSize = zipinputStream.Read(buffer, 0, buffer.Length);
                    if (readSize <= 0)
                        break;
                    mem.Write(buffer, 0, readSize);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                zipinputStream.Close();
            }

            byte[] mBuffer = mem.ToArray();
            mem.Close();
            string strResult = Encoding.GetEncoding(EncodingType).GetString(mBuffer);
            return strResult;
        }

        public byte[] GZipBytes(string strInfo)
        {
            // Encodes as GB2312 so the default UnGZipBytes overload can read the result back.
            byte[] mBuffer = Encoding.GetEncoding("gb2312").GetBytes(strInfo);
            MemoryStream mem = new MemoryStream();
            Stream zStream = new GZipOutputStream(mem);
            zStream.Write(mBuffer, 0, mBuffer.Length);
            // Closing the GZip stream writes the trailer (CRC and length); reading mem before this
            // would give truncated data. ToArray still works on a closed MemoryStream.
            zStream.Close();

            return mem.ToArray();
        }

        public string GZipString(string strInfo)
        {
            byte[] mBuffer = Encoding.GetEncoding("gb2312").GetBytes(strInfo);
            MemoryStream mem = new MemoryStream();
            Stream zStream = new GZipOutputStream(mem);
            zStream.Write(mBuffer, 0, mBuffer.Length);
            zStream.Close();

            // The compressed bytes are Base64-encoded so they can travel as text; decoding the
            // Base64 and passing the bytes to UnGZipBytes gives back the original string.
            string strBase64 = Convert.ToBase64String(mem.ToArray());

            return strBase64;
        }

        /// <summary>
        /// Returns the last list entry ending with strSvsName, because the loop does not break. For
        /// example, with "a/Svc|b/Svc" and "Svc" the result is "b/Svc". With no match it returns
        /// "", and an empty strSvsName matches every entry.
        /// </summary>
        public string getServiceUrl(string strSvsName)
        {
            string strUrl = "";
            try
            {
                IOptionManager objOptionMgr = this.m_objParaInit.SystemService.GetBusinessHandler().GetSystemOptionManager();
                string[] arrCfsRequestUrl;
                if (m_objPara != null && m_objPara.cfsRequestUrl != null && m_objPara.cfsRequestUrl != "")
                {
                    arrCfsRequestUrl = m_objPara.cfsRequestUrl.Split(new char[] { '|' });
                    // Copies the fetched list into the option manager, so later fallbacks use the
                    // latest list.
                    objOptionMgr.cfsRequestUrl = m_objPara.cfsRequestUrl;
                }
                else
                {
                    arrCfsRequestUrl = objOptionMgr.cfsRequestUrl.Split(new char[] { '|' });
                }
                foreach (string strTmp in arrCfsRequestUrl)
                {
                    if (strTmp.EndsWith(strSvsName))
                    {
                        strUrl = strTmp;
                    }
                }
            }
            catch
            {
                // Runs the same search on the option manager's list only; an exception raised
                // here, for example when that list is null, is not caught and reaches the caller.
                strUrl = "";
                string[] arrTmp;
                IOptionManager objOptionMgr = m_objParaInit.SystemService.GetBusinessHandler().GetSystemOptionManager();
                arrTmp = objOptionMgr.cfsRequestUrl.Split(new char[] { '|' });
                foreach (string strTmp in arrTmp)
                {
                    if (strTmp.EndsWith(strSvsName))
                    {
                        strUrl = strTmp;
                    }
                }
            }

            return strUrl;
        }
    }
}
