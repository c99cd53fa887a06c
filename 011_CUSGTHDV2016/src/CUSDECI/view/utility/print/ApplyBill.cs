/*
 * Renders an export goods customs declaration onto printed pages. The constructors parse an XML
 * document into header fields plus per-item, container and attached-document arrays, then compute
 * the page count at five items per page. On each PrintPage event, OnPrintPage reloads margins and
 * offsets from PrintSetting.xml under the path given through init and derives the form's frame
 * geometry. It then optionally draws the fixed form through PrintFormat, and PrintData fills in
 * header values before handing the item rows to the first, middle or last page routine. The field
 * m and, for book type "E", ECount carry the page position from one event to the next, so each
 * printed page is one call; init must be called before printing.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Xml; 
using System.Collections;
using System.Windows.Forms;

using com.obvolor.cusdeci.common;
using com.obvolor.cusdeci.common.interfacedefination;

namespace com.obvolor.cusdeci.view.utility.print
{
    /// <summary>
    /// Inherits from DocumentBase the print-document members it reads and sets here (DocumentName,
    /// CurrentPage, Pages, PrintBackGround, IfPrintAll, Landscape). Every layout value below is in
    /// millimetres, because each page switches the Graphics unit to Millimeter.
    /// </summary>
    public class ApplyBill:DocumentBase
    {
        /// <summary>
        /// Source XML set by a constructor; GetXmlData copies its values into fields only once, so
        /// later changes to the document do not reach the printed values.
        /// </summary>
        XmlDocument ApplyBillDocument=null;
        /// <summary>
        /// Startup parameters supplied by init; OnPrintPage reads its StartPath and PrintData reads
        /// a system option through it, so it must be set before printing.
        /// </summary>
        private IInitParameter m_objPara;

        /// <summary>
        /// Page margins in millimetres, refreshed from PrintSetting.xml at the start of every page;
        /// values set through MarginLeft and the other properties only last until that file next
        /// loads.
        /// </summary>
        private int MarLeft=0;
        private int MarRight=0;
        private int MarTop=0;
        private int MarButtom=0;
        /// <summary>
        /// Printer calibration offsets added to the margins for every drawn position, also reloaded
        /// from PrintSetting.xml on each page.
        /// </summary>
        private int OffX=0;
        private int OfftY=0;
        /// <summary>
        /// True unless the settings file's Landscape text is exactly "false"; handed to the base
        /// class on each page.
        /// </summary>
        private bool Landscape=false;

        private string pre_entry_id;		//    预录入编号
        private string customs_id;		//    海关编号
        private string i_e_port;			//    i_e_port    string      进出口岸名称(是接口中的进出口岸名称)
        private string customsna;		//    出口海关名称
        private string manual_no;		//    备案号
        private string i_e_date;			//    i_e_date    string      出口日期
        private string d_date;			//    d_date      string      申报日期
        private string trade_co;			//    trade_co    string      企业海关代码	
        private string trade_name;		//    trade_name  string      企业名称
        private string voyage_no;	    //    voyage_no   string      航次号
        private string taxy_rg_no;       //    企业税务登记证号
        private string traf_mode;	    //    traf_mode   string      运输方式
        private string traf_name;	    //    traf_name   string      运输工具名称
        private string bill_no;		    //    bill_no     string      提运单号
        private string owner_code;		//    owner_code  string      饭委托企业海关代码
        private string owner_name;		//    owner_name  string      饭委托企业名称
        private string owner_taxy_rg_no; //    饭委托企业税务登记证号
        private string trade_mode;		//    trade_mode  string      贸易方式
        private string trade_mode_name;  //   海关贸易方式名称
        private string cut_mode;		    //    cut_mode    string      征免性质
        private string cut_mode_name;    //   海关征免性质名称
        private string pay_way;		    //    pay_way     string      结汇方式 txt.text=vartostr(pay_way)根据代码表转换
        private string lisence_no;		//    lisence_no  string      许可证号
        private string trade_country;	//    trade_country       string        运抵国(地区)
        private string trade_country_name; //  trade_country_name 
        private string distinate_port;	//    distinate_port      string        指运港
        private string distinate_port_name;// 海关指运港名称
        private string district_code;	//    district_code       string        境内货源地
        private string district_code_name; //   district_code_name 
        private string appr_no;			//    appr_no     string      批注文号
        private string trans_mode;	    //    trans_mode  string      成交方式   txt.text=vartostr(trans_mode)根据代码表转换
        private string fee_mark;		    //    fee_mark    string     运费标记(1%2%3%)
        private string fee_rate;		    //    fee_rate    string      运费
        private string fee_curr;		    //    fee_curr    string      运费币种	txt.text=vartostr(fee_curr)根据代码表转换
        private string insur_mark;		//    insur_mark  string      保费标记(1%2%3%)
        private string insur_rate;		//    insur_rate  string      保费
        private string insur_curr;		//    insur_curr  string      保费币种txt.text=vartostr(insur_curr)根据代码表转换
        private string other_mark;		//    other_mark  string     杂费标记(1%2%3%)
        private string other_rate;		//    other_rate  string      杂费
        private string other_curr;		//    other_curr  string      杂费币种txt.text=vartostr(other_curr)根据代码表转换
        private string contr_no;		//    contr_no    string      合同协议号
        private string pack_no;		    //    pack_no     string      件数
        private string wrap_type;		//    wrap_type   string      包装种类
        private string gross_wt;		    //    gross_wt    string      毛重
        private string net_wt;		    //    net_wt      string      净重
        private string use_to;		    //    用途
        private string Explain;          //    备注
        
        /// <summary>
        /// Per-item arrays are all sized from the TableLists ListCount attribute and share one slot
        /// index, so slot i in every array describes one goods line; g_no.Length also sets the page
        /// count.
        /// </summary>
        private string[] g_no;		    //    项号
        private string[] code_t;		//    code_t      string      商品编码第八位码
        private string[] contr_item;  //    经营单位项号
        private string[] code_s;   	//    商品编码
        private string[] g_name;		//    商品名称
        private string[] g_model;		//    规格型号
        private string[] qty_conv;	//    数量(换算前)
        private string[] unit_1;	    //    成交单位
        private string[] qty_2;		//    法一数量
        private string[] unit_2;		//    法二单位
        private string[] qty_1;		//    单位数量
        private string[] g_unit;		//    法定计量单位txt.text=vartostr(g_unit)根据代码表转换
        private string[] origin_country;	//    origin_country      string  最终目的国(地区)
        private string[] origin_country_code;   //海关国家(地区)代码
        /// <summary>
        /// Container and attached-document arrays start empty so that PrintData's length checks and
        /// loops still work when GetXmlData finds no such section in the XML.
        /// </summary>
        private string[] container_no=new string[0];        //    集装箱号
        private string[] container_model=new string[0];      //   集装箱规格
        private string[] cert_code=new string[0];           //    随附单证的编号
        private string[] docu_code=new string[0];       // 随附单证的代码
        private string[] decl_price;       //    单价string  单价
        private string[] trade_total;		//    总价string  总价
        private string[] trade_curr;	    //    币制string  币制币种名称
        private string[] trade_curr_code;	//    币制string  币制币种代码txt.text=vartostr(trade_curr)根据代码表转换
        private string[] duty_mode;	//    duty_mode   string  征免txt.text=vartostr(duty_mode)根据代码表转换

        private string taxy;             //    taxy        string  征税比例
        private string username;			//    录入人员
        private string pre_entry_name;	//    审核人员
        private string agent_name;		//    报关员
        private string create_date;		//    填制日期
        private string RaDeclNo;        //  关联报关单号
        private string RaManualNo;      //  关联备案号
        /// <summary>
        /// Declaration mode read from type_er; the value "1" makes PrintData add a note in the top
        /// strip.
        /// </summary>
        private string type_er="";          //  区分属地申报和直接报关
              

        /// <summary>
        /// Frame of the form body, recomputed per page: ConLeft/ConTop give the top-left corner,
        /// and ConRight/ConButton lie a fixed 194 mm and 230 mm away.
        /// </summary>
        private int ConLeft=0;
        private int ConTop=0;
        private int ConRight=0;
        private int ConButton=0;
        /// <summary>
        /// RowHeight is the height of each header row band and Space is the inset of text from the
        /// band's lines; OnPrintPage sets both per page.
        /// </summary>
        private int RowHeight=0;
        private int Space=0;

        /// <summary>
        /// Check-copy mode, set from the constructors' pass argument: PrintData then draws a grey
        /// watermark and the reviewer name.
        /// </summary>
        private bool jiaoyan;
        /// <summary>
        /// Book type; "E" switches the barcode layout and makes OnPrintPage print the full page set
        /// once per paper text. The two-argument constructor leaves it empty.
        /// </summary>
        string booktype="";
        /// <summary>
        /// Texts printed one per copy set beside the barcode in "E" mode; ECount indexes the
        /// current one and etext holds it.
        /// </summary>
        System.Collections.ArrayList paperetext;
        /// <summary>
        /// Text of the current paper text, drawn beside the barcode by PrintFormat; it stays empty
        /// unless OnPrintPage selected one.
        /// </summary>
        string etext="";
        /// <summary>
        /// Index into paperetext of the copy set being printed; it advances after the last page of
        /// each set and returns to 0 when the job ends.
        /// </summary>
        int ECount=0;
		/// <summary>
		/// Result type. "F" moves the title up, adds a subtitle, uses the full customs_id barcode,
		/// and bypasses the "E" paper-text handling in OnPrintPage.
		/// </summary>
		public string ResultType
		{
			get
			{
				return m_strResultType;
			}
			set
			{
				m_strResultType = value;
			}
		}
        /// <summary>
        /// Next page number to print when IfPrintAll is set. It runs from 1 to Pages and is reset
        /// to 1 after the last page, so the next print job starts over.
        /// </summary>
        int m=1;
		private string m_strResultType = string.Empty;

        public ApplyBill()
        {

        }

        /// <summary>
        /// Builds a printable declaration for a book type with optional paper texts; a null
        /// PaperEText becomes an empty list, so the Count checks in OnPrintPage never meet null.
        /// </summary>
        public ApplyBill(System.Xml.XmlDocument ApplyDocument,bool pass,string BookType,System.Collections.ArrayList PaperEText)
        {
            jiaoyan=pass;
            booktype = BookType;
            paperetext = new System.Collections.ArrayList();
            if(PaperEText!=null)
            {
                paperetext=PaperEText;
            }
            ApplyBillDocument=ApplyDocument;
            this.DocumentName="打印海关出口货物报关单";
            // GetXmlData must run before Pages is computed, because the page count comes from the
            // length of g_no.
            GetXmlData();

            this.CurrentPage=1;
            // Five goods items fit per page: 12 items give 12/5.00 = 2.4, rounded up to 3 pages; 0
            // items give 0 pages, which makes OnPrintPage stop after the background.
            double pp=this.g_no.Length/5.00;
            this.Pages=(int)Math.Ceiling(pp);
        }

        /// <summary>
        /// Variant without book type or paper texts: booktype stays empty and paperetext stays
        /// null. Every branch that reads paperetext first requires booktype "E", so that null is
        /// never read.
        /// </summary>
        public ApplyBill(XmlDocument ApplyDocument, bool pass)
        {
            jiaoyan = pass;
            ApplyBillDocument = ApplyDocument;
            this.DocumentName = "打印海关出口货物报关单";
            GetXmlData();

            this.CurrentPage = 1;
            double pp = this.g_no.Length / 5.00;
            this.Pages = (int)Math.Ceiling(pp);
        }


        /// <summary>
        /// Stores the parameter object that OnPrintPage and PrintData depend on; call it after
        /// construction and before printing.
        /// </summary>
        public void init(IInitParameter Para)
        {
            m_objPara = Para;
        }


        //打印内容
        //-----------------------------------------------------------
        protected override void OnBeginPrint(PrintEventArgs e)
        {
        }
        
        /// <summary>
        /// Prints exactly one page per call and decides whether another follows. Order: reload page
        /// settings, compute frame geometry, pick the current paper text, draw the background,
        /// print the data for page m (or for CurrentPage when IfPrintAll is off), then advance m
        /// and ECount.
        /// </summary>
        protected override void OnPrintPage(PrintPageEventArgs e) 
        {
            //读取页面设置
            try
            {
                // Settings are reloaded from disk for every page, so edits to PrintSetting.xml
                // made between pages take effect on the next page.
                XmlDocument PrintSetting=new XmlDocument();
				
                // 拼凑打印设置文件全路径
                PrintSetting.Load(m_objPara.StartPath + "PrintSetting.xml");

                // GetElementsByTagName searches the whole document and only the first match is
                // used; a missing tag or non-integer text throws and lands in the catch below.
                XmlNodeList OffXNode=PrintSetting.GetElementsByTagName("OffsetX");
                this.OffX=int.Parse(OffXNode[0].InnerText);

                XmlNodeList OffYNode=PrintSetting.GetElementsByTagName("OffsetY");
                this.OfftY=int.Parse(OffYNode[0].InnerText);

                XmlNodeList LandNode=PrintSetting.GetElementsByTagName("Landscape");
                string Land=LandNode[0].InnerText;
                // Any text other than the exact string "false", such as "False" or "0", selects
                // landscape.
                if(Land=="false")
                {
                    this.Landscape=false;
                }
                else
                {
                    this.Landscape=true;
                }

                XmlNodeList LeftNode=PrintSetting.GetElementsByTagName("Left");
                this.MarLeft=int.Parse(LeftNode[0].InnerText);
                XmlNodeList RightNode=PrintSetting.GetElementsByTagName("Right");
                this.MarRight=int.Parse(RightNode[0].InnerText);
                XmlNodeList TopNode=PrintSetting.GetElementsByTagName("Top");
                this.MarTop=int.Parse(TopNode[0].InnerText);
                XmlNodeList ButtomNode=PrintSetting.GetElementsByTagName("Buttom");
                this.MarButtom=int.Parse(ButtomNode[0].InnerText);

            }
            catch(Exception ex)
            {
                // The error is reported, but printing goes on with whatever margins and offsets
                // were already loaded (zero on a fresh object); values read before the failing tag
                // are kept.
                MessageBox.Show("页面设置错误："+ex.Message);
            }


            //初始化界面固定参数
            //--------------------------------------------------------
            ConLeft=MarLeft+OffX;
            // The body frame starts 29 mm below the top margin to leave room for the title,
            // barcode and number line. Example: MarLeft 10, OffX 2, MarTop 5, OfftY 1 give ConLeft
            // 12, ConTop 35, ConRight 206, ConButton 265.
            ConTop=MarTop+OfftY+29;
            ConRight=ConLeft+194;
            ConButton=ConTop+230;
            RowHeight=8;			//该单元行高
            Space=3;				//内容与边框相距

            // Passes the landscape choice to the base class on every page.
            base.Landscape=Landscape;    //设置横纵打印
            // From here on, every coordinate and size passed to Graphics is in millimetres; font
            // sizes given to Font stay in points.
            e.Graphics.PageUnit=GraphicsUnit.Millimeter;

			// For book type "E" outside result type "F", the paper text for the current copy set
			// is chosen before the background is drawn, so PrintFormat shows it. With no paper
			// texts, nothing at all is printed on this page.
			if(this.ResultType!="F")
			{
				if(booktype.Equals("E"))
				{
					if(paperetext.Count.Equals(0))
					{
						return;
					}
					else
					{
						this.etext=paperetext[ECount].ToString();
					}
				}
			}
            // The fixed form (titles, grid and labels) is drawn only when the base class's
            // PrintBackGround flag is on; the data is drawn either way.
            if(this.PrintBackGround)
            {
                PrintFormat(e);
            }
            // No goods items means zero pages, so only the background (if any) is printed and
            // HasMorePages keeps its value.
            if(this.Pages==0)
            {
                return;
            }
            if(this.IfPrintAll)
            {
                // Paper-text mode prints the whole page set once per text. Trace with 2 texts and
                // 3 pages: calls 1-3 print pages 1-3 for text 0, and call 3 wraps m to 1 and
                // ECount to 1. Calls 4-6 repeat for text 1, and call 6 finds ECount 2 equal to
                // Count, resets ECount to 0 and ends the job.
                if(booktype.Equals("E")&&this.ResultType!="F")
                {
                    // An ECount at or past the end of the list means the job is finished; it is
                    // reset so a later print starts with the first text.
                    if(paperetext.Count>ECount)
                    {
                        // CurrentPage must be set before PrintData, which chooses the first,
                        // middle or last page layout from it.
                        this.CurrentPage=this.m;
                        PrintData(e);

                        // More pages are assumed; only the last page of the last paper text turns
                        // this off.
                        e.HasMorePages=true;

                        if(this.m>=this.Pages)
                        {
                            this.m=1;
                            ECount=ECount+1;
                            // Load the next text now; the next OnPrintPage call reads
                            // paperetext[ECount] again at its start, so both stay in step.
                            if(paperetext.Count>ECount)
                            {
                                this.etext=paperetext[ECount].ToString();

                            }
                            // All texts are done: ECount and etext go back to the first text so
                            // that a repeated print job starts from the beginning.
                            if(paperetext.Count<=ECount)
                            {
                                ECount=0;
                                this.etext=paperetext[ECount].ToString();
                                e.HasMorePages=false;
                                return;
                            }
                        }
                        else
                        {
                            // Not yet the last page of this set: move to the next page and keep
                            // HasMorePages true.
                            this.m=this.m+1;
                            return;
                        }
                    }
                    else
                    {
                        e.HasMorePages=false;
                        ECount=0;
                        return;
                    }
                }
                else
                {
                    // Plain mode: m walks through 1..Pages, one page per call, then resets to 1
                    // with HasMorePages false.
                    this.CurrentPage=this.m;
                    PrintData(e);
                    
                    e.HasMorePages=true;
                    if(this.m>=this.Pages)
                    {
                        e.HasMorePages=false;
                        this.m=1;
                        return;
                    }
                    else
                    {
                        this.m=this.m+1;

                        return;
                    }
                }

            }
            else
            {
                // Single-page mode prints whatever page CurrentPage already holds and leaves m
                // alone.
                PrintData(e);
            }
        }


        //页面设置
        //-------------------------------------------------------------
        public int MarginLeft
        {
            // A margin or offset set through these properties only affects drawing until
            // OnPrintPage next loads PrintSetting.xml, which overwrites it.
            get{return MarLeft;}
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


        //打印文本设置
        //-----------------------------------------------------------
        public void PrintFormat(PrintPageEventArgs e)
        {
            // Draws the fixed, data-independent parts of the form: title, barcode area, field
            // labels and grid. The top strip hangs off MarLeft+OffX and MarTop+OfftY, and the body
            // hangs off ConLeft/ConTop, so OnPrintPage must compute those first.
            System.Drawing.Font RedFont=new Font("宋体",15,FontStyle.Bold);
            RectangleF RedRect;
			// Result type "F" lifts the title by 7 mm to free the line below it for the subtitle
			// drawn next.
			if(this.ResultType=="F")
			{			
				RedRect=new RectangleF(this.MarLeft+this.OffX+50,MarTop+this.OfftY-7,100,10);
				e.Graphics.DrawString("中华人民共和国海关出口货物报关单",RedFont,Brushes.Black,RedRect);
			}
			else
			{
				RedRect=new RectangleF(this.MarLeft+this.OffX+50,MarTop+this.OfftY,100,10);
				e.Graphics.DrawString("中华人民共和国海关出口货物报关单",RedFont,Brushes.Black,RedRect);
			}
			if(this.ResultType=="F")
			{
				System.Drawing.Font RedFront =new Font("宋体",13,FontStyle.Bold);
				RectangleF RedRed;
				// Subtitle for result type "F", placed at x+80 in the line the lifted title left
				// free.
				RedRed=new RectangleF(this.MarLeft+this.OffX+80,MarTop+this.OfftY,100,10);  //这里标沉后面的条码
				e.Graphics.DrawString("(担保验放专用)",RedFront,Brushes.Black,RedRed);
			}

            // Outside "E" books and result "F", the barcode encodes customs_id from index 9
            // onward: an 18-character number gives its last 9 characters, and one of length 9 or
            // less gives an empty string. Otherwise the full customs_id goes into a wider area,
            // and the current paper text is printed to its right.
            if(!booktype.Equals("E")&&this.ResultType!="F")
            {
                PrintCode printcode=new PrintCode();
                printcode.PrintBarCode(customs_id.Length>=9?customs_id.Substring(9):"",this.MarLeft+this.OffX+80,this.MarTop+this.OfftY+7,100,10,true,e);
            }
            else
            {
                PrintCode Printcode=new PrintCode();
                Printcode.PrintBarCode(customs_id,this.MarLeft+this.OffX+65,this.MarTop+this.OfftY+7,120,10,true,e);
                System.Drawing.Font EFont=new Font("宋体",13,FontStyle.Bold);
                RectangleF ERect;
                ERect=new RectangleF(this.MarLeft+this.OffX+140,this.MarTop+this.OfftY+7,40,10);
                e.Graphics.DrawString(etext,EFont,Brushes.Black,ERect);
            }
            
            

            // Captions use a 7-point font, while PrintData draws values at 9 points, so the data
            // stands out from the labels.
            System.Drawing.Font HLFont=new Font("楷体_GB2312",7,FontStyle.Regular);
            RectangleF HLRect;
            HLRect =new RectangleF(this.MarLeft+this.OffX+20,this.MarTop+this.OfftY+23,30,10);
            e.Graphics.DrawString("预编入编号：",HLFont,Brushes.Black,HLRect);
            HLRect =new RectangleF(this.MarLeft+this.OffX+103,this.MarTop+this.OfftY+23,30,10);
            e.Graphics.DrawString("海关编号：",HLFont,Brushes.Black,HLRect);

            RectangleF Rect;
            Rect=new RectangleF(this.MarginLeft+this.OffX+100,this.MarginTop+this.OfftY+10,30,10);


            //边框线条绘制
            Pen LajTextFormat=new Pen(Color.Black,0.6f);
            // The outer frame uses a 0.6 mm pen; the inner grid lines use 0.3 mm.
            e.Graphics.DrawLine(LajTextFormat,ConLeft,ConTop,ConRight,ConTop);
            e.Graphics.DrawLine(LajTextFormat,ConLeft,ConButton,ConRight,ConButton);
            e.Graphics.DrawLine(LajTextFormat,ConLeft,ConTop,ConLeft,ConButton);
            e.Graphics.DrawLine(LajTextFormat,ConRight,ConTop,ConRight,ConButton);

            //海关打印文件标题
            Rect=new RectangleF(ConLeft+Space,ConTop+Space,30,8);
            e.Graphics.DrawString("出口口岸",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+81,ConTop+Space,30,8);
            e.Graphics.DrawString("备案号",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+121,ConTop+Space,30,8);
            e.Graphics.DrawString("出口日期",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+161,ConTop+Space,30,8);
            e.Graphics.DrawString("申报日期",HLFont,Brushes.Black,Rect);

            Pen LajTextFormat2=new Pen(Color.Black,0.3f);
            // Header rows are bands RowHeight (8 mm) high, with dividing lines at ConTop + 8k.
            // Each row's labels sit at ConTop+8k+Space-2, which is 1 mm below the line.
            e.Graphics.DrawLine(LajTextFormat2,ConLeft,ConTop+RowHeight,ConRight,ConTop+RowHeight);
            Rect=new RectangleF(ConLeft+Space,ConTop+Space+RowHeight-2,30,8);		//下一行
            e.Graphics.DrawString("经营单位",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+81,ConTop+Space+RowHeight-2,30,8);
            e.Graphics.DrawString("运输方式",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+100,ConTop+Space+RowHeight-2,30,8);
            e.Graphics.DrawString("运输工具名称",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+145,ConTop+Space+RowHeight-2,30,8);
            e.Graphics.DrawString("提运单号",HLFont,Brushes.Black,Rect);

            e.Graphics.DrawLine(LajTextFormat2,ConLeft,ConTop+RowHeight*2,ConRight,ConTop+RowHeight*2);
            Rect=new RectangleF(ConLeft+Space,ConTop+Space+RowHeight*2-2,30,8);		//下一行
            e.Graphics.DrawString("发货单位",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+81,ConTop+Space+RowHeight*2-2,30,8);
            e.Graphics.DrawString("贸易方式",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+122,ConTop+Space+RowHeight*2-2,30,8);
            e.Graphics.DrawString("征免性质",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+162,ConTop+Space+RowHeight*2-2,30,8);
            e.Graphics.DrawString("结汇方式",HLFont,Brushes.Black,Rect);


            //画内容部分横线及标题项
            e.Graphics.DrawLine(LajTextFormat2,ConLeft+80,ConTop,ConLeft+80,ConTop+RowHeight*3);
            // Column dividers for the first three rows sit just left of the labels they separate,
            // e.g. 120 for the export date (label at 124) and 162 for the declaration date, so
            // moving a label means moving its divider as well.
            e.Graphics.DrawLine(LajTextFormat2,ConLeft+120,ConTop,ConLeft+120,ConTop+RowHeight);
            e.Graphics.DrawLine(LajTextFormat2,ConLeft+162,ConTop,ConLeft+162,ConTop+RowHeight);
            e.Graphics.DrawLine(LajTextFormat2,ConLeft+144,ConTop+RowHeight,ConLeft+144,ConTop+RowHeight*2);
            e.Graphics.DrawLine(LajTextFormat2,ConLeft+162,ConTop+RowHeight*2,ConLeft+162,ConTop+RowHeight*3);
            e.Graphics.DrawLine(LajTextFormat2,ConLeft+99,ConTop+RowHeight,ConLeft+99,ConTop+RowHeight*2);
            e.Graphics.DrawLine(LajTextFormat2,ConLeft+121,ConTop+RowHeight*2,ConLeft+121,ConTop+RowHeight*3);

            e.Graphics.DrawLine(LajTextFormat2,ConLeft,ConTop+RowHeight*3,ConRight,ConTop+RowHeight*3);
            Rect=new RectangleF(ConLeft+Space,ConTop+Space+RowHeight*3-2,30,8);
            e.Graphics.DrawString("许可证号",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+57,ConTop+Space+RowHeight*3-2,30,8);
            e.Graphics.DrawString("运抵国(地区)",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+107,ConTop+Space+RowHeight*3-2,30,8);
            e.Graphics.DrawString("指运港",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+154,ConTop+Space+RowHeight*3-2,30,8);
            e.Graphics.DrawString("境内货源地",HLFont,Brushes.Black,Rect);

            e.Graphics.DrawLine(LajTextFormat2,ConLeft,ConTop+RowHeight*4,ConRight,ConTop+RowHeight*4);
            // From the fifth row on, labels move 1 mm lower (-1 instead of -2), and from the sixth
            // row on they sit at the full Space inset.
            Rect=new RectangleF(ConLeft+Space,ConTop+Space+RowHeight*4-1,30,8);
            e.Graphics.DrawString("批准文号",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+56,ConTop+Space+RowHeight*4-1,30,8);
            e.Graphics.DrawString("成交方式",HLFont,Brushes.Black,Rect);

            Rect=new RectangleF(ConLeft+Space+80,ConTop+Space+RowHeight*4-1,30,8);
            e.Graphics.DrawString("运费",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+120,ConTop+Space+RowHeight*4-1,30,8);
            e.Graphics.DrawString("保费",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+156,ConTop+Space+RowHeight*4-1,30,8);
            e.Graphics.DrawString("杂费",HLFont,Brushes.Black,Rect);

            e.Graphics.DrawLine(LajTextFormat2,ConLeft,ConTop+RowHeight*5,ConRight,ConTop+RowHeight*5);
            Rect=new RectangleF(ConLeft+Space,ConTop+Space+RowHeight*5,30,8);
            e.Graphics.DrawString("合同协议号",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+56,ConTop+Space+RowHeight*5,30,8);
            e.Graphics.DrawString("件数",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+90,ConTop+Space+RowHeight*5,30,8);
            e.Graphics.DrawString("包装种类",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+122,ConTop+Space+RowHeight*5,30,8);
            e.Graphics.DrawString("毛重（公斤）",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+160,ConTop+Space+RowHeight*5,30,8);
            e.Graphics.DrawString("净重（公斤）",HLFont,Brushes.Black,Rect);

            e.Graphics.DrawLine(LajTextFormat2,ConLeft,ConTop+RowHeight*6,ConRight,ConTop+RowHeight*6);
            Rect=new RectangleF(ConLeft+Space,ConTop+Space+RowHeight*6,30,8);
            e.Graphics.DrawString("集装箱号",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+57,ConTop+Space+RowHeight*6,30,8);
            e.Graphics.DrawString("随附单据",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+155,ConTop+Space+RowHeight*6,30,8);
            e.Graphics.DrawString("生产厂家",HLFont,Brushes.Black,Rect);

            // Dividers for rows 4-7. The line at x=57 spans four rows (ConTop+24 to ConTop+56),
            // because the licence, approval, contract and container columns share that boundary.
            e.Graphics.DrawLine(LajTextFormat2,ConLeft+107,ConTop+RowHeight*3,
                ConLeft+107,ConTop+RowHeight*4);
            e.Graphics.DrawLine(LajTextFormat2,ConLeft+57,ConTop+RowHeight*3,
                ConLeft+57,ConTop+RowHeight*7);
            e.Graphics.DrawLine(LajTextFormat2,ConLeft+80,ConTop+RowHeight*4,
                ConLeft+80,ConTop+RowHeight*5);
            e.Graphics.DrawLine(LajTextFormat2,ConLeft+90,ConTop+RowHeight*5,
                ConLeft+90,ConTop+RowHeight*6);
            e.Graphics.DrawLine(LajTextFormat2,ConLeft+120,ConTop+RowHeight*4,
                ConLeft+120,ConTop+RowHeight*6);
            e.Graphics.DrawLine(LajTextFormat2,ConLeft+154,ConTop+RowHeight*3,
                ConLeft+154,ConTop+RowHeight*5);
            e.Graphics.DrawLine(LajTextFormat2,ConLeft+160,ConTop+RowHeight*5,
                ConLeft+160,ConTop+RowHeight*6);
            e.Graphics.DrawLine(LajTextFormat2,ConLeft+154,ConTop+RowHeight*6,
                ConLeft+154,ConTop+RowHeight*7);
            //倒数第二行备注
            Rect=new RectangleF(ConLeft,ConTop+Space+RowHeight*7-2,30,8);
            e.Graphics.DrawString("标记唛码及备注",HLFont,Brushes.Black,Rect);
            // Row 7 (ConTop+56 to ConTop+72) is the marks and notes area; PrintData fills it with
            // related numbers, notes, attached documents and containers.
            e.Graphics.DrawLine(LajTextFormat2,ConLeft,ConTop+RowHeight*7,
                ConRight,ConTop+RowHeight*7);

            //标题项
            e.Graphics.DrawLine(LajTextFormat2,ConLeft,ConTop+RowHeight*9,ConRight,ConTop+RowHeight*9);
            // Item table captions sit in the band from ConTop+72 to ConTop+78.
            Rect=new RectangleF(ConLeft+1,ConTop+Space+RowHeight*9-1,10,10);
            e.Graphics.DrawString("项号",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+8,ConTop+Space+RowHeight*9-1,20,10);
            e.Graphics.DrawString("商品编号",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+35,ConTop+Space+RowHeight*9-1,60,10);
            e.Graphics.DrawString("商品名称、规格型号",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+74,ConTop+Space+RowHeight*9-1,30,10);
            e.Graphics.DrawString("数量及单位",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+102,ConTop+Space+RowHeight*9-1,60,10);
            e.Graphics.DrawString("最终目的国(地区)",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+125,ConTop+Space+RowHeight*9-1,60,10);
            e.Graphics.DrawString("单价",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+150,ConTop+Space+RowHeight*9-1,30,10);
            e.Graphics.DrawString("总价",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+175,ConTop+Space+RowHeight*9-1,30,10);
            e.Graphics.DrawString("币制",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+182,ConTop+Space+RowHeight*9-1,30,10);
            e.Graphics.DrawString("征免",HLFont,Brushes.Black,Rect);
            

            //主内容部分
            Pen LajTextFormat4=new Pen(Color.Black,0.3f);
            // The solid line at ConTop+78 closes the caption band. The dashed lines at 93, 106,
            // 119 and 132 are 13 mm apart, matching the 13*j row step the page printers use, so
            // each item falls in its own slot.
            e.Graphics.DrawLine(LajTextFormat2,ConLeft,ConTop+78,ConRight,ConTop+78);

            LajTextFormat4.DashStyle=System.Drawing.Drawing2D.DashStyle.Dash;
            e.Graphics.DrawLine(LajTextFormat4,ConLeft,ConTop+93,ConRight,ConTop+93);
            e.Graphics.DrawLine(LajTextFormat4,ConLeft,ConTop+106,ConRight,ConTop+106);
            e.Graphics.DrawLine(LajTextFormat4,ConLeft,ConTop+119,ConRight,ConTop+119);
            e.Graphics.DrawLine(LajTextFormat4,ConLeft,ConTop+132,ConRight,ConTop+132);

            //画备注下面边框
            e.Graphics.DrawLine(LajTextFormat2,ConLeft,ConTop+144,ConRight,ConTop+144);
            // The tax area runs from ConTop+144 to ConTop+187; the line at ConTop+Space+184 lands
            // on ConTop+187, where the vertical dividers of the signature block begin.
            Rect=new RectangleF(ConLeft+Space,ConTop+Space+144,30,8);
            e.Graphics.DrawString("税费征收情况",HLFont,Brushes.Black,Rect);
            e.Graphics.DrawLine(LajTextFormat2,ConLeft,ConTop+Space+184,ConRight,ConTop+Space+184);
            Rect=new RectangleF(ConLeft+Space,ConTop+Space+185,30,4);
            e.Graphics.DrawString("录入员",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+30,ConTop+Space+185,30,8);
            e.Graphics.DrawString("录入单位",HLFont,Brushes.Black,Rect);
            e.Graphics.DrawLine(LajTextFormat2,ConLeft,ConTop+198,ConLeft+60,ConTop+198);
            e.Graphics.DrawLine(LajTextFormat2,ConLeft+60,ConTop+187,ConLeft+60,ConTop+198);
            // The divider at x=130 runs to the bottom of the frame and separates the declarant
            // block from the customs endorsement boxes, which the lines at ConTop+206 and
            // ConTop+219 split again.
            e.Graphics.DrawLine(LajTextFormat2,ConLeft+130,ConTop+187,ConLeft+130,ConButton);
            Rect=new RectangleF(ConLeft+70,ConTop+Space+185,60,10);
            e.Graphics.DrawString("兹声明以上申报无讹并承担法律责任",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space,ConTop+Space+200,30,8);
            e.Graphics.DrawString("报关员",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space,ConTop+Space+213,30,8);
            e.Graphics.DrawString("单位地址",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space,ConTop+Space+223,30,8);
            e.Graphics.DrawString("邮编",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+70,ConTop+Space+210,30,10);
            e.Graphics.DrawString("申报单位",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+70,ConTop+Space+223,30,10);
            e.Graphics.DrawString("填制日期",HLFont,Brushes.Black,Rect);
            e.Graphics.DrawLine(LajTextFormat2,ConLeft+130,ConTop+206,ConRight,ConTop+206);
            e.Graphics.DrawLine(LajTextFormat2,ConLeft+130,ConTop+219,ConRight,ConTop+219);
            // This rectangle holds the customs endorsement caption drawn just below it.
            Rect=new RectangleF(ConLeft+Space+130,ConTop+Space+185,70,8);
            
            //区域内文本输出
            //-------------------------
            e.Graphics.DrawString("海关审单批注及放行日期（签章）",HLFont,
                Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+130,ConTop+Space+195,20,8);
            e.Graphics.DrawString("审单",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+160,ConTop+Space+195,20,8);
            e.Graphics.DrawString("审价",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+130,ConTop+Space+210,20,8);
            e.Graphics.DrawString("征税",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+160,ConTop+Space+210,20,8);
            e.Graphics.DrawString("统计",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+130,ConTop+Space+221,20,8);
            e.Graphics.DrawString("查验",HLFont,Brushes.Black,Rect);
            Rect=new RectangleF(ConLeft+Space+160,ConTop+Space+221,20,8);
            e.Graphics.DrawString("放行",HLFont,Brushes.Black,Rect);


        }

        //打印固定语句所指定的变量
        //------------------------------------------------
        private void PrintData(PrintPageEventArgs e)
        {
            // Draws the variable values for the current page over the form, then hands the goods
            // rows to the first, middle or last page routine according to CurrentPage. It uses the
            // ConLeft, ConTop, RowHeight and Space computed in OnPrintPage and the same offsets as
            // PrintFormat, so values line up with their captions.
            System.Drawing.Font Font1=new Font("宋体",9,FontStyle.Regular);	//字体设置
            RectangleF Rect1=new RectangleF(this.MarLeft+this.OffX+40,this.MarTop+this.OfftY+23,40,10);
            e.Graphics.DrawString(pre_entry_id,Font1,Brushes.Black,Rect1);	//预录入编号 

            // Grey check-copy watermark: the system option value "2" selects a 40-point version
            // near the top instead of the 50-point one over the item caption band. This path reads
            // m_objPara, so init is required before it runs.
            if(this.jiaoyan)
            {
                if(this.m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().KSDPro.Equals("2"))
                {
                    System.Drawing.Font iFont=new Font("宋体",40,FontStyle.Regular);
                    Rect1=new RectangleF(this.MarLeft+this.OffX+10,this.MarTop+this.OfftY+7,100,30);
                    e.Graphics.DrawString("校验单",iFont,Brushes.Gray,Rect1);
                }
                else
                {
                    System.Drawing.Font jyFont=new Font("宋体",50,FontStyle.Regular);
                    // ConTop+RowHeight*9-8 = ConTop+64, so the 30 mm high watermark spans the
                    // notes row and the item caption band.
                    Rect1=new RectangleF(this.MarLeft+this.OffX+65,ConTop+RowHeight*9-8,100,30);		
                    e.Graphics.DrawString("校 验 单",jyFont,Brushes.Gray,Rect1);
                }


            }
            // A type_er of "1" adds the local-declaration note to the top strip.
            if(type_er=="1")
            {
                RectangleF pr=new RectangleF(this.MarLeft+this.OffX+150,this.MarTop+this.OfftY,40,10);
                e.Graphics.DrawString("属地申报，口岸验放",Font1,Brushes.Black,pr);
            }
            Rect1=new RectangleF(this.MarLeft+this.OffX+122,this.MarTop+this.OfftY+23,40,10);
            e.Graphics.DrawString(customs_id,Font1,Brushes.Black,Rect1);	//海关编号 


            Rect1=new RectangleF(ConLeft+Space+15,ConTop+Space,30,8);
            // The customs name and the port value share the first cell: the name at +15 mm and the
            // port in a 15 mm box at +45 mm.
            e.Graphics.DrawString(customsna,Font1,Brushes.Black,Rect1);  	//出口口岸
            Rect1=new RectangleF(ConLeft+Space+45,ConTop+Space,15,8);
            e.Graphics.DrawString(i_e_port,Font1,Brushes.Black,Rect1);  	//进出口岸
            Rect1=new RectangleF(ConLeft+94,ConTop+Space,30,8);
            e.Graphics.DrawString(manual_no,Font1,Brushes.Black,Rect1);  	//备案号
            Rect1=new RectangleF(ConLeft+Space+135,ConTop+Space,30,8);
            e.Graphics.DrawString(i_e_date,Font1,Brushes.Black,Rect1);  	//出口日期
            Rect1=new RectangleF(ConLeft+Space+172,ConTop+Space,30,8);
            e.Graphics.DrawString(d_date,Font1,Brushes.Black,Rect1);  	//申报日期

            Rect1=new RectangleF(ConLeft+Space+14,ConTop+Space+RowHeight-2,70,4);	//下一行
            e.Graphics.DrawString(trade_name,Font1,Brushes.Black,Rect1);  	//经营单位
            Rect1=new RectangleF(ConLeft+Space+14,ConTop+Space+RowHeight+1,40,4);	//下一行
            e.Graphics.DrawString(trade_co,Font1,Brushes.Black,Rect1);  	//经营单位代码
            // The tax registration number is appended in parentheses only when it is not blank
            // after trimming.
            if(!taxy_rg_no.Trim().Equals(""))
            {
                Rect1=new RectangleF(ConLeft+Space+30,ConTop+Space+RowHeight+1,40,4);	
                e.Graphics.DrawString("("+taxy_rg_no+")",Font1,Brushes.Black,Rect1);  
            }
            Rect1=new RectangleF(ConLeft+Space+80,ConTop+Space+RowHeight+2,30,8);	//下一行
            e.Graphics.DrawString(traf_mode,Font1,Brushes.Black,Rect1);  	//运输方式
            Rect1=new RectangleF(ConLeft+Space+100,ConTop+Space+RowHeight+1,50,8);	//下一行
            // Vehicle name and voyage number share one cell as name/voyage; an empty voyage leaves
            // a trailing slash.
            e.Graphics.DrawString(traf_name+"/"+voyage_no,Font1,Brushes.Black,Rect1);  	//运输工具名称
            Rect1=new RectangleF(ConLeft+Space+143,ConTop+Space+RowHeight+1,50,8);	//下一行
            e.Graphics.DrawString(bill_no,Font1,Brushes.Black,Rect1);  	//提运单号

            Rect1=new RectangleF(ConLeft+Space+14,ConTop+Space+RowHeight*2-2,70,4);	//下一行
            e.Graphics.DrawString(owner_name,Font1,Brushes.Black,Rect1);  	//发货单位
            Rect1=new RectangleF(ConLeft+Space+14,ConTop+Space+RowHeight*2+1,40,4);	//下一行
            e.Graphics.DrawString(owner_code,Font1,Brushes.Black,Rect1);  	//发货单位代码
            if(!owner_taxy_rg_no.Trim().Equals(""))
            {
                Rect1=new RectangleF(ConLeft+Space+30,ConTop+Space+RowHeight*2+1,40,4);	
                e.Graphics.DrawString("("+owner_taxy_rg_no+")",Font1,Brushes.Black,Rect1);  
            }
            Rect1=new RectangleF(ConLeft+Space+82,ConTop+Space+RowHeight*2+2,27,4);	//下一行
            e.Graphics.DrawString(this.trade_mode_name,Font1,Brushes.Black,Rect1);  	//贸易方式名称
            Rect1=new RectangleF(ConLeft+Space+109,ConTop+Space+RowHeight*2+2,20,4);	//下一行
            e.Graphics.DrawString(this.trade_mode,Font1,Brushes.Black,Rect1); 			//海关贸易方式代码
            Rect1=new RectangleF(ConLeft+Space+125,ConTop+Space+RowHeight*2+2,20,4);	//下一行
            e.Graphics.DrawString(this.cut_mode_name,Font1,Brushes.Black,Rect1);  	//征免性质名称
            Rect1=new RectangleF(ConLeft+Space+145,ConTop+Space+RowHeight*2+2,20,4);	//下一行
            e.Graphics.DrawString(cut_mode,Font1,Brushes.Black,Rect1);  	//海关征免性质代码
            Rect1=new RectangleF(ConLeft+Space+165,ConTop+Space+RowHeight*2+2,20,4);	//下一行
            e.Graphics.DrawString(pay_way,Font1,Brushes.Black,Rect1);  	//结汇方式

            Rect1=new RectangleF(ConLeft+Space+15,ConTop+Space+RowHeight*3+2,40,4);	//下一行
            e.Graphics.DrawString(lisence_no,Font1,Brushes.Black,Rect1);  	//许可证号
            // Name and code pairs: each name gets a wider box and its code a narrow one just to
            // the right, e.g. the country name at +57 (33 mm wide), then its code at +90 (10 mm
            // wide).
            Rect1=new RectangleF(ConLeft+Space+57,ConTop+Space+RowHeight*3+2,33,4);	//下一行				
            e.Graphics.DrawString(trade_country_name,Font1,Brushes.Black,Rect1);  	//运抵国(地区)
            Rect1=new RectangleF(ConLeft+Space+90,ConTop+Space+RowHeight*3+2,10,4);	//下一行				
            e.Graphics.DrawString(trade_country,Font1,Brushes.Black,Rect1);  	//运抵国(地区)
            Rect1=new RectangleF(ConLeft+Space+107,ConTop+Space+RowHeight*3+2,33,4);	//下一行	
            e.Graphics.DrawString(distinate_port_name,Font1,Brushes.Black,Rect1);  	//指运港
            Rect1=new RectangleF(ConLeft+Space+140,ConTop+Space+RowHeight*3+2,15,4);	//下一行		
            e.Graphics.DrawString(distinate_port,Font1,Brushes.Black,Rect1);  	//指运港
            Rect1=new RectangleF(ConLeft+Space+153,ConTop+Space+RowHeight*3+2,25,4);	//下一行	
            e.Graphics.DrawString(district_code_name,Font1,Brushes.Black,Rect1);  	//境内货源地
            Rect1=new RectangleF(ConLeft+Space+178,ConTop+Space+RowHeight*3+2,15,4);	//下一行	
            e.Graphics.DrawString(district_code,Font1,Brushes.Black,Rect1);  	//境内货源地

            Rect1=new RectangleF(ConLeft+Space+15,ConTop+Space+RowHeight*4+2,30,4);	//下一行	
            e.Graphics.DrawString(appr_no,Font1,Brushes.Black,Rect1);  		//批准文号
            Rect1=new RectangleF(ConLeft+Space+65,ConTop+Space+RowHeight*4+2,30,4);	//下一行	
            e.Graphics.DrawString(trans_mode,Font1,Brushes.Black,Rect1);  	//成交方式
            Rect1=new RectangleF(ConLeft+Space+87,ConTop+Space+RowHeight*4+2,40,8);	//下一行	
            // Freight, insurance and other charges print as currency/rate/mark, and an empty
            // currency prints as "000": rate "5" and mark "1" give "000/5/1".
            if(fee_curr=="")
            {
                e.Graphics.DrawString("000/"+fee_rate+"/"+fee_mark,Font1,Brushes.Black,Rect1);  //运费
            }
            else
            {
                e.Graphics.DrawString(fee_curr+"/"+fee_rate+"/"+fee_mark,Font1,Brushes.Black,Rect1);  //运费
            }
            Rect1=new RectangleF(ConLeft+Space+127,ConTop+Space+RowHeight*4+2,40,8);	//下一行
            if(insur_curr=="")
            {
                e.Graphics.DrawString("000/"+insur_rate+"/"+insur_mark,Font1,Brushes.Black,Rect1);  //保费
            }
            else
            {
                e.Graphics.DrawString(insur_curr+"/"+insur_rate+"/"+insur_mark,Font1,Brushes.Black,Rect1);  //保费
            }
            Rect1=new RectangleF(ConLeft+Space+165,ConTop+Space+RowHeight*4+2,40,8);	//下一行	
            if(other_curr=="")
            {
                e.Graphics.DrawString("000/"+other_rate+"/"+other_mark,Font1,Brushes.Black,Rect1);  //杂费
            }
            else
            {
                e.Graphics.DrawString(other_curr+"/"+other_rate+"/"+other_mark,Font1,Brushes.Black,Rect1);  	//杂费
            }
            Rect1=new RectangleF(ConLeft+Space+16,ConTop+Space+RowHeight*5,40,8);	//下一行	
            e.Graphics.DrawString(contr_no,Font1,Brushes.Black,Rect1);  	//合同协议号
            Rect1=new RectangleF(ConLeft+Space+65,ConTop+Space+RowHeight*5,30,8);	//下一行	
            e.Graphics.DrawString(pack_no,Font1,Brushes.Black,Rect1);  	//件数
            Rect1=new RectangleF(ConLeft+Space+105,ConTop+Space+RowHeight*5,30,8);	//下一行	
            e.Graphics.DrawString(wrap_type,Font1,Brushes.Black,Rect1);  	//包装种类
            Rect1=new RectangleF(ConLeft+Space+142,ConTop+Space+RowHeight*5,30,8);	//下一行	
            e.Graphics.DrawString(gross_wt,Font1,Brushes.Black,Rect1);  	//毛重（公斤）
            Rect1=new RectangleF(ConLeft+Space+179,ConTop+Space+RowHeight*5,30,8);	//下一行	
            e.Graphics.DrawString(net_wt,Font1,Brushes.Black,Rect1);  	//净重（公斤）

            Rect1=new RectangleF(ConLeft+Space+15,ConTop+Space+RowHeight*6,30,8);	//下一行	
            // Counts container units for the header: a container_model of "2" counts as two and
            // any other value as one. Models "1", "2", "2" print "3(5)", meaning three containers
            // and five units.
            int linee=0;
            for(int i1=0;i1<container_no.Length;i1++)
            {
                if (container_model[i1]=="1")
                {
                    linee++;
                }
                else if (container_model[i1]=="2")
                {
                    linee=linee+2;
                }
                else
                {
                    linee++;
                }
            }
            e.Graphics.DrawString(container_no.Length+"("+linee.ToString()+")",Font1,Brushes.Black,Rect1);  	//集装箱号
            Rect1=new RectangleF(ConLeft+Space+85,ConTop+Space+RowHeight*6,30,8);	//下一行
            // Codes are joined with ", " and the last two characters are trimmed; the length check
            // keeps Substring from running on an empty string.
            if(this.docu_code.Length!=0)
            {
                string doc="";
                for(int j1=0;j1<docu_code.Length;j1++)
                {
                    doc=doc+docu_code[j1]+", ";
                }
                e.Graphics.DrawString(doc.Substring(0,doc.Length-2),Font1,Brushes.Black,Rect1);  	//随附单据
            }
            Rect1=new RectangleF(ConLeft+Space+175,ConTop+Space+RowHeight*6,30,8);	//下一行	


            // Related declaration and manual numbers share the first line of the notes row; the
            // manual number moves right to x=80 only when a declaration number is also printed.
            if(RaDeclNo!="")
            {
                Rect1=new RectangleF(ConLeft+25,ConTop+Space+RowHeight*7-2,80,4);	
                e.Graphics.DrawString("关联报关单号："+RaDeclNo,Font1,Brushes.Black,Rect1);
            }
            if (RaManualNo!="")
            {
                if(RaDeclNo=="")
                {
                    Rect1=new RectangleF(ConLeft+25,ConTop+Space+RowHeight*7-2,60,4);	
                }
                else
                {
                    Rect1=new RectangleF(ConLeft+80,ConTop+Space+RowHeight*7-2,60,4);	
                }
                e.Graphics.DrawString("关联备案号："+RaManualNo,Font1,Brushes.Black,Rect1);
                
            }
            

            Rect1=new RectangleF(ConLeft+25,ConTop+Space+RowHeight*7+2,150,4);	//下一行	
            e.Graphics.DrawString(Explain,Font1,Brushes.Black,Rect1);  	//备注
            // Attached documents print as code：number pairs, comma separated, on the second notes
            // line. docu_code and cert_code are sized from the same count in GetXmlData, so
            // indexing both by o stays in range.
            if(this.cert_code.Length!=0)
            {
                if(this.cert_code.Length==1)
                {
                    Rect1=new RectangleF(ConLeft+25,ConTop+Space+RowHeight*7+6,150,4);	//下一行	
                    e.Graphics.DrawString("随附单证号："+docu_code[0]+"："+cert_code[0],Font1,Brushes.Black,Rect1);  	//随附单证及编号

                }
                else
                {
                    Rect1=new RectangleF(ConLeft+25,ConTop+Space+RowHeight*7+6,150,4);	//下一行
                    string cer="";
                    for(int o=0;o<this.cert_code.Length;o++)
                    {
                        cer=cer+docu_code[o]+"："+cert_code[o]+",";
                    }
                    e.Graphics.DrawString("随附单证号："+cer.Substring(0,cer.Length-1),Font1,Brushes.Black,Rect1);
                }
            }

            // Container numbers go on the third notes line at ConTop+Space+RowHeight*8+1; with
            // several numbers the box is 8 mm high, so a long list can wrap.
            if(this.container_no.Length!=0)
            {
                if(this.container_no.Length==1)
                {
                    Rect1=new RectangleF(ConLeft+25,ConTop+Space+RowHeight*8+1,150,4);	//下一行	
                    e.Graphics.DrawString("集装箱号："+container_no[0],Font1,Brushes.Black,Rect1);  	//集装箱号

                }
                else
                {
                    Rect1=new RectangleF(ConLeft+25,ConTop+Space+RowHeight*8+1,150,8);	//下一行
                    string con="";
                    for(int p=0;p<this.container_no.Length;p++)
                    {
                        con=con+container_no[p]+",";
                    }
                    e.Graphics.DrawString("集装箱号："+con.Substring(0,con.Length-1),Font1,Brushes.Black,Rect1);
                }
            }




            Rect1=new RectangleF(ConLeft+Space+3,ConTop+Space+190,20,4);	//下一行
            e.Graphics.DrawString(this.username,Font1,Brushes.Black,Rect1);  	//录入员
            // The reviewer name, taken from the part of username after '|', is printed only on
            // check copies.
            if(jiaoyan.Equals(true))
            {
                Rect1=new RectangleF(ConLeft+Space+1,ConTop+Space+205,30,8);	//下一行
                e.Graphics.DrawString(this.pre_entry_name,Font1,Brushes.Black,Rect1);  	//审核人员
            }
            Rect1=new RectangleF(ConLeft+Space+73,ConTop+Space+215,70,4);	//下一行	
            e.Graphics.DrawString(agent_name,Font1,Brushes.Black,Rect1);  	//报关员
            Rect1=new RectangleF(ConLeft+Space+85,ConTop+Space+223,30,10);	//下一行	
            e.Graphics.DrawString(create_date,Font1,Brushes.Black,Rect1);  	//填制日期
            

            //添加商品资料
            if(this.Pages==0)
            {
                return;
            }

            // Page 1 always uses the first-page layout, even when it is also the last page, so a
            // one-page declaration shows up to five items marked as the main page. Later pages use
            // the last-page routine only when CurrentPage equals Pages.
            if(this.CurrentPage==1)
            {
                PrintFirstPage(e);
            }
            else if(this.CurrentPage==this.Pages)
            {
                PrintLastPage(e);
            }
            else
            {
                PrintMidPage(e);
            }
        }

        /// <summary>
        /// 第一页
        /// </summary>
        private void PrintFirstPage(PrintPageEventArgs e)
        {
            // Prints at most the first five items (indices 0 to 4), limited by the item count, on
            // the main page.
            int i=0;
            if(this.g_no.Length>5)
            {
                i=5;
            }
            else
            {
                i=this.g_no.Length;
            }
				
            System.Drawing.Font Font2=new Font("宋体",9,FontStyle.Regular);
            RectangleF Rect2=new RectangleF(this.MarLeft+this.OffX+10,this.MarTop+this.OfftY+0,20,10);
            // The page number is printed twice: once at the right of the number line and once in
            // the middle.
            e.Graphics.DrawString("主页",Font2,Brushes.Black,Rect2);
            Rect2=new RectangleF(this.MarLeft+this.OffX+160,this.MarTop+this.OfftY+23,30,10);
            string page = "Page "+this.CurrentPage;
            e.Graphics.DrawString(page,Font2,Brushes.Black,Rect2);
            Rect2=new RectangleF(this.MarLeft+this.OffX+80,this.MarTop+this.OfftY+23,30,10);
            e.Graphics.DrawString(page,Font2,Brushes.Black,Rect2);
            // Each item takes a 13 mm slot starting at ConTop+81; item j=2 starts at
            // ConTop+73+26+8 = ConTop+107, just below the dashed line at ConTop+106. The printed
            // item number is the slot position j+1, not the g_no value.
            for (int j=0;j<i;j++)
            {
                Rect2=new RectangleF(this.ConLeft+1,this.ConTop+73+13*j+8,10,4);
                e.Graphics.DrawString((j+1)+"",Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(this.ConLeft+1,this.ConTop+73+13*j+8+3,10,4);
                e.Graphics.DrawString(contr_item[j],Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(this.ConLeft+6,this.ConTop+73+13*j+8,20,10);
                // code_t and code_s are printed back to back as one commodity code string.
                e.Graphics.DrawString(code_t[j]+code_s[j],Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(ConLeft+25,ConTop+73+13*j+8,52,7);	//商品名称、规格型号
                string source="";
                source=this.g_name[j];
                e.Graphics.DrawString(source,Font2,Brushes.Black,Rect2);
                Rect2=new RectangleF(ConLeft+25,ConTop+73+13*j+8+7,52,7);
                string model="";
                model=this.g_model[j];
                e.Graphics.DrawString(model,Font2,Brushes.Black,Rect2);

                // The quantity column stacks three lines per item, at +0, +3 and +8 mm: quantity
                // with transaction unit, second quantity with second unit, and unit quantity with
                // legal unit.
                Rect2=new RectangleF(ConLeft+74,ConTop+73+13*j+7,40,4);	//数量
                e.Graphics.DrawString(this.qty_conv[j]+this.unit_1[j],Font2,Brushes.Black,Rect2);
                Rect2=new RectangleF(ConLeft+74,ConTop+73+13*j+7+3,40,4);
                e.Graphics.DrawString(this.qty_2[j]+this.unit_2[j],Font2,Brushes.Black,Rect2);
                Rect2=new RectangleF(ConLeft+74,ConTop+73+13*j+7+8,40,4);
                e.Graphics.DrawString(this.qty_1[j]+this.g_unit[j],Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(ConLeft+102,ConTop+73+13*j+8,27,7);  //最终目的国(地区)
                e.Graphics.DrawString(origin_country[j],Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(ConLeft+125,ConTop+73+13*j+8,60,4);  //单价
                e.Graphics.DrawString(decl_price[j],Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(ConLeft+Space+103,ConTop+73+13*j+8+7,25,4);  //最终目的国代码
                e.Graphics.DrawString(this.origin_country_code[j],Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(ConLeft+Space+150,ConTop+73+13*j+8,60,4);  //总价
                e.Graphics.DrawString(trade_total[j],Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(ConLeft+Space+174,ConTop+73+13*j+8,30,4);  //币制币种名称
                e.Graphics.DrawString(trade_curr[j],Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(ConLeft+Space+172,ConTop+73+13*j+8+5,30,4);  //币制币种代码
                e.Graphics.DrawString(trade_curr_code[j],Font2,Brushes.Black,Rect2);


                Rect2=new RectangleF(ConLeft+Space+181,ConTop+73+13*j+8,30,4);  //征免
                e.Graphics.DrawString(duty_mode[j],Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(ConLeft+Space+181,ConTop+73+13*j+8+5,30,5);  //用途
                // use_to is a single header value repeated on every item row.
                e.Graphics.DrawString(use_to,Font2,Brushes.Black,Rect2);

            }
        }

        /// <summary>
        /// 中间部分页面的输出
        /// </summary>
        private void PrintMidPage(PrintPageEventArgs e)
        {
            // A middle page prints five items: for page p the indices run from (p-1)*5 to p*5-1,
            // so page 2 prints indices 5-9 as items 6-10 in slots 0-4. PrintData calls this only
            // when 1 < CurrentPage < Pages, and then all five indices lie below g_no.Length.
            int num=this.CurrentPage*5;
            System.Drawing.Font Font2=new Font("宋体",9,FontStyle.Regular);
            RectangleF Rect2=new RectangleF(this.MarLeft+this.OffX+10,this.MarTop+this.OfftY+0,20,10);
            e.Graphics.DrawString("辅页",Font2,Brushes.Black,Rect2);
            Rect2=new RectangleF(this.MarLeft+this.OffX+160,this.MarTop+this.OfftY+23,30,10);
            string page = "Page "+this.CurrentPage;
            e.Graphics.DrawString(page,Font2,Brushes.Black,Rect2);
            Rect2=new RectangleF(this.MarLeft+this.OffX+80,this.MarTop+this.OfftY+23,30,10);
            e.Graphics.DrawString(page,Font2,Brushes.Black,Rect2);

            for (int i=(this.CurrentPage-1)*5;i<num;i++)
            {
                // The offset i-(CurrentPage-1)*5 turns the item index back into a slot from 0 to
                // 4, so positions match those on the first page.
                Rect2=new RectangleF(this.ConLeft+Space+1,this.ConTop+73+13*(i-(this.CurrentPage-1)*5)+8,
                    10,10);
                e.Graphics.DrawString((i+1)+"",Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(this.ConLeft+1,this.ConTop+73+13*(i-(this.CurrentPage-1)*5)+8+3,
                    10,10);
                e.Graphics.DrawString(contr_item[i],Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(this.ConLeft+Space+6,this.ConTop+73+13*(i-(this.CurrentPage-1)*5)+8,
                    20,10);
                e.Graphics.DrawString(code_t[i]+code_s[i],Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(ConLeft+25,ConTop+73+13*(i-(this.CurrentPage-1)*5)+8,52,7);	//商品名称、规格型号
                string source="";
                source=this.g_name[i];
                e.Graphics.DrawString(source,Font2,Brushes.Black,Rect2);
                Rect2=new RectangleF(ConLeft+25,ConTop+73+13*(i-(this.CurrentPage-1)*5)+8+7,52,7);
                string model="";
                model=this.g_model[i];
                e.Graphics.DrawString(model,Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(ConLeft+74,ConTop+73+13*(i-(this.CurrentPage-1)*5)+8,40,4);	//数量
                e.Graphics.DrawString(this.qty_conv[i]+this.unit_1[i],Font2,Brushes.Black,Rect2);
                Rect2=new RectangleF(ConLeft+74,ConTop+73+13*(i-(this.CurrentPage-1)*5)+8+3,
                    40,4);
                e.Graphics.DrawString(this.qty_2[i]+this.unit_2[i],Font2,Brushes.Black,Rect2);
                Rect2=new RectangleF(ConLeft+74,ConTop+73+13*(i-(this.CurrentPage-1)*5)+8+8,
                    40,4);
                e.Graphics.DrawString(this.qty_1[i]+this.g_unit[i],Font2,Brushes.Black,Rect2);
								
                Rect2=new RectangleF(ConLeft+103,ConTop+73+13*(i-(this.CurrentPage-1)*5)+8,
                    25,7);  //最终目的国(地区)
                e.Graphics.DrawString(origin_country[i],Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(ConLeft+125,ConTop+73+13*(i-(this.CurrentPage-1)*5)+8,
                    60,4);  //单价
                e.Graphics.DrawString(decl_price[i],Font2,Brushes.Black,Rect2);


                Rect2=new RectangleF(ConLeft+Space+103,ConTop+73+13*(i-(this.CurrentPage-1)*5)+8+7,
                    30,4);  //最终目的国代码
                e.Graphics.DrawString(origin_country_code[i],Font2,Brushes.Black,Rect2);


                Rect2=new RectangleF(ConLeft+Space+150,ConTop+73+13*(i-(this.CurrentPage-1)*5)+8,
                    60,4);  //总价
                e.Graphics.DrawString(trade_total[i],Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(ConLeft+Space+174,ConTop+73+13*(i-(this.CurrentPage-1)*5)+8,
                    30,4);  //币制币种名称
                e.Graphics.DrawString(trade_curr[i],Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(ConLeft+Space+172,ConTop+73+13*(i-(this.CurrentPage-1)*5)+8+3,
                    30,4);  //币制币种代码
                e.Graphics.DrawString(trade_curr_code[i],Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(ConLeft+Space+181,ConTop+73+13*(i-(this.CurrentPage-1)*5)+8,
                    30,4);  //征免
                e.Graphics.DrawString(duty_mode[i],Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(ConLeft+Space+181,ConTop+73+13*(i-(this.CurrentPage-1)*5)+8,
                    30,4);  //用途
                e.Graphics.DrawString(use_to,Font2,Brushes.Black,Rect2);

            }
        }

        /// <summary>
        /// 最后一页表明信息
        /// </summary>
        private void PrintLastPage(PrintPageEventArgs e)
        {
            // Prints the items left after the full pages, from (Pages-1)*5 to the end: 12 items on
            // 3 pages give indices 10 and 11, printed as items 11 and 12 in slots 0 and 1. The
            // slot offset uses CurrentPage, which equals Pages whenever PrintData calls this.
            int num=this.g_no.Length;
            System.Drawing.Font Font2=new Font("宋体",9,FontStyle.Regular);
            RectangleF Rect2=new RectangleF(this.MarLeft+this.OffX+10,this.MarTop+this.OfftY+0,20,10);
            e.Graphics.DrawString("辅页",Font2,Brushes.Black,Rect2);
            Rect2=new RectangleF(this.MarLeft+this.OffX+160,this.MarTop+this.OfftY+23,30,10);
            // Convert.ToInt32 leaves the int page number unchanged.
            string page = "Page "+Convert.ToInt32(this.CurrentPage);
            e.Graphics.DrawString(page,Font2,Brushes.Black,Rect2);
            Rect2=new RectangleF(this.MarLeft+this.OffX+80,this.MarTop+this.OfftY+23,30,10);
            e.Graphics.DrawString(page,Font2,Brushes.Black,Rect2);

            for (int i=(this.Pages-1)*5;i<num;i++)
            {
                Rect2=new RectangleF(this.ConLeft+1,this.ConTop+73+13*(i-(this.CurrentPage-1)*5)+8,
                    10,10);
                e.Graphics.DrawString((i+1)+"",Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(this.ConLeft+1,this.ConTop+73+13*(i-(this.CurrentPage-1)*5)+8+3,
                    10,10);
                e.Graphics.DrawString(contr_item[i],Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(this.ConLeft+6,this.ConTop+73+13*(i-(this.CurrentPage-1)*5)+8,
                    20,10);
                e.Graphics.DrawString(code_t[i]+code_s[i],Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(ConLeft+25,ConTop+73+13*(i-(this.CurrentPage-1)*5)+8,52,7);	//商品名称、规格型号
                string source="";
                source=this.g_name[i];
                e.Graphics.DrawString(source,Font2,Brushes.Black,Rect2);
                Rect2=new RectangleF(ConLeft+25,ConTop+73+13*(i-(this.CurrentPage-1)*5)+8+7,52,7);
                string model="";
                model=this.g_model[i];
                e.Graphics.DrawString(model,Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(ConLeft+74,ConTop+73+13*(i-(this.CurrentPage-1)*5)+8,40,4);	//数量
                e.Graphics.DrawString(this.qty_conv[i]+this.unit_1[i],Font2,Brushes.Black,Rect2);
                Rect2=new RectangleF(ConLeft+74,ConTop+73+13*(i-(this.CurrentPage-1)*5)+8+3,
                    40,4);
                e.Graphics.DrawString(this.qty_2[i]+this.unit_2[i],Font2,Brushes.Black,Rect2);
                Rect2=new RectangleF(ConLeft+74,ConTop+73+13*(i-(this.CurrentPage-1)*5)+8+8,
                    40,4);
                e.Graphics.DrawString(this.qty_1[i]+this.g_unit[i],Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(ConLeft+103,ConTop+73+13*(i-(this.CurrentPage-1)*5)+8,
                    25,7);  //最终目的国(地区)
                e.Graphics.DrawString(origin_country[i],Font2,Brushes.Black,Rect2);


                Rect2=new RectangleF(ConLeft+125,ConTop+73+13*(i-(this.CurrentPage-1)*5)+8,
                    60,4);  //单价
                e.Graphics.DrawString(decl_price[i],Font2,Brushes.Black,Rect2);


                Rect2=new RectangleF(ConLeft+Space+103,ConTop+73+13*(i-(this.CurrentPage-1)*5)+8+7,
                    60,4);  //最终目的国代码
                e.Graphics.DrawString(this.origin_country_code[i],Font2,Brushes.Black,Rect2);
                Rect2=new RectangleF(ConLeft+Space+150,ConTop+73+13*(i-(this.CurrentPage-1)*5)+8,
                    60,4);  //总价
                e.Graphics.DrawString(trade_total[i],Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(ConLeft+Space+174,ConTop+73+13*(i-(this.CurrentPage-1)*5)+8,
                    30,4);  //币制币种名称
                e.Graphics.DrawString(trade_curr[i],Font2,Brushes.Black,Rect2);
                Rect2=new RectangleF(ConLeft+Space+174,ConTop+73+13*(i-(this.CurrentPage-1)*5)+8+4,
                    30,4);  //币制币种代码
                e.Graphics.DrawString(trade_curr_code[i],Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(ConLeft+Space+181,ConTop+73+13*(i-(this.CurrentPage-1)*5)+8,
                    30,4);  //征免
                e.Graphics.DrawString(duty_mode[i],Font2,Brushes.Black,Rect2);

                Rect2=new RectangleF(ConLeft+Space+181,ConTop+73+13*(i-(this.CurrentPage-1)*5)+8+4,
                    30,4);  //用途
                e.Graphics.DrawString(use_to,Font2,Brushes.Black,Rect2);
            }
        }

        /// <summary>
        /// 解析加载XML的详细内容
        /// </summary>
        private void GetXmlData()
        {
            // Copies everything the printer needs from the XML into fields: header values from
            // TableHead, goods lines from TableLists, and containers and attached documents from
            // their own lists. Each list is reordered by its number instead of document order.
            // This runs once, from a constructor.
            XmlNode XmlData=ApplyBillDocument.DocumentElement;
            XmlNode Xmltop=XmlData.SelectSingleNode("TableHead");
            XmlNode Xmlbode=XmlData.SelectSingleNode("TableLists");
            XmlNode Xmlcontx=XmlData.SelectSingleNode("ContainerLists"); //集装箱的数据
            XmlNode Xmlcertx=XmlData.SelectSingleNode("CertMarkLists");  //随附数据

            // getnodestring reads one named value of TableHead per field; a new helper is created
            // for each list entry below.
            GetXml Gets=new GetXml(Xmltop);

            this.pre_entry_id=Gets.getnodestring("pre_entry_id");		//    预录入编号
            this.customs_id=Gets.getnodestring("customs_id");			//    海关编号
            this.i_e_port=Gets.getnodestring("i_e_port");				//    i_e_port    string      进出口岸名称(是接口中的进出口岸名称)
            this.customsna=Gets.getnodestring("customsna");		//    出口海关名称
            this.manual_no=Gets.getnodestring("manual_no");            //    manual_no   string      手册编码
            this.i_e_date=Gets.getnodestring("i_e_date");				//    i_e_date    string      出口日期
            this.d_date=Gets.getnodestring("d_date");
            this.trade_co=Gets.getnodestring("trade_co");				//    trade_co    string      企业海关代码
            this.trade_name=Gets.getnodestring("trade_name");		//    trade_name  string      企业名称
            this.taxy_rg_no=Gets.getnodestring("taxy_rg_no");               //    企业税务登记证号
            this.traf_mode=Gets.getnodestring("traf_mode");		//    traf_mode   string      运输方式
            this.traf_name=Gets.getnodestring("traf_name");		//    traf_name   string      运输工具名称
            this.voyage_no=Gets.getnodestring("voyage_no");		//    voyage_no   string      航次号	
            this.bill_no=Gets.getnodestring("bill_no");				//    bill_no     string      提运单号
            this.owner_code=Gets.getnodestring("owner_code");			//    owner_code  string      饭委托企业海关代码
            this.owner_name=Gets.getnodestring("owner_name");		//    owner_name  string      饭委托企业名称
            this.owner_taxy_rg_no=Gets.getnodestring("owner_taxy_rg_no");      //    饭委托企业税务登记证号
            this.trade_mode=Gets.getnodestring("trade_mode");			//    trade_mode  string      贸易方式
            this.trade_mode_name=Gets.getnodestring("trade_mode_name");              //   海关贸易方式名称	
            this.cut_mode=Gets.getnodestring("cut_mode");				//    cut_mode    string      征免性质
            this.cut_mode_name=Gets.getnodestring("cut_mode_name");	           //   海关征免性质名称
            this.pay_way=Gets.getnodestring("pay_way");				//    pay_way     string      结汇方式 txt.text=vartostr(pay_way)根据代码表转换
            this.lisence_no=Gets.getnodestring("lisence_no");			//    lisence_no  string      许可证号
            this.trade_country=Gets.getnodestring("trade_country");		//    trade_country       string        运抵国(地区)
            this.trade_country_name=Gets.getnodestring("trade_country_name");	 //   运抵国(地区)名称
            this.distinate_port=Gets.getnodestring("distinate_port");		//    distinate_port      string        指运港	
            this.distinate_port_name=Gets.getnodestring("distinate_port_name");	            // 海关指运港名称
            this.district_code=Gets.getnodestring("district_code");		//    district_code       string        境内货源地
            this.district_code_name=Gets.getnodestring("district_code_name");	  //   境内货源地名称
            this.appr_no=Gets.getnodestring("appr_no");				//    appr_no     string      批注文号
            this.trans_mode=Gets.getnodestring("trans_mode");			//    trans_mode  string      成交方式   txt.text=vartostr(trans_mode)根据代码表转换
            this.fee_mark=Gets.getnodestring("fee_mark");				//    fee_mark    string      运费标记(1%2%3%)
            this.fee_rate=Gets.getnodestring("fee_rate");			//    fee_rate    string      运费		
            this.fee_curr=Gets.getnodestring("fee_curr");			//    fee_curr    string      运费币种	txt.text=vartostr(fee_curr)根据代码表转换
            this.insur_mark=Gets.getnodestring("insur_mark");			//    insur_mark  string     保费标记(1%2%3%)
            this.insur_rate=Gets.getnodestring("insur_rate");		//    insur_rate  string      保费
            this.insur_curr=Gets.getnodestring("insur_curr");		//    insur_curr  string      保费币种	txt.text=vartostr(insur_curr)根据代码表转换				
            this.other_mark=Gets.getnodestring("other_mark");			//    other_mark  string     杂费标记(1%2%3%)
            this.other_rate=Gets.getnodestring("other_rate");		//    other_rate  string      杂费
            this.other_curr=Gets.getnodestring("other_curr");		//    other_curr  string      杂费币种	txt.text=vartostr(other_curr)根据代码表转换	
            this.contr_no=Gets.getnodestring("contr_no");			//    contr_no    string      合同协议号
            this.pack_no=Gets.getnodestring("pack_no");                //    pack_no     string      件数
            this.wrap_type=Gets.getnodestring("wrap_type");			//    wrap_type   string      包装种类
            this.gross_wt=Gets.getnodestring("gross_wt");			//    gross_wt    string      毛重
            this.net_wt=Gets.getnodestring("net_wt");				//    net_wt      string      净重
            this.use_to=Gets.getnodestring("use_to");				//用途

            this.username=Gets.getnodestring("username");           //    录入人员
            //改录入员的取得方式
            string[] userarr=this.username.Split('|');
            this.username=userarr[0].ToString().Trim();
            //判断客户名是否有|
            try
            {
                this.pre_entry_name=userarr[1].ToString().Trim();  //录入员属地 预录入 审单人
            }
            catch
            {}
            this.agent_name=Gets.getnodestring("agent_name");		//    报关员
            // The notes come from the note_s element and are printed in the marks row.
            this.Explain=Gets.getnodestring("note_s"); //备注
            this.create_date=Gets.getnodestring("create_date");		//    填制日期
            this.RaDeclNo=Gets.getnodestring("RaDeclNo");  //关联报关单号
            this.RaManualNo=Gets.getnodestring("RaManualNo"); //关联备案号
            this.type_er=Gets.getnodestring("type_er");  //属地申报(1)，非属地(2)
            
            // ListCount, not the number of TableList nodes, fixes the array sizes and loop bounds;
            // a missing attribute or non-numeric value throws out of the constructor.
            string count=((XmlNode)Xmlbode.Attributes["ListCount"]).Value;	//处理表体商品item记录
            XmlNodeList nodeList=Xmlbode.SelectNodes("TableList");  
            // z and count give the same number; the loops below parse count again on each test.
            int z=Int32.Parse(count);
            this.g_no=new string[z];			//    项号
            this.contr_item=new string[z];		//    经营单位项号
            this.code_t=new string[z];		//    code_t      string      商品编码第八位码
            this.code_s=new string[z];			//    商品编码
            this.g_name=new string[z];			//    商品名称
            this.g_model=new string[z];		//    规格型号
            this.g_model=new string[z];			//    规格型号
            this.qty_conv=new string[z];		//    数量(换算前)
            this.unit_1=new string[z];			//    成交单位
            this.qty_2=new string[z];			//    法一数量
            this.unit_2=new string[z];			//    法二单位
            this.qty_1=new string[z];			//    单位数量
            this.g_unit=new string[z];		//    法定计量单位txt.text=vartostr(g_unit)根据代码表转换
            this.origin_country=new string[z];	//    origin_country      string  最终目的国(地区)		
            this.origin_country_code=new string[z]; //海关国家(地区)代码
            this.decl_price=new string[z];       //    单价string  单价
            this.trade_total=new string[z];		//    总价string  总价
            this.trade_curr=new string[z];	     //    币制string  币制币种名称
            this.trade_curr_code=new string[z];	        //    币制string  币制币种代码
            this.duty_mode=new string[z];	//    duty_mode   string  征免


            // Maps each item's g_no, as an integer, to its position in document order. A repeated
            // g_no makes Hashtable.Add throw, and nothing here catches it.
            Hashtable hashtablePLine=new Hashtable();  //使用Hashtable来处理项
            for(int n=0;n<int.Parse(count);n++)
            {
                Gets=new GetXml((XmlNode)nodeList[n]);
                this.g_no[n]=Gets.getnodestring("g_no");	//    项号
                hashtablePLine.Add(int.Parse(this.g_no[n]),n); //存储项号，和点数
            }
            // Fills slot n from the node whose g_no equals n, so items print in g_no order: g_no
            // values 0, 2, 1 in document order put nodes 0, 2 and 1 into slots 0, 1 and 2. When no
            // node has g_no n, unboxing the null lookup throws, and that slot's fields stay null
            // except g_no, which keeps its first-pass value.
            for(int n=0;n<int.Parse(count);n++)  //可能有跳项
            {
                try
                {
                    int d=(int)hashtablePLine[n];
                    Gets=new GetXml((XmlNode)nodeList[d]);
                    this.g_no[n]=Gets.getnodestring("g_no");	//    项号
                    this.contr_item[n]=Gets.getnodestring("contr_item");		//    经营单位项号
                    this.code_t[n]=Gets.getnodestring("code_t");		//    code_t      string      商品编码第八位码
                    this.code_s[n]=Gets.getnodestring("code_s");			//    商品编码
                    this.g_name[n]=Gets.getnodestring("g_name");			//    商品名称
                    this.g_model[n]=Gets.getnodestring("g_model");		//    规格型号
                    this.qty_conv[n]=Gets.getnodestring("qty_conv");		//    数量(换算前)
                    this.unit_1[n]=Gets.getnodestring("unit_1");			//    成交单位
                    this.qty_2[n]=Gets.getnodestring("qty_2");			//    法一数量
                    this.unit_2[n]=Gets.getnodestring("unit_2");			//    法二单位
                    this.qty_1[n]=Gets.getnodestring("qty_1");			//    单位数量
                    this.g_unit[n]=Gets.getnodestring("g_unit");		//    法定计量单位txt.text=vartostr(g_unit)根据代码表转换
                    this.origin_country[n]=Gets.getnodestring("origin_country");	//    origin_country      string  最终目的国(地区)		
                    this.origin_country_code[n]=Gets.getnodestring("origin_country_code"); //海关国家(地区)代码
                    this.decl_price[n]=Gets.getnodestring("decl_price");        //    单价string  单价
                    this.trade_total[n]=Gets.getnodestring("trade_total");		//    总价string  总价
                    this.trade_curr[n]=Gets.getnodestring("trade_curr");	     //    币制string  币制币种名称
                    this.trade_curr_code[n]=Gets.getnodestring("trade_curr_code");	        //    币制string  币制币种代码txt.text=vartostr(trade_curr)根据代码表转换
                    this.duty_mode[n]=Gets.getnodestring("duty_mode");  //    duty_mode   string  征免txt.text=vartostr(duty_mode)根据代码表转换
                }
                catch
                {
                }
            }
            //处理集装箱的记录
            try
            {

                // ContainerCount sizes both container arrays; if ContainerLists or the attribute
                // is absent, the outer catch leaves the empty arrays from the field initializers.
                string countcon=((XmlNode)Xmlcontx.Attributes["ContainerCount"]).Value;	//处理集装箱记录
                this.container_no=new string[Int32.Parse(countcon)];
                this.container_model=new string[Int32.Parse(countcon)];
                XmlNodeList nodecon=Xmlcontx.SelectNodes("ContainerList");  
                // Same reordering as the goods lines, keyed by order_no: slot b takes the
                // container whose order_no equals b, and unmatched slots stay null.
                Hashtable hashcon=new Hashtable();  //使用Hashtable来处理箱号顺序，这里需要注意可能会出现跳号的地方请注义使用
                string[] conorder=new string[this.container_no.Length];
                for(int a=0;a<this.container_no.Length;a++)
                {
                    Gets=new GetXml((XmlNode)nodecon[a]);
                    conorder[a]=Gets.getnodestring("order_no");
                    hashcon.Add(int.Parse(conorder[a]),a); //存储箱号顺序
                }
                for(int b=0;b<this.container_no.Length;b++)
                {
                    try
                    {
                        int c=(int)hashcon[b];
                        Gets=new GetXml((XmlNode)nodecon[c]);
                        this.container_no[b]=Gets.getnodestring("container_no");
                        this.container_model[b]=Gets.getnodestring("container_model");
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
            //随附单证
            try
            {
                // Attached documents follow the same pattern with CertMarkCount and order_no;
                // cert_code and docu_code are sized alike so that PrintData can index them
                // together.
                string countcert=((XmlNode)Xmlcertx.Attributes["CertMarkCount"]).Value;	//处理随附单证记录
                this.cert_code=new string[Int32.Parse(countcert)];
                this.docu_code=new string[Int32.Parse(countcert)];
                XmlNodeList nodecert=Xmlcertx.SelectNodes("CertMarkList");  
                Hashtable hashcert=new Hashtable();  //使用Hashtable来处理单证顺序，这里需要注意可能会出现跳号的地方请注义使用
                string[] certorder=new string[this.cert_code.Length];
                for(int h=0;h<this.cert_code.Length;h++)
                {
                    Gets=new GetXml((XmlNode)nodecert[h]);
                    certorder[h]=Gets.getnodestring("order_no");
                    hashcert.Add(int.Parse(certorder[h]),h); //存储单证顺序
                }
                for(int k=0;k<this.cert_code.Length;k++)
                {
                    try
                    {
                        // This m is a local that hides the page-counter field; the field does not
                        // change here.
                        int m=(int)hashcert[k];
                        Gets=new GetXml((XmlNode)nodecert[m]);
                        this.cert_code[k]=Gets.getnodestring("cert_code");
                        this.docu_code[k]=Gets.getnodestring("docu_code");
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
