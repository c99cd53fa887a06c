using System;
using System.Windows.Forms;
using com.obvolor.cusdeci.common.log;
using com.obvolor.CALVORIX.CommonTool.SingleOnline;
using com.obvolor.eportca.interfacedefination;
using com.obvolor.CALVORIX.PlugInterface;
using System.Collections;
using com.obvolor.cusdeci.common.datatype;

namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// IInitParameter 初始化参数接口类
	/// </summary>
	public interface IInitParameter
	{

		#region 初始化参数属性
		// 系统标志
		//性能优化需求：
		//1.通关参数表需要存储("用户类型"和"产品类型"信息)  2007-11-20
		String compNo
		{
			// compNo is a read-write string shared through the init parameters passed to every
			// unit's Init.
			get;set;
		}

		String ICCode
		{
			get;set;
		}
	
		String ICCardPassWord
		{
			get;set;
		}

		//报关单证的服务
		ISysControlHanlder SystemService
		{
			get;
			set;
		}
		//本机设置的配置文件
		String LocalSettingString
		{
			set;get;
		}

		//本机中可访问用户清单
		String AccessableUserList
		{
			get;
			set;
		}
		//启动路径
		String StartPath
		{
			set;
			get;
		}
		#endregion


		#region 初始化参数方法
		/// <summary>
		/// 在预录界面显示预录内容
		/// </summary>
		/// <param name="strID">预录入编号</param>
		void ShowCustomdataDetail(string strID);   

		/// <summary>
		/// 在预录界面显示申报结果
		/// </summary>
		/// <param name="strID">预录入编号</param>
        void ShowCustomdataResult(string strID, string Channel, string Date);   

		/// <summary>
		/// 打印预录内容
		/// </summary>
		/// <param name="strID">预录入编号</param>
		void PrintCustomData(string strID);

        /// <summary>
        /// 批量打印预录内容
        /// </summary>
        /// <param name="strIDs">预录入编号数组</param>
        void PrintCusDatas(string[] strIDs);

		/// <summary>
		/// 打印申报结果
		/// </summary>
		/// <param name="strID">预录入编号</param>
        void PrintCustomResult(string strID, string Channel, string Date);

        /// <summary>
        /// 批量打印申报结果
        /// </summary>
        /// <param name="strIDs">预录入编号数组</param>
        void PrintCusResults(string[] strIDs);

		/// <summary>
		/// 关闭 LogicalMain的入口
		/// </summary>
		void CloseMain(string ID);
		#endregion

		/// <summary>
		/// 报关数据集下功能模块调用Dial的接口
		/// </summary>
		com.obvolor.CALVORIX.PlugInterface.IMainHandler CALVORIXService{ get; }

		/// <summary>
		/// Answers for one user name; the list itself is exposed as AccessableUserList.
		/// </summary>
		bool CheckIsLocalUser(string UserName);

		/// <summary>
		/// A WinForms timer raises Tick on the UI thread, so handlers attached to it must stay
		/// short.
		/// </summary>
		System.Windows.Forms.Timer SysTimer
		{
			get;
		}

		EPSingleOnline EPSO
		{
			get; 
		}

		/// <summary>
		/// 第三方CA证书验证服务接口
		/// </summary>
		com.obvolor.eportca.interfacedefination.IEPortCA EPortCAService
		{
			get; 
		}

		string DeclNo{get;set;}//避免由Custom回流Data的情况


		/// <summary>
		/// Untyped ArrayList; readers and writers must agree on the element type.
		/// </summary>
		ArrayList CustomsList{get;set;}
        /// <summary>
        /// Read-write, so any unit can replace the CheckTime instance the others see.
        /// </summary>
        CheckTime GetCt { get; set; }
	}
}
