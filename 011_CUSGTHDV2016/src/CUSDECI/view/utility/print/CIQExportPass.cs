/*
 * Prints a two-part export inspection and release notice on millimetre-based pages from an XML
 * declaration. The XmlDocument constructor runs GetXmlData, which copies the header, goods lines,
 * containers and attached documents into fields, and then sets the page count to the goods count
 * divided by 20, rounded up. On each PrintPage event the handler re-reads offsets, margins and
 * orientation from PrintSetting.xml under m_objPara.StartPath and works out the table bounds for
 * the rows on the current page. It then draws the fixed form through PrintFormat when
 * PrintBackGround is set, followed by the data through PrintPassData. init must supply m_objPara
 * before PrintAll or any page event, since both read StartPath from it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Xml;
using com.obvolor.cusdeci.common.interfacedefination;

namespace com.obvolor.cusdeci.view.utility.print
{
	/// <summary>
	/// 出口查验/放行通知书打印
	/// </summary>
	public class CIQExportPass : DocumentBase
	{
		/// <summary>
		/// Source declaration passed to the XmlDocument constructor; only GetXmlData reads it.
		/// </summary>
		XmlDocument CIQExportPassDocument;

		/// <summary>
		/// Margins are overwritten from PrintSetting.xml on every page event and are used as
		/// millimetres, because the handler sets PageUnit to Millimeter.
		/// </summary>
		Int32 MarLeft;                       // 界面设置的左边界
		Int32 MarRight;                      // 界面设置的右边界
		Int32 MarTop;                        // 界面设置的上边界
		Int32 MarButtom;                     // 界面设置的下边界

		/// <summary>
		/// Offsets are added to every absolute position, so the whole form shifts with them.
		/// </summary>
		Int32 OffX;                          // 界面设置的X偏移量
		Int32 OfftY;                         // 界面设置的Y偏移量

		/// <summary>
		/// Parsed from the Landscape setting and copied into base.Landscape on each page.
		/// </summary>
		Boolean Landscape;                   // 横向打印
 
		/// <summary>
		/// The four table edges are recomputed on every page. ConRight is always ConLeft + 194, and
		/// ConButton grows with the number of goods rows on the page.
		/// </summary>
		Int32 ConLeft;                       // 表格左边
		Int32 ConTop;                        // 表格上边
		Int32 ConRight;                      // 表格右边
		Int32 ConButton;                    // 表格下边

		/// <summary>
		/// Height of one header band. The handler resets it to 8 each page, which puts the seven
		/// header bands in the top 56 mm of the table.
		/// </summary>
		Int32 RowHeight;                    // 表头行高
		/// <summary>
		/// Inset between a cell edge and its text. The handler sets it to 3 again on every page.
		/// </summary>
		Int32 Space = 3;                        // 表头间隙
		/// <summary>
		/// Number of goods rows on the current page, from 0 to 20. It drives the dotted separators
		/// and the bottom edge of the table.
		/// </summary>
		Int32 CurrentSum;                  // 当前页的项数
		/// <summary>
		/// Height of one goods row, reset to 6 each page, so 20 rows take 120 mm.
		/// </summary>
		Int32 List_RowHeight;        // 表体行高

		// 表头数据变量
		String pre_entry_id;
		// 申报单编号
		String customs_id;
		// 海关编号
		String i_e_port;
		// 进出口岸
		String customsna;
		// 海关名称
		String manual_no;
		// 备案编号
		String i_e_date;
		// 进出口日期
		String d_date;
		// 申报日期
		String trade_co;
		// 经营单位
		String trade_name;
		// 经营单位名称
		String voyage_no;
		// 航次号
		String taxy_rg_no;
		// 经营单位企业编码
		String traf_mode;
		// 运输方式名称
		String traf_name;
		// 运输工具名称
		String bill_no;
		// 提运单号
		String owner_code;
		// 收货单位
		String owner_name;
		// 收货单位名称
		String owner_taxy_rg_no;
		// 收货单位企业编码
		String trade_mode;
		// 贸易方式
		String trade_mode_name;
		// 贸易方式名称
		String cut_mode;
		// 征免性质
		String cut_mode_name;
		// 征免性质名称
		String pay_way;
		// 结汇方式
		String lisence_no;
		// 许可证号
		String trade_country;
		// 运抵国
		String trade_country_name;
		// 运抵国名称
		String distinate_port;
		// 指运港
		String distinate_port_name;
		// 指运港名称
		String district_code;
		// 境内货源地
		String district_code_name;
		// 境内货源地名称
		String appr_no;
		// 批准文号
		String trans_mode;
		// 成交方式
		String fee_mark;
		// 运费标识
		String fee_rate;
		// 运费/率
		String fee_curr;
		// 运费/币制
		String insur_mark;
		// 保费标识
		String insur_rate;
		// 保费/率
		String insur_curr;
		// 保费/币制
		String other_mark;
		// 杂费标识
		String other_rate;
		// 杂费/率
		String other_curr;
		// 杂费/币制
		String contr_no;
		// 合同协议号
		String pack_no;
		// 件数
		String wrap_type;
		// 包装种类
		String gross_wt;
		// 毛重
		String net_wt;
		// 净重
		String use_to;
		// 用途
		String Explain;
		// 备注
		// 表体数据变量
		String[] g_no;
		// 商品序号
		String[] code_t;
		// 项目编号
		String[] contr_item;
		// 备案序号
		String[] code_s;
		// 商品编号
		String[] g_name;
		// 商品名称
		String[] g_model;
		// 规格型号
		String[] qty_conv;
		// 申报数量转换系数
		String[] unit_1;
		// 第一计量单位
		String[] qty_2;
		// 第二申报数量
		String[] unit_2;
		// 第二计量单位
		String[] qty_1;
		// 第一申报数量
		String[] g_unit;
		// 第一申报单位
		String[] origin_country;
		// 原产国（地区）
		String[] origin_country_code;
		// 原产国（地区）代码
		String[] decl_price;
		// 申报单价
		String[] trade_total;
		// 金额
		String[] trade_curr;
		// 币制
		String[] trade_curr_code;
		// 币制代码
		String[] duty_mode;
		// 征减免税方式代码

		// 集装箱数据变量
		String[] container_no = new String[0];
		// 集装箱号
		String[] container_model = new String[0];
		// 集装箱规格
		// 备案随附单据
		String[] cert_code = new String[0];
		// 单据代码
		String[] docu_code = new String[0];
		// 单据编号

		String taxy;                  // 报关员证号

		/// <summary>
		/// After GetXmlData this holds only the part of the source value before the first '|'.
		/// </summary>
		String username;              // 报关员名
		/// <summary>
		/// Text after the first '|' in username. It stays null when the value has no '|'.
		/// </summary>
		String pre_entry_name;               // 报关员姓名
		String agent_name;            // 报关单位名
		/// <summary>
		/// Filled from create_date by GetXmlData.
		/// </summary>
		String create_date;           // 申报日期

		/// <summary>
		/// Checked against "" in PrintPassData to decide whether the related numbers are printed
		/// and where.
		/// </summary>
		String RaDeclNo;		// 关联报关单号
		String RaManualNo;		// 关联备案号

		/// <summary>
		/// When this equals "1", PrintPassData prints an extra label above the title.
		/// </summary>
		String type_er = "";

		/// <summary>
		/// Supplies StartPath, the folder that holds PrintSetting.xml. It is set only through init.
		/// </summary>
		private IInitParameter m_objPara;

		int m = 1;
		/// <summary>
		/// Sets the name and the page handler only. GetXmlData is not called, so the data fields
		/// and Pages keep their defaults.
		/// </summary>
		public CIQExportPass()
		{
			this.DocumentName = "出口查验/放行通知书";
			this.PrintPage += new PrintPageEventHandler(this.CIQExportPass_PrintPage);
		}

		/// <summary>
		/// Loads all data up front. Layout values stay unset until the first page event, because
		/// they depend on PrintSetting.xml.
		/// </summary>
		public CIQExportPass(XmlDocument thisDocument)
			: base()
		{
			this.DocumentName = "出口查验/放行通知书";
			this.CIQExportPassDocument = thisDocument;
			// Must run before the page count is computed, because g_no.Length comes from the
			// ListCount attribute read here.
			this.GetXmlData();

			this.CurrentPage = 1;

			// Twenty goods lines fit on a page. For example, 45 lines give 2.25, so Pages becomes
			// 3. Zero lines give 0 pages, and PrintPassData then skips the goods rows.
			Double Lists = this.g_no.Length / 20.0;

			this.Pages = (int)(System.Math.Ceiling(Lists));

			// With this set, every page draws the form lines and captions before the data.
			this.PrintBackGround = true;

			this.PrintPage += new PrintPageEventHandler(this.CIQExportPass_PrintPage);
		}

		/// <summary>
		/// Must be called before printing, because both PrintAll and the page handler dereference
		/// m_objPara.
		/// </summary>
		public void init(IInitParameter Para)
		{
			m_objPara = Para;
		}
		/// <summary>
		/// 发生在打印文档的起始页之前
		/// </summary>
		/// <param name="e"></param>
		protected override void OnBeginPrint(PrintEventArgs e)
		{
			// Adds nothing to the base behaviour.
			base.OnBeginPrint(e);
		}

		#region 页面属性定义

		/// <summary>
		/// 左边界
		/// </summary>
		public int MarginLeft
		{
			// The page handler overwrites the value set here on each page from PrintSetting.xml,
			// so it survives only when reading that file fails.
			get
			{
				return MarLeft;
			}
			set
			{
				MarLeft = value;
			}
		}

		/// <summary>
		/// 右边界
		/// </summary>
		public int MarginRight
		{
			// Replaced on each page from the Right setting in the same way as MarginLeft.
			get
			{
				return MarRight;
			}
			set
			{
				MarRight = value;
			}
		}

		/// <summary>
		/// 上边界
		/// </summary>
		public int MarginTop
		{
			// Replaced on each page from the Top setting, unless reading the settings throws.
			get
			{
				return MarTop;
			}
			set
			{
				MarTop = value;
			}
		}

		/// <summary>
		/// 下边界
		/// </summary>
		public int MarginButtom
		{
			// Replaced on each page from the Buttom setting, unless reading the settings throws.
			get
			{
				return MarButtom;
			}
			set
			{
				MarButtom = value;
			}
		}

		/// <summary>
		/// X偏移量
		/// </summary>
		public int OffsetX
		{
			// Replaced on each page from the OffsetX setting, so a value assigned here does not
			// persist across pages.
			get
			{
				return OffX;
			}
			set
			{
				OffX = value;
			}
		}

		/// <summary>
		/// Y偏移量
		/// </summary>
		public int OffsetY
		{
			// Replaced on each page from the OffsetY setting, so a value assigned here does not
			// persist across pages.
			get
			{
				return OfftY;
			}
			set
			{
				OfftY = value;
			}
		}

		#endregion

		/// <summary>
		/// 打印表体
		/// </summary>
		/// <param name="e"></param>
		public void PrintFormat(System.Drawing.Printing.PrintPageEventArgs e)
		{
			// Draws the fixed parts of the form: title, barcode, captions, grid lines and the
			// declaration text below the table. All coordinates are millimetres from
			// ConLeft/ConTop, apart from the title band, which is placed from the margins and
			// offsets.
			System.Drawing.Font unitFont = new System.Drawing.Font("宋体", 15, System.Drawing.FontStyle.Bold);
			// The title band sits at the margin and offset. The table starts 20 mm lower because
			// of the +20 in ConTop.
			RectangleF NeedRect = new RectangleF(MarLeft + OffX + 50, MarTop + OfftY , 100, 10);

			e.Graphics.DrawString("出口查验/放行通知书", unitFont, Brushes.Black, NeedRect);

			PrintCode barCode = new PrintCode();
			// Encodes customs_id to the right of the title, in the same 10 mm band.
			barCode.PrintBarCode(this.customs_id, this.MarLeft + this.OffX + 110, this.MarTop + this.OfftY, 100, 10, true, e);

			// The 7-point font is used for every caption. Data values use a 9-point font in
			// PrintPassData.
			System.Drawing.Font SmallFont = new System.Drawing.Font("楷体_GB2312", 7, System.Drawing.FontStyle.Regular);
			NeedRect = new RectangleF(MarLeft + OffX + 20, MarTop + OfftY+16, 30, 10);
			e.Graphics.DrawString("申报单位：", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(MarLeft + OffX + 103, MarTop + OfftY+16, 30, 10);
			e.Graphics.DrawString("海关编号：", SmallFont, Brushes.Black, NeedRect);

			//绘制外边框
			Pen pLine = new Pen(System.Drawing.Color.Black, 0.6f);
			// The outer frame uses a 0.6 pen. Inner lines use 0.3, so the frame stands out.
			e.Graphics.DrawLine(pLine, ConLeft, ConTop, ConRight, ConTop);
			e.Graphics.DrawLine(pLine, ConLeft, ConButton, ConRight, ConButton);
			e.Graphics.DrawLine(pLine, ConLeft, ConTop, ConLeft, ConButton);
			e.Graphics.DrawLine(pLine, ConRight, (ConTop), ConRight, (ConButton));
			//绘制表头内部线
			NeedRect = new RectangleF(ConLeft + Space, ConTop + Space, 30, 8);

			// First header band. Each caption is inset by Space from the cell's top-left corner.
			e.Graphics.DrawString("出口口岸", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 81, ConTop + Space, 30, 8);
			e.Graphics.DrawString("备案号", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 121, ConTop + Space, 30, 8);
			e.Graphics.DrawString("出口日期", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 161, ConTop + Space, 30, 8);
			e.Graphics.DrawString("申报日期", SmallFont, Brushes.Black, NeedRect);

			Pen pLine2 = new Pen(System.Drawing.Color.Black, 0.3f);

			// Horizontal separators fall at multiples of RowHeight. With RowHeight 8, bands 1–7
			// end at 8, 16, …, 56 mm below ConTop.
			e.Graphics.DrawLine(pLine2, ConLeft, ConTop + RowHeight, ConRight, ConTop + RowHeight);

			// Captions from the second band onward are raised by 2 mm so they sit above the value
			// lines drawn in PrintPassData.
			NeedRect = new RectangleF(ConLeft + Space, ConTop + Space + RowHeight -2, 30, 8);
			e.Graphics.DrawString("经营单位", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 81, ConTop + Space + RowHeight -2, 30, 8);
			e.Graphics.DrawString("运输方式", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 100, ConTop + Space + RowHeight -2, 30, 8);
			e.Graphics.DrawString("运输工具名称", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 145, ConTop + Space + RowHeight -2, 30, 8);
			e.Graphics.DrawString("提运单号", SmallFont, Brushes.Black, NeedRect);

			e.Graphics.DrawLine(pLine2, ConLeft, ConTop + RowHeight * 2, ConRight, ConTop + RowHeight * 2);

			NeedRect = new RectangleF(ConLeft + Space, ConTop + Space + RowHeight * 2 - 2, 30, 8);
			e.Graphics.DrawString("发货单位", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 81, ConTop + Space + RowHeight * 2 - 2, 30, 8);
			e.Graphics.DrawString("贸易方式", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 122, ConTop + Space + RowHeight * 2 - 2, 30, 8);
			e.Graphics.DrawString("征免性质", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 162, ConTop + Space + RowHeight * 2 - 2, 30, 8);
			e.Graphics.DrawString("结汇方式", SmallFont, Brushes.Black, NeedRect);

			//绘制表头内部竖线
			e.Graphics.DrawLine(pLine2, ConLeft + 80, ConTop, ConLeft + 80, ConTop + RowHeight * 3);
			// Each vertical divider spans only the bands it belongs to, so every band can split
			// its columns differently.
			e.Graphics.DrawLine(pLine2, ConLeft + 120, ConTop, ConLeft + 120, ConTop + RowHeight );
			e.Graphics.DrawLine(pLine2, ConLeft + 162, ConTop, ConLeft + 162, ConTop + RowHeight );
			e.Graphics.DrawLine(pLine2, ConLeft + 144, ConTop + RowHeight , ConLeft + 144, ConTop + RowHeight * 2);

			e.Graphics.DrawLine(pLine2, ConLeft + 162, ConTop + RowHeight * 2, ConLeft + 162, ConTop + RowHeight * 3);

			// Dividers of the second band at x offsets 99 and 144 separate transport mode, vehicle
			// name and bill number.
			e.Graphics.DrawLine(pLine2, ConLeft + 99, ConTop + RowHeight , ConLeft + 99, ConTop + RowHeight * 2);
			e.Graphics.DrawLine(pLine2, ConLeft + 121, ConTop + RowHeight * 2, ConLeft + 121, ConTop + RowHeight * 3);

			//表头内部第三栏

			e.Graphics.DrawLine(pLine2, ConLeft, ConTop + RowHeight * 3, ConRight, ConTop + RowHeight * 3);
			// Fourth band: licence, destination country, port and domestic source, split at x
			// offsets 57, 107 and 154.
			NeedRect = new RectangleF(ConLeft + Space, ConTop + Space + RowHeight * 3 - 2, 30, 8);
			e.Graphics.DrawString("许可证号", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 57, ConTop + Space + RowHeight * 3 - 2, 30, 8);
			e.Graphics.DrawString("运抵国(地区)", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 107, ConTop + Space + RowHeight * 3 - 2, 30, 8);
			e.Graphics.DrawString("指运港", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 154, ConTop + Space + RowHeight * 3 - 2, 30, 8);
			e.Graphics.DrawString("境内货源地", SmallFont, Brushes.Black, NeedRect);

			//绘制表头内部地四栏
			e.Graphics.DrawLine(pLine2, ConLeft, ConTop + RowHeight * 4, ConRight, ConTop + RowHeight * 4);
			// Fifth band: approval number, deal mode and the three fee cells that PrintPassData
			// fills with currency/rate/mark strings.
			NeedRect = new RectangleF(ConLeft + Space, ConTop + Space + RowHeight * 4 - 1, 30, 8);
			e.Graphics.DrawString("批准文号", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 56, ConTop + Space + RowHeight * 4 - 1, 30, 8);
			e.Graphics.DrawString("成交方式", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 80, ConTop + Space + RowHeight * 4 - 1, 30, 8);
			e.Graphics.DrawString("运费", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 120, ConTop + Space + RowHeight * 4 - 1, 30, 8);
			e.Graphics.DrawString("保费", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 156, ConTop + Space + RowHeight * 4 - 1, 30, 8);
			e.Graphics.DrawString("杂费", SmallFont, Brushes.Black, NeedRect);

			//绘制表头最后两栏
			e.Graphics.DrawLine(pLine2, ConLeft, ConTop + RowHeight * 5, ConRight, ConTop + RowHeight * 5);

			// Sixth band: contract, pieces, packing and the two weights.
			NeedRect = new RectangleF(ConLeft + Space, ConTop + Space + RowHeight * 5, 30, 8);
			e.Graphics.DrawString("合同协议号", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 56, ConTop + Space + RowHeight * 5, 30, 8);
			e.Graphics.DrawString("件数", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 90, ConTop + Space + RowHeight * 5, 30, 8);
			e.Graphics.DrawString("包装种类", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 122, ConTop + Space + RowHeight * 5, 30, 8);
			e.Graphics.DrawString("毛重（公斤）", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 160, ConTop + Space + RowHeight * 5, 30, 8);
			e.Graphics.DrawString("净重（公斤）", SmallFont, Brushes.Black, NeedRect);

			e.Graphics.DrawLine(pLine2, ConLeft, ConTop + RowHeight *6, ConRight, ConTop + RowHeight * 6);

			// Seventh band: container count, attached document codes and a third cell.
			NeedRect = new RectangleF(ConLeft + Space, ConTop + Space + RowHeight * 6, 30, 8);
			e.Graphics.DrawString("集装箱号", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 57, ConTop + Space + RowHeight * 6, 30, 8);
			e.Graphics.DrawString("随附单据", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 155, ConTop + Space + RowHeight * 6, 30, 8);
			e.Graphics.DrawString("生产厂家", SmallFont, Brushes.Black, NeedRect);

			//绘制表头最后两栏内部竖线
			e.Graphics.DrawLine(pLine2, ConLeft + 107, ConTop + RowHeight * 3, ConLeft + 107, ConTop + RowHeight * 4);
			// The divider at x offset 57 runs from band 4 to band 7 and is shared by four bands.
			e.Graphics.DrawLine(pLine2, ConLeft + 57, ConTop + RowHeight * 3, ConLeft + 57, ConTop + RowHeight * 7);

			e.Graphics.DrawLine(pLine2, ConLeft + 80, ConTop + RowHeight * 4, ConLeft + 80, ConTop + RowHeight * 5);
			e.Graphics.DrawLine(pLine2, ConLeft + 90, ConTop + RowHeight * 5, ConLeft + 90, ConTop + RowHeight * 6);
			e.Graphics.DrawLine(pLine2, ConLeft + 120, ConTop + RowHeight * 4, ConLeft + 120, ConTop + RowHeight * 6);
			e.Graphics.DrawLine(pLine2, ConLeft + 154, ConTop + RowHeight * 3, ConLeft + 154, ConTop + RowHeight * 5);
			e.Graphics.DrawLine(pLine2, ConLeft + 160, ConTop + RowHeight * 5, ConLeft + 160, ConTop + RowHeight * 6);
			e.Graphics.DrawLine(pLine2, ConLeft + 154, ConTop + RowHeight * 6, ConLeft + 154, ConTop + RowHeight * 7);
			
			//绘制备注
			NeedRect = new RectangleF(ConLeft + 0, ConTop + Space + RowHeight * 7 - 2, 30, 8);
			// The remarks area runs from 56 to 72 mm, two header heights. PrintPassData writes the
			// related numbers, notes, attached documents and containers inside it.
			e.Graphics.DrawString("备注", SmallFont, Brushes.Black, NeedRect);
			e.Graphics.DrawLine(pLine2, ConLeft, ConTop + RowHeight * 7, ConRight, ConTop + RowHeight * 7);
			//绘制表体线
			e.Graphics.DrawLine(pLine2, ConLeft, ConTop + RowHeight * 9, ConRight, ConTop + RowHeight * 9);
			e.Graphics.DrawLine(pLine2, ConLeft, ConTop + RowHeight * 9, ConRight, ConTop + RowHeight * 9);
			// The goods caption band runs from 72 to 78 mm. This is the +78 offset at which
			// PrintFirstPage, PrintMidPage and PrintLastPage start the goods rows.
			e.Graphics.DrawLine(pLine2, ConLeft, ConTop + RowHeight * 9 + 6, ConRight, ConTop + RowHeight * 9 + 6);

			//打印表体标题
			NeedRect = new RectangleF(ConLeft + 1, ConTop + Space + RowHeight * 9-1, 10, 10);
			// Goods column captions. Their x positions match the x offsets used in the three
			// page-body methods.
			e.Graphics.DrawString("项号", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + 10, ConTop + Space + RowHeight * 9-1, 60, 10);
			e.Graphics.DrawString("商品名称", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + 78, ConTop + Space + RowHeight * 9-1, 30, 10);
			e.Graphics.DrawString("数量及单位", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + 100, ConTop + Space + RowHeight * 9-1, 30, 10);
			e.Graphics.DrawString("最终目的国(地区)", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + 131, ConTop + Space + RowHeight * 9-1, 20, 10);
			e.Graphics.DrawString("单价", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 150, ConTop + Space + RowHeight * 9-1, 20, 10);
			e.Graphics.DrawString("总价", SmallFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + 176, ConTop + Space + RowHeight * 9-1, 20, 10);
			e.Graphics.DrawString("币制", SmallFont, Brushes.Black, NeedRect);

			//绘制表体折线
			Pen pLine3 = new Pen(System.Drawing.Color.Black, 0.3f);
			// Goods rows are separated by dotted lines, so they read as one block inside the solid
			// frame.
			pLine3.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

			// Draws CurrentSum − 1 separators between rows. The last row is closed by the frame at
			// ConButton. For example, with 3 rows the lines fall at ConTop+84 and ConTop+90, and
			// ConButton is ConTop+96.
			for (int j = 1; j < this.CurrentSum; j++)
			{
				e.Graphics.DrawLine(pLine3, ConLeft, ConTop + 78 + j * (List_RowHeight), ConRight, ConTop + 78 + j * (List_RowHeight));
			}

			// The declaration and signature blocks are placed relative to ConButton, so they move
			// up or down with the row count on the page.
			NeedRect = new RectangleF(ConLeft + 5, ConButton + 5, 150, 15);
			e.Graphics.DrawString("以上内容与我司向海关申报和实际货物相符。", unitFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + 5, ConButton + 10, 100, 15);
			e.Graphics.DrawString("如有不符，我司愿承担一切法律责任。", unitFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + 5, ConButton + 20, 90, 10);
			e.Graphics.DrawString("经营或申报单位签章", unitFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + 10, ConButton + 27, 50, 10);
			e.Graphics.DrawString("年     月    日", unitFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + 110, ConButton + 20, 50, 10);
			e.Graphics.DrawString("海关签注", unitFont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + 110, ConButton + 27, 50, 10);
			e.Graphics.DrawString("年     月    日", unitFont, Brushes.Black, NeedRect);
		}

		/// <summary>
		/// 打印第一页表体
		/// </summary>
		/// <param name="e"></param>
		private void PrintFirstPage(System.Drawing.Printing.PrintPageEventArgs e)
		{
			// Prints the goods of page 1, which is at most the first 20 entries.
			int need = 0;

			if (g_no.Length >= 20)
			{
				need = 20;
			}
			else
			{
				need = g_no.Length;
			}
			System.Drawing.Font recFont = new System.Drawing.Font("宋体", 9, System.Drawing.FontStyle.Regular);

			for (int i = 0; i < need; i++)//选择要打印的数量
			{
				// Each row starts 1 mm below its slot (79 rather than 78), so the text clears the
				// dotted line above.
				RectangleF NeedRect = new RectangleF(ConLeft + 1, ConTop + 79 + List_RowHeight * i, 10, 5);
				// The printed item number is the position i + 1, not the stored g_no value.
				e.Graphics.DrawString((i + 1) + "", recFont, Brushes.Black, NeedRect);

				NeedRect = new RectangleF(ConLeft + 10, ConTop + 79 + List_RowHeight * i, 60, 5);
				string gname = "";
				gname = this.g_name[i];
				e.Graphics.DrawString(gname, recFont, Brushes.Black, NeedRect);

				NeedRect = new RectangleF(ConLeft + 74, ConTop + 79 + List_RowHeight * i, 30, 5);
				// Quantity and unit are joined with no separator, so "10" and "个" print as "10个".
				e.Graphics.DrawString(this.qty_1[i]+this.g_unit[i], recFont, Brushes.Black, NeedRect);

				NeedRect = new RectangleF(ConLeft + 100, ConTop + 79 + List_RowHeight * i, 30, 5);
				e.Graphics.DrawString(this.origin_country[i], recFont, Brushes.Black, NeedRect);

				NeedRect = new RectangleF(ConLeft + 130, ConTop + 79 + List_RowHeight * i, 20, 5);
				e.Graphics.DrawString(this.decl_price[i], recFont, Brushes.Black, NeedRect);

				NeedRect = new RectangleF(ConLeft + Space + 150, ConTop + 79 + List_RowHeight * i, 20, 5);
				e.Graphics.DrawString(this.trade_total[i], recFont, Brushes.Black, NeedRect);

				NeedRect = new RectangleF(ConLeft + Space + 172, ConTop + 79 + List_RowHeight * i, 20, 5);
				e.Graphics.DrawString(this.trade_curr[i], recFont, Brushes.Black, NeedRect);

			}
		}

		/// <summary>
		/// 打印中间页表体
		/// </summary>
		/// <param name="e"></param>
		private void PrintMidPage(System.Drawing.Printing.PrintPageEventArgs e)
		{
			// Page p covers indices (p−1)*20 to p*20−1. For example, page 2 prints entries 20–39,
			// and its row offset i − 20 starts again at 0.
			int need = this.CurrentPage * 20;

			System.Drawing.Font recFont = new System.Drawing.Font("宋体", 9, System.Drawing.FontStyle.Regular);

			for (int i = (this.CurrentPage - 1) * 20; i < need; i++)//选择要打印的数量
			{
				RectangleF NeedRect = new RectangleF(ConLeft + Space + 1, ConTop +78 + List_RowHeight * (i - (this.CurrentPage - 1) * 20), 10, 10);
				e.Graphics.DrawString((i + 1) + "", recFont, Brushes.Black, NeedRect);

				NeedRect = new RectangleF(ConLeft + 10, ConTop + 78 + List_RowHeight * (i - (this.CurrentPage - 1) * 20), 60, 7);
				string gname = "";
				gname = this.g_name[i];
				e.Graphics.DrawString(gname, recFont, Brushes.Black, NeedRect);

				NeedRect = new RectangleF(ConLeft + 74, ConTop + 78 + List_RowHeight * (i - (this.CurrentPage - 1) * 20), 30, 4);
				e.Graphics.DrawString(this.qty_1[i]+this.g_unit[i], recFont, Brushes.Black, NeedRect);

				NeedRect = new RectangleF(ConLeft + 100, ConTop + 78 + List_RowHeight * (i - (this.CurrentPage - 1) * 20), 30, 7);
				e.Graphics.DrawString(this.origin_country[i], recFont, Brushes.Black, NeedRect);

				NeedRect = new RectangleF(ConLeft + 130, ConTop + 78 + List_RowHeight * (i - (this.CurrentPage - 1) * 20), 20, 4);
				e.Graphics.DrawString(this.decl_price[i], recFont, Brushes.Black, NeedRect);

				NeedRect = new RectangleF(ConLeft + 150, ConTop + 78 + List_RowHeight * (i - (this.CurrentPage - 1) * 20), 20, 4);
				e.Graphics.DrawString(this.trade_total[i], recFont, Brushes.Black, NeedRect);

				NeedRect = new RectangleF(ConLeft + 172, ConTop + 78 + List_RowHeight * (i - (this.CurrentPage - 1) * 20), 20, 4);
				e.Graphics.DrawString(this.trade_curr[i], recFont, Brushes.Black, NeedRect);
			}
		}

		/// <summary>
		/// 打印最后一页表体
		/// </summary>
		/// <param name="e"></param>
		private void PrintLastPage(System.Drawing.Printing.PrintPageEventArgs e)
		{
			// Prints from (Pages−1)*20 to the end. With 45 entries and 3 pages, that is entries
			// 40–44.
			int need = this.g_no.Length;

			System.Drawing.Font recFont = new System.Drawing.Font("宋体", 9, System.Drawing.FontStyle.Regular);

			for (int i = (this.Pages - 1) * 20; i < need; i++)//选择要打印的数量
			{
				// The row offset uses CurrentPage. This matches the start index because
				// PrintPassData calls this method only when CurrentPage equals Pages.
				RectangleF NeedRect = new RectangleF(ConLeft + 1, ConTop + 78 + List_RowHeight * (i - (this.CurrentPage - 1) * 20), 10, 10);
				e.Graphics.DrawString((i + 1) + "", recFont, Brushes.Black, NeedRect);

				NeedRect = new RectangleF(ConLeft + 10, ConTop + 81 + List_RowHeight * (i - (this.CurrentPage - 1) * 20), 60, 7);
				string gname = "";
				gname = this.g_name[i];
				e.Graphics.DrawString(gname, recFont, Brushes.Black, NeedRect);

				NeedRect = new RectangleF(ConLeft + 74, ConTop + 78 + List_RowHeight * (i - (this.CurrentPage - 1) * 20), 30, 4);
				e.Graphics.DrawString(this.qty_1[i] + this.g_unit[i], recFont, Brushes.Black, NeedRect);

				NeedRect = new RectangleF(ConLeft + 100, ConTop + 78 + List_RowHeight * (i - (this.CurrentPage - 1) * 20), 30, 7);
				e.Graphics.DrawString(this.origin_country[i], recFont, Brushes.Black, NeedRect);

				NeedRect = new RectangleF(ConLeft + 130, ConTop + 78 + List_RowHeight * (i - (this.CurrentPage - 1) * 20), 20, 4);
				e.Graphics.DrawString(this.decl_price[i], recFont, Brushes.Black, NeedRect);

				NeedRect = new RectangleF(ConLeft + 150, ConTop + 78 + List_RowHeight * (i - (this.CurrentPage - 1) * 20), 20, 4);
				e.Graphics.DrawString(this.trade_total[i], recFont, Brushes.Black, NeedRect);

				NeedRect = new RectangleF(ConLeft + 172, ConTop + 78 + List_RowHeight * (i - (this.CurrentPage - 1) * 20), 20, 4);
				e.Graphics.DrawString(this.trade_curr[i], recFont, Brushes.Black, NeedRect);
			}
		}

		/// <summary>
		/// 打印表体变量数据
		/// </summary>
		/// <param name="e"></param>
		private void PrintPassData(System.Drawing.Printing.PrintPageEventArgs e)
		{
			// Writes the variable values into the cells drawn by PrintFormat. It then hands the
			// goods rows to the method for page 1, a middle page or the last page.
			System.Drawing.Font datafont = new System.Drawing.Font("宋体", 9, System.Drawing.FontStyle.Regular);
			// The reporting unit name goes beside the 申报单位 caption, which is at +20 in the same
			// band.
			RectangleF NeedRect = new RectangleF(MarLeft + OffX + 40, MarTop + OfftY+16, 40, 10);

			//打印报关单位
			e.Graphics.DrawString(agent_name, datafont, Brushes.Black, NeedRect);

			// 属地标识
			if (this.type_er == "1")
			{
				// The label is placed 5 mm above the title band and is printed only when type_er
				// is "1".
				NeedRect = new RectangleF(MarLeft + OffX + 150, MarTop + OfftY-5, 40, 10);
				e.Graphics.DrawString("属地申报，口岸验放", datafont, Brushes.Black, NeedRect);
			}

			//打印海关
			NeedRect = new RectangleF(MarLeft + OffX + 122, MarTop + OfftY+16, 40, 10);
			// customs_id is printed as text here and is also encoded as the barcode in
			// PrintFormat.
			e.Graphics.DrawString(this.customs_id, datafont, Brushes.Black, NeedRect);

			// customsna and i_e_port share the first cell, at +15 and +45.
			NeedRect = new RectangleF(ConLeft + Space + 15, ConTop + Space, 30, 8);
			e.Graphics.DrawString(this.customsna, datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 45, ConTop + Space, 15, 8);
			e.Graphics.DrawString(this.i_e_port, datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + 94, ConTop + Space, 30, 8);
			e.Graphics.DrawString(this.manual_no, datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 135, ConTop + Space, 30, 8);
			e.Graphics.DrawString(this.i_e_date, datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 172, ConTop + Space, 30, 8);
			e.Graphics.DrawString(this.d_date, datafont, Brushes.Black, NeedRect);

			// Each party cell has two lines: the name at −2 and the code at +1, with the
			// registration number after the code.
			NeedRect = new RectangleF(ConLeft + Space + 14, ConTop + Space + RowHeight - 2, 70, 4);
			e.Graphics.DrawString(this.trade_name, datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 14, ConTop + Space + RowHeight + 1, 40, 4);
			e.Graphics.DrawString(this.trade_co, datafont, Brushes.Black, NeedRect);
			// The parenthesised registration number appears only when the value is not blank after
			// trimming.
			if (!taxy_rg_no.Trim().Equals(""))
			{
				NeedRect = new RectangleF(ConLeft + Space + 30, ConTop + Space + RowHeight + 1, 40, 4);
				e.Graphics.DrawString("(" + taxy_rg_no + ")", datafont, Brushes.Black, NeedRect);
			}

			NeedRect = new RectangleF(ConLeft + Space + 80, ConTop + Space + RowHeight + 2, 30, 8);
			e.Graphics.DrawString(this.traf_mode, datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 100, ConTop + Space + RowHeight + 1, 50, 8);
			// The vehicle name and voyage are joined with '/', so an empty voyage still prints a
			// trailing slash.
			e.Graphics.DrawString(this.traf_name + "/" + this.voyage_no, datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 143, ConTop + Space + RowHeight + 1, 50, 8);
			e.Graphics.DrawString(this.bill_no, datafont, Brushes.Black, NeedRect);


			NeedRect = new RectangleF(ConLeft + Space + 14, ConTop + Space + RowHeight * 2 - 2, 70, 4);
			e.Graphics.DrawString(this.owner_name, datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 14, ConTop + Space + RowHeight * 2 + 1, 40, 4);
			e.Graphics.DrawString(this.owner_code, datafont, Brushes.Black, NeedRect);

			if (!owner_taxy_rg_no.Trim().Equals(""))
			{
				NeedRect = new RectangleF(ConLeft + Space + 30, ConTop + Space + RowHeight * 2 + 1, 40, 4);
				e.Graphics.DrawString("(" + this.owner_taxy_rg_no + ")", datafont, Brushes.Black, NeedRect);
			}
			// The trade mode name is followed by its code, and the exemption nature uses the same
			// layout.
			NeedRect = new RectangleF(ConLeft + Space + 82, ConTop + Space + RowHeight * 2 + 2, 27, 4);
			e.Graphics.DrawString(this.trade_mode_name, datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 109, ConTop + Space + RowHeight * 2 + 2, 20, 4);
			 e.Graphics.DrawString(this.trade_mode, datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 125, ConTop + Space + RowHeight * 2 + 2, 20, 4);
			e.Graphics.DrawString(this.cut_mode_name, datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 145, ConTop + Space + RowHeight * 2 + 2, 20, 4);
			e.Graphics.DrawString(this.cut_mode, datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 165, ConTop + Space + RowHeight * 2 + 2, 20, 4);
			e.Graphics.DrawString(this.pay_way, datafont, Brushes.Black, NeedRect);

			// Fourth band values. Each name is followed by its code in a narrower rectangle.
			NeedRect = new RectangleF(ConLeft + Space + 15, ConTop + Space + RowHeight * 3 +2, 40, 4);
			e.Graphics.DrawString(this.lisence_no, datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 57, ConTop + Space + RowHeight * 3 +2, 33, 4);
			e.Graphics.DrawString(this.trade_country_name, datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 90, ConTop + Space + RowHeight * 3 +2, 10, 4);
			e.Graphics.DrawString(this.trade_country, datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 107, ConTop + Space + RowHeight * 3 +2, 33, 4);
			e.Graphics.DrawString(this.distinate_port_name, datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 140, ConTop + Space + RowHeight * 3 +2, 15, 4);
			e.Graphics.DrawString(this.distinate_port, datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 153, ConTop + Space + RowHeight * 3 +2, 25, 4);
			e.Graphics.DrawString(this.district_code_name, datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 178, ConTop + Space + RowHeight * 3 +2, 15, 4);
			e.Graphics.DrawString(this.district_code, datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 15, ConTop + Space + RowHeight * 4 +2, 30, 4);
			e.Graphics.DrawString(this.appr_no, datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 65, ConTop + Space + RowHeight * 4 +2, 30, 4);
			e.Graphics.DrawString(this.trans_mode, datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 87, ConTop + Space + RowHeight * 4 +2, 40, 8);
			// Prints currency/rate/mark, with "000" in place of an empty currency. For example, an
			// empty currency with rate 5 and mark 3 prints "000/5/3". Insurance and other fees
			// below follow the same rule.
			if (this.fee_curr == "")
			{
				e.Graphics.DrawString("000/" + this.fee_rate + "/" + this.fee_mark, datafont, Brushes.Black, NeedRect);
			}
			else
			{
				e.Graphics.DrawString(this.fee_curr + "/" + this.fee_rate + "/" + this.fee_mark, datafont, Brushes.Black, NeedRect);
			}


			NeedRect = new RectangleF(ConLeft + Space + 127, ConTop + Space + RowHeight * 4 +2, 40, 8);
			if (this.insur_curr == "")
			{
				e.Graphics.DrawString("000/" + this.insur_rate + "/" + this.insur_mark, datafont, Brushes.Black, NeedRect);
			}
			else
			{
				e.Graphics.DrawString(this.insur_curr + "/" + this.insur_rate + "/" + this.insur_mark, datafont, Brushes.Black, NeedRect);
			}

			NeedRect = new RectangleF(ConLeft + Space + 165, ConTop + Space + RowHeight * 4 +2, 40, 8);
			if (this.other_curr == "")
			{
				e.Graphics.DrawString("000/" + this.other_rate + "/" + this.other_mark, datafont, Brushes.Black, NeedRect);
			}
			else
			{
				e.Graphics.DrawString(this.other_curr + "/" + this.other_rate + "/" + this.other_mark, datafont, Brushes.Black, NeedRect);
			}

			NeedRect = new RectangleF(ConLeft + Space + 16, ConTop + Space + RowHeight * 5, 40, 8);
			e.Graphics.DrawString(this.contr_no, datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 65, ConTop + Space + RowHeight * 5, 30, 8);
			e.Graphics.DrawString(this.pack_no, datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 105, ConTop + Space + RowHeight * 5, 30, 8);
			e.Graphics.DrawString(this.wrap_type, datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 142, ConTop + Space + RowHeight * 5, 30, 8);
			e.Graphics.DrawString(this.gross_wt, datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 179, ConTop + Space + RowHeight * 5, 30, 8);
			e.Graphics.DrawString(this.net_wt, datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 15, ConTop + Space + RowHeight * 6, 30, 8);
			// Counts container units: a model of "2" adds 2 and any other value adds 1. Models 1,
			// 2, 2 print as "3(5)".
			int len = 0;

			for (int i = 0; i < container_no.Length; i++)
			{

				if (container_model[i] == "1")
					len = len + 1;
				else if (container_model[i] == "2")
					len = len + 2;
				else
					len = len + 1;
			}

			e.Graphics.DrawString(this.container_no.Length.ToString() + "(" + len.ToString() + ")", datafont, Brushes.Black, NeedRect);

			NeedRect = new RectangleF(ConLeft + Space + 85, ConTop + Space + RowHeight * 6, 30, 8);

			// Document codes are joined with ", " and the last two characters are removed. An
			// empty list leaves the cell blank.
			if (docu_code.Length != 0)
			{
				string temp = "";

				for (int i = 0; i < docu_code.Length; i++)
				{
					temp = temp + docu_code[i] + ", ";
				}
				e.Graphics.DrawString(temp.Substring(0, temp.Length - 2), datafont, Brushes.Black, NeedRect);
			}

			NeedRect = new RectangleF(ConLeft + Space + 175, ConTop + Space + RowHeight * 6, 30, 8);
			e.Graphics.DrawString(this.use_to, datafont, Brushes.Black, NeedRect);

			// The related declaration number goes at +25. The related record number moves to +80
			// when both are present.
			if (this.RaDeclNo != "")
			{
				NeedRect = new RectangleF(ConLeft + 25, ConTop + Space + RowHeight * 7 - 2, 80, 4);
				e.Graphics.DrawString("关联报关单号：" + this.RaDeclNo, datafont, Brushes.Black, NeedRect);
			}
			if (this.RaManualNo != "")
			{
				if (this.RaDeclNo == "")
				{
					NeedRect = new RectangleF(ConLeft + 25, ConTop + Space + RowHeight * 7 - 2, 60, 4);
				}
				else
				{
					NeedRect = new RectangleF(ConLeft + 80, ConTop + Space + RowHeight * 7 - 2, 60, 4);
				}
				e.Graphics.DrawString("关联备案号：" + this.RaManualNo, datafont, Brushes.Black, NeedRect);
			}
			// The notes from note_s are printed 4 mm below the related numbers.
			NeedRect = new RectangleF(ConLeft + 25, ConTop + Space + RowHeight * 7 + 2, 150, 4);
			e.Graphics.DrawString(Explain, datafont, Brushes.Black, NeedRect);


			// Pairs docu_code[i] with cert_code[i]. This relies on GetXmlData giving both arrays
			// the same length. Several pairs are joined with commas, and the trailing comma is
			// removed.
			if (this.cert_code.Length != 0)
			{
				if (this.cert_code.Length == 1)
				{
					NeedRect = new RectangleF(ConLeft + 25, ConTop + Space + RowHeight * 7 + 6, 150, 4);
					e.Graphics.DrawString("随附单证号：" + docu_code[0] + "：" + cert_code[0], datafont, Brushes.Black, NeedRect);
				}
				else
				{
					NeedRect = new RectangleF(ConLeft + 25, ConTop + Space + RowHeight * 7 + 6, 150, 4);
					string docu = "";

					for (int i = 0; i < cert_code.Length; i++)
					{
						docu = docu + docu_code[i] + "：" + cert_code[i] + ",";
					}
					e.Graphics.DrawString("随附单证号：" + docu.Substring(0, docu.Length - 1), datafont, Brushes.Black, NeedRect);
				}

			}

			// Containers go on the line in band 8. The list form is given 8 mm of height so it can
			// wrap onto a second line.
			if (this.container_no.Length != 0)
			{
				if (this.container_no.Length == 1)
				{
					NeedRect = new RectangleF(ConLeft + 25, ConTop + Space + RowHeight * 8 + 1, 150, 4);
					e.Graphics.DrawString("集装箱号：" + container_no[0], datafont, Brushes.Black, NeedRect);
				}
				else
				{
					NeedRect = new RectangleF(ConLeft + 25, ConTop + Space + RowHeight * 8 + 1, 150, 8);
					string cc = "";

					for (int i = 0; i < container_no.Length; i++)
					{
						cc = cc + container_no[i] + ",";
					}
					e.Graphics.DrawString("集装箱号：" + cc.Substring(0, cc.Length - 1), datafont, Brushes.Black, NeedRect);
				}

			}

			// With no goods the method returns before any rows. When Pages is 1, the page-1 branch
			// wins and prints up to 20 entries.
			if (this.Pages == 0)
			{
				return;
			}
			else if (this.CurrentPage == 1)
			{
				PrintFirstPage(e);
			}
			else if (this.CurrentPage == Pages)
			{
				PrintLastPage(e);
			}
			else
			{
				PrintMidPage(e);
			}
		}

		/// <summary>
		/// Sets the copy count from WP_SUM in PrintSetting.xml and starts the print job. When the
		/// element is absent, 4 copies are printed.
		/// </summary>
		public void PrintAll()
		{
			int printSum = 4;
			System.Xml.XmlDocument xmlPageSetting = new XmlDocument();
			// With a null resolver, DTDs and external entities in the settings file are not
			// fetched.
			xmlPageSetting.XmlResolver = null;
			xmlPageSetting.Load(m_objPara.StartPath + "PrintSetting.xml");
			System.Xml.XmlNodeList nodeSum = xmlPageSetting.GetElementsByTagName("WP_SUM");

			if (nodeSum.Count.Equals(0))
			{
				printSum = 4;
			}
			else
			{
				printSum = Int32.Parse(nodeSum[0].InnerText);
			}
			// The count goes through Int16.Parse, so a value above 32767 throws an
			// OverflowException before Print is called.
			this.PrinterSettings.Copies = Int16.Parse(printSum.ToString());
			this.Print();
		}

		/// <summary>
		/// 打印出口查验/放行通知书
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CIQExportPass_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// Runs for every page. It reloads the settings, sizes the table for this page's rows
			// and then draws the page.
			System.Xml.XmlDocument pageXmlDoc;
			System.Xml.XmlNodeList node;

			try
			{
				pageXmlDoc = new XmlDocument();
				pageXmlDoc.XmlResolver = null;
				// A missing file or element shows a message and continues. The earlier values are
				// kept, which are 0 on the first page.
				pageXmlDoc.Load(m_objPara.StartPath + "PrintSetting.xml");

				node = pageXmlDoc.GetElementsByTagName("OffsetX");
				this.OffX = Int32.Parse(node[0].InnerText);

				node = pageXmlDoc.GetElementsByTagName("OffsetY");
				this.OfftY = Int32.Parse(node[0].InnerText);

				node = pageXmlDoc.GetElementsByTagName("Landscape");
				String l = node[0].InnerText;

				// Only the exact text "false" gives portrait. Any other value, including "False",
				// gives landscape.
				if (l == "false")
				{
					this.Landscape = false;
				}
				else
				{
					this.Landscape = true;
				}

				node = pageXmlDoc.GetElementsByTagName("Left");
				this.MarLeft = Int32.Parse(node[0].InnerText);

				node = pageXmlDoc.GetElementsByTagName("Right");
				this.MarRight = Int32.Parse(node[0].InnerText);

				node = pageXmlDoc.GetElementsByTagName("Top");
				this.MarTop = Int32.Parse(node[0].InnerText);

				node = pageXmlDoc.GetElementsByTagName("Buttom");
				this.MarButtom = Int32.Parse(node[0].InnerText);
            }
			catch (System.Exception err)
			{
				System.Windows.Forms.MessageBox.Show("页面设置错误：" + err.Message);
			}

			int need = 0;

			// Rows on this page. With 45 entries this gives 20 on page 1, 20 on page 2 and 45 − 40
			// = 5 on page 3. A single page with 7 entries gives 7.
			this.CurrentSum = 0;

			if (this.CurrentPage == 1)
			{
				if (this.g_no.Length >= 20)
				{
					need = 20;
				}
				else
				{
					need = this.g_no.Length;
				}
				this.CurrentSum = need;
			}
			else if (this.CurrentPage == this.Pages)
			{
				need = this.g_no.Length;
				this.CurrentSum = need - (Pages - 1) * 20;
			}
			else
			{
				this.CurrentSum = 20;
			}

			// These constants are reset each page and must match the fixed offsets in PrintFormat
			// and the body methods, which assume 8 mm bands and 6 mm rows.
			this.RowHeight = 8;
			this.Space = 3;
			this.List_RowHeight = 6;

			// ConTop leaves 20 mm for the title and barcode. ConButton with 20 rows is ConTop + 78
			// + 120 = ConTop + 198.
			this.ConLeft = MarLeft + OffX;
			this.ConTop = this.MarTop + OfftY + 20;
			this.ConRight = ConLeft + 194;
			this.ConButton = ConTop + 78 + CurrentSum * List_RowHeight;


			// The orientation and unit are applied before drawing. Every coordinate in this class
			// is in millimetres.
			base.Landscape = this.Landscape;
			e.Graphics.PageUnit = GraphicsUnit.Millimeter;

			//需要时打印表格底纹
			if (this.PrintBackGround == true)
			{
				// The form is drawn first, so the data text is painted over the grid lines.
				this.PrintFormat(e);
			}
			this.PrintPassData(e);
		}

		/// <summary>
		/// 得到绑定变量信息
		/// </summary>
		private void GetXmlData()
		{
			// Reads a root with TableHead, TableLists, ContainerLists and CertMarkLists children.
			// Header values are fetched by child name through GetXml.
			System.Xml.XmlNode root = this.CIQExportPassDocument.DocumentElement;

			System.Xml.XmlNode nodesTableHead = root.SelectSingleNode("TableHead");
			System.Xml.XmlNode nodesTableList = root.SelectSingleNode("TableLists");
			System.Xml.XmlNode nodesContainerList = root.SelectSingleNode("ContainerLists");
			System.Xml.XmlNode CertMarkLists = root.SelectSingleNode("CertMarkLists");

			GetXml getXmlValue_nodeTableHead = new GetXml(nodesTableHead);

			// 获取表头数据
			this.pre_entry_id = getXmlValue_nodeTableHead.getnodestring("pre_entry_id");
			this.customs_id = getXmlValue_nodeTableHead.getnodestring("customs_id");
			this.i_e_port = getXmlValue_nodeTableHead.getnodestring("i_e_port");
			this.customsna = getXmlValue_nodeTableHead.getnodestring("customsna");
			this.manual_no = getXmlValue_nodeTableHead.getnodestring("manual_no");
			this.i_e_date = getXmlValue_nodeTableHead.getnodestring("i_e_date");
			this.d_date = getXmlValue_nodeTableHead.getnodestring("d_date");
			this.trade_co = getXmlValue_nodeTableHead.getnodestring("trade_co");
			this.trade_name = getXmlValue_nodeTableHead.getnodestring("trade_name");
			this.taxy_rg_no = getXmlValue_nodeTableHead.getnodestring("taxy_rg_no");
			this.traf_mode = getXmlValue_nodeTableHead.getnodestring("traf_mode");
			this.traf_name = getXmlValue_nodeTableHead.getnodestring("traf_name");
			this.voyage_no = getXmlValue_nodeTableHead.getnodestring("voyage_no");
			this.bill_no = getXmlValue_nodeTableHead.getnodestring("bill_no");
			this.owner_code = getXmlValue_nodeTableHead.getnodestring("owner_code");
			this.owner_name = getXmlValue_nodeTableHead.getnodestring("owner_name");
			this.owner_taxy_rg_no = getXmlValue_nodeTableHead.getnodestring("owner_taxy_rg_no");
			this.trade_mode = getXmlValue_nodeTableHead.getnodestring("trade_mode");
			this.trade_mode_name = getXmlValue_nodeTableHead.getnodestring("trade_mode_name");
			this.cut_mode = getXmlValue_nodeTableHead.getnodestring("cut_mode");
			this.cut_mode_name = getXmlValue_nodeTableHead.getnodestring("cut_mode_name");
			this.pay_way = getXmlValue_nodeTableHead.getnodestring("pay_way");
			this.lisence_no = getXmlValue_nodeTableHead.getnodestring("lisence_no");
			this.trade_country = getXmlValue_nodeTableHead.getnodestring("trade_country");
			this.trade_country_name = getXmlValue_nodeTableHead.getnodestring("trade_country_name");
			this.distinate_port = getXmlValue_nodeTableHead.getnodestring("distinate_port");
			this.distinate_port_name = getXmlValue_nodeTableHead.getnodestring("distinate_port_name");
			this.district_code = getXmlValue_nodeTableHead.getnodestring("district_code");
			this.district_code_name = getXmlValue_nodeTableHead.getnodestring("district_code_name");
			this.appr_no = getXmlValue_nodeTableHead.getnodestring("appr_no");
			this.trans_mode = getXmlValue_nodeTableHead.getnodestring("trans_mode");
			this.fee_mark = getXmlValue_nodeTableHead.getnodestring("fee_mark");
			this.fee_rate = getXmlValue_nodeTableHead.getnodestring("fee_rate");
			this.fee_curr = getXmlValue_nodeTableHead.getnodestring("fee_curr");
			this.insur_mark = getXmlValue_nodeTableHead.getnodestring("insur_mark");
			this.insur_rate = getXmlValue_nodeTableHead.getnodestring("insur_rate");
			this.insur_curr = getXmlValue_nodeTableHead.getnodestring("insur_curr");
			this.other_mark = getXmlValue_nodeTableHead.getnodestring("other_mark");
			this.other_rate = getXmlValue_nodeTableHead.getnodestring("other_rate");
			this.other_curr = getXmlValue_nodeTableHead.getnodestring("other_curr");
			this.contr_no = getXmlValue_nodeTableHead.getnodestring("contr_no");
			this.pack_no = getXmlValue_nodeTableHead.getnodestring("pack_no");
			this.wrap_type = getXmlValue_nodeTableHead.getnodestring("wrap_type");
			this.gross_wt = getXmlValue_nodeTableHead.getnodestring("gross_wt");
			this.net_wt = getXmlValue_nodeTableHead.getnodestring("net_wt");
			this.use_to = getXmlValue_nodeTableHead.getnodestring("use_to");
			this.username = getXmlValue_nodeTableHead.getnodestring("username");

			// 拆分报关员名与姓名
			string s = this.username;

			string[] sArray;

			// Splits on '|'. For "a|b", username is "a" and pre_entry_name is "b". Without a '|',
			// indexing sArray[1] throws and the empty catch leaves pre_entry_name null.
			sArray = s.Split('|');

			this.username = sArray[0].ToString().Trim();
			try
			{
				this.pre_entry_name = sArray[1].ToString().Trim();
			}
			catch
			{
			}

			this.agent_name = getXmlValue_nodeTableHead.getnodestring("agent_name");

			this.Explain = getXmlValue_nodeTableHead.getnodestring("note_s");

			this.create_date = getXmlValue_nodeTableHead.getnodestring("create_date");

			this.RaDeclNo = getXmlValue_nodeTableHead.getnodestring("RaDeclNo");

			this.RaManualNo = getXmlValue_nodeTableHead.getnodestring("RaManualNo");

			this.type_er = getXmlValue_nodeTableHead.getnodestring("type_er");

			// Array sizes come from the ListCount attribute, not from the number of TableList
			// nodes. Both loops below index TableLists up to ListCount − 1.
			string NodeValue = ((System.Xml.XmlNode)nodesTableList.Attributes["ListCount"]).Value;
			System.Xml.XmlNodeList TableLists = nodesTableList.SelectNodes("TableList");
			int listCount = Int32.Parse(NodeValue);

			this.g_no = new String[listCount];
			this.contr_item = new String[listCount];
			this.code_t = new String[listCount];
			this.code_s = new String[listCount];
			this.g_name = new String[listCount];
			this.g_model = new String[listCount];
			this.g_model = new String[listCount];
			this.qty_conv = new String[listCount];
			this.unit_1 = new String[listCount];
			this.qty_2 = new String[listCount];
			this.unit_2 = new String[listCount];
			this.qty_1 = new String[listCount];
			this.g_unit = new String[listCount];
			this.origin_country = new String[listCount];
			this.origin_country_code = new String[listCount];
			this.decl_price = new String[listCount];
			this.trade_total = new String[listCount];
			this.trade_curr = new String[listCount];
			this.trade_curr_code = new String[listCount];
			this.duty_mode = new String[listCount];

			GetXml getXmlValue_nodesTableList;


			//整理数据 

			Hashtable hashtable = new Hashtable();

			// First pass: maps each g_no number to its node position. A duplicate number makes
			// Hashtable.Add throw, and a non-numeric one makes Int32.Parse throw. Neither is
			// caught here, so the constructor fails.
			for (int j = 0; j < Int32.Parse(NodeValue); j++)
			{
				getXmlValue_nodesTableList = new GetXml(TableLists[j]);
				this.g_no[j] = getXmlValue_nodesTableList.getnodestring("g_no");
				hashtable.Add(Int32.Parse(this.g_no[j]), j);
			}


			// Second pass: fills slot i from the node whose g_no equals i. Lines with g_no 2, 0, 1
			// in document order end up in slots 0, 1, 2. If no node has number i, unboxing the
			// missing entry throws and slot i keeps only its first-pass g_no.
			for (int i = 0; i < Int32.Parse(NodeValue); i++)
			{
				try
				{
					int a = (Int32)hashtable[i];

					getXmlValue_nodesTableList = new GetXml(TableLists[a]);
					this.g_no[i] = getXmlValue_nodesTableList.getnodestring("g_no");
					this.contr_item[i] = getXmlValue_nodesTableList.getnodestring("contr_item");
					this.code_t[i] = getXmlValue_nodesTableList.getnodestring("code_t");
					this.code_s[i] = getXmlValue_nodesTableList.getnodestring("code_s");
					this.g_name[i] = getXmlValue_nodesTableList.getnodestring("g_name");
					this.g_model[i] = getXmlValue_nodesTableList.getnodestring("g_model");
					this.qty_conv[i] = getXmlValue_nodesTableList.getnodestring("qty_conv");
					this.unit_1[i] = getXmlValue_nodesTableList.getnodestring("unit_1");
					this.qty_2[i] = getXmlValue_nodesTableList.getnodestring("qty_2");
					this.unit_2[i] = getXmlValue_nodesTableList.getnodestring("unit_2");
					this.qty_1[i] = getXmlValue_nodesTableList.getnodestring("qty_1");
					this.g_unit[i] = getXmlValue_nodesTableList.getnodestring("g_unit");
					this.origin_country[i] = getXmlValue_nodesTableList.getnodestring("origin_country");
					this.origin_country_code[i] = getXmlValue_nodesTableList.getnodestring("origin_country_code");
					this.decl_price[i] = getXmlValue_nodesTableList.getnodestring("decl_price");
					this.trade_total[i] = getXmlValue_nodesTableList.getnodestring("trade_total");
					this.trade_curr[i] = getXmlValue_nodesTableList.getnodestring("trade_curr");
					this.trade_curr_code[i] = getXmlValue_nodesTableList.getnodestring("trade_curr_code");
					this.duty_mode[i] = getXmlValue_nodesTableList.getnodestring("duty_mode");
				}
				catch
				{
				}
			}

			// 获取集装箱数据

			try
			{
				// Containers are ordered the same way, by order_no. When ContainerLists is absent,
				// the outer catch leaves both arrays at their initial empty value.
				NodeValue = ((System.Xml.XmlNode)nodesContainerList.Attributes["ContainerCount"]).Value;
				this.container_no = new String[Int32.Parse(NodeValue)];
				this.container_model = new String[Int32.Parse(NodeValue)];

				System.Xml.XmlNodeList ContainerLists = nodesContainerList.SelectNodes("ContainerList");
				GetXml getXmlValue_nodesContainerList;

				//整理数据 

				Hashtable hashtable2 = new Hashtable();
				 
				
					// 此处的处理方式 可能会造成 集装箱个数 和箱号序列 不一样 导致 报索引超过数组界限的异常

					string[] orderArray = new String[container_no.Length];

					// Maps order_no to node position. A duplicate or non-numeric order_no jumps to
					// the outer catch and leaves the remaining slots null.
					for (int j = 0; j < container_no.Length; j++)
					{
						getXmlValue_nodesContainerList = new GetXml(ContainerLists[j]);
						orderArray[j] = getXmlValue_nodesContainerList.getnodestring("order_no");
						hashtable2.Add(Int32.Parse(orderArray[j]), j);
					}


					for (int i = 0; i < container_no.Length; i++)
					{
						try
						{
							// Slot i takes the container whose order_no equals i. A missing number
							// leaves both container fields null for that slot.
							int a = (Int32)hashtable2[i];

							getXmlValue_nodesContainerList = new GetXml(ContainerLists[a]);
							this.container_no[i] = getXmlValue_nodesContainerList.getnodestring("container_no");
							this.container_model[i] = getXmlValue_nodesContainerList.getnodestring("container_model");
						}
						catch
						{
						}
					}

			}

			catch
			{

			}
			// 获取备案随附单据

			try
			{
				// Attached documents use the same ordering by order_no. cert_code and docu_code
				// get the same length, so PrintPassData can pair them by index.
				NodeValue = ((System.Xml.XmlNode)CertMarkLists.Attributes["CertMarkCount"]).Value;
				this.cert_code = new String[Int32.Parse(NodeValue)];
				this.docu_code = new String[Int32.Parse(NodeValue)];

				System.Xml.XmlNodeList CertMarkList = CertMarkLists.SelectNodes("CertMarkList");
				GetXml getXmlValue_nodesContainerList;

				//整理数据 

				Hashtable hashtable3 = new Hashtable();

				string[] orderArray = new String[cert_code.Length];

				for (int j = 0; j < cert_code.Length; j++)
				{
					getXmlValue_nodesContainerList = new GetXml(CertMarkList[j]);
					orderArray[j] = getXmlValue_nodesContainerList.getnodestring("order_no");
					hashtable3.Add(Int32.Parse(orderArray[j]), j);
				}


				for (int i = 0; i < cert_code.Length; i++)
				{
					try
					{
						// A missing order number leaves both strings of that slot null. The outer
						// catch keeps a missing CertMarkLists from stopping the load.
						int k = (Int32)hashtable3[i];

						getXmlValue_nodesContainerList = new GetXml(CertMarkList[k]);
						this.cert_code[i] = getXmlValue_nodesContainerList.getnodestring("cert_code");
						this.docu_code[i] = getXmlValue_nodesContainerList.getnodestring("docu_code");
					}
					catch
					{
					}
				}
			}

			catch
			{

			}
		}

	}
}
