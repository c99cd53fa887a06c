/*
 * Uses a local folder tree as the message server. Init takes the server folder from the
 * communication parameters, and Connect makes its send and rsv subfolders. Send and Rsv move files
 * between those subfolders and the local folder given in each call's FolderDataPara, raising the
 * base class's count and per-file events. FolderCommPara names that adapter type, and Company with
 * its enums is the record that the two XML DAO classes map under the COMPANY element.
 */
using System;
using System.IO;
using com.obvolor.BellaLio;
using com.obvolor.BellaLio.Xml;
using com.obvolor.CALVORIX.CommonTool.InterfaceDef;
using com.obvolor.CALVORIX.CommonTool.SendRsv.Utility;

namespace LibraryExample
{
	/// <summary>
	/// 本地文件夹通信器：一个本地文件夹（通信参数 Server）代替报文服务器。
	/// 发送把本地文件夹里的文件移到服务器的 send 文件夹，接收把服务器 rsv 文件夹里的文件移到本地文件夹。
	/// </summary>
	public class FolderAdapter : CommAdapter
	{
		private IInitPara m_objPara;
		private string m_strServer;

		public override void Init(IInitPara Para)
		{
			m_objPara = Para;
			// Init must run before Connect, Send and Rsv, which all build their paths from this
			// folder.
			m_strServer = Para.CommPara["Server"];
		}

		public override void Connect()
		{
			Directory.CreateDirectory(Path.Combine(m_strServer, "send"));
			Directory.CreateDirectory(Path.Combine(m_strServer, "rsv"));
			m_objPara.MessageHandler.MessageIn("已连接 " + m_strServer);
		}

		public override void Send(CommDataParaBase Para)
		{
			Move(Directory.GetFiles(((FolderDataPara)Para).LocalDir), Path.Combine(m_strServer, "send"), true);
		}

		public override void Rsv(CommDataParaBase Para)
		{
			// Lists the rsv folder, keeps only the file names and lets the overload below rebuild
			// the full paths, so both Rsv forms move files the same way.
			Rsv(Para, Array.ConvertAll(Directory.GetFiles(Path.Combine(m_strServer, "rsv")), Path.GetFileName));
		}

		public override void Rsv(CommDataParaBase Para, string[] FileNames)
		{
			string rsv = Path.Combine(m_strServer, "rsv");
			Move(Array.ConvertAll(FileNames, delegate (string f) { return Path.Combine(rsv, f); }), ((FolderDataPara)Para).LocalDir, false);
		}

		private void Move(string[] Files, string ToDir, bool IsSend)
		{
			// Files move in sorted name order, and the total count is raised once before the first
			// per-file event.
			Array.Sort(Files);
			SumEvent(Files.Length);
			foreach (string file in Files)
			{
				CommAdapterEventArg e = new CommAdapterEventArg();
				e.TotalFiles = Files;
				e.CurrentFile = Path.GetFileName(file);
				// File.Move throws if the target name already exists. The event for a file is
				// raised only after its move succeeds, so IsSucessed is never false here.
				File.Move(file, Path.Combine(ToDir, e.CurrentFile));
				e.IsSucessed = true;
				if (IsSend) SendEvent(e); else RsvEvent(e);
			}
		}
	}

	/// <summary>本地文件夹通信参数，存放于配置文件，指定通信器 FolderAdapter。</summary>
	public class FolderCommPara : CommParaBase
	{
		public FolderCommPara(string strFileName) : base(strFileName) { }

		public override Type CommAdapter { get { return typeof(FolderAdapter); } }
	}

	/// <summary>本地文件夹的收发数据参数：发送取文件、接收放文件的本地文件夹。</summary>
	public class FolderDataPara : CommDataParaBase
	{
		public string LocalDir;
	}

	/// <summary>Xml Dao 读写的公司。</summary>
	public class Company : AModel, IModel
	{
		public Company() { }
		public Company(string code, string name, int staff) { Code = code; Name = name; Staff = staff; }
		public string Code { get; set; }
		public string Name { get; set; }
		public int Staff { get; set; }
	}

	/// <summary>XML 中的元素名（COMPANY 下的字段）与 Company 的属性，一一对应。</summary>
	public enum CompanyDb { CODE, NAME, STAFF }
	/// <summary>
	/// CODE is the only key element, and CompanyKeys.Code is the matching property.
	/// </summary>
	public enum CompanyDbKeys { CODE }
	public enum CompanyCols { Code, Name, Staff }
	public enum CompanyKeys { Code }

	public class CompanyDomDao : AXmlDomDao
	{
		public CompanyDomDao(XmlDomConnection conn, XmlDomTransaction trans)
			: base(conn, trans, "COMPANY", typeof(CompanyDb), typeof(CompanyDbKeys), typeof(Company), typeof(CompanyCols), typeof(CompanyKeys)) { }
	}

	public class CompanyStreamDao : AXmlStreamDao
	{
		public CompanyStreamDao(XmlStreamConnection conn, XmlStreamTranscation trans)
			: base(conn, trans, "COMPANY", typeof(CompanyDb), typeof(CompanyDbKeys), typeof(Company), typeof(CompanyCols), typeof(CompanyKeys)) { }
	}
}
