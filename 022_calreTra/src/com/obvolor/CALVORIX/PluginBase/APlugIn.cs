/*
 * Windows Forms base for plugins whose IPlugin members are all virtual and by default do nothing
 * or return empty results, so a subclass overrides only what it needs. The IsShowed flag is only
 * stored here, and nothing in this class sets it.
 */
using System.Windows.Forms;
using com.obvolor.CALVORIX.PlugInterface;

namespace com.obvolor.CALVORIX.PluginBase
{
	public class APlugIn : Form,IPlugin
    {
        /// <summary>
        /// 该插件是否已经显示
        /// </summary>
        private bool m_bIsShowed = false;
		public APlugIn()
		{

		}
        /// <summary>
        /// 插件ID
        /// </summary>
		public virtual string ID
		{
			get
			{
				return "";
			}
		}
		/// <summary>
		/// 插件覆盖该方法实现子系统用户登陆
		/// </summary>
		/// <param name="logName">登陆名</param>
		/// <param name="Password">登陆密码</param>
		/// <returns>登陆结果</returns>
		public virtual int SubLogin(string logName, string Password)
		{
			return 0;
		}
		/// <summary>
		/// 获取该插件的相关信息
		/// </summary>
		/// <returns>描述此插件的ProductInfo对象</returns>
		public virtual ProductInfo GetVersions()
		{
			// Subclasses' ID getters read .ID from this result, so a subclass must override
			// GetVersions to return a non-null object before ID is read.
			return null;
		}
		public virtual PluginInfo GetPluginInfo()
		{
			return null;
		}
        /// <summary>
        /// 运行插件
        /// </summary>
        public virtual void Run()
        {
            
        }
		/// <summary>
		/// 插件需要进行刷新时的操作
		/// </summary>
		public virtual void PUpdate()
		{

		}
		/// <summary>
		/// 插件存放激活与关闭的委托
		/// </summary>
		/// <param name="DelegateActived">激活插件委托</param>
		/// <param name="DelegateClosed">关闭插件委托</param>
		public virtual void SetDelegate(object DelegateActived, object DelegateClosed)
		{
			
		}
		public virtual Control GetToolControl()
		{
			return null;
		}
		public virtual bool EnterHotLink(string link)
		{
			// Default false means the plugin accepts no link.
			return false;
		}
		public virtual void Initialize(IMainHandler imhandler)
		{
			
		}
		public virtual void UnInitialize()
		{
			
		}
		public virtual void Active()
		{
			
		}
		public virtual void Deactive()
		{
			
		}
		public virtual StatusBarPanel GetStatusControl()
		{
			// Returns a new, empty panel on every call, not a shared one.
			return new StatusBarPanel();
		}
		public virtual PluginType PluginBaseType
		{
			get
			{
				return PluginType.PT_BASE;
			}
		}

        /// <summary>
        /// Plain flag with no side effects; callers both set and read it.
        /// </summary>
        public bool IsShowed
        {
            get { return m_bIsShowed; }
            set { m_bIsShowed = value; }
        }
    }
}
