/*
 * Calls a SOAP RPC web service to fetch one QC pass record. getQcPassFile sends two strings and
 * gets back a QcPassForWS header, whose qcPassList array holds the QcPassList detail rows. The
 * proxy takes its transport from SoapHttpClientProtocol, so the Url set by either constructor
 * decides where every call goes. BegingetQcPassFile and EndgetQcPassFile are the asynchronous form
 * of the same operation and must be used as a pair. The two data classes are public-field shapes
 * mapped to the service's SOAP types, and the SoapInclude on the proxy registers QcPassList so the
 * nested array can be deserialized.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace com.obvolor.cusdeci.common.QcPassDownService {
    using System.Diagnostics;
    ///<remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "QcPassDownServicePortSoapBinding", Namespace = "http://webservice.cfs.cusdeci.obvolor.com")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(QcPassList))]
    public class QcPassDownService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        public QcPassDownService() {
            // The default target is a fixed endpoint built into the class; use the string overload
            // to reach any other server.
            this.Url="http://203.0.113.10:7001/CUSDECI_CFS/QcPassDownService";
        }

        /// <summary>
        /// strAdd is assigned to Url unchanged, so it must be a complete service URL.
        /// </summary>
        public QcPassDownService(string strAdd) {
            this.Url=strAdd;
		}

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace = "http://webservice.cfs.cusdeci.obvolor.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public QcPassForWS getQcPassFile(string @string, string string0) {
            // Invoke finds this method's SOAP attributes by the name "getQcPassFile" and sends the
            // two arguments in this order; @string only escapes the keyword so that the parameter
            // can be named string.
            object[] results = this.Invoke("getQcPassFile", new object[] {@string,
                    string0});
            // Element 0 is the value bound to the "result" element, and the cast throws
            // InvalidCastException if the response maps to another type.
            return ((QcPassForWS)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BegingetQcPassFile(string @string, string string0, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking; the callback fires when it completes, and
            // asyncState is handed back through the IAsyncResult.
            return this.BeginInvoke("getQcPassFile", new object[] {@string,
                    string0}, callback, asyncState);
        }

        /// <remarks/>
        public QcPassForWS EndgetQcPassFile(System.IAsyncResult asyncResult) {
            // EndInvoke waits for the call begun by BegingetQcPassFile and rethrows any SOAP fault
            // or transport error here, not in the Begin call.
            object[] results = this.EndInvoke(asyncResult);
            return ((QcPassForWS)(results[0]));
        }
    }

    ///<remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("QcPassForWS", "java:com.obvolor.cusdeci.cfs.hibernate.pomap")]
    public class QcPassForWS {
        /// <remarks/>
        public string qcPassId;

        /// <remarks/>
        public string lspType;

        /// <remarks/>
        public string customCode;

        /// <remarks/>
        public string consigneeCode;

        /// <remarks/>
        public string consigneeName;

        /// <remarks/>
        public string contrNo;

        /// <remarks/>
        public string billNo;

        /// <remarks/>
        public string countryCode;

        /// <remarks/>
        public string countryName;

        /// <remarks/>
        public string districtCode;

        /// <remarks/>
        public string trafName;

        /// <remarks/>
        public long contQty;

        /// <remarks/>
        public string signDate;

        /// <remarks/>
        public string validDate;

        /// <remarks/>
        public string chkFlag;

        /// <remarks/>
        public long itemsNo;

        /// <remarks/>
        public string noteS;

        /// <remarks/>
        public string channel;

        /// <remarks/>
        public string ieFlag;

        /// <remarks/>
        public string entryId;

        /// <remarks/>
        public string noticeDate;

        /// <remarks/>
        public string note;

        /// <remarks/>
        public string reserved1;

        /// <remarks/>
        public string reserved2;

        /// <remarks/>
        public string reserved3;

        /// <remarks/>
        public string reserved4;

        /// <remarks/>
        public QcPassList[] qcPassList;
    }

    ///<remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("QcPassList", "java:com.obvolor.cusdeci.cfs.hibernate.pomap")]
    public class QcPassList {
        /// <remarks/>
        public long id;

        /// <remarks/>
        public string qcPassId;

        /// <remarks/>
        public long gno;

        /// <remarks/>
        public string codeTs;

        /// <remarks/>
        public string gnameEn;

        /// <remarks/>
        public string gmodel;

        /// <remarks/>
        public double tradeTotal;

        /// <remarks/>
        public string tradeCurr;

        /// <remarks/>
        public double gqty;

        /// <remarks/>
        public string gunit;

        /// <remarks/>
        public double qty1;

        /// <remarks/>
        public string unit1;

        /// <remarks/>
        public string packType;

        /// <remarks/>
        public string noteS;

        /// <remarks/>
        public string reserved1;

        /// <remarks/>
        public string reserved2;

        /// <remarks/>
        public string reserved3;

        /// <remarks/>
        public string reserved4;
    }
}
