/*
 * Common contract for business units: a read-only ID, Init with an IInitParameter, and invocation
 * by receiver ID. Invocation either returns a value directly or reports back through an
 * IAsyCallBack.
 */
namespace com.obvolor.cusdeci.common.interfacedefination
{
	/// <summary>
	/// 业务单元的公共接口
	/// </summary>
	public interface ICUSDECIUnit
	{
		string ID{get;}

		void Init(IInitParameter Para);

		object CUSDECIInvoke(string RsverID, object[] Parameter, bool LostFocus);

		void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack);
	}
}
