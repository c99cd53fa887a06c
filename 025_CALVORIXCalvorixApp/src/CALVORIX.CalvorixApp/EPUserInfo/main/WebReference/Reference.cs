/*
 * Client proxy for a remote SOAP registration service, using RPC-style encoding. Each remote
 * operation comes in three forms. The blocking form calls Invoke. The Begin/End pair splits the
 * same call with BeginInvoke and EndInvoke. The endpoint URL is fixed when the proxy is
 * constructed, from whatever GetIp.Ip returns at that moment. Every operation returns either a
 * FailInfo (errorMsg, errorCode) or a UserRegInfo, which carries company and contact fields, a
 * UserPrdInfo array and its own nested FailInfo. The SoapInclude of UserPrdInfo lets the
 * serializer recognise that type when it appears inside userPrdArray.
 */
namespace UserManager.WsRegMgr {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    using com.obvolor.CALVORIX.CalvorixCommon;
    
    

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WsRegMgrPortSoapBinding", Namespace="http://bll.app.calvorix.obvolor.com")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(UserPrdInfo))]
    public class WsRegMgr : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WsRegMgr() {
            this.Url = "http://"+GetIp.Ip+"/calvorix/WsRegMgr";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://bll.app.calvorix.obvolor.com", ResponseNamespace="http://bll.app.calvorix.obvolor.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public FailInfo unregister(string userId, string user_pwd, string prd_id) {
            // Arguments are serialized in array order as the RPC parameters, so this order must
            // match the remote operation's signature.
            object[] results = this.Invoke("unregister", new object[] {
                        userId,
                        user_pwd,
                        prd_id});
            // results[0] holds the element named "result". The cast throws InvalidCastException if
            // the reply maps to another type.
            return ((FailInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Beginunregister(string userId, string user_pwd, string prd_id, System.AsyncCallback callback, object asyncState) {
            // Returns immediately. The callback runs when the reply arrives, and the returned
            // IAsyncResult must be handed to Endunregister to get the result.
            return this.BeginInvoke("unregister", new object[] {
                        userId,
                        user_pwd,
                        prd_id}, callback, asyncState);
        }
        
        /// <remarks/>
        public FailInfo Endunregister(System.IAsyncResult asyncResult) {
            // EndInvoke blocks until the call finishes and rethrows any failure raised during the
            // request.
            object[] results = this.EndInvoke(asyncResult);
            // Same single-result extraction as the blocking unregister.
            return ((FailInfo)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://bll.app.calvorix.obvolor.com", ResponseNamespace="http://bll.app.calvorix.obvolor.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public FailInfo changePwd(string userId, string oldPwd, string newPwd, string contactPerson) {
            // Unlike the three-argument operations, this one also sends contactPerson, as a fourth
            // parameter.
            object[] results = this.Invoke("changePwd", new object[] {
                        userId,
                        oldPwd,
                        newPwd,
                        contactPerson});
            // The outcome is reported only through the returned FailInfo fields.
            return ((FailInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginchangePwd(string userId, string oldPwd, string newPwd, string contactPerson, System.AsyncCallback callback, object asyncState) {
            // Parameter order here must match changePwd so both paths send the same request.
            return this.BeginInvoke("changePwd", new object[] {
                        userId,
                        oldPwd,
                        newPwd,
                        contactPerson}, callback, asyncState);
        }
        
        /// <remarks/>
        public FailInfo EndchangePwd(System.IAsyncResult asyncResult) {
            // Pairs only with an IAsyncResult returned by BeginchangePwd.
            object[] results = this.EndInvoke(asyncResult);
            return ((FailInfo)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://bll.app.calvorix.obvolor.com", ResponseNamespace="http://bll.app.calvorix.obvolor.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public FailInfo register(string userId, string user_pwd, string prd_id) {
            // Sends the same three values as unregister and preRegister, in the same order.
            object[] results = this.Invoke("register", new object[] {
                        userId,
                        user_pwd,
                        prd_id});
            // The caller inspects errorMsg and errorCode to learn the outcome.
            return ((FailInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Beginregister(string userId, string user_pwd, string prd_id, System.AsyncCallback callback, object asyncState) {
            // The asyncState object is passed back unchanged through the IAsyncResult for the
            // callback's use.
            return this.BeginInvoke("register", new object[] {
                        userId,
                        user_pwd,
                        prd_id}, callback, asyncState);
        }
        
        /// <remarks/>
        public FailInfo Endregister(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult produced by Beginregister.
            object[] results = this.EndInvoke(asyncResult);
            return ((FailInfo)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://bll.app.calvorix.obvolor.com", ResponseNamespace="http://bll.app.calvorix.obvolor.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public UserRegInfo updateRegistration(string userId, string user_pwd, string prd_id) {
            // Returns a full UserRegInfo rather than a bare FailInfo, so errors arrive in its
            // nested failInfo field.
            object[] results = this.Invoke("updateRegistration", new object[] {
                        userId,
                        user_pwd,
                        prd_id});
            // If the reply has no result element, this cast yields null, and the caller must check
            // for that before reading failInfo.
            return ((UserRegInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginupdateRegistration(string userId, string user_pwd, string prd_id, System.AsyncCallback callback, object asyncState) {
            // Asynchronous counterpart of updateRegistration, with identical arguments.
            return this.BeginInvoke("updateRegistration", new object[] {
                        userId,
                        user_pwd,
                        prd_id}, callback, asyncState);
        }
        
        /// <remarks/>
        public UserRegInfo EndupdateRegistration(System.IAsyncResult asyncResult) {
            // Blocks until the asynchronous updateRegistration call completes.
            object[] results = this.EndInvoke(asyncResult);
            return ((UserRegInfo)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://bll.app.calvorix.obvolor.com", ResponseNamespace="http://bll.app.calvorix.obvolor.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public UserRegInfo preRegister(string userId, string user_pwd, string prd_id) {
            // Same request shape and UserRegInfo reply as updateRegistration, but it targets the
            // preRegister operation.
            object[] results = this.Invoke("preRegister", new object[] {
                        userId,
                        user_pwd,
                        prd_id});
            return ((UserRegInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpreRegister(string userId, string user_pwd, string prd_id, System.AsyncCallback callback, object asyncState) {
            // Asynchronous counterpart of preRegister. Finish it with EndpreRegister.
            return this.BeginInvoke("preRegister", new object[] {
                        userId,
                        user_pwd,
                        prd_id}, callback, asyncState);
        }
        
        /// <remarks/>
        public UserRegInfo EndpreRegister(System.IAsyncResult asyncResult) {
            // Rethrows any error from the asynchronous preRegister call.
            object[] results = this.EndInvoke(asyncResult);
            return ((UserRegInfo)(results[0]));
        }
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
    [System.Xml.Serialization.SoapTypeAttribute("UserPrdInfo", "java:com.obvolor.calvorix.app.wsmodel")]
    public class UserPrdInfo {
        
        /// <remarks/>
        public string prdName;
        
        /// <remarks/>
        public string prdCategory;
        
        /// <remarks/>
        public string prdId;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("UserRegInfo", "java:com.obvolor.calvorix.app.wsmodel")]
    public class UserRegInfo {
        
        /// <remarks/>
        public string corpName;
        
        /// <remarks/>
        public string address;
        
        /// <remarks/>
        public string phone;
        
        /// <remarks/>
        public UserPrdInfo[] userPrdArray;
        
        /// <remarks/>
        public string zipCode;
        
        /// <remarks/>
        public string userId;
        
        /// <remarks/>
        public FailInfo failInfo;
        
        /// <remarks/>
        public string contactPerson;
    }
}
