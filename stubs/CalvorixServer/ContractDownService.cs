// Stand-in server: CUSDECI's handbook service ContractDownService (/CUSDECI_SVR/ContractDownService, the address
// 006 ContractDownClient builds from the system parameter DefaultDataIP), with the method and types of the client
// proxy com.obvolor.cusdeci.ParameterManager.ContractDownService. getContractFile(manual no, trade code) answers
// the handbook of handbooks.xml with that number (and trade code, when one is given), or nothing:
//   <Handbooks>
//     <Handbook ManualNo="C22012400001" TradeCo="3101234567" TradeName="上海测试进出口公司" OwnerCode="3101234567"
//               OwnerName="上海测试进出口公司" TradeMode="0615" CutMode="503" ContrIn="HT-IN-01" ContrOut="HT-EX-01">
//       <In Item="1" CodeT="39011000" Name="聚乙烯" Model="颗粒" Price="1.5" Qty="1000" Unit="035" />
//       <Ex Item="1" CodeT="39239000" Name="塑料制品" Model="" Price="3" Qty="800" Done="100" Unit="007" />
//     </Handbook>
//   </Handbooks>
// The same handbooks are what DCAProxyService.getEmsDownLoad hands out.
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CalvorixServer
{
	/// <summary>handbooks.xml: the handbooks (手册) the services hand out</summary>
	[XmlRoot("Handbooks")]
	public class Handbooks
	{
		[XmlElement("Handbook")]
		public List<Handbook> List = new List<Handbook>();

		public Handbook Find(string manualNo, string tradeCo)
		{
			return List.Find(h => h.ManualNo == manualNo && (string.IsNullOrEmpty(tradeCo) || h.TradeCo == tradeCo));
		}
	}

	public class Handbook
	{
		[XmlAttribute] public string ManualNo;
		[XmlAttribute] public string TradeCo;
		[XmlAttribute] public string TradeName;
		[XmlAttribute] public string OwnerCode;
		[XmlAttribute] public string OwnerName;
		[XmlAttribute] public string TradeMode;
		[XmlAttribute] public string CutMode;
		[XmlAttribute] public string ContrIn;
		[XmlAttribute] public string ContrOut;
		[XmlElement("In")]
		public List<HandbookItem> In = new List<HandbookItem>();
		[XmlElement("Ex")]
		public List<HandbookItem> Ex = new List<HandbookItem>();
	}

	/// <summary>a material (In) or product (Ex) of a handbook</summary>
	public class HandbookItem
	{
		[XmlAttribute] public string Item;
		[XmlAttribute] public string CodeT;
		[XmlAttribute] public string Name;
		[XmlAttribute] public string Model = "";
		[XmlAttribute] public double Price;
		[XmlAttribute] public double Qty;
		/// <summary>the quantity done (products)</summary>
		[XmlAttribute] public double Done;
		[XmlAttribute] public string Unit;
	}

	// the types on the wire, as the proxy declares them
	[SoapType("GccContractForWS", "java:com.obvolor.cusdeci.gcc.hibernate.pomap")]
	public class GccContractForWS
	{
		public string agreeNo, apprNo;
		public GccContractEx[] arrContractEx;
		public GccContractIn[] arrContractIn;
		public string clearDate, closeDate, contrIn, contrOut;
		public GccLevyType cutMode;
		public string dePNT;
		public GccCurr exCurr;
		public string exPNT, exeMark;
		public GccCurr inCurr;
		public string inPNT, licenseNo, limitDate, manualFile, manualNo, ownerCode, ownerName, trPNT;
		public GccTrade tradeMode;
		public string tradeName, tradeNo;
		public GccTransac transMode;
		public string weDate, wiDate;
	}

	[SoapType("GccContractEx", "java:com.obvolor.cusdeci.gcc.hibernate.pomap")]
	public class GccContractEx
	{
		public double apprQty;
		public string codeT, contrItem, egModel, egName;
		public double factQty;
		public long id;
		public string manualNo, unit1;
		public double unitPrice;
	}

	[SoapType("GccContractIn", "java:com.obvolor.cusdeci.gcc.hibernate.pomap")]
	public class GccContractIn
	{
		public double apprQty;
		public string codeT, contrItem;
		public double factQty;
		public long id;
		public string igModel, igName, manualCode, unit1;
		public double unitPrice;
	}

	[SoapType("GccTransac", "java:com.obvolor.cusdeci.gcc.hibernate.pomap")]
	public class GccTransac { public string transMode, transSpec; }

	[SoapType("GccTrade", "java:com.obvolor.cusdeci.gcc.hibernate.pomap")]
	public class GccTrade { public string abrTrade, fullTrade, tradeMode; }

	[SoapType("GccCurr", "java:com.obvolor.cusdeci.gcc.hibernate.pomap")]
	public class GccCurr { public string currCode, currName, currSymb; }

	[SoapType("GccLevyType", "java:com.obvolor.cusdeci.gcc.hibernate.pomap")]
	public class GccLevyType { public string abrCut, cutMode, fullCut; }

	public class ContractDownService
	{
		private readonly Store store;

		public ContractDownService(Store store)
		{
			this.store = store;
		}

		public GccContractForWS getContractFile(string @string, string string0)
		{
			Handbook h = store.Load<Handbooks>("handbooks.xml").Find(@string, string0);
			if (h == null) return null;
			GccContractForWS c = new GccContractForWS();
			c.manualNo = h.ManualNo;
			c.tradeNo = h.TradeCo;
			c.tradeName = h.TradeName;
			c.ownerCode = h.OwnerCode;
			c.ownerName = h.OwnerName;
			c.tradeMode = new GccTrade();
			c.tradeMode.tradeMode = h.TradeMode;
			c.cutMode = new GccLevyType();
			c.cutMode.cutMode = h.CutMode;
			c.contrIn = h.ContrIn;
			c.contrOut = h.ContrOut;
			c.arrContractIn = h.In.ConvertAll(i =>
			{
				GccContractIn g = new GccContractIn();
				g.manualCode = h.ManualNo; g.contrItem = i.Item; g.codeT = i.CodeT; g.igName = i.Name; g.igModel = i.Model;
				g.unitPrice = i.Price; g.apprQty = i.Qty; g.factQty = i.Done; g.unit1 = i.Unit;
				return g;
			}).ToArray();
			c.arrContractEx = h.Ex.ConvertAll(i =>
			{
				GccContractEx g = new GccContractEx();
				g.manualNo = h.ManualNo; g.contrItem = i.Item; g.codeT = i.CodeT; g.egName = i.Name; g.egModel = i.Model;
				g.unitPrice = i.Price; g.apprQty = i.Qty; g.factQty = i.Done; g.unit1 = i.Unit;
				return g;
			}).ToArray();
			return c;
		}
	}
}
