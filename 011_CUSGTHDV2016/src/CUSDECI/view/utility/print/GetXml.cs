/*
 * Reads the inner text of whichever node an XPath key selects beneath one wrapped XML node.
 */
using System.Xml;

namespace com.obvolor.cusdeci.view.utility.print
{
    public class GetXml
    {
         private XmlNode node;
     
         public GetXml(XmlNode xn)
         {
             node = xn;
         }
         public string getnodestring(string key)
         {
             try
             {
                 string s = node.SelectSingleNode(key).InnerText;
                 return s;
             }
             catch
             {                
                 // A key matching nothing, a null wrapped node or an invalid XPath throws above
                 // and lands here as "".
                 return "";                
             }        
         }
    }
}
