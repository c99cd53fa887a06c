using System;
using System.Data;
using System.Data.OleDb;
using com.obvolor.cusdeci.common.datatype;

namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// IParameterManager 的摘要说明。
	/// </summary>
	public interface IParameterManager : ICUSDECIUnit
	{
		DataSet GetParameter(string TableName);
		/// <summary>
		/// Columns limits which columns are returned; the overload below pairs dbfield and
		/// fieldvalue by index, so both arrays need the same length.
		/// </summary>
		DataSet GetParameter(string TableName,string[] Columns);
        DataSet GetParameter(string TableName, string[] dbfield, string[] fieldvalue);
		/// <summary>
		/// Runs the query text as given; callers supply the whole statement.
		/// </summary>
		DataSet Query(string strQuery);


		/// <summary>
		/// GetENField and GetCHField look up the two name forms of a field within one table; both
		/// need the table name.
		/// </summary>
		string GetENField(string field,string tablename);
			
		string GetCHField(string field,string tablename);		

        //测试参数库备份工具添加 20070920
        string GetENField2(string field, string tablename);

		string GetCHField2(string field,string tablename);		

		/// <summary>
		/// add, edit and delete use the connection supplied by the caller.
		/// </summary>
		void add(String TRADE_CO,String Full_Co,String Taxy_Rg_No,OleDbConnection Conn);
		/// <summary>
		/// OldTrade_Co selects the existing row, so the trade code itself can be changed in the
		/// same call.
		/// </summary>
		void edit(String OldTrade_Co,String TRADE_CO,String Full_Co,String Taxy_Rg_No,OleDbConnection Conn);
		void delete(String TRADE_CO,OleDbConnection Conn); 
		/// <summary>
		/// Writes the changes held in ds through the given adapter on Conn.
		/// </summary>
		void update(OleDbDataAdapter dataAdapter,DataSet ds,OleDbConnection Conn);
		bool Judge_Trade_co( string TRADE_CO );
		/// <summary>
		/// The parameterless overload takes no Condition string.
		/// </summary>
		DataSet CompanyQuery(string Condition);
		DataSet CompanyQuery();

		/// <summary>
		/// 查询手册信息
		/// </summary>
		/// <param name="MnlNo">手册编号</param>
		/// <returns>手册表头数据集</returns>
		DataSet GetMnlHD(string MnlNo);

		/// <summary>
		/// 查询手册信息
		/// </summary>
		/// <param name="MnlNo">手册编号</param>
		/// <param name="ContrNo">合同编号</param>
		/// <param name="Type">0：进口；1：出口</param>
		/// <returns>手册表体数据集</returns>
		DataSet GetMnlBY(string MnlNo,string ContrNo,string Type,string TradeMode);
		/// <summary>
		/// 获取手册表头记录
		/// </summary>
		/// <param name="ID">手册编号</param>
		/// <param name="TradeNo">经贸备案号</param>
		/// <returns>returns[0] == null :记录不存在。
		///			 returns[0] != null&amp;returns[1] == null :手册编号和经贸备案号不对应
		///			 returns[0] record</returns>
		object[] GetMnlHead(string ID,string TradeNo);

		/// <summary>
		/// 按流水号查询进口
		/// </summary>
		/// <param name="MnlNo">流水号</param>
		/// <returns>电子化手册流水表</returns>
		DataSet QueryMnlRec(string MnlNo);

		/// <summary>
		/// 删除电子化手册流水表进口+进口
		/// </summary>
		/// <param name="MnlNo">流水号</param>
		void DelMnlRec(string MnlNo);
		
		/// <summary>
		/// 更新电子化手册流水表
		/// </summary>
		/// <param name="mnl_Hd_Rec">电子化手册表头流水表</param>
		/// <param name="mnl_Im_Rec">电子化手册进口表体流水表</param>
		/// <param name="mnl_Ex_Rec">电子化手册出口表体流水表</param>
		void InsertMnlRec(Mnl_Hd_Rec mnl_Hd_Rec,Mnl_Im_Rec[] mnl_Im_Rec,Mnl_Ex_Rec[] mnl_Ex_Rec);

		/// <summary>
		/// Unlike add, this returns success and takes no connection from the caller.
		/// </summary>
		bool AddCompany(string TRADE_CO,string Full_Co,string Taxy_Rg_No);

		/// <summary>
		/// 修改企业税号
		/// </summary>
		/// <param name="TRADE_CO">10位海关编码</param>
		/// <param name="Taxy_Rg_No">税务登记号</param>
		/// <returns>true：成功； false：失败。</returns>
		bool ModifyTaxNo(string TRADE_CO,string Taxy_Rg_No);

		/// <summary>
		/// 查询申报要素
		/// </summary>
		/// <param name="HSCode"></param>
		/// <returns></returns>
		DataSet GetClassify(string HSCode);

	}
}
