/*
 * Converts between XML files and DataSets using the BJ parameters. Init checks and keeps the init
 * parameters and reports through their message handler. ToData loads the XML at XmlSource into the
 * DataSet the caller supplied. ToFile runs the XSL at XslPath over XmlSource to write XmlDest.
 * Both conversions read only the data parameter object, not the stored init state.
 */
using System;
using System.IO;
using System.Data;
using com.obvolor.CALVORIX.CommonTool.InterfaceDef;

namespace com.obvolor.CALVORIX.CommonTool.DataAssembleDeassemble.Assemble.BJ
{
	/// <summary>
	/// ADTransformAdapterBJ 数据集转换器通信器，北京地区专用。
	/// </summary>
	public class ADTransformAdapterBJ:Utility.ADTransformAdapter
	{
		private IADInitPara m_objIADInitPara;
		private ADCommParaBJ m_objCommPara;        
		
		/// <summary>
		/// ADTransformAdapterBJ构造函数
		/// </summary>
		public ADTransformAdapterBJ():base()
		{
		}

		public override string TypeID
		{
			get{return "ADTransformAdapterBJ";}
		}

		/// <summary>
		/// 初始化 
		/// </summary>
		/// <param name="Para">参数对象</param>
		public override void Init(IADInitPara Para)
		{
			m_objIADInitPara = Para;
			if(m_objIADInitPara == null || m_objIADInitPara.CommPara == null)
				throw new Exception("非法初始化参数！");
			
			// The as cast leaves this null, without throwing, when CommPara is some other
			// ADCommParaBase type.
			m_objCommPara = m_objIADInitPara.CommPara as ADCommParaBJ;

			m_objIADInitPara.MessageHandler.MessageIn("初始化，获得系统服务！");
			Init();
		}
        
		/*****
		 * 方法
		*******************************************************************/

		#region 初始化
		
		private void Init() 
		{
		}
		#endregion

		#region 反初始化
		public override void UnInit()
		{
		}
		#endregion

		#region 转换到数据集
		/// <summary>
		/// 文件转换到数据集 
		/// </summary>
		/// <param name="Data">数据参数</param>
		public override DataSet ToData(Utility.ADDataParaBase Data)
		{
			if(Data.DataSource == null)
				throw new Exception("数据源没有设置!");
			// ReadXml fills the caller's existing DataSet from the XmlSource file, so the object
			// returned is the same one the caller supplied.
			Data.DataSource.ReadXml(Data.XmlSource);              
			return Data.DataSource;
		}
		#endregion

		#region 转换到文件
		/// <summary>
		/// 数据集转换到文件 
		/// </summary>
		/// <param name="Data">数据参数</param>
		public override string ToFile(Utility.ADDataParaBase Data)
		{
			FileInfo tmpFilei = new FileInfo(Data.XmlSource);

			// Only the source XML is checked here, so a missing XSL file or a bad destination
			// surfaces from the transform itself.
			if(!tmpFilei.Exists)
				throw new Exception("ToFile：文件不存在！");

			Utility.XslTool.ToFile(Data.XslPath,Data.XmlSource,Data.XmlDest);            
			return Data.XmlDest;
		}        
		#endregion        
	}
}
