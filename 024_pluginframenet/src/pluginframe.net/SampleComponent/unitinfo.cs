/*
 * Describes one unit by name, version and LUPDate through plain get/set properties. LUPDate starts
 * as an empty string, while Name and Ver start null.
 */
namespace com.obvolor.CALVORIX
{
	/// <summary>
	/// UnitInfo 的摘要说明。
	/// </summary>
	public class UnitInfo
	{
		public UnitInfo()
		{
		}
		
		private string sName;
		private string sVer;
		private string sLUPDate="";

		public string Name
		{
			get 
			{
				return this.sName;
			}
			set 
			{
				this.sName = value;
				return;
			}
		}
		public string Ver
		{
			get 
			{
				return this.sVer;
			}
			set 
			{
				this.sVer = value;
				return;
			}
		}
		public string LUPDate
		{
			get 
			{
				return this.sLUPDate;
			}
			set 
			{
				this.sLUPDate = value;
				return;
			}
		}
	}
}
