/*
 * Updater contract: Init takes a Unit, and Update takes source and destination paths.
 */
using com.obvolor.CALVORIX.EPUpdate.Model;

namespace com.obvolor.CALVORIX.EPUpdate.BLL.Updater
{
    public interface IUpdater
    {
        void Init(Unit unit);
        void Update(string srcPath, string destPath);
    }
}
