using System;
using System.Windows.Forms;

using com.obvolor.cusdeci.common.interfacedefination;

namespace com.obvolor.cusdeci.view
{
	/// <summary>
	/// DispatchDataForm 数据收发窗口（NewListForm 的“数据收发”打开它）。
	/// 单证的发送与回执接收由后续加入；此处只有调用者使用的 Init。
	/// </summary>
	public class DispatchDataForm : System.Windows.Forms.Form
	{
		private IInitParameter m_objPara;

		public DispatchDataForm()
		{
			this.ClientSize = new System.Drawing.Size(400, 200);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DispatchDataForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "数据收发";
		}

		/// <summary>
		/// 设置初始化参数
		/// </summary>
		public void Init(IInitParameter Para)
		{
			m_objPara = Para;
		}
	}
}
