/*
 * Tracks one login session per user key in a database table reached over OLE DB, so a key logged
 * in from one IP is refused from another until that session expires or logs out. Init records the
 * parameters and creates the table if it is missing. Logon, Refesh and LogOut then check their
 * arguments, read the key's rows, and insert, update or delete them, taking timestamps from the
 * database server's clock. Keys and IPs are Base64-encoded before they are stored or compared. A
 * licence counter loaded from MaxUSer falls on each successful Logon and rises on each successful
 * LogOut, and it lives only in this instance.
 */
using System;
using System.Text;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;

namespace com.obvolor.CALVORIX.CommonTool.SingleOnline
{
    public class EPSingleOnline
    {
        /// <summary>
        /// Null until Init is called; every database method opens a new connection from its DBUrl.
        /// </summary>
        private SingleOnlinePara m_Para = null;
        /// <summary>
        /// Set by the first CheckInit after Init; it only guards against calls made before Init.
        /// </summary>
        private bool m_bInit = false;
        /// <summary>
        /// Once this is true InitDB returns at once, so a later Init with a different DBUrl does
        /// not check that database for the table.
        /// </summary>
        private bool m_bDBExist = false;
        /// <summary>
        /// Remaining login slots: loaded from MaxUSer by Init, lowered by LogonEx and raised by
        /// LogoutEx. A value of zero or less makes Logon fail with LicenseCountError.
        /// </summary>
        private int  m_iMaxUser = 0;
        /// <summary>
        /// The surrounding spaces let the name be joined straight into SQL text; InitDB trims it
        /// before comparing it with catalog names.
        /// </summary>
        private string m_strTable = " EPSSO ";
        /// <summary>
        /// Nothing in this class changes this flag, so Encode and Decode always apply Base64.
        /// </summary>
        private bool m_bNeedEnCode = true;
      
        public EPSingleOnline()
        { }

        #region UsedFun

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="Para"></param>
        public void Init(SingleOnlinePara Para)
        {
            // Parameters whose DBUrl and TimeOut match the stored ones return early, so a changed
            // MaxUSer alone does not reset the counter. Any other change reloads the counter and
            // drops the logons counted so far.
            if (m_Para != null)
            {
                if (m_Para.IsEqual(Para))
                {
                    return;
                }
            }
            m_Para = Para;
            m_iMaxUser = Para.MaxUSer;
            InitDB();
        }

        /// <summary>
        /// 登陆
        /// </summary>
        /// <param name="Key">用户名</param>
        /// <param name="IP">IP地址</param>
        /// <returns></returns>
        public int Logon(string Key, string IP)
        {
            // The licence check runs before CheckInit, so a Logon before any Init sees a counter
            // of 0 and returns LicenseCountError instead of throwing.
            if (!CheckCount())
            {
                return (int)SSORet.LicenseCountError;
            }

            if (!CheckPara(Key, IP))
            {
                return (int)SSORet.ParaError;
            }

            CheckInit();

            // CheckExpered gives Empty when there is no row, Normal for a live session, Expried
            // for a stale one and UnKnowError on a read failure. Only Expried skips the other-IP
            // check; it deletes the old rows instead. Example: with a live session for key k from
            // IP A, Logon(k, B) returns MultiLogon.
            if (SSORet.Expried != CheckExpered(Key))
            {
                if (CheckMulti(Key, IP))
                {
                    return (int)SSORet.MultiLogon;
                }
            }
            else
            {
                HouseKeeping(Key);
            }
           
          

            Key = this.Encode(Key);
            IP = this.Encode(IP);
            // The timestamp comes from the database server and not the local clock, so every
            // client measures expiry against the same time base.
            DateTime Serv = GetServerTime();
            // Values go in column order: encoded key, time text, encoded IP.
            string strSql = "INSERT INTO " + this.m_strTable + " VALUES('" + Key + "','" + Serv.ToString("yyyy-MM-dd HH:mm:ss") + "','" + IP + "')";
            SSORet Ret = SSORet.Empty;
            OleDbConnection Conn = new OleDbConnection(this.m_Para.DBUrl);
            OleDbCommand Com = new OleDbCommand();
            try
            {     
                Conn.Open();
                Com.Connection = Conn;
                Com.CommandText = strSql;
                Com.ExecuteNonQuery();
                Ret = SSORet.Normal;
            }
            catch (OleDbException e)
            {
                Ret = SSORet.Normal;
            }
            catch (Exception e)
            {
                Ret = SSORet.UnKnowError;
            }
            finally
            {
                Conn.Close();
                // The counter is lowered in finally, and only after a Normal result.
                if(Ret == SSORet.Normal)
                {
                    this.LogonEx();
                }
            }
            return (int)Ret;
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="Key">用户名</param>
        /// <param name="IP">IP地址</param>
        /// <returns></returns>
        public int Refesh(string Key, string IP)
        {
            if (!CheckPara(Key, IP))
            {
                return (int)SSORet.ParaError;
            }

            CheckInit();

            // GetIP returns the stored, already encoded IP from the key's last row, or an empty
            // string when there is none. The incoming IP is therefore compared only after it is
            // encoded, and Trim removes the nchar padding. When the key has no row the comparison
            // fails and MultiLogon is returned.
            string DIP = GetIP(Key);
            Key = this.Encode(Key);
            IP = this.Encode(IP);
            if (DIP.Trim() != IP)
            {
                return (int)SSORet.MultiLogon;
            }

            bool bStatu = false;
            DateTime Serv = GetServerTime();
            string QueryStr = "SELECT * FROM " + m_strTable + " WHERE UserKEY = '" + Key + "'";
            // Only the time column is rewritten; the IP stays as it was stored at Logon.
            string strSql = "UPDATE EPSSO set USERData = '" + Serv.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE UserKey = '" + Key + "'";
            DateTime UserDate = new DateTime(0);
            SSORet Ret = SSORet.Empty;
            OleDbConnection Conn = new OleDbConnection(this.m_Para.DBUrl);
            OleDbCommand Com = new OleDbCommand();
            try
            {
                Conn.Open();
                Com.Connection = Conn;
                Com.CommandText = QueryStr;
                OleDbDataReader Stmt = Com.ExecuteReader();
                // When the key has no row, Ret stays Empty and nothing is updated.
                if (Stmt.HasRows)
                {
                    bStatu = true;
                    while (Stmt.Read())
                    {
                        UserDate = DateTime.Parse((string)Stmt.GetValue(1));
                        DIP = (string)Stmt.GetValue(2);
                    }
                    Stmt.Close();
                }
                if (bStatu)
                {
                    Com = new OleDbCommand();
                    Com.Connection = Conn;
                    Com.CommandText = strSql;
                    Com.ExecuteNonQuery();
                    Ret = SSORet.Normal;
                }
            }
            catch (Exception e)
            {
                Ret = SSORet.UnKnowError;
            }
            finally
            {
                Conn.Close();
            }
            return (int)Ret;
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="Key">用户名</param>
        /// <param name="IP">IP地址</param>
        /// <returns></returns>
        public int LogOut(string Key, string IP)
        {
            if (!CheckPara(Key, IP))
            {
                return (int)SSORet.ParaError;
            }

            CheckInit();

            // Logging out from an IP other than the session's is refused; a key with no row passes
            // this check.
            if (CheckMulti(Key, IP))
            {
                return (int)SSORet.MultiLogon;
            }
            Key = this.Encode(Key);
            // Deletes every row for the key, whatever its IP.
            string strSql = "DELETE FROM " + m_strTable + " WHERE UserKEY = '" + Key + "'";
         
            SSORet Ret = SSORet.Empty;
            OleDbConnection Conn = new OleDbConnection(this.m_Para.DBUrl);
            OleDbCommand Com = new OleDbCommand();
            try
            {
                Conn.Open();
                Com.Connection = Conn;
                Com.CommandText = strSql;
                Com.ExecuteNonQuery();
                Ret = SSORet.Normal;
            }
            catch (Exception e)
            {
                Ret = SSORet.UnKnowError;
            }
            finally
            {
                Conn.Close();
                // The counter rises whenever the delete runs without error, even when it matched
                // no row.
                if (Ret == SSORet.Normal)
                {
                    this.LogoutEx();
                }
            }
            return (int)Ret;
        }

        #endregion

        #region Others

        /// <summary>
        /// 检查初始化标记
        /// </summary>
        /// <returns></returns>
        private bool CheckInit()
        {
            // Returns true or throws. Callers ignore the result and rely on it only for the
            // exception raised when Init has not been called.
            if (this.m_bInit)
            {
                return true;
            }
            if (this.m_Para == null)
            {
                throw new Exception("需要进行初始化!");
            }
            this.m_bInit = true;
            return true;
        }

        /// <summary>
        /// 获取服务器时间
        /// </summary>
        /// <returns></returns>
        private DateTime GetServerTime()
        {
            string strSql = string.Empty;
            OleDbConnection Conn = new OleDbConnection(this.m_Para.DBUrl);
            // OleDbConnection.Provider is read from the connection string, so the query can be
            // chosen before the connection opens. A provider name containing ORA gets Oracle's
            // SYSDATE from DUAL; any other name gets GetDate().
            if (Conn.Provider.ToUpper().IndexOf("ORA") >= 0)
            {
                strSql = "SELECT TO_CHAR(SYSDATE, 'yyyy-MM-dd hh24:mi:ss') FROM DUAL";
            }
            else
            {
                strSql = "select GetDate() as D";
            }
            OleDbCommand Com = new OleDbCommand();
            try
            {
                Conn.Open();
                Com.Connection = Conn;
                Com.CommandText = strSql;
                OleDbDataReader Stmt = Com.ExecuteReader();
                string Retdd = "";
                while (Stmt.Read())
                {
                    string sd = Stmt.GetValue(0).ToString();
                    // Formatting to whole seconds and parsing back drops fractions of a second,
                    // which matches the precision of the stored text. With no row, Retdd stays
                    // empty, Parse throws, and the error surfaces as the wrapped exception.
                    Retdd = System.Convert.ToDateTime(sd).ToString("yyyy-MM-dd HH:mm:ss");
                }
                Stmt.Close();
                return DateTime.Parse(Retdd);
            }
            catch (Exception e)
            {
                throw new Exception("获取服务器时间错误!");
            }
            finally
            {
                Conn.Close();
            }
        }

        /// <summary>
        /// 初始化数据库
        /// </summary>
        private void InitDB()
        {
            if (m_bDBExist)
            {
                return;
            }
            // All three columns are nchar(128), so stored values come back space-padded and are
            // trimmed before comparison. The primary key covers key and IP together, so one key
            // may hold rows for several IPs.
            string sSsql = "CREATE TABLE " + m_strTable + " (UserKEY nchar (128) NOT NULL ,UserData nchar (128) NOT NULL,IP nchar (128) NOT NULL)";
            string sIndex = "ALTER TABLE " + m_strTable + " ADD CONSTRAINT [PK_EPSSO] PRIMARY KEY (UserKEY,IP) ";
            OleDbConnection Conn = new OleDbConnection(this.m_Para.DBUrl);
            OleDbCommand Com = new OleDbCommand();
            try
            {
                Conn.Open();
                Com.Connection = Conn;
                string strSql = string.Empty;
                // The catalog query lists user tables: USER_TABLES on Oracle, and sysobjects rows
                // with xtype 'U' otherwise.
                if (Conn.Provider.ToUpper().IndexOf("ORA") >= 0)
                {
                    strSql = "SELECT TABLE_NAME FROM USER_TABLES";
                }
                else
                {
                    strSql = "select Name from sysobjects where xtype = 'U' and name <> 'dtproperties'";
                }
                Com.CommandText = strSql;
                OleDbDataReader Stmt = Com.ExecuteReader();
                string RetTN = "";
                bool bExist = false;
                while (Stmt.Read())
                {
                    RetTN = (string)Stmt.GetValue(0);
                    if (RetTN.Trim() == m_strTable.Trim())
                    {
                        bExist = true;
                        break;
                    }
                }
                Stmt.Close();
                if (!bExist)
                {
                    Com = new OleDbCommand();
                    Com.Connection = Conn;
                    Com.CommandText = sSsql;
                    Com.ExecuteNonQuery();
                    Com = new OleDbCommand();
                    Com.Connection = Conn;
                    Com.CommandText = sIndex;
                    Com.ExecuteNonQuery();
                }
                // Set whether the table was found or created, so the catalog is read only once per
                // instance.
                m_bDBExist = true;
            }
            catch (Exception e)
            {
                // Any failure here, including a failed CREATE or ALTER, is rethrown as a new
                // general Exception.
                throw new Exception("获取服务器时间错误!");
            }
            finally
            {
                Conn.Close();
            }
        }

        /// <summary>
        /// 检查是否过期
        /// </summary>
        /// <param name="D1">目标数据</param>
        /// <returns></returns>
        private bool ISExpired(DateTime D1)
        {
            // TimeOut is a DateTime whose Ticks serve as the session length. Example: with TimeOut
            // = new DateTime(0).AddMinutes(30), a session stamped 10:00:00 expires once the server
            // time passes 10:30:00, and at exactly 10:30:00 it is still live.
            DateTime D2 = this.GetServerTime();
            TimeSpan Ts = new TimeSpan(m_Para.TimeOut.Ticks);
            DateTime D3 = D1.Add(Ts);
            if(D3 < D2)
            {
                return true;
      
            }
            return false;
        }

         /// <summary>
        /// 检查重复登陆
        /// </summary>
        /// <returns></returns>
        private bool CheckMulti(string Key,string IP)
        {
            Key = this.Encode(Key);
            IP = this.Encode(IP);
            string strSql = "SELECT * FROM " + m_strTable + " WHERE UserKEY = '" + Key + "'";
            OleDbConnection Conn = new OleDbConnection(this.m_Para.DBUrl);
            OleDbCommand Com = new OleDbCommand();
            try
            {
                Conn.Open();
                Com.Connection = Conn;
                Com.CommandText = strSql;
                OleDbDataReader Stmt = Com.ExecuteReader();
                string IDIP = "";
                while (Stmt.Read())
                {
                    // Column 2 holds the encoded IP; when the key has several rows, only the last
                    // one read counts.
                    IDIP = (string)Stmt.GetValue(2);
                }
                Stmt.Close();
                // An empty value means the key has no row, so a first login is not treated as a
                // multi-login.
                if (IDIP.Trim() == "")
                {
                    //回话不存在
                    return false;
                }
                else
                {
                    if (IDIP.Trim() == IP.Trim())
                    {
                        //同一台机器
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("获取服务器时间错误!");
            }
            finally
            {
                Conn.Close();
            }
        }

        /// <summary>
        /// 检查参数
        /// </summary>
        /// <returns></returns>
        private bool CheckPara(string Key, string IP)
        {
            // The limits apply to trimmed lengths, while Encode later works on the untrimmed
            // string, and a null argument throws from Trim. A 32-character key of three-byte UTF-8
            // characters becomes 96 bytes, which is 128 Base64 characters, the width of the
            // UserKEY column.
            if (Key.Trim().Length > 32 || IP.Trim().Length > 64)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 将传入参数进行编码
        /// </summary>
        /// <param name="strSource"></param>
        /// <returns></returns>
        private string Encode(string strSource)
        {
            if (!m_bNeedEnCode)
            {
                return strSource;
            }
            // Blank input is stored as an empty string rather than as Base64 of its spaces.
            // Example: "ab" gives bytes 61 62 and the Base64 text "YWI=".
            if(strSource.Trim() == "")
            {
                return "";
            }
            System.Text.UTF8Encoding oEncoding = new System.Text.UTF8Encoding();
            byte[] aBytes = oEncoding.GetBytes(strSource);
            string strEncoded = System.Convert.ToBase64String(aBytes);
            return strEncoded;
        }

        /// <summary>
        /// 将传入参数进行解码
        /// </summary>
        /// <param name="strEncoded"></param>
        /// <returns></returns>
        private string Decode(string strEncoded)
        {
            if (!m_bNeedEnCode)
            {
                return strEncoded;
            }
            if(strEncoded.Trim() == "")
            {
                return "";
            }
            // Reverses Encode; input that is not valid Base64 makes FromBase64String throw
            // FormatException.
            byte[] aBytes = Convert.FromBase64String(strEncoded);
            System.Text.UTF8Encoding oEncoding = new System.Text.UTF8Encoding();
            string  strSource = oEncoding.GetString(aBytes);
            return strSource;
        }

        /// <summary>
        /// 检查是否过期
        /// </summary>
        /// <returns></returns>
        private SSORet CheckExpered(string Key)
        {
            CheckInit();
            Key = this.Encode(Key);
            bool bStatu = false;
            DateTime Serv = GetServerTime();
            string QueryStr = "SELECT * FROM " + m_strTable + " WHERE UserKEY = '" + Key + "'";
            DateTime UserDate = new DateTime(0);
            SSORet Ret = SSORet.Empty;
            OleDbConnection Conn = new OleDbConnection(this.m_Para.DBUrl);
            OleDbCommand Com = new OleDbCommand();
            try
            {
                Conn.Open();
                Com.Connection = Conn;
                Com.CommandText = QueryStr;
                OleDbDataReader Stmt = Com.ExecuteReader();
                // With no row, bStatu stays false and Ret stays Empty; with rows, the time text of
                // the last row decides the result.
                if (Stmt.HasRows)
                {
                    bStatu = true;
                    while (Stmt.Read())
                    {
                        UserDate = DateTime.Parse((string)Stmt.GetValue(1));
                    }
                    Stmt.Close();
                }
                if (bStatu)
                {
                    // ISExpired fetches the server time again over its own connection.
                    if (ISExpired(UserDate))
                    {
                        Ret = SSORet.Expried;
                    }
                    else
                    {
                        Ret = SSORet.Normal;
                    }
                }
            }
            catch (Exception e)
            {
                Ret = SSORet.UnKnowError;
            }
            finally
            {
                Conn.Close();
            }
          
            return Ret;
        }

        /// <summary>
        /// 进行过期处理
        /// </summary>
        /// <param name="Key"></param>
        private void HouseKeeping(string Key)
        {
            // Removes every row for the key, whatever its IP; errors reach Logon.
            Key = this.Encode(Key);
            string strSql = "DELETE FROM " + m_strTable + " WHERE UserKEY = '" + Key + "'";
            OleDbConnection Conn = new OleDbConnection(this.m_Para.DBUrl);
            OleDbCommand Com = new OleDbCommand();
            try
            {
                Conn.Open();
                Com.Connection = Conn;
                Com.CommandText = strSql;
                Com.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                Conn.Close();
            }
        }

        /// <summary>
        /// 检查是否登陆
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        private bool CheckLogon(string Key)
        {
            // Reports only whether any row exists for the key, without looking at its age.
            Key = this.Encode(Key);
            string strSql = "SELECT * FROM " + m_strTable + " WHERE UserKEY = '" + Key + "'";

            OleDbConnection Conn = new OleDbConnection(this.m_Para.DBUrl);
            OleDbCommand Com = new OleDbCommand();
            try
            {
                Conn.Open();
                Com.Connection = Conn;
                Com.CommandText = strSql;
                OleDbDataReader Stmt = Com.ExecuteReader();
                bool bStatu = false;
                bStatu = Stmt.HasRows;
                Stmt.Close();
                if (bStatu)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw new Exception("获取服务器时间错误!");
            }
            finally
            {
                Conn.Close();
            }
        }

        /// <summary>
        /// 检查是否登陆过
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        private bool NeedLogon(string Key)
        {
            // Returns true when the key has no row or its last row has expired, and false for a
            // live session.
            Key = this.Encode(Key);
            string strSql = "SELECT * FROM " + m_strTable + " WHERE UserKEY = '" + Key + "'";
            OleDbConnection Conn = new OleDbConnection(this.m_Para.DBUrl);
            OleDbCommand Com = new OleDbCommand();
            try
            {
                Conn.Open();
                Com.Connection = Conn;
                Com.CommandText = strSql;
                OleDbDataReader Stmt = Com.ExecuteReader();
                string RetTime = "";
                while (Stmt.Read())
                {
                    RetTime = (string)Stmt.GetValue(1);
                }
                Stmt.Close();
                if (RetTime.Trim() == "")
                {
                    //回话不存在
                    return true;
                }
                else
                {
                    DateTime Dtime = DateTime.Parse(RetTime);
                    if (ISExpired(Dtime))
                    {
                        //回话过期
                        return true;
                    }
                    else
                    {
                        //回话存在
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("获取服务器时间错误!");
            }
            finally
            {
                Conn.Close();
            }
        }

        /// <summary>
        /// 获取登陆IP
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        private string GetIP(string Key)
        {
            // Returns the stored encoded IP from the key's last row, or an empty string when the
            // key has none.
            Key = this.Encode(Key);
            string strSql = "SELECT * FROM " + m_strTable + " WHERE UserKEY = '" + Key + "'";
            OleDbConnection Conn = new OleDbConnection(this.m_Para.DBUrl);
            OleDbCommand Com = new OleDbCommand();
            try
            {
                Conn.Open();
                Com.Connection = Conn;
                Com.CommandText = strSql;
                OleDbDataReader Stmt = Com.ExecuteReader();
                string RetIP = "";
                while (Stmt.Read())
                {
                    RetIP = (string)Stmt.GetValue(2);
                }
                Stmt.Close();
                return RetIP;
            }
            catch (Exception e)
            {
                throw new Exception("获取服务器时间错误!");
            }
            finally
            {
                Conn.Close();
            }
        }

        /// <summary>
        /// 检查登陆人数
        /// </summary>
        /// <returns></returns>
        private bool CheckCount()
        {
            // Returns false when no slots remain. Example: MaxUSer 2 allows two Logons, which
            // bring the counter to 0; a third returns LicenseCountError until a LogOut raises the
            // counter to 1.
            if (m_iMaxUser-1 < 0)
            {
                return false;
            }
            return true;
        }
        private void LogonEx()
        {
            m_iMaxUser--;
        }
        private void LogoutEx()
        {
            m_iMaxUser++;
        }

        #endregion
        #region 
        
        /// <summary>
        /// Public methods return these values cast to int, so callers see raw numbers: 1 Normal, 2
        /// Expried, 3 MultiLogon, 5 ParaError, 8 LicenseCountError, 100 Empty and -100 UnKnowError.
        /// </summary>
        private enum SSORet
        {
            //未知错误
            UnKnowError = -100,
            //多点登陆
            MultiLogon = 0x3,
            //正常
            Normal = 0x1,
            //过期
            Expried = 0x2,
            //重复登陆
            AlreadyLogon = 0x4,
            //未知
            Empty = 0x64,
            //参数错误
            ParaError = 0x5,
            //初始化错误
            InitError = 0x6,
            //需要登陆
            NeedLogon = 0x7,
            //超过许可数
            LicenseCountError = 0x8,
        }
        #endregion
    }
}
