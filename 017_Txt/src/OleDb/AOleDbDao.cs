/*
 * Builds and runs parameterized SQL over OLE DB for one table, turning enum-described columns and
 * model objects into insert, delete, update, select and aggregate statements. Every command is
 * created on the shared conn and trans, gets its values bound positionally by SetCmdParameter in
 * the same order as the "?" markers, and is traced by OutputCmd when debugging is on. Key handling
 * has two modes: with SEQ_NAME set, the key comes from an Oracle sequence before the insert; with
 * only SEQ_COL set, the key column is stripped from insert and update SQL. FirstRow and MaxRows
 * are instance state that page every later reader- or table-based query.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Diagnostics;
using System.Data.OleDb;
using System.Data.Common;

namespace com.obvolor.BellaLio.OleDb{
	public abstract partial class AOleDbDao : ADaoReflector{
		/// <summary>
		/// Shared by every command this instance creates, so all statements run on the same
		/// connection and inside the same transaction.
		/// </summary>
		public readonly OleDbConnection conn;
		public readonly OleDbTransaction trans;
		/// <summary>
		/// Key column value; its ToString() is matched as text against the generated SQL, so it
		/// must print exactly as the column name appears there.
		/// </summary>
		public readonly Object SEQ_COL;
		public readonly String SEQ_NAME;
		/// <summary>
		/// Enum value arrays filled once in the constructor; position i of dbCols pairs with
		/// position i of modelCols, and the same holds for the key arrays.
		/// </summary>
		private readonly IList dbCols, modelCols, dbKeys, modelKeys;

		/// <summary>
		/// 要获取的第一条记录的索引（从 1 开始）
		/// </summary>
		public int FirstRow {
			// Unset (0) means no rows are skipped, because the skip loops run firstRow - 1 times.
			get { return firstRow; }
			set {
				// Zero can never be set again through this setter, so once paging is on it stays
				// on for this instance.
				if(value <= 0) throw new BellaLioException("设置要获取的第一条记录索引必须大于0");
				firstRow = value;
			}
		}
		/// <summary>
		/// 要获取的最多记录数
		/// </summary>
		public int MaxRows {
			// Unset (0) means no limit in the reader helpers and a full table from MultiQuery.
			get { return maxRows; }
			set {
				// Same rule as FirstRow: only positive values are accepted.
				if(value <= 0) throw new BellaLioException("设置要获取的最多记录数必须大于0");
				maxRows = value;
			}
		}
		private int firstRow = 0;
		private int maxRows = 0;

		/// <summary>
		/// 构造 Dao 时将被放入缓存中，构造时会完成反射机制，检查枚举中声明的常量是否与 Model 的类属性一致。
		/// 构造时进行一次反射构造，目的是为了后台检查配置的变动是否与数据库配置一致。
		/// Dao 使用时将完成运行时指定反射过程。
		/// </summary>
		/// <param name="tableName">对应的表格名字</param>
		/// <param name="oraSeqName">Oracle 中 Sequence 序列的名字</param>
		/// <param name="comm">对应的数据库访问接口</param>
		/// <param name="seqCol">自增长字段，没有时用 NULL</param>
		/// <param name="dbCols">数据库表格列枚举类型 sconFuncDAO enumColName</param>
		/// <param name="dbKeys">数据库表格主键列枚举类型</param>
		/// <param name="model">对应的 com.obvolor.Dao.Model 的数据</param>
		/// <param name="cols">model 的类属性枚举类型，与 dbCols 模型必须对应一致，可使用 dbCols 中相关值类型</param>
		/// <param name="keys">model 的类属性主键枚举类型，与 dbKeys 模型必须对应一致，可使用 dbCols 中相关值类型</param>
		public AOleDbDao(
			OleDbConnection conn, OleDbTransaction trans,
			String tableName, String oraSeqName,
			Object seqCol, 
			Type dbCols, Type dbKeys, 
			Type model, Type cols, Type keys)
			:base(tableName, dbCols, dbKeys, model, cols, keys)
		{
			this.conn = conn;
			this.trans = trans;
			SEQ_COL = seqCol;
			SEQ_NAME = oraSeqName;
			// The enum types are resolved by the base constructor; here only their values are
			// taken, in declaration order.
			this.dbCols = Enum.GetValues(DB_COLS_TYPE);
			this.modelCols = Enum.GetValues(COLS_TYPE);
			this.dbKeys = Enum.GetValues(DB_KEYS_TYPE);
			this.modelKeys = Enum.GetValues(KEYS_TYPE);
			// Equal counts are required because later code pairs database and model columns by
			// position, e.g. Insert(model) sends dbCols with values read through modelCols.
			if(this.dbCols.Count != this.modelCols.Count)
				throw new BellaLioException("构造方法出错，Dao 与 Model 相对应的字段枚举值数量不一致！\nDao 中字段为 " + this.dbCols.Count + " 个，Model 类中字段为 " + this.modelCols.Count + " 个。");
			if(this.dbKeys.Count != this.modelKeys.Count)
				throw new BellaLioException("构造方法出错，Dao 与 Model 相对应的主键枚举值数量不一致！\nDao 中主键字段为 " + this.dbKeys.Count + " 个，Model 类中主键字段为 " + this.modelKeys.Count + " 个。");
			return;
		}
		#region Method: insert
		/// <summary>
		/// 插入新记录, 如果 SEQ_NAME 不为空，即当前为 Oracle 模式，先从序列中取得主键值再插入
		/// </summary>
		/// <param name="model">数据库模型实例</param>
		/// <returns>插入记录的 ID</returns>
		public Int64 Insert(IModel model)
		{
			// Stays 0 unless a sequence value is fetched, and is returned only in sequence mode.
			Int64 id = 0;
			if(SEQ_NAME != null)
			{
				// The sequence is read in its own round trip and written into the model before the
				// values are collected, so the insert carries the new key.
				id = GetSeqNextForOracle();
				SetValue(model,  NameCol2Prop(SEQ_COL).ToString(), id);
			}
			// Collects values in modelCols order so they line up with dbCols in the overload that
			// builds the SQL.
			Int64 result = Insert(dbCols, GetModelValsByCols(model,modelCols));
			if(SEQ_NAME != null)
				return id;
			else
				return result;
		}
		/// <summary>
		/// 插入新记录
		/// </summary>
		/// <returns>被插入记录的 ID</returns>
		public Int64 Insert(IModel model, IList dbCols) {
			// Values are read by database column name here, so the caller may pass any subset of
			// columns in any order.
			return Insert(dbCols, GetModelValsByDbCols(model, dbCols));
		}
		/// <summary>
		/// 插入新记录
		/// </summary>
		/// <param name="cols">字段列表</param>
		/// <param name="vals">对应的值</param>
		/// <returns>被插入记录的 ID</returns>
		public Int64 Insert(IList cols, IList vals) {
			// Each value fills one "?" or SqlFunc slot of the values clause, so the two lists must
			// have the same length.
			if(cols.Count != vals.Count)
				throw new BellaLioException("Insert()方法参数中字段列数和值列数不一致");
			StringBuilder sqlStr = new StringBuilder();
			sqlStr.Append("insert into " + ENTITY_NAME + " (");
			sqlStr.Append(GetColumClause(cols));
			sqlStr.Append(") ");
			sqlStr.Append(GetValuesClause(vals));
			String sql = sqlStr.ToString();
			// Identity mode: the key column is assumed to be first, so its name is removed from
			// the column list and its marker from the values list.
			if(SEQ_COL != null && SEQ_NAME == null)// 在没有特定定义序列名字的情况下使用
			{
				// Matches the key column only when it opens the list, e.g. "(ID,NAME,AGE)" becomes
				// "(NAME,AGE)".
				sql = sql.Replace("("+SEQ_COL.ToString()+",", "(");
				// Removes the first "?" and the comma after it, e.g. "values (?,?,?) " becomes
				// "values (?,?) ".
				sql = sql.Remove(sql.IndexOf('?', 0), 2);
				// For SQL Server, the appended SELECT makes ExecuteScalar return the new identity
				// value; on other providers the insert yields no scalar, and Convert of a null
				// result gives 0.
				if(ConfigHelper.OleDbProvider == ConfigHelper.OLE_DB_PROVIDER.SqlServer)
					sql += " SELECT @@IDENTITY AS 'Identity'";
			}
			using(OleDbCommand cmd = new OleDbCommand(sql,conn,trans)){
				// A copy is made so the caller's list is not changed when the key value is
				// dropped.
				ArrayList newVals = new ArrayList(vals);
				if(SEQ_COL != null && SEQ_NAME == null)
					newVals.RemoveAt(0);
				SetCmdParameter(cmd, newVals);
				if(ConfigHelper.IsDebug) OutputCmd(cmd);
				return (Int64)Convert.ToUInt64(cmd.ExecuteScalar());
			}
		}
		#endregion
		#region Method: delete
		/// <summary>
		/// 删除记录
		/// </summary>
		/// <param name="dbKeys">删除条件字段列表 【字段 = 值】</param>
		/// <param name="dbVals">删除条件字段对应的值列表</param>
		public void Delete(IModel model)
		{
			// The WHERE clause uses the key columns, with values taken from the model's key
			// properties in the same order.
			Delete(dbKeys, GetModelValsByCols(model, modelKeys));
		}
		/// <summary>
		/// 删除记录
		/// </summary>
		/// <param name="dbKey">删除条件字段 【字段 = 值】</param>
		/// <param name="dbVal">删除条件字段对应的值</param>
		public void Delete(Object where, Object val)
		{
			// Wraps the single column and value in one-element arrays for the list overload.
			Delete(new object[] { where }, new object[] { val });
		}
		/// <summary>
		/// 删除记录
		/// </summary>
		/// <param name="dbKeys">删除条件字段列表 【字段 = 值】</param>
		/// <param name="dbVals">删除条件字段对应的值列表</param>
		public void Delete(IList whereCols, IList whereVals)
		{
			StringBuilder sqlStr = new StringBuilder();
			sqlStr.Append("delete from " + ENTITY_NAME);
			sqlStr.Append(GetWhereClause(whereCols, whereVals));
			using(OleDbCommand cmd = new OleDbCommand(sqlStr.ToString(),conn,trans)){
				// Only the WHERE values are bound, because a delete has no other markers.
				SetCmdParameter(cmd, whereVals);
				if(ConfigHelper.IsDebug) OutputCmd(cmd);
				cmd.ExecuteNonQuery();
			}
		}
		#endregion
		#region Method: query && select
		/// <summary>
		/// 执行主键查询，并将查询结果放入数据库访问对象中
		/// 注意：对象的主键信息不能为 NULL
		/// 结果：如果查询确实存在 Model 对象中的数据，则 Model 对象即是所得结果
		///		当查询没有数据，则返回 NULL。
		/// </summary>
		/// <param name="model">当前对象的主键信息不能为 NULL</param>
		/// <returns>查询结果</returns>
		public IModel QueryByPk(IModel model)
		{
			// Returns the first matching row as a new model from GetModelFromReader, not the model
			// that was passed in; null when nothing matches.
			return QueryOne(dbKeys, GetModelValsByCols(model, modelKeys));
		}
		/// <summary>
		/// 返回单个结果
		/// </summary>
		/// <param name="col">查询对比字段</param>
		/// <param name="val">对应的值</param>
		/// <returns>返回第一条记录</returns>
		public IModel QueryOne(Object col, Object val)
		{
			return QueryOne(new object[]{col}, new object[]{val});
		}
		/// <summary>
		/// 返回单个结果
		/// </summary>
		/// <param name="col">查询对比字段列表</param>
		/// <param name="val">对应的值列表</param>
		/// <returns>返回第一条记录</returns>
		public IModel QueryOne(IList whereCols, IList whereVals)
		{
			// Still subject to FirstRow and MaxRows, so with paging set this returns the first row
			// of the page, not of the whole result.
			IList list = Query(whereCols, whereVals, null, null, null, false);
			if(list.Count ==0)
				return null;
			else
				return (IModel)list[0];
		}
		/// <summary>
		/// 取得结果所有记录
		/// </summary>
		public IList QueryAll()
		{
			// Empty WHERE lists add no bound parameters; all enum columns are selected and mapped
			// to models.
			return Query(Enum.GetValues(DB_COLS_TYPE), true , new object[]{}, new object[]{}, null, null, null, false);
		}

		/// <summary>
		/// 根据条件进行查询。返回 Model 对象的实例
		/// </summary>
		public IList Query(IList whereCols, IList whereVals, IList orderCols, IList orderDesc, IList groupCols, bool isDistinct){
			return Query(Enum.GetValues(DB_COLS_TYPE), true, whereCols, whereVals, orderCols, orderDesc, groupCols, isDistinct);
		}
		/// <summary>
		/// 根据条件进行查询，可以指定查询的列
		/// </summary>
		public IList Query(IList cols, bool isModelResult, IList whereCols, IList whereVals, IList orderCols, IList orderDesc, IList groupCols, bool isDistinct) {
			// No logics are passed, so the WHERE clause builder applies its own handling for how
			// conditions are joined.
			return Query(cols, isModelResult, whereCols, whereVals, null, orderCols, orderDesc, groupCols, isDistinct);
		}
		/// <summary>
		/// 带流程处理的查询，支持数据过滤
		/// </summary>
		/// <param name="cols">查询指定显示的列</param>
		/// <param name="isModelResult">是否转换成 Model</param>
		/// <param name="whereCols">查询字段</param>
		/// <param name="whereVals">查询字段对应匹配的值</param>
		/// <param name="logics">查询字段对应匹配值的逻辑关系(AND/OR)</param>
		/// <param name="orderCols">排序字段列表</param>
		/// <param name="orderDesc">排序方式(正序/反序)</param>
		/// <param name="groupCols">分组处理字段</param>
		/// <param name="isDistinct">取消重复记录</param>
		/// <returns></returns>
		public IList Query(IList cols, bool isModelResult, IList whereCols, IList whereVals, IList logics, IList orderCols, IList orderDesc, IList groupCols, bool isDistinct)
		{
			// Only cols is checked; null where, order and group lists are allowed.
			if(cols == null) throw new BellaLioException("Query()方法中参数 clos 不能为 NULL");
			StringBuilder sql = new StringBuilder("select ");
			if(isDistinct)
				sql.Append(" distinct ");
			// The clauses are appended in SQL order (columns, from, where, group by, order by),
			// and only the WHERE clause contributes parameters.
			sql.Append(GetColumClause(cols));
			sql.Append("\nfrom " + ENTITY_NAME);
			sql.Append(GetWhereClause(whereCols, whereVals, logics));
			sql.Append(GetGroupClause(groupCols));
			sql.Append(GetOrderClause(orderCols, orderDesc));
			using(OleDbCommand cmd = new OleDbCommand(sql.ToString(),conn,trans)){
				// whereVals is bound in the same order as the "?" markers emitted by
				// GetWhereClause.
				SetCmdParameter(cmd, whereVals);
				if(ConfigHelper.IsDebug) OutputCmd(cmd);
				using(OleDbDataReader reader = cmd.ExecuteReader()){
					// The reader is consumed inside both using blocks, so the returned list is
					// fully built before the command and reader are disposed.
					if(isModelResult)
						return GetModelFromReader(reader);
					else
						return GetListFromReader(reader);
				}
			}
		}
		/// <summary>
		/// Runs a select with a custom FROM list, operators and logic words, and returns a
		/// DataTable paged in memory by FirstRow and MaxRows.
		/// </summary>
		public DataTable MultiQuery(IList tbCols, IList cols, IList whereCols, IList whereVals, IList logics, IList opers, IList orderCols, IList orderDesc, IList groupCols, bool isDistinct) {
			StringBuilder sql = new StringBuilder("select ");
			if(isDistinct)
				sql.Append(" distinct ");
			// An empty or null column list selects "*".
			if(cols == null || cols.Count == 0)
				sql.Append("*");
			else
				sql.Append(GetColumClause(cols));
			// tbCols items are joined with commas into the FROM list, e.g. ["A a", "B b"] gives
			// "from A a,B b"; with none, this table alone is used.
			if(tbCols == null || tbCols.Count == 0)	
				sql.Append("\nfrom " + ENTITY_NAME);
			else
				sql.Append("\nfrom " + GetColumClause(tbCols));
			sql.Append(GetMultiWhereClause(whereCols, whereVals, logics, opers));
			sql.Append(GetGroupClause(groupCols));
			sql.Append(GetOrderClause(orderCols, orderDesc));
			using(OleDbDataAdapter adapter = new OleDbDataAdapter(sql.ToString(), conn)){
				// The adapter constructor does not take the transaction, so it is set on its
				// select command here to match the other commands.
				adapter.SelectCommand.Transaction = trans;
				SetCmdParameter(adapter.SelectCommand, whereVals);
				if(ConfigHelper.IsDebug) OutputCmd(adapter.SelectCommand);
				DataTable dt = new DataTable();
				adapter.Fill(dt);
				// Clone copies only the schema, so the page rows can be imported into an empty
				// table of the same shape.
				DataTable newDt=dt.Clone();
				// Copies rows with indexes firstRow - 1 up to firstRow + maxRows - 2, e.g.
				// firstRow 3 and maxRows 2 copy rows 2 and 3; the end is capped at the row count.
				for(int i=this.firstRow-1; i<this.firstRow+this.maxRows-1 && i<dt.Rows.Count; i++)
				{
					// With firstRow still 0 the loop starts at -1, which this check skips.
					if(i >= 0)
						newDt.ImportRow(dt.Rows[i]);
				}
				// Without a row limit the paged copy is ignored and the full result is returned.
				if(this.maxRows==0)
				{return dt;}
				else
				{return newDt;}
			}
		}
		#endregion

		#region Method: update
		/// <summary>
		/// 在已有记录的数据进行修改
		/// </summary>
		/// <param name="dbKeys">修改条件字段列表 【字段 = 值】</param>
		/// <param name="dbValList">与修改条件字段对应的值的列表</param>
		/// <param name="dbCols">修改影响的字段列表</param>
		/// <param name="dbVals">修改影响的字段对应的新值列表</param>
		public void Update(IModel model)
		{
			// Updates every enum column, matching the row by the model's key properties.
			Update(model, dbCols);
		}
		/// <summary>
		/// 在已有记录的数据进行修改
		/// </summary>
		/// <param name="dbKeys">修改条件字段列表 【字段 = 值】</param>
		/// <param name="dbValList">与修改条件字段对应的值的列表</param>
		/// <param name="dbCols">修改影响的字段列表</param>
		/// <param name="dbVals">修改影响的字段对应的新值列表</param>
		public void Update(IModel model, IList dbCols)
		{
			// SET values are read by database column name; WHERE values come from the key
			// properties in dbKeys order.
			Update(dbCols, GetModelValsByDbCols(model, dbCols), dbKeys, GetModelValsByCols(model, modelKeys));
		}
		/// <summary>
		/// 在已有记录的数据进行修改
		/// </summary>
		/// <param name="whereCol">修改条件字段列表 【字段 = 值】</param>
		/// <param name="whereVals">与修改条件字段对应的值的列表</param>
		/// <param name="cols">修改影响的字段列表</param>
		/// <param name="vals">修改影响的字段对应的新值列表</param>
		public void Update(Object col, Object val, Object whereCol, Object whereVal){
			// A null condition column or value becomes a null list rather than a one-element list
			// holding null.
			Update(new object[]{col}, new object[]{val},
				whereCol == null ? null : new object[]{whereCol},
				whereVal == null ? null : new object[]{whereVal});
		}
		/// <summary>
		/// 在已有记录的数据进行修改
		/// </summary>
		/// <param name="whereCol">修改条件字段列表 【字段 = 值】</param>
		/// <param name="whereVals">与修改条件字段对应的值的列表</param>
		/// <param name="cols">修改影响的字段列表</param>
		/// <param name="vals">修改影响的字段对应的新值列表</param>
		public void Update(IList cols, IList vals, IList whereCols, IList whereVals){
			// vals is not checked here and is copied below, so it must not be null either.
			if(cols == null) throw new BellaLioException("Update()方法中参数 clos 不能为 NULL");
			StringBuilder sql = new StringBuilder();
			sql.Append("update " + ENTITY_NAME + " set ");
			sql.Append(GetUpdateClause(cols, vals));
			sql.Append(GetWhereClause(whereCols, whereVals));
			string oraSql = sql.ToString(); 
			string sqlServerSql = "";
			if(SEQ_COL != null && SEQ_NAME == null){
				// Identity mode: removes the assignment to the key column when it comes first,
				// e.g. "set ID = ?,NAME = ?" becomes "set NAME = ?".
				sqlServerSql = oraSql.Replace("set " + SEQ_COL.ToString() + " = ?,", "set ");
			}
			ArrayList newVals = new ArrayList(vals);
			// A shorter string means the Replace matched, and only then is the first value dropped
			// to keep the parameters lined up.
			if(SEQ_COL != null && SEQ_NAME == null	&& sqlServerSql.Length < oraSql.Length ){
				newVals.RemoveAt(0);
				oraSql = sqlServerSql;
			}
			using(OleDbCommand cmd = new OleDbCommand(oraSql, conn,trans)){
				// SET values are bound before WHERE values because their markers come first in the
				// statement.
				SetCmdParameter(cmd, newVals);
				SetCmdParameter(cmd, whereVals);
				if(ConfigHelper.IsDebug) OutputCmd(cmd);
				cmd.ExecuteNonQuery();
			}
		}
		#endregion

		#region Method: other method
		/// <summary>
		/// 判断在指定的条件下记录是否存在
		/// </summary>
		/// <param name="dbKeys">匹配条件字段列表  【字段 = 值】</param>
		/// <param name="dbValList">字段所对应的值列表</param>
		/// <returns>存在返回 true  不存在返回 false</returns>
		public bool Exists(IList cols,IList vals)
		{
			// Goes through QueryOne, so FirstRow and MaxRows also apply here.
			if(QueryOne(cols, vals) == null)
				return false;
			else
				return true;
		}
		/// <summary>
		/// 判断当前数据模型中的记录是否存在，判断标准即主键是否相等
		/// </summary>
		/// <param name="dbKeys">匹配条件字段列表  【字段 = 值】</param>
		/// <param name="dbValList">字段所对应的值列表</param>
		/// <returns>存在返回 true  不存在返回 false</returns>
		public bool Exists(IModel model){
			if(QueryByPk(model) == null)
				return false;
			else
				return true;
		}
		/// <summary>
		/// 对数值类型进行 avg 表头处理
		/// </summary>
		public double Avg(Object avgField,IList whereCols, IList whereVals) {
			// Field names are put into the SQL as text; only the WHERE values are bound.
			return StatToDouble(ExecuteStatistics("avg(" + avgField.ToString() + ")", whereCols, whereVals));	}
		private static double StatToDouble(Object o) {
			// Aggregates over no rows return DBNull, e.g. avg on an empty match, and this maps
			// that to 0.
			return (o == null || o is DBNull) ? 0 : Convert.ToDouble(o);
		}
		/// <summary>
		/// 取得最大值
		/// </summary>
		public double Max(Object maxField,IList whereCols, IList whereVals) {
			return StatToDouble(ExecuteStatistics("max(" + maxField.ToString() + ")", whereCols, whereVals)); }
		/// <summary>
		/// 统计记录的条数
		/// </summary>
		/// <param name="whereCols">统计条件的字段</param>
		/// <param name="whereVals">统计条件的值</param>
		public int Count(IList whereCols, IList whereVals) {
			// count(*) always returns a number, so no null mapping is needed here.
			return Convert.ToInt32(ExecuteStatistics("count(*)", whereCols, whereVals)); }
		/// <summary>
		/// 执行统计表达式
		/// </summary>
		/// <param name="funcString">统计表达式</param>
		/// <param name="whereCols">条件字段列表</param>
		/// <param name="whereVals">条件字段对应的值列表</param>
		public Object ExecuteStatistics(string funcString, IList whereCols, IList whereVals) {
			// Runs "select <func> from <table> <where>" and returns the single scalar with no
			// conversion.
			StringBuilder sql = new StringBuilder("select ");
			sql.Append(funcString);
			sql.Append(" \nfrom " + ENTITY_NAME);
			sql.Append(GetWhereClause(whereCols, whereVals));
			using(OleDbCommand cmd = new OleDbCommand(sql.ToString(),conn,trans)){
				SetCmdParameter(cmd, whereVals); 
				if(ConfigHelper.IsDebug) OutputCmd(cmd);
				return cmd.ExecuteScalar();
			}
		}
		#region Oracle
		/// <summary>
		/// 直接取得当前操作序列的 nextVal
		/// </summary>
		/// <returns></returns>
		public Int64 GetSeqNextForOracle(){
			// Each call advances the sequence, so a fetched value is never handed out twice.
			String sql = "select " + SEQ_NAME + ".NEXTVAL from dual";
			using(OleDbCommand cmd = new OleDbCommand(sql,conn,trans)){
				// The scalar is turned into text and parsed, so a numeric value of any width
				// converts to Int64.
				String valstr = cmd.ExecuteScalar().ToString();
				return Convert.ToInt64(valstr);
			}
		}
		/// <summary>
		/// 直接取得当前数据库的时间
		/// </summary>
		/// <returns></returns>
		public DateTime GetSysDateForOracle(){
			String sql = "select SYSDATE from dual";
			using(OleDbCommand cmd = new OleDbCommand(sql,conn,trans)){
				// The direct cast requires the provider to return a DateTime for SYSDATE.
				return (DateTime) cmd.ExecuteScalar();
			}
		}
		#endregion
		#region SQL Server
		/// <summary>
		/// 直接取得当前数据库的时间（网络时间）
		/// </summary>
		public DateTime GetSysDateForSqlServer(){
			String sql = "select GETDATE()";
			using(OleDbCommand cmd = new OleDbCommand(sql,conn,trans)){
				return (DateTime) cmd.ExecuteScalar();
			}
		}
		#endregion
		#region Oledb
		public DateTime GetSysDateForOleDb() {
			// Chooses the date query from the configured provider; any other provider falls back
			// to this machine's local clock.
			switch(ConfigHelper.OleDbProvider) {
				case ConfigHelper.OLE_DB_PROVIDER.SqlServer:
					return GetSysDateForSqlServer();
				case ConfigHelper.OLE_DB_PROVIDER.Oracle:
					return GetSysDateForOracle();
				default:
					// Local time, not database time.
					return DateTime.Now;
			}
		}
		#endregion
		#endregion
		#region Utility: 自定义SQL
		/// <summary>
		/// 执行一个复杂的查询，根据是否需要将查询结果转换成 ArrayList 返回，否则返回 DataSet。
		/// 实际中用 ModelResult 来灵活返回数据。<b>使用 ModelResult 时，自定义 SQL 返回的结果集和数据库中的结构要一致。<b> 
		/// <Remark>
		///		返回 ArrayList 将隐藏 MS SQL Server 和 Oracle 数据库中没有 Limit 的缺陷，如果需要可以在后面实现。
		/// </Remark>
		/// </summary>
		/// <param name="sql">Sql 语句，基于参数化编程，参数用 “?” 表示</param>
		/// <param name="paramList">参数列表 (参数中只能用 DateTime,Double,Int32,Int64,Object,String 可控类型</param>
		/// <param name="isModelResult">是否用 Model 返回 </param>
		public IList ExecuteQuery(string sql,IList paramList,bool isModelResult){
			// paramList must match the "?" markers of the caller's SQL in count and order.
			using(OleDbCommand cmd = new OleDbCommand(sql,conn,trans)){
				SetCmdParameter(cmd, paramList); 
				if(ConfigHelper.IsDebug) OutputCmd(cmd);
				using(OleDbDataReader reader = cmd.ExecuteReader()){
					if(isModelResult){
						// Any exception raised while mapping columns onto model properties is
						// replaced by this class's own exception.
						try{
							return GetModelFromReader(reader);
						}catch{
							throw new BellaLioException("ExecuteQuery()方法构造 Model 对象时出错，请检查 Model 对象定义与查询结果集是否匹配");
						}
					}else
						return GetListFromReader(reader);
				}
			}
		}
		/// <summary>
		/// 执行一个带流程效能 SQL 如：Union
		/// </summary>
		/// <param name="sql">Sql 语句，基于参数化编程，参数用 “?” 表示</param>
		/// <param name="paramList">参数列表 (参数中只能用 DateTime,Double,Int32,Int64,Object,String 可控类型</param>
		/// <returns>Data Set</returns>
		public DataSet ExecuteQuery(string sql,IList paramList){
			// This overload returns a DataSet with one table per result set and does not apply
			// FirstRow or MaxRows.
			using(OleDbDataAdapter cmd = new OleDbDataAdapter(sql, conn)){
				cmd.SelectCommand.Transaction = trans;
				SetCmdParameter(cmd.SelectCommand, paramList);
				if(ConfigHelper.IsDebug) OutputCmd(cmd.SelectCommand);
				DataSet ds = new DataSet();
				cmd.Fill(ds);
				return ds;
			}
		}
		/// <summary>
		/// 执行自定义 SQL，返回影响的记录数量
		/// </summary>
		public int ExecuteNonQuery(string sql,IList paramList){
			using(OleDbCommand cmd = new OleDbCommand(sql,conn,trans)){
				SetCmdParameter(cmd, paramList); 
				if(ConfigHelper.IsDebug) OutputCmd(cmd);
				// Returns the affected row count reported by the provider.
				return cmd.ExecuteNonQuery();
			}
		}
		/// <summary>
		/// 执行自定义 SQL
		/// </summary>
		public object ExecuteScalar(string sql,IList paramList){
			using(OleDbCommand cmd = new OleDbCommand(sql,conn,trans)){
				SetCmdParameter(cmd, paramList); 
				if(ConfigHelper.IsDebug) OutputCmd(cmd);
				// Returns the first column of the first row, or whatever the provider gives when
				// there is none.
				return cmd.ExecuteScalar();
			}
		}
		#endregion
		#region Utility: 申明、解释、调试私有方法
		/// <summary>
		/// Builds a WHERE clause with per-column operators and per-gap logic words, e.g. cols [A,B]
		/// with defaults gives " WHERE 1=1 AND A = ? AND B = ? ".
		/// </summary>
		private string GetMultiWhereClause(IList whereCols, IList whereVals,IList logics,IList opers) {
			// "1=1" lets every real condition be written with a leading logic word, and stays
			// valid when there are no conditions.
			String retVal = " WHERE 1=1 ";
			if(whereCols == null || whereCols.Count == 0 || whereVals == null || whereVals.Count == 0 )
				return retVal;
			// Default logics has one fewer entry than columns, because logics[i-1] joins condition
			// i to the one before it.
			if(logics == null || logics.Count == 0){
				logics = new ArrayList();
				for(int i = 0; i < whereCols.Count-1; i++)
					logics.Add("AND");
			}
			// The default operator for every column is "=".
			if(opers == null || opers.Count == 0){
				opers = new ArrayList();
				for(int i = 0; i < whereCols.Count; i++)
					opers.Add("=");
			}
			for(int i = 0; i < whereCols.Count; i++){
				if(i == 0)
					retVal = retVal + "AND " + whereCols[i].ToString()+ " "+ opers[i].ToString() + " "+(whereVals[i] is SqlFunc ? whereVals[i].ToString() : "?")+" "; 
				if(i > 0)
					retVal = retVal + logics[i-1].ToString()+ " "+ whereCols[i].ToString()+ " "+ opers[i].ToString() + " "+(whereVals[i] is SqlFunc ? whereVals[i].ToString() : "?")+" "; 
			}
			return retVal;
		}
		// 取得列信息从枚举中
		private String GetColumClause(IList cols){
			String [] colNames = new String[cols.Count];
			for(int i=0;i<colNames.Length;i++)
				colNames[i] = cols[i].ToString();
			// Used for both the column list and, in MultiQuery, the FROM list.
			return String.Join(",", colNames);
		}
		// 取得分组字句
		private String GetGroupClause(IList cols){
			// Returning null adds nothing, because StringBuilder.Append ignores a null string.
			if(cols == null || cols.Count == 0) return null;
			String [] colNames = new String[cols.Count];
			for(int i=0;i<colNames.Length;i++)
				colNames[i] = cols[i].ToString();
			return "\ngroup by " + String.Join(",", colNames);
		}
		// 取得添加时的值指派列
		private String GetValuesClause(IList cols){
			ArrayList list = new ArrayList();
			foreach(Object o in cols)
				if(o is SqlFunc)
					list.Add(((SqlFunc)o).Func);
				else
					list.Add("?");
			String [] colNames = (String[])list.ToArray(typeof(String));
			return "\nvalues (" + String.Join(",", colNames) +") ";
		}
		/// <summary>
		/// 根据 SqlCommmand 返回的结果及进行转换
		/// </summary>
		/// <param name="r"></param>
		/// <returns></returns>
		private IList GetListFromReader(OleDbDataReader r){
			IList list = new ArrayList();
			// Advances past the rows before FirstRow; these Read results are not checked, so
			// running out of rows here just leaves the main loop with nothing to read.
			for(int i = 0; i < firstRow - 1; i++) //跳过前几行
				r.Read();
			// The MaxRows check runs after Read, so reading stops at the limit or at the end of
			// the rows.
			for(int j=0;r.Read() && (maxRows == 0 || j < maxRows);j++){
				Object[] vals = new object[r.FieldCount];
				for(int i=0;i<vals.Length;i++)
					if(!r.IsDBNull(i)) 
						vals[i] = r.GetValue(i);
				list.Add(vals);
			}
			return list;
		}
		protected IList GetModelFromReader(OleDbDataReader r){
			IList list = new ArrayList();
			for(int i = 0; i < firstRow - 1; i++) //跳过前几行
				r.Read();
			// Each row becomes a new model from GetModelInstance; paging works the same as in
			// GetListFromReader.
			for(int j=0;r.Read() && (maxRows == 0 || j < maxRows);j++){
				Object o = GetModelInstance();
				for(int i=0;i< r.FieldCount ;i++)
					SetValue(o, NameCol2Prop(r.GetName(i)).ToString(), r.GetValue(i));
				list.Add(o);
			}
			return list;
		}
		// 安全添加参数值
		// 添加顺序必须与声明 SQL 中的 ? 顺序保持一致
		private void SetCmdParameter(OleDbCommand cmd, IList vals) {
			// A null list adds no parameters, which lets callers pass null WHERE values.
			if(vals == null) return;
			foreach(Object o in vals){
				Object val = o;
				if(o is SqlFunc){
					SqlFunc func = (SqlFunc)o;
					// A SqlFunc with a null Val only puts its text into the SQL and binds nothing.
					if(func.Val == null) continue;
					if(func.Val is IList){
						// A list held in Val is flattened in order, so one SqlFunc can supply
						// several markers, e.g. the items of an IN list.
						SetCmdParameter(cmd ,(IList)func.Val);
						continue;
					}else
						val = func.Val;
				}
					// 如果传入的日期为最小，设置为 null
				val = (val is DateTime && (DateTime)val == DateTime.MinValue) ? null : val;
				// Parameters are nameless, so OLE DB matches them to "?" markers by position only.
				cmd.Parameters.Add(new OleDbParameter(null, val));
			}
		}
		/// <summary>
		/// 当设置为 Debug 时输出执行的 SQL 语句
		/// </summary>
		private void OutputCmd(OleDbCommand cmd){
			String[] paraVals = new String[cmd.Parameters.Count];
			// Null is shown as <null> and strings are quoted, so empty strings can be told apart
			// from missing values in the trace.
			for(int i = 0; i < paraVals.Length; i++)
				if(cmd.Parameters[i].Value == null)
					paraVals[i] = "<null>";
				else if(cmd.Parameters[i].Value is String)
					paraVals[i] = "'"+ cmd.Parameters[i].Value.ToString() + "'";
				else
					paraVals[i] = cmd.Parameters[i].Value.ToString() ;

			string mes = "{\n" + cmd.CommandText + "\nParams:[" +  String.Join(",", paraVals) 
				+ "]\n}\n";
			// Writes to the Trace listeners, so the output shows only where a listener is set up.
			Trace.WriteLine(mes);
		}
		#endregion
	}
}
