/*
 * A SOAP RPC-encoded client proxy built on SoapHttpClientProtocol. It exposes five remote
 * operations, each as a blocking call plus a Begin/End pair. Every call packs its arguments into
 * an object array in the order the server expects, sends it under the operation name, and casts
 * the first element of the reply. CardInfo identifies the caller on every operation. SearchProps
 * selects records for the two search-based downloads, and BizResult carries a message and a
 * success flag back from the upload and write-back calls. Byte arrays travel base64-encoded in
 * both directions, and the target URL comes from whichever of the two constructors is used.
 */
namespace com.obvolor.cusdeci.CusdeciDesWebService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CusdeciDesWebServicePortSoapBinding", Namespace="http://webservice.des.cusdeci.obvolor.com")]
    public class CusdeciDesWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public CusdeciDesWebService() {
            // The default endpoint is fixed here; use the string constructor to reach another
            // host.
            this.Url = "http://203.0.113.90:7001/CUSDECI_DES/CusdeciDesWebService";
        }

       
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://webservice.des.cusdeci.obvolor.com", ResponseNamespace="http://webservice.des.cusdeci.obvolor.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("result", DataType="base64Binary")]
        public byte[] downFormSummary(CardInfo cardInfo, SearchProps searchProps) {
            // Invoke serializes the array elements in order as RPC parameters under this exact
            // operation name, so order and name must match the server. Transport errors and SOAP
            // faults surface as exceptions rather than as a return value.
            object[] results = this.Invoke("downFormSummary", new object[] {
                        cardInfo,
                        searchProps});
            // results[0] holds the return value. The base64Binary return attribute makes the
            // serializer decode it to byte[], so this cast holds.
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindownFormSummary(CardInfo cardInfo, SearchProps searchProps, System.AsyncCallback callback, object asyncState) {
            // BeginInvoke returns at once; callback runs when the reply arrives, and asyncState is
            // handed back through the IAsyncResult. The result must be passed to
            // EnddownFormSummary to get the bytes.
            return this.BeginInvoke("downFormSummary", new object[] {
                        cardInfo,
                        searchProps}, callback, asyncState);
        }
        
        /// <remarks/>
        public byte[] EnddownFormSummary(System.IAsyncResult asyncResult) {
            // EndInvoke blocks until the call completes and rethrows any fault raised during it.
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://webservice.des.cusdeci.obvolor.com", ResponseNamespace="http://webservice.des.cusdeci.obvolor.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public BizResult upDecResult([System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] bytes, CardInfo cardInfo) {
            // The base64Binary attribute on the bytes parameter makes the payload go out
            // base64-encoded inside the RPC body.
            object[] results = this.Invoke("upDecResult", new object[] {
                        bytes,
                        cardInfo});
            // The reply is mapped to BizResult through its SoapType name. The field spelled
            // sucessful must keep that spelling to match the wire element.
            return ((BizResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginupDecResult(byte[] bytes, CardInfo cardInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("upDecResult", new object[] {
                        bytes,
                        cardInfo}, callback, asyncState);
        }
        
        /// <remarks/>
        public BizResult EndupDecResult(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((BizResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://webservice.des.cusdeci.obvolor.com", ResponseNamespace="http://webservice.des.cusdeci.obvolor.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public BizResult writeBack(CardInfo cardInfo, string @string, string string0) {
            // In RPC encoding, parameter names become element names in the request, so renaming
            // @string or string0 changes what the server receives.
            object[] results = this.Invoke("writeBack", new object[] {
                        cardInfo,
                        @string,
                        string0});
            return ((BizResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwriteBack(CardInfo cardInfo, string @string, string string0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("writeBack", new object[] {
                        cardInfo,
                        @string,
                        string0}, callback, asyncState);
        }
        
        /// <remarks/>
        public BizResult EndwriteBack(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((BizResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://webservice.des.cusdeci.obvolor.com", ResponseNamespace="http://webservice.des.cusdeci.obvolor.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public BizResult upAuthOperator([System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] bytes, CardInfo cardInfo) {
            // Same shape as upDecResult: a base64 payload plus the caller's CardInfo, answered by
            // a BizResult.
            object[] results = this.Invoke("upAuthOperator", new object[] {
                        bytes,
                        cardInfo});
            return ((BizResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginupAuthOperator(byte[] bytes, CardInfo cardInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("upAuthOperator", new object[] {
                        bytes,
                        cardInfo}, callback, asyncState);
        }
        
        /// <remarks/>
        public BizResult EndupAuthOperator(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((BizResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://webservice.des.cusdeci.obvolor.com", ResponseNamespace="http://webservice.des.cusdeci.obvolor.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("result", DataType="base64Binary")]
        public byte[] downForm(CardInfo cardInfo, string @string) {
            // Unlike downFormSummary, this download is keyed by a single string instead of a
            // SearchProps.
            object[] results = this.Invoke("downForm", new object[] {
                        cardInfo,
                        @string});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindownForm(CardInfo cardInfo, string @string, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("downForm", new object[] {
                        cardInfo,
                        @string}, callback, asyncState);
        }
        
        /// <remarks/>
        public byte[] EnddownForm(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://webservice.des.cusdeci.obvolor.com", ResponseNamespace="http://webservice.des.cusdeci.obvolor.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("result", DataType="base64Binary")]
        public byte[] downEmsNo(CardInfo cardInfo, SearchProps searchProps) {
            // Same request and reply shape as downFormSummary, under a different operation name.
            object[] results = this.Invoke("downEmsNo", new object[] {
                        cardInfo,
                        searchProps});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindownEmsNo(CardInfo cardInfo, SearchProps searchProps, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("downEmsNo", new object[] {
                        cardInfo,
                        searchProps}, callback, asyncState);
        }
        
        /// <remarks/>
        public byte[] EnddownEmsNo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }

        public CusdeciDesWebService(string strIP) {
            this.Url="http://"+strIP+"/CUSDECI_DES/CusdeciDesWebService";
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("CardInfo", "java:com.obvolor.cusdeci.des.webservice")]
    public class CardInfo {
        
        /// <remarks/>
        public string cardCode;
        
        /// <remarks/>
        public bool corpType;
        
        /// <remarks/>
        public string compNo;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("BizResult", "java:com.obvolor.cusdeci.des.biz")]
    public class BizResult {
        
        /// <remarks/>
        public string msg;
        
        /// <remarks/>
        public bool sucessful;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("SearchProps", "java:com.obvolor.cusdeci.des.webservice")]
    public class SearchProps {
        
        /// <remarks/>
        public string seqNo;
        
        /// <remarks/>
        public string emsNo;
        
        /// <remarks/>
        public bool downLoad;
    }
}
