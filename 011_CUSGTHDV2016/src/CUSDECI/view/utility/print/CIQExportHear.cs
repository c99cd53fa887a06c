/*
 * Prints a one-page export review notice: a fixed frame with template text, with the values from
 * an XML document written into its blanks. The XML constructor copies the values into string
 * fields once and sets one page. The parameterless one sets zero pages, so only the frame is
 * printed. On each page, margins, offsets and orientation are read again from PrintSetting.xml
 * under the path given to init. The content origin is then derived in millimetres, and PrintFormat
 * and PrintData both place their text relative to it.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using com.obvolor.cusdeci.common.interfacedefination;


namespace com.obvolor.cusdeci.view.utility.print
{
	public class CIQExportHear : DocumentBase
	{
		/// <summary>
		/// Margins and offsets can be set through the properties, but OnPrintPage overwrites them
		/// from the settings file whenever that file loads.
		/// </summary>
		private int MarLeft,MarRight,MarTop,MarButtom;
		private int OffX,OfftY;							//页面打印偏移量 From PrintSetting.xml With X And Y
		private bool Landscape;
		/// <summary>
		/// 打印内容设置，根据不同单据取值
		/// </summary>
		private int ConLeft,ConTop,ConRight,ConButton;
		private int RowHeight,Space;
	
		private string Company = "" ;
		private string pre_entry_id;
		private string Dyear = "";
		private string Dmonth = "";
		private string Dday = "";
		private string Nyear = "";
		private string Nmonth = "";
		private string Nday = "";
		private string customs = "";
		private string cusverify = "";
		private IInitParameter m_objPara;
		private XmlDocument CIQIHearXml;
		/// <summary>
		/// Pages stays 0 here, so OnPrintPage skips PrintData and the value fields keep their empty
		/// defaults.
		/// </summary>
		public CIQExportHear()
		{
			DocumentName = "出口审结通知书";
			this.CurrentPage = 0;
			this.Pages = 0;
		}
		//构造函数纸单打印
		public CIQExportHear(XmlDocument CIQIHearXml)
		{
			this.CIQIHearXml = CIQIHearXml;
			DocumentName = "出口审结通知书";
			GetXmlData();
			CurrentPage = 1;
			Pages = 1;
		}
		/// <summary>
		/// Must be called before printing, because OnPrintPage reads StartPath from this object. If
		/// it is still null, the exception is caught by the same handler that reports settings
		/// errors.
		/// </summary>
		public void init(IInitParameter Para)
		{
			m_objPara  = Para;
		}
		protected override void OnBeginPrint(PrintEventArgs e)
		{
        
		}
		//重载OnPrintPage方法
		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			try
			{
				XmlDocument xmlDoc=new XmlDocument();
				// A null resolver keeps the load from fetching external resources referenced by
				// the settings file.
				xmlDoc.XmlResolver = null;
				xmlDoc.Load(m_objPara.StartPath + "PrintSetting.xml");
                                             
				XmlNodeList nodeList;
				// Takes the first element with this tag anywhere in the file. If the tag is
				// missing, nodeList[0] is null and the exception stops reading, so later fields
				// keep their earlier values.
				nodeList=xmlDoc.GetElementsByTagName("OffsetX");
				this.OffX = int.Parse(nodeList[0].InnerText);
				nodeList=xmlDoc.GetElementsByTagName("OffsetY");
				this.OfftY = int.Parse(nodeList[0].InnerText);
				nodeList=xmlDoc.GetElementsByTagName("Landscape");
				string s=nodeList[0].InnerText;
				// Only the exact lowercase text "false" selects portrait; any other value, "False"
				// included, gives landscape.
				if (s =="false")
				{
					this.Landscape=false;
				}
				else
				{
					this.Landscape=true;
				}

				nodeList=xmlDoc.GetElementsByTagName("Left");
				this.MarLeft = int.Parse(nodeList[0].InnerText);
				nodeList=xmlDoc.GetElementsByTagName("Right");
				this.MarRight = int.Parse(nodeList[0].InnerText);
				nodeList=xmlDoc.GetElementsByTagName("Top");
				this.MarTop = int.Parse(nodeList[0].InnerText);
				nodeList=xmlDoc.GetElementsByTagName("Buttom");
				this.MarButtom = int.Parse(nodeList[0].InnerText);

	
			}
			catch(Exception exp)
			{
				// Printing continues after the message, using whatever margins and offsets were
				// already stored.
				MessageBox.Show("页面设置错误："+exp.Message);
			}
				
			ConLeft = MarLeft + OffX;
			// The extra 10 puts the frame's top edge below the title, which PrintFormat draws at
			// MarTop plus OfftY.
			ConTop = MarTop + OfftY + 10;
			// PaperSize is in hundredths of an inch, and dividing by 4 roughly converts it to
			// millimetres. For example, a width of 827 gives 206, and with a right margin of 10
			// the result is 196.
			ConRight = e.PageSettings.PaperSize.Width /4 - MarRight;
			ConButton = e.PageSettings.PaperSize.Height /4 - MarButtom;
			RowHeight = 10;
			Space = 3;

			//打印设置
			base.Landscape = this.Landscape;
			// From here on, every coordinate and size given to Graphics is in millimetres.
			e.Graphics.PageUnit = GraphicsUnit.Millimeter;

			//打印单据背景格式
			if(this.PrintBackGround == true)
			{	  
				//格式打印应根据不同的单据而定
				this.PrintFormat(e);
				
			}	
			//打印单据值			
			if( this.Pages == 0)
			{
				//do nonthing
			}
			else
			{				
				this.PrintData(e);
			}					
		}
		//设置左、右、上、下边距
		public int MarginLeft
		{
			get{return this.MarLeft;}
			set{MarLeft = value;}
		}
	
		public int MarginRight
		{
			get{return this.MarRight;}
			set{MarRight = value;}
		}

		public int MarginTop
		{
			get{return this.MarTop;}
			set{MarTop = value;}
		}

		public int MarginButtom
		{
			get{return this.MarButtom;}
			set{MarButtom = value;}
		}

		public int OffsetX
		{
			get{return this.OffX;}
			set{OffX = value;}
		}
		public int OffsetY
		{
			get{return this.OfftY;}
			set{OfftY = value;}
		}
		/// <summary>
		/// Depends on ConLeft and ConTop from OnPrintPage. The box spans ConLeft+20 to ConLeft+180
		/// and ConTop to ConTop+80, and the spaces in the fixed text are the blanks that PrintData
		/// fills at matching offsets.
		/// </summary>
		public void PrintFormat(PrintPageEventArgs e)
		{
			Font PrintFont1 = new Font("宋体",12);
			RectangleF PrintRect2 = new RectangleF(this.MarLeft + this.OffX+80 ,this.MarTop + this.OfftY ,100,10);
			e.Graphics.DrawString("出口审结通知书",PrintFont1,Brushes.Black,PrintRect2);

			//定义画笔
			Pen blackPen = new Pen(Color.Black,0.3f);
			//定义横线上
			e.Graphics.DrawLine(blackPen,this.ConLeft + 20, this.ConTop, this.ConLeft + 180,this.ConTop);		
			//定义横线下
			e.Graphics.DrawLine(blackPen,this.ConLeft + 20, this.ConTop + 80, this.ConLeft + 180,this.ConTop + 80);		
			//定义竖线左
			e.Graphics.DrawLine(blackPen,this.ConLeft + 20, this.ConTop, this.ConLeft + 20,this.ConTop + 80);		
			//定义竖线右
			e.Graphics.DrawLine(blackPen,this.ConLeft + 180, this.ConTop, this.ConLeft + 180,this.ConTop + 80);		
			//打印正文固定部分
			Font ztPrintFont2 = new Font("宋体",12);
			RectangleF ztPrintRect = new RectangleF(this.ConLeft +65 ,this.ConTop + 5 ,70,5);
			e.Graphics.DrawString("：",ztPrintFont2,Brushes.Black,ztPrintRect);		
			ztPrintRect = new RectangleF(this.ConLeft + 30 ,this.ConTop +20 , 160,5);
			// The long runs of spaces leave room for the pre-entry number, which PrintData puts at
			// x+85, and the date, at x+135, x+150 and x+157.
			e.Graphics.DrawString("你单位申报的货物(预录入号                    ),于     年  月  日业,",ztPrintFont2,Brushes.Black,ztPrintRect);		
			ztPrintRect = new RectangleF(this.ConLeft + 20 ,this.ConTop +30 , 130,5);
			e.Graphics.DrawString("经审,请即向                    交单办理海关手续。",ztPrintFont2,Brushes.Black,ztPrintRect);		
			ztPrintRect = new RectangleF(this.ConLeft + 30 ,this.ConTop +40 , 90,5);
			e.Graphics.DrawString("特此通知",ztPrintFont2,Brushes.Black,ztPrintRect);		
			ztPrintRect = new RectangleF(this.ConLeft + 148 ,this.ConTop + 55 ,60,6);
			e.Graphics.DrawString("审单中心",ztPrintFont2,Brushes.Black,ztPrintRect);		
			ztPrintRect = new RectangleF(this.ConLeft + 120 ,this.ConTop + 65 ,90,6);
			e.Graphics.DrawString("        年    月     日",ztPrintFont2,Brushes.Black,ztPrintRect);		
		}
		private void PrintData(PrintPageEventArgs e)
		{
			//单据的具体内容数据，根据不同单据进行修改填充数值
			Font PFont = new Font("宋体",12);
			// The company name goes at x+25, ahead of the colon drawn at x+65 on the same row.
			RectangleF PRecFont = new RectangleF(this.ConLeft +25 ,this.ConTop+ 5 ,70,5);
			e.Graphics.DrawString(Company,PFont,Brushes.Black,PRecFont);
			PRecFont = new RectangleF(this.ConLeft + 85,this.ConTop + 20,160,5);
			e.Graphics.DrawString(pre_entry_id,PFont,Brushes.Black,PRecFont);

			PRecFont = new RectangleF(this.ConLeft + 135,this.ConTop + 20,160,5);
			e.Graphics.DrawString(Dyear,PFont,Brushes.Black,PRecFont);
			PRecFont = new RectangleF(this.ConLeft + 150,this.ConTop + 20,160,5);
			e.Graphics.DrawString(Dmonth,PFont,Brushes.Black,PRecFont);
			PRecFont = new RectangleF(this.ConLeft + 157,this.ConTop + 20,160,5);
			e.Graphics.DrawString(Dday,PFont,Brushes.Black,PRecFont);

			PRecFont = new RectangleF(this.ConLeft + 45 ,this.ConTop +30 , 130,5);
			e.Graphics.DrawString(customs,PFont,Brushes.Black,PRecFont);		

			// The verifier text at x+130 begins before the fixed label at x+148 on the same row.
			PRecFont = new RectangleF(this.ConLeft + 130 ,this.ConTop + 55 ,60,6);
			e.Graphics.DrawString(cusverify,PFont,Brushes.Black,PRecFont);		
			PRecFont = new RectangleF(this.ConLeft + 127 ,this.ConTop + 65 ,90,6);
			// Concatenating with "" turns a null field into an empty string.
			e.Graphics.DrawString(Nyear + "",PFont,Brushes.Black,PRecFont);		
			PRecFont = new RectangleF(this.ConLeft + 145 ,this.ConTop + 65 ,90,6);
			e.Graphics.DrawString(Nmonth + "",PFont,Brushes.Black,PRecFont);		
			PRecFont = new RectangleF(this.ConLeft + 155 ,this.ConTop + 65 ,90,6);
			e.Graphics.DrawString(Nday + "",PFont,Brushes.Black,PRecFont);		
		}
		//获取CIQIHearXml中的数据
		private void GetXmlData()
		{
			// The values are read once, from the root element, so later changes to the XmlDocument
			// do not affect what gets printed.
			XmlNode node;
			node =  CIQIHearXml.DocumentElement;
			GetXml xmlIn = new GetXml(node);

			this.Company = xmlIn.getnodestring("company");
			this.pre_entry_id = xmlIn.getnodestring("pre_entry_id");
			this.Dyear = xmlIn.getnodestring("Dyear");
			this.Dmonth = xmlIn.getnodestring("Dmonth");
			this.Dday = xmlIn.getnodestring("Dday");
			this.Nyear = xmlIn.getnodestring("Nyear");
			this.Nmonth = xmlIn.getnodestring("Nmonth");
			this.Nday = xmlIn.getnodestring("Nday");
			this.customs = xmlIn.getnodestring("customs");
			this.cusverify= xmlIn.getnodestring("cusverify");		
		}
	}
}
