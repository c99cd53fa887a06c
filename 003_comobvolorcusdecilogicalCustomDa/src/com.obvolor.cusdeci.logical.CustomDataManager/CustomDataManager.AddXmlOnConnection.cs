/*
 * Turns one customs declaration, given as XML, into rows of four tables and inserts them in a
 * single database transaction; a second method replaces the mapping between a pre-entry id and an
 * EDI id. AddCustomData has XmDataObjects split the XML into pipe-delimited strings, one per
 * record, and splits each into a row of the matching CustomData table: Form_Head, Form_List,
 * Cert_List or Container_number. It then opens the caller's connection and passes the data through
 * DataEncryptor.EncryptData. One reused OleDbDataAdapter writes the tables in the order head,
 * list, container, cert, and its insert command and table mapping are swapped before each table.
 * AddCustomData reports failure only as false, while AddPreEntryidMapping opens its own connection
 * and throws CusdeciException.
 */
using System;
using System.Data.OleDb;
using com.obvolor.cusdeci.common.log;
using com.obvolor.cusdeci.common.interfacedefination;
namespace com.obvolor.cusdeci.logical.CustomDataManager
{
    public partial class CustomDataManager : ICustomDataManager, IBackupManager, ICUSDECIUnit
    {
        /// <summary>
        /// 增加报关清单数据
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public bool AddCustomData(string xml, OleDbConnection Conn)
        {
            //建立数据集
            CustomData customData = new CustomData();

            //返回true/false
            bool bool_Retrun = false;

            // Any exception raised in this block ends in the outer catch below and becomes false,
            // so callers never see an exception from this method. That includes the
            // CusdeciException thrown by the inner catch.
            try
            {
                //获取表头
                XmDataObjects xmds = new XmDataObjects(xml);

                // The header is the one required part: when it is null the method returns false
                // before the connection is touched. Each element is cast to string, so a
                // non-string element throws InvalidCastException, which also ends as false.
                object[] header = xmds.GetCustomHeader();

                if (header == null)
                {

                    return false;
                }

                // Only the first header element is used. Split keeps empty fields, so "I||0101"
                // gives three values, "I", "" and "0101", and every value keeps its position.
                string[] objHeader = ((string)header[0]).Split('|');

                // Rows.Add fills columns by position in the table's column order, so the field
                // order in the string must match the Form_Head column order. Fewer values than
                // columns leave the remaining columns at their defaults, and more values than
                // columns throw, which gives false.
                customData.Form_Head.Rows.Add(objHeader );

                //表体
                object[] customList = xmds.GetCustomList();

                // Body rows are optional. When the list is null the table stays empty, and the
                // adapter's Update on an empty table sends no inserts.
                if (customList != null)
                {
                    for (int i = 0; i < customList.Length; i++)
                    {
                        // Each string becomes one Form_List row, split and placed by position in
                        // the same way as the header.
                        string[] objTemp = ((string)customList[i]).Split('|');

                        customData.Form_List.Rows.Add(objTemp);
                    }
                }


                //单证

                object[] certList = xmds.GetCertList();

                // Certificate rows are optional in the same way. They are parsed before containers
                // but written to the database after them.
                if (certList != null)
                {
                    for (int i = 0; i < certList.Length; i++)
                    {
                        // Fields fill the Cert_List columns by position.
                        string[] objCert = ((string)certList[i]).Split('|');

                        customData.Cert_List.Rows.Add(objCert);
                    }
                }

                //集装箱

                object[] okObject = xmds.GetContainerNumber();

                // Container rows are optional too. A null result leaves Container_number empty.
                if (okObject != null)
                {
                    for (int i = 0; i < okObject.Length; i++)
                    {
                        // Each string becomes one Container_number row, with fields placed by
                        // position.
                        string[] objConianer = ((string)okObject[i]).Split('|');

                        customData.Container_number.Rows.Add(objConianer);
                    }
                }


                //创建数据库适配器
                OleDbDataAdapter myAdapater = new OleDbDataAdapter();

                // The connection is checked only after all parsing is done, so a null connection
                // returns false and the parsed data is dropped unused.
                OleDbConnection cn = Conn;

                // No transaction exists yet at this point, so returning here leaves nothing to
                // roll back.
                if (cn == null)
                {
                    return false;
                }

                // This method opens and closes the caller's connection itself, so the connection
                // must be passed in closed. Opening one that is already open throws, and the outer
                // catch turns that into false.
                cn.Open();
                // One transaction covers the inserts into all four tables, so a failure in any of
                // them undoes the others on rollback.
                OleDbTransaction tra = cn.BeginTransaction();

                // The value returned by EncryptData replaces customData. The Update calls below
                // therefore write the tables of the returned object, not the ones filled above.
                customData = com.obvolor.cusdeci.logical.CustomDataManager.DataEncryptor.EncryptData(customData);
                try
                {
                    // A new command is built for each table. It needs both the connection and the
                    // transaction, because an OleDb command run on a connection with a pending
                    // local transaction must be enlisted in it.
                    OleDbCommand myConnecter = new OleDbCommand();

                    // The command runs on the same connection the transaction was started on.
                    myConnecter.Connection = cn;

                    // This enlists the Form_Head inserts in tra, so they commit or roll back with
                    // the other three tables.
                    myConnecter.Transaction = tra;
                    //Form_Head
                    myConnecter.CommandText = "INSERT INTO Form_Head(ie_flag, pre_entry_id, customs_id, manual_no, contr_no, i_e_date, d_date, trade_co, trade_name, owner_code, owner_name, agent_code, agent_name, traf_mode, traf_name, voyage_no, bill_no, trade_mode, cut_mode, in_ratio, pay_way, lisence_no, trade_country, distinate_port, district_code, appr_no, trans_mode, fee_mark, fee_rate, fee_curr, insur_mark, insur_rate, insur_curr, other_mark, other_rate, other_curr, pack_no, wrap_type, gross_wt, net_wt, ex_source, type_er, entry_group, is_status, username, create_date, del_flag, RaDeclNo, RaManualNo, StoreNo, PrdtID, i_e_port, print_date, note_s) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                    // OleDb binds "?" placeholders by position and ignores parameter names. The 54
                    // parameters must therefore be added in exactly the order of the 54 columns in
                    // the INSERT. The last argument is the source column, which tells the adapter
                    // which DataRow column supplies the value for each row. The size is the
                    // declared maximum length of the value.
                    myConnecter.Parameters.Add(new OleDbParameter("ie_flag", OleDbType.VarChar, 1, "ie_flag"));
                    myConnecter.Parameters.Add(new OleDbParameter("pre_entry_id", OleDbType.VarChar, 50, "pre_entry_id"));
                    myConnecter.Parameters.Add(new OleDbParameter("customs_id", OleDbType.VarChar, 50, "customs_id"));
                    myConnecter.Parameters.Add(new OleDbParameter("manual_no", OleDbType.VarChar, 70, "manual_no"));
                    myConnecter.Parameters.Add(new OleDbParameter("contr_no", OleDbType.VarChar, 70, "contr_no"));
                    myConnecter.Parameters.Add(new OleDbParameter("i_e_date", OleDbType.VarChar, 10, "i_e_date"));
                    myConnecter.Parameters.Add(new OleDbParameter("d_date", OleDbType.VarChar, 10, "d_date"));
                    myConnecter.Parameters.Add(new OleDbParameter("trade_co", OleDbType.VarChar, 30, "trade_co"));
                    // Name fields such as this one are declared up to 350 characters, while code
                    // fields are declared much shorter.
                    myConnecter.Parameters.Add(new OleDbParameter("trade_name", OleDbType.VarChar, 350, "trade_name"));
                    myConnecter.Parameters.Add(new OleDbParameter("owner_code", OleDbType.VarChar, 30, "owner_code"));
                    myConnecter.Parameters.Add(new OleDbParameter("owner_name", OleDbType.VarChar, 350, "owner_name"));
                    myConnecter.Parameters.Add(new OleDbParameter("agent_code", OleDbType.VarChar, 50, "agent_code"));
                    myConnecter.Parameters.Add(new OleDbParameter("agent_name", OleDbType.VarChar, 350, "agent_name"));
                    myConnecter.Parameters.Add(new OleDbParameter("traf_mode", OleDbType.VarChar, 50, "traf_mode"));
                    myConnecter.Parameters.Add(new OleDbParameter("traf_name", OleDbType.VarChar, 350, "traf_name"));
                    myConnecter.Parameters.Add(new OleDbParameter("voyage_no", OleDbType.VarChar, 32, "voyage_no"));
                    myConnecter.Parameters.Add(new OleDbParameter("bill_no", OleDbType.VarChar, 32, "bill_no"));
                    myConnecter.Parameters.Add(new OleDbParameter("trade_mode", OleDbType.VarChar, 4, "trade_mode"));
                    myConnecter.Parameters.Add(new OleDbParameter("cut_mode", OleDbType.VarChar, 3, "cut_mode"));
                    myConnecter.Parameters.Add(new OleDbParameter("in_ratio", OleDbType.VarChar, 20, "in_ratio"));
                    myConnecter.Parameters.Add(new OleDbParameter("pay_way", OleDbType.VarChar, 1, "pay_way"));
                    myConnecter.Parameters.Add(new OleDbParameter("lisence_no", OleDbType.VarChar, 20, "lisence_no"));
                    myConnecter.Parameters.Add(new OleDbParameter("trade_country", OleDbType.VarChar, 3, "trade_country"));
                    myConnecter.Parameters.Add(new OleDbParameter("distinate_port", OleDbType.VarChar, 4, "distinate_port"));
                    myConnecter.Parameters.Add(new OleDbParameter("district_code", OleDbType.VarChar, 5, "district_code"));
                    myConnecter.Parameters.Add(new OleDbParameter("appr_no", OleDbType.VarChar, 32, "appr_no"));
                    myConnecter.Parameters.Add(new OleDbParameter("trans_mode", OleDbType.VarChar, 1, "trans_mode"));
                    myConnecter.Parameters.Add(new OleDbParameter("fee_mark", OleDbType.VarChar, 1, "fee_mark"));
                    myConnecter.Parameters.Add(new OleDbParameter("fee_rate", OleDbType.VarChar, 20, "fee_rate"));
                    myConnecter.Parameters.Add(new OleDbParameter("fee_curr", OleDbType.VarChar, 3, "fee_curr"));
                    myConnecter.Parameters.Add(new OleDbParameter("insur_mark", OleDbType.VarChar, 1, "insur_mark"));
                    myConnecter.Parameters.Add(new OleDbParameter("insur_rate", OleDbType.VarChar, 20, "insur_rate"));
                    myConnecter.Parameters.Add(new OleDbParameter("insur_curr", OleDbType.VarChar, 3, "insur_curr"));
                    myConnecter.Parameters.Add(new OleDbParameter("other_mark", OleDbType.VarChar, 1, "other_mark"));
                    myConnecter.Parameters.Add(new OleDbParameter("other_rate", OleDbType.VarChar, 20, "other_rate"));
                    myConnecter.Parameters.Add(new OleDbParameter("other_curr", OleDbType.VarChar, 3, "other_curr"));
                    myConnecter.Parameters.Add(new OleDbParameter("pack_no", OleDbType.VarChar, 20, "pack_no"));
                    myConnecter.Parameters.Add(new OleDbParameter("wrap_type", OleDbType.VarChar, 32, "wrap_type"));
                    myConnecter.Parameters.Add(new OleDbParameter("gross_wt", OleDbType.VarChar, 20, "gross_wt"));
                    myConnecter.Parameters.Add(new OleDbParameter("net_wt", OleDbType.VarChar, 20, "net_wt"));
                    myConnecter.Parameters.Add(new OleDbParameter("ex_source", OleDbType.VarChar, 20, "ex_source"));
                    myConnecter.Parameters.Add(new OleDbParameter("type_er", OleDbType.VarChar, 4, "type_er"));
                    myConnecter.Parameters.Add(new OleDbParameter("entry_group", OleDbType.VarChar, 4, "entry_group"));
                    myConnecter.Parameters.Add(new OleDbParameter("is_status", OleDbType.VarChar, 30, "is_status"));
                    myConnecter.Parameters.Add(new OleDbParameter("username", OleDbType.VarChar, 18, "username"));
                    // create_date is declared with length 19 here, but with length 10 in the
                    // Form_List command.
                    myConnecter.Parameters.Add(new OleDbParameter("create_date", OleDbType.VarChar, 19, "create_date"));
                    myConnecter.Parameters.Add(new OleDbParameter("del_flag", OleDbType.VarChar, 1, "del_flag"));
                    myConnecter.Parameters.Add(new OleDbParameter("RaDeclNo", OleDbType.VarChar, 18, "RaDeclNo"));
                    myConnecter.Parameters.Add(new OleDbParameter("RaManualNo", OleDbType.VarChar, 12, "RaManualNo"));
                    myConnecter.Parameters.Add(new OleDbParameter("StoreNo", OleDbType.VarChar, 32, "StoreNo"));
                    myConnecter.Parameters.Add(new OleDbParameter("PrdtID", OleDbType.VarChar, 8, "PrdtID"));
                    myConnecter.Parameters.Add(new OleDbParameter("i_e_port", OleDbType.VarChar, 4, "i_e_port"));
                    myConnecter.Parameters.Add(new OleDbParameter("print_date", OleDbType.VarChar, 10, "print_date"));
                    // This last parameter matches the last column, note_s, and keeps the
                    // positional list aligned with the 54 placeholders.
                    myConnecter.Parameters.Add(new OleDbParameter("note_s", OleDbType.VarChar, 350, "note_s"));
                    // The adapter is reused for all four tables. Clearing first leaves only the
                    // current table's mapping, with source "Table" mapped to the DataTable name
                    // and each column mapped to the same name.
                    myAdapater.TableMappings.Clear();
                    //进行数据映射
                    myAdapater.TableMappings.AddRange(
                        new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "Form_Head", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ie_flag", "ie_flag"),
                        new System.Data.Common.DataColumnMapping("pre_entry_id", "pre_entry_id"),
                        new System.Data.Common.DataColumnMapping("customs_id", "customs_id"),
                        new System.Data.Common.DataColumnMapping("manual_no", "manual_no"),
                        new System.Data.Common.DataColumnMapping("contr_no", "contr_no"),
                        new System.Data.Common.DataColumnMapping("i_e_date", "i_e_date"),
                        new System.Data.Common.DataColumnMapping("d_date", "d_date"),
                        new System.Data.Common.DataColumnMapping("trade_co", "trade_co"),
                        new System.Data.Common.DataColumnMapping("trade_name", "trade_name"),
                        new System.Data.Common.DataColumnMapping("owner_code", "owner_code"),
                        new System.Data.Common.DataColumnMapping("owner_name", "owner_name"),
                        new System.Data.Common.DataColumnMapping("agent_code", "agent_code"),
                        new System.Data.Common.DataColumnMapping("agent_name", "agent_name"),
                        new System.Data.Common.DataColumnMapping("traf_mode", "traf_mode"),
                        new System.Data.Common.DataColumnMapping("traf_name", "traf_name"),
                        new System.Data.Common.DataColumnMapping("voyage_no", "voyage_no"),
                        new System.Data.Common.DataColumnMapping("bill_no", "bill_no"),
                        new System.Data.Common.DataColumnMapping("trade_mode", "trade_mode"),
                        new System.Data.Common.DataColumnMapping("cut_mode", "cut_mode"),
                        new System.Data.Common.DataColumnMapping("in_ratio", "in_ratio"),
                        new System.Data.Common.DataColumnMapping("pay_way", "pay_way"),
                        new System.Data.Common.DataColumnMapping("lisence_no", "lisence_no"),
                        new System.Data.Common.DataColumnMapping("trade_country", "trade_country"),
                        new System.Data.Common.DataColumnMapping("distinate_port", "distinate_port"),
                        new System.Data.Common.DataColumnMapping("district_code", "district_code"),
                        new System.Data.Common.DataColumnMapping("appr_no", "appr_no"),
                        new System.Data.Common.DataColumnMapping("trans_mode", "trans_mode"),
                        new System.Data.Common.DataColumnMapping("fee_mark", "fee_mark"),
                        new System.Data.Common.DataColumnMapping("fee_rate", "fee_rate"),
                        new System.Data.Common.DataColumnMapping("fee_curr", "fee_curr"),
                        new System.Data.Common.DataColumnMapping("insur_mark", "insur_mark"),
                        new System.Data.Common.DataColumnMapping("insur_rate", "insur_rate"),
                        new System.Data.Common.DataColumnMapping("insur_curr", "insur_curr"),
                        new System.Data.Common.DataColumnMapping("other_mark", "other_mark"),
                        new System.Data.Common.DataColumnMapping("other_rate", "other_rate"),
                        new System.Data.Common.DataColumnMapping("other_curr", "other_curr"),
                        new System.Data.Common.DataColumnMapping("pack_no", "pack_no"),
                        new System.Data.Common.DataColumnMapping("wrap_type", "wrap_type"),
                        new System.Data.Common.DataColumnMapping("gross_wt", "gross_wt"),
                        new System.Data.Common.DataColumnMapping("net_wt", "net_wt"),
                        new System.Data.Common.DataColumnMapping("ex_source", "ex_source"),
                        new System.Data.Common.DataColumnMapping("type_er", "type_er"),
                        new System.Data.Common.DataColumnMapping("entry_group", "entry_group"),
                        new System.Data.Common.DataColumnMapping("is_status", "is_status"),
                        new System.Data.Common.DataColumnMapping("username", "username"),
                        new System.Data.Common.DataColumnMapping("create_date", "create_date"),
                        new System.Data.Common.DataColumnMapping("del_flag", "del_flag"),
                        new System.Data.Common.DataColumnMapping("RaDeclNo", "RaDeclNo"),
                        new System.Data.Common.DataColumnMapping("RaManualNo", "RaManualNo"),
                        new System.Data.Common.DataColumnMapping("StoreNo", "StoreNo"),
                        new System.Data.Common.DataColumnMapping("PrdtID", "PrdtID"),
                        new System.Data.Common.DataColumnMapping("i_e_port", "i_e_port"),
                        new System.Data.Common.DataColumnMapping("print_date", "print_date"),
                        new System.Data.Common.DataColumnMapping("note_s", "note_s")})});

                    //执行批量插入
                    myAdapater.InsertCommand = myConnecter;

                    //登记表
                    myAdapater.Update(customData.Form_Head);


                    //表体
                    myConnecter = new OleDbCommand();

                    // Form_List takes 24 columns, and they are bound by position to the 24
                    // parameters below.
                    myConnecter.CommandText = @"INSERT INTO Form_List(pre_entry_id, g_no, code_t, code_s, g_name, g_model, qty_1, g_unit, decl_price, trade_total, trade_curr, qty_conv, unit_1, ver_no, prdt_no, use_to, origin_country, contr_item, qty_2, unit_2, duty_mode, work_usd, create_date, entry_group) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";


                    // A fresh command starts with no connection or transaction, so both are set
                    // again here.
                    myConnecter.Connection = cn;
                    // Enlisting in the same tra keeps the body rows inside the single transaction.
                    myConnecter.Transaction = tra;
                    // The positional rule holds here too: the parameter order must follow the
                    // column list of this INSERT, and each source column names the Form_List
                    // column read for each row.
                    myConnecter.Parameters.Add(new OleDbParameter("pre_entry_id", OleDbType.VarChar, 50, "pre_entry_id"));
                    myConnecter.Parameters.Add(new OleDbParameter("g_no", OleDbType.VarChar, 4, "g_no"));
                    myConnecter.Parameters.Add(new OleDbParameter("code_t", OleDbType.VarChar, 30, "code_t"));
                    myConnecter.Parameters.Add(new OleDbParameter("code_s", OleDbType.VarChar, 30, "code_s"));
                    myConnecter.Parameters.Add(new OleDbParameter("g_name", OleDbType.VarChar, 350, "g_name"));
                    myConnecter.Parameters.Add(new OleDbParameter("g_model", OleDbType.VarChar, 350, "g_model"));
                    myConnecter.Parameters.Add(new OleDbParameter("qty_1", OleDbType.VarChar, 20, "qty_1"));
                    myConnecter.Parameters.Add(new OleDbParameter("g_unit", OleDbType.VarChar, 3, "g_unit"));
                    myConnecter.Parameters.Add(new OleDbParameter("decl_price", OleDbType.VarChar, 20, "decl_price"));
                    myConnecter.Parameters.Add(new OleDbParameter("trade_total", OleDbType.VarChar, 20, "trade_total"));
                    myConnecter.Parameters.Add(new OleDbParameter("trade_curr", OleDbType.VarChar, 3, "trade_curr"));
                    myConnecter.Parameters.Add(new OleDbParameter("qty_conv", OleDbType.VarChar, 20, "qty_conv"));
                    myConnecter.Parameters.Add(new OleDbParameter("unit_1", OleDbType.VarChar, 3, "unit_1"));
                    myConnecter.Parameters.Add(new OleDbParameter("ver_no", OleDbType.VarChar, 32, "ver_no"));
                    myConnecter.Parameters.Add(new OleDbParameter("prdt_no", OleDbType.VarChar, 32, "prdt_no"));
                    myConnecter.Parameters.Add(new OleDbParameter("use_to", OleDbType.VarChar, 2, "use_to"));
                    myConnecter.Parameters.Add(new OleDbParameter("origin_country", OleDbType.VarChar, 30, "origin_country"));
                    myConnecter.Parameters.Add(new OleDbParameter("contr_item", OleDbType.VarChar, 9, "contr_item"));
                    myConnecter.Parameters.Add(new OleDbParameter("qty_2", OleDbType.VarChar, 20, "qty_2"));
                    myConnecter.Parameters.Add(new OleDbParameter("unit_2", OleDbType.VarChar, 3, "unit_2"));
                    myConnecter.Parameters.Add(new OleDbParameter("duty_mode", OleDbType.VarChar, 1, "duty_mode"));
                    myConnecter.Parameters.Add(new OleDbParameter("work_usd", OleDbType.VarChar, 20, "work_usd"));
                    // This column has the same name as in Form_Head but a different declared
                    // length.
                    myConnecter.Parameters.Add(new OleDbParameter("create_date", OleDbType.VarChar, 10, "create_date"));
                    myConnecter.Parameters.Add(new OleDbParameter("entry_group", OleDbType.VarChar, 4, "entry_group"));

                    // This clears the Form_Head mapping so the adapter maps only Form_List for the
                    // next Update.
                    myAdapater.TableMappings.Clear();
                    //进行数据映射
                    myAdapater.TableMappings.AddRange(
                        new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "Form_List", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("pre_entry_id", "pre_entry_id"),
                        new System.Data.Common.DataColumnMapping("g_no", "g_no"),
                        new System.Data.Common.DataColumnMapping("code_t", "code_t"),
                        new System.Data.Common.DataColumnMapping("code_s", "code_s"),
                        new System.Data.Common.DataColumnMapping("g_name", "g_name"),
                        new System.Data.Common.DataColumnMapping("g_model", "g_model"),
                        new System.Data.Common.DataColumnMapping("qty_1", "qty_1"),
                        new System.Data.Common.DataColumnMapping("g_unit", "g_unit"),
                        new System.Data.Common.DataColumnMapping("decl_price", "decl_price"),
                        new System.Data.Common.DataColumnMapping("trade_total", "trade_total"),
                        new System.Data.Common.DataColumnMapping("trade_curr", "trade_curr"),
                        new System.Data.Common.DataColumnMapping("qty_conv", "qty_conv"),
                        new System.Data.Common.DataColumnMapping("unit_1", "unit_1"),
                        new System.Data.Common.DataColumnMapping("ver_no", "ver_no"),
                        new System.Data.Common.DataColumnMapping("prdt_no", "prdt_no"),
                        new System.Data.Common.DataColumnMapping("use_to", "use_to"),
                        new System.Data.Common.DataColumnMapping("origin_country", "origin_country"),
                        new System.Data.Common.DataColumnMapping("contr_item", "contr_item"),
                        new System.Data.Common.DataColumnMapping("qty_2", "qty_2"),
                        new System.Data.Common.DataColumnMapping("unit_2", "unit_2"),
                        new System.Data.Common.DataColumnMapping("duty_mode", "duty_mode"),
                        new System.Data.Common.DataColumnMapping("work_usd", "work_usd"),
                        new System.Data.Common.DataColumnMapping("create_date", "create_date"),
                        new System.Data.Common.DataColumnMapping("entry_group", "entry_group")})});

                    //执行批量插入
                    myAdapater.InsertCommand = myConnecter;

                    //登记表
                    myAdapater.Update(customData.Form_List);

                    //集装箱
                    myConnecter = new OleDbCommand();

                    // Container_number gets five columns, bound by position to the five parameters
                    // below.
                    myConnecter.CommandText = @"INSERT INTO Container_number(pre_entry_id, order_no, container_no, container_model, container_wt) VALUES (?, ?, ?, ?, ?)";

                    // The connection and transaction are set again on the new command, for the
                    // same reason as above.
                    myConnecter.Connection = cn;
                    myConnecter.Transaction = tra;
                    // Parameter order follows the column list. pre_entry_id comes first in every
                    // detail table.
                    myConnecter.Parameters.Add(new OleDbParameter("pre_entry_id", OleDbType.VarChar, 50, "pre_entry_id"));
                    myConnecter.Parameters.Add(new OleDbParameter("order_no", OleDbType.VarChar, 4, "order_no"));
                    myConnecter.Parameters.Add(new OleDbParameter("container_no", OleDbType.VarChar, 70, "container_no"));
                    myConnecter.Parameters.Add(new OleDbParameter("container_model", OleDbType.VarChar, 1, "container_model"));
                    myConnecter.Parameters.Add(new OleDbParameter("container_wt", OleDbType.VarChar, 20, "container_wt"));
                    // This replaces the Form_List mapping with the Container_number mapping before
                    // this table's Update.
                    myAdapater.TableMappings.Clear();
                    //进行数据映射
                    myAdapater.TableMappings.AddRange(
                        new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "Container_number", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("pre_entry_id", "pre_entry_id"),
                        new System.Data.Common.DataColumnMapping("order_no", "order_no"),
                        new System.Data.Common.DataColumnMapping("container_no", "container_no"),
                        new System.Data.Common.DataColumnMapping("container_model", "container_model"),
                        new System.Data.Common.DataColumnMapping("container_wt", "container_wt")})});

                    //执行批量插入
                    myAdapater.InsertCommand = myConnecter;

                    //登记表
                    myAdapater.Update(customData.Container_number);

                    //单证
                    myConnecter = new OleDbCommand();
                    // Certificates are written last. Because all four writes share tra, the order
                    // only decides which table a failure stops at, not what gets committed.
                    myConnecter.Transaction = tra;
                    myConnecter.Connection = cn;
                    // Cert_List gets four columns, bound by position to the four parameters below.
                    myConnecter.CommandText = @"INSERT INTO Cert_List(pre_entry_id, order_no, docu_code, cert_code) VALUES (?, ?, ?, ?)";


                    // The connection is assigned a second time with the same value, so it stays
                    // cn.
                    myConnecter.Connection = cn;
                    // The order here must match the column list of the Cert_List INSERT.
                    myConnecter.Parameters.Add(new OleDbParameter("pre_entry_id", OleDbType.VarChar, 50, "pre_entry_id"));
                    myConnecter.Parameters.Add(new OleDbParameter("order_no", OleDbType.VarChar, 4, "order_no"));
                    myConnecter.Parameters.Add(new OleDbParameter("docu_code", OleDbType.VarChar, 1, "docu_code"));
                    myConnecter.Parameters.Add(new OleDbParameter("cert_code", OleDbType.VarChar, 70, "cert_code"));

                    // This clears the container mapping so only the Cert_List mapping applies to
                    // the last Update.
                    myAdapater.TableMappings.Clear();
                    //进行数据映射
                    myAdapater.TableMappings.AddRange(
                        new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "Cert_List", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("pre_entry_id", "pre_entry_id"),
                        new System.Data.Common.DataColumnMapping("order_no", "order_no"),
                        new System.Data.Common.DataColumnMapping("docu_code", "docu_code"),
                        new System.Data.Common.DataColumnMapping("cert_code", "cert_code")})});

                    //执行批量插入
                    myAdapater.InsertCommand = myConnecter;

                    //登记表
                    myAdapater.Update(customData.Cert_List);

                    // Commit runs only after all four Update calls have returned without throwing,
                    // so a partial declaration is never committed.
                    tra.Commit();

                    // This is the only place the result becomes true. Every other path returns
                    // false.
                    bool_Retrun = true;
                }
                catch (Exception ex)
                {
                    // The rollback undoes every row inserted so far by any of the four tables. The
                    // wrapped exception is then thrown, and the outer catch turns it into false.
                    tra.Rollback();

                    // The wrapper receives the error code, a message, the log handler from the
                    // system service, and the original exception.
                    throw new CusdeciException(ErrorCode.ECode_DataBase, "添加单证信息错误", m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), ex);
                }
                finally
                {
                    // The caller's connection is closed on commit and on rollback alike, so it is
                    // handed back closed either way.
                    cn.Close();
                }
            }
            catch
            {
                // Parse errors, a connection that is already open, and database failures all end
                // here the same way, and the exception is dropped.
                bool_Retrun = false;
            }

            // The result is true only when the commit succeeded.
            return bool_Retrun;
        }


        /// <summary>
        /// 新增编辑映射
        /// </summary>
        /// <param name="EDIID"></param>
        /// <param name="strPreEntryID"></param>
        public void AddPreEntryidMapping(string EDIID, string strPreEntryID)
        {

            // Unlike AddCustomData, this method gets its own connection from the data access
            // manager. Open and BeginTransaction sit before the try, so their exceptions propagate
            // unwrapped and without a rollback.
            OleDbConnection conn = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.CusdeciV403);
            conn.Open();

            OleDbTransaction tran = conn.BeginTransaction();

            // One command, already enlisted in tran, is reused for both statements.
            OleDbCommand cmd = conn.CreateCommand();
            cmd.Transaction = tran;

            try
            {
                //先删除该预录入编号下的所有映射信息。
                string CMD1 = @"DELETE FROM PreEntryidMapping WHERE pre_entry_id = ?";

                //增加预录入编号与EDIID的映射关系
                string strCMD = "INSERT INTO PreEntryidMapping( pre_entry_id , edi_id) VALUES ( ?, ?)";

                // Deleting before inserting means that after the commit the table holds, for this
                // pre_entry_id, only the pair inserted here. Calling the method twice with the
                // same id replaces the mapping instead of adding a second row.
                cmd.CommandText = CMD1;
                // The reused command keeps its parameters between statements, and OleDb binds them
                // by position, so they are cleared before each statement.
                cmd.Parameters.Clear();
                // A null id is sent as string.Empty, so the parameter value is never null.
                cmd.Parameters.AddWithValue("pre_entry_id", strPreEntryID ?? string.Empty);
                cmd.ExecuteNonQuery();
                cmd.CommandText = strCMD;
                cmd.Parameters.Clear();
                // For example, EDIID "E1" and id "P1" first delete every row whose pre_entry_id is
                // "P1", then insert the pair ("P1", "E1"). The parameter order matches the column
                // order.
                cmd.Parameters.AddWithValue("pre_entry_id", strPreEntryID ?? string.Empty);
                // A null EDIID is stored as string.Empty.
                cmd.Parameters.AddWithValue("edi_id", EDIID ?? string.Empty);
                cmd.ExecuteNonQuery();

                // Both statements commit together, so the old mapping is never removed without the
                // new one being stored.
                tran.Commit();
            }
            catch (Exception ex)
            {
                // A failing rollback is swallowed, so the error that is wrapped and thrown is
                // always the original one.
                try
                {
                    tran.Rollback();
                }
                catch { }

                // Unlike AddCustomData, this exception reaches the caller instead of being turned
                // into a return value.
                throw new CusdeciException(ErrorCode.ECode_DataBase, "添加单证信息错误", m_objPara.SystemService.GetUtilityHandler().GetLogHandler(), ex);
            }
            finally
            {
                // The connection opened above is closed after either a commit or a rollback.
                conn.Close();
            }
        }
    }
}
