/*
 * Static helpers shared by the views: dial control, help pages, status and direction code mapping,
 * restoring saved configuration, a local address, and logon results. Init must be called first,
 * because BeginDial, EndDial, ShowHelp and LoadLastSetting read the static parameter object.
 * Without it, ShowHelp only shows its error message. The code-mapping methods and GetComputerID
 * don't use it.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

using com.obvolor.cusdeci.common.interfacedefination;

namespace com.obvolor.cusdeci.view.utility
{
	/// <summary>
	/// utility 界面公用的辅助方法：混合体拨号、帮助、单证状态、登录配置、单点登录结果。
	/// 插件入口（CUSDECI）初始化后以 Init 传入初始化参数。
	/// </summary>
	public class utility
	{
		/// <summary>
		/// One instance for the whole process; a later call to Init replaces it for every caller.
		/// </summary>
		private static IInitParameter m_objPara;

		/// <summary>
		/// 设置初始化参数
		/// </summary>
		public static void Init(IInitParameter Para)
		{
			m_objPara = Para;
		}

		/// <summary>
		/// 通知混合体（CALVORIX）开始拨号
		/// </summary>
		public static bool BeginDial()
		{
			return m_objPara.CALVORIXService.BeginCALVORIXDial();
		}

		/// <summary>
		/// 通知混合体（CALVORIX）拨号结束
		/// </summary>
		public static void EndDial()
		{
			m_objPara.CALVORIXService.EndCALVORIXDial();
		}

		/// <summary>
		/// 打开用户手册（help\HelpCUSDECI.chm）中的页面
		/// </summary>
		/// <param name="HelpPage">页面文件名，如“登录.htm”</param>
		public static void ShowHelp(string HelpPage)
		{
			try
			{
				System.Windows.Forms.Form form = new Form();
				System.Windows.Forms.Help.ShowHelp(form, m_objPara.StartPath + "\\help\\HelpCUSDECI.chm",
					System.Windows.Forms.HelpNavigator.Topic, "PortHelp/htmls/" + HelpPage);
			}
			catch
			{
				MessageBox.Show("无法打开用户手册", "文件打开错误");
			}
		}

		/// <summary>
		/// 单证是否可以修改：暂存（0、1）、5 及退单（6）的单证可以修改
		/// </summary>
		/// <param name="Status">单证状态 is_status</param>
		public static bool CanModify(string Status)
		{
			// Matches exact strings, so " 1" with a space, or null, returns false. Statuses 2, 3
			// and 4 also return false.
			switch (Status)
			{
				case "0":
				case "1":
				case "5":
				case "6":
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// 单证类型（CUSDECI.DType 去掉“-”，如“进口报关单”）对应的进出口标志 ie_flag
		/// </summary>
		public static string GetFlagID(string Type)
		{
			switch (Type)
			{
				case "出口报关单":
					return "0";
				case "进口报关单":
					return "1";
				case "出境备案清单":
					return "2";
				case "进境备案清单":
					return "3";
				default:
					return "";
			}
		}

		/// <summary>
		/// 进出口标志 ie_flag 对应的单证类型（4~7 为转关的同类单证）
		/// </summary>
		public static string GetFlag(string IEFlag)
		{
			// Reverses GetFlagID for 0 to 3 and also maps 4 to 7 onto the same types, so
			// GetFlagID(GetFlag("5")) gives "1".
			switch (IEFlag)
			{
				case "0":
				case "4":
					return "出口报关单";
				case "1":
				case "5":
					return "进口报关单";
				case "2":
				case "6":
					return "出境备案清单";
				case "3":
				case "7":
					return "进境备案清单";
				default:
					return "";
			}
		}

		/// <summary>
		/// 单证是否可以打印：已保存（有状态）的单证可以打印
		/// </summary>
		/// <param name="Status">单证状态 is_status</param>
		/// <param name="IEFlag">进出口标志</param>
		/// <returns>0 不可打印，1 可以打印</returns>
		public static int CanPrint(string Status, string IEFlag)
		{
			// Status must not be null. Status "2" with IEFlag "6" gives 1; a blank Status or
			// IEFlag "9" gives 0.
			return Status.Trim().Length > 0 && GetFlag(IEFlag).Length > 0 ? 1 : 0;
		}

		/// <summary>
		/// 使用最近一次成功登录的配置：Conf\LastSetting 下保存的配置文件复制回 Conf 目录
		/// </summary>
		public static void LoadLastSetting()
		{
			DirectoryInfo dir = new DirectoryInfo(m_objPara.StartPath + "Conf\\LastSetting");
			if (!dir.Exists)
			{
				return;
			}
			// Overwrites files of the same name in Conf. Subfolders aren't copied, and a missing
			// folder leaves Conf unchanged.
			foreach (FileInfo fl in dir.GetFiles())
			{
				fl.CopyTo(m_objPara.StartPath + "Conf\\" + fl.Name, true);
			}
		}

		/// <summary>
		/// 本机标识（单点登录使用的IP地址）
		/// </summary>
		public static string GetComputerID()
		{
			// Takes the first non-loopback IPv4 address in the order the resolver lists them. With
			// several adapters, that order decides the result.
			foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
			{
				if (address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(address))
				{
					return address.ToString();
				}
			}
			return Dns.GetHostName();
		}

		/// <summary>
		/// 处理单点登录（EPSingleOnline.Logon）的结果，不能登录时提示原因
		/// </summary>
		/// <returns>可以登录时为 true</returns>
		public static bool DealWithLogonResult(int Result)
		{
			string strMessage;
			// Only 1 allows logon. Codes 3, 5 and 8 each get their own message, and any other
			// value, including 0, gets the unknown-error message; all of these return false.
			switch (Result)
			{
				case 0x1:
					return true;
				case 0x3:
					strMessage = "该用户已在其他计算机上登录！";
					break;
				case 0x5:
					strMessage = "登录参数错误！";
					break;
				case 0x8:
					strMessage = "登录的用户数已超过许可数！";
					break;
				default:
					strMessage = "登录失败，未知错误！";
					break;
			}
			MessageBox.Show(strMessage, "提醒您");
			return false;
		}
	}
}
