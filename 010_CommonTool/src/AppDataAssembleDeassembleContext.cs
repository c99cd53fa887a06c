using System;
using com.obvolor.CALVORIX.CommonTool.DataAssembleDeassemble.Utility;
using com.obvolor.CALVORIX.CommonTool.InterfaceDef;

namespace com.obvolor.CALVORIX.CommonTool
{
	/// <summary>
	/// AppDataAssembleDeassembleContext 数据集转换应用程序状态机信息类。
	/// </summary>
	public class AppDataAssembleDeassembleContext:IMessage
	{
		#region IMessage 成员
        public event EventOnMessageIn OnMessageIn;

		#endregion
        
		private class InitPara:IADInitPara
		{
			private ADCommParaBase m_objCommPara = null;                 //通信参数对象
            private IMessage m_objMessageHandler = null;                 //消息处理对象
			
			/// <summary>
			/// 初始化系统参数的构造函数
			/// </summary>
			/// <param name="CommPara">通信参数对象</param>
			/// <param name="MessageHandler">消息处理对象</param>
			public InitPara(ADCommParaBase CommPara, IMessage MessageHandler)
			{
				m_objCommPara = CommPara;
				m_objMessageHandler = MessageHandler;
			}
            
            /// <summary>
			/// 通讯参数 
			/// </summary>
			public ADCommParaBase CommPara
			{
				get{return m_objCommPara;}
			}

            /// <summary>
			/// 消息接口 
			/// </summary>
			public IMessage MessageHandler
			{
				get{return m_objMessageHandler;}
			}
		}

		//通信参数对象
		private ADCommParaBase m_objPara = null;              

		//通信器对象
		private ADTransformAdapter m_objCommAdapter = null;  

		//初始化对象
		private InitPara m_objInitPara = null;             

        /// <summary>
		/// AppDataAssembleDeassemble构造函数
		/// </summary>
		public AppDataAssembleDeassembleContext()
		{
		}

		/*****
		 * 以下方法只能在通讯参数对象被初始化好以后才可进行
		 *******************************************************************/
        #region 初始化
		/// <summary>
		/// 初始化
		/// </summary>
		private void Init()
		{
			if(m_objPara != null)
			{
				m_objCommAdapter = Activator.CreateInstance(m_objPara.ADAdapter) as ADTransformAdapter;
				m_objInitPara = new InitPara(m_objPara, this);
				m_objCommAdapter.Init(m_objInitPara);
			}
		}

		/// <summary>
		/// 初始化通信参数 
		/// </summary>
		/// <param name="Para">初始化参数</param>
		public void InitCommPara(ADCommParaBase Para)
		{
			m_objPara = Para;
			if (m_objPara == null || m_objPara.ADAdapter == null)
				throw new Exception("ComPara should be assigned first!");
			Init();
		}
		#endregion

        #region 转换到文件
		/// <summary>
		/// 转换到文件 
		/// </summary>
		/// <param name="Para">转换参数</param>
		/// <returns>返回成功后生成的文件路径</returns>
		public string ToFile(ADDataParaBase Para)
		{
			return m_objCommAdapter.ToFile(Para);
		}
		#endregion

		#region 转换到数据集
		/// <summary>
		/// 转换到数据集 
		/// </summary>
		/// <param name="Para">转换参数</param>
		/// <returns>返回成功后生成的数据集</returns>
		public System.Data.DataSet ToData(ADDataParaBase Para)
		{
			return m_objCommAdapter.ToData(Para);
		}
		#endregion

		#region 反初始化
		/// <summary>
		/// 反初始化
		/// </summary>
		public void UnInit()
		{
			m_objCommAdapter.UnInit();
		}
		#endregion

		#region 事件处理
		/// <summary>
		/// 数据集转换到文件之前执行的命令 
		/// </summary>
		protected virtual void BeforeToFile()
		{
		}

		/// <summary>
		/// 转换完成执行的命令 
		/// </summary>
		protected virtual void EndToFile()
		{
		}

		/// <summary>
		/// 文件转换到数据集之前执行的命令 
		/// </summary>
		protected virtual void BeforeToData()
		{
		}

		/// <summary>
		/// 转换成功后执行的命令
		/// </summary>
		protected virtual void EndToData()
		{
		}

        /// <summary>
		/// 消息发送 
		/// </summary>
		/// <param name="Message">消息</param>
		public void MessageIn(string Message)
		{
            if (OnMessageIn != null) OnMessageIn(Message);
		}
		#endregion
	}
}
