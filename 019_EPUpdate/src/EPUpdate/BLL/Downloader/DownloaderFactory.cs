/*
 * Maps a DownloadType to a new IDownloader instance. Http, Ftp and WebService each get their own
 * class, and any other value falls back to the HTTP downloader. Each call creates a fresh object.
 */
using com.obvolor.CALVORIX.EPUpdate.Constants;

namespace com.obvolor.CALVORIX.EPUpdate.BLL.Downloader
{
    /// <summary>
    /// 下载工厂
    /// </summary>
    public class DownloaderFactory
    {
        /// <summary>
        /// 获取下载器
        /// </summary>
        public static IDownloader GetDownloader(DownloadType type)
        {
            switch (type)
            {
                case DownloadType.Http:
                    return new HttpDownloader();
                case DownloadType.Ftp:
                    return new FtpDownloader();
                case DownloadType.WebService:
                    return new WebServiceDownloader();
                default:
                    return new HttpDownloader();
            }
        }
    }
}
