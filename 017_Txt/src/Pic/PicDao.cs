/*
 * Stores and reads picture records, each an id, a memo and a binary blob, in one table over a
 * shared OleDb connection. Ids come from a database sequence when a sequence name is given. With a
 * null sequence name, Insert leaves the id to the table, and Update rewrites the row in place
 * instead of deleting and reinserting it. QueryById first asks the database for the blob length,
 * then sizes a buffer and reads the bytes with sequential access. Two static helpers turn a file
 * or a stream into the byte array that Insert and Update store.
 */
using System;
using System.Data;
using System.Data.OleDb;
using com.obvolor.BellaLio.OleDb;
using System.IO;

namespace com.obvolor.BellaLio.Pic {
	public class PicDao {
		public enum DB_COLS {
			PIC_ID,
			PIC,
			MEMO
		}

		public enum DB_KEYS {
			PIC_ID
		}
		
		/// <summary>
		/// Supplied by the caller; every command here attaches to it, so it must already be open,
		/// and Update also starts a transaction on it.
		/// </summary>
		private OleDbConnection conn;
		private string tableName;
		/// <summary>
		/// Null means the table has no sequence, which switches Insert and Update to their
		/// alternate SQL.
		/// </summary>
		private string seqName;


		public PicDao(OleDbConnection conn, string tableName, string seqName) {
			this.conn = conn;
			this.tableName = tableName;
			this.seqName = seqName;
		}


		//插入图片，返回生成的z主键
		public string Insert(PicModel picVO) {
			string picId = "";
			using(OleDbCommand conm = new OleDbCommand()) {
				conm.Connection = conn;

				//MySql有自动生成序列字段，方法同Oracle有序列字段。这里统一都用序列方法。
				if (seqName != null) {
					conm.CommandText = "select " + seqName + ".nextval from dual";
					// The sequence value becomes the key written to pic_id and the value returned;
					// with no sequence the method returns an empty string.
					picId = conm.ExecuteScalar().ToString();
				}
				string sql = "INSERT INTO " + tableName + " (pic_id, memo, pic) VALUES(?,?,?)";

				conm.Parameters.Add(new OleDbParameter(null, picId));
				conm.Parameters.Add(new OleDbParameter(null, picVO.Memo));
				conm.Parameters.Add(new OleDbParameter(null, picVO.PicBlob));
				
				//如果数据库表没有定义序列字段（对于SQLServer, KingBase）
				if (seqName == null) {
					sql = sql.Replace("(pic_id,", "(");
					// Removes the first "?," so VALUES(?,?,?) becomes VALUES(?,?), matching the
					// two parameters left after RemoveAt(0); OleDb binds ? by position, so the
					// order must stay memo, pic.
					sql = sql.Remove(sql.IndexOf('?', 0), 2);
					conm.Parameters.RemoveAt(0);
				}

				conm.CommandText = sql;

				conm.ExecuteNonQuery();
			}
			return picId;
		}

		//修改
		public void Update(PicModel picVO) {
			using(OleDbCommand conm = new OleDbCommand()) {
				conm.Connection = conn;

				using(OleDbTransaction trans = conn.BeginTransaction()) {

					conm.Transaction = trans;

					conm.CommandText = "delete from " + tableName + " where pic_id=?";
					conm.Parameters.Add(new OleDbParameter(null, picVO.PicId));
					// The delete only runs with a sequence; inside the transaction, a failed
					// insert leaves it uncommitted, so disposing the transaction rolls the delete
					// back too.
					if (seqName != null) {
						conm.ExecuteNonQuery();
					}

					string sql = "INSERT INTO " + tableName + " (pic_id, memo, pic) VALUES(?,?,?)";

					conm.Parameters.Clear();
					conm.Parameters.Add(new OleDbParameter(null, picVO.PicId));
					conm.Parameters.Add(new OleDbParameter(null, picVO.Memo));
					conm.Parameters.Add(new OleDbParameter(null, picVO.PicBlob));

					//如果数据库表没有定义序列字段（对于SQLServer, KingBase）
					if (seqName == null) {
						sql = "UPDATE " + tableName + " SET memo=?, pic=? WHERE pic_id=?";
						// UPDATE puts pic_id last, so the id parameter moves from the first
						// position to the last to follow the placeholders.
						conm.Parameters.RemoveAt(0);
						conm.Parameters.Add(new OleDbParameter(null, picVO.PicId));
					}
					
					conm.CommandText = sql;
					conm.ExecuteNonQuery();

					trans.Commit();
				}
			}
		}


		//删除
		public void Delete(string picId) {
			using(OleDbCommand conm = new OleDbCommand()) {
				conm.Connection = conn;
				conm.CommandText = "delete from " + tableName + " where pic_id=?";
				conm.Parameters.Add(new OleDbParameter(null, picId));
				conm.ExecuteNonQuery();
			}
		}

		//按picId查找图片
		public PicModel QueryById(string picId) {
			PicModel picVO = new PicModel();
			
			OleDbCommand conm = new OleDbCommand();
			conm.Connection = conn;

			conm.Parameters.Add(new OleDbParameter(null, picId));
			
			//求得长度
			conm.CommandText = "select DBMS_LOB.GETLENGTH(pic) from " + tableName + " WHERE pic_id = ?";
			long blobLength = 0;

			object obj = conm.ExecuteScalar();
			// A null or empty length means no matching row, which is reported as an exception.
			if (obj != null && "" != obj.ToString()) {
				blobLength = Convert.ToInt64(conm.ExecuteScalar().ToString());
			} else {
				throw new Exception("未找到对应图片！");
			}
			
			conm.CommandText = "SELECT  pic, pic_id, memo FROM " + tableName + " WHERE pic_id = ?";

			// The buffer is sized exactly to the stored length, e.g. a 2048-byte blob gives a
			// 2048-byte array filled by one GetBytes call.
			byte[] binaryData = new byte[blobLength];
			long startIndex = 0;
			
			//取得二进制
			using(OleDbDataReader reader = conm.ExecuteReader(CommandBehavior.SequentialAccess)) {
				if (reader.Read()) {
					startIndex = reader.GetBytes(0, 0, binaryData, 0, (int)blobLength);
					
					picVO.PicBlob = binaryData;
					picVO.PicId = reader.GetValue(1).ToString();
					picVO.Memo = reader.GetValue(2).ToString();
				}
			}
					
			return picVO;
		}
		
		/// <summary>
		/// Reads the whole file into memory; the Int32 cast on the length limits it to files under
		/// 2 GB.
		/// </summary>
		public static Byte[] GetPicBytesFromFile(string filePath) {
			FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
			BinaryReader br = new BinaryReader(fs);
			Byte[] bytes1 = br.ReadBytes((Int32)fs.Length);

			br.Close();
			fs.Close();

			
			return bytes1;
		}

		public static Byte[] GetPicBytesFromStream(Stream stream) {
			BinaryReader br = new BinaryReader(stream);
			Byte[] bytes1 = br.ReadBytes((Int32)stream.Length);

			// Closing the reader also closes the caller's stream.
			br.Close();
			
			return bytes1;
		}
	}
}
