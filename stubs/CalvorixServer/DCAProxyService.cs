// Stand-in server: CUSDECI's data-center proxy DCAProxyService (/calvorix/DCAProxyService, an entry of the setting
// cfsRequestUrl), with the methods and types of the client proxy com.obvolor.cusdeci.ParameterManager.Service that
// the QP downloads call. Its data:
//   dcaproxy.xml       <DCAProxy DecDownloadFlag="2" />: what getDecDownloadFlag answers (1 getDecData, 0 or 2
//                      getNewDecData; 2 answers UTF-8 with the message as it is, else GB2312 with it as text);
//                      no file, no flag
//   declarations/<seq no>.DEC   the QP declaration messages getDecData and getNewDecData hand out by their number
//   handbooks.xml      the handbooks getEmsDownLoad hands out (see ContractDownService.cs)
// A request is signed with the E-Port CA card (stubs/CSPNET: Base64 of SHA-1 over "cert|data"); where the request
// carries the certificate number the signature is checked. An answer is gzipped:
//   <DCAResult><ResultInfo>message</ResultInfo><ResultData>data</ResultData></DCAResult>, ResultData empty when refused.
using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace CalvorixServer
{
	[XmlRoot("DCAProxy")]
	public class DCAProxy
	{
		[XmlAttribute] public string DecDownloadFlag;
	}

	// the types on the wire, as the proxy declares them
	[SoapType("DCAMsgInfo", "java:com.obvolor.cusdeci.cfs.proxy")]
	public class DCAMsgInfo
	{
		[SoapElement(DataType = "base64Binary")]
		public byte[] response;
		public string infoType;
		public string infoNo;
	}

	[SoapType("DecDataInfo", "java:com.obvolor.cusdeci.cfs.proxy")]
	public class DecDataInfo
	{
		public string sign, seqNo, questType, questTime, manualNo, icCode, copCode, certNo;
	}

	[SoapType("EmsDataInfo", "java:com.obvolor.cusdeci.cfs.proxy")]
	public class EmsDataInfo
	{
		public string manualNo, downType, tradeCode, icCode, gno, questTime, certNo, signData;
	}

	public class DCAProxyService
	{
		private readonly Store store;

		public DCAProxyService(Store store)
		{
			this.store = store;
		}

		public DCAMsgInfo getDecDownloadFlag()
		{
			string flag = store.Load<DCAProxy>("dcaproxy.xml").DecDownloadFlag;
			if (flag == null) return null;
			DCAMsgInfo m = new DCAMsgInfo();
			m.infoNo = flag;
			return m;
		}

		public DCAMsgInfo getDecData(DecDataInfo decDataInfo)
		{
			// (the signed text holds the company number, which is not sent: the signature is only required)
			if (string.IsNullOrEmpty(decDataInfo.sign)) return Answer("", "没有签名", false);
			return Declaration(decDataInfo.seqNo, false);
		}

		public DCAMsgInfo getNewDecData(DecDataInfo decDataInfo)
		{
			bool utf8 = store.Load<DCAProxy>("dcaproxy.xml").DecDownloadFlag == "2";
			if (decDataInfo.sign != Sign(decDataInfo.certNo, decDataInfo.seqNo + "||")) return Answer("", "签名验证失败", utf8);
			return Declaration(decDataInfo.seqNo, utf8);
		}

		public DCAMsgInfo getEmsDownLoad(EmsDataInfo emsDataInfo)
		{
			if (emsDataInfo.signData != Sign(emsDataInfo.certNo, emsDataInfo.manualNo + "||" + emsDataInfo.questTime)) return Answer("", "签名验证失败", true);
			Handbook h = store.Load<Handbooks>("handbooks.xml").Find(emsDataInfo.manualNo, emsDataInfo.tradeCode);
			if (h == null) return Answer("", "没有找到手册" + emsDataInfo.manualNo, true);
			StringBuilder x = new StringBuilder("<DownEmsDataResponse><PtsEmsHead>");
			x.Append(E("TradeCode", h.TradeCo)).Append(E("TradeName", h.TradeName)).Append(E("OwnerCode", h.OwnerCode)).Append(E("OwnerName", h.OwnerName))
				.Append(E("TradeMode", h.TradeMode)).Append(E("ContrIn", h.ContrIn)).Append(E("ContrOut", h.ContrOut)).Append(E("CutMode", h.CutMode)).Append("</PtsEmsHead>");
			x.Append(Items("PtsEmsImgLists", h.In.ToArray())).Append(Items("PtsEmsExgLists", h.Ex.ToArray())).Append("</DownEmsDataResponse>");
			return Answer(x.ToString(), "", true);
		}

		private static string Items(string name, HandbookItem[] items)
		{
			StringBuilder x = new StringBuilder("<" + name + ">");
			foreach (HandbookItem i in items)
				x.Append("<PtsEmsList>").Append(E("GNo", i.Item)).Append(E("CodeT", i.CodeT)).Append(E("GName", i.Name)).Append(E("GModel", i.Model))
					.Append(E("Unit", i.Unit)).Append(E("DecPrice", Xml(i.Price))).Append(E("Qty", Xml(i.Done))).Append(E("MaxQty", Xml(i.Qty))).Append("</PtsEmsList>");
			return x.Append("</" + name + ">").ToString();
		}

		private static string Xml(double d)
		{
			return XmlConvert.ToString(d);
		}

		private static string E(string name, string value)
		{
			return "<" + name + ">" + System.Security.SecurityElement.Escape(value ?? "") + "</" + name + ">";
		}

		/// <summary>the stored declaration of that number (without its XML declaration)</summary>
		private DCAMsgInfo Declaration(string seqNo, bool utf8)
		{
			string file = Path.Combine(Path.Combine(store.Folder, "declarations"), seqNo + ".DEC");
			if (!File.Exists(file)) return Answer("", "没有找到报关单" + seqNo, utf8);
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			return Answer(doc.DocumentElement.OuterXml, "", utf8);
		}

		/// <summary>the gzipped answer; with utf8 the data as it is (UTF-8), else as text (GB2312)</summary>
		private static DCAMsgInfo Answer(string data, string info, bool utf8)
		{
			string text = "<DCAResult>" + E("ResultInfo", info) + "<ResultData>" + (utf8 ? data : System.Security.SecurityElement.Escape(data)) + "</ResultData></DCAResult>";
			MemoryStream ms = new MemoryStream();
			using (GZipStream z = new GZipStream(ms, CompressionMode.Compress))
			{
				byte[] b = (utf8 ? Encoding.UTF8 : Encoding.GetEncoding("gb2312")).GetBytes(text);
				z.Write(b, 0, b.Length);
			}
			DCAMsgInfo m = new DCAMsgInfo();
			m.response = ms.ToArray();
			m.infoType = data == "" ? "1" : "0";
			return m;
		}

		/// <summary>the card's signature (as stubs/CSPNET's CSP.Sign)</summary>
		private static string Sign(string cert, string data)
		{
			using (SHA1 sha = SHA1.Create())
				return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(cert + "|" + data)));
		}
	}
}
