// Stand-in server: the data files it keeps. A test or a try writes them; the servers read them
// again at each request and write back what a request changes. Nothing is granted by default:
// an account and the products it may use are entries of accounts.xml.
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace CalvorixServer
{
	/// <summary>accounts.xml: the portal accounts, their details and the products each may use</summary>
	[XmlRoot("Accounts")]
	public class Accounts
	{
		[XmlElement("Account")]
		public List<Account> List = new List<Account>();

		public Account Find(string userId)
		{
			return List.Find(a => string.Equals(a.UserId, userId, System.StringComparison.OrdinalIgnoreCase));
		}
	}

	public class Account
	{
		[XmlAttribute] public string UserId;
		[XmlAttribute] public string Pwd;
		[XmlAttribute] public string CorpName;
		[XmlAttribute] public string Address;
		[XmlAttribute] public string Phone;
		[XmlAttribute] public string ZipCode;
		[XmlAttribute] public string ContactPerson;
		[XmlAttribute] public bool Registered;
		[XmlElement("Product")]
		public List<Product> Products = new List<Product>();
	}

	public class Product
	{
		[XmlAttribute] public string PrdId;
		[XmlAttribute] public string PrdName;
		[XmlAttribute] public string PrdCategory;
	}

	/// <summary>updates.xml: the releases of each product; a unit's file lies in files/</summary>
	[XmlRoot("Updates")]
	public class Updates
	{
		[XmlElement("Release")]
		public List<Release> List = new List<Release>();
	}

	public class Release
	{
		[XmlAttribute] public string PrdId;
		[XmlAttribute] public string PrdVer;
		[XmlAttribute] public string PrdVerId;
		[XmlAttribute] public bool Compelling;
		[XmlElement("Unit")]
		public List<ReleaseUnit> Units = new List<ReleaseUnit>();
	}

	public class ReleaseUnit
	{
		[XmlAttribute] public string UnitName;
		[XmlAttribute] public string UnitVer;
		/// <summary>0 overwrite, 1 GAC, 2 SQL script, 3 zip (the client's UpdaterFactory)</summary>
		[XmlAttribute] public int OptType;
		/// <summary>folder under the product's folder on the client</summary>
		[XmlAttribute] public string Dir = "";
		/// <summary>file name in files/</summary>
		[XmlAttribute] public string File;
	}

	public class Store
	{
		public readonly string Folder;

		public Store(string folder)
		{
			Folder = folder;
			Directory.CreateDirectory(Path.Combine(folder, "files"));
		}

		public T Load<T>(string file) where T : new()
		{
			string path = Path.Combine(Folder, file);
			if (!File.Exists(path)) return new T();
			using (FileStream fs = File.OpenRead(path))
				return (T)new XmlSerializer(typeof(T)).Deserialize(fs);
		}

		public void Save<T>(string file, T data)
		{
			using (FileStream fs = File.Create(Path.Combine(Folder, file)))
				new XmlSerializer(typeof(T)).Serialize(fs, data);
		}
	}
}
