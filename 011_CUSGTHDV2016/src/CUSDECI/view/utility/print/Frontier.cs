/*
 * Prints a bonded-zone entry or exit goods filing list from an XML bill onto pages measured in
 * millimetres. The constructor uses GetXmlData to parse the bill's header, item, container and
 * certificate nodes into string fields and arrays, reordering items by their g_no value, and then
 * sets the page count at nine items per page. Each OnPrintPage call reloads margins and offsets
 * from PrintSetting.xml and recomputes the form frame. It then draws the blank form through
 * PrintFormat if asked, and fills in values through PrintData, which picks the first, middle or
 * last page routine from CurrentPage. init must supply the parameter object before printing,
 * because both the settings path and the system option lookup come from it.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Xml;
using System.Windows.Forms;

using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.view;
using System.Collections;

namespace com.obvolor.cusdeci.view.utility.print
{
	/// <summary>
	/// Holds every parsed bill value as a field shared by the print routines. All positions are
	/// millimetres measured from the margins, the offsets and the frame fields, which are
	/// recomputed on each page.
	/// </summary>
	public class Frontier : DocumentBase
	{
		//相关信息
		private XmlDocument  ApplyBillDocument;        //当前单据的内存表现
		/// <summary>
		/// Set through init. OnPrintPage reads its StartPath to find the settings file, and
		/// PrintData reads its system options when the check mark is on, so it must be set before
		/// any page prints.
		/// </summary>
		private com.obvolor.cusdeci.common.interfacedefination.IInitParameter m_objPara=null;

		//页边距set
		private int MarLeft;
		private int MarRight;
		private int MarTop;
		private int MarButtom;

		//打印页面设置set
		private int OffX;
		private int OfftY;
		/// <summary>
		/// True unless the settings file holds exactly "false"; copied to base.Landscape on each
		/// page.
		/// </summary>
		private bool Landscape;

		#region data
		//表头信息
		private string pre_entry_id;      //预录入编号
		private string customs_id;        //海关编号
		private string i_e_port;     //进出境口岸
		private string customsna;     //主管海关
		private string manual_no;     //备案编号
		private string i_e_date;     //进出境日期
		private string d_date;     //备案日期
		private string trade_co;     //申报单位代码
		private string trade_name;     //申报单位名称
		private string voyage_no;     //航次号
		private string taxy_rg_no;     //申报单位注册号
		private string traf_mode;     //运输方式
		private string traf_name;     //运输工具及航次号
		private string bill_no;     //提运单号
		private string owner_code;     //经营单位编码
		private string owner_name;     //经营单位名称
		private string owner_taxy_rg_no;     //经营单位注册号
		private string trade_mode;     //贸易方式
		private string trade_mode_name;     //贸易方式名称
		private string cut_mode;     //成交方式
		private string cut_mode_name;     //成交方式名称
		private string pay_way;     //征免性质
		private string lisence_no;     //许可证号
		private string trade_country;     //运抵国（地区）
		private string trade_country_name;     //运抵国（地区）名称
		private string distinate_port;     //指运港
		private string distinate_port_name;     //指运港名称
		private string district_code;     //境内货源地
		private string district_code_name;     //境内货源地名
		private string appr_no;     //批准文号
		private string trans_mode;     //监管方式
		private string fee_mark;     //运费标记
		private string fee_rate;     //运费/率/单价
		private string fee_curr;     //运费币制
		private string insur_mark;     //保费标记
		private string insur_rate;     //保费/率/总价
		private string insur_curr;     //保费币制
		private string other_mark;     //杂费标记
		private string other_rate;     //杂费/率/总价
		private string other_curr;     //杂费币制
		private string contr_no;     //合同协议号
		private string pack_no;     //件数
		private string wrap_type;     //包装种类
		private string gross_wt;     //毛重（公斤）
		private string net_wt;     //净重（公斤）
		private string Explain;     //备注
		//表体信息
		//商品项信息
		private string[] g_no;     //商品序号
		private string[] code_t;     //商品编号
		private string[] contr_item;     //项目编号
		private string[] code_s;     //附加编码
		private string[] g_name;     //商品名称规格型号
		private string[] g_model;     //商品名称规格型号
		private string[] qty_conv;     //数量1
		private string[] unit_1;     //单位1
		private string[] qty_2;     //数量2
		private string[] unit_2;     //单位2
		private string[] qty_1;     //法定数量
		private string[] g_unit;     //计量单位
		private string[] origin_country;     //原产国（地区）
		private string[] origin_country_code;     //商品税号
		private string[] decl_price;     //单价
		private string[] trade_total;     //总价
		private string[] trade_curr;     //币制
		private string[] trade_curr_code;     //币制代码
		private string[] duty_mode;     //征免方式
		/// <summary>
		/// These start as empty arrays so the print code can test Length even when the XML has no
		/// container or certificate section. GetXmlData replaces them only when those sections are
		/// read.
		/// </summary>
		private string[] container_no =new string[0];     //集装箱号
		private string[] container_model =new string[0];     
		private string[] cert_code =new string[0];     //许可证编号
		/// <summary>
		/// Allocated together with cert_code at the same length, so PrintData can pair docu_code[i]
		/// with cert_code[i].
		/// </summary>
		private string[] docu_code = new string[0];
		private string[] use_to =new string[0];     //用途
		private string    taxy;
		//表注信息
		private string username;     //录入员
		private string pre_entry_name;     //预录入单位名称
		private string agent_name;     //报关单位
		private string create_date;     //填制日期
		#endregion
		//打印加工区备案清单坐标信息
		private int ConLeft;
		private int ConTop;
		private int ConRight;
		private int ConButton;
		private int RowHeight;
		private int Space;
		//增加属地报检属地放行   
		private string type_er = "";
		/// <summary>
		/// The value "F" switches to the guaranteed-release layout: the title moves up, an extra
		/// caption appears, and the barcode uses the full customs number.
		/// </summary>
		public string ResultType
		{
			get{return m_strResultType;}
			set{m_strResultType = value;}
		}
		/// <summary>
		/// Next page to print in print-all mode. It starts at 1, and OnPrintPage resets it to 1
		/// after the last page so a later job starts again from page 1.
		/// </summary>
		private int m = 1;

		//1则为检验
		private  bool jiaoyan;
		private string m_strResultType = string.Empty;

		//为true则是进，false为出
		private bool IfImport;

		/// <summary>
		/// Leaves the bill and the item arrays unset; only the constructor that takes a document
		/// runs GetXmlData and computes Pages.
		/// </summary>
		public Frontier()
		{
		}
		/// <summary>
		/// Parses the bill right away, so any parsing exception that GetXmlData does not catch
		/// surfaces from this constructor.
		/// </summary>
		public Frontier(XmlDocument ApplyDocument,bool pass,bool IfImport)
		{
			
			jiaoyan=pass;

			this.IfImport=IfImport;
			
			this.ApplyBillDocument=ApplyDocument;

			if(this.IfImport.Equals(true))
				this.DocumentName="打印海关进境货物备案清单";
			else
				this.DocumentName="打印海关出境货物备案清单";

			// GetXmlData must run before the page count is computed, because it allocates g_no.
			this.GetXmlData();
			this.CurrentPage=1;
			// Casting to double keeps the fraction for Math.Ceiling: 20 items give 20/9 = 2.22, so
			// 3 pages, while integer division would give 2. No items give 0 pages.
			double pages=(double)g_no.Length/9;
			this.Pages=(int)Math.Ceiling(pages);
		}
		/// <summary>
		/// Stores the parameter object that supplies the settings path and system options; call
		/// this before printing.
		/// </summary>
		public void init(IInitParameter Para)
		{
			m_objPara=Para;
		}
		/// <summary>
		/// Does nothing at the start of a job; OnPrintPage manages the page counter m instead.
		/// </summary>
		protected override void OnBeginPrint(PrintEventArgs e)
		{
		}

		/// <summary>
		/// Runs once per printed page: reads settings, computes the frame, draws the form if asked,
		/// then the data. With IfPrintAll it walks pages 1 to Pages through m; otherwise it prints
		/// whatever page CurrentPage already holds.
		/// </summary>
		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			//打印设置
			try
			{
				// The settings file is read again on every page, so edits made to it between pages
				// take effect on the next page.
				XmlDocument xmlDoc=new XmlDocument();
				// With no resolver, loading does not fetch external DTDs or entities that the
				// settings file references.
				xmlDoc.XmlResolver=null;
				xmlDoc.Load(m_objPara.StartPath+"PrintSetting.xml");
				XmlNodeList nlist;
				nlist=xmlDoc.GetElementsByTagName("OffsetX");
				// Each tag is looked up by name anywhere in the file, and only the first match is
				// used. A missing tag makes nlist[0] null, so the InnerText access throws and
				// control lands in the catch.
				OffX=int.Parse(nlist[0].InnerText);
				nlist=xmlDoc.GetElementsByTagName("OffsetY");
				OfftY=int.Parse(nlist[0].InnerText);
				nlist=xmlDoc.GetElementsByTagName("Landscape");
				string LandStr=nlist[0].InnerText;
				// Only the exact lowercase text "false" gives portrait; "False" or any other text
				// gives landscape.
				if(LandStr=="false")
					Landscape=false;
				else
					Landscape=true;
				nlist=xmlDoc.GetElementsByTagName("Left");
				MarLeft=int.Parse(nlist[0].InnerText);
				nlist=xmlDoc.GetElementsByTagName("Right");
				MarRight=int.Parse(nlist[0].InnerText);
				nlist=xmlDoc.GetElementsByTagName("Top");
				MarTop=int.Parse(nlist[0].InnerText);
				nlist=xmlDoc.GetElementsByTagName("Buttom");
				MarButtom=int.Parse(nlist[0].InnerText);
			}
			catch(Exception err)
			{
				// After the message, printing continues with whatever values the fields already
				// held: zero on the first page if nothing was set. A failure partway through
				// leaves earlier fields updated and later ones unchanged.
				MessageBox.Show("页面设置错误：" + err.Message);
			}
			
			//打印加工区备案清单坐标
			ConLeft=MarLeft+OffX;
			ConTop=MarTop+OfftY+28;
			ConRight=ConLeft+193;
			ConButton=ConTop+230;
			RowHeight=8;
			Space=2;

			// Copied to the base class on every page because the settings file may have changed
			// the value.
			base.Landscape=Landscape;
			// From here on, every coordinate and rectangle size in this class is read as
			// millimetres.
			e.Graphics.PageUnit=GraphicsUnit.Millimeter;
			// The blank form is drawn before the data so the data text lands on top of the lines
			// and labels.
			if(this.PrintBackGround)
				this.PrintFormat(e);
			// With zero pages, no data is printed at all, not even the header values.
			if(this.Pages!=0)
			{
				if(this.IfPrintAll)
				{	
					// m picks the page here and overwrites CurrentPage before PrintData reads it.
					this.CurrentPage=m;
					this.PrintData(e);
					e.HasMorePages=true;
					// Example with Pages 3: the calls see m = 1, 2 and 3. The first two set
					// HasMorePages true and advance m; the third sets it false and resets m to 1.
					if(m>=this.Pages)
					{
						e.HasMorePages=false;
						m=1;
						return;
					}
					m++;
				}
				else
					this.PrintData(e);
			}
		}

		#region properties

		public int MarginLeft
		{
			get{return this.MarLeft;}
			set{this.MarLeft=value;}
		}
		public int MarginRight
		{
			get{return this.MarRight;}
			set{this.MarRight=value;}
		}
		public int MarginTop
		{
			get{return this.MarTop;}
			set{this.MarTop=value;}
		}
		public int MarginButtom
		{
			get{return this.MarButtom;}
			set{this.MarButtom=value;}
		}

		public int OffsetX
		{
			get{return this.OffX;}
			set{this.OffX=value;}
		}
		public int OffsetY
		{
			get{return this.OfftY;}
			set{this.OfftY=value;}
		}
		#endregion

		/// <summary>
		/// 画出预印单的打印范围
		/// </summary>
		public void PrintFormat(System.Drawing.Printing.PrintPageEventArgs e)
		{
			//画标题
			System.Drawing.Font Font1=new Font("宋体",15,System.Drawing.FontStyle.Bold);
			
			// Draws the blank form: title, barcode, field labels, frame, grid lines, item slots
			// and footer. It reads the frame fields, so OnPrintPage must compute them first;
			// ResultType and IfImport choose the wording and positions.
			System.Drawing.RectangleF printRect;
			PrintCode barcode;
			// In "F" mode the title sits 7 mm higher, leaving room for the "(担保验放专用)" caption,
			// which is drawn at the normal title height further down.
			if(this.ResultType=="F")
			{
				printRect=new RectangleF(MarLeft+OffX+40,MarTop+OfftY-7,120,10);  
			}
			else
			{
				printRect=new RectangleF(MarLeft+OffX+40,MarTop+OfftY,120,10);  
			}
			if(this.IfImport.Equals(true))
				e.Graphics.DrawString("中华人民共和国海关保税区进境货物备案清单",Font1,Brushes.Black,printRect);
			else
				e.Graphics.DrawString("中华人民共和国海关保税区出境货物备案清单",Font1,Brushes.Black,printRect);

			// Outside "F" mode, the barcode encodes customs_id from its tenth character onward and
			// is skipped when the number is null or nine characters or shorter; an 18-character
			// number gives its last 9 characters. In "F" mode the full number is passed, placed 15
			// mm further left, with no length check.
			if(this.ResultType!="F") //非担保
			{
				barcode=new PrintCode();
				if(customs_id!=null && customs_id.Length>9)
					barcode.PrintBarCode(customs_id.Substring(9),MarLeft+OffX+80,MarTop+OfftY+7,100,10,true,e);
			}
			else		//担保
			{
				PrintCode printCode=new PrintCode();

				printCode.PrintBarCode(customs_id,MarLeft+OffX+65,MarTop+OfftY+7,100,10,true,e);
			}
			//画框内域地址
			System.Drawing.Font Font2=new Font("楷体_GB2312",7);
			// Labels use a 7-point font, and their rectangles set where each header value will
			// sit.
			System.Drawing.RectangleF PreEntry=new RectangleF(MarLeft+OffX+20,MarTop+OfftY+23,30,10);
			e.Graphics.DrawString("预编入编号：",Font2,Brushes.Black,PreEntry);

			PreEntry=new RectangleF(MarLeft+OffX+100,MarTop+OfftY+23,30,10);
			e.Graphics.DrawString("海关编号：",Font2,Brushes.Black,PreEntry);

			PreEntry=new RectangleF(MarginLeft+OffX+100,MarginTop+OfftY+10,30,10);

			//画黑线
			System.Drawing.Pen TabLine=new Pen(System.Drawing.Color.Black,0.6F);
			System.Drawing.Font Font3;

			if(this.ResultType=="F")
			{
				Font3=new Font("宋体",13,System.Drawing.FontStyle.Bold);
				printRect=new RectangleF(MarLeft+OffX+80,MarTop+OfftY,100,10); 
				e.Graphics.DrawString("(担保验放专用)",Font3,Brushes.Black,printRect);
			}

			// Outer frame: top, bottom, left and right edges of the 193 by 230 rectangle.
			e.Graphics.DrawLine(TabLine,ConLeft,ConTop,ConRight,ConTop);
			e.Graphics.DrawLine(TabLine,ConLeft,ConButton,ConRight,ConButton);
			e.Graphics.DrawLine(TabLine,ConLeft,ConTop,ConLeft,ConButton);
			e.Graphics.DrawLine(TabLine,ConRight,ConTop,ConRight,ConButton);

			PreEntry=new RectangleF(ConLeft+Space,ConTop+Space,30,8);
			if(this.IfImport.Equals(true))
				e.Graphics.DrawString("进境口岸",Font2,Brushes.Black,PreEntry);		
			else
				e.Graphics.DrawString("出境口岸",Font2,Brushes.Black,PreEntry);		

			PreEntry=new RectangleF(ConLeft+Space+113,ConTop+Space,30,8);
			if(this.IfImport.Equals(true))
				e.Graphics.DrawString("进境日期",Font2,Brushes.Black,PreEntry);	
			else
				e.Graphics.DrawString("出境日期",Font2,Brushes.Black,PreEntry);
			
			PreEntry=new RectangleF(ConLeft+Space+150,ConTop+Space,30,8);
			e.Graphics.DrawString("备案日期",Font2,Brushes.Black,PreEntry);
		
			System.Drawing.Pen TabLine2=new Pen(System.Drawing.Color.Black,0.3F);
			// Header rows are RowHeight (8 mm) tall. Rules at ConTop+8, +16, +24, +32 and +40
			// split the top into five rows, with the remark area below the last one.
			e.Graphics.DrawLine(TabLine2,ConLeft,ConTop+RowHeight,ConRight,ConTop+RowHeight);
			
			PreEntry=new RectangleF(ConLeft+Space,ConTop+Space+RowHeight,30,8);
			e.Graphics.DrawString("区内经营单位",Font2,Brushes.Black,PreEntry);
			
			PreEntry=new RectangleF(ConLeft+Space+70,ConTop+Space+RowHeight,30,8);
			e.Graphics.DrawString("运输方式",Font2,Brushes.Black,PreEntry);
			
			PreEntry=new RectangleF(ConLeft+Space+90,ConTop+Space+RowHeight,30,8);
			e.Graphics.DrawString("运输工具名称",Font2,Brushes.Black,PreEntry);
			
			PreEntry=new RectangleF(ConLeft+Space+150,ConTop+Space+RowHeight,30,8);
			e.Graphics.DrawString("提运单号",Font2,Brushes.Black,PreEntry);

			e.Graphics.DrawLine(TabLine2,ConLeft,ConTop+RowHeight*2,ConRight,ConTop+RowHeight*2);
			
			PreEntry=new RectangleF(ConLeft+Space,ConTop+Space+RowHeight*2,30,8);
			if(this.IfImport.Equals(true))
				e.Graphics.DrawString("区内收货单位",Font2,Brushes.Black,PreEntry);
			else
				e.Graphics.DrawString("区内发货单位",Font2,Brushes.Black,PreEntry);
			
			PreEntry=new RectangleF(ConLeft+Space+70,ConTop+Space+RowHeight*2,30,8);
			e.Graphics.DrawString("贸易方式",Font2,Brushes.Black,PreEntry);
			
			
			// Vertical cell dividers. Each spans only the rows where its column split applies:
			// x+112 only in row one, x+70 across rows two and three.
			e.Graphics.DrawLine(TabLine2,ConLeft+112,ConTop,ConLeft+112,ConTop+RowHeight);
			e.Graphics.DrawLine(TabLine2,ConLeft+70,ConTop+RowHeight,ConLeft+70,ConTop+RowHeight*3);
			e.Graphics.DrawLine(TabLine2,ConLeft+150,ConTop,ConLeft+150,ConTop+RowHeight*2);
			e.Graphics.DrawLine(TabLine2,ConLeft+90,ConTop+RowHeight,ConLeft+90,ConTop+RowHeight*2);
			e.Graphics.DrawLine(TabLine2,ConLeft+110,ConTop+RowHeight*2,ConLeft+110,ConTop+RowHeight*3);
			e.Graphics.DrawLine(TabLine2,ConLeft+150,ConTop+RowHeight*3,ConLeft+150,ConTop+RowHeight*4);
			e.Graphics.DrawLine(TabLine2,ConLeft,ConTop+RowHeight*3,ConRight,ConTop+RowHeight*3);
			
			PreEntry=new RectangleF(ConLeft+Space+110,ConTop+Space+RowHeight*2,30,8);
			if(this.IfImport.Equals(true))
				e.Graphics.DrawString("起运国（地区）",Font2,Brushes.Black,PreEntry);
			else
				e.Graphics.DrawString("运抵国（地区）",Font2,Brushes.Black,PreEntry);
			
			PreEntry=new RectangleF(ConLeft+Space,ConTop+Space+RowHeight*3,30,8);
			if(this.IfImport.Equals(true))
				e.Graphics.DrawString("境内目的地",Font2,Brushes.Black,PreEntry);
			else
				e.Graphics.DrawString("境内货源地",Font2,Brushes.Black,PreEntry);
			
			PreEntry=new RectangleF(ConLeft+Space+50,ConTop+Space+RowHeight*3,30,8);
			e.Graphics.DrawString("成交方式",Font2,Brushes.Black,PreEntry);
			e.Graphics.DrawLine(TabLine2,ConLeft+49,ConTop+RowHeight*3,ConLeft+49,ConTop+RowHeight*4);
			
			PreEntry=new RectangleF(ConLeft+Space+80,ConTop+Space+RowHeight*3,30,8);
			e.Graphics.DrawString("运费",Font2,Brushes.Black,PreEntry);
			
			PreEntry=new RectangleF(ConLeft+Space+120,ConTop+Space+RowHeight*3,30,8);
			e.Graphics.DrawString("保费",Font2,Brushes.Black,PreEntry);
			
			PreEntry=new RectangleF(ConLeft+Space+150,ConTop+Space+RowHeight*3,30,8);
			e.Graphics.DrawString("杂费",Font2,Brushes.Black,PreEntry);

			e.Graphics.DrawLine(TabLine2,ConLeft,ConTop+RowHeight*4,ConRight,ConTop+RowHeight*4);
			
			PreEntry=new RectangleF(ConLeft+Space,ConTop+Space+RowHeight*4,30,8);
			e.Graphics.DrawString("合同协议号",Font2,Brushes.Black,PreEntry);
			
			PreEntry=new RectangleF(ConLeft+Space+50,ConTop+Space+RowHeight*4,30,8);
			e.Graphics.DrawString("毛重（公斤）",Font2,Brushes.Black,PreEntry);
			
			PreEntry=new RectangleF(ConLeft+Space+85,ConTop+Space+RowHeight*4,30,8);
			e.Graphics.DrawString("净重（公斤）",Font2,Brushes.Black,PreEntry);
			
			PreEntry=new RectangleF(ConLeft+Space+123,ConTop+Space+RowHeight*4,30,8);
			e.Graphics.DrawString("随附单据",Font2,Brushes.Black,PreEntry);
			e.Graphics.DrawLine(TabLine2,ConLeft+49,ConTop+RowHeight*4,ConLeft+49,ConTop+RowHeight*5);
			e.Graphics.DrawLine(TabLine2,ConLeft+84,ConTop+RowHeight*4,ConLeft+84,ConTop+RowHeight*5);
			e.Graphics.DrawLine(TabLine2,ConLeft+80,ConTop+RowHeight*3,ConLeft+80,ConTop+RowHeight*4);
			e.Graphics.DrawLine(TabLine2,ConLeft+120,ConTop+RowHeight*3,ConLeft+120,ConTop+RowHeight*5);
			e.Graphics.DrawLine(TabLine2,ConLeft+150,ConTop+RowHeight*3,ConLeft+150,ConTop+RowHeight*4);
			
			
			PreEntry=new RectangleF(ConLeft,ConTop+Space+RowHeight*5,30,8);
			e.Graphics.DrawString("备注",Font2,Brushes.Black,PreEntry);
			e.Graphics.DrawLine(TabLine2,ConLeft,ConTop+RowHeight*5,ConRight,ConTop+RowHeight*5);


			// The item heading band lies between ConTop+63 and ConTop+68, and the item slots start
			// just below it.
			e.Graphics.DrawLine(TabLine2,ConLeft,ConTop+68,ConRight,ConTop+68);
			e.Graphics.DrawLine(TabLine2,ConLeft,ConTop+63,ConRight,ConTop+63);
			PreEntry=new RectangleF(ConLeft+Space,ConTop+64,10,10);
			e.Graphics.DrawString("项号",Font2,Brushes.Black,PreEntry);
			
			PreEntry=new RectangleF(ConLeft+Space+10,ConTop+64,20,10);
			e.Graphics.DrawString("商品编号",Font2,Brushes.Black,PreEntry);
			
			PreEntry=new RectangleF(ConLeft+Space+30,ConTop+64,60,10);
			e.Graphics.DrawString("商品名称、规格型号",Font2,Brushes.Black,PreEntry);
			
			PreEntry=new RectangleF(ConLeft+Space+80,ConTop+64,30,10);
			e.Graphics.DrawString("数量及单位",Font2,Brushes.Black,PreEntry);
			
			PreEntry=new RectangleF(ConLeft+Space+102,ConTop+64,60,10);
			e.Graphics.DrawString("最终目的国（地区）单价",Font2,Brushes.Black,PreEntry);

			PreEntry=new RectangleF(ConLeft+Space+153,ConTop+64,30,10);
			e.Graphics.DrawString("总价",Font2,Brushes.Black,PreEntry);
			
			// The last two headings sit at fixed offsets from ConLeft, without the Space inset.
			PreEntry=new RectangleF(ConLeft+174,ConTop+64,30,10);
			e.Graphics.DrawString("币制",Font2,Brushes.Black,PreEntry);
			
			PreEntry=new RectangleF(ConLeft+184,ConTop+64,30,10);
			e.Graphics.DrawString("征免",Font2,Brushes.Black,PreEntry);
			
			//画虚线
			System.Drawing.Pen TabLine3=new Pen(System.Drawing.Color.Black,0.3F);
			TabLine3.DashStyle=System.Drawing.Drawing2D.DashStyle.Dot;
			// Dotted rules every 13 mm, from ConTop+81 to ConTop+172, split the item area into
			// nine slots. This matches nine items per page and the 13 mm row pitch used by the
			// page routines.
			e.Graphics.DrawLine(TabLine3,ConLeft,ConTop+68+13,ConRight,ConTop+68+13);
			e.Graphics.DrawLine(TabLine3,ConLeft,ConTop+68+26,ConRight,ConTop+68+26);
			e.Graphics.DrawLine(TabLine3,ConLeft,ConTop+68+39,ConRight,ConTop+68+39);
			e.Graphics.DrawLine(TabLine3,ConLeft,ConTop+68+52,ConRight,ConTop+68+52);
			e.Graphics.DrawLine(TabLine3,ConLeft,ConTop+68+65,ConRight,ConTop+68+65);
			e.Graphics.DrawLine(TabLine3,ConLeft,ConTop+68+78,ConRight,ConTop+68+78);
			e.Graphics.DrawLine(TabLine3,ConLeft,ConTop+68+91,ConRight,ConTop+68+91);
			e.Graphics.DrawLine(TabLine3,ConLeft,ConTop+68+104,ConRight,ConTop+68+104);

			// The footer starts at ConTop+183. The vertical rule at x+130 marks off the customs
			// review box down to the frame bottom.
			e.Graphics.DrawLine(TabLine2,ConLeft,ConTop+183,ConRight,ConTop+183);
			
			PreEntry=new RectangleF(ConLeft+Space,ConTop+Space+183,30,8);
			e.Graphics.DrawString("录入员",Font2,Brushes.Black,PreEntry);
			
			PreEntry=new RectangleF(ConLeft+Space+30,ConTop+Space+183,30,8);
			e.Graphics.DrawString("录入单位",Font2,Brushes.Black,PreEntry);
			
			e.Graphics.DrawLine(TabLine2,ConLeft,ConTop+194,ConLeft+60,ConTop+194);
			e.Graphics.DrawLine(TabLine2,ConLeft+60,ConTop+183,ConLeft+60,ConTop+194);
			e.Graphics.DrawLine(TabLine2,ConLeft+130,ConTop+183,ConLeft+130,ConButton);
			PreEntry=new RectangleF(ConLeft+70,ConTop+Space+183,60,10);
			e.Graphics.DrawString("兹声明以上申报无讹并承担法律责任",Font2,Brushes.Black,PreEntry);
			
			PreEntry=new RectangleF(ConLeft+Space,ConTop+Space+196,30,8);
			e.Graphics.DrawString("报关员",Font2,Brushes.Black,PreEntry);
			
			PreEntry=new RectangleF(ConLeft+Space,ConTop+Space+212,30,8);
			e.Graphics.DrawString("单位地址",Font2,Brushes.Black,PreEntry);
			
			PreEntry=new RectangleF(ConLeft+Space,ConTop+Space+225,30,8);
			e.Graphics.DrawString("邮编",Font2,Brushes.Black,PreEntry);
			
			PreEntry=new RectangleF(ConLeft+Space+70,ConTop+Space+206,30,10);
			e.Graphics.DrawString("申报单位",Font2,Brushes.Black,PreEntry);

			PreEntry=new RectangleF(ConLeft+Space+70,ConTop+Space+225,30,10);
			e.Graphics.DrawString("填制日期",Font2,Brushes.Black,PreEntry);
			
			PreEntry=new RectangleF(ConLeft+Space+130,ConTop+Space+183,70,8);
			e.Graphics.DrawString("海关备案审核",Font2,Brushes.Black,PreEntry);
			
			PreEntry=new RectangleF(ConLeft+Space+130,ConTop+Space+225,20,8);
			e.Graphics.DrawString("审核日期",Font2,Brushes.Black,PreEntry);
		}

		/// <summary>
		/// Fills values onto the form: header fields, the optional watermark and note, fee strings,
		/// document lists and footer, then passes the item rows to one page routine. Header values
		/// are drawn on every page, not only the first.
		/// </summary>
		private void PrintData(PrintPageEventArgs e)
		{
			//打印备案清单数据
			System.Drawing.Font Font1=new Font("宋体",9);  //内容字体

			//预录入编号
			System.Drawing.RectangleF PreEntry;
			// Header values use a 9-point font and sit to the right of the labels that PrintFormat
			// draws.
			PreEntry=new RectangleF(MarLeft+OffX+40,MarTop+OfftY+23,40,10); 
			e.Graphics.DrawString(pre_entry_id,Font1,Brushes.Black,PreEntry);

		
			// The watermark is drawn early so later text paints over it. When the KSDPro option
			// equals "2", a 40-point text goes at the top left; otherwise a 50-point text goes in
			// the middle, at ConTop+2+8*9-21, which is ConTop+53.
			if(this.jiaoyan)
			{
				if(m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().KSDPro.Equals("2"))
				{
					Font Font3=new Font("宋体",40,System.Drawing.FontStyle.Regular);
					PreEntry=new RectangleF(MarLeft+OffX+10,MarTop+OfftY+7,100,30);
					e.Graphics.DrawString("校验单",Font3,Brushes.Gray,PreEntry);
				}
				else
				{
					System.Drawing.Font Font2=new Font("宋体",50,System.Drawing.FontStyle.Regular);
					PreEntry=new RectangleF(MarLeft+OffX+70,ConTop+Space+RowHeight*9-21,90,30);
					e.Graphics.DrawString("校 验 单",Font2,Brushes.Gray,PreEntry);
				}
			}
			//增加属地报检属地放行            
			if(type_er=="1")                                                                             
			{
				System.Drawing.RectangleF PreEntry1=new RectangleF(MarLeft+OffX+165,MarTop+OfftY,40,10); 
				e.Graphics.DrawString("属地申报，口岸验放",Font1,Brushes.Black,PreEntry1);
			}

			PreEntry=new RectangleF(MarLeft+OffX+120,MarTop+OfftY+23,40,10); 
			e.Graphics.DrawString(customs_id,Font1,Brushes.Black,PreEntry);

			PreEntry=new RectangleF(ConLeft+Space+15,ConTop+Space+3,30,8); 
			e.Graphics.DrawString(this.customsna,Font1,Brushes.Black,PreEntry);
 

			PreEntry=new RectangleF(ConLeft+Space+45,ConTop+Space+3,30,8); 
			e.Graphics.DrawString(this.i_e_port,Font1,Brushes.Black,PreEntry);

			PreEntry=new RectangleF(ConLeft+Space+120,ConTop+Space+3,30,8); 
			e.Graphics.DrawString(this.i_e_date,Font1,Brushes.Black,PreEntry);
	
			PreEntry=new RectangleF(ConLeft+Space+165,ConTop+Space+3,30,8); 
			e.Graphics.DrawString(this.d_date,Font1,Brushes.Black,PreEntry);

			// Each company row holds two lines: the name in a 4 mm high box at the top of the row,
			// and the code 4 mm lower.
			PreEntry=new RectangleF(ConLeft+Space+20,ConTop+Space+RowHeight-1,70,4); 
			e.Graphics.DrawString(this.trade_name,Font1,Brushes.Black,PreEntry);

			PreEntry=new RectangleF(ConLeft+Space+20,ConTop+Space+RowHeight+3,40,4); 
			e.Graphics.DrawString(this.trade_co,Font1,Brushes.Black,PreEntry);

			// The registration number is printed in parentheses only when something other than
			// whitespace remains after Trim; a value of only spaces prints nothing.
			if(!this.taxy_rg_no.Trim().Equals(""))
			{
				PreEntry=new RectangleF(ConLeft+Space+35,ConTop+Space+RowHeight+3,40,4); 
				e.Graphics.DrawString("("+taxy_rg_no+")",Font1,Brushes.Black,PreEntry);
			}


			PreEntry=new RectangleF(ConLeft+Space+70,ConTop+Space+RowHeight+3,30,8); 
			e.Graphics.DrawString(this.traf_mode,Font1,Brushes.Black,PreEntry);

			PreEntry=new RectangleF(ConLeft+Space+110,ConTop+Space+RowHeight+3,50,8); 
			// The transport name and voyage are joined by "/"; an empty voyage leaves the text
			// ending in "/".
			e.Graphics.DrawString(this.traf_name+"/"+this.voyage_no,Font1,Brushes.Black,PreEntry);

			PreEntry=new RectangleF(ConLeft+Space+151,ConTop+Space+RowHeight+3,40,8);
			e.Graphics.DrawString(this.bill_no,Font1,Brushes.Black,PreEntry);

			PreEntry=new RectangleF(ConLeft+Space+20,ConTop+Space+RowHeight*2,70,4);
			e.Graphics.DrawString(this.owner_name,Font1,Brushes.Black,PreEntry);

			PreEntry=new RectangleF(ConLeft+Space+20,ConTop+Space+RowHeight*2+3,40,4);
			e.Graphics.DrawString(this.owner_code,Font1,Brushes.Black,PreEntry);

			if(!this.owner_taxy_rg_no.Trim().Equals(""))
			{
				PreEntry=new RectangleF(ConLeft+Space+35,ConTop+Space+RowHeight*2+3,40,4);
				e.Graphics.DrawString("("+this.owner_taxy_rg_no+")",Font1,Brushes.Black,PreEntry);
			}

			PreEntry=new RectangleF(ConLeft+Space+70,ConTop+Space+RowHeight*2+3,25,4);
			e.Graphics.DrawString(this.trade_mode_name,Font1,Brushes.Black,PreEntry);

			PreEntry=new RectangleF(ConLeft+Space+95,ConTop+Space+RowHeight*2+3,30,4);
			e.Graphics.DrawString(this.trade_mode,Font1,Brushes.Black,PreEntry);

			PreEntry=new RectangleF(ConLeft+Space+115,ConTop+Space+RowHeight*2+3,45,4);
			e.Graphics.DrawString(this.trade_country_name,Font1,Brushes.Black,PreEntry);

			PreEntry=new RectangleF(ConLeft+Space+150,ConTop+Space+RowHeight*2+3,15,4);
			e.Graphics.DrawString(this.trade_country,Font1,Brushes.Black,PreEntry);

			PreEntry=new RectangleF(ConLeft+Space+17,ConTop+Space+RowHeight*3,30,4);
			e.Graphics.DrawString(this.district_code_name,Font1,Brushes.Black,PreEntry);

			PreEntry=new RectangleF(ConLeft+Space+17,ConTop+Space+RowHeight*3+3,40,4);
			e.Graphics.DrawString(this.district_code,Font1,Brushes.Black,PreEntry);

			PreEntry=new RectangleF(ConLeft+Space+65,ConTop+Space+RowHeight*3,30,8);
			e.Graphics.DrawString(this.trans_mode,Font1,Brushes.Black,PreEntry);

			// Fee text is currency/rate/mark, and an empty currency prints as "000": currency "",
			// rate "1.5" and mark "1" print as "000/1.5/1". Insurance and other fees follow the
			// same rule.
			PreEntry=new RectangleF(ConLeft+Space+87,ConTop+Space+RowHeight*3,40,8);
			if(this.fee_curr=="")
				e.Graphics.DrawString("000/"+this.fee_rate+"/"+this.fee_mark,Font1,Brushes.Black,PreEntry);
			else
				e.Graphics.DrawString(this.fee_curr+"/"+this.fee_rate+"/"+this.fee_mark,Font1,Brushes.Black,PreEntry);

			PreEntry=new RectangleF(ConLeft+Space+127,ConTop+Space+RowHeight*3,40,8);
			if(this.insur_curr=="")
				e.Graphics.DrawString("000/"+this.insur_rate+"/"+this.insur_mark,Font1,Brushes.Black,PreEntry);
			else
				e.Graphics.DrawString(this.insur_curr+"/"+this.insur_rate+"/"+this.insur_mark,Font1,Brushes.Black,PreEntry);


			PreEntry=new RectangleF(ConLeft+Space+157,ConTop+Space+RowHeight*3,30,8);
			if(this.other_curr=="")
				e.Graphics.DrawString("000/"+this.other_rate+"/"+this.other_mark,Font1,Brushes.Black,PreEntry);
			else
				e.Graphics.DrawString(this.other_curr+"/"+this.other_rate+"/"+this.other_mark,Font1,Brushes.Black,PreEntry);

			PreEntry=new RectangleF(ConLeft+Space+16,ConTop+Space+RowHeight*4,40,8);
			e.Graphics.DrawString(this.contr_no,Font1,Brushes.Black,PreEntry);

			PreEntry=new RectangleF(ConLeft+Space+70,ConTop+Space+RowHeight*4,30,8);
			e.Graphics.DrawString(this.gross_wt,Font1,Brushes.Black,PreEntry);

			PreEntry=new RectangleF(ConLeft+Space+105,ConTop+Space+RowHeight*4,30,8);
			e.Graphics.DrawString(this.net_wt,Font1,Brushes.Black,PreEntry);

			PreEntry=new RectangleF(ConLeft+Space+150,ConTop+Space+RowHeight*4,30,8);
			// Document codes are joined with ", " and the last two characters dropped: ["A","B"]
			// builds "A, B, " and prints "A, B". An empty list prints nothing.
			if(this.docu_code.Length!=0)
			{
				string s="";
				for(int i=0;i<this.docu_code.Length;i++)
				{
					s+=this.docu_code[i]+", ";
				}
				e.Graphics.DrawString(s.Substring(0,s.Length-2),Font1,Brushes.Black,PreEntry);
			}
			PreEntry=new RectangleF(ConLeft+25,ConTop+Space+RowHeight*5+5,150,4);
			e.Graphics.DrawString(this.Explain,Font1,Brushes.Black,PreEntry);
			// One certificate prints as docu_code：cert_code. Several print as pairs joined by ",",
			// with the final comma removed, for example A：1,B：2. The pairing by index works
			// because both arrays share the same length.
			if(this.cert_code.Length!=0)
			{
				if(this.cert_code.Length==1)
				{
					PreEntry=new RectangleF(ConLeft+25,ConTop+Space+RowHeight*6+2,150,4);
					e.Graphics.DrawString("随附单证号："+ this.docu_code[0] + "：" +this.cert_code[0],Font1,Brushes.Black,PreEntry);
				}
				else
				{
					PreEntry=new RectangleF(ConLeft+25,ConTop+Space+RowHeight*6+2,150,4);
					string temp="";
					for(int i=0;i<this.cert_code.Length;i++)
					{
						temp=temp+docu_code[i]+"："+cert_code[i]+",";
					}
					e.Graphics.DrawString("随附单证号："+temp.Substring(0,temp.Length-1),Font1,Brushes.Black,PreEntry);
				}

			}
			// Containers print as a comma-separated list after the label. With more than one, the
			// box height doubles to 8 mm so the text can wrap onto a second line.
			if(this.container_no.Length!=0)
			{
				if(this.container_no.Length==1)
				{
					PreEntry=new RectangleF(ConLeft+25,ConTop+Space+RowHeight*7,150,4);
					e.Graphics.DrawString("集装箱号："+this.container_no[0],Font1,Brushes.Black,PreEntry);
				}
				else
				{
					PreEntry=new RectangleF(ConLeft+25,ConTop+Space+RowHeight*7,150,8);
					string temp="";
					for(int i=0;i<this.container_no.Length;i++)
					{
						temp=temp+container_no[i]+",";
					}
					e.Graphics.DrawString("集装箱号："+temp.Substring(0,temp.Length-1),Font1,Brushes.Black,PreEntry);
				}	
			}


			// Footer values: the entry clerk under its label, then the fill date and the agent
			// name in the declaring-unit box.
			PreEntry=new RectangleF(ConLeft+Space+3,ConTop+Space+187,30,8);
			e.Graphics.DrawString(username,Font1,Brushes.Black,PreEntry);

			PreEntry=new RectangleF(ConLeft+Space+85,ConTop+Space+225,30,10);
			e.Graphics.DrawString(this.create_date,Font1,Brushes.Black,PreEntry);

			
			PreEntry=new RectangleF(ConLeft+Space+73,ConTop+Space+213,50,10);
			e.Graphics.DrawString(this.agent_name,Font1,Brushes.Black,PreEntry);

			// With no items, no item rows are printed; the header values above are already drawn.
			if(this.Pages==0)
				return;
			// Page 1 always takes the first-page routine, even when it is also the last page, so a
			// one-page bill never reaches PrintLastPage.
			if(this.CurrentPage==1)
			{
				this.PrintFirstPage(e);
			}
			else if(this.CurrentPage == this.Pages)
			{
				this.PrintLastPage(e);
			}
			else
			{
				this.PrintMidPage(e);
			}
		}

		private void PrintFirstPage(PrintPageEventArgs e)
		{
			// Num is the smaller of nine and the item count: 5 items fill 5 slots, 20 items fill
			// 9.
			int Num=0;
			if(this.g_no.Length>9)
				Num=9;
			else
				Num=this.g_no.Length;
			System.Drawing.Font Font1=new Font("宋体",9,System.Drawing.FontStyle.Regular);
			System.Drawing.RectangleF PreEntry=new RectangleF(MarLeft+OffX+10,MarTop+OfftY,20,10);
			e.Graphics.DrawString("主页",Font1,Brushes.Black,PreEntry);
			// The page number is drawn twice on the same line, at x+160 and at x+80.
			PreEntry=new RectangleF(MarLeft+OffX+160,MarTop+OfftY+23,30,10);
			e.Graphics.DrawString("Page "+this.CurrentPage,Font1,Brushes.Black,PreEntry);

			PreEntry=new RectangleF(MarLeft+OffX+80,MarTop+OfftY+23,30,10);
			e.Graphics.DrawString("Page "+this.CurrentPage,Font1,Brushes.Black,PreEntry);
			for(int i=0;i<Num;i++)
			{
				PreEntry=new RectangleF(ConLeft+1,ConTop+70+13*i,10,4);
				//项号
				e.Graphics.DrawString(i+1+"",Font1,Brushes.Black,PreEntry);
				PreEntry=new RectangleF(ConLeft+1,ConTop+70+13*i+3,10,4);
				e.Graphics.DrawString(this.contr_item[i],Font1,Brushes.Black,PreEntry);
				PreEntry=new RectangleF(ConLeft+6,ConTop+70+13*i,20,10);
				// The commodity code and the supplementary code are joined with no separator.
				e.Graphics.DrawString(this.code_t[i] + this.code_s[i],Font1,Brushes.Black,PreEntry);//商品编号
				
				PreEntry=new RectangleF(ConLeft+25,ConTop+70+13*i,52,7);
				String s="";
				s=this.g_name[i];
				e.Graphics.DrawString(s,Font1,Brushes.Black,PreEntry);//商品名称规格型号

				PreEntry=new RectangleF(ConLeft+25,ConTop+70+13*i+7,52,8);
				String s1="";
				s1=this.g_model[i];
				e.Graphics.DrawString(s1,Font1,Brushes.Black,PreEntry);

				PreEntry=new RectangleF(ConLeft+74,ConTop+70+13*i,40,4);
				//数量及单位
				e.Graphics.DrawString(this.qty_conv[i]+this.unit_1[i],Font1,Brushes.Black,PreEntry);
				PreEntry=new RectangleF(ConLeft+74,ConTop+70+13*i+3,40,4);
				//数量及单位
				e.Graphics.DrawString(this.qty_2[i]+this.unit_2[i],Font1,Brushes.Black,PreEntry);
				PreEntry=new RectangleF(ConLeft+74,ConTop+70+13*i+8,40,4);
				//数量及单位
				e.Graphics.DrawString(this.qty_1[i]+this.g_unit[i],Font1,Brushes.Black,PreEntry);

				PreEntry=new RectangleF(ConLeft+102,ConTop+70+13*i,25,7);
				e.Graphics.DrawString(this.origin_country[i],Font1,Brushes.Black,PreEntry);

				PreEntry=new RectangleF(ConLeft+125,ConTop+70+13*i,60,4);
				//最终目的国（地区）单价
				e.Graphics.DrawString(decl_price[i],Font1,Brushes.Black,PreEntry);
				PreEntry=new RectangleF(ConLeft+Space+103,ConTop+70+13*i+7,27,4);
				
				e.Graphics.DrawString(this.origin_country_code[i],Font1,Brushes.Black,PreEntry);

				PreEntry=new RectangleF(ConLeft+Space+150,ConTop+70+13*i,60,4);
				e.Graphics.DrawString(this.trade_total[i],Font1,Brushes.Black,PreEntry);

				PreEntry=new RectangleF(ConLeft+Space+174,ConTop+70+13*i,10,4);
				e.Graphics.DrawString(this.trade_curr[i],Font1,Brushes.Black,PreEntry);
				
				PreEntry=new RectangleF(ConLeft+Space+172,ConTop+70+13*i+5,10,4);
				e.Graphics.DrawString(this.trade_curr_code[i],Font1,Brushes.Black,PreEntry);
				
				PreEntry=new RectangleF(ConLeft+Space+179,ConTop+70+13*i,30,4);
				e.Graphics.DrawString(this.duty_mode[i],Font1,Brushes.Black,PreEntry);
				
				PreEntry=new RectangleF(ConLeft+Space+179,ConTop+70+13*i+5,30,5);
				e.Graphics.DrawString(this.use_to[i],Font1,Brushes.Black,PreEntry);
			}
		}

		/// <summary>
		/// Prints a full block of nine items on pages between the first and the last. Page p covers
		/// indexes (p-1)*9 to p*9-1, so page 2 prints indexes 9 to 17 into slots 0 to 8. All nine
		/// indexes exist, because this routine only runs when CurrentPage is below Pages, the item
		/// count over nine rounded up.
		/// </summary>
		private void PrintMidPage(PrintPageEventArgs e)
		{
			// Line is the exclusive end index of this page's block.
			int Line=this.CurrentPage*9;
			System.Drawing.Font Font1=new Font("宋体",9,System.Drawing.FontStyle.Regular);
			
			System.Drawing.RectangleF PreEntry=new RectangleF(MarLeft+OffX+10,MarTop+OfftY,20,10);
			e.Graphics.DrawString("辅页",Font1,Brushes.Black,PreEntry);
			PreEntry=new RectangleF(MarLeft+OffX+160,MarTop+OfftY+23,30,10);
			e.Graphics.DrawString("Page "+this.CurrentPage,Font1,Brushes.Black,PreEntry);

			PreEntry=new RectangleF(MarLeft+OffX+80,MarTop+OfftY+23,30,10);
			e.Graphics.DrawString("Page "+this.CurrentPage,Font1,Brushes.Black,PreEntry);
			for(int j=(this.CurrentPage-1)*9;j<Line;j++)
			{
				// The slot offset j-(CurrentPage-1)*9 turns the overall index back into a slot
				// from 0 to 8 for the vertical position.
				PreEntry=new RectangleF(ConLeft+Space+1,ConTop+70+13*(j-(this.CurrentPage-1)*9),10,10);
				e.Graphics.DrawString(j+1+"",Font1,Brushes.Black,PreEntry);

				//分行输出
				PreEntry=new RectangleF(ConLeft+1,ConTop+81+13*(j-(this.CurrentPage-1)*9)+3,10,10);
				e.Graphics.DrawString(this.contr_item[j],Font1,Brushes.Black,PreEntry);

				PreEntry=new RectangleF(ConLeft+Space+6,ConTop+70+13*(j-(this.CurrentPage-1)*9),20,10);
				e.Graphics.DrawString(this.code_t[j]+this.code_s[j],Font1,Brushes.Black,PreEntry);
				
				PreEntry=new RectangleF(ConLeft+25,ConTop+70+13*(j-(this.CurrentPage-1)*9),52,7);
				string s="";
				s=this.g_name[j];
				e.Graphics.DrawString(s,Font1,Brushes.Black,PreEntry);

				PreEntry=new RectangleF(ConLeft+25,ConTop+70+13*(j-(this.CurrentPage-1)*9)+7,52,7);
				s="";
				s=this.g_model[j];
				e.Graphics.DrawString(s,Font1,Brushes.Black,PreEntry);

				PreEntry=new RectangleF(ConLeft+74,ConTop+70+13*(j-(this.CurrentPage-1)*9),40,4);
				//数量及单位
				e.Graphics.DrawString(this.qty_conv[j]+this.unit_1[j],Font1,Brushes.Black,PreEntry);
				PreEntry=new RectangleF(ConLeft+74,ConTop+70+13*(j-(this.CurrentPage-1)*9)+3,40,4);
				//数量及单位
				e.Graphics.DrawString(this.qty_2[j]+this.unit_2[j],Font1,Brushes.Black,PreEntry);
				PreEntry=new RectangleF(ConLeft+74,ConTop+70+13*(j-(this.CurrentPage-1)*9)+8,40,4);
				//数量及单位
				e.Graphics.DrawString(this.qty_1[j]+this.g_unit[j],Font1,Brushes.Black,PreEntry);

				PreEntry=new RectangleF(ConLeft+101,ConTop+70+13*(j-(this.CurrentPage-1)*9),25,7);
				e.Graphics.DrawString(this.origin_country[j],Font1,Brushes.Black,PreEntry);

				PreEntry=new RectangleF(ConLeft+125,ConTop+70+13*(j-(this.CurrentPage-1)*9),60,4);
				e.Graphics.DrawString(this.decl_price[j],Font1,Brushes.Black,PreEntry);
				PreEntry=new RectangleF(ConLeft+Space+103,ConTop+70+13*(j-(this.CurrentPage-1)*9)+7,27,4);
				e.Graphics.DrawString(this.origin_country_code[j],Font1,Brushes.Black,PreEntry);

				PreEntry=new RectangleF(ConLeft+Space+150,ConTop+70+13*(j-(this.CurrentPage-1)*9),60,4);
				e.Graphics.DrawString(this.trade_total[j],Font1,Brushes.Black,PreEntry);

				PreEntry=new RectangleF(ConLeft+Space+174,ConTop+70+13*(j-(this.CurrentPage-1)*9),30,4);
				e.Graphics.DrawString(this.trade_curr[j],Font1,Brushes.Black,PreEntry);
				
				PreEntry=new RectangleF(ConLeft+Space+171,ConTop+70+13*(j-(this.CurrentPage-1)*9)+3,30,4);
				e.Graphics.DrawString(this.trade_curr_code[j],Font1,Brushes.Black,PreEntry);
				


				PreEntry=new RectangleF(ConLeft+Space+180,ConTop+70+13*(j-(this.CurrentPage-1)*9),30,4);
				e.Graphics.DrawString(this.duty_mode[j],Font1,Brushes.Black,PreEntry);

				PreEntry=new RectangleF(ConLeft+Space+180,ConTop+70+13*(j-(this.CurrentPage-1)*9)+4,30,4);
				e.Graphics.DrawString(this.use_to[j],Font1,Brushes.Black,PreEntry);

			}

		}

		/// <summary>
		/// Prints the remaining items on the last page, from (Pages-1)*9 to the end. With 20 items
		/// and 3 pages, indexes 18 and 19 go into slots 0 and 1. CurrentPage equals Pages here, so
		/// the slot offset uses the same base as the start of the loop.
		/// </summary>
		private void PrintLastPage(PrintPageEventArgs e)
		{
			// Last is the total item count, the exclusive end of the loop.
			int Last=this.g_no.Length;
			System.Drawing.Font Font1=new Font("宋体",9,System.Drawing.FontStyle.Regular);
			
			System.Drawing.RectangleF PreEntry=new RectangleF(MarLeft+OffX+10,MarTop+OfftY,20,10);
			e.Graphics.DrawString("辅页",Font1,Brushes.Black,PreEntry);
			PreEntry=new RectangleF(MarLeft+OffX+160,MarTop+OfftY+23,30,10);
			e.Graphics.DrawString("Page "+this.CurrentPage,Font1,Brushes.Black,PreEntry);
			PreEntry=new RectangleF(MarLeft+OffX+80,MarTop+OfftY+23,30,10);
			e.Graphics.DrawString("Page "+this.CurrentPage,Font1,Brushes.Black,PreEntry);

			for(int j=(this.Pages-1)*9;j<Last;j++)
			{
				PreEntry=new RectangleF(ConLeft+1,ConTop+70+13*(j-(this.CurrentPage-1)*9),10,10);
				e.Graphics.DrawString(""+(j+1),Font1,Brushes.Black,PreEntry);

				//分行输出
				PreEntry=new RectangleF(ConLeft+1,ConTop+70+13*(j-(this.CurrentPage-1)*9)+3,10,10);
				e.Graphics.DrawString(this.contr_item[j],Font1,Brushes.Black,PreEntry);

				PreEntry=new RectangleF(ConLeft+6,ConTop+70+13*(j-(this.CurrentPage-1)*9),20,10);
				e.Graphics.DrawString(this.code_t[j]+this.code_s[j],Font1,Brushes.Black,PreEntry);

				PreEntry=new RectangleF(ConLeft+25,ConTop+70+13*(j-(this.CurrentPage-1)*9),52,7);
				string s="";
				s=this.g_name[j];
				e.Graphics.DrawString(s,Font1,Brushes.Black,PreEntry);

				PreEntry=new RectangleF(ConLeft+25,ConTop+70+13*(j-(this.CurrentPage-1)*9)+7,52,7);
				s="";
				s=this.g_model[j];
				e.Graphics.DrawString(s,Font1,Brushes.Black,PreEntry);

				PreEntry=new RectangleF(ConLeft+74,ConTop+70+13*(j-(this.CurrentPage-1)*9),40,4);
				//数量及单位
				e.Graphics.DrawString(this.qty_conv[j]+this.unit_1[j],Font1,Brushes.Black,PreEntry);

				PreEntry=new RectangleF(ConLeft+74,ConTop+70+13*(j-(this.CurrentPage-1)*9)+3,40,4);
				//数量及单位
				e.Graphics.DrawString(this.qty_2[j]+this.unit_2[j],Font1,Brushes.Black,PreEntry);

				PreEntry=new RectangleF(ConLeft+74,ConTop+70+13*(j-(this.CurrentPage-1)*9)+8,40,4);
				//数量及单位
				e.Graphics.DrawString(this.qty_1[j]+this.g_unit[j],Font1,Brushes.Black,PreEntry);

				PreEntry=new RectangleF(ConLeft+102,ConTop+70+13*(j-(this.CurrentPage-1)*9),25,7);
				e.Graphics.DrawString(this.origin_country[j],Font1,Brushes.Black,PreEntry);

				PreEntry=new RectangleF(ConLeft+125,ConTop+70+13*(j-(this.CurrentPage-1)*9),60,4);
				e.Graphics.DrawString(this.decl_price[j],Font1,Brushes.Black,PreEntry);
				PreEntry=new RectangleF(ConLeft+Space+103,ConTop+70+13*(j-(this.CurrentPage-1)*9)+7,60,4);
				e.Graphics.DrawString(this.origin_country_code[j],Font1,Brushes.Black,PreEntry);

				PreEntry=new RectangleF(ConLeft+Space+150,ConTop+70+13*(j-(this.CurrentPage-1)*9),60,4);
				e.Graphics.DrawString(this.trade_total[j],Font1,Brushes.Black,PreEntry);

				PreEntry=new RectangleF(ConLeft+Space+174,ConTop+70+13*(j-(this.CurrentPage-1)*9),30,4);
				e.Graphics.DrawString(this.trade_curr[j],Font1,Brushes.Black,PreEntry);

				PreEntry=new RectangleF(ConLeft+Space+174,ConTop+70+13*(j-(this.CurrentPage-1)*9)+4,30,4);
				e.Graphics.DrawString(this.trade_curr_code[j],Font1,Brushes.Black,PreEntry);

				PreEntry=new RectangleF(ConLeft+Space+181,ConTop+70+13*(j-(this.CurrentPage-1)*9),30,4);
				e.Graphics.DrawString(this.duty_mode[j],Font1,Brushes.Black,PreEntry);

				PreEntry=new RectangleF(ConLeft+Space+181,ConTop+70+13*(j-(this.CurrentPage-1)*9)+4,30,4);
				e.Graphics.DrawString(this.use_to[j],Font1,Brushes.Black,PreEntry);
			}

		}



		/// <summary>
		/// 取得XML中的数据
		/// </summary>
		private void GetXmlData()
		{
			// Reads the bill into fields in a fixed order: header elements, then item lines, then
			// the container and certificate lists. Items, containers and certificates are each
			// reordered by a numeric key so that array index j holds the entry whose key is j.
			XmlNode RootNode=ApplyBillDocument.DocumentElement;
			// SelectSingleNode returns null for a missing section. TableHead and TableLists are
			// used without a check, while the container and certificate sections are only read
			// inside try blocks.
			XmlNode TableHeadNode=RootNode.SelectSingleNode("TableHead");
			XmlNode TableListNode=RootNode.SelectSingleNode("TableLists");
			XmlNode ContainerListNode=RootNode.SelectSingleNode("ContainerLists");
			XmlNode CertMarkListNode = RootNode.SelectSingleNode("CertMarkLists");
			GetXml ElementGet=new GetXml(TableHeadNode);
			pre_entry_id=ElementGet.getnodestring("pre_entry_id");
			customs_id=ElementGet.getnodestring("customs_id");
			i_e_port=ElementGet.getnodestring("i_e_port");
			customsna=ElementGet.getnodestring("customsna");
			manual_no=ElementGet.getnodestring("manual_no");
			i_e_date=ElementGet.getnodestring("i_e_date");
			d_date=ElementGet.getnodestring("d_date");
			trade_co=ElementGet.getnodestring("trade_co");
			trade_name=ElementGet.getnodestring("trade_name");
			taxy_rg_no=ElementGet.getnodestring("taxy_rg_no");
			traf_mode=ElementGet.getnodestring("traf_mode");
			traf_name=ElementGet.getnodestring("traf_name");
			voyage_no=ElementGet.getnodestring("voyage_no");
			bill_no=ElementGet.getnodestring("bill_no");
			owner_code=ElementGet.getnodestring("owner_code");
			owner_name=ElementGet.getnodestring("owner_name");
			owner_taxy_rg_no=ElementGet.getnodestring("owner_taxy_rg_no");
			trade_mode=ElementGet.getnodestring("trade_mode");
			trade_mode_name=ElementGet.getnodestring("trade_mode_name");
			cut_mode=ElementGet.getnodestring("cut_mode");
			cut_mode_name=ElementGet.getnodestring("cut_mode_name");
			pay_way=ElementGet.getnodestring("pay_way");
			lisence_no=ElementGet.getnodestring("lisence_no");
			trade_country=ElementGet.getnodestring("trade_country");
			trade_country_name=ElementGet.getnodestring("trade_country_name");
			distinate_port=ElementGet.getnodestring("distinate_port");
			distinate_port_name=ElementGet.getnodestring("distinate_port_name");
			district_code=ElementGet.getnodestring("district_code");
			district_code_name=ElementGet.getnodestring("district_code_name");
			appr_no=ElementGet.getnodestring("appr_no");
			trans_mode=ElementGet.getnodestring("trans_mode");
			fee_mark=ElementGet.getnodestring("fee_mark");
			fee_rate=ElementGet.getnodestring("fee_rate");
			fee_curr=ElementGet.getnodestring("fee_curr");
			insur_mark=ElementGet.getnodestring("insur_mark");
			insur_rate=ElementGet.getnodestring("insur_rate");
			insur_curr=ElementGet.getnodestring("insur_curr");
			other_mark=ElementGet.getnodestring("other_mark");
			other_rate=ElementGet.getnodestring("other_rate");
			other_curr=ElementGet.getnodestring("other_curr");
			contr_no=ElementGet.getnodestring("contr_no");
			pack_no=ElementGet.getnodestring("pack_no");
			wrap_type=ElementGet.getnodestring("wrap_type");
			gross_wt=ElementGet.getnodestring("gross_wt");
			net_wt=ElementGet.getnodestring("net_wt");
			username=ElementGet.getnodestring("username");
			string aa=username;
			// The username element may hold two parts split by '|': "a|b" gives username "a" and
			// pre_entry_name "b". With no '|', u has one element, so u[1] throws and the empty
			// catch leaves pre_entry_name unset.
			string[] u=aa.Split('|');
			username=u[0].ToString().Trim();
			try
			{
				pre_entry_name=u[1].ToString().Trim();
			}
			catch{}

			agent_name=ElementGet.getnodestring("agent_name");
			Explain=ElementGet.getnodestring("note_s");
			create_date=ElementGet.getnodestring("create_date");
			type_er=ElementGet.getnodestring("type_er");

			string Count;
			XmlNodeList G_List;
			// The ListCount attribute, not the number of TableList children, sets the array sizes;
			// if the count is larger than the number of children, G_List[i] returns null for the
			// extra indexes.
			Count=((XmlElement)TableListNode).Attributes["ListCount"].Value;
			G_List=TableListNode.SelectNodes("TableList");
			
			int Num=int.Parse(Count);
			this.g_no=new string[Num];
			this.contr_item=new string[Num];
			this.code_t=new string[Num];
			this.code_s=new string[Num];
			this.g_name=new string[Num];
			this.g_model=new string[Num];
			this.g_model=new string[Num];
			this.qty_conv=new string[Num];
			this.unit_1=new string[Num];
			this.qty_2=new string[Num];
			this.unit_2=new string[Num];
			this.qty_1=new string[Num];
			this.g_unit=new string[Num];
			this.origin_country=new string[Num];
			this.origin_country_code=new string[Num];
			this.decl_price=new string[Num];
			this.trade_total=new string[Num];
			this.trade_curr=new string[Num];
			this.trade_curr_code=new string[Num];
			this.duty_mode=new string[Num];
			this.use_to=new string[Num];
			// Maps each item's g_no value to its position among the TableList nodes. Add throws
			// ArgumentException on a duplicate g_no, and int.Parse throws on non-numeric text;
			// neither is caught here, so the constructor fails.
			Hashtable table=new Hashtable();
			for (int i=0;i<Num;i++)
			{
				GetXml ElementGet1=new GetXml(G_List[i]);
				this.g_no[i]=ElementGet1.getnodestring("g_no");
				table.Add(int.Parse(this.g_no[i]),i);
			}

			// Fills every array in g_no order: slot j reads the node whose g_no is j. Nodes in the
			// order g_no 1, 0 give table {1→0, 0→1}, so slot 0 reads node 1. Every key from 0 to
			// Num-1 must be present; a missing key makes table[j] null, and unboxing null throws.
			for(int j=0;j<Num;j+=1)
			{
				int n=(int)table[j];
				GetXml ElementGet2=new GetXml(G_List[n]);
				// g_no is read again from the chosen node, so afterwards g_no[j] is the text that
				// parses to j.
				this.g_no[j]=ElementGet2.getnodestring("g_no");
				this.contr_item[j]=ElementGet2.getnodestring("contr_item");
				this.code_t[j]=ElementGet2.getnodestring("code_t");
				this.code_s[j]=ElementGet2.getnodestring("code_s");
				this.g_name[j]=ElementGet2.getnodestring("g_name");
				this.g_model[j]=ElementGet2.getnodestring("g_model");
				this.qty_conv[j]=ElementGet2.getnodestring("qty_conv");
				this.unit_1[j]=ElementGet2.getnodestring("unit_1");
				this.qty_2[j]=ElementGet2.getnodestring("qty_2");
				this.unit_2[j]=ElementGet2.getnodestring("unit_2");
				this.qty_1[j]=ElementGet2.getnodestring("qty_1");
				this.g_unit[j]=ElementGet2.getnodestring("g_unit");
				this.origin_country[j]=ElementGet2.getnodestring("origin_country");
				this.origin_country_code[j]=ElementGet2.getnodestring("origin_country_code");
				this.decl_price[j]=ElementGet2.getnodestring("decl_price");
				this.trade_total[j]=ElementGet2.getnodestring("trade_total");
				this.trade_curr[j]=ElementGet2.getnodestring("trade_curr");
				this.trade_curr_code[j]=ElementGet2.getnodestring("trade_curr_code");
				this.duty_mode[j]=ElementGet2.getnodestring("duty_mode");
				this.use_to[j]=ElementGet2.getnodestring("use_to");
			
			}
			
			// Container entries use the same order-by-key scheme with order_no. Any exception here
			// is swallowed, including one from a missing ContainerLists section. The arrays then
			// keep the state they had reached, which is the initial empty arrays if the failure
			// came before allocation.
			try
			{
				string ContainerCount;
				XmlNodeList ContainerListNodeList;
				ContainerCount=((XmlElement)ContainerListNode).Attributes["ContainerCount"].Value;
				int ContainerNum=int.Parse(ContainerCount);
				this.container_no=new string[ContainerNum];
				this.container_model=new string[ContainerNum];
				ContainerListNodeList=ContainerListNode.SelectNodes("ContainerList");

				Hashtable htTmp=new Hashtable();
				// intNum_p holds the raw order_no texts only so they can be parsed into hashtable
				// keys.
				string[] intNum_p=new string[container_no.Length];
				
				for (int i=0;i<ContainerNum;i++)
				{
					GetXml ElementGet1=new GetXml(ContainerListNodeList[i]);
					intNum_p[i]=ElementGet1.getnodestring("order_no");
					htTmp.Add(int.Parse(intNum_p[i]),i);
				}
				
				for(int j=0;j<ContainerNum;j+=1)
				{
					int n=(int)htTmp[j];
					GetXml ElementGet2=new GetXml(ContainerListNodeList[n]);
					this.container_no[j]=ElementGet2.getnodestring("container_no");
					this.container_model[j]=ElementGet2.getnodestring("container_model");				
				}

			}
			catch{}
			// Certificate entries use the same scheme with order_no keys, filling cert_code and
			// docu_code at the same index; a failure is swallowed just as for containers.
			try
			{
				//检验证单编号
				string CertMarkCount;
				XmlNodeList CertMarkListNodeList;
				CertMarkCount=((XmlElement)CertMarkListNode).Attributes["CertMarkCount"].Value;
				int CertMarkNum=int.Parse(CertMarkCount);
				this.cert_code=new string[CertMarkNum];
				this.docu_code=new string[CertMarkNum];
				CertMarkListNodeList=CertMarkListNode.SelectNodes("CertMarkList");
				Hashtable htTmp=new Hashtable();
				string[] intNum_p=new string[cert_code.Length];
				for (int i=0;i<cert_code.Length;i++)
				{
					GetXml ElementGet1=new GetXml(CertMarkListNodeList[i]);
					intNum_p[i]=ElementGet1.getnodestring("order_no");
					htTmp.Add(int.Parse(intNum_p[i]),i);
				}
				// The loop bound cert_code.Length equals CertMarkNum, so both arrays are filled
				// for every key from 0 to CertMarkNum-1 when all keys are present.
				for(int j=0;j<cert_code.Length;j+=1)
				{
					int n=(int)htTmp[j];
					GetXml ElementGet2=new GetXml(CertMarkListNodeList[n]);
					this.cert_code[j]=ElementGet2.getnodestring("cert_code");
					this.docu_code[j]=ElementGet2.getnodestring("docu_code");
				}
			}
			catch{}
		}

	}
}
