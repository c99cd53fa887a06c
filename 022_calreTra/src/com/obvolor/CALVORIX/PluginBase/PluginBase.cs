/*
 * Non-MDI plugin form that shows itself modelessly and reports activation and closing to the host
 * through two delegates passed to SetDelegate. Each handler skips a null delegate, so nothing is
 * reported until SetDelegate is called. The ID is read from GetVersions once and cached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.obvolor.CALVORIX.PlugInterface;
namespace com.obvolor.CALVORIX.PluginBase
{
	/// <summary>
	/// 所有的窗体体插件类型都应继承此类。
	/// </summary>
	/// 
    public class PluginBase : APlugIn
	{
		private	const PluginType m_objPluginBaseType = PluginType.PT_BASE;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// 插件关闭时的委托
		/// </summary>
		protected DelegateMdiClosed delegateclosed=null;
		/// <summary>
		/// 插件激活时的委托
		/// </summary>
		protected DelegateMdiActived delegateactived=null;
		/// <summary>
		/// 插件的Id
		/// </summary>
		private string m_strID="";
		public PluginBase()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// UnInitialize runs before the designer components are released, on both the disposing
			// and the finalizer path.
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
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// PluginBase
			// 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Name = "PluginBase";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Closed += new System.EventHandler(this.PluginBase_Closed);
            this.Activated += new System.EventHandler(this.PluginBase_Activated);
            this.Leave += new System.EventHandler(this.PluginBase_Leave);

		}
		#endregion
		private void Form1_Load(object sender, System.EventArgs e)
		{
		}
		public override string ID
		{
			get
			{
				// An empty string marks the cache as unfilled, so an empty ID from GetVersions is
				// fetched again on every read.
				if (m_strID=="")
				{
					m_strID=GetVersions().ID;
				}
				return m_strID;
			}
		}
		public override void Run()
		{
            base.Show();
		}
		public override void SetDelegate(object DelegateActived,object DelegateClosed)
		{
			// Each cast throws InvalidCastException for an object of another type; null is stored
			// as it is.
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
		private void PluginBase_Activated(object sender, System.EventArgs e)
		{
			if (this.delegateactived!=null)
			{
				this.delegateactived(this);
			}

		}

		private void PluginBase_Closed(object sender, System.EventArgs e)
		{
		}

		private void PluginBase_Leave(object sender, System.EventArgs e)
		{
		}
		protected override void OnClosing(CancelEventArgs e)
		{
			// Base runs first so Closing handlers can cancel. The close delegate is called only if
			// none did, and the close is not cancelled here, so the form still closes.
			base.OnClosing (e);
			if (!e.Cancel)
			{
				if (this.delegateclosed!=null)
				{
					this.delegateclosed(this);
				}
			}
		}
	}
}
