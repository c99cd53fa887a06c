/*
 * Callback contract for asynchronous CUSDECIInvoke, which receives its results as an object array.
 */
namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// 异步返回调用的接口
	/// </summary>
	public interface IAsyCallBack
	{
		void CallBack(object[] ReturnPara);
	}
}
