/*
 * Wraps two operations of a remote SOAP service behind ISCAX, building a new proxy per call from
 * the address the caller passes. getRandom decodes the byte response, checks its XML envelope and
 * returns the response element's text together with the service's infoType. getEnterpriseInfo
 * returns the decoded text unparsed, with infoType, and leaves XML parsing to the caller. Failures
 * and exceptions come back as a Result with blnSucced false and the address in the message.
 */
using System;
using System.Xml;
using System.Text;
using com.obvolor.eportca.DCAProxyService;
using com.obvolor.eportca.interfacedefination;

namespace com.obvolor.eportca
{
	/// <summary>
	/// SCAXManager 的摘要说明。
	/// </summary>
	public class SCAXManager:ISCAX
	{
		public SCAXManager()
		{

		}

		public Result getEnterpriseInfo(string strIPAddress, string stricCode, string strICType, string strRandom, string strRandomSigned)
		{
			string strWsUrl=string.Empty;

			Result loResult=new Result();

			loResult.blnSucced=false;
			loResult.strInfo=string.Empty;

			try
			{
            
                //没有作ip地址限制
				DCAProxyService.DCAProxyService objProxyService=new DCAProxyService.DCAProxyService(strIPAddress);
				// strIPAddress becomes the proxy's complete endpoint URL. The reply bytes are
				// decoded but not inspected, so success here only means the call returned.
				DCAMsgInfo objMsgInfo = objProxyService.getEnterpriseInfo(stricCode, strICType, strRandom, strRandomSigned);
                string strReturn = ConvertByte(objMsgInfo.response);
				loResult.blnSucced=true;
				loResult.strInfo=strReturn;
                // The caller branches on infoType; it is copied from the service reply as is.
                loResult.infoType = objMsgInfo.infoType;
			}
			catch(System.Exception ex)
			{
				loResult.blnSucced=false;
				string strError=ex.Message;
				loResult.strInfo="从" + strIPAddress + "上获取用户信息异常" + strError;
				return loResult;
			}

			return loResult;
		}

		public Result getRandom(string strIPAddress, string strICCode, string strICType)
		{
			string strWsUrl=string.Empty ;
			string strICCodeTemp = strICCode;
			string strICTypeTemp = strICType;
			string strError;

			Result loResult=new Result();

			loResult.blnSucced=false;
			loResult.strInfo=string.Empty;

			
			try
			{
				DCAProxyService.DCAProxyService objProxyService=new DCAProxyService.DCAProxyService(strIPAddress);
				DCAMsgInfo objMsgInfo = objProxyService.generateRandom(strICCodeTemp, strICTypeTemp);
				string strReturn = ConvertByte(objMsgInfo.response);
				// Unlike getEnterpriseInfo, the reply is validated: only infoNo "0" with a
				// response element counts as success, and strInfo becomes that element's text.
				loResult=ParseScaxXml(strReturn);
				if(loResult.blnSucced)
				{
                    loResult.blnSucced = true;
                    // infoType is copied only on success; on failure it stays unset.
                    loResult.infoType = objMsgInfo.infoType;
				}
				else
				{
					loResult.blnSucced=false;
					loResult.strInfo="从" + strIPAddress + "上获取随机数出错"+loResult.strInfo;
					return loResult;
				}
			}
			catch(System.Exception ex)
			{
				loResult.blnSucced=false;
				strError = ex.Message;
				loResult.strInfo="从" + strIPAddress + "上获取随机数异常" + strError;
				return loResult;
			}
            
			return loResult;
		}

		private Result ParseScaxXml(string strXMLInfo)
		{

			//解析返回的结果，获取返回的状态码，返回信息和消息内容，检验是否是合法的xml
			XmlDocument xmldoc=new XmlDocument();
			// With no resolver, external references in the reply are not fetched while loading.
			xmldoc.XmlResolver=null;

			Result loResult=new Result();
			//访问接口/函数是否成功标志位，true成功false失败，默认是失败
			loResult.blnSucced=false;
			loResult.strInfo=string.Empty;

			try
			{
				xmldoc.LoadXml(strXMLInfo);

				//获取根节点
				XmlElement root=xmldoc.DocumentElement;
				XmlElement objElement;

				//获取infoNo项，查看返回信息类型
				#region  查看返回信息类型
				objElement =(XmlElement) root.SelectSingleNode("infoNo");//获取字段
				if(objElement==null)
				{
					loResult.strInfo="从ＳＣＡＸ返回的串没有infoNo段";
					return loResult;
				}
				#endregion  查看返回信息类型

				//获取响应的返回信息描述
				#region 获取描述
				if(objElement.InnerText=="0")
				{
					//获取response项
					objElement=(XmlElement) root.SelectSingleNode("response");
					if(objElement==null)
					{
						loResult.strInfo="ＳＣＡＸ成功时，却没有response段";
						return loResult;
					}
					//返回response字段信息
					loResult.blnSucced=true;
					loResult.strInfo=objElement.InnerText;

				}
				else
				{
					objElement=(XmlElement)root.SelectSingleNode("response");
					if(objElement==null)
					{
						loResult.strInfo="ＳＣＡＸ返回错误时，却没有response段";
						return loResult;   
					}
					// A non-zero infoNo always yields failure, even when a response element is
					// present.
					loResult.strInfo="ＳＣＡＸ返回错误 " + objElement.InnerText;
					return loResult;
				}
				#endregion 获取描述
			}
			catch(System.Exception exp)
			{
				loResult.blnSucced=false;
				loResult.strInfo="解析ＳＣＡＸ返回串"+strXMLInfo + "发生异常"+exp.Message;
				return loResult;
			}

			return loResult;
		}

		private string ConvertByte(byte[] info)
		{
			string testStr=string.Empty;
			// Encoding.Default depends on the machine's configuration, the system ANSI code page
			// on .NET Framework, so text decodes as intended only if the server used the same code
			// page. A null array throws, which both callers catch.
			testStr= Encoding.Default.GetString(info);
			return testStr;
		}


	}
}
