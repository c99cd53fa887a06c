/*
 * Calls a remote SOAP service through a set of operations, mostly taking strings or one request
 * object and mostly returning DCAMsgInfo. DCAProxyService inherits SoapHttpClientProtocol: each
 * synchronous method packs its arguments in declaration order into an object array, and Invoke
 * finds the matching operation metadata by name, sends an RPC/encoded request with an empty
 * SOAPAction and deserializes the result element. Every Begin/End pair runs the same operation
 * asynchronously and reuses that metadata. The classes after the client are plain field holders
 * that the serializer fills or reads under the SOAP type names and namespaces declared on them.
 * Callers set the endpoint through a constructor before making any call.
 */
namespace com.obvolor.cusdeci.ParameterManager.Service {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="DCAProxyServicePortSoapBinding", Namespace="http://webservice.cfs.cusdeci.obvolor.com")]
    public class DCAProxyService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// This constructor uses a fixed built-in endpoint and the inherited 100-second timeout.
        /// </summary>
        public DCAProxyService()
        {
            this.Url = "http://192.168.2.211:80/CUSDECI_CFS/DCAProxyService";
        }

        /// <summary>
        /// strAdd is used as the complete URL, with no path appended and no check. Unlike the
        /// ContractDownService constructor that takes a host, this one leaves Timeout at its
        /// default.
        /// </summary>
        public DCAProxyService(string strAdd)
        {
            this.Url = strAdd;
        }
        /// <summary>
        /// The four strings are sent purely by position and part name, and nothing checks them
        /// locally. A reply of another type makes the cast throw, and a nil result returns null.
        /// </summary>
        [SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: SoapElementAttribute("result")]
        public DCAMsgInfo getEnterpriseInfo(string @string, string string0, string string1, string string2) {
            object[] results = this.Invoke("getEnterpriseInfo", new object[] {
                        @string,
                        string0,
                        string1,
                        string2});
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <summary>
        /// callback runs when the reply arrives and asyncState is handed back through the
        /// IAsyncResult. The argument array must list the values in the same order as the
        /// synchronous overload.
        /// </summary>
        public System.IAsyncResult BegingetEnterpriseInfo(string @string, string string0, string string1, string string2, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEnterpriseInfo", new object[] {
                        @string,
                        string0,
                        string1,
                        string2}, callback, asyncState);
        }
        
        /// <summary>
        /// Accepts only the IAsyncResult from BegingetEnterpriseInfo on this instance, blocks until
        /// completion and rethrows any fault from the call.
        /// </summary>
        public DCAMsgInfo EndgetEnterpriseInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <summary>
        /// The whole DownDataInfo travels as one encoded struct, and null string fields are sent as
        /// nil. Seven operations in this class take this same type and differ only in the operation
        /// name passed to Invoke.
        /// </summary>
        [SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: SoapElementAttribute("result")]
        public DCAMsgInfo getDownDataEms3(DownDataInfo downDataInfo) {
            object[] results = this.Invoke("getDownDataEms3", new object[] {
                        downDataInfo});
            return ((DCAMsgInfo)(results[0]));
        }
        
        public System.IAsyncResult BegingetDownDataEms3(DownDataInfo downDataInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDownDataEms3", new object[] {
                        downDataInfo}, callback, asyncState);
        }
        
        public DCAMsgInfo EndgetDownDataEms3(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <summary>
        /// The bool is the fifth argument and is sent as an xsd:boolean. Swapping any of the
        /// adjacent string arguments still compiles but sends the values under the wrong part
        /// names.
        /// </summary>
        [SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: SoapElementAttribute("result")]
        public DCAMsgInfo verifyUser(string @string, string string0, string string1, string string2, bool booleanVal, string string3) {
            object[] results = this.Invoke("verifyUser", new object[] {
                        @string,
                        string0,
                        string1,
                        string2,
                        booleanVal,
                        string3});
            return ((DCAMsgInfo)(results[0]));
        }
        
        public System.IAsyncResult BeginverifyUser(string @string, string string0, string string1, string string2, bool booleanVal, string string3, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("verifyUser", new object[] {
                        @string,
                        string0,
                        string1,
                        string2,
                        booleanVal,
                        string3}, callback, asyncState);
        }
        
        public DCAMsgInfo EndverifyUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <summary>
        /// The payload has the same shape as getDownDataRed; only the operation name differs, so
        /// calling the wrong one sends identical data to a different operation.
        /// </summary>
        [SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: SoapElementAttribute("result")]
        public DCAMsgInfo getDownDataRedPrj(DownDataInfo downDataInfo) {
            object[] results = this.Invoke("getDownDataRedPrj", new object[] {
                        downDataInfo});
            return ((DCAMsgInfo)(results[0]));
        }
        
        public System.IAsyncResult BegingetDownDataRedPrj(DownDataInfo downDataInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDownDataRedPrj", new object[] {
                        downDataInfo}, callback, asyncState);
        }
        
        public DCAMsgInfo EndgetDownDataRedPrj(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <summary>
        /// A further DownDataInfo download variant that follows the same pattern and returns the
        /// same DCAMsgInfo wrapper.
        /// </summary>
        [SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: SoapElementAttribute("result")]
        public DCAMsgInfo getDownDataEml(DownDataInfo downDataInfo) {
            object[] results = this.Invoke("getDownDataEml", new object[] {
                        downDataInfo});
            return ((DCAMsgInfo)(results[0]));
        }
        
        public System.IAsyncResult BegingetDownDataEml(DownDataInfo downDataInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDownDataEml", new object[] {
                        downDataInfo}, callback, asyncState);
        }
        
        public DCAMsgInfo EndgetDownDataEml(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <summary>
        /// This call mixes a plain string with a SearchProps struct. Because SearchProps.downLoad
        /// is a bool, it is always sent, as false unless the caller sets it.
        /// </summary>
        [SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: SoapElementAttribute("result")]
        public DCAMsgInfo downCopEmsNo(string @string, SearchProps searchProps) {
            object[] results = this.Invoke("downCopEmsNo", new object[] {
                        @string,
                        searchProps});
            return ((DCAMsgInfo)(results[0]));
        }
        
        public System.IAsyncResult BegindownCopEmsNo(string @string, SearchProps searchProps, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("downCopEmsNo", new object[] {
                        @string,
                        searchProps}, callback, asyncState);
        }

        public DCAMsgInfo EnddownCopEmsNo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <summary>
        /// This call returns a bare string instead of a DCAMsgInfo, so the caller reads the result
        /// text directly and there is no infoType to inspect.
        /// </summary>
        [SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: SoapElementAttribute("result")]
        public string validateUser(string @string, string string0) {
            object[] results = this.Invoke("validateUser", new object[] {
                        @string,
                        string0});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginvalidateUser(string @string, string string0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("validateUser", new object[] {
                        @string,
                        string0}, callback, asyncState);
        }
        
        public string EndvalidateUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The empty array matches a method with no parameters; passing any argument would not fit
        /// the reflected signature. The result here is a string.
        /// </summary>
        [SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: SoapElementAttribute("result")]
        public string getCfsDecDownloadFlag() {
            object[] results = this.Invoke("getCfsDecDownloadFlag", new object[0]);
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BegingetCfsDecDownloadFlag(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCfsDecDownloadFlag", new object[0], callback, asyncState);
        }
        
        public string EndgetCfsDecDownloadFlag(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// This call takes the same DecDataInfo as getDecData and returns the same type. Only the
        /// operation name chooses which one runs remotely.
        /// </summary>
        [SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: SoapElementAttribute("result")]
        public DCAMsgInfo getNewDecData(DecDataInfo decDataInfo) {
            object[] results = this.Invoke("getNewDecData", new object[] {
                        decDataInfo});
            return ((DCAMsgInfo)(results[0]));
        }
        
        public System.IAsyncResult BegingetNewDecData(DecDataInfo decDataInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getNewDecData", new object[] {
                        decDataInfo}, callback, asyncState);
        }
        
        public DCAMsgInfo EndgetNewDecData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <summary>
        /// This is also a parameterless call, but unlike getCfsDecDownloadFlag it returns
        /// DCAMsgInfo, so the two cannot be swapped without changing how callers read the result.
        /// </summary>
        [SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: SoapElementAttribute("result")]
        public DCAMsgInfo getDecDownloadFlag() {
            object[] results = this.Invoke("getDecDownloadFlag", new object[0]);
            return ((DCAMsgInfo)(results[0]));
        }
        
        public System.IAsyncResult BegingetDecDownloadFlag(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDecDownloadFlag", new object[0], callback, asyncState);
        }
        
        public DCAMsgInfo EndgetDecDownloadFlag(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <summary>
        /// The DecDataInfo goes out as one encoded struct, with all of its fields as strings.
        /// </summary>
        [SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: SoapElementAttribute("result")]
        public DCAMsgInfo getDecData(DecDataInfo decDataInfo) {
            object[] results = this.Invoke("getDecData", new object[] {
                        decDataInfo});
            return ((DCAMsgInfo)(results[0]));
        }
        
        public System.IAsyncResult BegingetDecData(DecDataInfo decDataInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDecData", new object[] {
                        decDataInfo}, callback, asyncState);
        }
        
        public DCAMsgInfo EndgetDecData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <summary>
        /// A DownDataInfo operation with the same request and response shapes as the others that
        /// take this type.
        /// </summary>
        [SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: SoapElementAttribute("result")]
        public DCAMsgInfo getDownDataTruck(DownDataInfo downDataInfo) {
            object[] results = this.Invoke("getDownDataTruck", new object[] {
                        downDataInfo});
            return ((DCAMsgInfo)(results[0]));
        }
        
        public System.IAsyncResult BegingetDownDataTruck(DownDataInfo downDataInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDownDataTruck", new object[] {
                        downDataInfo}, callback, asyncState);
        }
        
        public DCAMsgInfo EndgetDownDataTruck(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <summary>
        /// Same pattern again; only the operation name separates it from the other DownDataInfo
        /// calls.
        /// </summary>
        [SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: SoapElementAttribute("result")]
        public DCAMsgInfo getDownDataMnl(DownDataInfo downDataInfo) {
            object[] results = this.Invoke("getDownDataMnl", new object[] {
                        downDataInfo});
            return ((DCAMsgInfo)(results[0]));
        }
        
        public System.IAsyncResult BegingetDownDataMnl(DownDataInfo downDataInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDownDataMnl", new object[] {
                        downDataInfo}, callback, asyncState);
        }
        
        public DCAMsgInfo EndgetDownDataMnl(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <summary>
        /// The two strings are sent in order, and whatever the reply contains comes back inside
        /// DCAMsgInfo.
        /// </summary>
        [SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: SoapElementAttribute("result")]
        public DCAMsgInfo generateRandom(string @string, string string0) {
            object[] results = this.Invoke("generateRandom", new object[] {
                        @string,
                        string0});
            return ((DCAMsgInfo)(results[0]));
        }
        
        public System.IAsyncResult BegingenerateRandom(string @string, string string0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("generateRandom", new object[] {
                        @string,
                        string0}, callback, asyncState);
        }
        
        public DCAMsgInfo EndgenerateRandom(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <summary>
        /// This is the only operation that returns CfsUser. The serializer builds it, together with
        /// its nested UserCategory, from the encoded reply.
        /// </summary>
        [SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: SoapElementAttribute("result")]
        public CfsUser registerUser(string @string, string string0) {
            object[] results = this.Invoke("registerUser", new object[] {
                        @string,
                        string0});
            return ((CfsUser)(results[0]));
        }
        
        public System.IAsyncResult BeginregisterUser(string @string, string string0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("registerUser", new object[] {
                        @string,
                        string0}, callback, asyncState);
        }
        
        public CfsUser EndregisterUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CfsUser)(results[0]));
        }
        
        /// <summary>
        /// Same request type as getDownDataRedPrj; see that method about choosing the right
        /// operation.
        /// </summary>
        [SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: SoapElementAttribute("result")]
        public DCAMsgInfo getDownDataRed(DownDataInfo downDataInfo) {
            object[] results = this.Invoke("getDownDataRed", new object[] {
                        downDataInfo});
            return ((DCAMsgInfo)(results[0]));
        }
        
        public System.IAsyncResult BegingetDownDataRed(DownDataInfo downDataInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDownDataRed", new object[] {
                        downDataInfo}, callback, asyncState);
        }
        
        public DCAMsgInfo EndgetDownDataRed(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <summary>
        /// Same DownDataInfo request and DCAMsgInfo reply as the other download variants, sent
        /// under the operation name getDownData.
        /// </summary>
        [SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: SoapElementAttribute("result")]
        public DCAMsgInfo getDownData(DownDataInfo downDataInfo) {
            object[] results = this.Invoke("getDownData", new object[] {
                        downDataInfo});
            return ((DCAMsgInfo)(results[0]));
        }
        
        public System.IAsyncResult BegingetDownData(DownDataInfo downDataInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDownData", new object[] {
                        downDataInfo}, callback, asyncState);
        }
        
        public DCAMsgInfo EndgetDownData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <summary>
        /// This is the only operation that takes EmsDataInfo; it returns the usual DCAMsgInfo
        /// wrapper.
        /// </summary>
        [SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: SoapElementAttribute("result")]
        public DCAMsgInfo getEmsDownLoad(EmsDataInfo emsDataInfo) {
            object[] results = this.Invoke("getEmsDownLoad", new object[] {
                        emsDataInfo});
            return ((DCAMsgInfo)(results[0]));
        }
        
        public System.IAsyncResult BegingetEmsDownLoad(EmsDataInfo emsDataInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEmsDownLoad", new object[] {
                        emsDataInfo}, callback, asyncState);
        }

        public DCAMsgInfo EndgetEmsDownLoad(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <summary>
        /// The base64Binary data type makes the byte array travel as base64 text instead of an
        /// encoded array of bytes.
        /// </summary>
        [SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: SoapElementAttribute("result")]
        public DCAMsgInfo signData([SoapElementAttribute(DataType="base64Binary")] byte[] bytes) {
            object[] results = this.Invoke("signData", new object[] {
                        bytes});
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <summary>
        /// This overload has no attributes of its own; BeginInvoke takes the base64 encoding from
        /// the metadata of the synchronous signData, which it finds by name.
        /// </summary>
        public System.IAsyncResult BeginsignData(byte[] bytes, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("signData", new object[] {
                        bytes}, callback, asyncState);
        }
        
        public DCAMsgInfo EndsignData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <summary>
        /// Three strings go out in order and a bare string comes back; nothing is checked on the
        /// client side.
        /// </summary>
        [SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: SoapElementAttribute("result")]
        public string changePassword(string @string, string string0, string string1) {
            object[] results = this.Invoke("changePassword", new object[] {
                        @string,
                        string0,
                        string1});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginchangePassword(string @string, string string0, string string1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("changePassword", new object[] {
                        @string,
                        string0,
                        string1}, callback, asyncState);
        }
        
        public string EndchangePassword(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// This is the widest call: the bytes are the third argument and are sent as base64, and
        /// the bool is the fifth. The object array below must keep exactly this order.
        /// </summary>
        [SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: SoapElementAttribute("result")]
        public DCAMsgInfo verifySignData(string @string, string string0, [SoapElementAttribute(DataType="base64Binary")] byte[] bytes, string string1, bool booleanVal, string string2) {
            object[] results = this.Invoke("verifySignData", new object[] {
                        @string,
                        string0,
                        bytes,
                        string1,
                        booleanVal,
                        string2});
            return ((DCAMsgInfo)(results[0]));
        }
        
        /// <summary>
        /// The order here must mirror the synchronous overload, because both share one reflected
        /// parameter list.
        /// </summary>
        public System.IAsyncResult BeginverifySignData(string @string, string string0, byte[] bytes, string string1, bool booleanVal, string string2, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("verifySignData", new object[] {
                        @string,
                        string0,
                        bytes,
                        string1,
                        booleanVal,
                        string2}, callback, asyncState);
        }
        
        public DCAMsgInfo EndverifySignData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DCAMsgInfo)(results[0]));
        }
    }
    
    /// <summary>
    /// response arrives as base64 text and is decoded into a byte array; the two string fields come
    /// through unchanged.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("DCAMsgInfo", "java:com.obvolor.cusdeci.cfs.proxy")]
    public class DCAMsgInfo  {
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")]
        public byte[] response;

        public string infoType;

        public string infoNo;
    }

    /// <summary>
    /// All fields are strings. signData here is text, unlike the byte array taken by the signData
    /// operation.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("EmsDataInfo", "java:com.obvolor.cusdeci.cfs.proxy")]
    public class EmsDataInfo  {
        
        public string manualNo;

        public string downType;

        public string tradeCode;

        public string icCode;

        public string gno;

        public string questTime;

        public string certNo;

        public string signData;
    }

    /// <summary>
    /// This class only appears nested in CfsUser.category and is filled from the same encoded
    /// reply.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("UserCategory", "java:com.obvolor.cusdeci.cfs.hibernate.pomap")]
    public class UserCategory {
        
        public string categoryName;

        public string categoryCode;
    }

    /// <summary>
    /// CfsUser is filled from the registerUser reply. Reference-type fields stay null when the
    /// reply omits them.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("CfsUser", "java:com.obvolor.cusdeci.cfs.hibernate.pomap")]
    public class CfsUser {
        
        public long id;

        public UserCategory category;

        public string accounts;

        /// <summary>
        /// As a value type, this field cannot be null; if the reply omits it, it stays at
        /// DateTime.MinValue.
        /// </summary>
        public System.DateTime empiredDate;

        public string directory;

        public string personalId;

        public string userName;

        public string memo;

        public string password;

        public string authorized;

        public string companyName;

        public string companyCode;

        public string ifUSB;
    }

    /// <summary>
    /// This request type is shared by getNewDecData and getDecData. Every field is a string sent
    /// under its own field name.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("DecDataInfo", "java:com.obvolor.cusdeci.cfs.proxy")]
    public class DecDataInfo  {
        
        public string sign;

        public string seqNo;

        public string questType;

        public string questTime;

        public string manualNo;

        public string icCode;

        public string copCode;

        public string certNo;
    }

    /// <summary>
    /// The type is sent only by downCopEmsNo; its field names become the element names inside the
    /// encoded struct.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("SearchProps", "java:com.obvolor.cusdeci.cfs.proxy")]
    public class SearchProps  {
        
        public string seqNo;

        public string emsNo;

        public bool downLoad;
    }

    /// <summary>
    /// The seven getDownData* operations all send this type, so adding or renaming a field changes
    /// every one of those requests.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("DownDataInfo", "java:com.obvolor.cusdeci.cfs.proxy")]
    public class DownDataInfo  {
        
        public string contractNo;

        public string organization;

        public string bizName;

        public string signData;

        public string manualNo;
    }
}
