/*
 * Shared numeric codes for download and version state, progress phase, transport kind and per-file
 * operation.
 */
namespace com.obvolor.CALVORIX.EPUpdate.Constants
{
    public enum DownloadStatus
    {
        Using,
        Unfinished,
        Downloaded,
        Unused,
        Restore,
        /// <summary>
        /// Alias of Restore: both have the value 4, so they compare equal.
        /// </summary>
        UnModify = Restore
    }

    public enum VersionStatus
    {
        /// <summary>
        /// Takes the value 0 from DownloadStatus.Using.
        /// </summary>
        Unupdated = DownloadStatus.Using
    }

    public enum ProgressStatus
    {
        Collecting,
        Requring,
        Downloading,
        Updating
    }

    public enum DownloadType
    {
        Http,
        Ftp,
        WebService
    }
    public enum FileOptType
    {
        Overlap,
        RegGac,
        ExecSql,
        Zip
    }
}
