/*
 * Serializes typed data tables into XML fragment strings that are meant to be joined into one
 * CUSDECI document. Each table method merges its table into a fresh CustomData set and takes that
 * set's XML. It then cuts out the namespace declaration and loads the result into the shared
 * XmlDocument. Finally it copies each row element's inner XML into differently named wrapper tags.
 * XmlHeader and XmlFooter give the opening and closing root tags, so the other fragments must sit
 * between them.
 */
using System;
using System.Xml;


namespace com.obvolor.cusdeci.logical.CustomDataManager
{
     /// <summary>
     /// 原始数据XML序列化类
     /// </summary>
     public class DataRowXml
     {
          /// <summary>
          /// Shared by every method; each LoadXml call replaces its whole content, so nothing from
          /// one call carries into the next.
          /// </summary>
          private XmlDocument m_clsXD = null;
          public DataRowXml( )
          {
               m_clsXD = new XmlDocument( );
          }

          public String HeaderToString( CustomData.Form_HeadDataTable obj )
          {
               String strXml= "<TableHead>";
               CustomData clsData = new CustomData( );
               clsData.Merge( obj );
               clsData.Form_Head.AcceptChanges( );
               string xmlStr = clsData.GetXml( );
               string space = "xmlns='http://www.tempuri.org/CustomData.xsd'";
               int index = xmlStr.LastIndexOf( "xmlns" );
               // Removing the default namespace declaration lets the unprefixed XPath below match;
               // with it left in, "//Form_Head" would find nothing. The cut skips exactly
               // space.Length characters from the last "xmlns", so "<CustomData xmlns='…'>"
               // becomes "<CustomData >".
               xmlStr = xmlStr.Substring( 0, index ) + xmlStr.Substring( index + space.Length, xmlStr.Length - index - space.Length );
               m_clsXD.LoadXml(xmlStr);
               // Only the first Form_Head element is taken, so the header fragment holds one row's
               // columns even if the table has more.
               XmlNode xn = m_clsXD.SelectSingleNode( "//Form_Head" );
               // InnerXml keeps the column elements but drops the Form_Head tag itself, which is
               // replaced by TableHead.
               strXml += xn.InnerXml;
               strXml += "</TableHead>";
               return strXml;
          }

          public String ListToString( CustomData.Form_ListDataTable obj )
          {
               // The count comes from the source table before merging; with 3 rows this gives
               // ListCount='3' followed by three TableList elements.
               String strXml = "  <TableLists ListCount='" + obj.Rows.Count.ToString( ) + "'>";
               CustomData clsData = new CustomData( );
               clsData.Merge( obj );
               clsData.AcceptChanges( );
               string xmlStr = clsData.GetXml( );
               string space = "xmlns='http://www.tempuri.org/CustomData.xsd'";
               int index = xmlStr.LastIndexOf( "xmlns" );
               xmlStr = xmlStr.Substring( 0, index ) + xmlStr.Substring( index + space.Length, xmlStr.Length - index - space.Length );
               m_clsXD.LoadXml(xmlStr);
               // Each Form_List element is one row, and its children are that row's columns.
               XmlNodeList xnl = m_clsXD.SelectNodes( "//Form_List" );
               foreach (XmlNode xn  in xnl)
               {
                    strXml += "<TableList>";
                    strXml += xn.InnerXml;
                    strXml += "</TableList>";
               }
               strXml += "</TableLists>";
               return strXml;
          }

          public String ContainerNumberToString( CustomData.Container_numberDataTable obj )
          {
               // Same steps as ListToString, but container rows are wrapped in ContainerList tags,
               // with ContainerCount holding the row count.
               String strXml = "  <ContainerLists ContainerCount='" + obj.Rows.Count.ToString( ) + "'>";
               CustomData clsData = new CustomData( );
               clsData.Merge( obj );
               clsData.AcceptChanges( );
               string xmlStr = clsData.GetXml( );
               string space = "xmlns='http://www.tempuri.org/CustomData.xsd'";
               int index = xmlStr.LastIndexOf( "xmlns" );
               xmlStr = xmlStr.Substring( 0, index ) + xmlStr.Substring( index + space.Length, xmlStr.Length - index - space.Length );
               m_clsXD.LoadXml(xmlStr);
               XmlNodeList xnl = m_clsXD.SelectNodes( "//Container_number" );
               foreach (XmlNode xn  in xnl)
               {
                    strXml += "<ContainerList>";
                    strXml += xn.InnerXml;
                    strXml += "</ContainerList>";
               }
               strXml += "</ContainerLists>";
               return strXml;
          }

          public String CertListToString( CustomData.Cert_ListDataTable obj )
          {
               // Same steps again for certificate rows, which are renamed to CertMarkList inside a
               // CertMarkLists element with CertMarkCount.
               String strXml = "  <CertMarkLists CertMarkCount='" + obj.Rows.Count.ToString( ) + "'>";
               CustomData clsData = new CustomData( );
               clsData.Merge( obj );
               clsData.AcceptChanges( );
               string xmlStr = clsData.GetXml( );
               string space = "xmlns='http://www.tempuri.org/CustomData.xsd'";
               int index = xmlStr.LastIndexOf( "xmlns" );
               xmlStr = xmlStr.Substring( 0, index ) + xmlStr.Substring( index + space.Length, xmlStr.Length - index - space.Length );
               m_clsXD.LoadXml(xmlStr);
               XmlNodeList xnl = m_clsXD.SelectNodes( "//Cert_List" );
               foreach (XmlNode xn  in xnl)
               {
                    strXml += "<CertMarkList>";
                    strXml += xn.InnerXml;
                    strXml += "</CertMarkList>";
               }
               strXml += "</CertMarkLists>";
               return strXml;
          }

          public string XmlHeader()
         {
             // Opens the root element, which XmlFooter closes.
             string strXmlHead = "<CUSDECI Option='False'>";
             return strXmlHead;
          }


         public string XmlPreEntryID(string strPreEntryID)
         {

             // The ID is inserted as given, with no escaping, after a literal space.
             string strXmlPreEntryID = "<PreEntryID> " + strPreEntryID  + "</PreEntryID>";
             return strXmlPreEntryID;
         }

          public string XmlFooter()
          {
               // Closes the root opened by XmlHeader.
               string strXmlProducts =  "</CUSDECI>";
               return strXmlProducts;
          }
     }
}
