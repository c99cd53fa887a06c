namespace com.obvolor.eportca.interfacedefination
{
    /// <summary>
    /// 调用CA接口接口定义
    /// </summary>
    interface IIDSign
    {
        /// <summary>
        /// 初始化
        /// </summary>
        Result Init(string SeqNo);
        
        /// <summary>
        /// 释放设置
        /// </summary>
        Result release(string SeqNo);

        /// <summary>
        /// 校验密码
        /// </summary>
        /// <param name="strInputPassWord">输入密码</param>
        Result verifyPassWD(string strInputPassWord,string strSeqNo);

        /// <summary>
        /// CA签名
        /// </summary>
        /// <param name="strToBeSigned">进行签名的内容</param>
        Result signData(string strToBeSigned, string strSeqNo);
       
        /// <summary>
        /// 获取CA证书，证书用户编码
        /// </summary>
        Result GetUnitInfo(string strSeqNo);
        /// <summary>
        /// 获取CA证书
        /// </summary>
        Result GetUnitInfoCert(string strSeqNo);
        /// <summary>
        /// 获取报关从业编码
        /// </summary>
        Result GetICCode(string strSeqNo);

        /// <summary>
        /// 客户端签名
        /// </summary>
        /// <param name="strServerRandomNum">客户端获取的随机数</param>
        Result CLientSignData(string strServerRandomNum ,string strSeqNo);
    }

    /// <summary>
    /// 调用SCAX接口接口定义
    /// </summary>
    interface ISCAX
    {
        /// <summary>
        /// 使用ImPortal 申报服务器地址获取随机数签名，用于提交单证
        /// </summary>               
        /// <param name="strIPAddress">上海CA提供的服务器IP</param>
        /// <param name="stricCode">从业人员编码</param>
        /// <param name="strICType">当前固定为0</param>
        /// <param name="strRandom">从CA锁获取的随机数</param>
        /// <param name="strRandomSigned">从CA锁获取的签名数据</param>
        Result getEnterpriseInfo(string strIPAddress, string stricCode,
            string strICType, string strRandom, string strRandomSigned);

        /// <summary>
        ///  使用SCX服务器，用于获取随机数，填充到签名机上使用.
        /// </summary>
        /// <param name="strIPAddress">上海CA提供的服务器IP</param>         
        /// <param name="strICCode">从业人员编码</param>
        /// <param name="strICType">固定为0，如果是报关行则为1</param>
        Result getRandom(string strIPAddress, string strICCode, string strICType);
    }
}
