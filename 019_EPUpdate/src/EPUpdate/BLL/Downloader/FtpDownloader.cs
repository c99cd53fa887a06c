/*
 * Satisfies IDownloader for FTP by setting fileSize to 0 and returning 0, which leaves offset as
 * passed and writes no file.
 */
namespace com.obvolor.CALVORIX.EPUpdate.BLL.Downloader
{
    /// <summary>
    /// FTP传输文件
    /// </summary>
    public class FtpDownloader:IDownloader
    {
        #region 实现IDownloader接口

        /// <summary>
        /// 下载文件
        /// </summary>
        public int DownloadFile(string url, string localFielName, ref int offset, out long fileSize)
        {
            fileSize = 0;
            return 0;
        }

        #endregion
    }
}
