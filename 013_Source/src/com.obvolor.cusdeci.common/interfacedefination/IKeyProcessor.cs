using com.obvolor.cusdeci.common.datatype;

namespace com.obvolor.cusdeci.common.interfacedefination
{
    /// <summary>
	/// IKeyProcessor 密码卡读卡器接口
	/// </summary>
	public interface IKeyProcessor : ICUSDECIUnit
	{
        /// <summary>
        /// 读密码卡并校验密码，返回用户编码信息
        /// </summary>
        /// <param name="pReadPass">验证密码</param>
		/// <returns>用户代码</returns>
		UserInfo KeyReadUserInfo(string pReadPass);

        /// <summary>
        /// 修改USBKEY的密码
        /// </summary>
        /// <param name="pcOldPwd">原密码</param>
        /// <param name="pcNewPwd">新密码</param>
		void KeyChangeUsbPwd(string pcOldPwd,string pcNewPwd);

        /// <summary>
        /// 输入密码失败次数
        /// </summary>
        /// <returns>回返错误次数</returns>
		int KeyGetPassErrRetry();

        /// <summary>
        /// 返回最近最后一次错误码
        /// </summary>
        /// <returns>回返错误代码</returns>
		string KeyGetLastErr();

        /// <summary>
        /// 测试连接情况
        /// </summary>
		/// <returns>1 -- 正常连接； 其他 -- USBKEY未连接或未安装</returns>
		int TestUsb();
    }
}
