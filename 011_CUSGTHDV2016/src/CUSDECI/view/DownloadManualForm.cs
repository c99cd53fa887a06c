using System;
using System.Windows.Forms;

using com.obvolor.cusdeci.common.interfacedefination;

namespace com.obvolor.cusdeci.view
{
	/// <summary>
	/// DownloadManualForm 手册下载窗口（NewListForm 的“手册下载”打开它）：下载后 ManualID 为手册编号。
	/// 手册的下载(经 ContractDownService)没有实现：此处只有调用者使用的 Init 与 ManualID(始终为空)。
	/// </summary>
	public class DownloadManualForm : System.Windows.Forms.Form
	{
		private IInitParameter m_objPara;
		private string m_strManualID = "";

		public DownloadManualForm()
		{
			this.ClientSize = new System.Drawing.Size(400, 200);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DownloadManualForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "手册下载";
		}

		/// <summary>
		/// 设置初始化参数
		/// </summary>
		public void Init(IInitParameter Para)
		{
			m_objPara = Para;
		}

		/// <summary>
		/// 下载的手册编号
		/// </summary>
		public string ManualID
		{
			get
			{
				return m_strManualID;
			}
		}
	}
}
