using System;
using System.Collections;
using com.obvolor.cusdeci.common.interfacedefination;
namespace com.obvolor.cusdeci.common.datatype
{
	/// <summary>
	/// “a list of objects that inherit ICUSDECIUnit”
	/// </summary>
    public class CUSDECICollection : System.Collections.ArrayList
	{ 
        /// <summary>
        /// default public constructor
        /// </summary>
        public CUSDECICollection() : base()
        {
        }		
		/// <summary>
		/// Add an ICUSDECIUnit in the CUSDECICollection
		/// </summary>
		/// <param name="obj">Object instance</param>
		public void AddICUSDECIUnit(Object obj)
		{
			this.Add(obj);
		}		
		/// <summary>
		/// get the ICUSDECIUnit by ID
		/// </summary>
		public Object GetICUSDECIUnitByID(string ID)
		{
			try
			{
				foreach(ICUSDECIUnit daData in this)
				{
					if(daData.ID == ID)
						return daData;
				}
			}	
			catch
			{
				return null;
			}
			return null;
		}
	}
}
