/*
 * Wraps two exports of the native Mw_eKey_Usr.dll: one fills a text buffer with the last error
 * description, the other reads a range of user data from an eKey given a user ID and read
 * password. Each public method allocates a space-filled string, passes it by reference so native
 * code can write into it, and returns that buffer without trimming.
 */
using System.Runtime.InteropServices;

namespace CUSDECI_Key_VB
{
    /// <summary>
    /// Holds no state; instances only route calls to the static native imports.
    /// </summary>
    public class GetData
    {
        #region DLR导入

        /// <summary>
        /// VBByRefStr passes the string as a writable ANSI buffer and copies the result back;
        /// lRcvBuffLen tells native code the capacity, which GetLastErrorInfo sets to 200 to match
        /// its allocation.
        /// </summary>
        [DllImport("Mw_eKey_Usr.dll", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int KeyGetLastErrDesc
                                            (int lRcvBuffLen,
                                             [MarshalAs(UnmanagedType.VBByRefStr)] ref string lastErrorInfo);

        /// <summary>
        /// ReadUserInfo sizes the data buffer to at least 128 characters: lDataLen 50 gives 128,
        /// 300 gives 300.
        /// </summary>
        [DllImport("Mw_eKey_Usr.dll", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int KeyReadUserInfo
                                            ([MarshalAs(UnmanagedType.VBByRefStr)] ref string pcUserID,
                                            [MarshalAs(UnmanagedType.VBByRefStr)] ref string pReadPass,
                                            [MarshalAs(UnmanagedType.VBByRefStr)] ref string pRDataBuff,
                                            int startPos,
                                            int lDataLen);
        
        #endregion

        #region 获取信息
        /// <summary>
        /// 获取文本形式的API返回的错误描述信息
        /// </summary>
        /// <returns>错误详细信息</returns>
        public string GetLastErrorInfo()
        {
            //错误信息变量
            string lastErrorInfo=new string(' ', 200);
            //调用获取错误信息的API
            int lRet=GetData.KeyGetLastErrDesc(200, ref lastErrorInfo);

            //将返回值返回
            return lastErrorInfo;
        }

        /// <summary>
        /// 读取指定eKey中的用户数据
        /// </summary>
        /// <param name="pcUserID">用户ID</param>
        /// <param name="pReadPw">用户密码</param>
        /// <param name="startPos">读取起始点</param>
        /// <param name="lDataLen">读取长度</param>
        /// <returns>用户数据</returns>
        public string ReadUserInfo(string pcUserID, string pReadPw, int startPos, int lDataLen)
        {
            //存储数据
            string rdataBuff = new string(' ', lDataLen > 128 ? lDataLen : 128);
            //调用读取数据API
            GetData.KeyReadUserInfo(ref pcUserID, ref pReadPw, ref rdataBuff, startPos, lDataLen);

            //返回获得的用户数据
            return rdataBuff;
        }
        #endregion
    }
}
