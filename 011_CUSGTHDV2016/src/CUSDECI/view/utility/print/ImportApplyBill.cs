/*
 * Prints an import customs declaration form with GDI+ drawing in millimetre units, reading every
 * value once from an XmlDocument and drawing it page by page. GetXmlData copies header elements
 * into string fields, and copies the item, container and attached-document lists into parallel
 * arrays ordered by their sequence numbers. The item count then sets Pages at five items per page.
 * On each OnPrintPage call the class reloads margins from PrintSetting.xml, derives the table box
 * corners, optionally draws the blank form with PrintFormat, and lets PrintData fill in values and
 * pick the first, middle or last page routine. In print-all mode the fields m and ECount carry the
 * page position between calls, and for book type "E" each paper e-text entry gets its own full set
 * of pages.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Xml;
using System.Windows.Forms;
using System.Collections;
using com.obvolor.cusdeci.common.interfacedefination;


namespace com.obvolor.cusdeci.view.utility.print
{
    /// <summary>
    /// ImportApplyBill 是用于打印进口报关单的具体类
    /// 比如ImportApplyBill类继承于DocumentBase,ImportApplyBill类中有任意想要的函数调用基类的方法
    /// </summary>
    public class ImportApplyBill:DocumentBase
    {
        /// <summary>
        /// Empty by default. The value "F" changes the layout: the title moves, a subtitle is
        /// added, the full customs number is barcoded, and the per-entry cycling of book type "E"
        /// is skipped.
        /// </summary>
        private string m_strResultType=string.Empty;
        /// <summary>
        /// 通关系统结果类型
        /// </summary>
        public string ResultType
        {
            get
            {
                return this.m_strResultType;
            }
            set
            {
                this.m_strResultType=value;
            }
        }

        /// <summary>
        /// Source document, read once by GetXmlData from the two data-loading constructors. Its
        /// root must hold a TableHead and a TableLists node. ContainerLists and CertMarkLists may
        /// be absent.
        /// </summary>
        XmlDocument ApplyBillDocument;//报关单XmlDocument对象
        /// <summary>
        /// OnPrintPage reloads the margin fields from PrintSetting.xml on every page. Values set
        /// through the Margin properties therefore last only while that file cannot be read.
        /// </summary>
        int MarLeft;											//左页边
        int MarRight;											//右页边
        int MarTop;												//上页边
        int MarButtom;											//下页边
        /// <summary>
        /// The offsets are added to the margins in every position in this class, so they shift the
        /// whole form together.
        /// </summary>
        int OffX;												//起始打印位置X偏移量
        int OfftY;												//起始打印位置Y偏移量
        bool Landscape;											//打印方向

        /// <summary>
        /// The table box corners are recomputed on each page from the margins and offsets. Nearly
        /// every grid line and field in PrintFormat and PrintData is placed relative to ConLeft and
        /// ConTop.
        /// </summary>
        int ConLeft;												//横坐标起始
        int ConTop;												//纵坐标起始
        int ConRight;												//横坐标结束
        int ConButton;												//纵坐标结束
        int RowHeight;											//字体高度
        /// <summary>
        /// A 3 mm inset added to most label and value positions, so text does not touch the grid
        /// lines.
        /// </summary>
        int Space;												//行偏移量
        /// <summary>
        /// When true, PrintData draws a grey watermark and prints the pre-entry unit name in the
        /// footer.
        /// </summary>
        bool jiaoyan;											//校验单标志
        /// <summary>
        /// One entry per printed set. With book type "E" every entry gets all Pages pages, and its
        /// text is drawn next to the barcode.
        /// </summary>
        ArrayList paperetext ;									//纸质额度扩充二级平台开放
        
        /// <summary>
        /// Stays empty when the two-argument constructor is used, so that path never reads
        /// paperetext. "E" turns on per-entry cycling and the full-number barcode.
        /// </summary>
        string booktype ="";
        /// <summary>
        /// The text of the paper entry being printed. OnPrintPage loads it before PrintFormat draws
        /// it beside the barcode.
        /// </summary>
        string etext = "";
        /// <summary>
        /// Index into paperetext for the set being printed. It is reset to 0 once the last set
        /// finishes, so the next job starts from the first entry.
        /// </summary>
        int ECount = 0;
        /// <summary>
        /// One-based number of the page to print next in print-all mode. It lives between
        /// OnPrintPage calls and goes back to 1 when a run of pages ends.
        /// </summary>
        int m = 1;
        /// <summary>
        /// Set only by init. It supplies StartPath for the settings file and the system service
        /// that PrintData asks for the watermark style.
        /// </summary>
        IInitParameter				m_objPara;					//系统参数

        //表头表格数据
        string pre_entry_id;                                    //预录入编号
        string customs_id;                                      //海关编号
        string i_e_port;                                        //进口口岸
        /// <summary>
        /// Drawn in the import-port cell to the left of the i_e_port code.
        /// </summary>
        string customsna;
        string manual_no;                                       //备案号
        string i_e_date;                                        //进口日期
        string d_date;                                          //申报日期

        string trade_co;                                        //经营单位
        string trade_name;                                      //经营单位名称
        string taxy_rg_no;                                      //经营单位的纳税登记号

        string traf_mode;                                       //运输方式
        string traf_name;                                       //运输工具名称
        string voyage_no;                                       //航次号
        string bill_no;                                         //提单号

        string owner_code;                                      //收货单位
        string owner_name;                                      //收货单位名称
        string owner_taxy_rg_no;                                //收货单位纳税登记证号

        string trade_mode;                                      //贸易方式
        string trade_mode_name;                                 //贸易方式名称
        string cut_mode;                                        //征免性质
        string cut_mode_name;                                   //征免性质名称
        /// <summary>
        /// Read from the XML element in_ratio rather than a pay_way element, and printed with a
        /// trailing percent sign.
        /// </summary>
        string pay_way;                                         //征免比例
        string lisence_no;                                      //许可证号

        string trade_country;                                   //启运国
        string trade_country_name;                              //启运国名称
        string distinate_port;                                  //装货港
        string distinate_port_name;                             //装货港名称
        string district_code;                                   //境内目的地
        string district_code_name;                              //境内目的地名称
        string appr_no;                                         //批准文号
        string trans_mode;                                      //成交方式

        /// <summary>
        /// Each of the three charge groups prints as currency/rate/mark. "000" replaces an empty
        /// currency.
        /// </summary>
        string fee_mark;                                        //运费
        string fee_rate;
        string fee_curr;
        string insur_mark;                                      //保费
        string insur_rate;
        string insur_curr;
        string other_mark;                                      //杂费
        string other_rate;
        string other_curr;

        string contr_no;                                        //合同号
        string pack_no;                                         //件数
        string wrap_type;                                       //包装种类
        string gross_wt;                                        //毛重
        string net_wt;                                          //净重

        /// <summary>
        /// Read from the element note_s and printed on the marks-and-remarks row.
        /// </summary>
        string Explain;                                         //标注

        /// <summary>
        /// Parallel item arrays, all sized from the ListCount attribute. Index i holds the item
        /// whose g_no parsed to i, and g_no.Length sets Pages.
        /// </summary>
        string[] g_no;                                          //表体参数申明
        string[] contr_item;
        string[] code_t;
        string[] code_s;
        string[] g_name;
        string[] g_model;
        string[] qty_conv;
        string[] unit_1;
        string[] qty_2;
        string[] unit_2;
        string[] qty_1;
        string[] g_unit;
        string[] origin_country;
        string[] origin_country_code;
        string[] decl_price;
        string[] trade_total;
        string[] trade_curr;
        string[] trade_curr_code;
        string[] duty_mode;
        /// <summary>
        /// The empty initializer is replaced by GetXmlData with an array of the item count.
        /// </summary>
        string[] use_to ={ };

        /// <summary>
        /// These keep their empty initial arrays when the XML has no readable container list. In
        /// that case PrintData prints "0(0)" and no container numbers.
        /// </summary>
        string[] container_no ={ };                               //集装箱参数声明
        string[] container_model ={ };

        /// <summary>
        /// Parallel arrays filled in order_no order. docu_code also feeds the attached-documents
        /// cell, and it is paired with cert_code in the remarks row.
        /// </summary>
        string[] cert_code ={ };                                 //单证及代码
        string[] docu_code ={ };

        string taxy;
        
        /// <summary>
        /// Holds only the part of the XML username value before the first '|'.
        /// </summary>
        string username;                                        //录入员
        /// <summary>
        /// Taken from the part of the XML username value after '|'. It is printed only when jiaoyan
        /// is true.
        /// </summary>
        string pre_entry_name;                                  //预录入单位

        string agent_name;                                      //申报单位
        string create_date;                                     //填制日期

        /// <summary>
        /// Each related number is printed only when non-empty. Where the manual number appears
        /// depends on whether a related declaration number is also present.
        /// </summary>
        string RaDeclNo;                                       //关联报关单
        string RaManualNo;                                     //关联备案号
        /// <summary>
        /// The value "1" makes PrintData add the local-declaration note at the top right.
        /// </summary>
        string type_er = "";									//属地口岸

        /// <summary>
        /// Takes the data document, the watermark flag, the book type and the list of paper e-text
        /// entries. It then loads the data and derives the page count.
        /// </summary>
        public ImportApplyBill(XmlDocument ApplyDocument,bool pass, string BookType, ArrayList PaperEText)
        {
            jiaoyan=pass;
            booktype = BookType;
            // The empty list is assigned first, so a null argument still leaves paperetext usable
            // when book type "E" is printed.
            paperetext = new ArrayList();
            if (PaperEText!=null)
            {
                paperetext = PaperEText;
            }
            #region 将传过来的参数赋值
            ApplyBillDocument=ApplyDocument;
            base.DocumentName="打印海关进口货物报关单";
            // Must run before the page count is computed, because g_no is only allocated inside
            // GetXmlData.
            GetXmlData();
            CurrentPage=1;
            // Five items fit on a page. Dividing by 5.0 keeps the fraction for Ceiling; for
            // example 12 items gives 2.4 and so 3 pages, 5 items gives 1, and 0 items gives 0.
            // Integer division would turn 12/5 into 2.
            double dd=g_no.Length/5.0;
            Pages=(int)Math.Ceiling(dd);
            #endregion
        }
        /// <summary>
        /// Leaves booktype empty and paperetext null. Both are safe here because paperetext is read
        /// only when booktype is "E".
        /// </summary>
        public ImportApplyBill(XmlDocument ApplyDocument,bool pass)
        {
            jiaoyan=pass;
            ApplyBillDocument=ApplyDocument;
            base.DocumentName="打印海关进口货物报关单";
            GetXmlData();
            CurrentPage=1;
            double dd=g_no.Length/5.0;
            Pages=(int)Math.Ceiling(dd);
        }
        /// <summary>
        /// Loads no data, so the header strings and item arrays stay unset.
        /// </summary>
        public ImportApplyBill()
        {
            base.DocumentName="打印海关进口货物报关单";
        }

        /// <summary>
        /// 初始化函数
        /// </summary>
        public void init(IInitParameter Para)
        {
            // Must be called before printing. OnPrintPage reads StartPath from this object, and
            // PrintData reads its SystemService when jiaoyan is true.
            m_objPara = Para;
        }

        protected override void  OnBeginPrint(PrintEventArgs e)
        {
        }
        /// <summary>
        /// Draws one physical page per call and uses e.HasMorePages to ask for the next one. The
        /// fields m and ECount record where the run is between calls.
        /// </summary>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            // Reads the OffsetX, OffsetY, Landscape, Left, Right, Top and Buttom elements from
            // PrintSetting.xml, using the first match of each. A missing file, missing element or
            // non-integer text throws. The catch then shows a message and printing goes on with
            // whatever values the fields already hold. Fields read before the failure keep their
            // new values.
            try
            {
                //更新为配置文件的打印位置

                XmlDocument dom=new XmlDocument();
                dom.Load(m_objPara.StartPath+"PrintSetting.xml");
                XmlNodeList xn=dom.GetElementsByTagName("OffsetX");
                OffX=int.Parse(xn[0].InnerText);				//起始打印位置X偏移量
                xn=dom.GetElementsByTagName("OffsetY");
                OfftY=int.Parse(xn[0].InnerText);				//起始打印位置Y偏移量
                xn=dom.GetElementsByTagName("Landscape");
                string landscape=xn[0].InnerText;						//页面方向
                // Only the exact text "false" selects portrait. Any other text, including "False",
                // selects landscape.
                if(landscape=="false")
                    Landscape=false;
                else
                    Landscape=true;
                xn=dom.GetElementsByTagName("Left");
                MarLeft=int.Parse(xn[0].InnerText);				//左页边
                xn=dom.GetElementsByTagName("Right");
                MarRight=int.Parse(xn[0].InnerText);				//右页边
                xn=dom.GetElementsByTagName("Top");
                MarTop=int.Parse(xn[0].InnerText);					//上页边
                xn=dom.GetElementsByTagName("Buttom");
                MarButtom=int.Parse(xn[0].InnerText);
            }
            catch(Exception ex)
            {
                MessageBox.Show("页面设置错误："+ex.Message);
            }
            // Derives the table box. For example, MarLeft 10, OffX 2, MarTop 5 and OfftY 3 give
            // ConLeft 12, ConTop 37 (29 mm below the top, leaving room for the title and barcode),
            // ConRight 206 (a 194 mm wide table) and ConButton 267.
            ConLeft=MarLeft+OffX;
            ConTop=MarTop+OfftY+29;
            ConRight=ConLeft+190+4;
            ConButton=ConTop+230;
            RowHeight=8; //行间距，一行之间8 单位毫米
            // The horizontal and vertical inset shared by the label and value positions.
            Space=3;

            #region 一页打印

            base.Landscape=Landscape;                           //页面方向
            // All coordinates and sizes in this class are millimetres. The unit must be set before
            // any drawing call on this page.
            e.Graphics.PageUnit=System.Drawing.GraphicsUnit.Millimeter;
            // In E mode an empty entry list ends the page before anything is drawn, and
            // HasMorePages stays false. Otherwise the current entry's text is loaded first,
            // because PrintFormat draws etext.
            if(this.ResultType!="F" && booktype.Equals("E"))
            {
                if(paperetext.Count.Equals(0))
                {
                    return;
                }
                etext = paperetext[ECount].ToString();
            }
            // When PrintBackGround is false, no grid, titles or labels are drawn, only the field
            // values from PrintData.
            if(PrintBackGround)
            {
                PrintFormat(e);                                 //打印背景格式
            }
            
            // With no items Pages is 0. The form may still be drawn, but no values are printed.
            if(Pages!=0)//有数据没有
            {
                if(IfPrintAll)//打印全部标志
                {
                    #region 打印全部
                    // E-mode cycling example with two entries and Pages 2: the calls print (entry
                    // 0, page 1), (entry 0, page 2), (entry 1, page 1) and (entry 1, page 2). The
                    // last call finds ECount past the list, resets it and stops the job.
                    if(booktype.Equals("E") && this.ResultType!="F")
                    {
                        if(paperetext.Count > ECount)
                        {
                            // Copying m into CurrentPage lets PrintData choose the first, middle
                            // or last page routine for this call.
                            CurrentPage=m;                          //当前页
                            PrintData(e);                           //打印数据
                            // Asks for another page by default. This is cleared only once the last
                            // page of the last entry has been printed.
                            e.HasMorePages=true;
                            // The current entry's pages are finished, so the run moves to the next
                            // entry and starts again at page 1.
                            if(m>=Pages)
                            {
                                m=1;
                                ECount++;
                                if(paperetext.Count > ECount)
                                {
                                    etext = paperetext[ECount].ToString();
                                }
                                // Every entry has been printed. The index and text return to the
                                // first entry so that a later job starts cleanly, and the job
                                // ends.
                                if(paperetext.Count<=ECount)
                                {
                                    ECount = 0;
                                    etext = paperetext[ECount].ToString();
                                    e.HasMorePages=false;
                                return;

                                }
                            }
                            else
                            {
                                // More pages remain for this entry. The next call prints page m.
                                m++;
                                return;
                            }
                        }
                        else
                        {
                            // The entry index has gone past the list, so the job ends and the
                            // index is reset for the next run.
                            e.HasMorePages=false;
                            ECount = 0;
                            return;
                        }
                    }
                    else
                    {
                        // Plain print-all. For example, with Pages 3 the calls print pages 1, 2
                        // and 3, and the third call clears HasMorePages.
                        CurrentPage=m;                          //当前页
                        PrintData(e);                           //打印数据
                        e.HasMorePages=true;
                        if(m>=Pages)
                        {
                            e.HasMorePages=false;
                            // m goes back to 1 so that a second print or preview of the same
                            // object starts from the first page.
                            m=1;
                        return;
                    }
                        m++;
                        return;
                    }
                    #endregion
                }
                else
                {
                    // Prints whichever page CurrentPage holds (1 after construction). HasMorePages
                    // is not set on this path, so the job stops after this page.
                    PrintData(e);//打印数据(仅一页)
                }

            }
            #endregion
        }

        //属性
        #region 属性
        /// <summary>
        /// 左页边
        /// </summary>
        public int MarginLeft
        {
            set{MarLeft=value;}
            get{return MarLeft;}
        }
        /// <summary>
        /// 右页边
        /// </summary>
        public int MarginRight
        {
            set{MarRight=value;}
            get{return MarRight;}
        }
        /// <summary>
        /// 上页边
        /// </summary>
        public int MarginTop
        {
            set{MarTop=value;}
            get{return MarTop;}
        }
        /// <summary>
        /// 下页边
        /// </summary>
        public int MarginButtom
        {
            set{MarButtom=value;}
            get{return MarButtom;}
        }
        /// <summary>
        /// 起始打印位置X偏移量
        /// </summary>
        public int OffsetX
        {
            // Like the margins, these offsets are overwritten on every page when PrintSetting.xml
            // is read without error.
            set{OffX=value;}
            get{return OffX;}
        }
        /// <summary>
        /// 起始打印位置Y偏移量
        /// </summary>
        public int OffsetY
        {
            set{OfftY=value;}
            get{return OfftY;}
        }
        #endregion
        /// <summary>
        /// 打印格式，即是背景
        /// </summary>
        public void PrintFormat(PrintPageEventArgs e)
        {
            //表格
            Font fontTable=new Font("宋体",15,FontStyle.Bold);

            //打印大标题
            RectangleF titlePos;
            // In "F" mode the title moves 20 mm left and 7 mm up so that the subtitle fits on the
            // line below it. With a left margin plus offset of 12, the title starts at 62 instead
            // of 82.
            if(this.ResultType=="F")
                titlePos=new RectangleF(MarLeft+OffX+50,MarTop+OfftY-7,100,10);
            else
                titlePos=new RectangleF(MarLeft+OffX+70,MarTop+OfftY,100,10);
            e.Graphics.DrawString("中华人民共和国海关进口货物报关单",fontTable,Brushes.Black,titlePos);
            Font ftJY;                                          //校验字型
            // The subtitle and its bold font are used only in "F" mode.
            if(this.ResultType=="F")
            {
                ftJY=new Font("宋体",13,FontStyle.Bold);
                titlePos=new RectangleF(MarLeft+OffX+80,MarTop+OfftY,100,10);
                e.Graphics.DrawString("(担保验放专用)",ftJY,Brushes.Black,titlePos);
            }
            //打印条形码等
            if(!booktype.Equals("E") && this.ResultType!="F")
            {
                // Outside E and F modes the barcode encodes only the characters of customs_id from
                // index 9 on. An 18-character number gives its last 9 characters, and a number of
                // 9 or fewer characters gives an empty string.
                PrintCode bar=new PrintCode();                  //海关编码
                bar.PrintBarCode(customs_id.Length>=9?customs_id.Substring(9):"",MarLeft+OffX+80,MarTop+OfftY+7,100,10,true,e);
            }
            else
            {
                // In E or F mode the whole customs number is barcoded in a wider 120 mm box, with
                // etext drawn at 140 mm. OnPrintPage does not load etext in "F" mode, so it keeps
                // its earlier value, which is empty at first.
                PrintCode barE=new PrintCode();
                barE.PrintBarCode(customs_id,MarLeft+OffX+65,MarTop+OfftY+7,120,10,true,e);
                Font ftE=new Font("宋体",13,FontStyle.Bold);
                RectangleF ETextPos=new RectangleF(MarLeft+OffX+140,MarTop+OfftY+7,40,10);
                e.Graphics.DrawString(etext,ftE,Brushes.Black,ETextPos);
            }

            // All fixed labels use this 7-point font. The values drawn by PrintData use 9 points.
            Font fontItem=new Font("楷体_GB2312",7,FontStyle.Regular);

            //打印预编号，海关编号
            RectangleF iconPos1=new RectangleF(MarLeft+OffX+20,MarTop+OfftY+23,30,10);
            e.Graphics.DrawString("预编入编号：",fontItem,Brushes.Black,iconPos1);

            iconPos1=new RectangleF(MarLeft+OffX+103,MarTop+OfftY+23,30,10);
            e.Graphics.DrawString("海关编号：",fontItem,Brushes.Black,iconPos1);

            //打印海关开始的第一条横线及纵线
            RectangleF iconPos2=new RectangleF(MarginLeft+OffX+100,MarginTop+OfftY+10,30,10);
            Pen p=new Pen(Color.Black,0.6f);

            // Outer table frame drawn with the 0.6 mm pen. The inner grid uses 0.3 mm pens, so the
            // frame stands out.
            e.Graphics.DrawLine(p,ConLeft,ConTop,ConRight,ConTop);
            e.Graphics.DrawLine(p,ConLeft,ConButton,ConRight,ConButton);
            e.Graphics.DrawLine(p,ConLeft,ConTop,ConLeft,ConButton);
            e.Graphics.DrawLine(p,ConRight,ConTop,ConRight,ConButton);

            //打印表头
            //第一行
            RectangleF iconPos3=new RectangleF(ConLeft+1,ConTop+Space,30,8);
            // Labels on header row k sit at ConTop+Space+RowHeight*k, raised 2 mm on the middle
            // rows. The value positions in PrintData must stay in step with these columns.
            e.Graphics.DrawString("进口口岸",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+81,ConTop+Space,30,8);
            e.Graphics.DrawString("备案号",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+121,ConTop+Space,30,8);
            e.Graphics.DrawString("进口日期",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+161,ConTop+Space,30,8);
            e.Graphics.DrawString("申报日期",fontItem,Brushes.Black,iconPos3);

            Pen p1=new Pen(Color.Black,0.3f);
            // Header rows are split by horizontal lines every RowHeight (8 mm) from ConTop. Row 8
            // has no line, which leaves a 16 mm band for marks and remarks.
            e.Graphics.DrawLine(p1,ConLeft,ConTop+RowHeight,ConRight,ConTop+RowHeight);

            //第二行
            iconPos3=new RectangleF(ConLeft+1,ConTop+Space+RowHeight-2,30,8);
            e.Graphics.DrawString("经营单位",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+81,ConTop+Space+RowHeight-2,30,8);
            e.Graphics.DrawString("运输方式",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+100,ConTop+Space+RowHeight-2,30,8);
            e.Graphics.DrawString("运输工具名称",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+145,ConTop+Space+RowHeight-2,30,8);
            e.Graphics.DrawString("提运单号",fontItem,Brushes.Black,iconPos3);

            e.Graphics.DrawLine(p1,ConLeft,ConTop+RowHeight*2,ConRight,ConTop+RowHeight*2);

            //第三行
            iconPos3=new RectangleF(ConLeft+1,ConTop+Space+RowHeight*2-2,30,8);
            e.Graphics.DrawString("收货单位",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+81,ConTop+Space+RowHeight*2-2,30,8);
            e.Graphics.DrawString("贸易方式",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+122,ConTop+Space+RowHeight*2-2,30,8);
            e.Graphics.DrawString("征免性质",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+162,ConTop+Space+RowHeight*2-2,30,8);
            e.Graphics.DrawString("征税比例",fontItem,Brushes.Black,iconPos3);

            Pen p2=new Pen(Color.Black,0.3f);
            // Vertical dividers for the first three header rows, as offsets from ConLeft. Only the
            // divider at 80 runs through all three rows. The others cover one row each, because
            // each row has its own column widths.
            e.Graphics.DrawLine(p2,ConLeft+80,ConTop,ConLeft+80,ConTop+RowHeight*3);
            e.Graphics.DrawLine(p2,ConLeft+120,ConTop,ConLeft+120,ConTop+RowHeight*1);
            e.Graphics.DrawLine(p2,ConLeft+162,ConTop,ConLeft+162,ConTop+RowHeight*1);
            e.Graphics.DrawLine(p2,ConLeft+144,ConTop+RowHeight*1,ConLeft+144,ConTop+RowHeight*2);
            e.Graphics.DrawLine(p2,ConLeft+162,ConTop+RowHeight*2,ConLeft+162,ConTop+RowHeight*3);
            e.Graphics.DrawLine(p2,ConLeft+99,ConTop+RowHeight*1,ConLeft+99,ConTop+RowHeight*2);
            e.Graphics.DrawLine(p2,ConLeft+121,ConTop+RowHeight*2,ConLeft+121,ConTop+RowHeight*3);

            //第四行
            e.Graphics.DrawLine(p1,ConLeft,ConTop+RowHeight*3,ConRight,ConTop+RowHeight*3);

            iconPos3=new RectangleF(ConLeft+1,ConTop+Space+RowHeight*3-2,30,8);
            e.Graphics.DrawString("许可证号",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+57,ConTop+Space+RowHeight*3-2,30,8);
            e.Graphics.DrawString("起运国（地区）",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+107,ConTop+Space+RowHeight*3-2,30,8);
            e.Graphics.DrawString("装货港",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+154,ConTop+Space+RowHeight*3-2,30,8);
            e.Graphics.DrawString("境内目的地",fontItem,Brushes.Black,iconPos3);


            //第五行
            e.Graphics.DrawLine(p1,ConLeft,ConTop+RowHeight*4,ConRight,ConTop+RowHeight*4);

            iconPos3=new RectangleF(ConLeft+1,ConTop+Space+RowHeight*4-1,30,8);
            e.Graphics.DrawString("批准文号",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+56,ConTop+Space+RowHeight*4-1,30,8);
            e.Graphics.DrawString("成交方式",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+80,ConTop+Space+RowHeight*4-1,30,8);
            e.Graphics.DrawString("运费",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+120,ConTop+Space+RowHeight*4-1,30,8);
            e.Graphics.DrawString("保费",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+156,ConTop+Space+RowHeight*4-1,30,8);
            e.Graphics.DrawString("杂费",fontItem,Brushes.Black,iconPos3);

            //第六行
            e.Graphics.DrawLine(p1,ConLeft,ConTop+RowHeight*5,ConRight,ConTop+RowHeight*5);

            iconPos3=new RectangleF(ConLeft+1,ConTop+Space+RowHeight*5,30,8);
            e.Graphics.DrawString("合同协议号",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+56,ConTop+Space+RowHeight*5,30,8);
            e.Graphics.DrawString("件数",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+90,ConTop+Space+RowHeight*5,30,8);
            e.Graphics.DrawString("包装种类",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+122,ConTop+Space+RowHeight*5,30,8);
            e.Graphics.DrawString("毛重（公斤）",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+160,ConTop+Space+RowHeight*5,30,8);
            e.Graphics.DrawString("净重（公斤）",fontItem,Brushes.Black,iconPos3);

            //集装箱、随附单据、用途行
            e.Graphics.DrawLine(p1,ConLeft,ConTop+RowHeight*6,ConRight,ConTop+RowHeight*6);

            iconPos3=new RectangleF(ConLeft+1,ConTop+Space+RowHeight*6,30,8);
            e.Graphics.DrawString("集装箱号",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+57,ConTop+Space+RowHeight*6,30,8);
            e.Graphics.DrawString("随附单据",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+155,ConTop+Space+RowHeight*6,30,8);
            e.Graphics.DrawString("用途",fontItem,Brushes.Black,iconPos3);

            Pen p3=new Pen(Color.Black,0.3f);
            // Vertical dividers for rows 4 to 7. The divider at 57 runs from ConTop+24 down to
            // ConTop+56, through the licence, approval, contract and container rows.
            e.Graphics.DrawLine(p3,ConLeft+107,ConTop+RowHeight*3,ConLeft+107,ConTop+RowHeight*4);
            e.Graphics.DrawLine(p3,ConLeft+57,ConTop+RowHeight*3,ConLeft+57,ConTop+RowHeight*7);
            e.Graphics.DrawLine(p3,ConLeft+80,ConTop+RowHeight*4,ConLeft+80,ConTop+RowHeight*5);
            e.Graphics.DrawLine(p3,ConLeft+90,ConTop+RowHeight*5,ConLeft+90,ConTop+RowHeight*6);
            e.Graphics.DrawLine(p3,ConLeft+120,ConTop+RowHeight*4,ConLeft+120,ConTop+RowHeight*6);
            e.Graphics.DrawLine(p3,ConLeft+154,ConTop+RowHeight*3,ConLeft+154,ConTop+RowHeight*5);
            e.Graphics.DrawLine(p3,ConLeft+160,ConTop+RowHeight*5,ConLeft+160,ConTop+RowHeight*6);
            e.Graphics.DrawLine(p3,ConLeft+154,ConTop+RowHeight*6,ConLeft+154,ConTop+RowHeight*7);

            //第七行
            iconPos3=new RectangleF(ConLeft+0,ConTop+Space+RowHeight*7-2,30,8);
            // This label starts the marks band between RowHeight*7 and RowHeight*9. PrintData
            // fills that band with related numbers, the remark text, attached documents and
            // container numbers.
            e.Graphics.DrawString("标记唛码及备注",fontItem,Brushes.Black,iconPos3);

            e.Graphics.DrawLine(p1,ConLeft,ConTop+RowHeight*7,ConRight,ConTop+RowHeight*7);

            //空一行
            //第九行
            e.Graphics.DrawLine(p1,ConLeft,ConTop+RowHeight*9,ConRight,ConTop+RowHeight*9);
            //表体项目名称
            iconPos3=new RectangleF(ConLeft+1,ConTop+Space+RowHeight*9-1,10,10);
            // Item column headings sit on row 9, between ConTop+72 and the solid line at
            // ConTop+78. Their x offsets match the item columns in the three page routines.
            e.Graphics.DrawString("项号",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+8,ConTop+Space+RowHeight*9-1,20,10);    //横坐标加1
            e.Graphics.DrawString("商品编号",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+25,ConTop+Space+RowHeight*9-1,60,10);
            e.Graphics.DrawString("商品名称、规格型号",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+74,ConTop+Space+RowHeight*9-1,30,10);
            e.Graphics.DrawString("数量及单位",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+102,ConTop+Space+RowHeight*9-1,60,10);
            e.Graphics.DrawString("原产国(地区)",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+125,ConTop+Space+RowHeight*9-1,60,10);
            e.Graphics.DrawString("单价",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+152,ConTop+Space+RowHeight*9-1,30,10);
            e.Graphics.DrawString("总价",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+174,ConTop+Space+RowHeight*9-1,30,10);
            e.Graphics.DrawString("币制",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+184,ConTop+Space+RowHeight*9-1,30,10);
            e.Graphics.DrawString("征免",fontItem,Brushes.Black,iconPos3);

            //表体输出行线
            Pen p4=new Pen(Color.Black,0.3f);
            // The item area runs from a solid line at 78 through dotted lines at 93, 106, 119 and
            // 132 to a solid line at 144. This makes five slots, matching the item rows at
            // ConTop+81+13*i (81, 94, 107, 120, 133) and the five items per page.
            e.Graphics.DrawLine(p1,ConLeft,ConTop+78,ConRight,ConTop+78);
            p4.DashStyle=System.Drawing.Drawing2D.DashStyle.Dot;
            e.Graphics.DrawLine(p4,ConLeft,ConTop+93,ConRight,ConTop+93);
            e.Graphics.DrawLine(p4,ConLeft,ConTop+106,ConRight,ConTop+106);
            e.Graphics.DrawLine(p4,ConLeft,ConTop+119,ConRight,ConTop+119);
            e.Graphics.DrawLine(p4,ConLeft,ConTop+132,ConRight,ConTop+132);
            e.Graphics.DrawLine(p1,ConLeft,ConTop+144,ConRight,ConTop+144);

            //第十一行 横坐标 手动修改
            iconPos3=new RectangleF(ConLeft+Space,ConTop+Space+144,30,8);
            // The tax section runs from ConTop+144 to the line at ConTop+187. The footer fills the
            // space from there to ConButton.
            e.Graphics.DrawString("税费征收情况",fontItem,Brushes.Black,iconPos3);
            e.Graphics.DrawLine(p1,ConLeft,ConTop+Space+184,ConRight,ConTop+Space+184);

            //打印底部//
            iconPos3=new RectangleF(ConLeft+Space,ConTop+Space+185,30,4);
            e.Graphics.DrawString("录入员",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+30,ConTop+Space+185,30,8);
            e.Graphics.DrawString("录入单位",fontItem,Brushes.Black,iconPos3);

            Pen p5=new Pen(Color.Black,0.3f);
            // Footer boxes: the entry clerk and unit on the left are closed at x 60 and y 198, and
            // the vertical line at x 130 separates the customs approval box on the right.
            e.Graphics.DrawLine(p5,ConLeft,ConTop+198,ConLeft+60,ConTop+198);
            e.Graphics.DrawLine(p5,ConLeft+60,ConTop+187,ConLeft+60,ConTop+198);
            e.Graphics.DrawLine(p5,ConLeft+130,ConTop+187,ConLeft+130,ConButton);

            iconPos3=new RectangleF(ConLeft+70,ConTop+Space+185,60,10);
            e.Graphics.DrawString("兹声明以上申报无讹并承担法律责任",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space,ConTop+Space+200,30,8);
            e.Graphics.DrawString("报关员",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space,ConTop+Space+213,30,8);
            e.Graphics.DrawString("单位地址",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space,ConTop+Space+223,30,8);
            e.Graphics.DrawString("邮编",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+70,ConTop+Space+210,30,10);
            e.Graphics.DrawString("申报单位",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+70,ConTop+Space+223,30,10);
            e.Graphics.DrawString("填制日期",fontItem,Brushes.Black,iconPos3);

            // These two lines split the right-hand approval box into three bands: review and
            // pricing, tax and statistics, and inspection and release.
            e.Graphics.DrawLine(p5,ConLeft+130,ConTop+206,ConRight,ConTop+206);
            e.Graphics.DrawLine(p5,ConLeft+130,ConTop+219,ConRight,ConTop+219);

            iconPos3=new RectangleF(ConLeft+Space+130,ConTop+Space+185,70,8);
            e.Graphics.DrawString("海关审单批注及放行日期（签章）",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+130,ConTop+Space+195,20,8);
            e.Graphics.DrawString("审单",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+160,ConTop+Space+195,20,8);
            e.Graphics.DrawString("审价",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+130,ConTop+Space+210,20,8);
            e.Graphics.DrawString("征税",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+160,ConTop+Space+210,20,8);
            e.Graphics.DrawString("统计",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+130,ConTop+Space+221,20,8);
            e.Graphics.DrawString("查验",fontItem,Brushes.Black,iconPos3);

            iconPos3=new RectangleF(ConLeft+Space+160,ConTop+Space+221,20,8);
            e.Graphics.DrawString("放行",fontItem,Brushes.Black,iconPos3);
        }

        /// <summary>
        /// 根据实体完整的打印报关单据
        /// </summary>
        private void PrintData(PrintPageEventArgs e)
        {
            Font fontItem=new Font("宋体",9,FontStyle.Regular);		//表格数据显示字体
            //打印表头数据
            RectangleF iconPos1=new RectangleF(MarLeft+OffX+40,MarTop+OfftY+23,40,10);	//打印预编号
            // The pre-entry number is drawn 20 mm to the right of its label, on the same line as
            // the customs number.
            e.Graphics.DrawString(pre_entry_id,fontItem,Brushes.Black,iconPos1);
            #region 校验单标志打印
            if(jiaoyan)
            {
                // System options are fetched on every page drawn with the watermark, so m_objPara
                // must already be set through init.
                var sysConfig = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager();
                
                // When KSDPro is "2", a 40-point watermark goes in the title band at the top left.
                // Any other value gives a larger, letter-spaced one over the item area, starting
                // at ConTop+RowHeight*9-8, which is ConTop+64.
                if(sysConfig.KSDPro.Equals("2"))
                {
                    Font fontJiaoyan=new Font("宋体",40,FontStyle.Regular);//校验单标志
                    iconPos1=new RectangleF(MarLeft+OffX+10,MarTop+OfftY+7,100,30);//校验单标志位置
                    e.Graphics.DrawString("校验单",fontJiaoyan,Brushes.Gray,iconPos1);	//打印校验单标志
                }
                else
                {
                    Font fontJiaoyan=new Font("宋体",50,FontStyle.Regular);//校验单标志
                    iconPos1=new RectangleF(MarLeft+OffX+65,ConTop+RowHeight*9-8,100,30);//校验单标志位置
                    e.Graphics.DrawString("校 验 单",fontJiaoyan,Brushes.Gray,iconPos1);	//打印校验单标志
                }
                
            }
            #endregion
            if(this.type_er == "1")
            {
                RectangleF localDeclarePos = new RectangleF(MarLeft + OffX + 150, MarTop + OfftY, 40, 10);
                e.Graphics.DrawString("属地申报，口岸验放", fontItem, Brushes.Black, localDeclarePos);
            }

            RectangleF iconPos13=new RectangleF(MarLeft+OffX+122,MarTop+OfftY+23,40,10);//海关编号
            e.Graphics.DrawString(customs_id,fontItem,Brushes.Black,iconPos13);

            RectangleF iconPos2=new RectangleF(ConLeft+Space+15,ConTop+Space,30,8);//进口口岸
            // The port name is drawn first and its code 30 mm further right, inside the same
            // header cell.
            e.Graphics.DrawString(customsna,fontItem,Brushes.Black,iconPos2);

            RectangleF iconPos14=new RectangleF(ConLeft+Space+45,ConTop+Space,15,8);//进口口岸海关编码
            e.Graphics.DrawString(i_e_port,fontItem,Brushes.Black,iconPos14);

            iconPos2=new RectangleF(ConLeft+94,ConTop+Space,30,8);//备案号10.5 以ConstLeft为基准，加上此基准值得到每行的基准值
            e.Graphics.DrawString(manual_no,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+135,ConTop+Space,30,8);//进口日期
            e.Graphics.DrawString(i_e_date,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+172,ConTop+Space,30,8);//申报日期
            e.Graphics.DrawString(d_date,fontItem,Brushes.Black,iconPos2);

            // The company name sits at the top of row 1 and its code 3 mm lower. A non-blank tax
            // registration number is added in brackets to the right of the code. The owner fields
            // on row 2 follow the same pattern.
            iconPos2=new RectangleF(ConLeft+Space+14,ConTop+Space+RowHeight-2,70,4);//经营单位
            e.Graphics.DrawString(trade_name,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+14,ConTop+Space+RowHeight+1,40,4);//经营单位代码
            e.Graphics.DrawString(trade_co,fontItem,Brushes.Black,iconPos2);

            //经营单位的纳税登记号
            if(!taxy_rg_no.Trim().Equals(""))	//经营单位的纳税登记号不为空？
            {
                iconPos2=new RectangleF(ConLeft+Space+30,ConTop+Space+RowHeight+1,40,4);
                e.Graphics.DrawString("(" + taxy_rg_no + ")",fontItem,Brushes.Black,iconPos2);
            }

            iconPos2=new RectangleF(ConLeft+Space+80,ConTop+Space+RowHeight+2,30,8);//运输方式
            e.Graphics.DrawString(traf_mode,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+100,ConTop+Space+RowHeight+1,50,8);//运输工具名称及航次号
            // The slash is always drawn, so an empty vehicle name or voyage number still prints as
            // "/".
            e.Graphics.DrawString(traf_name+"/"+voyage_no,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+143,ConTop+Space+RowHeight+1,50,8);//提单号
            e.Graphics.DrawString(bill_no,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+14,ConTop+Space+RowHeight*2-2,70,4);//收货单位
            e.Graphics.DrawString(owner_name,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+14,ConTop+Space+RowHeight*2+1,40,4);//收货单位代码
            e.Graphics.DrawString(owner_code,fontItem,Brushes.Black,iconPos2);

            if(!owner_taxy_rg_no.Trim().Equals(""))//收货单位的纳税登记证号不为空
            {
                iconPos2=new RectangleF(ConLeft+Space+30,ConTop+Space+RowHeight*2+1,40,4);
                e.Graphics.DrawString("("+owner_taxy_rg_no+")",fontItem,Brushes.Black,iconPos2);
            }

            iconPos2=new RectangleF(ConLeft+Space+82,ConTop+Space+RowHeight*2+2,27,4);//贸易方式
            e.Graphics.DrawString(trade_mode_name,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+109,ConTop+Space+RowHeight*2+2,20,4);   //贸易方式代码
            e.Graphics.DrawString(trade_mode,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+125,ConTop+Space+RowHeight*2+2,20,4);//征免性质
            e.Graphics.DrawString(cut_mode_name,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+145,ConTop+Space+RowHeight*2+2,20,4);    //征免性质代码
            e.Graphics.DrawString(cut_mode,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+165,ConTop+Space+RowHeight*2+2,20,4);//征免比例
            // The ratio text gets a literal percent sign even when it is empty.
            e.Graphics.DrawString(pay_way+"%",fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+15,ConTop+Space+RowHeight*3+2,40,4);//许可证号
            e.Graphics.DrawString(lisence_no,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+57,ConTop+Space+RowHeight*3+2,33,4);//启运国
            e.Graphics.DrawString(trade_country_name,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+90,ConTop+Space+RowHeight*3+2,10,4);//启运国代码
            e.Graphics.DrawString(trade_country,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+107,ConTop+Space+RowHeight*3+2,33,4);//装货港
            e.Graphics.DrawString(distinate_port_name,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+140,ConTop+Space+RowHeight*3+2,15,4);//装货港代码
            e.Graphics.DrawString(distinate_port,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+153,ConTop+Space+RowHeight*3+2,25,4);//境内目的地
            e.Graphics.DrawString(district_code_name,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+178,ConTop+Space+RowHeight*3+2,15,4);//境内目的地代码
            e.Graphics.DrawString(district_code,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+15,ConTop+Space+RowHeight*4+2,30,4);//批准文号
            e.Graphics.DrawString(appr_no,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+65,ConTop+Space+RowHeight*4+2,30,4);//成交方式
            e.Graphics.DrawString(trans_mode,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+87,ConTop+Space+RowHeight*4+2,40,8);//运费
            // Freight prints as currency/rate/mark. For example, an empty currency with rate "5"
            // and mark "1" prints "000/5/1". Insurance and other charges below use the same rule.
            if(fee_curr=="")
                e.Graphics.DrawString("000/"+fee_rate+"/"+fee_mark,fontItem,Brushes.Black,iconPos2);
            else
                e.Graphics.DrawString(fee_curr+"/"+fee_rate+"/"+fee_mark,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+127,ConTop+Space+RowHeight*4+2,40,8);//保费
            if(insur_curr=="")
                e.Graphics.DrawString("000/"+insur_rate+"/"+insur_mark,fontItem,Brushes.Black,iconPos2);
            else
                e.Graphics.DrawString(insur_curr+"/"+insur_rate+"/"+insur_mark,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+165,ConTop+Space+RowHeight*4+2,40,8);//杂费
            if(other_curr=="")
                e.Graphics.DrawString("000/"+other_rate+"/"+other_mark,fontItem,Brushes.Black,iconPos2);
            else
                e.Graphics.DrawString(other_curr+"/"+other_rate+"/"+other_mark,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+16,ConTop+Space+RowHeight*5,40,8);//合同号
            e.Graphics.DrawString(contr_no,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+65,ConTop+Space+RowHeight*5,30,8);//件数
            e.Graphics.DrawString(pack_no,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+105,ConTop+Space+RowHeight*5,30,8);//包装种类
            e.Graphics.DrawString(wrap_type,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+142,ConTop+Space+RowHeight*5,30,8);//毛重
            e.Graphics.DrawString(gross_wt,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+179,ConTop+Space+RowHeight*5,30,8);//净重
            e.Graphics.DrawString(net_wt,fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+15,ConTop+Space+RowHeight*6,30,8);//集装箱数量及集装箱号
            // Counts container units: model "2" adds two, and every other model, including an
            // empty one, adds one. For example, models "1", "2" and "x" give 3 containers and 4
            // units, printed as "3(4)".
            int amount = 0;
            for(int i=0;i<container_no.Length;i++)
            {
                if(container_model[i] == "1")
                {
                    amount = amount + 1;
                }
                else if(container_model[i] == "2")
                {
                    amount = amount + 2;
                }
                else
                {
                    amount = amount + 1;
                }
            }
            e.Graphics.DrawString(container_no.Length+"("+amount.ToString()+")",fontItem,Brushes.Black,iconPos2);

            iconPos2=new RectangleF(ConLeft+Space+85,ConTop+Space+RowHeight*6,30,8);		//随附单据类型及代码
            // Document codes are joined with ", " and the last separator is cut off. For example,
            // codes A and B print as "A, B". An empty list prints nothing.
            if(docu_code.Length!=0)
            {
                string DocuCode="";
                for(int i=0;i<docu_code.Length;i++)
                {
                    DocuCode+=docu_code[i]+", ";
                }
                e.Graphics.DrawString(DocuCode.Substring(0,DocuCode.Length-2),fontItem,Brushes.Black,iconPos2);
            }

            iconPos2=new RectangleF(ConLeft+Space+175,ConTop+Space+RowHeight*6,30,8);		//用途

            // When both related numbers exist, the declaration number goes at 25 mm and the manual
            // number moves to 80 mm. A manual number on its own takes the 25 mm position.
            if(RaDeclNo!="")
            {
                iconPos2=new RectangleF(ConLeft+25,ConTop+Space+RowHeight*7-2,80,4);
                e.Graphics.DrawString("关联报关单号："+RaDeclNo,fontItem,Brushes.Black,iconPos2);
            }
            if(RaManualNo!="")
            {
                if(RaDeclNo=="")
                {
                    iconPos2=new RectangleF(ConLeft+25,ConTop+Space+RowHeight*7-2,60,4);
                }
                else
                {
                    iconPos2=new RectangleF(ConLeft+80,ConTop+Space+RowHeight*7-2,60,4);
                }
                e.Graphics.DrawString("关联备案号："+RaManualNo,fontItem,Brushes.Black,iconPos2);
            }

            // The remark text goes 4 mm below the related numbers, in a 150 mm wide box.
            iconPos2=new RectangleF(ConLeft+25,ConTop+Space+RowHeight*7+2,150,4);			//标记
            e.Graphics.DrawString(Explain,fontItem,Brushes.Black,iconPos2);

            // Each attached document prints as its code and number joined by a full-width colon.
            // Several pairs are separated by commas, and the last comma is trimmed, so codes A and
            // B with numbers 1 and 2 give "A：1,B：2". This reads docu_code at the same indexes,
            // since both arrays are sized from one count.
            if(cert_code.Length!=0)//随附单据类型代码
            {
                if(cert_code.Length==1)
                {
                    iconPos2=new RectangleF(ConLeft+25,ConTop+Space+RowHeight*7+6,150,4);
                    e.Graphics.DrawString("随附单证号："+docu_code[0]+"："+cert_code[0],fontItem,Brushes.Black,iconPos2);
                }
                else
                {
                    iconPos2=new RectangleF(ConLeft+25,ConTop+Space+RowHeight*7+6,150,4);
                    string CertCode="";
                    for(int i=0;i<cert_code.Length;i++)
                    {
                        CertCode+=docu_code[i]+"："+cert_code[i]+",";
                    }                    
                    CertCode=CertCode.Substring(0,CertCode.Length-1);
                    e.Graphics.DrawString("随附单证号："+CertCode,fontItem,Brushes.Black,iconPos2);
                }
            }

            // A single container number prints alone. Several numbers are comma-joined in an 8 mm
            // high box so that a long list can wrap onto a second line.
            if(container_no.Length!=0)
            {
                if(container_no.Length==1)
                {
                    iconPos2=new RectangleF(ConLeft+25,ConTop+Space+RowHeight*8+1,150,4);
                    e.Graphics.DrawString("集装箱号："+container_no[0],fontItem,Brushes.Black,iconPos2);
                }
                else
                {
                    iconPos2=new RectangleF(ConLeft+25,ConTop+Space+RowHeight*8+1,150,8);
                    string ContainerNo="";
                    for(int i=0;i<container_no.Length;i++)
                    {
                        ContainerNo+=container_no[i]+",";
                    }

                    ContainerNo=ContainerNo.Substring(0,ContainerNo.Length-1);
                    e.Graphics.DrawString("集装箱号："+ContainerNo,fontItem,Brushes.Black,iconPos2);
                }
            }

            #region	底部数据
            iconPos2=new RectangleF(ConLeft+Space+3,ConTop+Space+190,20,4);//录入员
            e.Graphics.DrawString(username,fontItem,Brushes.Black,iconPos2);

            // The pre-entry unit name appears only on watermarked prints.
            if(jiaoyan==true)
            {
                iconPos2=new RectangleF(ConLeft+Space+1,ConTop+Space+205,30,8);//预录入单位
                e.Graphics.DrawString(pre_entry_name,fontItem,Brushes.Black,iconPos2);
            }

            iconPos2=new RectangleF(ConLeft+Space+70,ConTop+Space+215,70,4);//申报单位
            e.Graphics.DrawString(agent_name,fontItem,Brushes.Black,iconPos2);
            iconPos2=new RectangleF(ConLeft+Space+85,ConTop+Space+223,30,10);//填制日期
            e.Graphics.DrawString(create_date,fontItem,Brushes.Black,iconPos2);
            #endregion

            #region 打印报关单和录入单
            // Picks the item block for this page. Page 1 always uses the first-page routine, even
            // when Pages is 1, so the last-page routine runs only when CurrentPage equals Pages
            // and is greater than 1.
            if(Pages==0)
                return;
            if(CurrentPage==1)
            {
                PrintFirstPage(e);
            }
            else if (CurrentPage==Pages)
            {
                PrintLastPage(e);
            }
            else
            {
                PrintMidPage(e);
            }
            #endregion
        }

        /// <summary>
        /// 打印报关单第一页
        /// </summary>
        private void PrintFirstPage(PrintPageEventArgs e)
        {
            // The first page shows at most five items: seven items give 5 here, three items give
            // 3.
            int FirstNum = 0;
            #region 页定义
            if(g_no.Length>5)
                FirstNum=5;
            else
                FirstNum=g_no.Length;
            #endregion

            //表体参数
            Font fontItem=new Font("宋体",9,FontStyle.Regular);
            
            //折页
            #region 折页名称
            //首页
            RectangleF iconPos1=new RectangleF(MarLeft+OffX+10,MarTop+OfftY,20,10);				//页数位置
            // Top-left label for the main page. The middle and last page routines print a
            // different label in the same place.
            e.Graphics.DrawString("主页",fontItem,Brushes.Black,iconPos1);
            //Page 1
            RectangleF iconPos3=new RectangleF(MarLeft+OffX+160,MarTop+OfftY+23,30,10);			//打印报关单页数
            // The page number is drawn twice, beside the customs number at 160 mm and beside the
            // pre-entry number at 80 mm.
            e.Graphics.DrawString("Page "+CurrentPage,fontItem,Brushes.Black,iconPos3);
            iconPos3=new RectangleF(MarLeft+OffX+80,MarTop+OfftY+23,30,10);						//打印录入单页数
            e.Graphics.DrawString("Page "+CurrentPage,fontItem,Brushes.Black,iconPos3);
            #endregion	
			
            //表体内容
            for(int i=0;i<FirstNum;i++)
            {
                //表体项数
                RectangleF iconPos2=new RectangleF(ConLeft+1,ConTop+81+13*i,10,4);					//项号
                // The printed item number is the slot position plus one, not the g_no value. The
                // contract item is drawn 3 mm below it.
                e.Graphics.DrawString(""+(i+1),fontItem,Brushes.Black,iconPos2);							
                iconPos2=new RectangleF(ConLeft+1,ConTop+81+13*i+3,10,4);					//项号
                e.Graphics.DrawString(contr_item[i],fontItem,Brushes.Black,iconPos2);	

                iconPos2=new RectangleF(ConLeft+6,ConTop+81+13*i,20,10);							//商品编码
                // The two code parts are joined with nothing between them.
                e.Graphics.DrawString(code_t[i]+code_s[i],fontItem,Brushes.Black,iconPos2);
                
                iconPos2 = new RectangleF(ConLeft+25, ConTop+81+13*i, 52, 7); //商品名称，规格型号
                string g_nameTemp = "";
                string g_modelTemp = "";
                g_nameTemp=g_name[i];//方法里面有处理，没必要在这里处理。
                // The goods name goes on the slot's first line and the model 7 mm lower, each in a
                // 52 mm wide box that wraps long text.
                e.Graphics.DrawString(g_nameTemp, fontItem, Brushes.Black, iconPos2);
                iconPos2 = new RectangleF(ConLeft+25, ConTop+81+13*i+7, 52, 8);//在另一行打印规格型号。
                g_modelTemp=g_model[i];
                e.Graphics.DrawString(g_modelTemp, fontItem, Brushes.Black, iconPos2);

                //如果为空，只打印第二数量第二单位
                iconPos2=new RectangleF(ConLeft+74,ConTop+80+13*i,40,4);							//数量参数1
                // Three quantity lines, each a quantity followed by its unit, start 1 mm above the
                // slot row and are placed at offsets 0, 3 and 8 mm.
                e.Graphics.DrawString(qty_conv[i]+unit_1[i],fontItem,Brushes.Black,iconPos2);
                iconPos2=new RectangleF(ConLeft+74,ConTop+80+13*i+3,40,4);							//数量参数2
                e.Graphics.DrawString(qty_2[i]+unit_2[i],fontItem,Brushes.Black,iconPos2);
                iconPos2=new RectangleF(ConLeft+74,ConTop+80+13*i+8,40,4);							//数量参数3
                e.Graphics.DrawString(qty_1[i]+g_unit[i],fontItem,Brushes.Black,iconPos2);

                iconPos2=new RectangleF(ConLeft+102,ConTop+81+13*i,25,7);					//原产国名称
                e.Graphics.DrawString(origin_country[i],fontItem,Brushes.Black,iconPos2);

                iconPos2=new RectangleF(ConLeft+125,ConTop+81+13*i,60,4);							//单价
                e.Graphics.DrawString(decl_price[i],fontItem,Brushes.Black,iconPos2);
                // The origin country code sits 7 mm under the country name, in the same column.
                iconPos2=new RectangleF(ConLeft+Space+103,ConTop+81+13*i+7,27,4);			//原产国代码
                e.Graphics.DrawString(origin_country_code[i],fontItem,Brushes.Black,iconPos2);

                iconPos2=new RectangleF(ConLeft+Space+150,ConTop+81+13*i,60,4);						//总价
                e.Graphics.DrawString(trade_total[i],fontItem,Brushes.Black,iconPos2);
                // The currency name and its code are stacked 5 mm apart. The duty mode and use
                // below follow the same layout.
                iconPos2=new RectangleF(ConLeft+Space+172,ConTop+81+13*i,15,4);				//币制
                e.Graphics.DrawString(trade_curr[i],fontItem,Brushes.Black,iconPos2);
                iconPos2=new RectangleF(ConLeft+Space+169,ConTop+81+13*i+5,15,4);			//币制
                e.Graphics.DrawString(trade_curr_code[i],fontItem,Brushes.Black,iconPos2);

                iconPos2=new RectangleF(ConLeft+Space+179,ConTop+81+13*i,30,4);						//征免
                e.Graphics.DrawString(duty_mode[i],fontItem,Brushes.Black,iconPos2);
                iconPos2=new RectangleF(ConLeft+Space+179,ConTop+81+13*i+5,30,5);						//征免
                e.Graphics.DrawString(use_to[i],fontItem,Brushes.Black,iconPos2);
            }
        }

        /// <summary>
        /// 打印报关单的一般页
        /// </summary>
        private void PrintMidPage(PrintPageEventArgs e)
        {
            Font fontItem=new Font("宋体",9,FontStyle.Regular);					//表体参数
            int MidNum;
            // MidNum is the exclusive upper bound. For CurrentPage 2 the loop covers indexes 5 to
            // 9, printed as items 6 to 10 in slots 0 to 4. This routine runs only when CurrentPage
            // is below Pages, so all five indexes exist.
            MidNum=CurrentPage*5;
            //打印报关单和录入单折页数
            RectangleF iconPos1=new RectangleF(MarLeft+OffX+10,MarTop+OfftY,20,10);				//页数位置
            e.Graphics.DrawString("辅页",fontItem,Brushes.Black,iconPos1);

            RectangleF iconPos2=new RectangleF(MarLeft+OffX+160,MarTop+OfftY+23,30,10);			//打印报关单页数
            e.Graphics.DrawString("Page "+CurrentPage,fontItem,Brushes.Black,iconPos2);
            iconPos2=new RectangleF(MarLeft+OffX+80,MarTop+OfftY+23,30,10);						//打印录入单页数
            e.Graphics.DrawString("Page "+CurrentPage,fontItem,Brushes.Black,iconPos2);

            //表体内容
            for(int i=(CurrentPage-1)*5;i<MidNum;i++)
            {
                // i-(CurrentPage-1)*5 turns the item index into a slot from 0 to 4, and 13 mm per
                // slot matches the dotted lines in PrintFormat.
                iconPos2=new RectangleF(ConLeft+Space+1,ConTop+81+13*(i-(CurrentPage-1)*5),10,10);				//项号
                e.Graphics.DrawString(""+(i+1),fontItem,Brushes.Black,iconPos2);
                iconPos2=new RectangleF(ConLeft+1,ConTop+81+13*(i-(CurrentPage-1)*5)+3,10,10);					//项号
                e.Graphics.DrawString(contr_item[i],fontItem,Brushes.Black,iconPos2);

                iconPos2=new RectangleF(ConLeft+Space+6,ConTop+81+13*(i-(CurrentPage-1)*5),20,10);				//商品编码
                e.Graphics.DrawString(code_t[i]+code_s[i],fontItem,Brushes.Black,iconPos2);

                iconPos2=new RectangleF(ConLeft+25,ConTop+81+13*(i-(CurrentPage-1)*5),52,7);		//商品名称，规格型号
                string g_nameTemp="";
                string g_modelTemp="";
                g_nameTemp=g_name[i];//方法里面有处理，没必要在这里处理
                e.Graphics.DrawString(g_nameTemp,fontItem,Brushes.Black,iconPos2);
                iconPos2=new RectangleF(ConLeft+25,ConTop+81+13*(i-(CurrentPage-1)*5)+7,52,7);
                g_modelTemp=g_model[i];//在另一行打印规格型号
                e.Graphics.DrawString(g_modelTemp,fontItem,Brushes.Black,iconPos2);
                iconPos2=new RectangleF(ConLeft+74,ConTop+81+13*(i-(CurrentPage-1)*5),40,4);					//数量参数1
                e.Graphics.DrawString(qty_conv[i]+unit_1[i],fontItem,Brushes.Black,iconPos2);
                iconPos2=new RectangleF(ConLeft+74,ConTop+81+13*(i-(CurrentPage-1)*5)+3,40,4);				//数量参数2
                e.Graphics.DrawString(qty_2[i]+unit_2[i],fontItem,Brushes.Black,iconPos2);
                iconPos2=new RectangleF(ConLeft+74,ConTop+81+13*(i-(CurrentPage-1)*5)+8,40,4);				//数量参数3
                e.Graphics.DrawString(qty_1[i]+g_unit[i],fontItem,Brushes.Black,iconPos2);

                iconPos2=new RectangleF(ConLeft+101,ConTop+81+13*(i-(CurrentPage-1)*5),25,7);				//原产国名称
                e.Graphics.DrawString(origin_country[i],fontItem,Brushes.Black,iconPos2);

                iconPos2=new RectangleF(ConLeft+125,ConTop+81+13*(i-(CurrentPage-1)*5),60,4);				//单价
                e.Graphics.DrawString(decl_price[i],fontItem,Brushes.Black,iconPos2);
                iconPos2=new RectangleF(ConLeft+Space+103,ConTop+81+13*(i-(CurrentPage-1)*5)+7,27,4);			//原产国代码
                e.Graphics.DrawString(origin_country_code[i],fontItem,Brushes.Black,iconPos2);

                iconPos2=new RectangleF(ConLeft+Space+150,ConTop+81+13*(i-(CurrentPage-1)*5),60,4);			//总价
                e.Graphics.DrawString(trade_total[i],fontItem,Brushes.Black,iconPos2);
                iconPos2=new RectangleF(ConLeft+Space+172,ConTop+81+13*(i-(CurrentPage-1)*5),30,4);			//币制
                e.Graphics.DrawString(trade_curr[i],fontItem,Brushes.Black,iconPos2);	

                iconPos2=new RectangleF(ConLeft+Space+169,ConTop+81+13*(i-(CurrentPage-1)*5)+3,30,4);			//币制
                e.Graphics.DrawString(trade_curr_code[i],fontItem,Brushes.Black,iconPos2);

                iconPos2=new RectangleF(ConLeft+Space+180,ConTop+81+13*(i-(CurrentPage-1)*5),30,4);			//征免
                e.Graphics.DrawString(duty_mode[i],fontItem,Brushes.Black,iconPos2);	
                iconPos2=new RectangleF(ConLeft+Space+180,ConTop+81+13*(i-(CurrentPage-1)*5)+4,30,4);			//征免
                e.Graphics.DrawString(use_to[i],fontItem,Brushes.Black,iconPos2);	
            }
        }

        /// <summary>
        /// 打印最后一页
        /// </summary>
        private void PrintLastPage(PrintPageEventArgs e)
        {
            int lastnum=0;                                                                         //页定义
            // The loop below runs up to the total item count, so the last page shows only the
            // leftover items.
            lastnum=g_no.Length;

            Font fontItem=new Font("宋体",9,FontStyle.Regular);
            //打印录入单折页数
            RectangleF iconPos1=new RectangleF(MarLeft+OffX+10,MarTop+OfftY,20,10);				//页数位置
            e.Graphics.DrawString("辅页",fontItem,Brushes.Black,iconPos1);

            RectangleF iconPos2=new RectangleF(MarLeft+OffX+160,MarTop+OfftY+23,30,10);			//打印报关单页数
            e.Graphics.DrawString("Page "+CurrentPage,fontItem,Brushes.Black,iconPos2);
            iconPos2=new RectangleF(MarLeft+OffX+80,MarTop+OfftY+23,30,10);						//打印录入单页数
            e.Graphics.DrawString("Page "+CurrentPage,fontItem,Brushes.Black,iconPos2);

            //表体内容
            for(int i=(Pages-1)*5;i<lastnum;i++)
            {
                // The loop starts at (Pages-1)*5, and the slot offset uses CurrentPage, which
                // equals Pages here. For example, 12 items and 3 pages give indexes 10 and 11 in
                // slots 0 and 1, printed as items 11 and 12.
                iconPos2=new RectangleF(ConLeft+1,ConTop+81+13*(i-(CurrentPage-1)*5),10,10);						//项号
                e.Graphics.DrawString(""+(i+1),fontItem,Brushes.Black,iconPos2);
                iconPos2=new RectangleF(ConLeft+1,ConTop+81+13*(i-(CurrentPage-1)*5)+3,10,10);					//项号
                e.Graphics.DrawString(contr_item[i],fontItem,Brushes.Black,iconPos2);

                iconPos2=new RectangleF(ConLeft+6,ConTop+81+13*(i-(CurrentPage-1)*5),20,10);				//商品编码
                e.Graphics.DrawString(code_t[i]+code_s[i],fontItem,Brushes.Black,iconPos2);

                iconPos2=new RectangleF(ConLeft+25,ConTop+81+13*(i-(CurrentPage-1)*5),52,7);			//商品名称，规格型号
                string g_nameTemp="";
                string g_modelTemp="";
                g_nameTemp=g_name[i];//方法里有处理，在这里没有必要
                e.Graphics.DrawString(g_nameTemp,fontItem,Brushes.Black,iconPos2);
                iconPos2=new RectangleF(ConLeft+25,ConTop+81+13*(i-(CurrentPage-1)*5)+7,52,7);
                g_modelTemp=g_model[i];//在另一行打印规格型号
                e.Graphics.DrawString(g_modelTemp,fontItem,Brushes.Black,iconPos2);

                iconPos2=new RectangleF(ConLeft+74,ConTop+81+13*(i-(CurrentPage-1)*5),40,4);				//数量参数1
                e.Graphics.DrawString(qty_conv[i]+unit_1[i],fontItem,Brushes.Black,iconPos2);
                iconPos2=new RectangleF(ConLeft+74,ConTop+81+13*(i-(CurrentPage-1)*5)+3,40,4);			//数量参数2
                e.Graphics.DrawString(qty_2[i]+unit_2[i],fontItem,Brushes.Black,iconPos2);
                iconPos2=new RectangleF(ConLeft+74,ConTop+81+13*(i-(CurrentPage-1)*5)+8,40,4);			//数量参数3
                e.Graphics.DrawString(qty_1[i]+g_unit[i],fontItem,Brushes.Black,iconPos2);

                iconPos2=new RectangleF(ConLeft+102,ConTop+81+13*(i-(CurrentPage-1)*5),25,7);			//原产国名称
                e.Graphics.DrawString(origin_country[i],fontItem,Brushes.Black,iconPos2);

                iconPos2=new RectangleF(ConLeft+125,ConTop+81+13*(i-(CurrentPage-1)*5),60,4);			//单价
                e.Graphics.DrawString(decl_price[i],fontItem,Brushes.Black,iconPos2);
                iconPos2=new RectangleF(ConLeft+Space+103,ConTop+81+13*(i-(CurrentPage-1)*5)+7,60,4);		//原产国代码
                e.Graphics.DrawString(origin_country_code[i],fontItem,Brushes.Black,iconPos2);

                iconPos2=new RectangleF(ConLeft+Space+150,ConTop+81+13*(i-(CurrentPage-1)*5),60,4);			//总价
                e.Graphics.DrawString(trade_total[i],fontItem,Brushes.Black,iconPos2);
                iconPos2=new RectangleF(ConLeft+Space+172,ConTop+81+13*(i-(CurrentPage-1)*5),30,4);				//币制
                e.Graphics.DrawString(trade_curr[i],fontItem,Brushes.Black,iconPos2);	

                iconPos2=new RectangleF(ConLeft+Space+169,ConTop+81+13*(i-(CurrentPage-1)*5)+4,30,4);			//币制
                e.Graphics.DrawString(trade_curr_code[i],fontItem,Brushes.Black,iconPos2);

                iconPos2=new RectangleF(ConLeft+Space+181,ConTop+81+13*(i-(CurrentPage-1)*5),30,4);			//征免
                e.Graphics.DrawString(duty_mode[i],fontItem,Brushes.Black,iconPos2);	
                iconPos2=new RectangleF(ConLeft+Space+181,ConTop+81+13*(i-(CurrentPage-1)*5)+4,30,4);			//征免
                e.Graphics.DrawString(use_to[i],fontItem,Brushes.Black,iconPos2);	
            }
        }


        #region 从XmlDocument对象读取数据到指定的变量
        /// <summary>
        /// 从XmlDocument对象读取数据到指定的变量
        /// </summary>
        private void GetXmlData()
        {
            //从XmlDocument对象获取数据
            XmlNode root=ApplyBillDocument.DocumentElement;

            // TableHead and TableLists are read outside any try block, so if either is missing the
            // constructor throws. The container and attachment lists are read inside try blocks
            // and may be absent.
            XmlNode table_h=root.SelectSingleNode("TableHead");							//表头
            XmlNode table_l=root.SelectSingleNode("TableLists");						//表体
            XmlNode containter_node;													//集装箱参数
            containter_node=root.SelectSingleNode("ContainerLists");
            XmlNode certmark_node;														//随附单据
            certmark_node=root.SelectSingleNode("CertMarkLists");

            //表头数据
            GetXml gt=new GetXml(table_h);
            // Every header value is read through the GetXml helper, looked up by element name
            // under TableHead.
            pre_entry_id=gt.getnodestring("pre_entry_id");
            customs_id=gt.getnodestring("customs_id");
            i_e_port=gt.getnodestring("i_e_port");
            customsna=gt.getnodestring("customsna");
            manual_no=gt.getnodestring("manual_no");
            i_e_date=gt.getnodestring("i_e_date");
            d_date=gt.getnodestring("d_date");
            trade_co=gt.getnodestring("trade_co");
            trade_name=gt.getnodestring("trade_name");
            taxy_rg_no=gt.getnodestring("taxy_rg_no");

            traf_mode=gt.getnodestring("traf_mode");
            traf_name=gt.getnodestring("traf_name");
            voyage_no=gt.getnodestring("voyage_no");
            bill_no=gt.getnodestring("bill_no");

            owner_code=gt.getnodestring("owner_code");
            owner_name=gt.getnodestring("owner_name");
            owner_taxy_rg_no=gt.getnodestring("owner_taxy_rg_no");

            trade_mode=gt.getnodestring("trade_mode");
            trade_mode_name=gt.getnodestring("trade_mode_name");
            cut_mode=gt.getnodestring("cut_mode");
            cut_mode_name=gt.getnodestring("cut_mode_name");
            pay_way=gt.getnodestring("in_ratio");
            lisence_no=gt.getnodestring("lisence_no");

            trade_country=gt.getnodestring("trade_country");
            trade_country_name=gt.getnodestring("trade_country_name");
            distinate_port=gt.getnodestring("distinate_port");
            distinate_port_name=gt.getnodestring("distinate_port_name");
            district_code=gt.getnodestring("district_code");
            district_code_name=gt.getnodestring("district_code_name");
            appr_no=gt.getnodestring("appr_no");
            trans_mode=gt.getnodestring("trans_mode");

            fee_mark=gt.getnodestring("fee_mark");
            fee_rate=gt.getnodestring("fee_rate");
            fee_curr=gt.getnodestring("fee_curr");
            insur_mark=gt.getnodestring("insur_mark");
            insur_rate=gt.getnodestring("insur_rate");
            insur_curr=gt.getnodestring("insur_curr");
            other_mark=gt.getnodestring("other_mark");
            other_rate=gt.getnodestring("other_rate");
            other_curr=gt.getnodestring("other_curr");

            contr_no=gt.getnodestring("contr_no");
            pack_no=gt.getnodestring("pack_no");
            wrap_type=gt.getnodestring("wrap_type");
            gross_wt=gt.getnodestring("gross_wt");
            net_wt=gt.getnodestring("net_wt");



            
            username = gt.getnodestring("username");
            // The username element can hold two parts separated by '|'. For example, "abc|XYZ"
            // gives the username "abc" and the pre-entry name "XYZ".
            string[] userParts=username.Split(new char[]{'|'});
            username = userParts[0].Trim();
            // Without a '|' there is no second part, and the empty catch leaves pre_entry_name
            // unchanged.
            try
            {
                 pre_entry_name = userParts[1].Trim();
            }
            catch
            {
            }
            
            agent_name=gt.getnodestring("agent_name");
            Explain=gt.getnodestring("note_s");
            create_date=gt.getnodestring("create_date");
            RaDeclNo=gt.getnodestring("RaDeclNo");                  //关联报关单
            RaManualNo=gt.getnodestring("RaManualNo");              //关联备案号
            type_er = gt.getnodestring("type_er");                  //属地口岸
            //表体数据
            string temp;
            // The ListCount attribute, not the number of TableList nodes, sizes every item array.
            // It must be an integer.
            temp=((XmlNode)table_l.Attributes["ListCount"]).Value;
            XmlNodeList details;
            details=table_l.SelectNodes("TableList");

            int num=int.Parse(temp);
            g_no=new string[num];														//商品序号
            contr_item=new string[num];													//项目编号
            code_t=new string[num];														//商品编码
            code_s=new string[num];														//附加编码
            g_name=new string[num];														//商品名称
            g_model=new string[num];													//规格型号
            g_model=new string[num];													//规格型号
            qty_conv=new string[num];													//申报数量
            unit_1=new string[num];														//第一数量单位
            qty_2=new string[num];														//第二数量
            unit_2=new string[num];														//第二数量单位
            qty_1=new string[num];														//成交数量
            g_unit=new string[num];														//申报单位
            origin_country=new string[num];												//原产国
            origin_country_code=new string[num];										//原产国代码
            decl_price=new string[num];													//单价
            trade_total=new string[num];												//总价
            trade_curr=new string[num];													//币别
            trade_curr_code=new string[num];											//币别代码
            duty_mode=new string[num];													//征免方式
            use_to=new string[num];														//用途

            //按照序列号排序
            Hashtable arr=new Hashtable();					//声明哈希表以存储序列号及索引
            for(int i=0;i<int.Parse(temp);i++)
            {
                gt=new GetXml(details[i]);
                g_no[i] =gt.getnodestring("g_no");			//商品序列号
                // Maps each parsed g_no to its document position. A duplicate number makes
                // Hashtable.Add throw and a non-numeric one makes int.Parse throw. This loop has
                // no try, so either error leaves the constructor.
                arr.Add(int.Parse(g_no[i]),i);				//将序列号及其索引放入哈希表中
            }

            for(int i=0;i<num;i++)
            {
                try
                {
                    // Slot i is filled from the node whose g_no is i. For example, nodes with g_no
                    // 2, 0, 1 fill slot 0 from the second node. If no node has number i, the null
                    // lookup fails to unbox and the empty catch leaves that slot unfilled.
                    int j=(int)arr[i];						//按照序列号的顺序排序
                    gt=new GetXml(details[j]);				//实例化序列i的参数
                    g_no[i] =gt.getnodestring("g_no");		//按照序列号得到以下信息
                    contr_item[i] = gt.getnodestring("contr_item");
                    code_t[i] = gt.getnodestring("code_t");
                    code_s[i] = gt.getnodestring("code_s");
                    g_name[i] = gt.getnodestring("g_name");
                    g_model[i] = gt.getnodestring("g_model");
                    qty_conv[i] = gt.getnodestring("qty_conv");
                    unit_1[i] = gt.getnodestring("unit_1");
                    qty_2[i] = gt.getnodestring("qty_2");
                    unit_2[i] = gt.getnodestring("unit_2");
                    qty_1[i] = gt.getnodestring("qty_1");
                    g_unit[i] = gt.getnodestring("g_unit");
                    origin_country[i] = gt.getnodestring("origin_country");
                    origin_country_code[i] = gt.getnodestring("origin_country_code");
                    decl_price[i] = gt.getnodestring("decl_price");
                    trade_total[i] = gt.getnodestring("trade_total");
                    trade_curr[i] = gt.getnodestring("trade_curr");
                    trade_curr_code[i] = gt.getnodestring("trade_curr_code");
                    duty_mode[i] = gt.getnodestring("duty_mode");
                    use_to[i] = gt.getnodestring("use_to");
                }
                catch
                {
                }
            }
            //集装箱号信息
            try
            {
                // ContainerCount sizes both container arrays. If the node or its attribute is
                // missing, the outer catch keeps the empty initial arrays.
                string ContainerNum=((XmlNode)containter_node.Attributes["ContainerCount"]).Value;
                container_no=new string[int.Parse(ContainerNum)];
                container_model=new string[int.Parse(ContainerNum)];
                XmlNodeList containter;
                containter=containter_node.SelectNodes("ContainerList");
                Hashtable arr1=new Hashtable();					//集装箱
                string[] xuhao1=new string[container_no.Length];
                for(int i=0;i<container_no.Length;i++)
                {
                    gt=new GetXml(containter[i]);
                    xuhao1[i]=gt.getnodestring("order_no");
                    // Containers are ordered by order_no in the same way as items: slot i takes
                    // the node whose order_no is i.
                    arr1.Add(int.Parse(xuhao1[i]),i);
                }

                for(int i=0;i<container_no.Length;i++)
                {
                    try
                    {
                        int j=(int)arr1[i];
                        gt=new GetXml(containter[j]);
                        container_no[i]=gt.getnodestring("container_no");
                        container_model[i]=gt.getnodestring("container_model");
                    }
                    catch{}
                }
            }
            catch
            {
            }

            //随附单据信息
            try
            {
                // CertMarkCount sizes cert_code and docu_code together, so the pairing loops in
                // PrintData can index both arrays with the same i.
                string CertMarkNum=((XmlNode)certmark_node.Attributes["CertMarkCount"]).Value;
                cert_code=new string[int.Parse(CertMarkNum)];
                docu_code=new string[int.Parse(CertMarkNum)];
                XmlNodeList containter;
                containter=certmark_node.SelectNodes("CertMarkList");
                Hashtable arr1=new Hashtable();					//随附单据
                string[] xuhao1=new string[cert_code.Length];
                for(int i=0;i<cert_code.Length;i++)
                {
                    gt=new GetXml(containter[i]);
                    xuhao1[i]=gt.getnodestring("order_no");
                    // A duplicate or non-numeric order_no throws here. The outer catch then stops
                    // reading the attachment list, and the arrays stay partly empty.
                    arr1.Add(int.Parse(xuhao1[i]),i);
                }

                for(int i=0;i<cert_code.Length;i++)
                {
                    try
                    {
                        int j=(int)arr1[i];
                        gt=new GetXml(containter[j]);
                        cert_code[i]=gt.getnodestring("cert_code");
                        docu_code[i]=gt.getnodestring("docu_code");
                    }
                    catch{}
                }
            }
            catch
            {
            }
        }
        private void Sort()
        {
        }
        #endregion
    }
}
