// Stand-in server: CUSDECI's parameter service ParaDownService (/CUSDECI_SVR/ParaDownService, the address
// CommunicationManager.RefeshService builds from the system parameter DefaultDataIP), with the method of the
// client proxy com.obvolor.cusdeci.utility.CommunicationService.ParaDownService that the program calls.
// getParameter answers the FTP and service parameters written in paradown.xml (empty ones when it is missing):
//   <FtpParam><ip>/folder/standing/for/the/customs/ftp/server</ip><userName>wang</userName><password>x</password>
//     <tempDir>/temp</tempDir><sendDir>/send</sendDir><receiveDir>/rsv</receiveDir></FtpParam>
using System.Xml.Serialization;

namespace CalvorixServer
{
	/// <summary>the proxy's FtpParam, under the SOAP type name it reads</summary>
	[XmlRoot("FtpParam")]
	[SoapType("FtpParam", "java:com.obvolor.cusdeci.gcc.hibernate.pomap")]
	public class FtpParam
	{
		public string id;
		public string port;
		public string tempDir;
		public string validateIp;
		public string receiveDir;
		public string ip;
		public string userName;
		public string password;
		public string sendDir;
		/// <summary>the pattern of the handbook numbers downloaded through DCAProxyService (none: all through ContractDownService)</summary>
		public string downloadFlag = "";
		public string uploadType;
		public string receiveDirAuth;
		public string sendDirAuth;
		public string cfsRequestUrl;
	}

	public class ParaDownService
	{
		private readonly Store store;

		public ParaDownService(Store store)
		{
			this.store = store;
		}

		public FtpParam getParameter()
		{
			return store.Load<FtpParam>("paradown.xml");
		}
	}
}
