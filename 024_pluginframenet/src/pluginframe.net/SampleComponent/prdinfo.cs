/*
 * Carries a component's product record, which plugins return from GetVersions and the host
 * receives in NeedUpdate. It holds an ID, name, version, type, time stamp and unit list. Every
 * property is a plain get/set with no initial value, so all start null.
 */
using System;
using System.Collections;

namespace com.obvolor.CALVORIX
{
	/// <summary>
	/// prdinfo 的摘要说明。
	/// 插件组件依靠此类向混合体描述表述本身的信息
	/// </summary>
	public class ProductInfo
	{
		public ProductInfo()
		{
		}

		private string		sID;
		private string		sName;
		private string		sVer;
		private string		sType;
		private string      sTime;
		/// <summary>
		/// The getter returns the stored list itself, so callers that add to it change this
		/// object's list.
		/// </summary>
		private ArrayList	sUnitList;

		public string ID
		{
			get 
			{
				return this.sID;
			}
			set 
			{
				this.sID = value;
				return;
			}
		}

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
		public string Type
		{
			get 
			{
				return this.sType;
			}
			set 
			{
				this.sType = value;
				return;
			}
		}
		
		public ArrayList UnitList
		{
			get 
			{
				return this.sUnitList;
			}
			set 
			{
				this.sUnitList = value;
				return;
			}
		}

		/// <summary>
		/// LUPTime reads and writes the field sTime.
		/// </summary>
		public string LUPTime
		{
			get 
			{
				return this.sTime;
			}
			set 
			{
				this.sTime = value;
				return;
			}
		}

		
	}
}
