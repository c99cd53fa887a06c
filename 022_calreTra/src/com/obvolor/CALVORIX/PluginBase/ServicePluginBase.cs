/*
 * Service plugin base that reports itself as a DLL plugin, takes its ID from its version data,
 * shows its form when run, and defaults to a visible icon without auto-start.
 */
using System.Windows.Forms;
using com.obvolor.CALVORIX.PlugInterface;
using com.obvolor.CALVORIX.PlugInterface.IPluginType;

namespace com.obvolor.CALVORIX.PluginBase
{
	public class ServicePluginBase : APlugIn ,IServicePluginBase
	{
		private	const PluginType m_objPluginBaseType = PluginType.PT_DLL;

		private string m_strID="";
		public ServicePluginBase()
		{

		}
		/// <summary>
		/// 插件id
		/// </summary>
		public override string ID
		{
			get
			{
				// The ID is fetched once and cached; an empty result is fetched again on the next
				// read.
				if (m_strID=="")
				{
					m_strID=GetVersions().ID;
				}
				return m_strID;
			}
		}

		/// <summary>
		/// 显示窗体
		/// </summary>
		public override void  Run()
		{
			base.Show();
		}
		public override PluginType PluginBaseType
		{
			get
			{
				return m_objPluginBaseType;
			}
		}
		/// <summary>
		/// 是否在前台显示该服务的图标
		/// </summary>		
		public virtual bool IsIconVisible 
		{
			get
			{
				return true;
			}
			// The assigned value is discarded, so only an override can change this.
			set
			{
			}
		}

		/// <summary>
		/// 是否在插件窗体加载后运行
		/// </summary>
		public virtual bool IsAutoStartup
		{
			get
			{
				return false;
			}
			// Also ignored, so auto-start stays off unless overridden.
			set
			{
			}
		}
	}
}
