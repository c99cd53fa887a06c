/*
 * Defines the base types for sending and receiving messages. CommParaBase names the adapter type
 * to use through the overridable CommAdapter property. CommDataParaBase carries the data
 * parameters of one transfer. Both parameter classes only pass an optional configuration file name
 * on to ParaBase. CommAdapter is the transfer adapter: its virtual Init, Connect, Send, Rsv,
 * resume and UnInit methods do nothing until a subclass overrides them, and subclasses report
 * progress by calling the protected SumEvent, SendEvent and RsvEvent helpers, which raise OnSum,
 * OnSend and OnRsv.
 */
using System;
using com.obvolor.CALVORIX.CommonTool.DefineBase;

namespace com.obvolor.CALVORIX.CommonTool.SendRsv.Utility
{
	/// <summary>
	/// CommParaBase 报文收发通信参数基类，指定收发用的通信器。
	/// </summary>
	public class CommParaBase : ParaBase
	{
		public CommParaBase():base()
		{
		}

		/// <summary>
		/// 以文件名作为构造函数参数，参数存放于该配置文件。
		/// </summary>
		public CommParaBase(string strFileName):base(strFileName)
		{
		}

		/// <summary>
		/// 指定通信器类
		/// </summary>
		public virtual Type CommAdapter
		{
			// The base returns null, so no adapter type is named unless a subclass overrides this
			// property.
			get{return null;}
		}
	}

	/// <summary>
	/// CommDataParaBase 报文收发的数据参数基类。
	/// </summary>
	public class CommDataParaBase : ParaBase
	{
		public CommDataParaBase():base()
		{
		}

		/// <summary>
		/// 以文件名作为构造函数参数，参数存放于该配置文件。
		/// </summary>
		public CommDataParaBase(string strFileName):base(strFileName)
		{
		}
	}

	/// <summary>
	/// CommAdapter 报文收发通信器基类，由 AppSendRsvContext 按参数创建。
	/// </summary>
	public class CommAdapter
	{
		public event EventOnSend OnSend;
		public event EventOnRsv OnRsv;
		public event EventOnSum OnSum;

		/// <summary>通知发送了一个文件（子类在发送中调用）</summary>
		protected void SendEvent(CommAdapterEventArg e)
		{
			// Each raiser checks for subscribers first, so calling it while nobody has subscribed
			// does nothing instead of throwing NullReferenceException.
			if (OnSend != null) OnSend(e);
		}

		/// <summary>通知接收了一个文件（子类在接收中调用）</summary>
		protected void RsvEvent(CommAdapterEventArg e)
		{
			if (OnRsv != null) OnRsv(e);
		}

		/// <summary>通知文件总数（子类在收发开始时调用）</summary>
		protected void SumEvent(int Count)
		{
			if (OnSum != null) OnSum(Count);
		}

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
