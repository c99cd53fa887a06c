/*
 * Gives access to smart-card operations through IIDSign by passing each request, keyed by a
 * sequence-number string, to a static method of the CSP class and packing the outcome into a
 * Result. Each method treats a return code of 0 from the library as success and any other code as
 * failure. Any exception from the call becomes a failed Result whose strInfo holds ex.Message
 * behind a fixed prefix. On success strInfo holds the payload (a signature, card data or the card
 * code) or is empty, and on failure it holds text the library wrote back. The class has no fields,
 * so no state passes between calls, and Init and release open and close the card through
 * CspInitCard and CspCloseCard for the given SeqNo.
 */
using System;
using CSPNET;
using com.obvolor.eportca.interfacedefination;

namespace com.obvolor.eportca
{
	/// <summary>
	/// IDSignManager 的摘要说明。
	/// </summary>
	public class IDSignManager : IIDSign
	{
		public IDSignManager()
		{
		}

		/// <summary>
		/// The library writes its message straight into loResult.strInfo by ref. On success strInfo
		/// is whatever text the library returned, and on failure that same text is kept after the
		/// prefix.
		/// </summary>
		public  Result Init(string SeqNo)
		{
			string strInfo=String.Empty;

			Result loResult=new Result();

			loResult.blnSucced = true;

			try
			{
				loResult.blnSucced=false;
				loResult.strInfo=String.Empty;

				//c#调用vc的接口
				int iResult =CSP.CspInitCard(SeqNo,ref loResult.strInfo);
				if(iResult==0)
				{
					loResult.blnSucced = true;
				}
				else
				{
					loResult.blnSucced=false;
					loResult.strInfo="打开卡失败" +loResult.strInfo;
					return loResult;
				}
			}
			catch(Exception ex)
			{
				loResult.blnSucced=false;
				string strErrorInfo = ex.Message;
				loResult.strInfo=" 打开卡异常， "+strErrorInfo;
				return loResult;
			}

			return loResult;
		}

		/// <summary>
		/// Works like Init but calls CspCloseCard, so the library's ref text is returned as is on
		/// success and after a prefix on failure.
		/// </summary>
		public Result release(string SeqNo)
		{
			string strInfo=String.Empty;

			Result loResult=new Result();

			loResult.blnSucced = true;

			try
			{
				loResult.blnSucced=false;
				loResult.strInfo=String.Empty;

				//c#调用VC的接口
				int iResult=CSP.CspCloseCard(SeqNo,ref loResult.strInfo);
				if(iResult==0)
				{
					loResult.blnSucced=true;
				}
				else
				{
					loResult.blnSucced=false;
					loResult.strInfo="关闭卡失败"+ loResult.strInfo ;
					return loResult;
				}
			}
			catch(Exception ex)
			{
				loResult.blnSucced=false;
				string strErrorInfo = ex.Message;
				loResult.strInfo="关闭卡异常，"+strErrorInfo ;
				return loResult;
			}

			return loResult;
		}

		//验证密码
		public Result verifyPassWD(string strInputPassWord,string strSeqNo)
		{			
			 string strSeqNoTemp = strSeqNo;			
			 string strInputPassWordTemp = strInputPassWord;
			 string strInfo = String.Empty;	
			
			Result loResult=new Result();
			int inResult=100;

            try
            { 
			    // Here the password comes first and SeqNo second, the reverse of the other CSP
			    // calls. Success clears strInfo, and failure returns the library's message
			    // unchanged, with no prefix.
			    inResult = CSP.CSPVerifyPasswordNet(strInputPassWordTemp,strSeqNoTemp,ref strInfo);

			    if(inResult.Equals(0))
			    {
			   	    loResult.blnSucced=true;
				    loResult.strInfo = string.Empty;
			    }
			    else
			    {
				    loResult.blnSucced=false;
				    loResult.strInfo=strInfo;
			    }
            }
            catch (Exception ex)
            {
                // Unlike Init and release, this catch does not return early: control falls through
                // to the single return with blnSucced false.
                string strErrorInfo = ex.Message;
                loResult.blnSucced = false;
                loResult.strInfo = "验证密码失败：" + strErrorInfo;
            }

			return loResult;
		}

		//Basedata签名
		public Result signData(string strToBeSigned,string strSeqNo)
		{			
			Result loResult=new Result();

            try
            {				
			    loResult.blnSucced=false;
			    loResult.strInfo=string.Empty;

			    string strSeqNoTemp = strSeqNo;				
			    string strToBeSignedTemp = strToBeSigned;			
			    string strSignedData = string.Empty;
			    int inRandomSigendDataLen=0;
			    string strSignedDataRand=string.Empty;			
			    int inResult=100;
		
			    //c#调用vc的接口
			    inResult = CSP.CSPSignDataNet(strSeqNoTemp,strToBeSignedTemp,ref strSignedData,ref inRandomSigendDataLen,ref strSignedDataRand);
			     			    
			    // On success strInfo is strSignedData. On failure it is strSignedDataRand, the
			    // third ref output, not a separate message, and the length written to
			    // inRandomSigendDataLen is not returned.
			    if(inResult.Equals(0))
			    {
				    loResult.blnSucced=true;
				    loResult.strInfo = strSignedData;
			    }
			    else
			    {
				    loResult.blnSucced=false;
				    loResult.strInfo = strSignedDataRand;							
			    }

            }
            catch (Exception ex)
            {
                loResult.blnSucced = false;
               string strErrorInfo = ex.Message;
                loResult.strInfo = "加签失败： " + strErrorInfo;
   

            }
  
			return loResult;
		}

		//得到单位信息(机构名称，账号，卡唯一号等)
		public Result GetUnitInfo(string strSeqNo)
		{
			Result loResult=new Result();

			string strSeqNoTemp=strSeqNo;
			string strInfoUnit=string.Empty;

            try
            {
			    loResult.blnSucced=false;
			    loResult.strInfo=string.Empty;

			    string strInfo=string.Empty;
			    int inResult=100;
			    // Passing 5 is the only difference from GetUnitInfoCert, which passes 1. strInfo
			    // carries the data on success and strInfoUnit carries the text on failure.
			    inResult=CSP.CspGetUnitInfo(strSeqNoTemp,5,ref strInfo,ref strInfoUnit);
			    if(inResult.Equals(0))
			    {
				    loResult.blnSucced=true;
				    loResult.strInfo = strInfo;
			    }
			    else
			    {
				    loResult.blnSucced=false;
				    loResult.strInfo = strInfoUnit;							
			    }
            }
            catch (Exception ex)
            {
                loResult.blnSucced = false;
                string strErrorInfo = ex.Message;
                loResult.strInfo = "获取卡的信息失败：" + strErrorInfo;
                return loResult;
            }

			return loResult;
		}

		//得到卡的证书（签名证书）
		public Result GetUnitInfoCert(string strSeqNo) 
		{			
			Result loResult=new Result();

			string strSeqNoTemp=strSeqNo;
			string strInfoUnit=string.Empty;

            try
            {
			    loResult.blnSucced=false;
			    loResult.strInfo=string.Empty;

			    string strInfo=string.Empty;
			    int inResult=100;
			    // Same call as GetUnitInfo with 1 as the second argument.
			    inResult=CSP.CspGetUnitInfo(strSeqNoTemp,1,ref strInfo,ref strInfoUnit);
			    if(inResult.Equals(0))
			    {
				    loResult.blnSucced=true;
				    loResult.strInfo = strInfo;
			    }
			    else
			    {
				    loResult.blnSucced=false;
				    loResult.strInfo = strInfoUnit;							
			    }
        }
            catch (Exception ex)
            {
                loResult.blnSucced = false;
                string strErrorInfo = ex.Message;
                loResult.strInfo = "获取证书失败：" + strErrorInfo;
                return loResult;
            }

			return loResult;
		}
		//得到卡号
		public Result GetICCode(string strSeqNo)
		{			
			Result loResult=new Result();

			string strICCodeTemp=strSeqNo;			
			string _ICCode=string.Empty;
			string strInfo=string.Empty;
			int inRes=100;

            try
            {
			    // _ICCode receives the card code returned on success, and strInfo receives the
			    // library's text returned on failure.
			    inRes=CSP.CSPGetICCodeNet(strICCodeTemp,ref _ICCode,ref strInfo);
			    if(inRes.Equals(0))
			    {
				    loResult.blnSucced=true;
				    loResult.strInfo = _ICCode;

			    }
			    else
			    {
				    loResult.blnSucced=false;
				
				    loResult.strInfo = strInfo;
			    }
            }
            catch (Exception ex)
            {
                loResult.blnSucced = false;
                string strErrorInfo = ex.Message;
                loResult.strInfo = "获取卡号失败：" + strErrorInfo;
                return loResult;
            }

			return loResult;
		}

        //添加一次签名函数

        public Result CLientSignData(string strServerRandomNum, string strSeqNo)
        {
            string strSeqNoTemp = strSeqNo;
            string strServerRandomNumTemp = strServerRandomNum;

            string strReturnSign = string.Empty;
            int inRandSignDataLenRetutn=0;
            string strSignDataRand=string.Empty;
            string strInfo=string.Empty;

                int iResult=100;
                Result loResult=new Result();
            try
            { 
                // The server random string is passed in as the data to sign, and the signature
                // comes back in strReturnSign. The length and strSignDataRand outputs are
                // discarded, and strInfo is read only on failure.
                iResult = CSP.CSPCLientSignDataNet(strSeqNoTemp,strServerRandomNumTemp, ref strReturnSign, ref inRandSignDataLenRetutn, ref strSignDataRand,ref strInfo);

                if(iResult.Equals(0))
                {
                    loResult.blnSucced=true;
                    loResult.strInfo = strReturnSign;
                }
                else
                {
                    loResult.blnSucced=false;
                    loResult.strInfo = strInfo;
                }
            }
            catch (Exception ex)
            {
                loResult.blnSucced = false;
                string strErrorInfo = ex.Message;
                loResult.strInfo = "身份认证第一步失败：" + strErrorInfo;
                return loResult;
            }

            return loResult;

        }
	}
}
