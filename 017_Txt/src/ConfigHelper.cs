/*
 * Reads library settings from BellaLio.config in the assembly's directory the first time any
 * property is read, then serves the cached values. Each setting is read on its own, so a missing
 * file, missing node or bad value only resets that setting to its default and writes a Trace
 * message.
 */
using System ;
using System.Xml ;
using System.Reflection ;
using System.Text;
using System.Diagnostics;

namespace com.obvolor.BellaLio
{
	/// <summary>
	/// Summary description for ConfigHelper.
	/// </summary>
	internal class ConfigHelper
	{
        /// <summary>
        /// Checked by every property getter; Init sets it before loading, so a failed load is never
        /// retried.
        /// </summary>
        private static bool isInit = false ;
		private static bool isDebug ;
		private static bool isAddTag ;
		private static Encoding coding ;
		private static Encoding txtCoding ;
		private static bool allowInvalidTime;
		private static OLE_DB_PROVIDER oleDbProvider ;

		public static bool IsDebug { get { if ( !isInit ) Init() ; return isDebug ; } }
		public static bool IsAddTag { get { if ( !isInit ) Init() ; return isAddTag ; } }
		public static Encoding Coding { get { if ( !isInit ) Init() ; return coding ; } }
		public static Encoding TxtCoding { get { if ( !isInit ) Init() ; return txtCoding ; } }
		public static bool AllowInvalidTime { get { if ( !isInit ) Init() ; return allowInvalidTime; } }
		public static OLE_DB_PROVIDER OleDbProvider { get { if ( !isInit ) Init() ; return oleDbProvider ; } }
		
		public enum OLE_DB_PROVIDER { SqlServer , Oracle , MsAccess , Other } ;

		/// <summary>
		/// Matching ignores case; any unrecognised text yields Other, whereas a missing node yields
		/// SqlServer in Init.
		/// </summary>
		private static OLE_DB_PROVIDER GetOleDbProvider( string str )
		{
			if ( str.ToLower() == "sqlserver" ) return OLE_DB_PROVIDER.SqlServer ;
			else if ( str.ToLower() == "oracle" ) return OLE_DB_PROVIDER.Oracle ;
			else if ( str.ToLower() == "msaccess" ) return OLE_DB_PROVIDER.MsAccess ;
			else if ( str.ToLower() == "other" ) return OLE_DB_PROVIDER.Other ;
			else return OLE_DB_PROVIDER.Other ;
		}

		private static void Init()
		{
            isInit = true ;

			XmlDocument cfg = new XmlDocument() ;
			cfg.XmlResolver = null ;
		
			string path = Assembly.GetExecutingAssembly().CodeBase ;
			int indPath = path.LastIndexOf( "/" ) ;
			int offsetPath = path.IndexOf("///") + 3 ;
			path = path.Substring( offsetPath , indPath - offsetPath + 1 ) ;

            XmlNode node = null ;

            try
			{
				// On failure cfg stays empty, so every SelectSingleNode below returns null and all
				// defaults apply.
				cfg.Load( path + "BellaLio.config" ) ;
			}
			catch
			{
				Trace.WriteLine ( "在" + path + "下加载 BellaLio 配置文件 BellaLio.config 出错，所有配置按缺省值处理！请查看配置文件是否存在、格式是否正确！" ) ;
			}
			
			try
			{
				// "//" matches the first element with this name anywhere in the document.
				// Convert.ToBoolean accepts only "true" or "false" (any case); other text throws
				// and the default false is used.
				node = cfg.SelectSingleNode ("//OleDbOutputCmd") ;
				if ( node == null ) isDebug = false ;
				else isDebug = Convert.ToBoolean( node.InnerText ) ;
			}
			catch
			{
				Trace.WriteLine ( "读 BellaLio 配置文件出错，OleDbOutputCmd 节点值有误，BellaLio 将按缺省处理！" ) ;
				isDebug = false ;
			}

			try
			{
				node = cfg.SelectSingleNode ("//XmlAddNullTag") ;
				if ( node == null ) isAddTag = false ;
				else isAddTag = Convert.ToBoolean( node.InnerText ) ;
			}
			catch
			{
				Trace.WriteLine ( "读 BellaLio 配置文件出错，XmlAddNullTag 节点值有误，BellaLio 将按缺省处理！" ) ;
				isAddTag = false ;
			}

			try
			{
				node = cfg.SelectSingleNode ("//XmlEncoding") ;
				// UTF8 is the default both when the node is absent and when GetEncoding rejects
				// the name.
				if ( node == null ) coding = Encoding.UTF8 ;
				else coding = Encoding.GetEncoding( node.InnerText ) ;
			}
			catch
			{
				Trace.WriteLine ( "读 BellaLio 配置文件出错，XmlEncoding 节点值有误，BellaLio 将按缺省处理！" ) ;
				coding = Encoding.UTF8 ;
			}

			try
			{
				node = cfg.SelectSingleNode ("//TxtEncoding") ;
				// Text files default to gb2312 rather than the UTF8 used for XML.
				if ( node == null ) txtCoding = Encoding.GetEncoding( "gb2312" ) ;
				else txtCoding = Encoding.GetEncoding( node.InnerText ) ;
			}
			catch
			{
				Trace.WriteLine ( "读 BellaLio 配置文件出错，TxtEncoding 节点值有误，BellaLio 将按缺省处理！" ) ;
				txtCoding = Encoding.GetEncoding( "gb2312" ) ;
			}

			try
			{
				node = cfg.SelectSingleNode ("//OleDbProvider") ;
				if ( node == null ) oleDbProvider = OLE_DB_PROVIDER.SqlServer ;
				else oleDbProvider = GetOleDbProvider( Convert.ToString( node.InnerText ) ) ;
			}
			catch
			{
				Trace.WriteLine ( "读 BellaLio 配置文件出错，OleDbProvider 节点值有误，BellaLio 将按缺省 SqlServer 处理！" ) ;
				oleDbProvider = OLE_DB_PROVIDER.SqlServer ;
			}

			try
			{
				node = cfg.SelectSingleNode ("//AllowInvalidTime") ;
				// Unlike the other flags, this one defaults to true.
				if ( node == null ) allowInvalidTime = true;
				else allowInvalidTime = Convert.ToBoolean( node.InnerText ) ;
			}
			catch
			{
				Trace.WriteLine ( "读 BellaLio 配置文件出错，AllowInvalidTime 节点值有误，BellaLio 将按缺省处理！" ) ;
				allowInvalidTime = true ;
			}
		}
	}
}
