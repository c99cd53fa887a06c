/*
 * Unit contract that returns function entries as an untyped ArrayList, and returns a user's role
 * rights as FunctionData looked up by user name.
 */
using System;
using com.obvolor.cusdeci.common.datatype;
using System.Windows.Forms;

namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// IUserLimitManager 的摘要说明。
	/// </summary>
	public interface IBusinessFunctionManager : ICUSDECIUnit
	{
		System.Collections.ArrayList Excute();
		//调用此方法的原因：由于进程通讯，对象传递出去后，Account.Data.Account没了，所以用此方法
		FunctionData GetUserRoleRight(String UserName);
	}
}
