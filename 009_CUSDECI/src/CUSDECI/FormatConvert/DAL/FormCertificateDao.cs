using System.Collections;
using com.obvolor.cusdeci.FormatConvert.Model;
using com.obvolor.BellaLio;
using com.obvolor.BellaLio.Txt;

namespace com.obvolor.cusdeci.FormatConvert.DAL
{
    /// <summary>
    /// DAO for accompanying documents, keyed on PRE_ENTRY_ID alone. templatePath is internal so a
    /// manager can point it under StartPath. Its value is read once per instance, when the
    /// constructor passes it to ATxtDao.
    /// </summary>
    public class FormCertificateDao : ATxtDao, com.obvolor.BellaLio.IDao
    {
        /// <summary>
        /// 随附单证模板路径
        /// </summary>
        internal static string templatePath = "FCEtemp.txt";

        /// <summary>
        /// 随附单证数据库表名
        /// </summary>
        protected static string templateName = "FORM_CERTIFICATE ";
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
            /// 随附单证编号
            /// </summary>
            DOCU_CODE,
            /// <summary>
            /// 随附单证类型
            /// </summary>
            CERT_CODE,
           
        }

        /// <summary>
        /// 数据库主键
        /// </summary>
        public enum DB_KEYS
        {
            /// <summary>
            /// 报关预录入统一编号
            /// </summary>
            PRE_ENTRY_ID

        }

        #region 构造函数
        /// <summary>数据库连接</summary>
        /// <param name="con">数据库连接</param>
        public FormCertificateDao(TxtConnection con)
            : this(con, null)
        { }

        /// <summary>数据库连接</summary>
        /// <param name="con">数据库连接</param>
        /// <param name="trans">数据库事务处理</param>
        public FormCertificateDao(TxtConnection con, TxtTransaction trans)
            : base(con, trans, typeof(DB_COLS), typeof(DB_KEYS),
             typeof(FormCertificate), typeof(FormCertificate.COLS), typeof(FormCertificate.KEYS), templatePath, templateName)
        { }
        #endregion

        #region IDao 成员
        /// <summary>
        /// 获取所有信息
        /// </summary>
        /// <returns></returns>
        public new System.Collections.IList QueryAll()
        {
            // This hides ATxtDao.QueryAll rather than overriding it. Calls made through a
            // base-typed reference bypass this method but return the same list.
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
