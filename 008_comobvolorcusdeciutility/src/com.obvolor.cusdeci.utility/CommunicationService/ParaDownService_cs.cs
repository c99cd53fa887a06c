/*
 * Fetches three sets of FTP-style connection settings from a SOAP web service over HTTP and maps
 * each reply onto a plain data class. The client derives from SoapHttpClientProtocol, so each
 * operation is sent as an RPC-style SOAP call with no arguments, and the first element of the
 * returned array is cast to the expected type. Each operation has a blocking form and a Begin/End
 * pair. The End call must receive the IAsyncResult from its matching Begin call. The XML
 * serializer fills the public string fields of the three data classes by name from the response.
 */
using System.Diagnostics;
using System.Web.Services;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System;
using System.Xml.Serialization;

namespace com.obvolor.cusdeci.utility.CommunicationService {
    using System.Xml.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ParaDownServicePortSoapBinding", Namespace="http://webservice.gcc.cusdeci.obvolor.com")]
    public class ParaDownService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Uses a fixed built-in endpoint; callers that need another server use the string
        /// overload.
        /// </summary>
        public ParaDownService() {
            this.Url = "http://192.168.2.211:80/CUSDECI_SVR/ParaDownService";
        }
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="strIP">IP</param>
        public ParaDownService(string strIP) {
            // strIP is inserted unchanged between the scheme and the service path, so a value of
            // the form host:port keeps its port.
            this.Url = "http://" + strIP +"/CUSDECI_SVR/ParaDownService";
        }
        /// <summary>
        /// RPC-style SOAP with an empty action; the return value is read from the response element
        /// named result.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://webservice.gcc.cusdeci.obvolor.com", ResponseNamespace="http://webservice.gcc.cusdeci.obvolor.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public MftdsFtpParam getMftdsParameter() {
            // Invoke blocks until the reply arrives and throws on SOAP faults or transport errors.
            // The return value sits at index 0, so the cast throws InvalidCastException if the
            // reply maps to another type.
            object[] results = this.Invoke("getMftdsParameter", new object[0]);
            return ((MftdsFtpParam)(results[0]));
        }
        
        public System.IAsyncResult BegingetMftdsParameter(System.AsyncCallback callback, object asyncState) {
            // Starts the same call without blocking; callback runs when the reply arrives, and
            // asyncState comes back through the IAsyncResult.
            return this.BeginInvoke("getMftdsParameter", new object[0], callback, asyncState);
        }
        
        public MftdsFtpParam EndgetMftdsParameter(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call is still running and rethrows any fault it produced.
            object[] results = this.EndInvoke(asyncResult);
            return ((MftdsFtpParam)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://webservice.gcc.cusdeci.obvolor.com", ResponseNamespace="http://webservice.gcc.cusdeci.obvolor.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public EpTransFtpParam getEpTransParameter() {
            object[] results = this.Invoke("getEpTransParameter", new object[0]);
            return ((EpTransFtpParam)(results[0]));
        }
        
        public System.IAsyncResult BegingetEpTransParameter(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEpTransParameter", new object[0], callback, asyncState);
        }
        
        public EpTransFtpParam EndgetEpTransParameter(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EpTransFtpParam)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://webservice.gcc.cusdeci.obvolor.com", ResponseNamespace="http://webservice.gcc.cusdeci.obvolor.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public FtpParam getParameter() {
            // Unlike the other two operations, this reply type has download, upload and auth
            // settings and a request-URL list instead of reserved fields.
            object[] results = this.Invoke("getParameter", new object[0]);
            return ((FtpParam)(results[0]));
        }
        
        public System.IAsyncResult BegingetParameter(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getParameter", new object[0], callback, asyncState);
        }
        
        public FtpParam EndgetParameter(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FtpParam)(results[0]));
        }
    }

    /// <summary>
    /// SoapTypeAttribute gives the encoded type name and namespace that the reply must carry for
    /// the serializer to map it here; elements missing from the reply leave their fields null.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("MftdsFtpParam", "java:com.obvolor.cusdeci.gcc.hibernate.pomap")]
    public class MftdsFtpParam {
        
        public string id;
        
        /// <summary>
        /// Carried as text; no numeric conversion is done here.
        /// </summary>
        public string port;

        public string tempDir;
        
        public string validateIp;
        
        public string receiveDir;
        
        public string ip;
        
        public string userName;
        
        public string password;
        
        public string sendDir;

        public string reserved1;
        
        public string reserved2;

        public string reserved3;
        
        public string reserved4;
    }
    
    /// <summary>
    /// CommunicationManager caches one instance of this type and reads its fields through its
    /// properties.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("FtpParam", "java:com.obvolor.cusdeci.gcc.hibernate.pomap")]
    public class FtpParam {
        
        public string id;
        
        public string port;
        
        public string tempDir;
        
        public string validateIp;
        
        public string receiveDir;
        
        public string ip;
        
        public string userName;
        
        public string password;
        
        public string sendDir;
        
        /// <summary>
        /// Read by CommunicationManager.GetMnlPattern as the download pattern.
        /// </summary>
        public string downloadFlag;
        
        /// <summary>
        /// Returned by CommunicationManager.GetUpLoadFlag.
        /// </summary>
        public string uploadType;
        
        public string receiveDirAuth;
        
        public string sendDirAuth;
        
        /// <summary>
        /// A '|'-separated list of service URLs, searched by CommunicationManager.getServiceUrl.
        /// </summary>
        public string cfsRequestUrl;
    }
    
    [System.Xml.Serialization.SoapTypeAttribute("EpTransFtpParam", "java:com.obvolor.cusdeci.gcc.hibernate.pomap")]
    public class EpTransFtpParam {
        
        public string id;
        
        public string port;
        
        public string tempDir;
        
        public string validateIp;
        
        public string receiveDir;
        
        public string ip;
        
        public string userName;
        
        public string password;
        
        public string sendDir;
        
        public string reserved1;
        
        public string reserved2;
        
        public string reserved3;
        
        public string reserved4;
    }
}
