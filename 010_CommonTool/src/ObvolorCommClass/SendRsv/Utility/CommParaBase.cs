using System;
using com.obvolor.CALVORIX.CommonTool.DefineBase;

namespace com.obvolor.CALVORIX.CommonTool.SendRsv.Utility
{
	/// <summary>
	/// CommParaBase 报文收发通信参数基类，指定收发用的通信器。
	/// </summary>
	public class CommParaBase : ParaBase
	{
		/// <summary>
		/// 指定通信器类
		/// </summary>
		public virtual Type CommAdapter
		{
			get{return null;}
		}
	}

	/// <summary>
	/// CommDataParaBase 报文收发的数据参数基类。
	/// </summary>
	public class CommDataParaBase : ParaBase
	{
	}

	/// <summary>
	/// CommAdapter 报文收发通信器基类，由 AppSendRsvContext 按参数创建。
	/// </summary>
	public class CommAdapter
	{
		public event EventOnSend OnSend;
		public event EventOnRsv OnRsv;
		public event EventOnSum OnSum;

		/// <summary>初始化</summary>
		public virtual void Init(com.obvolor.CALVORIX.CommonTool.InterfaceDef.IInitPara Para)
		{
		}

		/// <summary>连接</summary>
		public virtual void Connect()
		{
		}

		/// <summary>发送</summary>
		public virtual void Send(CommDataParaBase Para)
		{
		}

		/// <summary>接收</summary>
		public virtual void Rsv(CommDataParaBase Para)
		{
		}

		/// <summary>接收指定的文件</summary>
		public virtual void Rsv(CommDataParaBase Para, string[] FileNames)
		{
		}

		/// <summary>续传未收完的文件</summary>
		public virtual void IsGetBrokenFile(CommDataParaBase Para)
		{
		}

		/// <summary>续传未发完的文件</summary>
		public virtual void IsPutBrokenFile(CommDataParaBase Para)
		{
		}

		/// <summary>反初始化</summary>
		public virtual void UnInit()
		{
		}
	}
}
