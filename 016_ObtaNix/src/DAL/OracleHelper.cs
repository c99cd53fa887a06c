/*
 * Supplies Oracle OleDb connections and reflection-based value helpers. GetNextValue and
 * GetSysDate each open their own connection from GetConnection, run one scalar query on dual and
 * close it in finally. Because of this they never join a caller's connection or transaction.
 * getString and SetValue turn raw values read through OleDb into strings or typed model
 * properties.
 */
using System;
using System.Reflection;
using System.Data.OleDb;

namespace BellaLio.DAL
{
    public class OracleHelper
    {
        public OracleHelper()
        {

        }

        /// <summary>
        /// Returns a new, unopened connection on each call; the caller opens and closes it.
        /// </summary>
        public static OleDbConnection GetConnection()
        {
            return new OleDbConnection("Provider=OraOLEDB.Oracle.1;"
                + "Persist Security Info=False;"
                + "Password=<password>;User ID=appuser;"
                + "Data Source=oradb.example;Extended Properties=");
        }

        /// <summary>
        /// Builds the same connection string as GetConnection.
        /// </summary>
        public static OleDbConnection getConnectionXZone()
        {

            return new OleDbConnection("Provider=OraOLEDB.Oracle.1;"
                + "Persist Security Info=False;"
                + "Password=<password>;User ID=appuser;"
                + "Data Source=oradb.example;Extended Properties=");
        }

        #region public string getString(object obj)
        public static string getString(object obj)
        {
            return getString(obj, "");
        }
        #endregion


        #region private string getString(object obj, string defaultValue)
        /// <summary>
        /// Null and DBNull give defaultValue. A value that is not a string makes the cast throw and
        /// falls back to Convert.ToString, so 42 becomes "42".
        /// </summary>
        private static string getString(object obj, string defaultValue)
        {
            try
            {
                if (obj == null || obj.Equals(DBNull.Value))
                {
                    return defaultValue;
                }
                return (string)obj;
            }
            catch
            {
                return Convert.ToString(obj);
            }
        }

        #endregion

        /// <summary>
        /// Reads column col of the current reader row into the named property, choosing a
        /// conversion by the property's type name. Unlike Dao.SetValue it accepts Decimal, but it
        /// has no Int32 or Int64 case, so those property types throw.
        /// </summary>
        public static void SetValue(object obj, string name, OleDbDataReader rd, int col)
        {
            PropertyInfo p = obj.GetType().GetProperty(name);
            Type type = p.PropertyType;
            if (rd.IsDBNull(col))
            {
                p.SetValue(obj, null, null);
            }
            else
            {
                object val = rd.GetValue(col);
                if (type.Name == "String")
                {
                    p.SetValue(obj, val.ToString(), null);
                }
                else if (type.Name == "Double")
                {
                    p.SetValue(obj, double.Parse(val.ToString()), null);
                }
                else if (type.Name == "DateTime")
                {
                    p.SetValue(obj, val, null);
                }
                else if (type.Name == "Object")
                {
                    p.SetValue(obj, val, null);
                }
                // 允许用Decimal类型
                else if (type.Name == "Decimal")
                {
                    p.SetValue(obj, val, null);
                }
                else
                {
                    throw new Exception("未处理成员变量: " + name + " 类型: " + type.Name);
                }
            }
        }

        /// <summary>
        /// 获得序列
        /// </summary>
        /// <param name="seqname">序列名称</param>
        /// <returns></returns>
        public static String GetNextValue(String seqname)
        {
            String querystr = "SELECT " + seqname + ".NEXTVAL FROM  dual ";

            String nextValue = null;


            OleDbCommand cmd = null;
            OleDbConnection con = null;          

            // The command and connection are released in the try and again in finally. Close and
            // Dispose can be called twice, and finally also covers the failure path.
            try
            {  
                con = OracleHelper.GetConnection();
                con.Open();
                cmd = new OleDbCommand(querystr, con);
                // Convert.ToString gives an empty string for a null scalar.
                nextValue = (Convert.ToString(cmd.ExecuteScalar()));
                
                cmd.Dispose();
				con.Close();
                
            }
            catch (Exception e)
            {   

                throw e;
            }
            finally
            {
                
                if (cmd != null) cmd.Dispose();
                if (con != null) con.Close();
            }
            return nextValue;
        }

        /// <summary>
        /// 获得系统时间
        /// </summary>
        /// <returns></returns>
        public static String GetSysDate()
        {
            // The date is formatted as text by the database, so the result does not depend on the
            // client's culture settings.
            String querystr = "SELECT TO_CHAR(SYSDATE,'YYYY-MM-DD HH24:MI:SS') FROM  dual ";

            String stringdate = null;

            OleDbCommand cmd = null;
            OleDbConnection con = null;            

            try
            {   
                con = OracleHelper.GetConnection();
                con.Open();
                cmd = new OleDbCommand(querystr, con);
                stringdate = (Convert.ToString(cmd.ExecuteScalar()));                
				cmd.Dispose();
				con.Close();                
                              
            }
            catch (Exception e)
            {   

                throw e;
            }
            finally
            {   
                if (cmd != null) cmd.Dispose();
				if (con != null) con.Close();
            }
            return stringdate;
        }
    }
}
