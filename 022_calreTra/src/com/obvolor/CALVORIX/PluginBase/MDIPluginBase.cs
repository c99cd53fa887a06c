using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.obvolor.CALVORIX.PlugInterface;
using com.obvolor.CALVORIX.PlugInterface.IPluginType;

namespace com.obvolor.CALVORIX.PluginBase
{
	/// <summary>
	/// MDI窗口体插件基本类型，所有的MDI窗口体插件类型都应继承此类。
	/// </summary>

	public class MDIPluginBase : APlugIn,IMDIPluginBase 
	{
		private	const PluginType m_objPluginBaseType = PluginType.PT_MDI;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// 真正表现的窗体对象
		/// </summary>
		private Form m_frmRealForm=null;
		/// <summary>
		/// 插件激活代表
		/// </summary>
		private DelegateMdiActived delegateactived=null;
		/// <summary>
		/// 插件关闭代表
		/// </summary>
		private DelegateMdiClosed delegateclosed=null;
		/// <summary>
		/// 插件的Id
		/// </summary>
		private string m_strID="";
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public MDIPluginBase()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
 
		/// <summary>
		/// 清除所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// UnInitialize runs on both the Dispose and the finalizer path, before components are
			// released.
			UnInitialize();
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// 外部插件程序接口，获取插件ID
		/// </summary>
		public override string ID
		{
			get
			{
				// Cached on first read. This needs GetVersions to return a non-null object, and an
				// empty ID is fetched again on every read.
				if (m_strID =="")
				{
					m_strID=GetVersions().ID;
				}
				return m_strID;
			}
		}
        /// <summary>
        /// 显示窗体
        /// </summary>
		public override void Run()
		{
			this.Show();
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// MDIPluginBase
			// 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Name = "MDIPluginBase";
            this.Closed += new System.EventHandler(this.MDIPluginBase_Closed);
            this.Activated += new System.EventHandler(this.MDIPluginBase_Activated);

		}
		#endregion

		public override void SetDelegate(object DelegateActived,object DelegateClosed)
		{
			// Casts throw InvalidCastException for other delegate types; null is accepted and
			// disables the callback.
			delegateactived=(DelegateMdiActived)DelegateActived;
			delegateclosed=(DelegateMdiClosed)DelegateClosed;
		}
		public override PluginType PluginBaseType
		{
			get
			{
				return m_objPluginBaseType;
			}
		}

		/// <summary>
		/// 外部插件程序接口，取窗体对象
		/// </summary>
		public virtual System.Windows.Forms.Form GetRealView()
		{
			return m_frmRealForm;
		}
		private void MDIPluginBase_Activated(object sender, System.EventArgs e)
		{
			// Does nothing until SetDelegate has supplied a handler.
			if (this.delegateactived!=null)
			{
				this.delegateactived(this);
			}
		}
		private void MDIPluginBase_Closed(object sender, System.EventArgs e)
		{
			
		}
		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing (e);
			// Closing is turned into hiding, so the form stays alive and Run can show it again;
			// the closed handler is notified each time.
			if (!e.Cancel)
			{
				e.Cancel=true;
				if (this.delegateclosed!=null)
				{
					this.delegateclosed(this);
				}
				this.Hide();
			}
		}
	}
}
