/*
 * Holds one user's settings row from [UserConfig]: network login type; dial ID, number and
 * password; update type; retry count and interval; and the auto-hide and save-password flags.
 * Numeric settings default to 0 and strings to empty. The COLS enum names the ten properties in
 * declaration order. The string getters return an empty string for null, so a null stored by a
 * setter never reaches readers.
 */
using BellaLio.Model;

namespace com.obvolor.CALVORIX.MainFrame.Model
{
    public class UserConfig : BaseModel, IModel
    {
        public enum KEYS
        {
            UserID
        }

        public enum COLS
        {
            UserID,
            NetLoginType,
            DialID,
            DialNumber,
            DialPassword,
			UpdateType,
			RetryTimes,
			RetryInterval,
			AutoHide,
			SavePwdFlag
        }

		private string userID        = "";
		private int    netLoginType  = 0;
		private string dialID        = "";
		private string dialNumber    = "";
		private string dialPassword  = "";
		private int	   updateType    = 0;
		private int    retryTimes    = 0;
		private int    retryInterval = 0;
		private int    autoHide      = 0;
		private int    savePwdFlag   = 0;
		public string UserID
		{
			get
			{
				if(userID == null) 
					return "";
				else 
					return userID;
			}
			set{userID = value;}
		}

		public int NetLoginType
		{
			get{return netLoginType;}
			set{netLoginType = value;}
		}

		public string DialID
		{
			get
			{
				// The four string getters share this null-to-empty rule; the int properties need
				// none, since they cannot be null.
				if(dialID == null)
					return "";
				else
					return dialID;
			}
			set{dialID = value;}
		}

		public string DialNumber
		{
			get
			{
				if(dialNumber == null)
					return "";
				else
					return dialNumber;
			}
			set{dialNumber = value;}
		}

		public string DialPassword
		{
			get
			{
				if(dialPassword == null)
					return "";
				else
					return dialPassword;
			}
			set{dialPassword = value;}
		}

		public int UpdateType
		{
			get{return updateType;}
			set{updateType = value;}
		}

		public int RetryTimes
		{
			get{return retryTimes;}
			set{retryTimes = value;}
		}

		public int RetryInterval
		{
			get{return retryInterval;}
			set{retryInterval = value;}
		}

		public int AutoHide
		{
			get{return autoHide;}
			set{autoHide = value;}
		}

		public int SavePwdFlag
		{
			get{return savePwdFlag;}
			set{savePwdFlag = value;}
		}
    }
}
