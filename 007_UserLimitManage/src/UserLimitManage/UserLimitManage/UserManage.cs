/*
 * Manages user accounts, their role and their group membership in the userinfo, role and
 * group_user tables, through OLE DB connections obtained from the parameter object passed to Init.
 * Init must run first, because every database method reaches the data access manager, the system
 * option manager and the default cryptography processor through that stored object. Passwords and
 * role names pass through the processor's SetString before they are written or compared, and
 * GetParentUser reverses stored passwords with GetString. A User_Type value either holds one of
 * the fixed types 全部, 有纸, 无纸 or Admin, or holds the name of another user. GetUserType and
 * GetParentUser follow that name one level up.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.log;

namespace com.obvolor.cusdeci.UserLimitManage
{

    public class UserManage : IUserManage
    {

        /// <summary>
        /// Set only by Init. Every public method except Init dereferences this field, so calling
        /// one before Init throws a NullReferenceException.
        /// </summary>
        private IInitParameter m_objPara;

        //初始化对象
        public void Init(IInitParameter Para)
        {
            this.m_objPara = Para;
        }

        //转义SQL字符串中的单引号
        private static string QuoteSql(string value)
        {
            // Doubles each single quote so that the value stays inside a '...' SQL literal, and
            // turns null into an empty string. For example, O'Neil becomes O''Neil.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        //修改用户组信息和角色信息
        public void RoleUser_Deal(string User_Name, string Role_Name, string[] Group_Name, int[] Data_Limit)
        {
            // Without a default processor the method returns at once and changes nothing, so the
            // role name is never written without first passing through SetString.
            IDataCryptography objDataCryptography = m_objPara.SystemService.GetUtilityHandler().GetDataCrytographyManager().GetDefaultProcessor();

            if (objDataCryptography == null)
            {
                return;
            }

            // The role name is stored in its SetString form, the same form UserAdd uses when it
            // writes the administrator role name into Role_Name.
            Role_Name = objDataCryptography.SetString(Role_Name);

            OleDbConnection DBConn = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.Main);
            // The connection has to be open before BeginTransaction can be called on it.
            DBConn.Open();

            //修改角色信息
            string Update_SqlStr;
            Update_SqlStr = "update UserInfo set Role_Name='" + QuoteSql(Role_Name) + "' where user_name='" + QuoteSql(User_Name) + "'";
            
            //删除该用户之前的组信息
            string Delete_Users_Group;
            Delete_Users_Group = "delete from group_user where user_name='" + QuoteSql(User_Name) + "'";
            //开启事务
            OleDbTransaction trans = DBConn.BeginTransaction();

            try
            {
                m_objPara.SystemService.GetDataAccessManager().UpdateData(Update_SqlStr, DBConn, trans);
                m_objPara.SystemService.GetDataAccessManager().UpdateData(Delete_Users_Group, DBConn, trans);

                // Group_Name and Data_Limit are parallel arrays, and Data_Limit must have at least
                // as many entries as Group_Name. Otherwise an IndexOutOfRangeException is raised
                // inside the try, which triggers the rollback. An empty Group_Name leaves the user
                // with no groups.
                for (int i = 0; i < Group_Name.Length; i++)
                {
                    string Insert_SqlStr = null;
                    //增加用户和组对应的数据;
                    Insert_SqlStr = "insert into group_user(group_name,user_name,data_limit) values('" + QuoteSql(Group_Name[i]) + "','" + QuoteSql(User_Name) + "'," + Data_Limit[i] + ")";

                    m_objPara.SystemService.GetDataAccessManager().UpdateData(Insert_SqlStr, DBConn, trans);
                }
                //提交
                trans.Commit();
            }
            catch
            {
                // Any failure is turned into a CusdeciException carrying DeleteDataErr after the
                // rollback, including a null Group_Name and a failed update. The original
                // exception is not passed on.
                trans.Rollback();
                throw new CusdeciException(ErrorCode.DeleteDataErr, "修改用户组信息和角色信息出错", LogFactory.logMain);
            }
            finally
            {
                // Runs after both commit and rollback, so the connection is released on every path
                // through the try.
                DBConn.Close();
            }

        }

        //系统设置－用户管理页面添加用户
        public bool UserAdd(string User_Name, string ID_Card, string Account, int Limit_Sign, string Valid_Time, string Remark, string User_Type, string PassWord)
        {
            // Default name of the administrator role. It is written both into the
            // SystemAdministrator role row and into the new user's Role_Name. When no processor
            // exists, this name and the password are stored exactly as given.
            string customStr = "系统管理员";


            IDataCryptography objDecrypt = m_objPara.SystemService.GetUtilityHandler().GetDataCrytographyManager().GetDefaultProcessor();

            if (objDecrypt != null)
            {
                PassWord = objDecrypt.SetString(PassWord);
                customStr = objDecrypt.SetString(customStr);
            }


            // Stays false when PrdtType is neither 0 nor 1, because neither branch below runs
            // then.
            bool bool_ = false;

            // With PrdtType 0, the SystemAdministrator role is rebuilt with Role_Function 516095
            // on every call, and the user row is replaced by a delete followed by an insert.
            if (m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().PrdtType == 0)
            {
                OleDbConnection connection;
                connection = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.Main);
                connection.Open();
                try
                {

                string strSql, strInsert;
                // The delete runs before the insert, so repeated calls leave one
                // SystemAdministrator row rather than piling up copies.
                strSql = "delete  from role where role_id='SystemAdministrator'";
                strInsert = "insert into  role( Role_ID,Role_Name,Role_Function)  values('SystemAdministrator','" + customStr + "',516095)";

                OleDbCommand command = connection.CreateCommand();
                command.CommandText = strSql;
                command.ExecuteNonQuery();
                command.CommandText = strInsert;
                command.ExecuteNonQuery();

                string strSql1;

                // The existing row for this name is removed first, so the following insert acts as
                // an overwrite. None of the old column values survive.
                strSql1 = "delete from userinfo where user_name=?";

                command = connection.CreateCommand();
                command.CommandText =strSql1;
                command.Parameters.AddWithValue("@User_Name", User_Name ?? string.Empty);
                command.ExecuteNonQuery();

                string sql;
                // OLE DB binds each ? by position, not by parameter name. The AddWithValue calls
                // below must therefore follow the column order of this list. PassWord is bracketed
                // so that it is read as a column identifier.
                sql = "insert into userinfo( User_Name , ID_Card , Account , Limit_Sign , Valid_Time , Remark , User_Type , [PassWord] , Role_Name ) " +
                           "values ( ?, ?, ?, ?, ?, ?, ?, ?, ? )";

                command.CommandText = sql;
                // The command object is reused from the delete and still holds its @User_Name
                // parameter, which must be removed before the nine insert parameters are added.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@User_Name", User_Name ?? string.Empty);
                command.Parameters.AddWithValue("@ID_Card", ID_Card ?? string.Empty);
                command.Parameters.AddWithValue("@Account", Account ?? string.Empty);
                command.Parameters.AddWithValue("@Limit_Sign", Limit_Sign);
                command.Parameters.AddWithValue("@Valid_Time", Valid_Time ?? string.Empty);
                command.Parameters.AddWithValue("@Remark", Remark ?? string.Empty);
                command.Parameters.AddWithValue("@User_Type", User_Type ?? string.Empty);
                command.Parameters.AddWithValue("@PassWord", PassWord ?? string.Empty);
                command.Parameters.AddWithValue("@Role_Name", customStr ?? string.Empty);
                // Only a failed insert is reported as false. Errors from the role statements or
                // from the delete propagate to the caller after the outer finally closes the
                // connection.
                try
                {
                    command.ExecuteNonQuery();
                    bool_ = true;
                }
                catch (Exception)
                {
                    connection.Close();
                    bool_ = false;
                }
                }
                finally
                {
                    connection.Close();
                }
            
            }

            // With PrdtType 1, an empty userinfo table makes this user the first administrator,
            // with Role_Function 524287. Otherwise the user row is updated in place or added, and
            // Role_Name is never touched.
            if (m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().PrdtType == 1)
            {
                #region "修改或增加用户信息"
        
                OleDbConnection connection1;
                connection1 = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.Main);
                connection1.Open();

                string strSql1;

                strSql1 = "select * from userinfo ";

                OleDbDataAdapter objDataAdapter = new OleDbDataAdapter(strSql1, connection1);
                DataSet objDataSet = new DataSet();
                // The whole table is loaded here only to test whether it has any rows.
                objDataAdapter.Fill(objDataSet, "userinfo");

                if (objDataSet.Tables["userinfo"].Rows.Count == 0)
                {
                    string strSql3, strInsert;
                    strSql3 = "delete from role where role_id='SystemAdministrator'";
                    strInsert = "insert into  role( Role_ID,Role_Name,Role_Function)  values('SystemAdministrator','" + customStr + "',524287)";

                    OleDbCommand command = connection1.CreateCommand();
                    command.CommandText = strSql3;
                    command.ExecuteNonQuery();
                    command.CommandText = strInsert;
                    command.ExecuteNonQuery();
                    // The connection is closed here and reopened before Update. Fill on a closed
                    // connection opens and closes it by itself.
                    connection1.Close();

                    string strSql2;
                    strSql2 = "select * from userinfo ";
                    OleDbDataAdapter objDataAdapter2 = new OleDbDataAdapter(strSql2, connection1);

                    // The command builder derives the INSERT and UPDATE statements that Update
                    // needs from the select text. Generating the UPDATE requires the select to
                    // return a key column.
                    OleDbCommandBuilder objCommand = new OleDbCommandBuilder(objDataAdapter2);

                    DataSet objDataSet2 = new DataSet();
                    objDataAdapter2.Fill(objDataSet2, "userinfo");

                    DataRow objNewRow = objDataSet2.Tables["userinfo"].NewRow();

                    objNewRow["User_Name"] = User_Name;
                    objNewRow["ID_Card"] = ID_Card;
                    objNewRow["Account"] = Account;
                    objNewRow["Limit_Sign"] = Limit_Sign;
                    objNewRow["Valid_Time"] = Valid_Time;
                    objNewRow["Remark"] = Remark;
                    objNewRow["User_Type"] = User_Type;
                    objNewRow["PassWord"] = PassWord;
                    // Giving the first user the administrator role name is what makes that account
                    // the administrator.
                    objNewRow["Role_Name"] = customStr;

                    objDataSet2.Tables["userinfo"].Rows.Add(objNewRow);

                    connection1.Open();

                    try
                    {
                        // The added row is sent to the database as an INSERT. A failure is
                        // reported as false rather than thrown.
                        objDataAdapter2.Update(objDataSet2, "userinfo");
                        connection1.Close();
                        bool_ = true;
                    }
                    catch (Exception )
                    {
                        connection1.Close();
                        bool_ = false;
                    }
                }
                else
                {
                    string strSql2;
                    // Only rows with this name are fetched. The loop below still confirms an
                    // exact, case-sensitive match with == before it treats the row as this user.
                    strSql2 = "select * from userinfo where user_name=?";
                    objDataAdapter = new OleDbDataAdapter(strSql2, connection1);
                    objDataAdapter.SelectCommand.Parameters.AddWithValue("@User_Name", User_Name ?? string.Empty);

                    OleDbCommandBuilder objCommand = new OleDbCommandBuilder(objDataAdapter);

                    DataSet objDataSet2 = new DataSet();
                    objDataAdapter.Fill(objDataSet2, "userinfo");

                    //判断该用户是否在select出来的数据集里
                    bool IsInDataSet = false;

                    DataRow[] objDataRow = objDataSet2.Tables["userinfo"].Select();

                    foreach (DataRow objRow in objDataRow)
                    {
                        // If bob already exists, his row is changed in place and Update issues an
                        // UPDATE. If carol does not exist, no row matches and the block below adds
                        // one, which Update sends as an INSERT.
                        if (objRow["User_Name"].ToString() == User_Name)
                        {
                            IsInDataSet = true;

                            objRow["User_Name"] = User_Name;
                            objRow["ID_Card"] = ID_Card;
                            objRow["Account"] = Account;
                            objRow["Limit_Sign"] = Limit_Sign;
                            objRow["Valid_Time"] = Valid_Time;
                            objRow["Remark"] = Remark;
                            objRow["User_Type"] = User_Type;
                            objRow["PassWord"] = PassWord;

                            break;
                        }
                    }

                    if (!IsInDataSet)
                    {
                        // A user added on this path gets no Role_Name value at all.
                        DataRow objNewRow = objDataSet2.Tables["userinfo"].NewRow();

                        objNewRow["User_Name"] = User_Name;
                        objNewRow["ID_Card"] = ID_Card;
                        objNewRow["Account"] = Account;
                        objNewRow["Limit_Sign"] = Limit_Sign;
                        objNewRow["Valid_Time"] = Valid_Time;
                        objNewRow["Remark"] = Remark;
                        objNewRow["User_Type"] = User_Type;
                        objNewRow["PassWord"] = PassWord;
                        objDataSet2.Tables["userinfo"].Rows.Add(objNewRow);
                    }

                    try
                    {
                        objDataAdapter.Update(objDataSet2, "userinfo");
                        connection1.Close();
                        bool_ = true;
                    }
                    catch (Exception )
                    {
                        connection1.Close();
                        bool_ = false;
                    }
                }
                #endregion
            }

            return bool_;
        }

        //系统设置－用户管理页面登陆验证其用户名和密码
        public bool UserValidate(string UserName, string PWD)
        {
            // The entered password goes through SetString so that it compares against the stored
            // form. Without a processor, the raw text is compared.
            IDataCryptography objDecrypt = m_objPara.SystemService.GetUtilityHandler().GetDataCrytographyManager().GetDefaultProcessor();

            if (objDecrypt != null)
            {
                PWD = objDecrypt.SetString(PWD);
            }

            OleDbConnection connctionConnection;
            connctionConnection = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.Main);

            string strSql;
            // Both values are bound by position, name first and then password. Fill opens and
            // closes the connection by itself, and errors here are not caught.
            strSql = "select * from userinfo where User_Name=? and PassWord=?";

            OleDbDataAdapter objDataAdapter = new OleDbDataAdapter(strSql, connctionConnection);
            objDataAdapter.SelectCommand.Parameters.AddWithValue("@User_Name", UserName ?? string.Empty);
            objDataAdapter.SelectCommand.Parameters.AddWithValue("@PassWord", PWD ?? string.Empty);
            DataSet objDataSet = new DataSet();
            objDataAdapter.Fill(objDataSet, "userinfo");

            bool bool_ = false;

            DataRow[] objDataRow = objDataSet.Tables["userinfo"].Select();

            // Returns true only if a returned row's User_Name equals UserName exactly. For
            // example, a database match on a differently cased name still yields false.
            foreach (DataRow objRow in objDataRow)
            {
                if (objRow["User_Name"].ToString() == UserName)
                {
                    bool_ = true;
                    break;
                }
            }

            return bool_;
        }

        //系统设置－用户管理页面更改口令设置
        public bool PwdEdit(string UserName, string NewPwd)
        {
            // The new password is stored in SetString form, the same form that UserValidate
            // compares against.
            IDataCryptography objDecrypt = m_objPara.SystemService.GetUtilityHandler().GetDataCrytographyManager().GetDefaultProcessor();

            if (objDecrypt != null)
            {
                NewPwd = objDecrypt.SetString(NewPwd);
            }

            OleDbConnection connctionConnection;
            connctionConnection = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.Main);

            string strSql;
            // The ? markers are bound in order, so the password parameter has to be added before
            // the user name.
            strSql = "update userinfo set [PassWord]=? where User_Name=?";

            OleDbCommand objCommand;
            objCommand = connctionConnection.CreateCommand();
            objCommand.CommandType = CommandType.Text;
            objCommand.CommandText = strSql;
            objCommand.Parameters.AddWithValue("@PassWord", NewPwd ?? string.Empty);
            objCommand.Parameters.AddWithValue("@User_Name", UserName ?? string.Empty);

            bool bool_ = false;
            try
            {
                connctionConnection.Open();
                // The number of affected rows is not checked, so an unknown user name still yields
                // true. Only an exception from Open or ExecuteNonQuery yields false.
                objCommand.ExecuteNonQuery();
                bool_ = true;
            }
            catch
            {
                bool_ = false;
            }
            finally
            {
                connctionConnection.Close();
            }

            return bool_;
        }

        //3-8添加新功能:根据用户名，获取用户权限类型（Admin, 全部，有纸，无纸等）
        public string GetUserType(string UserName)
        {
            // Resolves a user's effective type. If the user's own User_Type is one of the four
            // fixed values, that value is returned. Otherwise User_Type is taken as a parent
            // user's name, and that parent's User_Type is returned, going up one level only.
            OleDbConnection m_DBconn;
            m_DBconn = this.m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.Main);

            string userType = string.Empty;
            try
            {
                m_DBconn.Open();
                
                //---------------------------------------------------------------
                string strSql;
                strSql = "select * from userinfo where user_name = ?";

                OleDbDataAdapter objDataAdapter = new OleDbDataAdapter(strSql, m_DBconn);
                objDataAdapter.SelectCommand.Parameters.AddWithValue("@User_Name", UserName ?? string.Empty);
                DataSet objDataSet = new DataSet();
                objDataAdapter.Fill(objDataSet, "userinfo");

                // Stays empty when the user is not found. The default branch then looks up a user
                // named "", and if that finds nothing, "" is returned.
                string maxUser = string.Empty;
                DataRow[] objDataRow = objDataSet.Tables["userinfo"].Select();
                foreach (DataRow objRow in objDataRow)
                {
                    if (objRow["User_Name"].ToString() == UserName)
                    {
                        maxUser = objRow["User_Type"].ToString();
                        break;
                    }
                }
                //---------------------------------------------------------------

                switch (maxUser)
                {
                    //当最大用户名为 全部,有纸, 无纸 Admin，返回这个用户名
                    case "全部":
                    case "有纸":
                    case "无纸":
                    case "Admin":
                        userType = maxUser;
                        break;
                    default:
                        //再向上查询一级用户
                        strSql = "select * from userinfo where user_name = ?";

                        objDataAdapter = new OleDbDataAdapter(strSql, m_DBconn);
                        // No null guard is needed here: maxUser is either the empty string or a
                        // ToString result, never null.
                        objDataAdapter.SelectCommand.Parameters.AddWithValue("@User_Name", maxUser);
                        objDataSet = new DataSet();
                        objDataAdapter.Fill(objDataSet, "userinfo");

                        DataRow[] objDataRow2 = objDataSet.Tables["userinfo"].Select();
                        foreach (DataRow objRow in objDataRow2)
                        {
                            if (objRow["User_Name"].ToString() == maxUser)
                            {
                                maxUser = objRow["User_Type"].ToString();
                                break;
                            }
                        }

                        userType = maxUser;
                        break;
                }
            }
            catch
            {
                // Any database error makes the method return an empty string instead of throwing.
                return "";
            }
            finally
            {
                m_DBconn.Close();
            }

            return userType;
        }

        //获取所有那些不是直接继承Admin的用户名集合
        public string[] GetRootUsers()
        {
            // Collects the names of users whose User_Type is 全部, 有纸 or 无纸, skipping the user
            // literally named Admin. Rows with type Admin or with a parent name as their type fall
            // to the default case and are left out.
            OleDbConnection connctionConnection;
            connctionConnection = this.m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.Main);

            try
            {
                ArrayList rootUsers = new ArrayList();
                connctionConnection.Open();

                string strSql;
                strSql = "select * from userinfo";

                OleDbDataAdapter objDataAdapter = new OleDbDataAdapter(strSql, connctionConnection);
                DataSet objDataSet = new DataSet();
                objDataAdapter.Fill(objDataSet, "userinfo");

                DataRow[] objDataRow = objDataSet.Tables["userinfo"].Select();

                foreach (DataRow objRow in objDataRow)
                {
                    switch (objRow["User_Type"].ToString())
                    {
                        case "全部":
                        case "有纸":
                        case "无纸":
                            if (objRow["User_Name"].ToString() != "Admin")
                            {
                                rootUsers.Add(objRow["User_Name"].ToString());
                            }
                            break;
                        default:
                            break;
                    }
                }

                // When nothing matches, and also on any error, the caller receives a one-element
                // array holding an empty string rather than an empty array.
                if (rootUsers.Count == 0)
                {
                    return new string[] { "" };
                }

                string[] reUsers = new string[rootUsers.Count];
                for (int i = 0; i < rootUsers.Count; i++)
                {
                    // Every entry added above is a string, so the as-cast copies the values into
                    // the typed array unchanged.
                    reUsers[i] = rootUsers[i] as String;
                }

                return reUsers;

            }
            catch
            {
                return new string[] { "" };
            }
            finally
            {
                connctionConnection.Close();
            }

        }

        //获取用户明细表中所有的记录
        public DataSet GetAllUserInfo()
        {
            // Returns the full userinfo table in a DataSet table named userinfo, or null on any
            // error. A DataSet is disconnected, so it stays usable after the connection is closed.
            OleDbConnection connctionConnection;
            connctionConnection = this.m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.Main);

            try
            {
                connctionConnection.Open();

                string strSql;
                strSql = "select * from userinfo";

                OleDbDataAdapter objDataAdapter = new OleDbDataAdapter(strSql, connctionConnection);
                DataSet objDataSet = new DataSet();
                objDataAdapter.Fill(objDataSet, "userinfo");

                return objDataSet;

            }
            catch
            {
                return  null ;
            }
            finally
            {
                connctionConnection.Close();
            }

        }

        //删除一个用户
        public bool UserDel(string UserName)
        {
            // Deletes a user in two steps: it looks up the row's ObjectID by name, then deletes by
            // that ObjectID. The lookup runs outside the try, so errors from it propagate to the
            // caller.
            OleDbConnection connctionConnection;
            connctionConnection = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.Main);
            string strSql;
            strSql = "select * from userinfo where User_Name=?";

            OleDbDataAdapter objDataAdapter = new OleDbDataAdapter(strSql, connctionConnection);
            objDataAdapter.SelectCommand.Parameters.AddWithValue("@User_Name", UserName ?? string.Empty);
            DataSet objDataSet = new DataSet();
            objDataAdapter.Fill(objDataSet, "userinfo");

            string ReStr = string.Empty;
            DataRow[] objDataRow = objDataSet.Tables["userinfo"].Select();
            foreach (DataRow objRow in objDataRow)
            {
                if (objRow["User_Name"].ToString() == UserName)
                {
                    // ObjectID is placed into the delete text without quotes. If the user is not
                    // found, ReStr stays empty and the statement ends at "ObjectID = ", which
                    // cannot execute; the catch then returns false.
                    ReStr = objRow["ObjectID"].ToString();
                    break;
                }
            }

            string strSql2;
            strSql2 = "delete userinfo where ObjectID = " + ReStr;  

            OleDbCommand objCommand;
            objCommand = connctionConnection.CreateCommand();
            objCommand.CommandType = CommandType.Text;
            objCommand.CommandText = strSql2;

            try
            {
                connctionConnection.Open();
                objCommand.ExecuteNonQuery();
                connctionConnection.Close();
                return true;
            }
            catch
            {
                connctionConnection.Close();
                return false;
            }
        }

        /// <summary>
        /// 根据用户名获取父用户的用户名和密码
        /// </summary>
        public string GetParentUser(string UserName)
        {
            // Works like GetUserType, but returns "name|account|password" for the user whose
            // User_Type is a fixed type, or else for the parent named in that User_Type. The
            // stored password is passed through the processor's GetString before it is returned.
            OleDbConnection m_DBconn;
            m_DBconn = this.m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.Main);

            string userType = string.Empty;
            try
            {
                m_DBconn.Open();

                //---------------------------------------------------------------
                string strSql;
                strSql = "select * from userinfo where user_name = ?";

                OleDbDataAdapter objDataAdapter = new OleDbDataAdapter(strSql, m_DBconn);
                objDataAdapter.SelectCommand.Parameters.AddWithValue("@User_Name", UserName ?? string.Empty);
                DataSet objDataSet = new DataSet();
                objDataAdapter.Fill(objDataSet, "userinfo");

                string maxUser = string.Empty;
                DataRow rUser = null;
                DataRow[] objDataRow = objDataSet.Tables["userinfo"].Select();
                foreach (DataRow objRow in objDataRow)
                {
                    if (objRow["User_Name"].ToString() == UserName)
                    {
                        maxUser = objRow["User_Type"].ToString();
                        rUser = objRow;
                        break;
                    }
                }
                //---------------------------------------------------------------

                switch (maxUser)
                {
                    //当最大用户名为 全部,有纸, 无纸 Admin，返回这个用户名
                    case "全部":
                    case "有纸":
                    case "无纸":
                    case "Admin":
                        // When the user's own type is fixed, the user's own name, account and
                        // password are returned. For example, Admin with account A01 gives
                        // "Admin|A01|" followed by the GetString result of the stored password.
                        userType = rUser["User_Name"] + "|" + rUser["Account"] + "|" + this.m_objPara.SystemService.GetUtilityHandler().GetDataCrytographyManager().GetDefaultProcessor().GetString(rUser["PassWord"].ToString());
                        break;
                    default:
                        //再向上查询一级用户
                        strSql = "select * from userinfo where user_name = ?";

                        objDataAdapter = new OleDbDataAdapter(strSql, m_DBconn);
                        objDataAdapter.SelectCommand.Parameters.AddWithValue("@User_Name", maxUser);
                        objDataSet = new DataSet();
                        objDataAdapter.Fill(objDataSet, "userinfo");

                        DataRow[] objDataRow2 = objDataSet.Tables["userinfo"].Select();
                        foreach (DataRow objRow in objDataRow2)
                        {
                            if (objRow["User_Name"].ToString() == maxUser)
                            {
                                // If no parent row matches, rUser is left as the user's own row
                                // when the user was found. When the user itself was missing, rUser
                                // stays null and the next line throws, which the catch turns into
                                // "".
                                rUser = objRow;
                                break;
                            }
                        }

                        userType = rUser["User_Name"] + "|" + rUser["Account"] + "|" + this.m_objPara.SystemService.GetUtilityHandler().GetDataCrytographyManager().GetDefaultProcessor().GetString(rUser["PassWord"].ToString());
                        break;
                }
            }
            catch
            {
                // A missing default processor or any failed lookup ends here as an empty string.
                return "";
            }
            finally
            {
                m_DBconn.Close();
            }

            return userType;
        }
    }
}
