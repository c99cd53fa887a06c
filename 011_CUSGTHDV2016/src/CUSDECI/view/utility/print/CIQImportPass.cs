/*
 * Prints an import inspection and release notice from an XML document. The XML constructor reads
 * the TableHead fields, the TableLists goods rows, the ContainerLists and the CertMarkLists into
 * fields and parallel arrays, sorting list rows by their order numbers. It sets Pages to one page
 * per 20 goods rows. On each PrintPage event the handler reloads offsets, margins and orientation
 * from PrintSetting.xml under the parameter object's StartPath and computes the frame geometry in
 * millimetres. It then draws the blank form if PrintBackGround is set, and fills in the header
 * data and the slice of goods rows for CurrentPage. init must supply the parameter object before
 * PrintAll or any page render, because both read StartPath from it.
 */
using System;
using System.Collections;
using System.Xml;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.view.utility;


namespace com.obvolor.cusdeci.view.utility.print
{
    /// <summary>
    /// DocumentBase subclass whose state GetXmlData fills once and every page render then reads;
    /// CurrentPage, Pages, PrintBackGround, DocumentName and PrinterSettings are inherited members,
    /// since they are not declared here.
    /// </summary>
    public class CIQImportPass:DocumentBase
    {
        /// <summary>
        /// Source XML kept from the constructor; only GetXmlData reads it.
        /// </summary>
        private XmlDocument CIQImportPassDocument;
        /// <summary>
        /// Page margins, read as millimetres once the handler sets PageUnit; the handler overwrites
        /// all four from PrintSetting.xml on every page when that file reads cleanly.
        /// </summary>
        private int MarLeft;
        private int MarRight;
        private int MarTop;
        private int MarButtom;
        /// <summary>
        /// Horizontal and vertical print offsets, added to the margins to place the title block and
        /// the data frame; also reloaded from PrintSetting.xml per page.
        /// </summary>
        private int OffX;
        private int OfftY;
		/// <summary>
		/// Orientation read from the Landscape setting in PrintSetting.xml and copied to the base
		/// class's Landscape before drawing.
		/// </summary>
		private bool Landscape;
        /// <summary>
        /// Edges of the data frame, recomputed per page in the handler: ConLeft/ConTop from margins
        /// plus offsets, ConRight a fixed 194 mm further right, ConButton below the goods rows of
        /// the current page.
        /// </summary>
        private int ConLeft;
        private int ConTop;
        private int ConRight;
        private int ConButton;
        /// <summary>
        /// Height of each upper form row (8 mm); form row n begins at ConTop + RowHeight * n, so
        /// the nine rows fill ConTop to ConTop+72.
        /// </summary>
        private int RowHeight;
        /// <summary>
        /// Number of goods rows on the current page, from 0 to 20; it sets both the count of dotted
        /// separators and the frame bottom.
        /// </summary>
        private int CurrentSum;
        /// <summary>
        /// Height of one goods row in millimetres (6), used for row placement, separators and the
        /// frame bottom.
        /// </summary>
        private int List_RowHeight;
        /// <summary>
        /// Inset of labels and values from the cell corner; the handler sets it back to 3 on every
        /// page.
        /// </summary>
        private int Space = 3;

        /// <summary>
        /// Header values, each read from the TableHead child of the same name, except pay_way (from
        /// in_ratio) and Explain (from note_s).
        /// </summary>
        private String pre_entry_id;
		private String customs_id;
        private String i_e_port;
        private String customsna;
        private String manual_no;
        private String i_e_date;
        private String d_date;
        private String trade_co;
        private String trade_name;
        private String taxy_rg_no;
		private String voyage_no;
        private String bill_no;
        private String traf_mode;
        private String traf_name;
        private String owner_code;
        private String owner_name;
        private String owner_taxy_rg_no;
        private String trade_mode;
        private String trade_mode_name;
        private String cut_mode;
        private String cut_mode_name;
        private String pay_way;
        private String lisence_no;
        private String trade_country;
        private String trade_country_name;
        private String distinate_port;
        private String distinate_port_name;
        private String district_code;
        private String district_code_name;
        private String appr_no;
        private String trans_mode;
        private String fee_mark;
        private String fee_rate;
        private String fee_curr;
        private String insur_mark;
        private String insur_rate;
        private String insur_curr;
        private String other_mark;
        private String other_rate;
        private String other_curr;
        private String contr_no;
        private String pack_no;
        private String wrap_type;
        private String gross_wt;
        private String net_wt;
        private String use_to;
        private String Explain;
        /// <summary>
        /// Goods arrays run in parallel: index i in each holds one goods row after sorting by g_no,
        /// and every array has length ListCount.
        /// </summary>
        private String[] g_no;
        private String[] code_t;
        private String[] contr_item;
        private String[] code_s;
        private String[] g_name;
        private String[] g_model;
        private String[] qty_conv;
        private String[] unit_1;
        private String[] qty_2;
        private String[] unit_2;
        private String[] qty_1;
        private String[] g_unit;
        private String[] origin_country;
        private String[] origin_country_code;
        private String[] decl_price;
        private String[] trade_total;
        private String[] trade_curr;
        private String[] trade_curr_code;
        private String[] duty_mode;
        /// <summary>
        /// Container and certificate arrays start empty, so the Length checks in PrintPassData skip
        /// those sections when the XML lacks them or parsing stops before reallocation.
        /// </summary>
        private String[] container_no = new String[0];
        private String[] container_model = new String[0];
        private String[] cert_code = new String[0];
        private String[] docu_code = new String[0];

        private String taxy;
		private String username;
        private String pre_entry_name;
        private String agent_name;
        private String create_date;
        private int dantype = 0;
        /// <summary>
        /// Related declaration and record numbers; PrintPassData shows each in the remarks row only
        /// when it is not the empty string.
        /// </summary>
        private String RaDeclNo;
        private String RaManualNo;
        /// <summary>
        /// When this equals "1", PrintPassData prints an extra line above and to the right of the
        /// title.
        /// </summary>
        private String type_er = "";
        int m = 1;
        /// <summary>
        /// Parameter object supplying StartPath, the folder that holds PrintSetting.xml; set
        /// through init.
        /// </summary>
        private com.obvolor.cusdeci.common.interfacedefination.IInitParameter m_objPara;

        //野蛮的默认构造函数
        public CIQImportPass()
        {
            // Default constructor: sets the document name and hooks the page handler but reads no
            // XML, so g_no stays null and Pages is not set here.
            this.DocumentName = "进口查验/放行通知书";
            this.PrintPage += new PrintPageEventHandler(this.CIQImportPass_PrintPage);
        }

        public CIQImportPass( XmlDocument thisDocument)
        {
            this.DocumentName = "进口查验/放行通知书";
            // Keep the XML so GetXmlData can read it; this must happen before GetXmlData runs.
            CIQImportPassDocument = thisDocument;
            // GetXmlData must run before the page count, because Pages is derived from the length
            // of g_no.
            GetXmlData();

            this.CurrentPage = 1;
            double a;
            // Page count is the ceiling of rows/20: 45 rows gives 2.25, so 3 pages; 40 rows gives
            // exactly 2; 0 rows gives 0, which makes PrintPassData skip the goods table.
            a=(double)g_no.Length / 20.00;
            this.Pages = (int)Math.Ceiling(a); 
            // The XML constructor always draws the blank form together with the data.
            PrintBackGround = true;

            // Each page is rendered by CIQImportPass_PrintPage.
            this.PrintPage += new PrintPageEventHandler(this.CIQImportPass_PrintPage);
        }

        /// <summary>
		/// 初始化Para
		/// </summary>
		/// <param name="Para"></param>
        public void init(IInitParameter Para)
        {
            // Stores the parameter object; call this before PrintAll and before any page is
            // rendered, since both load PrintSetting.xml from its StartPath.
            m_objPara = Para;
        }

		/// <summary>
		/// 重写开始打印虚函数 
		/// </summary>
		/// <param name="e"></param>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            // Forwards to the base class with no extra preparation; page count and data are
            // already set by the constructor.
            base.OnBeginPrint (e);
        }

        /// <summary>
        /// Left margin accessor; the page handler replaces MarLeft from the Left setting on each
        /// page, so a value set here lasts only if that load fails before reaching Left.
        /// </summary>
        public int MarginLeft
        {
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
        /// Right margin accessor; it is reloaded from the Right setting per page, and no drawing
        /// code shown reads MarRight.
        /// </summary>
        public int MarginRight
        {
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
        /// Top margin accessor; per page the handler reloads it from the Top setting, and it feeds
        /// the title position and ConTop.
        /// </summary>
        public int MarginTop
        {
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
        /// Bottom margin accessor, reloaded from the Buttom setting on each page.
        /// </summary>
        public int MarginButtom
        {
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
        /// Horizontal offset accessor; the handler overwrites it from the OffsetX setting before
        /// each page is drawn.
        /// </summary>
        public int OffsetX
        {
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
        /// Vertical offset accessor; the handler overwrites it from the OffsetY setting before each
        /// page is drawn.
        /// </summary>
        public int OffsetY
        {
            get
            {
                return OfftY;
            }
            set
            {
                OfftY = value;
            }
        }

        /// <summary>
        /// Draws the empty form: title, barcode, field labels, grid lines, goods header, dotted row
        /// separators and the signature text. It depends on the handler having already set the Con*
        /// edges, RowHeight, Space, List_RowHeight and CurrentSum for this page, and all
        /// coordinates are millimetres.
        /// </summary>
        public void PrintFormat(PrintPageEventArgs e)
        {
            // The 15 pt bold font serves the title and also the declaration and signature text
            // under the frame.
            Font drawFont = new Font("宋体", 15, FontStyle.Bold);
            // The title block is placed from MarLeft+OffX and MarTop+OfftY directly; ConLeft
            // shares that x origin, and ConTop is 20 mm lower, leaving room for the title and the
            // declarant line.
            RectangleF drawRect = new RectangleF(MarLeft + OffX + 50, MarTop + OfftY, 100, 10);
            e.Graphics.DrawString("进口查验/放行通知书", drawFont, Brushes.Black, drawRect);  
            PrintCode BarCode = new PrintCode();
            // Barcode of customs_id drawn by PrintCode in a 100 x 10 box to the right of the
            // title.
            BarCode.PrintBarCode(customs_id, MarLeft + OffX + 110, MarTop + OfftY, 100, 10, true, e);
            Font drawFont1 = new Font("楷体_GB2312", 7, FontStyle.Regular);
            // The declarant and customs-number labels sit 16 mm below the title; PrintPassData
            // writes agent_name and customs_id just to their right at the same height.
            drawRect = new RectangleF(MarLeft + OffX + 20, MarTop + OfftY + 16, 30, 10);
            e.Graphics.DrawString("申报单位：", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(MarLeft + OffX + 103, MarTop + OfftY + 16, 30, 10);
            e.Graphics.DrawString("海关编号：", drawFont1, Brushes.Black, drawRect); 
            drawRect = new RectangleF(MarginLeft + OffX + 100, MarginTop + OfftY + 10, 30, 10);
            //第二部分--海关数据
            Pen penCon = new Pen(System.Drawing.Color.Black, 0.6f);
            // Outer frame of four lines; the bottom edge at ConButton moves with the number of
            // goods rows on this page.
            e.Graphics.DrawLine(penCon, ConLeft, ConTop, ConRight, ConTop);
            e.Graphics.DrawLine(penCon, ConLeft, ConButton, ConRight, ConButton);
            e.Graphics.DrawLine(penCon, ConLeft, ConTop, ConLeft, ConButton);
            e.Graphics.DrawLine(penCon, ConRight, ConTop, ConRight, ConButton);
            // Row 0 labels sit Space mm in from the frame corner; the +81, +121 and +161 offsets
            // place them just right of the vertical dividers at +80, +120 and +162.
            drawRect = new RectangleF(ConLeft + Space, ConTop + Space, 30, 8);
            e.Graphics.DrawString("进口口岸", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 81, ConTop + Space, 30, 8);
            e.Graphics.DrawString("备案号", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 121, ConTop + Space, 30, 8);
            e.Graphics.DrawString("进口日期", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 161, ConTop + Space, 30, 8);
            e.Graphics.DrawString("申报日期", drawFont1, Brushes.Black, drawRect);

            //第1行
            Pen penCon1 = new Pen(System.Drawing.Color.Black, 0.3f);
            // Divider under form row 0 at ConTop+8; labels for row n sit at ConTop + Space + 8n -
            // 2, e.g. ConTop+9 for row 1.
            e.Graphics.DrawLine(penCon1, ConLeft, ConTop + RowHeight, ConRight, ConTop + RowHeight);//第1行横线
            drawRect = new RectangleF(ConLeft + Space, ConTop + Space + RowHeight - 2, 30, 8);
            e.Graphics.DrawString("经营单位", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 81, ConTop + Space + RowHeight - 2, 30, 8);
            e.Graphics.DrawString("运输方式", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 100, ConTop + Space + RowHeight - 2, 30, 8);
            e.Graphics.DrawString("运输工具名称", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 145, ConTop + Space + RowHeight - 2, 30, 8);
            e.Graphics.DrawString("提运单号", drawFont1, Brushes.Black, drawRect);

            //第2行
            e.Graphics.DrawLine(penCon1, ConLeft, ConTop + RowHeight * 2, ConRight, ConTop + RowHeight * 2);//第2行横线
            // Row 2 labels: the one at +81 follows the +80 divider, and +122/+162 follow the +121
            // and +162 dividers drawn below.
            drawRect = new RectangleF(ConLeft + Space, ConTop + Space + RowHeight * 2 - 2, 30, 8);
            e.Graphics.DrawString("发货单位", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 81, ConTop + Space + RowHeight * 2 - 2, 30, 8);
            e.Graphics.DrawString("贸易方式", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 122, ConTop + Space + RowHeight * 2 - 2, 30, 8);
            e.Graphics.DrawString("征免性质", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 162, ConTop + Space + RowHeight * 2 - 2, 30, 8);
            e.Graphics.DrawString("征税比例", drawFont1, Brushes.Black, drawRect);

            //第3行竖线
            e.Graphics.DrawLine(penCon1, ConLeft + 80, ConTop, ConLeft + 80, ConTop + RowHeight * 3);
            e.Graphics.DrawLine(penCon1, ConLeft + 120, ConTop, ConLeft + 120, ConTop + RowHeight);
            e.Graphics.DrawLine(penCon1, ConLeft + 162, ConTop, ConLeft + 162, ConTop + RowHeight);
            e.Graphics.DrawLine(penCon1, ConLeft + 144, ConTop + RowHeight * 1, ConLeft + 144, ConTop + RowHeight * 2);
            e.Graphics.DrawLine(penCon1, ConLeft + 162, ConTop + RowHeight * 2, ConLeft + 162, ConTop + RowHeight * 3);
            e.Graphics.DrawLine(penCon1, ConLeft + 99, ConTop + RowHeight * 1, ConLeft + 99, ConTop + RowHeight * 2);
            e.Graphics.DrawLine(penCon1, ConLeft + 121, ConTop + RowHeight * 2, ConLeft + 121, ConTop + RowHeight * 3);
            e.Graphics.DrawLine(penCon1, ConLeft, ConTop + RowHeight * 3, ConRight, ConTop + RowHeight * 3);//第3行横线
            // Row 3 labels use a different column set (+57, +107, +154), matching the dividers
            // drawn after row 6.
            drawRect = new RectangleF(ConLeft + Space, ConTop + Space + RowHeight * 3 - 2, 30, 8);
            e.Graphics.DrawString("许可证号", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 57, ConTop + Space + RowHeight * 3 - 2, 30, 8);
            e.Graphics.DrawString("起运国（地区）", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 107, ConTop + Space + RowHeight * 3 - 2, 30, 8);
            e.Graphics.DrawString("装货港", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 154, ConTop + Space + RowHeight * 3 - 2, 30, 8);
            e.Graphics.DrawString("境内目的地", drawFont1, Brushes.Black, drawRect);
            

            //第4行
            e.Graphics.DrawLine(penCon1, ConLeft, ConTop + RowHeight * 4, ConRight, ConTop + RowHeight * 4);//第4行横线
            // Row 4 labels are raised only 1 mm instead of 2, and rows 5 and 6 are not raised at
            // all.
            drawRect = new RectangleF(ConLeft + Space, ConTop + Space + RowHeight * 4 - 1, 30, 8);
            e.Graphics.DrawString("批准文号", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 56, ConTop + Space + RowHeight * 4 - 1, 30, 8);
            e.Graphics.DrawString("成交方式", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 80, ConTop + Space + RowHeight * 4 - 1, 30, 8);
            e.Graphics.DrawString("运费", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 120, ConTop + Space + RowHeight * 4 - 1, 30, 8);
            e.Graphics.DrawString("保费", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 156, ConTop + Space + RowHeight * 4 - 1, 30, 8);
            e.Graphics.DrawString("杂费", drawFont1, Brushes.Black, drawRect);

            //第5行
            e.Graphics.DrawLine(penCon1, ConLeft, ConTop + RowHeight * 5, ConRight, ConTop + RowHeight * 5);//第5行横线
            drawRect = new RectangleF(ConLeft + Space, ConTop + Space + RowHeight * 5, 30, 8);
            e.Graphics.DrawString("合同协议号", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 56, ConTop + Space + RowHeight * 5, 30, 8);
            e.Graphics.DrawString("件数", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 90, ConTop + Space + RowHeight * 5, 30, 8);
            e.Graphics.DrawString("包装种类", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 122, ConTop + Space + RowHeight * 5, 30, 8);
            e.Graphics.DrawString("毛重（公斤）", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 160, ConTop + Space + RowHeight * 5, 30, 8);
            e.Graphics.DrawString("净重（公斤）", drawFont1, Brushes.Black, drawRect);

            //第6行
            e.Graphics.DrawLine(penCon1, ConLeft, ConTop + RowHeight * 6, ConRight, ConTop + RowHeight * 6);//第6行横线
            drawRect = new RectangleF(ConLeft + Space, ConTop + Space + RowHeight * 6, 30, 8);
            e.Graphics.DrawString("集装箱号", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 57, ConTop + Space + RowHeight * 6, 30, 8);
            e.Graphics.DrawString("随附单据", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 155, ConTop + Space + RowHeight * 6, 30, 8);
            e.Graphics.DrawString("用途", drawFont1, Brushes.Black, drawRect);
            // Dividers for rows 3 to 6. For example, +57 runs from ConTop+24 to ConTop+56,
            // splitting all four rows, while +107 cuts only row 3.
            e.Graphics.DrawLine(penCon1, ConLeft + 107, ConTop + RowHeight * 3, ConLeft + 107, ConTop + RowHeight * 4);
            e.Graphics.DrawLine(penCon1, ConLeft + 57, ConTop + RowHeight * 3, ConLeft + 57, ConTop + RowHeight * 7);
            e.Graphics.DrawLine(penCon1, ConLeft + 80, ConTop + RowHeight * 4, ConLeft + 80, ConTop + RowHeight * 5);
            e.Graphics.DrawLine(penCon1, ConLeft + 90, ConTop + RowHeight * 5, ConLeft + 90, ConTop + RowHeight * 6);
            e.Graphics.DrawLine(penCon1, ConLeft + 120, ConTop + RowHeight * 4, ConLeft + 120, ConTop + RowHeight * 6);
            e.Graphics.DrawLine(penCon1, ConLeft + 154, ConTop + RowHeight * 3, ConLeft + 154, ConTop + RowHeight * 5);
            e.Graphics.DrawLine(penCon1, ConLeft + 160, ConTop + RowHeight * 5, ConLeft + 160, ConTop + RowHeight * 6);
            e.Graphics.DrawLine(penCon1, ConLeft + 154, ConTop + RowHeight * 6, ConLeft + 154, ConTop + RowHeight * 7);

            //第7行
            drawRect = new RectangleF(ConLeft , ConTop + Space + RowHeight * 7-2, 30, 8);
            e.Graphics.DrawString("备注", drawFont1, Brushes.Black, drawRect);
            e.Graphics.DrawLine(penCon1, ConLeft, ConTop + RowHeight * 7, ConRight, ConTop + RowHeight * 7);

            //第9行
            e.Graphics.DrawLine(penCon1, ConLeft, ConTop + RowHeight * 9, ConRight, ConTop + RowHeight * 9);
            e.Graphics.DrawLine(penCon1, ConLeft, ConTop + RowHeight * 9, ConRight, ConTop + RowHeight * 9);
            e.Graphics.DrawLine(penCon1, ConLeft, ConTop + RowHeight * 9 + 6, ConRight, ConTop + RowHeight * 9 + 6);
            // Column headers for the goods table; their x positions line up with the value
            // rectangles used by PrintFirstPage, PrintMidPage and PrintLastPage.
            drawRect = new RectangleF(ConLeft + 1, ConTop + Space + RowHeight * 9 - 1, 10, 10);
            e.Graphics.DrawString("项号", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + 10, ConTop + Space + RowHeight * 9 - 1, 60, 10);
            e.Graphics.DrawString("商品名称", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + 78, ConTop + Space + RowHeight * 9 - 1, 30, 10);
            e.Graphics.DrawString("数量及单位", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + 100, ConTop + Space + RowHeight * 9 - 1, 30, 10);
            e.Graphics.DrawString("原产国(地区)", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + 131, ConTop + Space + RowHeight * 9 - 1, 20, 10);
            e.Graphics.DrawString("单价", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 150, ConTop + Space + RowHeight * 9 - 1, 20, 10);
            e.Graphics.DrawString("总价", drawFont1, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + 176, ConTop + Space + RowHeight * 9 - 1, 20, 10);
            e.Graphics.DrawString("币制", drawFont1, Brushes.Black, drawRect);
            Pen penCon2 = new Pen(System.Drawing.Color.Black, 0.3f);
            // A dotted pen separates the goods rows, in contrast with the solid grid.
            penCon2.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot; 
            // One separator between each pair of rows, so CurrentSum rows get CurrentSum-1 lines;
            // e.g. 5 rows give lines at ConTop+84, 90, 96 and 102, and 0 or 1 row gives none.
            for (int i = 1; i < CurrentSum; i++)
            {
                e.Graphics.DrawLine(penCon2, ConLeft, ConTop + 78 + i * (List_RowHeight), ConRight, ConTop + 78 + i * (List_RowHeight));
            }

            // Declaration and signature text is positioned from ConButton, so it follows the frame
            // bottom down the page as the row count grows.
            drawRect = new RectangleF(ConLeft + 5, ConButton + 5, 150, 15);
            e.Graphics.DrawString("以上内容与我司向海关申报和实际货物相符。", drawFont, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + 5, ConButton + 10, 100, 15);
            e.Graphics.DrawString("如有不符，我司愿承担一切法律责任。", drawFont, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + 5, ConButton + 20, 90, 10);
            e.Graphics.DrawString("经营或申报单位签章", drawFont, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + 10, ConButton + 27, 50, 10);
            e.Graphics.DrawString("年     月    日", drawFont, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + 110, ConButton + 20, 50, 10);
            e.Graphics.DrawString("海关签注", drawFont, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + 110, ConButton + 27, 50, 10);
            e.Graphics.DrawString("年     月    日", drawFont, Brushes.Black, drawRect);
        }

        /// <summary>
        /// Prints goods rows for page 1: indices 0 to min(20, row count)-1, row j at ConTop+79+6j.
        /// The item number is the position j+1, not the stored g_no text.
        /// </summary>
        private void PrintFirstPage(PrintPageEventArgs e)
        {
            int i = 0;
            // Caps page 1 at 20 rows, matching the 20-row split used for Pages and for CurrentSum
            // in the handler.
            if (g_no.Length >= 20)
                i = 20;
            else
                i = g_no.Length;

            Font dataFont = new Font("宋体", 9, FontStyle.Regular);
            for (int j = 0; j < i; j++)
            {
                RectangleF drawRect ;
                    drawRect = new RectangleF(ConLeft + 1, ConTop + 79 + List_RowHeight * j, 10, 5);
                e.Graphics.DrawString((j + 1) + "", dataFont, Brushes.Black, drawRect);
                drawRect = new RectangleF(ConLeft + 10, ConTop + 79 + List_RowHeight * j, 60, 5);
                String g_namexy = "";
                g_namexy = g_name[j];
                e.Graphics.DrawString(g_namexy, dataFont, Brushes.Black, drawRect);
                drawRect = new RectangleF(ConLeft + 74, ConTop + 79 + List_RowHeight * j, 30, 5);
                // Quantity and unit are joined with no separator, e.g. qty_1 "100" and g_unit "KG"
                // print as "100KG".
                e.Graphics.DrawString(qty_1[j] + g_unit[j], dataFont, Brushes.Black, drawRect);
                drawRect = new RectangleF(ConLeft + 100, ConTop + 79 + List_RowHeight * j, 30, 5);
                e.Graphics.DrawString(origin_country[j], dataFont, Brushes.Black, drawRect);
                drawRect = new RectangleF(ConLeft + 130, ConTop + 79 + List_RowHeight * j, 20, 5);
                e.Graphics.DrawString(decl_price[j], dataFont, Brushes.Black, drawRect);
                drawRect = new RectangleF(ConLeft + Space + 150, ConTop + 79 + List_RowHeight * j, 20, 5);
                e.Graphics.DrawString(trade_total[j], dataFont, Brushes.Black, drawRect);
                drawRect = new RectangleF(ConLeft + Space + 172, ConTop + 79 + List_RowHeight * j, 20, 5);
                e.Graphics.DrawString(trade_curr[j], dataFont, Brushes.Black, drawRect);
            }
           
        }

        /// <summary>
        /// Prints a full 20-row middle page: page p covers indices (p-1)*20 to p*20-1. For example,
        /// page 2 of 3 prints indices 20 to 39. Requires CurrentPage &lt; Pages so all 20 indices
        /// exist; PrintPassData calls it only when the page is neither first nor last.
        /// </summary>
        private void PrintMidPage(PrintPageEventArgs e)
        {
            int j = CurrentPage * 20;
            Font dataFont = new Font("宋体", 9, FontStyle.Regular);
            for (int i = (CurrentPage - 1) * 20; i < j; i++)
            {
                RectangleF drawRect;
                // Subtracting (CurrentPage-1)*20 turns the global index into a slot from 0 to 19,
                // so every page starts its rows at ConTop+78.
                drawRect = new RectangleF(ConLeft + Space + 1, ConTop + 78 + List_RowHeight * (i - (CurrentPage - 1) * 20), 10, 10);
                e.Graphics.DrawString((i + 1) + "", dataFont, Brushes.Black, drawRect);
                
                drawRect = new RectangleF(ConLeft + 10, ConTop + 78 + List_RowHeight * (i - (CurrentPage - 1) * 20), 60, 7);
                String g_namexy = "";
                g_namexy = g_name[i];
                e.Graphics.DrawString(g_namexy, dataFont, Brushes.Black, drawRect);
                drawRect = new RectangleF(ConLeft + 74, ConTop + 78 + List_RowHeight * (i - (CurrentPage - 1) * 20), 30, 4);
                e.Graphics.DrawString(qty_1[i] + g_unit[i], dataFont, Brushes.Black, drawRect);
                
                drawRect = new RectangleF(ConLeft + 100, ConTop + 78 + List_RowHeight * (i - (CurrentPage - 1) * 20), 30, 7);
                e.Graphics.DrawString(origin_country[i], dataFont, Brushes.Black, drawRect);
                drawRect = new RectangleF(ConLeft + 130, ConTop + 78 + List_RowHeight * (i - (CurrentPage - 1) * 20), 20, 4);
                e.Graphics.DrawString(decl_price[i], dataFont, Brushes.Black, drawRect);
                drawRect = new RectangleF(ConLeft + 150, ConTop + 78 + List_RowHeight * (i - (CurrentPage - 1) * 20), 20, 4);
                e.Graphics.DrawString(trade_total[i], dataFont, Brushes.Black, drawRect);
                drawRect = new RectangleF(ConLeft + 172, ConTop + 78 + List_RowHeight * (i - (CurrentPage - 1) * 20), 20, 4);
                e.Graphics.DrawString(trade_curr[i], dataFont, Brushes.Black, drawRect);

            }
        }

        /// <summary>
        /// Prints the remaining rows on the last page: from (Pages-1)*20 up to the row count. It is
        /// called only when CurrentPage equals Pages, so the slot offset puts the first row at slot
        /// 0. For example, 45 rows on page 3 print indices 40 to 44 in slots 0 to 4.
        /// </summary>
        private void PrintLastPage(PrintPageEventArgs e)
        {
            int g_number = g_no.Length;
            Font dataFont = new Font("宋体", 9, FontStyle.Regular);
            for (int i = (Pages - 1) * 20; i < g_number; i++)
            {
                RectangleF drawRect;
                    drawRect = new RectangleF(ConLeft + 1, ConTop + 78 + List_RowHeight * (i - (CurrentPage - 1) * 20), 10, 10);
                e.Graphics.DrawString((i + 1) + "", dataFont, Brushes.Black, drawRect);                
                 // The goods name is drawn 3 mm lower here (+81) than the other columns of the
                 // row.
                 drawRect = new RectangleF(ConLeft + 10, ConTop + 81 + List_RowHeight * (i - (CurrentPage - 1) * 20), 60, 7);
                String g_namexy = "";
                g_namexy = g_name[i];
                e.Graphics.DrawString(g_namexy, dataFont, Brushes.Black, drawRect);
                drawRect = new RectangleF(ConLeft + 74, ConTop + 78 + List_RowHeight * (i - (CurrentPage - 1) * 20), 30, 4);
                e.Graphics.DrawString(qty_1[i] + g_unit[i], dataFont, Brushes.Black, drawRect);
                drawRect = new RectangleF(ConLeft + 100, ConTop + 78 + List_RowHeight * (i - (CurrentPage - 1) * 20), 30, 7);
                e.Graphics.DrawString(origin_country[i], dataFont, Brushes.Black, drawRect);
                drawRect = new RectangleF(ConLeft + 130, ConTop + 78 + List_RowHeight * (i - (CurrentPage - 1) * 20), 20, 4);
                e.Graphics.DrawString(decl_price[i], dataFont, Brushes.Black, drawRect);
                drawRect = new RectangleF(ConLeft + 150, ConTop + 78 + List_RowHeight * (i - (CurrentPage - 1) * 20), 20, 4);
                e.Graphics.DrawString(trade_total[i], dataFont, Brushes.Black, drawRect);
                drawRect = new RectangleF(ConLeft + 172, ConTop + 78 + List_RowHeight * (i - (CurrentPage - 1) * 20), 20, 4);
                e.Graphics.DrawString(trade_curr[i], dataFont, Brushes.Black, drawRect);

            }           
        }

        /// <summary>
        /// Fills every data value into the form, then draws this page's slice of the goods table.
        /// It runs on every page, so header data repeats on each printed page.
        /// </summary>
        private void PrintPassData(PrintPageEventArgs e)
        {
            Font dataFont = new Font("宋体", 9, FontStyle.Regular);
            RectangleF drawRect;
                drawRect = new RectangleF(MarLeft + OffX + 40, MarTop + OfftY + 16, 40, 10);
                e.Graphics.DrawString(agent_name, dataFont, Brushes.Black, drawRect);
                // An extra line is printed 5 mm above the title origin only when type_er is
                // exactly "1".
                if (type_er == "1")
                {
                    RectangleF drawRect1 = new RectangleF(MarLeft + OffX + 150, MarTop + OfftY -5, 40, 10);
                    e.Graphics.DrawString("属地申报，口岸验放", dataFont, Brushes.Black, drawRect1);
                }
                drawRect = new RectangleF(MarLeft + OffX + 122, MarTop + OfftY + 16, 40, 10);
                e.Graphics.DrawString(customs_id, dataFont, Brushes.Black, drawRect);
            
            //第二部分-海关数据
            
            drawRect = new RectangleF(ConLeft + Space + 15, ConTop + Space, 30, 8);
            e.Graphics.DrawString(customsna, dataFont, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 45, ConTop + Space, 15, 8);
            e.Graphics.DrawString(i_e_port, dataFont, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + 94, ConTop + Space, 30, 8);
            e.Graphics.DrawString(manual_no, dataFont, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 135, ConTop + Space, 30, 8);
            e.Graphics.DrawString(i_e_date, dataFont, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 172, ConTop + Space, 30, 8);
            e.Graphics.DrawString(d_date, dataFont, Brushes.Black, drawRect);

            // Row 1 holds the trader name on one line and its code just below (+1 instead of -2);
            // the same two-line layout is used for the owner in row 2.
            drawRect = new RectangleF(ConLeft + Space + 14, ConTop + Space + RowHeight - 2, 70, 4);
            e.Graphics.DrawString(trade_name, dataFont, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 14, ConTop + Space + RowHeight + 1, 40, 4);
            e.Graphics.DrawString(trade_co, dataFont, Brushes.Black, drawRect); 
            // The tax registration number is drawn in parentheses after the trade code only when
            // it is non-blank after trimming.
            if (!taxy_rg_no.Trim().Equals(""))
            {
                drawRect = new RectangleF(ConLeft + Space + 30, ConTop + Space + RowHeight + 1, 40, 4);
                e.Graphics.DrawString("(" + taxy_rg_no + ")", dataFont, Brushes.Black, drawRect);
            }

            drawRect = new RectangleF(ConLeft + Space + 80, ConTop + Space + RowHeight + 2, 30, 8);
            e.Graphics.DrawString(traf_mode, dataFont, Brushes.Black, drawRect);

            drawRect = new RectangleF(ConLeft + Space + 100, ConTop + Space + RowHeight + 1, 50, 8);
            // Transport name and voyage are joined by "/", so the slash prints even when both are
            // empty.
            e.Graphics.DrawString(traf_name  + "/" + voyage_no, dataFont, Brushes.Black, drawRect);

            drawRect = new RectangleF(ConLeft + Space + 143, ConTop + Space + RowHeight + 1, 50, 8);
            e.Graphics.DrawString(bill_no, dataFont, Brushes.Black, drawRect);

            drawRect = new RectangleF(ConLeft + Space + 14, ConTop + Space + RowHeight * 2 - 2, 70, 4);
            e.Graphics.DrawString(owner_name, dataFont, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 14, ConTop + Space + RowHeight * 2 + 1, 40, 4);
            e.Graphics.DrawString(owner_code, dataFont, Brushes.Black, drawRect);
            if (!owner_taxy_rg_no.Trim().Equals(""))
            {
                drawRect = new RectangleF(ConLeft + Space + 30, ConTop + Space + RowHeight * 2 + 1, 40, 4);
                e.Graphics.DrawString("(" + owner_taxy_rg_no + ")", dataFont, Brushes.Black, drawRect);
            }

            drawRect = new RectangleF(ConLeft + Space + 82, ConTop + Space + RowHeight * 2 + 2, 27, 4);
            e.Graphics.DrawString(trade_mode_name, dataFont, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 109, ConTop + Space + RowHeight * 2 + 2, 20, 4);
            e.Graphics.DrawString(trade_mode, dataFont, Brushes.Black, drawRect);

            drawRect = new RectangleF(ConLeft + Space + 125, ConTop + Space + RowHeight * 2 + 2, 20, 4);
            e.Graphics.DrawString(cut_mode_name, dataFont, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 145, ConTop + Space + RowHeight * 2 + 2, 20, 4);
            e.Graphics.DrawString(cut_mode, dataFont, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 165, ConTop + Space + RowHeight * 2 + 2, 20, 4);
            // pay_way holds the in_ratio value and is printed with a "%" suffix.
            e.Graphics.DrawString(pay_way + "%", dataFont, Brushes.Black, drawRect);

            drawRect = new RectangleF(ConLeft + Space + 15, ConTop + Space + RowHeight * 3 + 2, 40, 4);
            e.Graphics.DrawString(lisence_no, dataFont, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 57, ConTop + Space + RowHeight * 3 + 2, 33, 4);
            e.Graphics.DrawString(trade_country_name, dataFont, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 90, ConTop + Space + RowHeight * 3 + 2, 10, 4);
            e.Graphics.DrawString(trade_country, dataFont, Brushes.Black, drawRect);

            drawRect = new RectangleF(ConLeft + Space + 107, ConTop + Space + RowHeight * 3 + 2, 33, 4);
            e.Graphics.DrawString(distinate_port_name, dataFont, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 140, ConTop + Space + RowHeight * 3 + 2, 15, 4);
            e.Graphics.DrawString(distinate_port, dataFont, Brushes.Black, drawRect);

            drawRect = new RectangleF(ConLeft + Space + 153, ConTop + Space + RowHeight * 3 + 2, 25, 4);
            e.Graphics.DrawString(district_code_name, dataFont, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 178, ConTop + Space + RowHeight * 3 + 2, 15, 4);
            e.Graphics.DrawString(district_code, dataFont, Brushes.Black, drawRect);

            drawRect = new RectangleF(ConLeft + Space + 15, ConTop + Space + RowHeight * 4 + 2, 30, 4);
            e.Graphics.DrawString(appr_no, dataFont, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 65, ConTop + Space + RowHeight * 4 + 2, 30, 4);
            e.Graphics.DrawString(trans_mode, dataFont, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 87, ConTop + Space + RowHeight * 4 + 2, 40, 8);
            // Freight prints as currency/rate/mark. An empty currency string is replaced by "000",
            // e.g. fee_rate "5" and fee_mark "3" give "000/5/3". A null currency does not equal ""
            // and concatenates as empty, giving "/5/3".
            if (fee_curr == "")
            {
                e.Graphics.DrawString("000/" + fee_rate + "/" + fee_mark, dataFont, Brushes.Black, drawRect);
            }
            else
            {
                e.Graphics.DrawString(fee_curr + "/" + fee_rate + "/" + fee_mark, dataFont, Brushes.Black, drawRect);
            }
            drawRect = new RectangleF(ConLeft + Space + 127, ConTop + Space + RowHeight * 4 + 2, 40, 8);
            // Insurance follows the same currency/rate/mark layout and "000" substitute as
            // freight, one column further right.
            if (insur_curr == "")
            {
                e.Graphics.DrawString("000/" + insur_rate + "/" + insur_mark, dataFont, Brushes.Black, drawRect);
            }
            else
            {
                e.Graphics.DrawString(insur_curr + "/" + insur_rate + "/" + insur_mark, dataFont, Brushes.Black, drawRect);
            }

            drawRect = new RectangleF(ConLeft + Space + 165, ConTop + Space + RowHeight * 4 + 2, 40, 8);
            // Miscellaneous charges use the same currency/rate/mark rule in the rightmost column
            // of row 4.
            if (other_curr == "")
            {
                e.Graphics.DrawString("000/" + other_rate + "/" + other_mark, dataFont, Brushes.Black, drawRect);
            }
            else
            {
                e.Graphics.DrawString(other_curr + "/" + other_rate + "/" + other_mark, dataFont, Brushes.Black, drawRect);
            }

            drawRect = new RectangleF(ConLeft + Space + 16, ConTop + Space + RowHeight * 5, 40, 8);
            e.Graphics.DrawString(contr_no, dataFont, Brushes.Black, drawRect);

            drawRect = new RectangleF(ConLeft + Space + 65, ConTop + Space + RowHeight * 5, 30, 8);
            e.Graphics.DrawString(pack_no, dataFont, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 105, ConTop + Space + RowHeight * 5, 30, 8);
            e.Graphics.DrawString(wrap_type, dataFont, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 142, ConTop + Space + RowHeight * 5, 30, 8);
            e.Graphics.DrawString(gross_wt, dataFont, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 179, ConTop + Space + RowHeight * 5, 30, 8);
            e.Graphics.DrawString(net_wt, dataFont, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 15, ConTop + Space + RowHeight * 6, 30, 8);
            // Weighted container count: model "2" adds 2, any other value (including null) adds 1.
            int cnt = 0;
            for (int index = 0; index < container_no.Length; index++)
            {
                if (container_model[index] == "1")
                {
                    cnt++;
                }
                else if (container_model[index] == "2")
                {
                    cnt += 2;
                }
                else
                {
                    cnt++;
                }
            }
                // Prints the container count followed by the weighted total, e.g. models "1" and
                // "2" give "2(3)"; with no containers this prints "0(0)".
                e.Graphics.DrawString(container_no.Length + "(" + cnt.ToString() + ")", dataFont, Brushes.Black, drawRect);
            drawRect = new RectangleF(ConLeft + Space + 85, ConTop + Space + RowHeight * 6, 30, 8);
            // Document codes are joined with ", " and the last two characters are cut, e.g.
            // ["A","B"] becomes "A, B"; nothing is drawn when the array is empty.
            if (docu_code.Length != 0)
            {
                String tempStr1 = "";
                for (int i = 0; i < docu_code.Length; i++)
                {
                    tempStr1 = tempStr1 + docu_code[i] + ", ";                    
                }
                e.Graphics.DrawString(tempStr1.Substring(0, tempStr1.Length - 2), dataFont, Brushes.Black, drawRect);
            }
            drawRect = new RectangleF(ConLeft + Space + 175, ConTop + Space + RowHeight * 6, 30, 8);
            e.Graphics.DrawString(use_to, dataFont, Brushes.Black, drawRect);

            // When both related numbers exist, the declaration number sits at +25 and the record
            // number moves to +80; alone, the record number takes the +25 slot.
            if (RaDeclNo != "")
            {
                drawRect = new RectangleF(ConLeft + 25, ConTop + Space + RowHeight * 7 - 2, 80, 4);
                e.Graphics.DrawString("关联报关单号：" + RaDeclNo, dataFont, Brushes.Black, drawRect);
            }
            if (RaManualNo != "")
            {
                if (RaDeclNo == "")
                {
                    drawRect = new RectangleF(ConLeft + 25, ConTop + Space + RowHeight * 7 - 2, 60, 4);
                }
                else
                {
                    drawRect = new RectangleF(ConLeft + 80, ConTop + Space + RowHeight * 7 - 2, 60, 4);
                }
                e.Graphics.DrawString("关联备案号：" + RaManualNo, dataFont, Brushes.Black, drawRect);
            }
            // The remark text (note_s) goes 4 mm below the related-number line inside the remarks
            // area.
            drawRect = new RectangleF(ConLeft + 25, ConTop + Space + RowHeight * 7 + 2, 150, 4);
            e.Graphics.DrawString(Explain, dataFont, Brushes.Black, drawRect);
            // Certificates pair docu_code[i] with cert_code[i] by index; both arrays are allocated
            // from the same CertMarkCount, so their lengths match.
            if (cert_code.Length != 0)
            {
                if (cert_code.Length == 1)
                {
                    drawRect = new RectangleF(ConLeft + 25, ConTop + Space + RowHeight * 7 + 6, 150, 4);
                    // A single certificate prints as label, document code, "：", certificate code.
                    e.Graphics.DrawString("随附单证号：" + docu_code[0] + "：" + cert_code[0], dataFont, Brushes.Black, drawRect);
                }
                else
                {
                    drawRect = new RectangleF(ConLeft + 25, ConTop + Space + RowHeight * 7 + 6, 150, 4);
                    String tempStr1 = "";
                    // Several certificates are joined with "," and the trailing comma is cut, e.g.
                    // pairs A/X and B/Y give "A：X,B：Y".
                    for (int i = 0; i < cert_code.Length; i++)
                    {
                        tempStr1 = tempStr1 + docu_code[i] + "：" + cert_code[i] + ",";                        
                    }
                    e.Graphics.DrawString("随附单证号：" + tempStr1.Substring(0, tempStr1.Length - 1), dataFont, Brushes.Black, drawRect);
                }
            }
            // Container numbers go on the next form row (RowHeight*8+1).
            if (container_no.Length != 0)
            {
                if (container_no.Length == 1)
                {
                    drawRect = new RectangleF(ConLeft + 25, ConTop + Space + RowHeight * 8 + 1, 150, 4);
                    e.Graphics.DrawString("集装箱号：" + container_no[0], dataFont, Brushes.Black, drawRect);
                }
                else
                {
                    // With several containers the rectangle is 8 mm tall instead of 4, so the
                    // comma-joined list can wrap onto a second line.
                    drawRect = new RectangleF(ConLeft + 25, ConTop + Space + RowHeight * 8 + 1, 150, 8);
                    String tempStr2 = "";
                    for (int i = 0; i < container_no.Length; i++)
                    {
                        tempStr2 = tempStr2 + container_no[i] + ",";
                    }
                    e.Graphics.DrawString("集装箱号：" + tempStr2.Substring(0, tempStr2.Length - 1), dataFont, Brushes.Black, drawRect);
                }
               
            }
            //数据表
            if (Pages == 0)
                return;
            // The first-page test comes before the last-page test, so a single-page document
            // (Pages 1) goes through PrintFirstPage.
            if (CurrentPage == 1)
            {
                PrintFirstPage(e);
                return;
            }
            else if (CurrentPage == Pages)
            {
                PrintLastPage(e);
                return;
            }
            else
            {
                PrintMidPage(e);
                return;
            }
        }

      /// <summary>
      /// 调节页面设置
      /// </summary>
        public void PrintAll()
        {
            // Sets the copy count from the WP_SUM element of PrintSetting.xml, defaulting to 4,
            // then starts printing. It needs init to have run, because the file path comes from
            // m_objPara.StartPath.
            int num = 4;
            XmlDocument doc = new XmlDocument();
            doc.Load(m_objPara.StartPath + "PrintSetting.xml");
            XmlNodeList book = doc.GetElementsByTagName("WP_SUM");
            if (book.Count.Equals(0))
            {
                //没有纸条打印张数，默认为4份单据，不用打印纸条
                num = 4;
            }
            else
            {
                // Only the first WP_SUM element is used; non-numeric text makes int.Parse throw,
                // and nothing here catches it.
                num = int.Parse(book[0].InnerText);
            }

            // The count goes through a string into a short, so values above 32767 throw an
            // OverflowException.
            this.PrinterSettings.Copies = short.Parse(num.ToString());
            // Print raises PrintPage once per page, and each one reaches CIQImportPass_PrintPage.
            Print();//调用PrintDocument的成员Print方法
        }


        /// <summary>
        /// Reads every value from the stored XML through the GetXml wrapper by element name. Goods
        /// rows, containers and certificates are each reordered by their numeric order field, and
        /// array sizes come from the count attributes rather than from counting nodes.
        /// </summary>
        private void GetXmlData()
        {
            XmlNode catalog = CIQImportPassDocument.DocumentElement;
            // SelectSingleNode returns null for a missing section; a missing TableLists makes the
            // ListCount read throw outside any try, so the constructor fails.
            XmlNode TableHead_XmlData = catalog.SelectSingleNode("TableHead");
            XmlNode TableLists_Xmldata = catalog.SelectSingleNode("TableLists");
            XmlNode ContainerLists_XmlData;
            XmlNode CertMarkLists_XmlData;

            ContainerLists_XmlData = catalog.SelectSingleNode("ContainerLists");
            CertMarkLists_XmlData = catalog.SelectSingleNode("CertMarkLists");

            GetXml getxml = new GetXml(TableHead_XmlData);
            pre_entry_id = getxml.getnodestring("pre_entry_id");
            customs_id = getxml.getnodestring("customs_id");
            i_e_port = getxml.getnodestring("i_e_port");
            customsna = getxml.getnodestring("customsna");
            manual_no = getxml.getnodestring("manual_no");
            i_e_date = getxml.getnodestring("i_e_date");
            d_date = getxml.getnodestring("d_date");
            trade_co = getxml.getnodestring("trade_co");
            trade_name = getxml.getnodestring("trade_name");
            taxy_rg_no = getxml.getnodestring("taxy_rg_no");
            traf_mode = getxml.getnodestring("traf_mode");
            traf_name = getxml.getnodestring("traf_name");
            voyage_no = getxml.getnodestring("voyage_no");
            bill_no = getxml.getnodestring("bill_no");
            owner_code = getxml.getnodestring("owner_code");
            owner_name = getxml.getnodestring("owner_name");
            owner_taxy_rg_no = getxml.getnodestring("owner_taxy_rg_no");
            trade_mode = getxml.getnodestring("trade_mode");
            trade_mode_name = getxml.getnodestring("trade_mode_name");
            cut_mode = getxml.getnodestring("cut_mode");
            cut_mode_name = getxml.getnodestring("cut_mode_name");
            pay_way = getxml.getnodestring("in_ratio");
            lisence_no = getxml.getnodestring("lisence_no");
            trade_country = getxml.getnodestring("trade_country");
            trade_country_name = getxml.getnodestring("trade_country_name");
            distinate_port = getxml.getnodestring("distinate_port");
            distinate_port_name = getxml.getnodestring("distinate_port_name");
            district_code = getxml.getnodestring("district_code");
            district_code_name = getxml.getnodestring("district_code_name");
            appr_no = getxml.getnodestring("appr_no");
            trans_mode = getxml.getnodestring("trans_mode");
            fee_mark = getxml.getnodestring("fee_mark");
            fee_rate = getxml.getnodestring("fee_rate");
            fee_curr = getxml.getnodestring("fee_curr");
            insur_mark = getxml.getnodestring("insur_mark");
            insur_rate = getxml.getnodestring("insur_rate");
            insur_curr = getxml.getnodestring("insur_curr");
            other_mark = getxml.getnodestring("other_mark");
            other_rate = getxml.getnodestring("other_rate");
            other_curr = getxml.getnodestring("other_curr");
            contr_no = getxml.getnodestring("contr_no");
            pack_no = getxml.getnodestring("pack_no");
            wrap_type = getxml.getnodestring("wrap_type");
            gross_wt = getxml.getnodestring("gross_wt");
            net_wt = getxml.getnodestring("net_wt");
            use_to = getxml.getnodestring("use_to");

            username = getxml.getnodestring("username");
            String usernameXy = username;
            // username may carry two parts split by '|', e.g. "A|B" gives username "A" and
            // pre_entry_name "B"; with no '|', the index 1 read throws, is swallowed, and
            // pre_entry_name keeps its previous value.
            String[] tempStr = usernameXy.Split('|');  
            username = tempStr[0].ToString().Trim();
            try
            {
                pre_entry_name = tempStr[1].ToString().Trim();
            }
            catch
            {
            }
            agent_name = getxml.getnodestring("agent_name");
            Explain = getxml.getnodestring("note_s");
            create_date = getxml.getnodestring("create_date");
            RaDeclNo = getxml.getnodestring("RaDeclNo");
            RaManualNo = getxml.getnodestring("RaManualNo");

            type_er = getxml.getnodestring("type_er");

            // ListCount on TableLists sets the length of every goods array.
            String tableList_num = ((System.Xml.XmlNode)(TableLists_Xmldata.Attributes["ListCount"])).Value;
            XmlNodeList tableList_Xmllist = TableLists_Xmldata.SelectNodes("TableList");
            int table_n;
            table_n = int.Parse(tableList_num);
            g_no = new String[table_n];
            contr_item = new String[table_n];
            code_t = new String[table_n];
            code_s = new String[table_n];
            g_name = new String[table_n];
            g_model = new String[table_n];
            g_model = new String[table_n];
            qty_conv = new String[table_n];
            unit_1 = new String[table_n];
            qty_2 = new String[table_n];
            unit_2 = new String[table_n];
            qty_1 = new String[table_n];
            g_unit = new String[table_n];
            origin_country = new String[table_n];
            origin_country_code = new String[table_n];
            decl_price = new String[table_n];
            trade_total = new String[table_n];
            trade_curr = new String[table_n];
            trade_curr_code = new String[table_n];
            duty_mode = new String[table_n];

            // First pass: the map links each row's integer g_no to its node position. A duplicate
            // g_no makes Hashtable.Add throw ArgumentException, and a non-numeric one makes
            // int.Parse throw FormatException; neither is caught.
            Hashtable ht = new Hashtable();
            //如果商品序号是不连续的，就按序号大小排列
            for (int i = 0; i < int.Parse(tableList_num); i++)
            {
                getxml = new GetXml(tableList_Xmllist[i]);
                g_no[i] = getxml.getnodestring("g_no");
                ht.Add(int.Parse(g_no[i]), i);
            }

            // Second pass: slot i takes the node whose g_no is i, so rows are ordered by g_no
            // whatever their XML order; e.g. nodes with g_no 2,0,1 fill slots 0,1,2 from nodes
            // 1,2,0. If no row has g_no i, the lookup yields null, the cast throws, the catch
            // swallows it and slot i stays null in every array.
            for (int i = 0; i < int.Parse(tableList_num); i++)
            {
                try
                {
                    int m = (int)ht[i];
                    getxml = new GetXml(tableList_Xmllist[m]);
                    g_no[i] = getxml.getnodestring("g_no");
                    contr_item[i] = getxml.getnodestring("contr_item");
                    code_t[i] = getxml.getnodestring("code_t");
                    code_s[i] = getxml.getnodestring("code_s");
                    g_name[i] = getxml.getnodestring("g_name");
                    g_model[i] = getxml.getnodestring("g_model");
                    qty_conv[i] = getxml.getnodestring("qty_conv");
                    unit_1[i] = getxml.getnodestring("unit_1");
                    qty_2[i] = getxml.getnodestring("qty_2");
                    unit_2[i] = getxml.getnodestring("unit_2");
                    qty_1[i] = getxml.getnodestring("qty_1");
                    g_unit[i] = getxml.getnodestring("g_unit");
                    origin_country[i] = getxml.getnodestring("origin_country");
                    origin_country_code[i] = getxml.getnodestring("origin_country_code");
                    decl_price[i] = getxml.getnodestring("decl_price");
                    trade_total[i] = getxml.getnodestring("trade_total");
                    trade_curr[i] = getxml.getnodestring("trade_curr");
                    trade_curr_code[i] = getxml.getnodestring("trade_curr_code");
                    duty_mode[i] = getxml.getnodestring("duty_mode");
                }
                catch
                {
                }
            }

            // Any failure in the container section is swallowed. If it happens before the arrays
            // are reallocated they stay empty; otherwise they keep whatever was filled so far.
            try
            {
                String container_num = ((System.Xml.XmlNode)(ContainerLists_XmlData.Attributes["ContainerCount"])).Value;
                container_no = new String[int.Parse(container_num)];
                container_model = new String[int.Parse(container_num)];
                XmlNodeList container_Xmllist = ContainerLists_XmlData.SelectNodes("ContainerList");

                // Containers are reordered by order_no in the same two-pass way as the goods rows:
                // slot i takes the node whose order_no is i.
                Hashtable ht_container = new Hashtable();
                String[] contain_no = new String[container_no.Length];
                for (int i = 0; i < container_no.Length; i++)
                {
                    getxml = new GetXml(container_Xmllist[i]);
                    contain_no[i] = getxml.getnodestring("order_no");
                    ht_container.Add(int.Parse(contain_no[i]), i);
                }

                for (int i = 0; i < container_no.Length; i++)
                {
                    try
                    {
                        int m = (int)ht_container[i];
                        getxml = new GetXml(container_Xmllist[m]);
                        container_no[i] = getxml.getnodestring("container_no");
                        container_model[i] = getxml.getnodestring("container_model");
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }

            try
            {
                // CertMarkCount sizes both cert_code and docu_code, which keeps them index-aligned
                // for the pairing in PrintPassData.
                String cert_markNum = ((System.Xml.XmlNode)(CertMarkLists_XmlData.Attributes["CertMarkCount"])).Value;
                cert_code = new String[int.Parse(cert_markNum)];
                docu_code = new String[int.Parse(cert_markNum)];
                XmlNodeList containerListXmlList = CertMarkLists_XmlData.SelectNodes("CertMarkList");

                // Certificates use the same order_no reordering; an order_no missing for slot i
                // leaves that slot null, and a duplicate or non-numeric one ends the section
                // through the outer catch.
                Hashtable ht_container = new Hashtable();
                String[] contain_no = new String[cert_code.Length];
                for (int i = 0; i < cert_code.Length; i++)
                {
                    getxml = new GetXml(containerListXmlList[i]);
                    contain_no[i] = getxml.getnodestring("order_no");
                    ht_container.Add(int.Parse(contain_no[i]), i);
                }

                for (int i = 0; i < cert_code.Length; i++)
                {
                    try
                    {
                        int m = (int)ht_container[i];
                        getxml = new GetXml(containerListXmlList[m]);
                        cert_code[i] = getxml.getnodestring("cert_code");
                        docu_code[i] = getxml.getnodestring("docu_code");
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

        /// <summary>
        /// Per-page handler. It reloads the print settings, works out how many goods rows this page
        /// holds and the frame geometry, then draws the blank form if enabled and the data on top.
        /// The settings are read again for every page, so edits to PrintSetting.xml between pages
        /// take effect.
        /// </summary>
        private void CIQImportPass_PrintPage(object sender, PrintPageEventArgs e)
        {
            //手动设置页面
            try
            {
                XmlDocument PrintSetting = new XmlDocument();
                PrintSetting.Load(m_objPara.StartPath + "PrintSetting.xml");
                XmlNodeList list_PrintSetting;
                list_PrintSetting = PrintSetting.GetElementsByTagName("OffsetX");
                // Only the first element of each setting tag is used; a missing tag or non-numeric
                // text throws and jumps to the catch, skipping every setting after it.
                OffX = int.Parse(list_PrintSetting[0].InnerText);

                list_PrintSetting = PrintSetting.GetElementsByTagName("OffsetY");
                OfftY = int.Parse(list_PrintSetting[0].InnerText);

                list_PrintSetting = PrintSetting.GetElementsByTagName("Landscape");
                String Landscape_XML = list_PrintSetting[0].InnerText;
                // Only the exact text "false" gives portrait; any other text, including "False",
                // gives landscape.
                if (Landscape_XML == "false")
                {
                    Landscape = false;
                }
                else
                {
                    Landscape = true;
                }

                list_PrintSetting = PrintSetting.GetElementsByTagName("Left");
                MarLeft = int.Parse(list_PrintSetting[0].InnerText);

                list_PrintSetting = PrintSetting.GetElementsByTagName("Right");
                MarRight = int.Parse(list_PrintSetting[0].InnerText);

                list_PrintSetting = PrintSetting.GetElementsByTagName("Top");
                MarTop = int.Parse(list_PrintSetting[0].InnerText);

                list_PrintSetting = PrintSetting.GetElementsByTagName("Buttom");
                MarButtom = int.Parse(list_PrintSetting[0].InnerText);
            }
            catch (Exception exc)
            {
                // On a settings error a message box is shown and rendering continues with whatever
                // values the fields already hold: those from an earlier page, values set through
                // the properties, or 0.
                MessageBox.Show("页面设置错误：" + exc.Message);
            }

            int j_a = 0;
            CurrentSum = 0;
            // Rows on this page: page 1 holds up to 20, the last page holds the remainder and
            // middle pages hold 20. For example, 45 rows over 3 pages give 20, 20 and 45 - 2*20 =
            // 5.
            if (CurrentPage == 1)
            {
                if (g_no.Length >= 20)
                    j_a = 20;
                else
                    j_a = g_no.Length;
                CurrentSum = j_a;
            }
            else if (CurrentPage == Pages)
            {
                j_a = g_no.Length;
                // For a last page that is full, e.g. 40 rows on page 2, the remainder is 40 - 20 =
                // 20.
                CurrentSum = j_a - (Pages -1) * 20;
            }
            else
            {
                CurrentSum = 20;
            }

            // Fixed form metrics: 8 mm form rows, 3 mm label inset and 6 mm goods rows; every
            // coordinate in the drawing methods is built from them.
            RowHeight = 8;
            Space = 3;
            List_RowHeight = 6;
            ConLeft = MarLeft + OffX;
            // The frame starts 20 mm below the title origin, leaving room for the title, barcode
            // and declarant line.
            ConTop = MarTop + OfftY + 20;
            ConRight = ConLeft + 194;
            // The frame bottom sits below the 78 mm header block plus one 6 mm line per goods row,
            // e.g. 20 rows give ConTop+198; with MarTop 10 and OfftY 0 that is 30+198 = 228 mm.
            ConButton = ConTop + 78 + CurrentSum * (List_RowHeight);
            // The orientation read above is passed to the base class on every page.
            base.Landscape = Landscape;
            // Switching to millimetres makes every integer coordinate in the drawing methods a
            // millimetre on paper.
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            // The form lines and labels are drawn only when PrintBackGround is set; the XML
            // constructor sets it to true.
            if (PrintBackGround == true)
            {
                PrintFormat(e);
            }

            //进口查验通知单数据
            PrintPassData(e);
        }

    }
}
