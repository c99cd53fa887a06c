/*
 * Holds one static method per library feature. Each method writes or builds its own input, runs
 * the feature and returns printable text. Methods that are given a folder write their files there,
 * overwriting or deleting earlier ones, so repeated runs start alike.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BellaLio.DAL;
using com.obvolor.BellaLio.Xml;
using com.obvolor.CALVORIX.CommonTool;
using com.obvolor.CALVORIX.CommonTool.DataAssembleDeassemble.Assemble.BJ;
using com.obvolor.CALVORIX.CommonTool.DataControl;
using com.obvolor.CALVORIX.CommonTool.DefineBase;
using com.obvolor.CALVORIX.CommonTool.InterfaceDef;
using com.obvolor.CALVORIX.CommonTool.Model;
using com.obvolor.CALVORIX.CommonTool.TextBox;

namespace LibraryExample
{
	/// <summary>
	/// 每个功能一个方法：造输入、运行、返回可打印的结果（测试也调用这些方法）。
	/// </summary>
	public static class Jobs
	{
		/// <summary>ValidationCenter：按 XML 设置的规则校验一张“报关单”上的值。</summary>
		public static string Validation(string dir)
		{
			// Defines two rules in the 报关单 group. EntryId must be exactly 18 digits and is
			// required, while Note only has a 10-byte maximum and leaves the other checks empty.
			string file = Path.Combine(dir, "Rules.xml");
			File.WriteAllText(file,
@"<Rules>
  <Rule><ID>EntryId</ID><Group>报关单</Group><DESC>报关单号</DESC>
    <MaxLength ErrorCode=""E01"" Desc=""报关单号超过18位"">18</MaxLength>
    <MinLength ErrorCode=""E02"" Desc=""报关单号不足18位"">18</MinLength>
    <IsDemanded ErrorCode=""E03"" Desc=""报关单号必填"">1</IsDemanded>
    <Regex ErrorCode=""E04"" Desc=""报关单号只能是数字"">^[0-9]*$</Regex></Rule>
  <Rule><ID>Note</ID><Group>报关单</Group><DESC>备注</DESC>
    <MaxLength ErrorCode=""N01"" Desc=""备注超过10个字节"">10</MaxLength>
    <MinLength ErrorCode="""" Desc=""""></MinLength>
    <IsDemanded ErrorCode="""" Desc="""">0</IsDemanded>
    <Regex ErrorCode="""" Desc=""""></Regex></Rule>
</Rules>", Encoding.UTF8);
			ValidationCenter center = new ValidationCenter();
			center.Init(null, file);
			Values form = new Values();
			center.TriggerValidation(form);
			StringBuilder sb = new StringBuilder("规则组“报关单”: " + string.Join(",", center.GetRuleIDList("报关单")) + "\n");
			// The cases are: 18 digits; 10 digits, under MinLength 18; 18 characters ending in X,
			// against the digits-only Regex; an empty required EntryId; an empty Note; and an
			// 11-byte Note, over its MaxLength of 10.
			foreach (string[] v in new string[][] { new string[] { "EntryId", "310120100000012345" }, new string[] { "EntryId", "3101201000" },
				new string[] { "EntryId", "31012010000001234X" }, new string[] { "EntryId", "" }, new string[] { "Note", "" }, new string[] { "Note", "a long note" } })
			{
				// CheckValid is given only the field ID, as both rule ID and value ID, so the
				// value has to be in the form before the check.
				form[v[0]] = v[1];
				sb.Append(v[0] + "=\"" + v[1] + "\": " + Errors(center.CheckValid(v[0], new object[] { v[0] })) + "\n");
			}
			return sb.ToString();
		}

		/// <summary>“报关单”上的值，ValidationCenter 经 ITxtValue 读取。</summary>
		private class Values : Hashtable, ITxtValue
		{
			public object GetTxtValue(object ValueID) { return this[ValueID]; }
			public void SetTxtValue(object ValueID, object Value) { this[ValueID] = Value; }
		}

		private static string Errors(ResultInfo r)
		{
			// An empty result reads as passed. Otherwise each error becomes "[code] message",
			// joined by spaces with the last space trimmed.
			if (r.Count == 0) return "通过";
			string s = "";
			foreach (Result e in r) s += "[" + e.ErrorCode + "] " + e.ErrorMsg + " ";
			return s.Trim();
		}

		/// <summary>EPTextBox：10 位大写字母数字的必填编码框校验几个输入。</summary>
		public static string TextBox()
		{
			EPTextBox box = new EPTextBox();
			box.BindedLabel = new Label();
			box.BindedLabel.Text = "经营单位编码";
			box.MaxByteLength = 10;
			box.MinByteLength = 10;
			box.TextPattern = "^[0-9A-Z]*$";
			box.IsRequired = true;
			StringBuilder sb = new StringBuilder();
			// Checked against 10 to 10 bytes of upper-case letters and digits: 10 characters, 5
			// characters, a lower-case final a, and an empty required value.
			foreach (string v in new string[] { "3100000001", "31000", "310000000a", "" })
				sb.Append("\"" + v + "\": " + Errors(box.CheckValid(v)) + "\n");
			return sb.ToString();
		}

		/// <summary>EPDataGrid：接上数据表后按内容定下的列宽。</summary>
		public static string DataGrid()
		{
			DataTable table = new DataTable("Company");
			table.Columns.Add("CODE");
			table.Columns.Add("NAME");
			table.Rows.Add("3100000001", "上海浦东新区外高桥保税区报关有限公司");
			table.Rows.Add("3100000002", "东方报关行");
			using (Form form = new Form())
			{
				EPDataGrid grid = new EPDataGrid();
				form.Controls.Add(grid);
				grid.DataSource = table;
				// TableStyles[0] is read right after binding, so this depends on the grid having
				// made a table style when DataSource was set; with none, the index fails.
				StringBuilder sb = new StringBuilder("表样式 " + grid.TableStyles[0].MappingName + ":");
				foreach (DataGridColumnStyle col in grid.TableStyles[0].GridColumnStyles)
					sb.Append(" " + col.HeaderText + " 宽 " + col.Width);
				return sb.ToString() + "\n";
			}
		}

		/// <summary>AppDataAssembleDeassembleContext：用 XSL 把申报数据拼装成报文文件，再把报文拆回数据集。</summary>
		public static string AssembleDeassemble(string dir)
		{
			string xml = Path.Combine(dir, "DecData.xml"), xsl = Path.Combine(dir, "DecMessage.xsl"), msg = Path.Combine(dir, "DecMessage.xml");
			File.WriteAllText(xml, "<DECLARATIONS><DEC><ENTRY_ID>310120100000012345</ENTRY_ID><TRADE_CO>3100000001</TRADE_CO><QTY>12</QTY></DEC>" +
				"<DEC><ENTRY_ID>310120100000012346</ENTRY_ID><TRADE_CO>3100000002</TRADE_CO><QTY>5</QTY></DEC></DECLARATIONS>");
			// The stylesheet turns each DEC into a DEC_HEAD numbered by position(), here 1 and 2,
			// and multiplies QTY by 1000, so 12 becomes 12000 and 5 becomes 5000.
			File.WriteAllText(xsl, "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\">" +
				"<xsl:template match=\"/\"><CUS_MESSAGE><xsl:for-each select=\"DECLARATIONS/DEC\"><DEC_HEAD>" +
				"<SEQ_NO><xsl:value-of select=\"position()\"/></SEQ_NO><ENTRY_ID><xsl:value-of select=\"ENTRY_ID\"/></ENTRY_ID>" +
				"<TRADE_CO><xsl:value-of select=\"TRADE_CO\"/></TRADE_CO><QTY><xsl:value-of select=\"QTY * 1000\"/></QTY>" +
				"</DEC_HEAD></xsl:for-each></CUS_MESSAGE></xsl:template></xsl:stylesheet>");
			StringBuilder sb = new StringBuilder();
			AppDataAssembleDeassembleContext context = new AppDataAssembleDeassembleContext();
			context.OnMessageIn += delegate (string m) { sb.Append("消息: " + m + "\n"); };
			context.InitCommPara(new ADCommParaBJ());
			ADDataParaBJ para = new ADDataParaBJ(Path.Combine(dir, "AD.conf"));
			para.XslPath = xsl;
			para.XmlSource = xml;
			para.XmlDest = msg;
			// ToFile returns the path of the message it wrote, which is read back for printing.
			sb.Append("拼装: " + File.ReadAllText(context.ToFile(para)) + "\n");
			// The same parameters are reused to split the message. The source becomes the message
			// just written, and an empty DataSet receives the tables, which must include DEC_HEAD.
			para.XmlSource = msg;
			para.DataSource = new DataSet();
			foreach (DataRow row in context.ToData(para).Tables["DEC_HEAD"].Rows)
				sb.Append("拆分: DEC_HEAD " + string.Join(" | ", Array.ConvertAll(row.ItemArray, Convert.ToString)) + "\n");
			context.UnInit();
			return sb.ToString();
		}

		/// <summary>AppSendRsvContext：经本地文件夹通信器把两份报文送到“服务器”，再取回服务器上的回执。</summary>
		public static string SendRsv(string dir)
		{
			string server = Path.Combine(dir, "server"), outbox = Path.Combine(dir, "outbox"), inbox = Path.Combine(dir, "inbox");
			// Each folder is emptied first; otherwise leftover files would be sent again or make
			// File.Move throw on an existing name.
			foreach (string d in new string[] { server, outbox, inbox }) { if (Directory.Exists(d)) Directory.Delete(d, true); Directory.CreateDirectory(d); }
			File.WriteAllText(Path.Combine(outbox, "DEC0001.XML"), "<DEC>1</DEC>");
			File.WriteAllText(Path.Combine(outbox, "DEC0002.XML"), "<DEC>2</DEC>");
			Directory.CreateDirectory(Path.Combine(server, "rsv"));
			// One receipt waits in the server's rsv folder for the receive step.
			File.WriteAllText(Path.Combine(server, "rsv", "RECEIPT0001.XML"), "<RESULT>A</RESULT>");
			FolderCommPara comm = new FolderCommPara(Path.Combine(dir, "Comm.conf"));
			// FolderAdapter.Init reads this Server entry from the communication parameters.
			comm["Server"] = server;

			StringBuilder sb = new StringBuilder();
			AppSendRsvContext context = new AppSendRsvContext();
			context.OnMessageIn += delegate (string m) { sb.Append("消息: " + m + "\n"); };
			context.OnSum += delegate (int n) { sb.Append("文件数: " + n + "\n"); };
			context.OnSend += delegate (com.obvolor.CALVORIX.CommonTool.SendRsv.Utility.CommAdapterEventArg e) { sb.Append("已发送: " + e.CurrentFile + (e.IsSucessed ? " 成功" : " 失败") + "\n"); };
			context.OnRsv += delegate (com.obvolor.CALVORIX.CommonTool.SendRsv.Utility.CommAdapterEventArg e) { sb.Append("已接收: " + e.CurrentFile + (e.IsSucessed ? " 成功" : " 失败") + "\n"); };
			context.InitCommPara(comm);
			FolderDataPara data = new FolderDataPara();
			data.LocalDir = outbox;
			context.Send(data);
			// The same data object is reused: sending took files from outbox, and receiving now
			// puts them in inbox.
			data.LocalDir = inbox;
			context.Rsv(data);
			context.UnInit();
			sb.Append("服务器 send: " + string.Join(",", Sorted(Path.Combine(server, "send"))) + "\n");
			sb.Append("本地 inbox: " + string.Join(",", Sorted(inbox)) + "\n");
			return sb.ToString();
		}

		private static string[] Sorted(string dir)
		{
			// Sorted so that the listing does not depend on the order Directory.GetFiles returns.
			string[] names = Array.ConvertAll(Directory.GetFiles(dir), Path.GetFileName);
			Array.Sort(names);
			return names;
		}

		/// <summary>ParaBase 与 CConfig：参数写入配置文件再读回。</summary>
		public static string Config(string dir)
		{
			string file = Path.Combine(dir, "Para.conf");
			// File.Delete does nothing for a missing file, so every run starts without the old
			// parameters.
			File.Delete(file);
			ParaBase para = new ParaBase(file);
			para["FTP Server"] = "ftp.customs.gov.cn";
			para["UserName"] = "王五";
			ParaBase.CConfig config = new ParaBase.CConfig(file);
			config.Open();
			// The bytes go in through CConfig on the same file, which is closed and reopened
			// before reading; string.Join then shows them as 1,2,255.
			config.SetProperty("Key", new byte[] { 1, 2, 255 });
			config.Close();
			config.Open();
			byte[] key;
			config.GetProperty("Key", out key);
			// A new ParaBase on the same file reads back what the indexer set.
			ParaBase again = new ParaBase(file);
			return "读回: FTP Server=" + again["FTP Server"] + " UserName=" + again["UserName"] + " Key=" + string.Join(",", key) + "\n" +
				"文件: " + File.ReadAllText(file) + "\n";
		}

		/// <summary>BellaLio 的 Xml Dao：XmlStream 方式在事务中写入两家公司，XmlDom 方式读出、查找并再写一家，XmlStream 方式再按条件查询。</summary>
		public static string XmlDao(string dir)
		{
			string file = Path.Combine(dir, "Companies.xml");
			// Deleted so that the two inserts start from no file.
			File.Delete(file);
			StringBuilder sb = new StringBuilder();

			XmlStreamConnection sconn = new XmlStreamConnection(file);
			sconn.Open();
			XmlStreamTranscation strans = (XmlStreamTranscation)sconn.BeginTransaction();
			CompanyStreamDao sdao = new CompanyStreamDao(sconn, strans);
			sdao.Insert(new Company("3100000001", "上海报关公司", 12));
			sdao.Insert(new Company("3100000002", "东方报关行", 5));
			// The stream inserts are committed before the connection closes and the DOM connection
			// opens the same file.
			strans.Commit();
			sconn.Close();

			XmlDomConnection dconn = new XmlDomConnection(file);
			dconn.Open();
			CompanyDomDao ddao = new CompanyDomDao(dconn, null);
			foreach (Company c in ddao.QueryAll()) sb.Append("XmlDom 全部: " + c.Code + " " + c.Name + " " + c.Staff + "\n");
			// QueryOne looks up by the CODE element; the cast result must not be null, or reading
			// Name throws.
			sb.Append("XmlDom 按代码查 3100000002: " + ((Company)ddao.QueryOne(CompanyDb.CODE, "3100000002")).Name + "\n");
			Company third = new Company("3100000003", "浦江报关", 30);
			sb.Append("XmlDom 插入前存在 3100000003: " + ddao.Exists(third) + "\n");
			ddao.Insert(third);
			sb.Append("XmlDom 插入后存在 3100000003: " + ddao.Exists(third) + "\n");
			dconn.Close();

			sconn = new XmlStreamConnection(file);
			sconn.Open();
			sdao = new CompanyStreamDao(sconn, null);
			sb.Append("XmlStream 全部: " + sdao.QueryAll().Count + " 家\n");
			// Selects all CompanyDb fields, with the condition arrays paired by position, here
			// NAME with 浦江报关.
			foreach (Company c in sdao.Query(Enum.GetValues(typeof(CompanyDb)), new object[] { CompanyDb.NAME }, new object[] { "浦江报关" }))
				sb.Append("XmlStream 名称为 浦江报关: " + c.Code + " 人数 " + c.Staff + "\n");
			sconn.Close();
			sb.Append("文件: " + File.ReadAllText(file) + "\n");
			return sb.ToString();
		}

		/// <summary>BellaLio 的 SqlCriteria：拼出条件子句，并用它在一张表上挑出行。</summary>
		public static string Criteria()
		{
			SqlCriteriaClause clause = new SqlCriteriaClause();
			SqlCriteria trade = new SqlCriteria();
			trade.Name = "TRADE_CO";
			// Operators carry their own spaces and values their own quotes, because the clause
			// text is used as SQL as written.
			trade.Operator = " = ";
			trade.Value = "'3100000001'";
			clause.Add(trade);
			SqlCriteria flag = new SqlCriteria();
			// Or joins this criterion to the one before it; its value is an ArrayList of quoted
			// codes for the in list.
			flag.CriteriaType = CriteriaTypes.Or;
			flag.Name = "I_E_FLAG";
			flag.Operator = " in ";
			flag.Value = new ArrayList(new string[] { "'I'", "'E'" });
			clause.Add(flag);

			DataTable table = new DataTable("DEC_HEAD");
			table.Columns.Add("ENTRY_ID");
			table.Columns.Add("TRADE_CO");
			table.Columns.Add("I_E_FLAG");
			table.Rows.Add("310120100000012345", "3100000001", "B");
			table.Rows.Add("310120100000012346", "3100000002", "E");
			table.Rows.Add("310120100000012347", "3100000003", "B");
			string where = clause.ToString();
			StringBuilder sb = new StringBuilder("select * from DEC_HEAD " + where + "\n");
			// Select gets the clause without its first six characters, so ToString must start with
			// "where ". If the clause reads TRADE_CO = '3100000001' or I_E_FLAG in ('I','E'), row
			// 1 matches by code, row 2 by its flag E, and row 3 by neither.
			foreach (DataRow row in table.Select(where.Substring("where ".Length)))
				sb.Append("选中: " + row["ENTRY_ID"] + "\n");
			return sb.ToString();
		}
	}
}
