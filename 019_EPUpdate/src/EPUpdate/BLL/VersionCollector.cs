/*
 * Keeps three strings (user id, password, computer id) together with an ordered, untyped list of
 * PrdVersion objects. Callers fill the list through Add or AddRange and read it back by position
 * with Count and GetPrdVersion.
 */
using System;
using System.Collections;

using com.obvolor.CALVORIX.EPUpdate.Model;

namespace com.obvolor.CALVORIX.EPUpdate.BLL
{
	/// <summary>
	/// Summary description for VersionCollector.
	/// </summary>
	public class VersionCollector
	{
		/// <summary>
		/// The list is an untyped ArrayList. AddRange can put in items of any type, and a wrong
		/// type shows up only when GetPrdVersion casts it.
		/// </summary>
		ArrayList _prdVerList=null;
		private String userId;
		private String password;
		private String computerId;

		public VersionCollector()
		{
			// The parameterless constructor starts the three strings as empty rather than null.
			this.userId = "";
			this.password = "";
			this.computerId = "";
			_prdVerList = new ArrayList();
		}

		public VersionCollector(String userName, String password, String computerId)
		{
			this.userId = userName;
			this.password = password;
			this.computerId = computerId;
			_prdVerList = new ArrayList();
		}

		public String UserId
		{
			get
			{
				return userId;
			}
			set
			{
				this.userId = value;
			}
		}

		public String Password
		{
			get
			{
				return password;
			}
			set
			{
				this.password = value;
			}
		}

		public String ComputerId
		{
			get
			{
				return computerId;
			}
			set
			{
				computerId = value;
			}
		}

		// Add PrdVersion
		public void Add(PrdVersion version)
		{
			_prdVerList.Add(version);
		}

		// Get PrdVersion number
		public int Count
		{
			get { return _prdVerList.Count; }
		}
		// Clear ArrayList
		public void Clear()
		{
			_prdVerList.Clear();
		}

		// Get PrdVersion at index
		public PrdVersion GetPrdVersion(int index)
		{
			// An index outside 0..Count-1 throws ArgumentOutOfRangeException, and an entry that is
			// not a PrdVersion throws InvalidCastException.
			return (PrdVersion)_prdVerList[index];
		}

		/// <summary>
		/// A null collection makes ArrayList.AddRange throw ArgumentNullException.
		/// </summary>
		public void AddRange(ICollection prdVerList)
		{
			_prdVerList.AddRange(prdVerList);
		}
	}
}
