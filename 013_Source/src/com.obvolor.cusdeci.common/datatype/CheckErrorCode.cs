namespace com.obvolor.cusdeci.common.datatype
{
    /// <summary>
    ///检查结果代码.
    /// </summary>
    public abstract class CheckErrorCode
    {
        /// <summary>
        /// 检查不通过错误代码-只有S报才有.
        /// </summary>
        public const string L999 = "9999";

        /// <summary>
        /// 已经上机
        /// </summary>
        public const string L998 = "9998";
        /// <summary>
        /// 检查通过.
        /// </summary>
        public const string L000 = "0000";

        /// <summary>
        /// 索引启用.
        /// </summary>
        public const string L001 = "0001";

        /// <summary>
        /// 索引启用--检查通过.
        /// </summary>
        public const string L002 = "0002";

        /// <summary>
        /// 加工贸易手册不通过--财务软件要求明确知晓错误原因.
        /// </summary>
        public const string A003 = "0003";

        /// <summary>
        /// 加贸--修改表头中加贸的重量--此处不需要再次点击检查.
        /// </summary>
        public const string A004 = "0004";
    }
}
