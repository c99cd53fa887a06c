/*
 * Declares two capability interfaces a plugin can add: a service kind with auto-start and
 * icon-visibility flags, and an MDI kind that returns its real Form.
 */
using System.Windows.Forms;

namespace com.obvolor.CALVORIX.PlugInterface.IPluginType
{
    #region 插件类型扩定义

    /// <summary>
    /// 服务型插件
    /// </summary>
    public interface IServicePluginBase
    {
        bool IsAutoStartup
        {
            get;
            set;
        }

        bool IsIconVisible
        {
            get;
            set;
        }
    }

    /// <summary>
    /// MDI插件
    /// </summary>
    public interface IMDIPluginBase
    {
        Form GetRealView();
    }

    #endregion

 
}
