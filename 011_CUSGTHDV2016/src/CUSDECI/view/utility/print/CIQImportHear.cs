/*
 * Prints a one-page notice form with GDI+. The XmlDocument constructor copies the form's values
 * into string fields through GetXmlData. init supplies the parameter object whose StartPath
 * locates PrintSetting.xml, and each OnPrintPage call reloads offsets, orientation and margins
 * from that file before drawing. PrintFormat draws the frame and the fixed template text when
 * PrintBackGround is set, and PrintData draws the stored values into the template's blank gaps.
 * Both methods work in millimetres from ConLeft and ConTop, so their coordinates must stay
 * aligned.
 */
using System;

using System.Xml;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.view.utility.print;

namespace com.obvolor.cusdeci.view.utility.print
{
    public class CIQImportHear : DocumentBase
    {
         /// <summary>
         /// Margins and offsets in millimetres. OnPrintPage overwrites them from PrintSetting.xml
         /// on every page, so values set through the Margin and Offset properties stay in effect
         /// only for fields the file load did not reach before an error.
         /// </summary>
         int MarLeft;
         int MarRight;
         int MarTop;
         int MarButtom;
         int OffX;
         int OfftY;
         bool Landscape;
         /// <summary>
         /// Content origin derived in OnPrintPage. Every coordinate in PrintFormat and PrintData is
         /// an offset from ConLeft and ConTop.
         /// </summary>
         int ConLeft;
         int ConTop;
         int ConRight;
         int ConButton;
         int RowHeight;
         int Space;
         /// <summary>
         /// Values copied from the notice XML by GetXmlData. The D-prefixed and N-prefixed parts
         /// are drawn into two separate date gaps of the template.
         /// </summary>
         string pre_entry_id;
         string Company = "";
         string Dyear = "";
         string Dmonth = "";
         string Dday = "";
         string Nyear = "";
         string Nmonth = "";
         string Nday = "";
         string customs = "";
         string cusverify = "";

         IInitParameter m_objPara;

         XmlDocument CIQIHearXml;

        /// <summary>
        /// Builds an empty document. Pages is 0, so OnPrintPage can draw the template but never
        /// calls PrintData.
        /// </summary>
        public CIQImportHear()
        {
            this.DocumentName = "进口审结通知书";
            this.CurrentPage = 0;
            this.Pages = 0;
        }

        /// <summary>
        /// GetXmlData runs before Pages is set, so the XML must already have a document element.
        /// With Pages at 1, OnPrintPage draws the values.
        /// </summary>
        public CIQImportHear(XmlDocument CIQIHearXml)
        {
            this.CIQIHearXml = CIQIHearXml;
            this.DocumentName = "进口审结通知书";
            GetXmlData();
            this.CurrentPage = 1;
            this.Pages = 1;
        }

        /// <summary>
        /// Must be called before printing, because OnPrintPage reads StartPath from this object to
        /// find PrintSetting.xml.
        /// </summary>
        public void init(IInitParameter Para)
        {
            m_objPara = Para;
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            try
            {
                XmlDocument m_doc;
                m_doc = new XmlDocument();
                // The settings file is reloaded on every page. Any failure here, such as no prior
                // init call, a missing tag or a non-numeric value, is caught and shown in a
                // message box. Printing then goes on with whatever values the fields already held.
                m_doc.Load(m_objPara.StartPath + "PrintSetting.xml");
                XmlNodeList nodeList = m_doc.GetElementsByTagName("OffsetX");
                OffX = Int32.Parse(nodeList[0].InnerText);
                nodeList = m_doc.GetElementsByTagName("OffsetY");
                OfftY = Int32.Parse(nodeList[0].InnerText);
                nodeList = m_doc.GetElementsByTagName("Landscape");
                string value = nodeList[0].InnerText;
                // Only the exact lowercase text false gives portrait. False, an empty value or
                // anything else selects landscape.
                if (value == "false")
                {
                    Landscape = false;
                }
                else
                {
                    Landscape = true;
                }
                nodeList = m_doc.GetElementsByTagName("Left");
                MarLeft = Int32.Parse(nodeList[0].InnerText);
                nodeList = m_doc.GetElementsByTagName("Right");
                MarRight = Int32.Parse(nodeList[0].InnerText);
                nodeList = m_doc.GetElementsByTagName("Top");
                MarTop = Int32.Parse(nodeList[0].InnerText);
                nodeList = m_doc.GetElementsByTagName("Buttom");
                MarButtom = Int32.Parse(nodeList[0].InnerText);
            }
            catch (Exception ex)
            {
                MessageBox.Show("页面设置错误：" + ex.Message);
            }

            // With MarTop 10 and OfftY 2, the title sits at y 12 and the box top at 22, which
            // leaves 10 mm for the title row.
            ConLeft = MarLeft + OffX;
            ConTop = MarTop + OfftY + 10;
            // PaperSize is in hundredths of an inch, and dividing by 4 approximates millimetres in
            // integer arithmetic. For example, an A4 width of 827 gives 206, and subtracting a
            // MarRight of 10 gives 196.
            ConRight = e.PageSettings.PaperSize.Width / 4 - MarRight;
            ConButton = e.PageSettings.PaperSize.Height / 4 - MarButtom;
            RowHeight = 10;
            Space = 3;
            base.Landscape = Landscape;
            // Switching to millimetres makes every rectangle and line coordinate below a
            // millimetre value, so it must come before either drawing call.
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            // The template is optional, so values can be printed alone. Data is drawn only when
            // the XML constructor has set a page count.
            if (this.PrintBackGround)
            {
                PrintFormat(e);
            }
            if (this.Pages != 0)
            {
                PrintData(e);
            }
        }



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

        #region 输出字段名
        public void PrintFormat(PrintPageEventArgs e)
        {
            //标题
            Font HeadFont = new Font("宋体", 12, FontStyle.Regular);
            // Starts at the same x as ConLeft plus 80, but at MarTop plus OfftY, which is 10 mm
            // above the box top.
            RectangleF HeadRect = new RectangleF(MarLeft + OffX + 80,
                    MarTop + OfftY, 100, 10);
            e.Graphics.DrawString("进口审结通知书", HeadFont, Brushes.Black, HeadRect);

            ////边框线

            Pen myPen = new Pen(System.Drawing.Color.Black, 0.3F);
            // These four lines draw a 160 by 80 mm frame, spanning ConLeft plus 20 to plus 180
            // across and ConTop to ConTop plus 80 down.
            e.Graphics.DrawLine(myPen, ConLeft + 20, ConTop, ConLeft + 180, ConTop);
            e.Graphics.DrawLine(myPen, ConLeft + 20, ConTop + 80, ConLeft + 180, ConTop + 80);
            e.Graphics.DrawLine(myPen, ConLeft + 20, ConTop, ConLeft + 20, ConTop + 80);
            e.Graphics.DrawLine(myPen, ConLeft + 180, ConTop, ConLeft + 180, ConTop + 80);

            Font font_Content = new Font("宋体", 12, FontStyle.Regular);



            // The template strings contain runs of spaces that leave gaps, and PrintData places
            // each value into those gaps by fixed x offsets. Changing the spacing or font here
            // means moving the matching rectangles there.
            RectangleF MainRect = new RectangleF(ConLeft+65, ConTop+5, 70, 5);
            e.Graphics.DrawString("：", font_Content, Brushes.Black, MainRect);

            MainRect = new RectangleF(ConLeft + 30, ConTop + 20, 160, 5);
            e.Graphics.DrawString("你单位申报的货物(预录入号         　           ),于     年   月   日业", font_Content, Brushes.Black, MainRect);

            MainRect = new RectangleF(ConLeft + 20, ConTop + 30, 130, 5);
            e.Graphics.DrawString("经审,请即向                    交单办理海关手续。", font_Content, Brushes.Black, MainRect);

            MainRect = new RectangleF(ConLeft + 30, ConTop + 40, 90, 5);
            e.Graphics.DrawString("特此通知", font_Content, Brushes.Black, MainRect);

            MainRect = new RectangleF(ConLeft + 148, ConTop + 55, 60, 6);
            e.Graphics.DrawString("审单中心", font_Content, Brushes.Black, MainRect);

            MainRect = new RectangleF(ConLeft + 120, ConTop + 65, 90, 6);
            e.Graphics.DrawString("        年    月     日", font_Content, Brushes.Black, MainRect);

           
        }
        #endregion

        /// <summary>
        /// Draws the stored values at positions matched to PrintFormat. Company starts at plus 25
        /// on the row of the colon. pre_entry_id sits at plus 85 inside the first line's
        /// parentheses, followed by the D date parts at plus 135, 150 and 159. customs goes at plus
        /// 45 on the second line, and cusverify and the N date parts go on the signature and date
        /// rows.
        /// </summary>
        private void PrintData(PrintPageEventArgs e)
        {
    

            Font head = new Font("宋体", 12, FontStyle.Regular);


            RectangleF MainRect = new RectangleF(ConLeft + 25, ConTop + 5, 70, 5);
            e.Graphics.DrawString(Company, head, Brushes.Black, MainRect);

            MainRect = new RectangleF(ConLeft + 85, ConTop + 20, 160, 5);
            e.Graphics.DrawString(pre_entry_id, head, Brushes.Black, MainRect);

            MainRect = new RectangleF(ConLeft + 135, ConTop + 20, 160, 5);
            e.Graphics.DrawString(Dyear, head, Brushes.Black, MainRect);

            MainRect = new RectangleF(ConLeft + 150, ConTop + 20, 160, 5);
            e.Graphics.DrawString(Dmonth, head, Brushes.Black, MainRect);

            MainRect = new RectangleF(ConLeft + 159, ConTop + 20, 160, 5);
            e.Graphics.DrawString(Dday, head, Brushes.Black, MainRect);

            MainRect = new RectangleF(ConLeft + 45, ConTop + 30, 130, 5);
            e.Graphics.DrawString(customs, head, Brushes.Black, MainRect);

            MainRect = new RectangleF(ConLeft + 130, ConTop + 55, 60, 6);
            e.Graphics.DrawString(cusverify, head, Brushes.Black, MainRect);

            MainRect = new RectangleF(ConLeft + 127, ConTop + 65, 90, 6);
            // A full-width space is appended to each N date part before it is drawn.
            e.Graphics.DrawString(Nyear+"　", head, Brushes.Black, MainRect);

            MainRect = new RectangleF(ConLeft + 145, ConTop + 65, 90, 6);
            e.Graphics.DrawString(Nmonth+"　", head, Brushes.Black, MainRect);

            MainRect = new RectangleF(ConLeft + 155, ConTop + 65, 90, 6);
            e.Graphics.DrawString(Nday+"　", head, Brushes.Black, MainRect);
        
        }

        private void GetXmlData()
        {
            // Values are read by element name beneath the document element through GetXml, and
            // each field takes the tag of the same name, so company feeds Company.
            XmlNode root = this.CIQIHearXml.DocumentElement;
            GetXml GetData = new GetXml(root);
            this.Company = GetData.getnodestring("company");
            this.pre_entry_id = GetData.getnodestring("pre_entry_id");

            this.Dyear = GetData.getnodestring("Dyear");
            this.Dmonth = GetData.getnodestring("Dmonth");
            this.Dday = GetData.getnodestring("Dday");
            this.Nyear = GetData.getnodestring("Nyear");
            this.Nmonth = GetData.getnodestring("Nmonth");
            this.Nday = GetData.getnodestring("Nday");
            this.customs = GetData.getnodestring("customs");
            this.cusverify = GetData.getnodestring("cusverify"); 
           
        }

    }
}
