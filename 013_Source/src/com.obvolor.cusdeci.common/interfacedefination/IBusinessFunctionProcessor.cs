/*
 * Unit contract with one method, Excute, which returns its results as an untyped ArrayList.
 */
using System.Windows.Forms;
using System.Collections;
using com.obvolor.cusdeci.common.interfacedefination;

namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// IUserLimitProcess 的摘要说明。
	/// </summary>
	public interface IBusinessFunctionProcessor : ICUSDECIUnit
	{
		System.Collections.ArrayList Excute();
	}
}
