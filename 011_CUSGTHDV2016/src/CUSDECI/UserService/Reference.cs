// UserOnLineService 用户在线注册服务的代理（与 ParameterManager 的 DCAProxyService 代理同一风格），
// 只含 UserRegForm、UserRegEx、LoginForm 用到的方法和字段。
namespace com.obvolor.cusdeci.UserService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;


    /// <summary>
    /// SOAP client proxy whose only operation is registerUser; the endpoint address comes from the
    /// caller instead of being fixed in the class.
    /// </summary>
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="UserOnLineServicePortSoapBinding", Namespace="http://webservice.cfs.cusdeci.obvolor.com")]
    public class UserOnLineService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public UserOnLineService(string strAdd)
        {
            this.Url = strAdd;
        }

        [SoapRpcMethodAttribute("", RequestNamespace="http://webservice.cfs.cusdeci.obvolor.com", ResponseNamespace="http://webservice.cfs.cusdeci.obvolor.com")]
        [return: SoapElementAttribute("result")]
        public CfsUser registerUser(string @string, string string0) {
            // Invoke sends the two strings in this order as RPC parameters of registerUser;
            // results[0] is the reply element named result, so a null reply yields null and a
            // reply of another type throws on the cast.
            object[] results = this.Invoke("registerUser", new object[] {
                        @string,
                        string0});
            return ((CfsUser)(results[0]));
        }
    }

    [System.Xml.Serialization.SoapTypeAttribute("UserCategory", "java:com.obvolor.cusdeci.cfs.hibernate.pomap")]
    public class UserCategory {

        public string categoryName;
    }

    /// <summary>
    /// Public fields are what the SOAP serializer maps; DetailInfoForm also deserializes stored
    /// user entries into this type.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("CfsUser", "java:com.obvolor.cusdeci.cfs.hibernate.pomap")]
    public class CfsUser {

        public UserCategory category;

        public string accounts;

        /// <summary>
        /// A non-nullable DateTime, so it always has a value to format.
        /// </summary>
        public System.DateTime empiredDate;

        public string personalId;

        public string userName;

        public string memo;

        public string password;

        public string companyCode;
    }
}
