/*
 * Delegate types and event-source interfaces for the update process. Each of the four event
 * interfaces derives from the empty IUpdateEvents, so one IUpdateEvents reference can hold any of
 * them. Each interface adds its own events: status changes, version collection, download begin and
 * end, or plugin update begin and process end.
 */
using System.Windows.Forms;

using com.obvolor.CALVORIX.EPUpdate.Constants;
using com.obvolor.CALVORIX.EPUpdate.BLL;
using com.obvolor.CALVORIX.EPUpdate.Model;
using com.obvolor.CALVORIX.CalvorixCommon;

namespace com.obvolor.CALVORIX.EPUpdate.Events
{
    public delegate void StatusChangedEventHandler(ProgressStatus status);
    public delegate void PluginUpdateEventHandler(VersionCollector verCol);
    public delegate void EndUpdateProcEventHandler(CalvorixException calvorixEx);
    public delegate void DownloadBeginEventHandler(Unit unit);
    public delegate void DownloadEndEventHandler(Unit unit);
    /// <summary>
    /// The VersionCollector is passed by ref, so a handler can replace the collector that the
    /// raiser then sees.
    /// </summary>
    public delegate void CollectVersionEventHandler(ref VersionCollector verCol);
    
    public interface IUpdateEvents{}

    public interface IStatusEvent : IUpdateEvents
    {
        event StatusChangedEventHandler OnStatusChanged;
    }

    public interface IVersionEvent : IUpdateEvents
    {
        event CollectVersionEventHandler OnCollectVersion;
    }

    public interface IDownloadEvent : IUpdateEvents
    {
        event DownloadBeginEventHandler OnBeginDownload;
        event DownloadEndEventHandler OnEndDownload;
    }

    public interface IUpdateEvent : IUpdateEvents
    {
        event PluginUpdateEventHandler OnBeginPluginUpdate;
        event EndUpdateProcEventHandler OnEndUpdateProc;
    }
}
