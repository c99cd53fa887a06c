/*
 * Prints a one-page 不受理通知 form: a framed box with fixed wording, printed only when PrintBackGround
 * is set, with the notice's values placed into its blanks. The XML constructor reads the values
 * from the document's TableHead element into string fields and sets Pages to 1; the parameterless
 * constructor leaves Pages at 0, so only the background form can be printed. On each page,
 * OnPrintPage reloads margins and offsets from PrintSetting.xml under the start path given to
 * init, derives the content origin and switches the page unit to millimetres. It then calls
 * PrintFormat and PrintData, which both draw relative to that origin.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using com.obvolor.cusdeci.common.interfacedefination;

namespace com.obvolor.cusdeci.view.utility.print
{
    /// <summary>
    /// 文件功能描述：不受理通知
    /// </summary>
    public class NoAccept : DocumentBase
    {
        /// <summary>
        /// Source document; it is read only by GetXmlData during construction.
        /// </summary>
        private XmlDocument NoAcceptXml;
        private string company = "";
        private string Dyear = "";
        private string Dmonth = "";
        private string Dday = "";
        private string Nyear = "";
        private string Nmonth = "";
        private string Nday = "";
        private string no = "";
        private string reason = "";
        private string customs = "";

        /// <summary>
        /// Margins and offsets in millimetres. OnPrintPage overwrites them from PrintSetting.xml on
        /// every page, so values set through the properties below survive only when loading fails
        /// before reaching them.
        /// </summary>
        private int MarLeft;
        private int MarRight;
        private int MarTop;
        private int MarButtom;
        private int OffX;
        private int OfftY;
        private bool Landscape;

        /// <summary>
        /// Content-box origin and limits computed in OnPrintPage; PrintFormat and PrintData
        /// position everything from ConLeft and ConTop.
        /// </summary>
        private int ConLeft;
        private int ConTop;
        private int ConRight;
        private int ConButton;

        private int RowHeight;
        private int Space;
        private string pre_entry_id;

        /// <summary>
        /// Set by init; OnPrintPage needs its StartPath.
        /// </summary>
        private IInitParameter m_objPara;

        /// <summary>
        /// Pages stays 0 here, which makes OnPrintPage skip PrintData.
        /// </summary>
        public NoAccept()
        {
            this.DocumentName = "不受理通知";
            this.Pages = 0;
            this.CurrentPage = 0;
        }


        /// <summary>
        /// Values are read once here, so later changes to the XmlDocument do not reach the
        /// printout.
        /// </summary>
        public NoAccept(XmlDocument NoAcceptXml)
        {
            this.NoAcceptXml = NoAcceptXml;
            this.DocumentName = "不受理通知";
            GetXmlData();
            this.Pages = 1;
            this.CurrentPage = 1;
        }

        /// <summary>
        /// 对打印类进行初始化
        /// </summary>
        /// <param name="Para">平台控件的参数接口类</param>
        public void init(IInitParameter Para)
        {
            // Must be called before printing. Without it, reading StartPath throws inside
            // OnPrintPage's try, the error is shown in a message box, and the page prints with the
            // margin fields' current values.
            m_objPara = Para;
        }

        /// <summary>
        /// Overrides the start-of-print hook with no action and does not call the base
        /// implementation.
        /// </summary>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            // Any failure while loading or parsing the settings is reported in a message box and
            // not rethrown, so the page still prints with whatever values the fields already hold.
            try
            {
                XmlDocument PageXml = new XmlDocument();

                // StartPath is joined by plain concatenation, so it must end with a path
                // separator.
                PageXml.Load(m_objPara.StartPath + "PrintSetting.xml");

                XmlNodeList xmlList;
                xmlList = PageXml.GetElementsByTagName("OffsetX");
                // Only the first element with each tag name is used, wherever it sits in the
                // document; a missing tag throws and lands in the catch.
                OffX = int.Parse(xmlList[0].InnerText);
                xmlList = PageXml.GetElementsByTagName("OffsetY");
                OfftY = int.Parse(xmlList[0].InnerText);

                xmlList = PageXml.GetElementsByTagName("Landscape");

                string island;
                island = xmlList[0].InnerText;
                // Only the exact lower-case text "false" selects portrait; "False", empty or any
                // other text gives landscape.
                if (island == "false")
                {
                    Landscape = false;
                }
                else
                {
                    Landscape = true;
                }



                xmlList = PageXml.GetElementsByTagName("Left");
                MarLeft = int.Parse(xmlList[0].InnerText);
                xmlList = PageXml.GetElementsByTagName("Right");
                MarRight = int.Parse(xmlList[0].InnerText);
                xmlList = PageXml.GetElementsByTagName("Top");
                MarTop = int.Parse(xmlList[0].InnerText);
                xmlList = PageXml.GetElementsByTagName("Buttom");
                MarButtom = int.Parse(xmlList[0].InnerText);

            }
            catch (Exception e1)
            {
                MessageBox.Show("页面设置错误：" + e1.Message);
            }

            // ConTop leaves 10 mm below the top margin for the title, which PrintFormat draws at
            // the uncorrected MarTop + OfftY.
            ConLeft = MarLeft + OffX;
            ConTop = MarTop + OfftY + 10;
            // PaperSize is in hundredths of an inch, and dividing by 4 roughly converts to
            // millimetres, since one hundredth is 0.254 mm. For an A4 width of 827 this gives 206,
            // less the right margin.
            ConRight = e.PageSettings.PaperSize.Width / 4 - MarRight;
            ConButton = e.PageSettings.PaperSize.Height / 4 - MarButtom;

            RowHeight = 10;
            Space = 3;

            // From here on, all drawing coordinates and sizes are millimetres, which is why
            // margins and offsets are used without scaling.
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;


            // Passes the orientation read from PrintSetting.xml on to the base document.
            base.Landscape = Landscape;
            if (PrintBackGround)
            {
                PrintFormat(e);
            }

            // Pages is 0 only after the parameterless constructor, which has no values to print.
            if (Pages == 0)
            {

            }
            else
            {
                PrintData(e);
            }

        }





        /// <summary> 左边距
        /// 
        /// </summary>
        public int MarginLeft
        {
            get
            {
                return MarLeft;
            }
            set
            { MarLeft = value; }

        }

        /// <summary> 右边距
        /// 
        /// </summary>
        public int MarginRight
        {
            get
            {
                return MarRight;
            }
            set
            { MarRight = value; }
        }

        /// <summary> 上边距
        /// 
        /// </summary>
        public int MarginTop
        {
            get
            {
                return MarTop;
            }
            set
            { MarTop = value; }

        }

        /// <summary> 下边距
        /// 
        /// </summary>
        public int MarginButtom
        {
            get
            {
                return MarButtom;
            }
            set
            { MarButtom = value; }
        }

        /// <summary> 水平偏移量
        /// 
        /// </summary>
        public int OffsetX
        {
            get
            {
                return OffX;
            }
            set
            { OffX = value; }
        }

        /// <summary> 垂直偏移量
        /// 
        /// </summary>
        public int OffsetY
        {
            get
            {
                return OfftY;
            }
            set
            { OfftY = value; }
        }




        #region 打印格式
        /// <summary>
        /// 打印格式
        /// </summary>
        /// <param name="e">打印页事件参数</param>
        public void PrintFormat(PrintPageEventArgs e)
        {
            // Draws the static form: the title 80 mm right of the margin origin, a box 160 mm wide
            // and 90 mm tall starting 20 mm right of ConLeft, and fixed sentences whose runs of
            // spaces PrintData fills. It depends on ConLeft and ConTop, which OnPrintPage computes
            // first.
            Font myFont = new Font("宋体", 12, FontStyle.Regular);
            RectangleF MyRectangle = new RectangleF(MarLeft + OffX + 80, MarTop + OfftY, 100, RowHeight);
            e.Graphics.DrawString("不受理通知", myFont, Brushes.Black, MyRectangle);

            Pen myPen = new Pen(Color.Black, 0.3f);
            e.Graphics.DrawLine(myPen, ConLeft + 20, ConTop, ConLeft + 180, ConTop);

            e.Graphics.DrawLine(myPen, ConLeft + 20, ConTop + 90, ConLeft + 180, ConTop + 90);
            e.Graphics.DrawLine(myPen, ConLeft + 20, ConTop, ConLeft + 20, ConTop + 90);

            e.Graphics.DrawLine(myPen, ConLeft + 180, ConTop, ConLeft + 180, ConTop + 90);

            Font myFont1 = new Font("宋体", 12, FontStyle.Regular);
            RectangleF MyRectangle1 = new RectangleF(ConLeft + 65, ConTop + 5, 70, 5);

            MyRectangle1 = new RectangleF(ConLeft + 30, ConTop + 20, 140, 5);
            // The runs of spaces are the blanks for the date and customs values; PrintData's
            // x-offsets of 52, 66, 74 and 90 mm line up with this text in the 12-point font, so
            // changing the wording or the font shifts the alignment.
            e.Graphics.DrawString("你单位于       年  月  日向            单证申报的同一编号为", myFont1, Brushes.Black, MyRectangle1);

            MyRectangle1 = new RectangleF(ConLeft + 20, ConTop + 30, 160, 5);
            e.Graphics.DrawString("                   的报关单，经海关审核不符合报关要求，请重新申报！", myFont1, Brushes.Black, MyRectangle1);

            MyRectangle1 = new RectangleF(ConLeft + 30, ConTop + 48, 90, 5);

            e.Graphics.DrawString("退单备注：", myFont1, Brushes.Black, MyRectangle1);

            MyRectangle1 = new RectangleF(ConLeft + 30, ConTop + 55, 60, 6);
            e.Graphics.DrawString("原因如下：", myFont1, Brushes.Black, MyRectangle1);

            MyRectangle1 = new RectangleF(ConLeft + 150, ConTop + 75, 60, 6);
            e.Graphics.DrawString("单证", myFont1, Brushes.Black, MyRectangle1);

            MyRectangle1 = new RectangleF(ConLeft + 120, ConTop + 80, 90, 6);
            // Blanks for the notice date, filled by PrintData at offsets of 126, 144 and 157 mm.
            e.Graphics.DrawString("        年   月     日", myFont1, Brushes.Black, MyRectangle1);




        }
        #endregion


        #region 打印数据
        /// <summary>
        /// Writes the values read from XML into the form's blanks at fixed millimetre offsets from
        /// ConLeft and ConTop, in the same 12-point font as the form.
        /// </summary>
        private void PrintData(PrintPageEventArgs e)
        {

            Font myFont = new Font("宋体", 12, FontStyle.Regular);

            RectangleF MyRectangle = new RectangleF(ConLeft + 25, ConTop + 5, 70, 5);
            e.Graphics.DrawString(company, myFont, Brushes.Black, MyRectangle);

            MyRectangle = new RectangleF(ConLeft + 52, ConTop + 20, 140, 5);
            e.Graphics.DrawString(Dyear, myFont, Brushes.Black, MyRectangle);
            MyRectangle = new RectangleF(ConLeft + 66, ConTop + 20, 140, 5);
            e.Graphics.DrawString(Dmonth, myFont, Brushes.Black, MyRectangle);
            MyRectangle = new RectangleF(ConLeft + 74, ConTop + 20, 140, 5);
            e.Graphics.DrawString(Dday, myFont, Brushes.Black, MyRectangle);

            MyRectangle = new RectangleF(ConLeft + 90, ConTop + 20, 140, 5);
            e.Graphics.DrawString(customs, myFont, Brushes.Black, MyRectangle);

            MyRectangle = new RectangleF(ConLeft + 20, ConTop + 30, 160, 5);
            // The entry number sits at the start of the second sentence, whose form text begins
            // with spaces that reserve its room.
            e.Graphics.DrawString(pre_entry_id, myFont, Brushes.Black, MyRectangle);

            // The reason box is 120 mm wide and RowHeight × 1.4 = 14 mm tall, so longer text wraps
            // within that box.
            MyRectangle = new RectangleF(ConLeft + 50, ConTop + 60, 120, RowHeight * 1.4F);
            e.Graphics.DrawString(reason, myFont, Brushes.Black, MyRectangle);

            MyRectangle = new RectangleF(ConLeft + 130, ConTop + 75, 60, 6);
            // customs is printed twice: once in the sentence blank and once beside the fixed 单证
            // label above the date.
            e.Graphics.DrawString(customs, myFont, Brushes.Black, MyRectangle);

            MyRectangle = new RectangleF(ConLeft + 126, ConTop + 80, 90, 6);
            // Concatenating with empty strings turns a null value into an empty string before
            // drawing.
            e.Graphics.DrawString("" + Nyear + "", myFont, Brushes.Black, MyRectangle);

            MyRectangle = new RectangleF(ConLeft + 144, ConTop + 80, 90, 6);
            e.Graphics.DrawString("" + Nmonth + "", myFont, Brushes.Black, MyRectangle);

            MyRectangle = new RectangleF(ConLeft + 157, ConTop + 80, 90, 6);
            e.Graphics.DrawString("" + Nday + "", myFont, Brushes.Black, MyRectangle);


        }
        #endregion

        #region 从XML中读取数据
        /// <summary>
        /// 从XML中读取数据
        /// </summary>
        private void GetXmlData()
        {
            // Every value comes from a child of TableHead; the reason text is stored under the
            // element named explain, not reason.
            XmlNode root = this.NoAcceptXml.DocumentElement;

            //获取并初始化表头部分
            XmlNode TableHead = root.SelectSingleNode("TableHead");
            GetXml getXmlHead = new GetXml(TableHead);

            company = getXmlHead.getnodestring("company");
            Dyear = getXmlHead.getnodestring("Dyear");
            Dmonth = getXmlHead.getnodestring("Dmonth");
            Dday = getXmlHead.getnodestring("Dday");
            Nyear = getXmlHead.getnodestring("Nyear");
            Nmonth = getXmlHead.getnodestring("Nmonth");
            Nday = getXmlHead.getnodestring("Nday");
            pre_entry_id = getXmlHead.getnodestring("pre_entry_id");
            reason = getXmlHead.getnodestring("explain");
            customs = getXmlHead.getnodestring("customs");
        }
        #endregion
    }
}
