/*
 * Holds the single-key [SysConfig] row: last user, update interval, last update date and
 * auto-login flag.
 */
using System;
using BellaLio.Model;

namespace com.obvolor.CALVORIX.MainFrame.Model
{
    public class SysConfig : BaseModel, IModel
    {
        public enum KEYS
        {
            LastUser
        }

        public enum COLS
        {
            LastUser,
            UpdateInterval,
            LastUpdateDate,
			AutoLogin
        }

		private string lastUser        = "";
		private int updateInterval     = 0;
		/// <summary>
		/// A fixed parsed date is the default, so a freshly built object holds a real date rather
		/// than DateTime.MinValue.
		/// </summary>
		private DateTime lastUpdateDate = DateTime.Parse("2000-01-01");
		private int autoLogin          = 0;
		public string LastUser
		{
			get
			{
				// Null is read back as an empty string, so callers comparing user names need no
				// null check.
				if(lastUser == null) 
					return "";
				else
					return lastUser;
			}
			set{lastUser = value;}
		}

		public int UpdateInterval
		{
			get{return updateInterval;}
			set{updateInterval = value;}
		}

		public DateTime LastUpdateDate
		{
			get{return lastUpdateDate;}
			set{lastUpdateDate = value;}
		}

		public int AutoLogin
		{
			get{return autoLogin;}
			set{autoLogin = value;}
		}
    }
}
