/*
 * Client-side SOAP proxy for a remote service using RPC-style encoding. DCAProxyService sends each
 * operation by name through SoapHttpClientProtocol.Invoke and casts the first element of the
 * returned array to the declared type. A BeginX/EndX pair gives each operation an asynchronous
 * form. DCAMsgInfo, UserCategory and CfsUser are the SOAP-encoded data types the operations
 * exchange; SoapType attributes map them to the service's type names. The endpoint is either a
 * fixed default or the string passed to the second constructor.
 */
namespace com.obvolor.eportca.DCAProxyService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DCAProxyServicePortSoapBinding", Namespace="http://webservice.cfs.cusdeci.obvolor.com")]
    public class DCAProxyService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public DCAProxyService() {
            // Default endpoint when no address is given. SCAXManager always uses the other
            // constructor.
            this.Url = "http://192.168.0.123:8101/CUSDECI_CFS/DCAProxyService";
        }

        public DCAProxyService(string strAdd) {
            // strAdd replaces the default outright, so it is expected to be a complete URL
            // including scheme and path.
            this.Url = strAdd;
        }


        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public DCAMsgInfo getEnterpriseInfo(string @string, string string0, string string1, string string2) {
            // Invoke serializes the four strings positionally as RPC parameters and returns the
            // return value and out values as an array. Element 0 is the return value. SCAXManager
            // passes card code, card type, random and signed random in that order.
            object[] results = this.Invoke("getEnterpriseInfo", new object[] {
                        @string,
                        string0,
                        string1,
                        string2});
            // In the returned DCAMsgInfo, response arrives base64-decoded into bytes by the
            // serializer, while infoType and infoNo are plain strings.
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetEnterpriseInfo(string @string, string string0, string string1, string string2, System.AsyncCallback callback, object asyncState) {
            // Starts the same call asynchronously. callback and asyncState pass through to
            // BeginInvoke, and EndgetEnterpriseInfo must receive the returned IAsyncResult to get
            // the reply.
            return this.BeginInvoke("getEnterpriseInfo", new object[] {
                        @string,
                        string0,
                        string1,
                        string2}, callback, asyncState);
        }

        /// <remarks/>
        public DCAMsgInfo EndgetEnterpriseInfo(System.IAsyncResult asyncResult) {
            // EndInvoke waits for the call to finish and rethrows any failure it hit. The cast
            // mirrors the synchronous form.
            object[] results = this.EndInvoke(asyncResult);
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public DCAMsgInfo verifyUser(string @string, string string0, string string1, string string2, bool booleanVal, string string3) {
            // Six positional arguments; the boolean travels in fifth place between strings, so
            // argument order must match the service signature.
            object[] results = this.Invoke("verifyUser", new object[] {
                        @string,
                        string0,
                        string1,
                        string2,
                        booleanVal,
                        string3});
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginverifyUser(string @string, string string0, string string1, string string2, bool booleanVal, string string3, System.AsyncCallback callback, object asyncState) {
            // Asynchronous form of verifyUser, with arguments in the same order as the synchronous
            // call.
            return this.BeginInvoke("verifyUser", new object[] {
                        @string,
                        string0,
                        string1,
                        string2,
                        booleanVal,
                        string3}, callback, asyncState);
        }

        /// <remarks/>
        public DCAMsgInfo EndverifyUser(System.IAsyncResult asyncResult) {
            // Element 0 of the EndInvoke array is the DCAMsgInfo return value.
            object[] results = this.EndInvoke(asyncResult);
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string validateUser(string @string, string string0) {
            // Unlike most operations here, the reply is a plain string, not a DCAMsgInfo.
            object[] results = this.Invoke("validateUser", new object[] {
                        @string,
                        string0});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvalidateUser(string @string, string string0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("validateUser", new object[] {
                        @string,
                        string0}, callback, asyncState);
        }

        /// <remarks/>
        public string EndvalidateUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public DCAMsgInfo generateRandom(string @string, string string0) {
            // SCAXManager.getRandom calls this with card code and card type, then decodes and
            // parses the response bytes as XML.
            object[] results = this.Invoke("generateRandom", new object[] {
                        @string,
                        string0});
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingenerateRandom(string @string, string string0, System.AsyncCallback callback, object asyncState) {
            // Asynchronous form of generateRandom; pair it with EndgenerateRandom on the returned
            // handle.
            return this.BeginInvoke("generateRandom", new object[] {
                        @string,
                        string0}, callback, asyncState);
        }

        /// <remarks/>
        public DCAMsgInfo EndgenerateRandom(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public CfsUser registerUser(string @string, string string0) {
            // The reply is deserialized into a CfsUser graph, including the nested UserCategory
            // object.
            object[] results = this.Invoke("registerUser", new object[] {
                        @string,
                        string0});
            return ((CfsUser)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginregisterUser(string @string, string string0, System.AsyncCallback callback, object asyncState) {
            // Asynchronous form of registerUser, completed by EndregisterUser.
            return this.BeginInvoke("registerUser", new object[] {
                        @string,
                        string0}, callback, asyncState);
        }

        /// <remarks/>
        public CfsUser EndregisterUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CfsUser)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public DCAMsgInfo signData([System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] bytes) {
            // The byte array is sent base64-encoded, as its DataType attribute declares.
            object[] results = this.Invoke("signData", new object[] {
                        bytes});
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsignData(byte[] bytes, System.AsyncCallback callback, object asyncState) {
            // The asynchronous form sends the same base64 payload.
            return this.BeginInvoke("signData", new object[] {
                        bytes}, callback, asyncState);
        }

        /// <remarks/>
        public DCAMsgInfo EndsignData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string changePassword(string @string, string string0, string string1) {
            // Three positional strings with a plain string reply.
            object[] results = this.Invoke("changePassword", new object[] {
                        @string,
                        string0,
                        string1});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginchangePassword(string @string, string string0, string string1, System.AsyncCallback callback, object asyncState) {
            // Asynchronous form of changePassword, completed by EndchangePassword.
            return this.BeginInvoke("changePassword", new object[] {
                        @string,
                        string0,
                        string1}, callback, asyncState);
        }

        /// <remarks/>
        public string EndchangePassword(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public DCAMsgInfo verifySignData(string @string, string string0, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] bytes, string string1, bool booleanVal, string string2) {
            // Mixes strings, a base64 byte array in third place and a boolean in fifth place, all
            // positional.
            object[] results = this.Invoke("verifySignData", new object[] {
                        @string,
                        string0,
                        bytes,
                        string1,
                        booleanVal,
                        string2});
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginverifySignData(string @string, string string0, byte[] bytes, string string1, bool booleanVal, string string2, System.AsyncCallback callback, object asyncState) {
            // The asynchronous form keeps the same argument order, including the byte array and
            // the boolean.
            return this.BeginInvoke("verifySignData", new object[] {
                        @string,
                        string0,
                        bytes,
                        string1,
                        booleanVal,
                        string2}, callback, asyncState);
        }

        /// <remarks/>
        public DCAMsgInfo EndverifySignData(System.IAsyncResult asyncResult) {
            // Completes verifySignData; any failure of the call is rethrown here rather than at
            // BeginverifySignData.
            object[] results = this.EndInvoke(asyncResult);
            return ((DCAMsgInfo)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("DCAMsgInfo", @"java:com.obvolor.cusdeci.cfs.proxy")]
    public class DCAMsgInfo {
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")]
        public byte[] response;
        
        /// <remarks/>
        public string infoType;
        
        /// <remarks/>
        public string infoNo;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("UserCategory", @"java:com.obvolor.cusdeci.cfs.hibernate.pomap")]
    public class UserCategory {
        
        /// <remarks/>
        public string categoryName;
        
        /// <remarks/>
        public string categoryCode;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("CfsUser", @"java:com.obvolor.cusdeci.cfs.hibernate.pomap")]
    public class CfsUser {
        
        /// <remarks/>
        public long id;
        
        /// <remarks/>
        public UserCategory category;
        
        /// <remarks/>
        public string accounts;
        
        /// <remarks/>
        public System.DateTime empiredDate;
        
        /// <remarks/>
        public string directory;
        
        /// <remarks/>
        public string personalId;
        
        /// <remarks/>
        public string userName;
        
        /// <remarks/>
        public string memo;
        
        /// <remarks/>
        public string password;
        
        /// <remarks/>
        public string authorized;
        
        /// <remarks/>
        public string companyName;
        
        /// <remarks/>
        public string companyCode;

        /// <remarks/>
        public string ifUSB;
    }   
}
