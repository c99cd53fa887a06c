/*
 * Each test runs one job of the library example inside Child.Run and checks the text the job
 * returns with substring assertions, so a job's output may hold more lines than the ones checked.
 * The jobs that read or write files all share one folder under the test base directory, which Dir
 * creates if it is missing. The text box, grid and criteria jobs take no folder.
 */
using System;
using System.IO;
using LibraryExample;
using Xunit;

namespace CALVORIX.Tests
{
	/// <summary>CommonTool's and BellaLio's jobs that the program doesn't call, run as the library example runs them (examples/LibraryExample).</summary>
	public class LibraryTests
	{
		/// <summary>
		/// Directory.CreateDirectory does nothing when the folder already exists, so every test
		/// that calls this gets the same folder, and it may already hold files from earlier runs.
		/// </summary>
		private static string Dir()
		{
			string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LibraryExample");
			Directory.CreateDirectory(dir);
			return dir;
		}

		[Fact]
		public void ValidationCenterChecksValuesByTheRulesOfItsSettings()
		{
			Child.Run(this, delegate
			{
				string r = Jobs.Validation(Dir());
				// Each Contains checks one line of the report. The empty EntryId gets E03 rather
				// than the length error, and the 18-character value with a letter gets E04.
				Assert.Contains("规则组“报关单”: EntryId,Note", r);
				Assert.Contains("EntryId=\"310120100000012345\": 通过", r);
				Assert.Contains("EntryId=\"3101201000\": [E02] 报关单号不足18位", r);
				Assert.Contains("EntryId=\"31012010000001234X\": [E04] 报关单号只能是数字", r);
				Assert.Contains("EntryId=\"\": [E03] 报关单号必填", r);
				Assert.Contains("Note=\"a long note\": [N01] 备注超过10个字节", r);
			});
		}

		[Fact]
		public void EPTextBoxChecksLengthPatternAndRequired()
		{
			Child.Run(this, delegate
			{
				string r = Jobs.TextBox();
				Assert.Contains("\"3100000001\": 通过", r);
				Assert.Contains("\"31000\": [MaxLengthError] 经营单位编码字节长度必须为10", r);
				Assert.Contains("\"310000000a\": [TextPatternError] 经营单位编码不能匹配字符串模式", r);
				Assert.Contains("\"\": [EmptyError] 经营单位编码为必填项，不能为空", r);
			});
		}

		[Fact]
		public void EPDataGridSizesItsColumnsToTheirContent()
		{
			Child.Run(this, delegate
			{
				// Trimming and splitting on single spaces gives fixed positions: r[4] is CODE's
				// width and r[7] is NAME's width. An extra space in the line would shift every
				// index.
				string[] r = Jobs.DataGrid().Trim().Split(' ');   // 表样式 Company: CODE 宽 n NAME 宽 m
				Assert.Equal(new[] { "Company:", "CODE", "宽", "NAME", "宽" }, new[] { r[1], r[2], r[3], r[5], r[6] });
				// NAME must be more than twice as wide as CODE; a CODE width of 40, for example,
				// needs a NAME width of at least 81. The joined tokens are the failure message.
				Assert.True(int.Parse(r[7]) > 2 * int.Parse(r[4]), string.Join(" ", r));   // the long company name makes NAME wider
			});
		}

		[Fact]
		public void XslAssemblesAMessageAndDisassemblesItIntoADataSet()
		{
			Child.Run(this, delegate
			{
				string r = Jobs.AssembleDeassemble(Dir());
				Assert.Contains("<DEC_HEAD><SEQ_NO>2</SEQ_NO><ENTRY_ID>310120100000012346</ENTRY_ID><TRADE_CO>3100000002</TRADE_CO><QTY>5000</QTY></DEC_HEAD>", r);
				// Disassembly must return both records, with their fields joined by " | " in the
				// same order as the assembled DEC_HEAD.
				Assert.Contains("拆分: DEC_HEAD 1 | 310120100000012345 | 3100000001 | 12000", r);
				Assert.Contains("拆分: DEC_HEAD 2 | 310120100000012346 | 3100000002 | 5000", r);
			});
		}

		[Fact]
		public void AppSendRsvContextSendsAndReceivesOverTheFolderAdapter()
		{
			Child.Run(this, delegate
			{
				string r = Jobs.SendRsv(Dir());
				// Lines are joined with \n, so this also fixes the order: two files are counted
				// and sent before the one receipt is counted and received.
				Assert.Contains("文件数: 2\n已发送: DEC0001.XML 成功\n已发送: DEC0002.XML 成功\n文件数: 1\n已接收: RECEIPT0001.XML 成功", r);
				Assert.Contains("服务器 send: DEC0001.XML,DEC0002.XML\n本地 inbox: RECEIPT0001.XML", r);
			});
		}

		[Fact]
		public void ParaBaseAndCConfigKeepParametersInTheirFile()
		{
			Child.Run(this, delegate
			{
				string r = Jobs.Config(Dir());
				Assert.Contains("读回: FTP Server=ftp.customs.gov.cn UserName=王五 Key=1,2,255", r);
				// The key reads back as 1,2,255, while the file stores each element followed by an
				// apostrophe.
				Assert.Contains("<Config Key=\"Key\">\n    <Value>1'2'255'</Value>", r);
			});
		}

		[Fact]
		public void XmlDaosWriteQueryAndFindCompanies()
		{
			Child.Run(this, delegate
			{
				string r = Jobs.XmlDao(Dir());
				Assert.Contains("XmlDom 全部: 3100000001 上海报关公司 12\nXmlDom 全部: 3100000002 东方报关行 5\n", r);
				Assert.Contains("XmlDom 按代码查 3100000002: 东方报关行", r);
				Assert.Contains("XmlDom 插入前存在 3100000003: False\nXmlDom 插入后存在 3100000003: True", r);
				Assert.Contains("XmlStream 全部: 3 家\nXmlStream 名称为 浦江报关: 3100000003 人数 30", r);
				Assert.Contains("<Companies>", r);
			});
		}

		[Fact]
		public void SqlCriteriaClauseSelectsTheRows()
		{
			Child.Run(this, delegate
			{
				string r = Jobs.Criteria();
				Assert.Contains("where 1=1 And TRADE_CO = '3100000001' Or I_E_FLAG in ('I','E')", r);
				Assert.Contains("选中: 310120100000012345\n选中: 310120100000012346\n", r);
				// Only the first two entry numbers may be selected.
				Assert.DoesNotContain("310120100000012347", r);
			});
		}
	}
}
