using System.Collections;
using com.obvolor.cusdeci.FormatConvert.Model;
using com.obvolor.BellaLio;
using com.obvolor.BellaLio.Txt;

namespace com.obvolor.cusdeci.FormatConvert.DAL
{
    /// <summary>
    /// DAO for the CUSTOMS_RESULT template file. It hands its column and key enums, the model type
    /// and the template path and name to ATxtDao by type, so renaming an enum member changes what
    /// the base class sees. templatePath is internal so BLL managers can repoint it. The
    /// constructor passes its value at construction time, so reassigning it later does not affect
    /// instances that already exist. The key has two members, PRE_ENTRY_ID and NOTICE_DATE.
    /// </summary>
    public class Customs_ResultDao : ATxtDao, com.obvolor.BellaLio.IDao
    {
        /// <summary>
        /// 业务完成报文模板路径
        /// </summary>
        internal static string templatePath = "CusResulttemp.txt";

        /// <summary>
        /// 业务完成报文数据库表名
        /// </summary>
        protected static string templateName = "CUSTOMS_RESULT";
        /// <summary>
        /// 数据库列
        /// </summary>
        public enum DB_COLS
        {
            /// <summary>
            /// 报关预录入统一编号
            /// </summary>
            PRE_ENTRY_ID,
            /// <summary>
            /// 海关统一编号
            /// </summary>
            ENTRY_ID,
            /// <summary>
            /// 处理时间
            /// </summary>
            NOTICE_DATE,
            /// <summary>
            /// 报关标志 1-----查验 2-------通关
            /// </summary>
            CHANNEL,
            /// <summary>
            /// 处理内容
            /// </summary>
            NOTE,
            /// <summary>
            /// 申报地海关（代码）
            /// </summary>
            DECL_PORT,
            /// <summary>
            /// 申报单位名称
            /// </summary>
            AGENT_NAME,
            /// <summary>
            /// 申报员＋单位
            /// </summary>
            DECLARE_NO,
            /// <summary>
            /// 备案单位
            /// </summary>
            TRADE_CO,
            /// <summary>
            /// 海关监管地（代码）
            /// </summary>
            CUSTOMS_FIELD,
            /// <summary>
            /// 保税场所
            /// </summary>
            BONDED_NO,
            /// <summary>
            /// 进出口日期
            /// </summary>
            I_E_DATE,
            /// <summary>
            /// 件数
            /// </summary>
            PACK_NO,
            /// <summary>
            /// 提运单编号
            /// </summary>
            BILL_NO,
            /// <summary>
            /// 运输方式
            /// </summary>
            TRAF_MODE,
            /// <summary>
            /// 航次号
            /// </summary>
            VOYAGE_NO,
            /// <summary>
            /// 净重
            /// </summary>
            NET_WT,
            /// <summary>
            /// 毛重
            /// </summary>
            GROSS_WT,
            /// <summary>
            /// 申报日期
            /// </summary>
            D_DATE
           
        }

        /// <summary>
        /// 数据库主键
        /// </summary>
        public enum DB_KEYS
        {
            /// <summary>
            /// 报关预录入统一编号
            /// </summary>
            PRE_ENTRY_ID,
            /// <summary>
            /// 处理时间
            /// </summary>
            NOTICE_DATE

        }

        #region 构造函数
        /// <summary>数据库连接</summary>
        /// <param name="con">数据库连接</param>
        public Customs_ResultDao(TxtConnection con)
            : this(con, null)
        { }

        /// <summary>数据库连接</summary>
        /// <param name="con">数据库连接</param>
        /// <param name="trans">数据库事务处理</param>
        public Customs_ResultDao(TxtConnection con, TxtTransaction trans)
            : base(con, trans, typeof(DB_COLS), typeof(DB_KEYS),
             typeof(Customs_Result), typeof(Customs_Result.COLS), typeof(Customs_Result.KEYS), templatePath, templateName)
        { }
        #endregion

        #region IDao 成员
        /// <summary>
        /// 获取所有信息
        /// </summary>
        /// <returns></returns>
        public new System.Collections.IList QueryAll()
        {
            // `new` hides the base method rather than overriding it. A call through an ATxtDao
            // reference still reaches base.QueryAll, which gives the same result here.
            return base.QueryAll();
        }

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
