/*
 * Holds one stored external-program record. COLS lists its seven columns, and KEYS names Id as the
 * key, exposed alongside the BellaLio IModel interface. Id and IsConceal start at 0 and Icon
 * starts empty. UserId, PathName, Parameter and Name stay null until they are set.
 */
namespace com.obvolor.CALVORIX.EPExtProcess.Model
{
	public class ExtProcess : global::BellaLio.Model.IModel
	{
		public enum COLS
		{
			Id,UserId,PathName,Parameter,Name,Icon,IsConceal
		}

		public enum KEYS
		{
			Id
		}

		public int Id
		{
			get{return id;}
			set{id = value;}
		}

		public string UserId
		{
			get{return userId;}
			set{userId = value;}
		}

		public string PathName
		{
			get{return pathName;}
			set{pathName = value;}
		}

		public string Parameter
		{
			get{return parameter;}
			set{parameter = value;}
		}

		public string Name
		{
			get{return name;}
			set{name = value;}
		}

		public string Icon
		{
			get{return icon;}
			set{icon = value;}
		}

		/// <summary>
		/// This is an int flag stored exactly as given, and the manager passes it through
		/// unchanged.
		/// </summary>
		public int IsConceal
		{
			get{return isConceal;}
			set{isConceal = value;}
		}

		private int id=0;
		private string userId;
		private string icon="";
		private string pathName;
		private string parameter;
		private string name;
		private int isConceal=0;
	}
}
