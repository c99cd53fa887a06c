/*
 * A SOAP RPC client proxy for an update-management web service, plus the data classes it sends and
 * receives. Each remote operation has a synchronous method that passes the operation name and an
 * ordered argument array to Invoke and casts the first element of the reply. Each operation also
 * has a Begin/End pair that does the same through BeginInvoke and EndInvoke. The server URL is
 * fixed when the proxy is constructed. The data classes are public-field types mapped to SOAP
 * types. Requests nest as ReqUpdateInfo, ReqPrdInfo, ReqUnitInfo, and replies as UpdateInfo,
 * PrdInfo, UnitInfo, with a FailInfo possible at each reply level.
 */
namespace com.obvolor.CALVORIX.MainFrame.WebReference {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WsUpdateMgrPortSoapBinding", Namespace="http://bll.app.calvorix.obvolor.com")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(UnitInfo))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(ReqUnitInfo))]
    public class WsUpdateMgr : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WsUpdateMgr() {
            // The address is read from GetIp.Ip only here, so a later change to it affects only
            // proxies created afterwards, unless Url is set again.
            this.Url = "http://" + CalvorixCommon.GetIp.Ip + "/calvorix/WsUpdateMgr";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://bll.app.calvorix.obvolor.com", ResponseNamespace="http://bll.app.calvorix.obvolor.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public UserAuthInfo testConn() {
            // testConn takes no arguments, so an empty array is sent; the reply element named
            // "result" comes back as results[0].
            object[] results = this.Invoke("testConn", new object[0]);
            // The cast throws InvalidCastException if the reply deserializes to another type; a
            // null result passes through as null.
            return ((UserAuthInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegintestConn(System.AsyncCallback callback, object asyncState) {
            // Starts the same call without blocking; callback and asyncState are carried on the
            // returned IAsyncResult, which must be handed to EndtestConn to get the value.
            return this.BeginInvoke("testConn", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public UserAuthInfo EndtestConn(System.IAsyncResult asyncResult) {
            // EndInvoke blocks until the call has finished and rethrows any exception or SOAP
            // fault the call raised.
            object[] results = this.EndInvoke(asyncResult);
            return ((UserAuthInfo)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://bll.app.calvorix.obvolor.com", ResponseNamespace="http://bll.app.calvorix.obvolor.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public UpdateInfo checkUpdate(ReqUpdateInfo reqUpdateInfo) {
            // The request is the only argument; the SoapInclude attributes on the class let
            // UnitInfo and ReqUnitInfo be serialized inside the nested arrays.
            object[] results = this.Invoke("checkUpdate", new object[] {
                        reqUpdateInfo});
            // Product-level results are in prdArray, and failInfo reports a failure for the
            // request as a whole.
            return ((UpdateInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegincheckUpdate(ReqUpdateInfo reqUpdateInfo, System.AsyncCallback callback, object asyncState) {
            // Same request as checkUpdate; EndcheckUpdate returns its UpdateInfo.
            return this.BeginInvoke("checkUpdate", new object[] {
                        reqUpdateInfo}, callback, asyncState);
        }
        
        /// <remarks/>
        public UpdateInfo EndcheckUpdate(System.IAsyncResult asyncResult) {
            // EndInvoke also rethrows any fault from the asynchronous call here.
            object[] results = this.EndInvoke(asyncResult);
            return ((UpdateInfo)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://bll.app.calvorix.obvolor.com", ResponseNamespace="http://bll.app.calvorix.obvolor.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public PrdInfo comparePrd(ReqPrdInfo reqPrdInfo, PrdInfo prdInfo) {
            // The array order must follow the method's parameters, reqPrdInfo then prdInfo,
            // because Invoke maps values to parameters by position.
            object[] results = this.Invoke("comparePrd", new object[] {
                        reqPrdInfo,
                        prdInfo});
            // The reply is one PrdInfo; its unitArray holds per-unit entries, each able to carry
            // its own FailInfo.
            return ((PrdInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegincomparePrd(ReqPrdInfo reqPrdInfo, PrdInfo prdInfo, System.AsyncCallback callback, object asyncState) {
            // Arguments go in the same order as in comparePrd.
            return this.BeginInvoke("comparePrd", new object[] {
                        reqPrdInfo,
                        prdInfo}, callback, asyncState);
        }
        
        /// <remarks/>
        public PrdInfo EndcomparePrd(System.IAsyncResult asyncResult) {
            // Pairs with BegincomparePrd and must receive the IAsyncResult that call returned.
            object[] results = this.EndInvoke(asyncResult);
            // Same cast as the synchronous call, so a reply of another type throws here.
            return ((PrdInfo)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("UserAuthInfo", "java:com.obvolor.calvorix.app.wsmodel")]
    public class UserAuthInfo {
        
        /// <remarks/>
        public string userId;
        
        /// <remarks/>
        public string computerId;
        
        /// <remarks/>
        public string pwd;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("FailInfo", "java:com.obvolor.calvorix.app.wsmodel")]
    public class FailInfo {
        
        /// <remarks/>
        public string errorMsg;
        
        /// <remarks/>
        public string errorCode;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("UnitInfo", "java:com.obvolor.calvorix.app.wsmodel")]
    public class UnitInfo {
        
        /// <remarks/>
        public int optType;
        
        /// <remarks/>
        public string unitName;
        
        /// <remarks/>
        public string dir;
        
        /// <remarks/>
        public string url;
        
        /// <remarks/>
        public string unitVer;
        
        /// <remarks/>
        public int updateMode;
        
        /// <remarks/>
        public string unitId;
        
        /// <remarks/>
        public FailInfo failInof;
        
        /// <remarks/>
        public int compelFlag;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("PrdInfo", "java:com.obvolor.calvorix.app.wsmodel")]
    public class PrdInfo {
        
        /// <remarks/>
        public bool isCompelling;
        
        /// <remarks/>
        public UnitInfo[] unitArray;
        
        /// <remarks/>
        public FailInfo failInfo;
        
        /// <remarks/>
        public string prdVer;
        
        /// <remarks/>
        public string prdVerId;
        
        /// <remarks/>
        public string prdId;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("UpdateInfo", "java:com.obvolor.calvorix.app.wsmodel")]
    public class UpdateInfo {
        
        /// <remarks/>
        public PrdInfo[] prdArray;
        
        /// <remarks/>
        public FailInfo failInfo;
        
        /// <remarks/>
        public UserAuthInfo userAuthInfo;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("ReqUnitInfo", "java:com.obvolor.calvorix.app.wsmodel")]
    public class ReqUnitInfo {
        
        /// <remarks/>
        public string unitName;
        
        /// <remarks/>
        public string unitVer;
        
        /// <remarks/>
        public string unitId;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("ReqPrdInfo", "java:com.obvolor.calvorix.app.wsmodel")]
    public class ReqPrdInfo {
        
        /// <remarks/>
        public ReqUnitInfo[] unitArray;
        
        /// <remarks/>
        public string prdVer;
        
        /// <remarks/>
        public string prdId;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("ReqUpdateInfo", "java:com.obvolor.calvorix.app.wsmodel")]
    public class ReqUpdateInfo {
        
        /// <remarks/>
        public UserAuthInfo userAuthInfo;
        
        /// <remarks/>
        public ReqPrdInfo[] reqprdArray;
    }
}
