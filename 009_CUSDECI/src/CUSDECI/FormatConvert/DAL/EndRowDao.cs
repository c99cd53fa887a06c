using com.obvolor.cusdeci.FormatConvert.Model;
using com.obvolor.BellaLio;
using com.obvolor.BellaLio.Txt;

namespace com.obvolor.cusdeci.FormatConvert.DAL
{
    /// <summary>
    /// DAO for the end-of-message row. Both enums are empty, matching EndRow's empty COLS and KEYS.
    /// Unlike the other DAOs, templatePath is protected rather than internal, so BLL managers
    /// cannot reassign it. This class also declares no QueryAll of its own.
    /// </summary>
    public class EndRowDao : ATxtDao, com.obvolor.BellaLio.IDao
    {
        /// <summary>
        /// 报文结尾模板路径
        /// </summary>
        protected static string templatePath = "";

        /// <summary>
        /// 报文结尾数据库表名
        /// </summary>
        protected static string templateName = " ";

        /// <summary>
        /// 数据库列（报文结尾只有结束标识，没有字段）
        /// </summary>
        public enum DB_COLS
        {
        }

        /// <summary>
        /// 数据库主键
        /// </summary>
        public enum DB_KEYS
        {
        }

        #region 构造函数
        /// <summary>数据库连接</summary>
        /// <param name="con">数据库连接</param>
        public EndRowDao(TxtConnection con)
            : this(con, null)
        { }

        /// <summary>数据库连接</summary>
        /// <param name="con">数据库连接</param>
        /// <param name="trans">数据库事务处理</param>
        public EndRowDao(TxtConnection con, TxtTransaction trans)
            : base(con, trans, typeof(DB_COLS), typeof(DB_KEYS),
             typeof(EndRow), typeof(EndRow.COLS), typeof(EndRow.KEYS), templatePath, templateName)
        { }
        #endregion

        #region IDao 成员
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="model"></param>
        public void Update(IModel model)
        {
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        public void Delete(string id)
        {
        }

        /// <summary>
        /// 根据id获取对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IModel QueryById(string id)
        {
            return null;
        }
        #endregion
    }
}
