/*
 * Keeps a process-wide table that maps short unit keys to strings, mostly relative assembly paths.
 * The table is filled when the first UnitList is constructed.
 */
using System.Collections;

namespace com.obvolor.cusdeci.common.datatype
{
	/// <summary>
	/// UnitList 的业务维护清单
	/// </summary>
	public class UnitList
	{
		/// <summary>
		/// Guards the fill because Hashtable.Add throws ArgumentException on a duplicate key;
		/// without this flag, a second instance would throw at the first Add.
		/// </summary>
		static private bool inited = false;

		/// <summary>
		/// This table is public and static, so it stays empty until some code creates a UnitList,
		/// and any caller can change its entries.
		/// </summary>
		static public Hashtable Name = new Hashtable();

		public UnitList()
		{
			if (inited == false)
			{
				Name.Add("CustomDataManager","com.obvolor.cusdeci.logical.CustomDataManager.dll");
				Name.Add("Logical","com.obvolor.cusdeci.logical.dll");
				Name.Add("SystemParameter","com.obvolor.cusdeci.logical.SystemParameter.dll");
				Name.Add("ParameterManager","com.obvolor.cusdeci.ParameterManager.dll");
				Name.Add("UserLimitManage","com.obvolor.cusdeci.UserLimitManage.dll");
				Name.Add("Utility","com.obvolor.cusdeci.utility.dll");
				Name.Add("FormatConvert","com.obvolor.cusedci.FormatConvert.dll");
				Name.Add("CUSDECI","CUSDECI.dll");
				Name.Add("Common","Obvolor.CUSDECI.Common.dll");
				Name.Add("ParameterDB","1.5.20501.127");
				Name.Add("CustomsDeclaration","CustomsDeclaration.dll");
				Name.Add("ValidRule","ValidRule\\Obvolor.CUSDECI.Utility.ValidRule.dll");

				Name.Add("BellaLio","BellaLio.dll");

				Name.Add("FTP","SendRsv\\com.obvolor.cusdeci.logical.ftp.dll");
				Name.Add("EMS", "SendRsv\\com.obvolor.cusdeci.logical.ems.dll");
				Name.Add("ZIP","");
				Name.Add("Upgrade","");

				Name.Add("EMVS", "com.obvolor.cusdeci.addon.emvs.dll");
				Name.Add("CUSCIQ", "com.obvolor.cusdeci.cusciq.dll");

				inited                       = true;
			}
		}
	}
}
