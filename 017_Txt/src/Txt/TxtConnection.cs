/*
 * Wraps a text file as a dao connection: the connection string is the file path, and Open creates
 * a read-write FileStream on it. Translaters and transactions share that stream and an externally
 * assigned writer.
 */
using System;
using System.IO;

namespace com.obvolor.BellaLio.Txt {
	public class TxtConnection : IEPDaoConnection, IDisposable {
		private string connectionString;
		private FileStream stream;
		private StreamWriter writer;
		private string fileName;
		private bool isOpened;

		public string ConnectionString {
			get { return connectionString; }
			set {connectionString = value; }
		}

		public FileStream Stream {
			get { return stream; }
			set { stream = value; }
		}

		public StreamWriter Writer {
			get {
				return writer;
			}
			set {
				writer = value;
			}
		}

		public string FileName {
			get {
				// Derived lazily from the path: the text after the last backslash with the last
				// extension removed, so dir\out.txt gives out.txt and then out. A name without a
				// dot makes LastIndexOf return -1 and Remove throw.
				if (fileName == null || fileName == "") {
					fileName = connectionString.Substring(connectionString.LastIndexOf("\\") + 1);
					fileName = fileName.Remove(fileName.LastIndexOf("."), fileName.Length - fileName.LastIndexOf("."));
				}

				return fileName;
			}
			set {
				fileName = value;
			}
		}

		public bool IsOpened {
			get {
				return isOpened;
			}
			set {
				isOpened = value;
			}
		}

		public TxtConnection(string connectionString) {
			this.connectionString = connectionString;
		}

		public void Dispose() {
			this.Close();
		}

		public void Open() {
			// OpenOrCreate creates the file if it is absent and does not truncate an existing one.
			stream = new FileStream(connectionString, FileMode.OpenOrCreate, FileAccess.ReadWrite);
			isOpened = true;
		}

		public void Close() {
			isOpened = false;
			stream.Close();
		}

		public IEPDaoTransaction BeginTransaction() {
			return new TxtTransaction((TxtConnection)this);
		}
	}
}
