namespace com.obvolor.cusdeci.common.interfacedefination
{
    /// <summary>
    /// ICusService 的摘要说明。
    /// </summary>
    public interface ICusService
    {
        /// <summary>
        /// 报关服务的注释。
        /// </summary>
        /// <param name="xmlString">要用报关服务进行处理的xml字符串</param>
        /// <returns>返回报关服务处理后，传过来的xml字符串</returns>
        string CheckXMLData(string xmlString);



        /// <summary>
        /// 跨境数据取得接口
        /// </summary>
        /// <param name="SeqNo">关联号</param>
        /// <param name="BillNo">提单号</param>
        /// <param name="ieflag">标志: I-进口,E-出口</param>
        void DownloadQPData(string SeqNo, string BillNo, string ieflag, string ManualNo);
    }
}
