/*
 * Calls a remote SOAP service whose getContractFile operation returns one contract record with
 * nested item arrays and lookup objects. The client class inherits SoapHttpClientProtocol, which
 * writes the two string arguments in RPC/encoded form, posts them to Url and maps the reply's
 * result element onto GccContractForWS and the classes it references. Callers pick the endpoint
 * through a constructor, then use either the blocking method or the Begin/End pair. The data
 * classes hold no logic; they exist only as serialization targets.
 */
namespace com.obvolor.cusdeci.ParameterManager.ContractDownService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="ContractDownServicePortSoapBinding", Namespace="http://webservice.gcc.cusdeci.obvolor.com")]
    [SoapIncludeAttribute(typeof(GccContractIn))]
    [SoapIncludeAttribute(typeof(GccContractEx))]
    public class ContractDownService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        public ContractDownService()
        {
            this.Url = "http://contracts.example/CUSDECI_SVR/ContractDownService";
        }

        public ContractDownService(string IP)
        {
            this.Url = "http://" + IP + "/CUSDECI_SVR/ContractDownService";
            // 240000 ms is four minutes per synchronous call; the parameterless constructor keeps
            // the inherited default of 100 seconds.
            this.Timeout = 240000;
        }
        /// <summary>
        /// Invoke looks up this method's metadata by the name string, so that string must match the
        /// C# method name, and the array must follow parameter order. In this RPC style the
        /// parameter names become the request's part names, so renaming string or string0 changes
        /// the message. A SOAP fault arrives as SoapException and a transport failure as
        /// WebException.
        /// </summary>
        [SoapRpcMethodAttribute("", RequestNamespace="http://webservice.gcc.cusdeci.obvolor.com", ResponseNamespace="http://webservice.gcc.cusdeci.obvolor.com")]
        [return: SoapElementAttribute(ElementName="result")]
        public GccContractForWS getContractFile(string @string, string string0) {
            object[] results = this.Invoke("getContractFile", new object[] {
                        @string,
                        string0});
            // results[0] holds the deserialized result element; the cast throws
            // InvalidCastException if another type comes back, and a nil result yields null.
            return ((GccContractForWS)(results[0]));
        }

        public System.IAsyncResult BegingetContractFile(string @string, string string0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getContractFile", new object[] {
                        @string,
                        string0}, callback, asyncState);
        }
        
        /// <summary>
        /// Pass only the IAsyncResult returned by BegingetContractFile on this same instance;
        /// EndInvoke blocks until the reply arrives and rethrows any error raised during the call.
        /// </summary>
        public GccContractForWS EndgetContractFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GccContractForWS)(results[0]));
        }
    }

    [System.Xml.Serialization.SoapTypeAttribute("GccContractForWS", "java:com.obvolor.cusdeci.gcc.hibernate.pomap")]
    public class GccContractForWS {
        
        public string agreeNo;

        public string apprNo;

        /// <summary>
        /// Both item arrays remain null when the reply omits them, so check them before iterating.
        /// </summary>
        public GccContractEx[] arrContractEx;

        public GccContractIn[] arrContractIn;

        public string clearDate;

        public string closeDate;

        public string contrIn;

        public string contrOut;

        public GccLevyType cutMode;

        public string dePNT;

        public GccCurr exCurr;

        public string exPNT;

        public string exeMark;

        public GccCurr inCurr;

        public string inPNT;

        public string licenseNo;

        public string limitDate;

        public string manualFile;

        public string manualNo;

        public string ownerCode;

        public string ownerName;

        public string trPNT;

        public GccTrade tradeMode;

        public string tradeName;

        public string tradeNo;

        public GccTransac transMode;

        public string weDate;

        public string wiDate;
    }

    [System.Xml.Serialization.SoapTypeAttribute("GccContractEx", "java:com.obvolor.cusdeci.gcc.hibernate.pomap")]
    public class GccContractEx {
        
        public double apprQty;

        public string codeT;

        public string contrItem;

        public string egModel;

        public string egName;

        public double factQty;

        public long id;

        public string manualNo;

        public string unit1;

        public double unitPrice;
    }

    [System.Xml.Serialization.SoapTypeAttribute("GccTransac", "java:com.obvolor.cusdeci.gcc.hibernate.pomap")]
    public class GccTransac {
        
        public string transMode;

        public string transSpec;
    }

    [System.Xml.Serialization.SoapTypeAttribute("GccTrade", "java:com.obvolor.cusdeci.gcc.hibernate.pomap")]
    public class GccTrade {
        
        public string abrTrade;

        public string fullTrade;

        public string tradeMode;
    }

    [System.Xml.Serialization.SoapTypeAttribute("GccCurr", "java:com.obvolor.cusdeci.gcc.hibernate.pomap")]
    public class GccCurr {
        
        public string currCode;

        public string currName;

        public string currSymb;
    }

    [System.Xml.Serialization.SoapTypeAttribute("GccLevyType", "java:com.obvolor.cusdeci.gcc.hibernate.pomap")]
    public class GccLevyType {
        
        public string abrCut;

        public string cutMode;

        public string fullCut;
    }

    [System.Xml.Serialization.SoapTypeAttribute("GccContractIn", "java:com.obvolor.cusdeci.gcc.hibernate.pomap")]
    public class GccContractIn {
        
        public double apprQty;

        public string codeT;

        public string contrItem;

        public double factQty;

        public long id;

        public string igModel;

        public string igName;

        public string manualCode;

        public string unit1;

        public double unitPrice;
    }
}
