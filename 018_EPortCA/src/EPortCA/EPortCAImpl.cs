/*
 * Exposes a single command entry point that routes string commands to a card-signing component and
 * a remote SCAX service, keyed by a sequence number read from the current user's registry. Init
 * must run first: it reads strSeqno under software\EPortCA\Common, passes it to a new
 * IDSignManager and creates an SCAXManager. Until then SeqNo is empty and AchieveCALink refuses
 * every command. getDeclareNo chains a random-number fetch, signing and an enterprise-info lookup,
 * then cuts fields out of a pipe-delimited reply. It also leaves a secondary Result in a field
 * that GETOUTTIME returns later. The public methods catch exceptions and report outcomes through
 * Result's blnSucced and strInfo.
 */
using System;
using com.obvolor.eportca.interfacedefination;

namespace com.obvolor.eportca
{
    /// <summary>
    /// EPortCA 的摘要说明。
    /// </summary>

    public class EPortCA:IEPortCA
    {
        /// <summary>
        /// Does no work; all setup happens in Init.
        /// </summary>
        public EPortCA()
        {
        }

        //初始化
        public Result Init()
        {
            Result objResult = new Result();
            // Delegates entirely to InnerInit. The outcome carries either the IDSign Init result
            // or a registry or exception message.
            objResult= InnerInit();
            return objResult;
        }

        //资源释放	
        public Result release()
        {
            Result objResult = new Result();
            // Delegates to InnerDispose, which releases the signing object for the current SeqNo.
            objResult= InnerDispose();
            return objResult;
        }

        //串的解析
        public  Result AchieveCALink(params string[] LinkString)
        {
            string[] strCmd ;

            Result loResult = new Result();
      

            // SeqNo stays empty until InnerInit reads a non-blank registry value, so before that
            // every command is rejected here with a "no unique number" message.
            if (SeqNo == string.Empty)
            {
                loResult.blnSucced = false;
                loResult.strInfo = "没有唯一号";
                return loResult;
            }

            try
            {
                loResult.blnSucced = false;
                loResult.strInfo = string.Empty;

                // LinkString is the params array itself: element 0 is the command name and the
                // following elements are its arguments. For example, AchieveCALink("SIGNDATA",
                // "TRUE", pwd, data) calls signData("TRUE", pwd, data, SeqNo).
                strCmd = LinkString;

                // Only the command name is matched case-insensitively. A null or empty array, or
                // too few arguments for a command, throws here or in the case below, and the catch
                // turns it into a failed Result carrying the exception message.
                switch (strCmd[0].ToUpper())
                {
                    case "VERIFYPASSWD":	//验证密码            
                        loResult = m_objIDSign.verifyPassWD(strCmd[1], SeqNo);
                        break;
                    case "SIGNDATA":		//加签            
                        // The arguments are a flag for whether to verify the password first, the
                        // password, and the data to sign.
                        loResult = signData(strCmd[1], strCmd[2], strCmd[3], SeqNo);
                        break;
                    case "GETUNITINFO":	//获取基本信息			
                        loResult = m_objIDSign.GetUnitInfo(SeqNo);
                        break;
                    case "GETUNITINFOCERT"://获取证书（签名证书）
                        loResult = m_objIDSign.GetUnitInfoCert(SeqNo);
                        break;
                    case "GETICCODE":		//获取卡唯一号            
                        loResult = m_objIDSign.GetICCode(SeqNo);
                        break;
                    case "GETDECLARENO":
                        // The arguments are the service address, card code, card type and
                        // password, in that order.
                        loResult = getDeclareNo(strCmd[1], strCmd[2], strCmd[3], strCmd[4]);
                        break;
                    case "GETRANDOM":
                        // The three arguments go to the SCAX service as address, card code and
                        // card type. On success strInfo is the response text and infoType is set.
                        loResult = m_objIcSCAX.getRandom(strCmd[1], strCmd[2], strCmd[3]);
                        break;
                    case "GETENTERPRISEINFO":
                        loResult = m_objIcSCAX.getEnterpriseInfo(strCmd[1], strCmd[2], strCmd[3], strCmd[4], strCmd[5]);
                        break;
                    case "GETOUTTIME":
                        // No remote call happens here. The result is the Result left by the last
                        // GETDECLARENO, or null if none has run, in which case AchieveCALink
                        // itself returns null.
                        loResult = GetOutTime(strCmd[1], strCmd[2], strCmd[3], strCmd[4]);
                        break;
                    default:
                        loResult.blnSucced = false;
                        loResult.strInfo = "调用的处理方法名不存在，请检查！";
                        break;
                }
            }
            catch (System.Exception ex)
            {
                string strErrorMessage = ex.Message;
                loResult.blnSucced = false;
                loResult.strInfo = strErrorMessage;
                return loResult;
            }

            return loResult;
        }

        /// <summary>
        /// Returns the field set by getDeclareNo, normally the last pipe field of the reply's fifth
        /// line, or null before any getDeclareNo call.
        /// </summary>
        private Result GetOutTime(string strIPAddress, string strICCode, string strICType, string strPwd)
        {
            if (result!=null)
            {
                return result;
            }
            else
            {
                return null;
            }
        }

        //初始化,目前只是初始化了卡
        private Result InnerInit()
        {
            Result loResult = new Result();

            try
            {
                loResult.blnSucced = true;
                loResult.strInfo = string.Empty;

                //从注册表里取唯一号

                string strRegPath;
                // A missing key or a blank value each fails with its own message. A missing
                // strSeqno value makes GetValue return null so ToString throws, which lands in the
                // catch with the init-error prefix.
                strRegPath = "software\\EPortCA\\Common";
                Microsoft.Win32.RegistryKey objKey;
                objKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(strRegPath);

                if (objKey!=null)
                {
                    if (objKey.GetValue("strSeqno").ToString().Trim() != "")
                    {
                        loResult.blnSucced = true;
                        loResult.strInfo = objKey.GetValue("strSeqno").ToString().Trim();
                        // SeqNo is set before IDSignManager.Init runs, so even if that Init
                        // reports failure, AchieveCALink no longer rejects commands for a missing
                        // number.
                        SeqNo = objKey.GetValue("strSeqno").ToString().Trim();

                        IDSignManager objIDSign = new IDSignManager();
                        m_objIDSign = objIDSign;
                        // The IDSign Init result replaces the registry success result, so the
                        // caller sees the signing component's status. SCAXManager is created
                        // afterwards unless Init throws.
                        loResult = m_objIDSign.Init(SeqNo);

                        SCAXManager objSCAX = new SCAXManager();
                        m_objIcSCAX = objSCAX;
                    }
                    else
                    {
                        loResult.blnSucced = false;
                        loResult.strInfo = "注册表中唯一号为空字符串";
                    }
                }
                else
                {
                    loResult.blnSucced = false;
                    loResult.strInfo = "注册表中没有唯一号";
                }
            }
            catch(System.Exception ex)
            {
                string strErrorMessage = ex.Message;
                loResult.blnSucced = false;
                loResult.strInfo = "初始化时出错  " + strErrorMessage;
                return loResult;
            }

            return loResult;
        }

        //资源释放
        private Result InnerDispose()
        {
            Result loResult = new Result();

            try
            {
                loResult.blnSucced = true;
                loResult.strInfo = string.Empty;

                // If m_objIDSign is still null because Init never reached its creation, this call
                // throws and the catch reports the failure with the release-error prefix.
                loResult = m_objIDSign.release(SeqNo);

                return loResult;
            }
            catch(System.Exception ex)
            {
                string strErrorMessage = ex.Message;
                loResult.blnSucced = false;
                loResult.strInfo = "资源释放时出错  " + strErrorMessage;
                return loResult;
            }
            
        }

        //串的解析
        private string[] ParseLinkToCommand(string LinkString)
        {
            // Splits on '/', so "SIGNDATA/TRUE/pwd/data" gives four elements in the layout
            // AchieveCALink expects.
            return LinkString.Split('/');
        }

        //签名实现
        private Result signData(string IfVerifyPwd, string strPwd, string strToBeSigned, string strSeqNo)
        {
            Result loResult = new Result();
            loResult.blnSucced = false;
            loResult.strInfo = string.Empty;

            try
            {
                // Only the exact, case-sensitive string "TRUE" triggers password verification. Any
                // other value, including "true", signs without checking.
                if (IfVerifyPwd.Equals("TRUE"))
                {
                    loResult = m_objIDSign.verifyPassWD(strPwd, strSeqNo);

                    if (loResult.blnSucced.Equals(true))
                    {
                        loResult = m_objIDSign.signData(strToBeSigned, strSeqNo);
                    }
                    else
                    {
                        // blnSucced is already false from verifyPassWD, so no signing is attempted
                        // and only the message is prefixed.
                        loResult.strInfo = "加签时验证密码出错：" + loResult.strInfo;
                    }
                }
                else
                {
                    loResult = m_objIDSign.signData(strToBeSigned, strSeqNo);
                }
            }
            catch (System.Exception ex)
            {
                loResult.blnSucced = false;
                loResult.strInfo = "加签时异常：" + ex.Message;
                return loResult;
            }

            return loResult;
        }

        //获取报关号
        private Result getDeclareNo(string strIPAddress, string strICCode, string strICType, string strPwd)
        {
            Result loResult = new Result();
            // The result field is replaced by a fresh Result at the start of each call, so
            // GETOUTTIME afterwards reflects this call only.
            result = new Result();

            string strRandom = string.Empty;
            string strRandomSigned = string.Empty;

            loResult.blnSucced = false;
            loResult.strInfo = string.Empty;

            try
            {
                //获取随机数
                loResult = m_objIcSCAX.getRandom(strIPAddress, strICCode, strICType);
                // result first holds the raw random reply. It is overwritten later only if the
                // chain reaches parsing.
                result = loResult;
                if (loResult.blnSucced)
                {
          
                    // infoType comes from the SCAX reply. "0" runs the full random, sign and
                    // enterprise-info chain. "1" treats strInfo as the delimited reply and
                    // extracts fields directly. "2" and "3" map to fixed error messages. Any other
                    // value returns the random reply unchanged.
                    if (loResult.infoType.Equals("0"))//返回成功
                    {
                        //获取报关号
                        //用随机数，调用加签函数，获取加签后的数据
                        strRandom = loResult.strInfo;
                        loResult.blnSucced = false;
                        loResult.strInfo = string.Empty;

                        // The random text is signed with the card's SeqNo, and both the original
                        // and signed forms are then sent to the service.
                        loResult = m_objIDSign.signData(strRandom, SeqNo);

                        if(loResult.blnSucced)
                        {
                            strRandomSigned = loResult.strInfo;
                       
                            //调用SCAX上的WA，传入卡信息，货物信息，加签信息，获取报关号

                            loResult = m_objIcSCAX.getEnterpriseInfo(strIPAddress, strICCode, strICType, strRandom, strRandomSigned);
                            if (loResult.blnSucced.Equals(true))
                            {
                                // getEnterpriseInfo returns undecoded XML, so it is parsed here to
                                // get the response element text. result is pointed at that same
                                // parsed Result.
                                loResult = ParseScaxXml(loResult.strInfo);
                                result = loResult;
                                //解析SCAX返回的信息,返回，长度，内容，异常信息
                                if (loResult.blnSucced.Equals(true))
                                {
                                    // loResult gets field 22 (zero-based) of the fifth line.
                                    // result gets the last field of that same line, because
                                    // result.strInfo is still the parsed text.
                                    loResult = GetValueXml(loResult.strInfo, 5, 22);
                                    result = GetValueXml(result.strInfo, 5);
                                }
                            }
                        }
                        else
                        {
                            // loResult is the signing result here, so blnSucced is already false;
                            // the prefix marks which step failed.
                            loResult.blnSucced = false;
                            loResult.strInfo = " 随机数加签失败 " + loResult.strInfo;
                        }     
                    }
                    else if (loResult.infoType.Equals("1"))
                    {
                        // result was set to this same reply at the top, so both extractions read
                        // the same text without a second service call.
                        loResult = GetValueXml(loResult.strInfo, 5, 22);
                        result = GetValueXml(result.strInfo, 5);
                    }
                    else if(loResult.infoType.Equals("2"))
                    {
                        loResult.blnSucced = false;
                        loResult.strInfo = "返回错误类型, SCAX代理";
                    }
                    else if(loResult.infoType.Equals("3"))
                    {
                        loResult.blnSucced = false;
                        loResult.strInfo = "返回错误, DCAWebservice";
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions from GetValueXml also end here, such as a reply with fewer than five
                // lines or fewer than 23 fields on the fifth.
                string strerrormessage = ex.Message;
                loResult.blnSucced = false;
                loResult.strInfo = "获取报关号时异常 ： " + strerrormessage;
                return loResult;
            }


            return loResult;
        } 

        //客户端一次签名
        private Result CLientSignData(string strPwd, string strIPAddress, string strICCode, string strICType)
        {
            Result loResult = new Result();

            string strRandom = string.Empty;

            try
            {
                //获取随机数
                loResult = m_objIcSCAX.getRandom(strIPAddress, strICCode, strICType);

                // Only the first step happens here: the fetched random value is signed by the
                // card's CLientSignData with SeqNo, and no enterprise-info call follows.
                if (loResult.blnSucced)
                {
                    strRandom = loResult.strInfo;

                     if (loResult.blnSucced)
                     {
                        loResult = m_objIDSign.CLientSignData(strRandom, SeqNo);
                     }
                     else
                     {
                        loResult.blnSucced = false;
                        loResult.strInfo = " 身份认证第一步失败 " + loResult.strInfo;
                     }
                }
            }
            catch (System.Exception ex)
            {
                string strerrormessage = ex.Message;
                loResult.blnSucced = false;
                loResult.strInfo = "身份认证第一步异常 ： " + strerrormessage;
                return loResult;
            }


            return loResult;
        }     

       //解析XML
        private Result GetValueXml(string response, int Row, int Col)
        {
            Result loResult = new Result();

            loResult.blnSucced = false;
            loResult.strInfo = string.Empty;

            string sLine = "";
             System.IO.StringReader sr = new System.IO.StringReader(response);
                 // Skips Row-1 lines and then reads line Row (1-based). Example with Row 5, Col 2:
                 // a fifth line "x||y|z|w" becomes "x|y|z|w", splits into x, y, z, w and returns
                 // "z". Too few lines or fields throw, and nothing is caught here.
                 for (int i = 0; i < Row - 1; i++)
                     sLine = sr.ReadLine();
                 sLine = sr.ReadLine();
                 // Each "||" pair collapses once, so "|||" becomes "||" and still yields one empty
                 // field.
                 sLine = sLine.Replace("||", "|");
                 sLine = sLine.Split('|')[Col].ToString();
             sr.Close();
                 loResult.strInfo = sLine;
                 loResult.blnSucced = true;
                 return loResult;
        }

        private Result GetValueXml(string response, int Row)
        {

            Result loResult = new Result();

            loResult.blnSucced = false;
            loResult.strInfo = string.Empty;

            string sLine = "";
             System.IO.StringReader sr = new System.IO.StringReader(response);
                 for (int i = 0; i < Row - 1; i++)
                     sLine = sr.ReadLine();
                 sLine = sr.ReadLine();
                 sLine = sLine.Replace("||", "|");
                 string[] strInfoTemp = sLine.Split('|');
                 // Same line selection as the three-argument overload but takes the last field, so
                 // a line ending in "|" yields an empty string.
                 sLine = strInfoTemp[strInfoTemp.Length-1].ToString();
                 sr.Close();
                 loResult.strInfo = sLine;
                 loResult.blnSucced = true;
                 return loResult;
        }

        private Result ParseScaxXml(string strXMLInfo)
        {
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            // With no resolver, DTDs or external entities referenced in the reply are not fetched.
            xmldoc.XmlResolver = null;

            Result loResult = new Result();

            loResult.blnSucced = false;
            loResult.strInfo = string.Empty;
      
            try
            {
                xmldoc.LoadXml(strXMLInfo);

                System.Xml.XmlElement root = xmldoc.DocumentElement;//获得根元素
                System.Xml.XmlElement objElement;

                //获取infoNo项，查看返回信息类型
                objElement = (System.Xml.XmlElement)root.SelectSingleNode("infoNo");
                if (objElement == null)
                {
                    loResult.strInfo = "从ＳＣＡＸ返回的串没有infoNo段";
                }
                else
                {
                    //获取响应的返回信息描述
                    if (objElement.InnerText == "0")
                    {
                        //获取response项
                        objElement = (System.Xml.XmlElement)root.SelectSingleNode("response");
                        if (objElement == null)
                        {
                            loResult.strInfo = "ＳＣＡＸ成功时，却没有response段";
                        }
                        else
                        {
                            //返回response字段信息
                            loResult.blnSucced = true;
                            loResult.strInfo = objElement.InnerText;

                        }
                    }
                    else
                    {
                        objElement = (System.Xml.XmlElement)root.SelectSingleNode("response");
                        if (objElement == null)
                        {
                            loResult.strInfo = "ＳＣＡＸ返回错误时，却没有response段";
                        }
                        else
                        {
                            loResult.strInfo = "ＳＣＡＸ返回错误 " + objElement.InnerText;                           
                        }
                    }

                    // The success and error branches return here. The missing-infoNo branch
                    // reaches the final return with the same failed result.
                    return loResult;
                }
            }
            catch (System.Exception e)
            {

                loResult.blnSucced = false;
                // The entire raw input is embedded in the error message.
                loResult.strInfo = "解析ＳＣＡＸ返回串" + strXMLInfo + "发生异常" + e.Message;
            }

            return loResult;
        }

        //屏蔽成员
        private Result result;
        /// <summary>
        /// Set only by InnerInit. AchieveCALink treats the empty value as not initialised.
        /// </summary>
        private string SeqNo = string.Empty;
        /// <summary>
        /// Assigned in InnerInit after SeqNo. While null, commands that use it throw and are
        /// reported through AchieveCALink's catch.
        /// </summary>
        private IIDSign m_objIDSign=null ;
        /// <summary>
        /// Created only after a non-blank registry value is found and IDSign Init returns, so SCAX
        /// commands fail through the catch before that.
        /// </summary>
        private ISCAX m_objIcSCAX = null;

    }

}
