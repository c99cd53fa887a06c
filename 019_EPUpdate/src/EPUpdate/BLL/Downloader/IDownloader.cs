/*
 * Contract for fetching a URL into a local file; the offset is passed by ref and the size comes
 * back as an out value.
 */
namespace com.obvolor.CALVORIX.EPUpdate.BLL.Downloader
{
    public interface IDownloader
    {
        int DownloadFile(string url, string localFielName, ref int offset, out long fileSize);
    }
}
