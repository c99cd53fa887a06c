/*
 * Satisfies IDownloader for web services by setting fileSize to 0 and returning 0, without writing
 * any file.
 */
namespace com.obvolor.CALVORIX.EPUpdate.BLL.Downloader
{
    /// <summary>
    /// WebService传输文件
    /// </summary>
    public class WebServiceDownloader:IDownloader
    {
        #region 实现IDownloader接口

        public int DownloadFile(string url, string localFielName, ref int offset, out long fileSize)
        {
            fileSize = 0;
            return 0;
        }

        #endregion
    }
}
