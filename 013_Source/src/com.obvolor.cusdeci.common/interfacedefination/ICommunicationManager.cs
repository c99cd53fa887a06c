namespace com.obvolor.cusdeci.common.interfacedefination
{
    /// <summary>
    /// 获取可用服务
    /// 备份服务服务器配置，可用服务对外承诺一个IP
    /// 收发信模块获取BS分配结果
    /// </summary>
    public interface ICommunicationManager
    {
        /// <summary>
        /// 获取兆延基础数据服务器的IP
        /// </summary>
        string CustomAuthInfoIP { get; }

        /// <summary>
        /// 获取数据取得服务器IP
        /// </summary>
        string GetCustomDataAccessInfoIP { get; }

        /// <summary>
        /// 获取数据取得服务器的UserID
        /// </summary>
        string GetCustomDataAccessInfoUserID { get; }

        /// <summary>
        /// 获取数据取得服务器的UserPwd
        /// </summary>
        string GetCustomDataAccessInfoUserPwd { get; }

        /// <summary>
        /// 获取数据取得服务器端口
        /// </summary>
        string GetCustomDataAccessInfoPort { get; }

        /// <summary>
        /// 其它服务IP
        /// </summary>
        string GetOtherServiceAddressIP { get; }

        /// <summary>
        /// 刷新本地IP清单
        /// </summary>
        void RefeshService();

        /// <summary>
        /// 表示FTP客户端在本地的发送目录
        /// </summary>
        string GetFTPSendDir { get; }

        /// <summary>
        /// 表示FTP客户端在本地的临时目录
        /// </summary>
        string GetFTPTempDir { get; }

        /// <summary>
        /// 表示FTP客户端在本地的接收目录
        /// </summary>
        string GetFTPRsvDir { get; }

        /// <summary>
        /// 表示FTP服务器动态IP的正则表达式模板 ip地址
        /// </summary>
        string GetMnlPattern { get; }
        /// <summary>
        /// 表示FTP服务器动态IP的正则表达式模板 FTP管理前缀
        /// </summary>
        string GetUpLoadFlag { get; }

        /// <summary>
        /// Decompresses GZip bytes into text; the overload below lets the caller name the text
        /// encoding.
        /// </summary>
        string UnGZipBytes(byte[] zipByte);

        /// <summary>
        /// EncodingType names the encoding used to turn the decompressed bytes into text.
        /// </summary>
        string UnGZipBytes(byte[] zipByte, string EncodingType);

        /// <summary>
        /// Compresses text into GZip bytes; the reverse of UnGZipBytes.
        /// </summary>
        byte[] GZipBytes(string strInfo);

        /// <summary>
        /// Uses the same compression as GZipBytes, but returns the result as a string.
        /// </summary>
        string GZipString(string strInfo);

        /// <summary>
        /// 根据服务名返回WebService请求地址
        /// </summary>
        /// <returns>出错返回空串</returns>
        string getServiceUrl(string strSvsName);

    }
}
