using System;
using System.Windows.Forms;
using System.Collections;

namespace com.obvolor.CALVORIX.PlugInterface
{

	#region 插件类型定义和插件公共接口定义

	/// <summary>
	/// 插件类型
	/// </summary>
	public enum PluginType
	{
		BasicPlugin,
		ServicePlugin,
		MDIPlugin,
		PT_BASE = BasicPlugin, IPlugin = BasicPlugin,
		PT_DLL = ServicePlugin, IServicePluginBase = ServicePlugin, ServicePluginBase = ServicePlugin,
		PT_MDI = MDIPlugin, MDIPluginBase = MDIPlugin
	}
	
	/// <summary>
	/// 插件和混合体之间的接口
	/// </summary>
	public interface IMainHandler
	{
		/// <summary>
		/// 获取共享对象
		/// </summary>
		/// <param name="Key">共享对象关键字</param>
		object GetSharedObject(string Key);

		/// <summary>
		/// 添加共享对象
		/// </summary>
		/// <param name="Key">共享对象关键字</param>
		/// <param name="Value">共享对象</param>
		bool AddSharedObject(string Key,object Value);
		
		/// <summary>
		/// 删除共享对象
		/// </summary>
		/// <param name="Key">共享对象关键字</param>
		bool RemoveSharedObject(string Key);

		/// <summary>
		/// 根据传入的link字符串跳转到指定的组件中的指定位置
		/// </summary>
		/// <param name="link">CALVORIX:/{命令Contrl}?para=</param>
		bool NavLink(string link,string leave);
		
		/// <summary>
		/// 如果有需要更新项目或文件功能
		/// </summary>
		/// <param name="prdinfo">相应组件的product信息</param>
		bool NeedUpdate(ProductInfo prdinfo);

		/// <summary>
		/// 如果有需要更新Untis的功能
		/// </summary>
		/// <param name="prdinfo">相应组件的product信息</param>
		/// <param name="unitlist">抽出的Units信息</param>
		bool NeedUpdate(ProductInfo prdinfo, ArrayList unitlist);

		/// <summary>
		/// 通过RelatedProductID获取对方插件提供数据访问的对象接口。
		/// </summary>
		/// <param name="RelatedProductID">关联的ProducID</param>
		object GetPlugInOjbectByID(string RelatedProductID);

		/// <summary>
		/// 通知混合体EPDA开始拨号。
		/// </summary>
		bool BeginCALVORIXDial();

		/// <summary>
		/// 通知混合体EPDA拨号结束。
		/// </summary>
		bool EndCALVORIXDial();

		/// <summary>
		/// 获取EPCF登录用户的用户信息拨号程序员需要获取域账户ID。
		/// </summary>
		/// <returns>具体用户信息内容</returns>
		IUserInfo GetCALVORIXUserInfo();

		
	}
	
	/// <summary>
	/// 各个插件必须实现的接口
	/// </summary>
	public interface IPlugin
	{
		/// <summary>
		/// Plugin ID
		/// </summary>
		string ID
		{get;}

		/// <summary>
		/// 获取application的基本信息
		/// </summary>
		/// <returns>application的基本信息</returns>
		ProductInfo GetVersions();

		/// <summary>
		/// 获取plugin的基本信息
		/// </summary>
		/// <returns>plugin的基本信息</returns>
		PluginInfo GetPluginInfo();
		
		/// <summary>
		/// 执行插件更新
		/// </summary>
		void PUpdate();       

		
		/// <summary>
		/// 登陆到LogControl
		/// </summary>
		/// <param name="logName">登陆用户名</param>
		/// <param name="password">登陆密码</param>
		/// <returns>
		/// -1: 登陆失败
		///  0: 成功，该插件创建内部日志记录然后将log的Tag写入注册表中。
		///  1: 检查注册表中是否存在日志Tag，如存在，利用此Tag进行登陆操作
		/// </returns>
		int  SubLogin(string logName, string password);
		
		/// <summary>
		/// 执行某项插件主功能
		/// </summary>
		void Run();

		/// <summary>
		/// 设置delegate
		/// 用于插件向混合类传递视图被激活和关闭的消息
		/// </summary>
		/// <param name="DelegateActived">为view被激活时的消息回调函数</param>
		/// <param name="DelegateClosed">为view被关闭时的消息回调函数</param>
		void SetDelegate(object DelegateActived, object DelegateClosed);

		/// <summary>
		/// 用于获取ToolBar，界面排布改变时用
		/// </summary>
		/// <returns>Toolbar</returns>
		Control GetToolControl();

		/// <summary>
		/// 通过指定的热链接进入系统
		/// 插件处理这个链接打开自己的某个Form或某个功能
		/// </summary>
		/// <param name="link">定位链接，类似http://；插件程序自行解析</param>
		/// <returns>execute successfully or not</returns>
		bool EnterHotLink(string link);
		
		/// <summary>
		/// 为初始化而保存主应用程序的接口
		/// </summary>
		/// <param name="imhandler">主应用程序的接口</param>
		void Initialize(IMainHandler imhandler);

		/// <summary>
		/// 在关闭主运用程序之前执行
		/// </summary>
		void UnInitialize();
		
		/// <summary>
		/// Active this Plugin
		/// </summary>
		void Active();
		
		/// <summary>
		/// Deactive this Plugin
		/// </summary>
		void Deactive();

		/// <summary>
		/// Get the statusbar control of this plugin
		/// </summary>
		StatusBarPanel GetStatusControl();

		/// <summary>
		/// Get Plugin BaseType.
		/// </summary>
		PluginType PluginBaseType{get;}
	}
	#endregion

	#region 客户调用不同时间段插件接口事件定义

	/// <summary>
	/// MDI插件的Actived事件
	/// </summary>
	/// <param name="Obj">传回自己</param>
	public delegate void DelegateMdiActived(Object Obj);
	/// <summary>
	/// MDI插件的Closed事件
	/// </summary>
	/// <param name="Obj">传回自己</param>
	public delegate void DelegateMdiClosed(Object Obj);

	#endregion
    
	#region 扩展定义
	/// <summary>
	/// 插件用户信息接口定义。
	/// 插件模块接口通过此接口获取部分用户信息。
	/// </summary>
	public interface IUserInfo
	{
		/// <summary>
		/// 域账户
		/// </summary>
		string UserID{get;}
		/// <summary>
		/// EPCF系统目录
		/// </summary>
		string GetCALVORIXSysPath();
		/// <summary>
		/// 获取插件系统目录。
		/// </summary>
		string GetPlugInSysPath(string ProductID);
	}

	#endregion
}
