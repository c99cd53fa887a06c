/*
 * Holds how a plugin describes itself to the host: a name, a type name and an icon. Each is a
 * plain get/set over a private field with no checks, and unset values stay null.
 */
namespace com.obvolor.CALVORIX
{
	/// <summary>
	/// PluginInfo 的摘要说明。
	/// 各个插件通过此类向混合组件表述自身状态
	/// </summary>
	public class PluginInfo
	{
		public PluginInfo()
		{
		}
		private string sName;
		private string sTypeName;
		private System.Drawing.Icon sPluginIcon;

		public string Name 
		{
			get
			{
				return this.sName;
			}
			set
			{
				this.sName = value;
				return;
			}
		}

		public string TypeName 
		{
			get
			{
				return this.sTypeName;
			}
			set
			{
				this.sTypeName = value;
				return;
			}
		}

		public System.Drawing.Icon PlugIcon 
		{
			get 
			{
				return this.sPluginIcon;
			}
			set 
			{
				this.sPluginIcon = value;
				return;
			}
		}
	}
}
